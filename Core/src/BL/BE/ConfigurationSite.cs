using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Core.DAL;
using Core.Common;
using Core.Common.ExceptionHandlers;
using System.Drawing.Drawing2D;

namespace Core.BL.BE
{
    /// <summary>
    /// Business rules for branch site settings: resizing uploaded images to PNG and saving logo,
    /// background and theme.
    /// </summary>
    internal class ConfigurationSite
    {
        /// <summary>
        /// Scales to a fixed width of 400 and keeps the aspect ratio, e.g. 1200x900 becomes
        /// 400x300. Image.FromStream runs before the try, so unreadable image data reaches the
        /// caller directly and never goes through the exception handler.
        /// </summary>
        internal static byte[] CreaThumbnailFondo(Stream imgStream)
        {
            //Trae imagen del stream
            Image image = Image.FromStream(imgStream);
            try
            {
                int width = 400;

                //Calculamos parámetros requeridos para generar el nuevo tamaño
                int origWidth = image.Width;
                int origHeight = image.Height;

                // Decimal arithmetic keeps the fraction that integer division would drop, e.g.
                // 1000x333 gives 333/1000*400 = 133.2, rounded to 133.
                decimal height = Convert.ToDecimal(origHeight) / Convert.ToDecimal(origWidth) * Convert.ToDecimal(width);
                // decimal.Round rounds halves to the even neighbour, so 132.5 becomes 132 and
                // 133.5 becomes 134.
                int newHeight = Convert.ToInt32(decimal.Round(height));

                //Crea el nuevo bitmap en memoria
                Bitmap newImage = new Bitmap(width, newHeight);

                //Crea un objeto graphics que nos permitirá procesar la imagen
                Graphics g = Graphics.FromImage(newImage);

                // These quality settings only affect drawing done after they are set, so they must
                // stay before DrawImage.
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.High;

                //Copia la imagen íntegra llenando el tamaño estimado
                Rectangle dest = new Rectangle(0, 0, width, newHeight);
                // The source rectangle covers the whole original, so the image is scaled rather
                // than cropped.
                g.DrawImage(image, dest, 0, 0, origWidth, origHeight, GraphicsUnit.Pixel);

                //Guarda la imagen a un stream
                MemoryStream imgStreamDestino = new MemoryStream();
                // The output is always PNG, whatever format was uploaded.
                newImage.Save(imgStreamDestino, ImageFormat.Png);

                //Convierte la imagen a un arreglo de bytes
                byte[] buffer = imgStreamDestino.ToArray();

                //Elimina los objetos temporales
                newImage.Dispose();

                //Cierra stream
                imgStreamDestino.Close();

                return buffer;
            }
            catch (Exception ex)
            {
                // The handler's policy decides whether to rethrow; when it does not, the caller
                // receives null and must check for it.
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// The output is always 230x100 whatever the source proportions, so the image is stretched
        /// to fill, e.g. 460x100 is drawn at half its width.
        /// </summary>
        internal static byte[] CreaImagenWeb(Stream imgStream)
        {
            //Trae imagen del stream
            Image image = Image.FromStream(imgStream);
            try
            {
                int height = 100;

                //Calculamos parámetros requeridos para generar el nuevo tamaño
                int origWidth = image.Width;
                int origHeight = image.Height;

               decimal width = Convert.ToDecimal(height) * Convert.ToDecimal(origWidth) / Convert.ToDecimal(origHeight);
                int newWidth = 230;

                //Crea el nuevo bitmap en memoria
                Bitmap newImage = new Bitmap(newWidth, height);

                //Crea un objeto graphics que nos permitirá procesar la imagen
                Graphics g = Graphics.FromImage(newImage);

                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.High;

                //Copia la imagen íntegra llenando el tamaño estimado
                Rectangle dest = new Rectangle(0, 0, newWidth, height);
                g.DrawImage(image, dest, 0, 0, origWidth, origHeight, GraphicsUnit.Pixel);

                //Guarda la imagen a un stream
                MemoryStream imgStreamDestino = new MemoryStream();
                newImage.Save(imgStreamDestino, ImageFormat.Png);

                //Convierte la imagen a un arreglo de bytes
                byte[] buffer = imgStreamDestino.ToArray();

                //Elimina los objetos temporales
                newImage.Dispose();

                //Cierra stream
                imgStreamDestino.Close();

                return buffer;
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Scales to a fixed height of 94 with proportional width, e.g. 300x150 becomes 188x94.
        /// </summary>
        internal static byte[] CreaThumbnailLogo(Stream imgStream)
        {
            //Trae imagen del stream
            Image image = Image.FromStream(imgStream);
            try
            {
                int height = 94;

                //Calculamos parámetros requeridos para generar el nuevo tamaño
                int origWidth = image.Width;
                int origHeight = image.Height;

                // Multiplying before dividing keeps precision, e.g. 94*500/333 = 141.14, which
                // rounds to 141.
                decimal width = Convert.ToDecimal(height) * Convert.ToDecimal(origWidth) / Convert.ToDecimal(origHeight) ;
                int newWidth = Convert.ToInt32(decimal.Round(width));

                //Crea el nuevo bitmap en memoria
                Bitmap newImage = new Bitmap(newWidth, height);

                //Crea un objeto graphics que nos permitirá procesar la imagen
                Graphics g = Graphics.FromImage(newImage);

                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.High;

                //Copia la imagen íntegra llenando el tamaño estimado
                Rectangle dest = new Rectangle(0, 0, newWidth, height);
                g.DrawImage(image, dest, 0, 0, origWidth, origHeight, GraphicsUnit.Pixel);

                //Guarda la imagen a un stream
                MemoryStream imgStreamDestino = new MemoryStream();
                newImage.Save(imgStreamDestino, ImageFormat.Png);

                //Convierte la imagen a un arreglo de bytes
                byte[] buffer = imgStreamDestino.ToArray();

                //Elimina los objetos temporales
                newImage.Dispose();

                //Cierra stream
                imgStreamDestino.Close();

                return buffer;
            }
            catch (Exception)
            {
                // Any failure here is swallowed without the exception handler, so callers only
                // ever see null.
                return null;
            }
        }

        /// <summary>
        /// Scales to a fixed height of 180 with proportional width, e.g. 400x200 becomes 360x180.
        /// </summary>
        internal static byte[] CreaThumbnailLogoFactura(Stream imgStream)
        {
            //Trae imagen del stream
            Image image = Image.FromStream(imgStream);
            try
            {
                int height = 180;

                //Calculamos parámetros requeridos para generar el nuevo tamaño
                int origWidth = image.Width;
                int origHeight = image.Height;

                decimal width = Convert.ToDecimal(height) * Convert.ToDecimal(origWidth) / Convert.ToDecimal(origHeight);
                int newWidth = Convert.ToInt32(decimal.Round(width));

                //Crea el nuevo bitmap en memoria
                Bitmap newImage = new Bitmap(newWidth, height);

                //Crea un objeto graphics que nos permitirá procesar la imagen
                Graphics g = Graphics.FromImage(newImage);

                g.SmoothingMode = SmoothingMode.HighQuality;
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.InterpolationMode = InterpolationMode.High;

                //Copia la imagen íntegra llenando el tamaño estimado
                Rectangle dest = new Rectangle(0, 0, newWidth, height);
                g.DrawImage(image, dest, 0, 0, origWidth, origHeight, GraphicsUnit.Pixel);

                //Guarda la imagen a un stream
                MemoryStream imgStreamDestino = new MemoryStream();
                newImage.Save(imgStreamDestino, ImageFormat.Png);

                //Convierte la imagen a un arreglo de bytes
                byte[] buffer = imgStreamDestino.ToArray();

                //Elimina los objetos temporales
                newImage.Dispose();

                //Cierra stream
                imgStreamDestino.Close();

                return buffer;
            }
            catch (Exception)
            {
                // As with the smaller logo, errors are swallowed and only null is returned.
                return null;
            }
        }

        /// <summary>
        /// Writes the logo file first, then records its name in the branch settings. If the
        /// database update returns false, the file stays on disk. rutaArchivo is expected to end
        /// with nombreArchivo, because the folder is found by removing the name from the path.
        /// </summary>
        internal static bool GuardaLogo(string rfc, int idSucursal, byte[] archivo, string nombreArchivo, string rutaArchivo, FenixDataClassesDataContext db)
        {
            try
            {
                //Verifica si la primera parte de la ruta existe, de lo contrario la crea
                if (!Directory.Exists(rutaArchivo.Replace(nombreArchivo, "")))
                {
                    // CreateDirectory also creates any missing parent folders.
                    Directory.CreateDirectory(rutaArchivo.Replace(nombreArchivo, ""));
                }
                //Gaurda el logo
                File.WriteAllBytes(rutaArchivo, archivo);
                //Actualiza el nombre en la tabla de configuraciones
                if (Core.DAL.DE.ConfigurationSite.GuardaLogo(rfc, idSucursal, nombreArchivo, db))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Writes the file only and touches no settings table. An existing file at the same path is
        /// overwritten.
        /// </summary>
        internal static bool GuardaLogoFactura(byte[] archivo, string nombreArchivo, string rutaArchivo)
        {
            try
            {
                //Verifica si la primera parte de la ruta existe, de lo contrario la crea
                if (!Directory.Exists(rutaArchivo.Replace(nombreArchivo, "")))
                {
                    Directory.CreateDirectory(rutaArchivo.Replace(nombreArchivo, ""));
                }
                //Gaurda el logo
                File.WriteAllBytes(rutaArchivo, archivo);               
              
                return true;               
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Same steps as GuardaLogo, but for the background image. Here too, a false database
        /// result leaves the written file in place.
        /// </summary>
        internal static bool GuardaBg(string rfc, int idSucursal, byte[] archivo, string nombreArchivo, string rutaArchivo, FenixDataClassesDataContext db)
        {
            try
            {
                //Verifica si la primera parte de la ruta existe, de lo contrario la crea
                if (!Directory.Exists(rutaArchivo.Replace(nombreArchivo, "")))
                {
                    Directory.CreateDirectory(rutaArchivo.Replace(nombreArchivo, ""));
                }
                //Guarda el fondo
                File.WriteAllBytes(rutaArchivo, archivo);
                //Actualiza el nombre en la tabla de configuraciones
                if (Core.DAL.DE.ConfigurationSite.GuardaBg(rfc, idSucursal, nombreArchivo, db))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// The theme is stored only as an identifier; no file is involved.
        /// </summary>
        internal static bool GuardaTema(string rfc, int idSucursal, short idTema, FenixDataClassesDataContext db)
        {
            try
            {
                //Actualiza el tema en la tabla de configuraciones
                return Core.DAL.DE.ConfigurationSite.GuardaTema(rfc, idSucursal, idTema, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }
    }
}
