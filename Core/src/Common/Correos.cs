/*
 * Sends mail over SMTP with System.Net.Mail: a general message with a plain-text view and an
 * optional HTML view built from a template, and two ways of sending a comprobante with a PDF and
 * an XML attachment. Templates are read from the PlantillasCorreo folder under the application's
 * base directory and filled by MailDefinition, whose HTML body is copied into an AlternateView of
 * the message actually sent. Each method builds its own SmtpClient with explicit credentials and
 * network delivery. Failures go to BusinessLogicExceptionHandler, which decides whether to
 * rethrow; the second EnviaComprobante first appends the error to email_log.txt.
 */
using System;
using System.Collections.Specialized;
using Core.Common.ExceptionHandlers;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Linq;
using System.Net.Mime;

namespace Core.Common
{
    public class Correos
    {

        /// <summary>
        /// reemplazarCampos maps template placeholders to values; an empty nombrePlantilla means
        /// only the plain-text view is sent.
        /// </summary>
        public static void EnviarCorreo(string from, string host, string usuario, string password, int puerto,
                                        string asuntoDelMensaje, string correoDestino, string textoPlanoAlternativo,
                                        ListDictionary reemplazarCampos = null, string nombrePlantilla = "")
        {

            try
            {
                MailMessage mensaje = new MailMessage();
                mensaje.From = new MailAddress(from, "Facturación electrónica");
                // correoDestino may list several addresses separated by semicolons, each added to
                // To; an empty piece, as after a trailing semicolon, makes To.Add throw and ends
                // in the catch.
                string[] correos = correoDestino.Split(';');
                foreach (string correo in correos)
                {
                    mensaje.To.Add(correo);
                }
                mensaje.Subject = asuntoDelMensaje;
                // The plain-text view is added first; in a multipart/alternative message clients
                // favour the later part they can show, so the HTML view added after it wins when
                // present.
                AlternateView textViewAlternativo =
                    AlternateView.CreateAlternateViewFromString(textoPlanoAlternativo, null, "text/plain");
                mensaje.AlternateViews.Add(textViewAlternativo);
                if (nombrePlantilla != string.Empty)
                {
                    MailDefinition definitionCorreo = new MailDefinition();
                    definitionCorreo.BodyFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                                                    @"PlantillasCorreo\" + nombrePlantilla);
                    definitionCorreo.IsBodyHtml = true;
                    definitionCorreo.Subject = asuntoDelMensaje;
                    definitionCorreo.From = from;
                    // CreateMailMessage takes recipients as one comma-separated string, so the
                    // list is rebuilt with commas and the trailing comma dropped. Example: A;B
                    // gives "A,B," and then "A,B". Split always yields at least one piece, so the
                    // Remove has a character to remove.
                    StringBuilder correosCopia = new StringBuilder();
                    foreach (string correo in correos)
                    {
                        correosCopia.Append(correo).Append(",");
                    }
                    correosCopia.Remove(correosCopia.Length - 1, 1);
                    // CreateMailMessage needs an owner Control and a fresh one is given; only the
                    // Body of the returned message is used, its other fields are discarded.
                    MailMessage mensajeHTMLCorreo = definitionCorreo.CreateMailMessage(correosCopia.ToString(),
                                                                                       reemplazarCampos, new Control());
                    AlternateView textViewHtml = AlternateView.CreateAlternateViewFromString(mensajeHTMLCorreo.Body, null, "text/html");
                    mensaje.AlternateViews.Add(textViewHtml);
                }    
                SmtpClient cliente = new SmtpClient();
                cliente.Host = host;
                cliente.Port = puerto;
                cliente.DeliveryMethod = SmtpDeliveryMethod.Network;
                // Setting UseDefaultCredentials resets Credentials, so it has to come before the
                // NetworkCredential is assigned. No EnableSsl is set here, unlike the overload
                // that takes conSSL.
                cliente.UseDefaultCredentials = false;
                cliente.Credentials = new NetworkCredential(usuario, password);
                cliente.Send(mensaje);              
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                // When the handler returns false the error is swallowed and the method returns
                // normally with the mail unsent.
                if (rethrow) throw;
            }
        }

