/*
 * Business-layer access to branch certificates. Most methods forward to the data-layer Certificado
 * class inside the shared exception handler, which decides whether to rethrow. EsNuevoSellado
 * queries the data context directly instead.
 */
using Core.Common.ExceptionHandlers;
using Core.DAL;
using Core.DAL.DE;
using System;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;

namespace Core.BL.BE
{
    internal class Certificado
    {
        internal static string ValidaCertificadoComprobante(string connectionString, string rfc, string noCertificado, DateTime fechaEmision)
        {
            return Core.DAL.DE.Certificado.ValidaCertificadoComprobante(connectionString, rfc, noCertificado, fechaEmision);
        }

        internal static SucursalCertificado ObtenCertificado(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Certificado.ObtenCertificado(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                // When the handler does not ask for a rethrow, null is returned, so callers must
                // treat null as a possible result.
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return null;
            }
        }

        /// <summary>
        /// Returns true when at least one certificate row for this RFC and branch has the .cer
        /// file, the .key file and the password all non-null. A row missing any of the three does
        /// not count. Any exception is passed to the handler and then yields false, whatever the
        /// handler returns.
        /// </summary>
        internal static bool EsNuevoSellado(string rfc, short IdSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return
                    db.SucursalCertificados.Any(
                        c => c.RFC == rfc && c.IDSucursal == IdSucursal && c.ArchivoCer != null && c.ArchivoKey != null && c.Contrasena != null);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                return false;
            }
        }
        internal static string ObtenFenixKey(string rfc, short IdSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Certificado.ObtenFenixKey(rfc,IdSucursal,db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return null;
            }
        }

        internal static bool InsertaCertificado(SucursalCertificado entCertificado, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Certificado.InsertaCertificado(entCertificado, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return false;
            }
        }


    }
}
