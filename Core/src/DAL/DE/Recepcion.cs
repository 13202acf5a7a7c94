using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    #region Recepciones
    [ComVisible(true)]
    public class Recepcion
    {
        public static Boolean ExisteCorreoRecepcion(String correo, FenixDataClassesDataContext db)
        {
            try
            {
                // A sucursal matches only on an exact, case-sensitive string comparison of the
                // receiving address; a null address matches no row.
                if (db.Sucursales.Any(s => s.CorreoRecepcion.Equals(correo)))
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
                // When the handler says the exception is not rethrown, the method still answers
                // true so a caller never treats the address as free after a failed check.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return true; // Si entra aqui es un error y no se puede asegurar que no exista
            }
        }

        /// <summary>
        /// Realiza la validación de los datos enviados desde el módulo de DIOT para asegurar que son correctos
        /// </summary>
        /// <param name="connectionString">String para efectuar la conexión a la base de datos</param>
        /// <param name="rfc">El rfc del emisor</param>
        /// <param name="serie">La serie del folio del XML Generado</param>
        /// <param name="noAprobacion">El número aprobación del PAC para el folio</param>
        /// <param name="anoAprobacion">El número de año de aprobación del PAC</param>
        /// <param name="folio">El número del XML generado</param>
        public static String ValidaFolioComprobante(String connectionString, String rfc, String serie, String noAprobacion, String anoAprobacion, String folio)
        {
            try
            {
                Boolean existe = false;
                // The folio is compared as a parameter between FolioInicial and FolioFinal, so
                // both range ends count as valid; with string parameters the database converts
                // types per the column definitions.
                String Query = "Select * from FedMc_Folios where RFC = @rfc and Serie = @serie and NoAprobacion = @noAprobacion" +
                    " and AnoAprobacion = @anoAprobacion and @folio between FolioInicial and FolioFinal";

                using (System.Data.SqlClient.SqlConnection con = new System.Data.SqlClient.SqlConnection(connectionString))
                {
                    System.Data.SqlClient.SqlCommand Comando = new System.Data.SqlClient.SqlCommand(Query, con);
                    // Null arguments become DBNull, and a comparison with NULL is never true, so
                    // any missing value yields "Invalido".
                    Comando.Parameters.AddWithValue("@rfc", (object)rfc ?? DBNull.Value);
                    Comando.Parameters.AddWithValue("@serie", (object)serie ?? DBNull.Value);
                    Comando.Parameters.AddWithValue("@noAprobacion", (object)noAprobacion ?? DBNull.Value);
                    Comando.Parameters.AddWithValue("@anoAprobacion", (object)anoAprobacion ?? DBNull.Value);
                    Comando.Parameters.AddWithValue("@folio", (object)folio ?? DBNull.Value);
                    con.Open();

                    using (System.Data.SqlClient.SqlDataReader dr = Comando.ExecuteReader())
                    {
                        // Any single matching row is enough; the loop only records that at least
                        // one range covers the folio.
                        while (dr.Read())
                        {
                            existe = true;
                        }
                    }
                    if (existe)
                    {
                        return "Valido";
                    }
                    else
                    {
                        return "Invalido";
                    }
                }
            }
            catch
            {
                // Every failure, including connection or conversion errors, is reported as
                // "Invalido" rather than thrown, so callers cannot tell a database error from an
                // unauthorised folio.
                return "Invalido";
            }
        }

        /// <summary>
        /// Guarda la información del pago registrado exitosamente en la base de datos fiscal
        /// </summary>
        /// <param name="RFC">El RFC de la cuenta</param>
        /// <param name="idSucursal">La sucursal a la que pertenece la cuenta</param>
        /// <param name="idMensaje">El id del mensaje recibido</param>
        /// <param name="idRecepcion">El id numérico asociado al pago</param>
        /// <param name="db">La base de datos con la que se realizarán las operaciones</param>
        public static Boolean RegistraPagoRecepcion(String rfc, Int16 idSucursal, String idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                // Single throws when no receipt or more than one receipt matches the four keys;
                // that exception goes to the handler and the method returns false unless it is
                // rethrown.
                Core.DAL.Recepcion recepcion = db.Recepcions.Where(recepcion1 => recepcion1.RFC == rfc && recepcion1.IDSucursal == idSucursal
                    && recepcion1.IdMensaje == idMensaje && recepcion1.IdRecepcion == idRecepcion).Single();
                recepcion.Pagado = true;
                // KeepCurrentValues reloads the row from the database but keeps the Pagado change,
                // so SubmitChanges writes it against the latest stored values.
                db.Refresh(RefreshMode.KeepCurrentValues, recepcion);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {

                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;

            }
        }

        /// <summary>
        /// Elimina un recibo de la base de datos en caso de que haya un problema con el pago
        /// </summary>
        /// <param name="rfc">El RFC de la cuenta</param>
        /// <param name="idSucursal">La sucursal a la que pertenece la cuenta</param>
        /// <param name="idMensaje">El id del mensaje recibido</param>
        /// <param name="idRecepcion">El id numérico asociado al pago</param>
        /// <param name="db">La base de datos con la que se realizarán las operaciones</param>
        public static Boolean EliminaRecepcion(String rfc, Int16 idSucursal, String idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                // The receipt must match exactly once on RFC, sucursal, message id and receipt id,
                // otherwise nothing is deleted.
                Core.DAL.Recepcion recepcion = db.Recepcions.Where(recepcion1 => recepcion1.RFC == rfc && recepcion1.IDSucursal == idSucursal
                    && recepcion1.IdMensaje == idMensaje && recepcion1.IdRecepcion == idRecepcion).Single();
                db.Recepcions.DeleteOnSubmit(recepcion);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Obtiene el archivo xml de un pago recibido y almacenado en la base de datos
        /// </summary>
        /// <param name="RFC">El RFC de la cuenta</param>
        /// <param name="idSucursal">La sucursal a la que pertenece la cuenta</param>
        /// <param name="idMensaje">El id del mensaje recibido</param>
        /// <param name="idRecepcion">El id numérico asociado al pago</param>
        /// <param name="db">La base de datos con la que se realizarán las operaciones</param>
        public static XElement ObtieneXmlRecepcion(String rfc, Int16 idSucursal, String idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                // Returns the stored XML as is; a null column yields null without an exception,
                // while zero or several matches go through the exception handler.
                XElement ent = (from recepcion in db.Recepcions where recepcion.RFC == rfc && recepcion.IDSucursal == idSucursal
                               && recepcion.IdMensaje == idMensaje && recepcion.IdRecepcion == idRecepcion select recepcion.Xml).Single();
                return ent;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;

            }
        }

        /// <summary>
        /// Obtiene el archivo pdf de un pago recibido y almacenado en la base de datos
        /// </summary>
        /// <param name="RFC">El RFC de la cuenta</param>
        /// <param name="idSucursal">La sucursal a la que pertenece la cuenta</param>
        /// <param name="idMensaje">El id del mensaje recibido</param>
        /// <param name="idRecepcion">El id numérico asociado al pago</param>
        /// <param name="db">La base de datos con la que se realizarán las operaciones</param>
        public static byte[] ObtienePdfRecepcion(String rfc, Int16 idSucursal, String idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                System.Data.Linq.Binary pdf = (from recepcion in db.Recepcions
                                              where recepcion.RFC == rfc && recepcion.IDSucursal == idSucursal && recepcion.IdMensaje == idMensaje && recepcion.IdRecepcion == idRecepcion
                                              select recepcion.Pdf).Single();
                // A null column and an empty binary are both returned as null, so callers see a
                // single "no PDF" value.
                if (pdf != null)
                {
                    if (pdf.Length != 0)
                        return pdf.ToArray();
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Realiza la consulta que obtiene el archivo adjunto de un correo electrónico con una factura en formato de retención a pagar
        /// </summary>
        /// <param name="RFC">El RFC de la cuenta</param>
        /// <param name="idSucursal">La sucursal a la que pertenece la cuenta</param>
        /// <param name="idMensaje">El id del mensaje recibido</param>
        /// <param name="idRecepcion">El id numérico asociado al pago</param>
        /// <param name="db">La base de datos con la que se realizarán las operaciones</param>
        public static byte[] ObtieneArchivoRecepcion(String rfc, Int16 idSucursal, String idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                // Calling ToArray on a null Archivo column throws, so a receipt without a file
                // ends in the handler and returns null unless rethrown.
                byte[] archivo = (from recepcion in db.Recepcions where recepcion.RFC == rfc && recepcion.IDSucursal == idSucursal && recepcion.IdMensaje == idMensaje && recepcion.IdRecepcion == idRecepcion
                                  select recepcion.Archivo).Single().ToArray();
                return archivo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }
        /// <summary>
        /// Obtiene la lista de pagos recibidos y almacenados en la base de datos
        /// </summary>
        /// <param name="RFC">El RFC de la cuenta</param>
        /// <param name="idSucursal">La sucursal a la que pertenece la cuenta</param>
        /// <param name="db">La base de datos con la que se realizarán las operaciones</param>
        public static System.Collections.IEnumerable ObtieneComprobantesRecepcion(String rfc, Int16 idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // The query is deferred: it runs when the caller enumerates it, so database errors
                // then surface outside this try block and need the context still open.
                var recepciones = from recepcion in db.Recepcions.OrderByDescending(recepcion => recepcion.FechaModificacion)
                                  where recepcion.RFC == rfc && recepcion.IDSucursal == idSucursal
                                  select new
                                  {
                                      recepcion.IdMensaje,
                                      recepcion.IdRecepcion,
                                      recepcion.Asunto,
                                      recepcion.Mensaje,
                                      recepcion.Version,
                                      recepcion.Emisor,
                                      recepcion.Receptor,
                                      recepcion.Fecha,
                                      recepcion.Total,
                                      Estatus = recepcion.Status == true ? "VALIDO" : "INVALIDO",
                                      recepcion.Pagado,
                                      recepcion.FechaModificacion,
                                      recepcion.Validacion
                                  };
                return recepciones;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Inserta de forma nativa en la base de datos el xml de un pago y los datos del análisis en la base de datos
        /// </summary>
        /// <param name="entRecepcion">El objeto de la clase Recepcion con los datos a insertar en la base de datos</param>
        /// <param name="db">La base de datos con la que se realizarán las operaciones</param>
        public static Boolean InsertaRecepcion(Core.DAL.Recepcion entRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                db.Recepcions.InsertOnSubmit(entRecepcion);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }

        }

        /// <summary>
        /// Comprueba que el mensaje insertado en Recepciones no se encuentre registrado
        /// </summary>
        /// <param name="id">Identificador de los nuevos datos en recepción</param>
        /// <param name="db">La base de datos con la que se realizarán las operaciones</param>
        public static Boolean ExisteRecepcion(String id, FenixDataClassesDataContext db)
        {
            try
            {
                // Dirty reads let the check see messages still being inserted by other open
                // transactions, which also means it can see rows that are later rolled back.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // Only the message id is checked, with no RFC or sucursal, so one id counts as
                // registered across all accounts.
                if (db.Recepcions.Any(r => r.IdMensaje == id))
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
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                // On a handled error the method answers false, meaning the message is treated as
                // not yet registered.
                return false;
            }
        }
    }

    #endregion
}