        /// <summary>
        /// Unlike EnviarCorreo, always uses EnvioComprobantes.htm and adds no plain-text view; body
        /// gets a fixed default when null or empty, and datosContacto fills the CONTACTO
        /// placeholder.
        /// </summary>
        public static void EnviaComprobante(string from, string host, string usuario, string password, int puerto,
                                            string[] destinatarios, string asunto, string nombreArchivo, 
                                            string xmlV3, byte[] pdfAsBytes, string mimeType, string datosContacto,
                                            string body = null)
        {
            try
            {
                MailMessage mensaje = new MailMessage();
                mensaje.From = new MailAddress(from, "Factura electrónica");
                foreach (var d in destinatarios)
                {
                    mensaje.To.Add(d);
                }
                mensaje.Subject = asunto;
                if (String.IsNullOrEmpty(body))
                    body = "Sin observaciones";

                ListDictionary reemplazarCampos = new ListDictionary{
                    {"<%MENSAJE%>", body},
                    {"<%CONTACTO%>", datosContacto}
                };

                MailDefinition definitionCorreo = new MailDefinition();
                definitionCorreo.BodyFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"PlantillasCorreo\EnvioComprobantes.htm");
                definitionCorreo.IsBodyHtml = true;
                definitionCorreo.Subject = asunto;
                definitionCorreo.From = from;
                StringBuilder correosCopia = new StringBuilder();
                foreach (string d in destinatarios)
                {
                    correosCopia.Append(d).Append(",");
                }
                // destinatarios must hold at least one address: with none, correosCopia is empty
                // and Remove(-1, 1) throws, landing in the catch.
                correosCopia.Remove(correosCopia.Length - 1, 1);

                MailMessage mensajeHTMLCorreo = definitionCorreo.CreateMailMessage(correosCopia.ToString(),
                                                                                   reemplazarCampos, new Control());
                AlternateView textViewHtml = AlternateView.CreateAlternateViewFromString(mensajeHTMLCorreo.Body, null,
                                                                                         "text/html");
                mensaje.AlternateViews.Add(textViewHtml);
                SmtpClient cliente = new SmtpClient();
                cliente.Host = host;
                cliente.Port = puerto;
                cliente.DeliveryMethod = SmtpDeliveryMethod.Network;
                cliente.UseDefaultCredentials = false;
                cliente.Credentials = new NetworkCredential(usuario, password);

                MemoryStream stream = new MemoryStream();

                // Parametros para reportes                
                stream.Write(pdfAsBytes, 0, pdfAsBytes.Length);
                // The PDF bytes are copied into a MemoryStream and rewound to position 0 so the
                // Attachment reads from the start; mimeType is used as given and ".pdf" is
                // appended to the file name.
                stream.Seek(0, SeekOrigin.Begin);
                ContentType contentType = new ContentType {MediaType = mimeType, Name = nombreArchivo + ".pdf"};
                Attachment contenido = new Attachment(stream, contentType);
                mensaje.Attachments.Add(contenido);

                // Parametros para XML                 
                stream = new MemoryStream();
                var encodedText = System.Text.Encoding.UTF8.GetBytes(xmlV3);
                // The XML is encoded as UTF-8 with the byte-order mark prepended, so the attached
                // file starts with EF BB BF followed by the document bytes.
                encodedText = Encoding.UTF8.GetPreamble().Concat(encodedText).ToArray();
                stream.Write(encodedText, 0, encodedText.Length);
                stream.Seek(0, SeekOrigin.Begin);
                contentType = new ContentType {MediaType = "text/xml", Name = String.Format("{0}.xml", nombreArchivo)};
                contenido = new Attachment(stream, contentType);
                mensaje.Attachments.Add(contenido);
                // Send comes after both attachments are added; their streams must still be open
                // here because the attachments are read while sending.
                cliente.Send(mensaje);
                stream.Close();
                stream.Dispose();
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
            }
        }

       
        /// <summary>
        /// Takes the SMTP settings including SSL and a ready body instead of a template, and sends
        /// from SMTPEmisor with no display name. IsBodyHtml is left at its default false, so cuerpo
        /// goes out as plain text.
        /// </summary>
        public static void EnviaComprobante(string SMTPHost, int SMTPPuerto, bool conSSL, string SMTPUsuario, 
                                            string SMTPPassword, string SMTPEmisor,  string[] destinatario, 
                                            string asunto, string cuerpo, string nombreArchivo,
                                            string xmlV3, byte[] pdfAsBytes, string mimeType ) 
        {
            try
            {
                //Creamos un nuevo MailMessage
                MailMessage mensajeCorreo = new MailMessage();
                foreach (var d in destinatario)
                {
                    //Añadimos destinatarios
                    mensajeCorreo.To.Add( new MailAddress(d));  //Destinatario                
                }

                mensajeCorreo.Subject = asunto;   //Asunto
                mensajeCorreo.Body = cuerpo;                            //Contenido 
                //Emisor
                mensajeCorreo.From = new MailAddress(SMTPEmisor);  //Remitente
                //Creamos un objeto SmtpClient
                SmtpClient clienteSMTP = new SmtpClient();
                //Hosting del server SMTP
                clienteSMTP.Host = SMTPHost;
                //Puerto                
                clienteSMTP.Port = SMTPPuerto;
                //Habilitación de SSL
                clienteSMTP.EnableSsl = conSSL;

                MemoryStream stream = new MemoryStream();

                // Parametros para reportes
                stream.Write(pdfAsBytes, 0, pdfAsBytes.Length);
                stream.Seek(0, SeekOrigin.Begin);
                ContentType contentType = new ContentType { MediaType = mimeType, Name = nombreArchivo + ".pdf" };
                Attachment contenido = new Attachment(stream, contentType);
                mensajeCorreo.Attachments.Add(contenido);
                // parametros para XML
                stream = new MemoryStream();
                var encodedText = System.Text.Encoding.UTF8.GetBytes(xmlV3);
                encodedText = Encoding.UTF8.GetPreamble().Concat(encodedText).ToArray();
                stream.Write(encodedText, 0, encodedText.Length);
                stream.Seek(0, SeekOrigin.Begin);
                contentType = new ContentType { MediaType = "text/xml", Name = String.Format("{0}.xml", nombreArchivo) };
                contenido = new Attachment(stream, contentType);
                mensajeCorreo.Attachments.Add(contenido);
                // Configuración de envio
                clienteSMTP.DeliveryMethod = SmtpDeliveryMethod.Network;
                // As in EnviarCorreo, UseDefaultCredentials is set to false before Credentials so
                // the NetworkCredential is not reset.
                clienteSMTP.UseDefaultCredentials = false;
                clienteSMTP.Credentials = new NetworkCredential(SMTPUsuario, SMTPPassword);
                // Envio de e-mail
                clienteSMTP.Send(mensajeCorreo);
                stream.Close();
                stream.Dispose();
            }
            catch (Exception ex)
            {
                try
                {
                    var sBasePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                    var archivoLog = sBasePath + @"\email_log.txt";
                    // The log sits beside the executing assembly and gets one line per failure
                    // with the time, the message and the inner exception. Any error while logging
                    // is swallowed so the original exception still reaches the handler.
                    System.IO.File.AppendAllText(archivoLog, DateTime.Now.ToString() + " __ " + ex.Message + " __ " + ex.InnerException + "\r\n");
                }
                catch { }//si hay problemas con el log, evitar que siga la excepcion.

                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
            }
        }
    }

}
