/*
 * Reads and stores per-branch certificate data. ValidaCertificadoComprobante opens its own
 * SqlConnection and checks a certificate number against active rows in the lco table. The other
 * methods work on a LINQ to SQL context that the caller passes in and owns. They find a branch's
 * certificate row by RFC plus branch id and read its key, read the whole row, or insert or update
 * it. Their exceptions go to DataAccessExceptionHandler, which decides between rethrowing and
 * returning null or false.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using Core.Common.ExceptionHandlers;
using System.Data.Linq;

namespace Core.DAL.DE
{
    [ComVisible(true)]
    public class Certificado
    {
        #region "==== METODO GETCERTIFICADOS ===="

        /// <summary>
        /// Returns one of four status strings: "Valido" when an active row exists and fechaEmision
        /// lies between its dates, "Invalido" when it lies outside them, "Inexistente" when no row
        /// matches, and "Error" on any exception.
        /// </summary>
        public static string ValidaCertificadoComprobante(string connectionString, string rfc, string noCertificado, DateTime fechaEmision)
        {
            

            try
            {
                bool certificadoEncontrado = false;
                DateTime fechaInicio = DateTime.Now;
                DateTime fechaFinal = DateTime.Now;

                string queryString = "Select * from lco where Numero_Certificado = @NumeroCertificado and Estatus_Certificado = 'A'";

                using (SqlConnection connection =
                           new SqlConnection(connectionString))
                {
                    SqlCommand command = new SqlCommand(queryString, connection);
                    // A null number is sent as an empty string, so the parameter always carries a
                    // value.
                    command.Parameters.AddWithValue("@NumeroCertificado", (object)noCertificado ?? string.Empty);
                    connection.Open();
                    SqlDataReader reader = command.ExecuteReader();
                    // If several active rows share the number, the dates from the last row read
                    // are the ones compared.
                    while (reader.Read())
                    {
                        certificadoEncontrado = true;
                        // Columns are read by position, with index 4 as the start and index 3 as
                        // the end, so a change in the table's column order shifts them. Both
                        // bounds are inclusive. With a start of 2020-01-01, an end of 2024-01-01
                        // and an emission on 2024-01-01, the result is "Valido".
                        fechaInicio = DateTime.Parse(reader.GetValue(4).ToString());
                        fechaFinal = DateTime.Parse(reader.GetValue(3).ToString());
                    }
                    if (certificadoEncontrado)
                    {
                        if (fechaEmision >= fechaInicio && fechaEmision <= fechaFinal)
                        {
                            return "Valido";
                        }
                        else
                        {
                            return "Invalido";
                        }
                    }
                    else
                    {
                        return "Inexistente";
                    }

                }

            }
            catch
            {
                // Any connection, query or date-parse failure collapses into this status.
                return "Error";
            }
        }
        
        #endregion

        #region "=== OBTIENE FENIX KEY ==== "
        /// <summary>
        /// Returns KeySAT of the row matching rfc and IdSucursal, or null when none matches.
        /// SingleOrDefault throws if more than one row matches, and that exception reaches the
        /// handler.
        /// </summary>
        public static string ObtenFenixKey(string rfc, short IdSucursal, FenixDataClassesDataContext db)
        {
            string fenixKey;
            try
            {
                var recuperaFnKey = (from fnk in db.SucursalCertificados
                                     where
                                        fnk.RFC == rfc &&
                                        fnk.IDSucursal == IdSucursal
                                     select new { fnKey = fnk.KeySAT }).SingleOrDefault();

                if (recuperaFnKey != null)
                {
                    fenixKey = recuperaFnKey.fnKey;
                }
                else
                {
                    fenixKey = null;
                }

                return fenixKey;
            }
            catch (Exception ex)
            {
                // A true result from the handler rethrows the exception; otherwise the caller gets
                // null.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;

                fenixKey = null;
                return fenixKey;
            }
        } 
        #endregion


        #region "=== OBTIENE CERTIFICADO ==== "
        public static SucursalCertificado ObtenCertificado(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                SucursalCertificado entCertificado;
                // Any runs one query to test whether the row exists, and Single runs a second to
                // load it, so an absent row gives null rather than an exception.
                if (db.SucursalCertificados.Any(u => u.RFC == rfc && u.IDSucursal == idSucursal))
                {
                    entCertificado = new SucursalCertificado();
                    entCertificado = (from certificados in db.SucursalCertificados
                                      where
                                         certificados.RFC == rfc
                                         && certificados.IDSucursal == idSucursal
                                      select certificados).Single();
                    return entCertificado;
                }

                return null;
            }
            catch (Exception ex)
            {
                 if (DataAccessExceptionHandler.HandleException(ref ex))
                     throw;

                return null;
            }
        } 
        #endregion

        #region "==== METODO INSERTACERTIFICADO ===="
        /// <summary>
        /// Updates the existing branch row in place when one exists; otherwise inserts the given
        /// entity. Returns true after a successful submit, and false when the handler does not
        /// rethrow.
        /// </summary>
        public static bool InsertaCertificado(SucursalCertificado entCertificado, FenixDataClassesDataContext db)
        {
            try
            {
                // Applies read-uncommitted isolation to the reads the context makes next.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                if (db.SucursalCertificados.Any(u => u.RFC == entCertificado.RFC && u.IDSucursal == entCertificado.IDSucursal))
                {
                    SucursalCertificado entDAOCertificado;
                    entDAOCertificado = new SucursalCertificado();
                    entDAOCertificado = (from certificados in db.SucursalCertificados
                                         where
                                            certificados.RFC == entCertificado.RFC &&
                                            certificados.IDSucursal == entCertificado.IDSucursal
                                         select certificados).Single();

                    entDAOCertificado.NoCertificado = entCertificado.NoCertificado;
                    entDAOCertificado.Certificado = entCertificado.Certificado;
                    entDAOCertificado.KeySAT = entCertificado.KeySAT;
                    entDAOCertificado.Vigencia = entCertificado.Vigencia;
                    entDAOCertificado.ArchivoCer = entCertificado.ArchivoCer;
                    entDAOCertificado.ArchivoKey = entCertificado.ArchivoKey;
                    entDAOCertificado.Contrasena = entCertificado.Contrasena;
                    entDAOCertificado.FechaModificacion = entCertificado.FechaModificacion;
                    // Reloads the database values as the originals while keeping the values just
                    // assigned. The submit's concurrency check therefore compares against the
                    // current row.
                    db.Refresh(RefreshMode.KeepCurrentValues, entDAOCertificado);
                    db.SubmitChanges();

                    // Actualiza Empresa
                    try
                    {
                        // On the update path only, the company with the same RFC gets its PAC set
                        // to a fixed value. Any failure here, such as no company or several with
                        // that RFC, is swallowed, so the method still returns true.
                        Core.DAL.Empresa empresa;
                        empresa = new Core.DAL.Empresa();
                        empresa = (from empresas in db.Empresas
                                   where
                                       empresas.RFC == entCertificado.RFC
                                   select empresas).Single();

                        if (empresa.PAC != "Zalrolor")
                        {
                            empresa.PAC = "Zalrolor";
                            db.Refresh(RefreshMode.KeepCurrentValues, empresa);
                            db.SubmitChanges();
                        }
                    }
                    catch { }
                    return true;
                }
                else
                {
                    // The context starts tracking the caller's instance, and SubmitChanges inserts
                    // it.
                    db.SucursalCertificados.InsertOnSubmit(entCertificado);
                    db.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                 if (DataAccessExceptionHandler.HandleException(ref ex))
                     throw;

                return false;
            }
        }
        #endregion
    }
}
