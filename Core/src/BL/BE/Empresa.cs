/*
 * Business-layer facade for company data. Most static methods pass their arguments and the
 * caller's data context straight to Core.DAL.DE.Empresa. InsertaEmpresa33 goes to
 * DAL33.DE.DataMethods, and emisor registration goes to TimbradoZalrolor or TimbradoServisim with
 * no database context. Some methods use the shared guard, where BusinessLogicExceptionHandler
 * chooses between rethrowing and returning a fallback value; the rest are unguarded and let
 * exceptions through. Callers own and supply every data context.
 */
namespace Core.BL.BE  {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using Core.BL.OBVOTIXTimbre;
    using Core.DAL.DE;
    using Core.DAL;
    using Core.Common.ExceptionHandlers;
    using System.Xml.Linq;
    using CFDI = Core.DAL.CFDI;
    using Core.Common;
    using Core.DAL33.DE;
    using Core.DAL33;

    internal class Empresa {

        /// <summary>
        /// Unguarded. elError is filled by the data layer through its own out parameter.
        /// </summary>
        internal static bool ActualizaBD(string conn, string ruta, out string elError) {
            return DAL.DE.Empresa.ActualizaBD(ruta, conn, out elError);
        }

        internal static ArrayList ObtieneImpresoras(FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.ObtieneImpresoras(db);
        }

        internal static string ObtieneNombreImpresora(string IdImpresora, FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.ObtieneNombreImpresora(IdImpresora, db);
        }

        /// <summary>
        /// Builds a new TimbradoZalrolor for each call, configured by isEncrypted, and uses it
        /// once. RegistraEmisor fills resultado.
        /// </summary>
        internal static bool RegistraEmisorZalrolor(string rfc, string certificado, string llave, string password, out string resultado, bool isEncrypted) {
            TimbradoZalrolor timbrado = new TimbradoZalrolor(isEncrypted);
            return timbrado.RegistraEmisor(rfc, certificado, llave, password, out resultado);
        }

        /// <summary>
        /// Same flow with TimbradoServisim, which takes no encryption flag and reports only a
        /// boolean.
        /// </summary>
        internal static bool RegistraEmisorServisim(string rfc, string certificado, string llave, string password) {
            TimbradoServisim ts = new TimbradoServisim();
            return ts.RegistraEmisor(rfc, certificado, llave, password);
        }

        internal static bool InsertaHistoricoPagos(HistoricoPago entPago, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Empresa.InsertaHistoricoPagos(entPago, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }
        }

        /// <summary>
        /// On a swallowed error the current local time is returned as the expiration. A caller
        /// comparing the result with DateTime.Now therefore sees timbres expiring at that moment
        /// instead of an error.
        /// </summary>
        internal static DateTime ObtenExpiracionTimbresDisponibles(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Empresa.ObtenExpiracionTimbresDisponibles(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return DateTime.Now;
            }
        }

        /// <summary>
        /// A swallowed error returns 0, which reads as "no timbres available".
        /// </summary>
        internal static Int32 ObtenTimbresDisponibles(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Empresa.ObtenTimbresDisponibles(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return 0;
            }
        }

        /// <summary>
        /// Public and unguarded, unlike the guarded methods around it.
        /// </summary>
        public static bool InsertaEmpresaDatosConsola(string razonsocial, string rfc, string usuario, string password, FenixDataClassesDataContext db) {
            return DAL.DE.Empresa.InsertaEmpresaDatosConsola(razonsocial, rfc, usuario, password, db);
        }

        /// <summary>
        /// CFDI is an alias for Core.DAL.CFDI, so the result is an array of that namespace's regime
        /// type. Unguarded.
        /// </summary>
        internal static CFDI.ComprobanteEmisorRegimenFiscal[] TraeRegimenes(string rfc, FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.TraeRegimenes(rfc, db);
        }

        /// <summary>
        /// Returns void, so when the handler swallows an error the caller cannot tell whether the
        /// decrement happened.
        /// </summary>
        internal static void DecrementaTimbresEmpresa(string rfc, FenixDataClassesDataContext db) {
            try {
                Core.DAL.DE.Empresa.DecrementaTimbresEmpresa(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
            }
        }

        internal static IEnumerable<EmpresaAddenda> ObtieneAddendas(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Empresa.ObtieneAddendas(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            }
        }

        internal static Boolean EliminaRegimenEmpresa(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Empresa.EliminaRegimenEmpresa(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }
        }

        internal static Int32 TraeNumeroDeRFCs(FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.TraeNumeroDeRFCs(db);
        }

        /// <summary>
        /// Takes a Fenix33DataClassesDataContext but calls Core.DAL.DE.Empresa, so that data method
        /// must accept the DAL33 context. Returns null on a swallowed error.
        /// </summary>
        internal static IEnumerable<DAL33.CatRegimene> ObtieneRegimenes(DAL33.Fenix33DataClassesDataContext db) {
            try {
                return Core.DAL.DE.Empresa.ObtieneRegimenes(db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            }
        }

        internal bool InsertaEmpresaPreRegistro(string razonSocial, string RFC, FenixDataClassesDataContext fnContext) {
            return false;
        }

        /// <summary>
        /// Public and guarded. A swallowed error returns false, the same value as a rejected
        /// pre-registration.
        /// </summary>
        public static bool InsertaPreRegistro(string rfc, string razonSocial, string usuario, string idPaquete, string correo, string password, string pac, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Empresa.InsertaPreRegistro(rfc, razonSocial, usuario, idPaquete, correo, password, pac, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }
        }

        /// <summary>
        /// Public and unguarded. The contacto element is passed through unchanged.
        /// </summary>
        public static bool InsertaNuevoRegistro(string rfc, string idPaquete, XElement contacto, string usuario, string password, FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.InsertaNuevoRegistro(rfc, idPaquete, contacto, usuario, password, db);
        }

        internal static DAL.Empresa CargaDatosEmpresa(string rfc, FenixDataClassesDataContext db) {
            return DAL.DE.Empresa.CargaDatosEmpresa(rfc, db);
        }

        internal static DAL.Empresa ObtieneEmpresaPorRFC(string rfc, FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.ObtieneEmpresaPorRFC(rfc, db);
        }

        /// <summary>
        /// The only member that writes through DAL33.DE.DataMethods with a
        /// Fenix33DataClassesDataContext.
        /// </summary>
        internal static bool InsertaEmpresa33(DAL33.Empresa entEmpresa, Fenix33DataClassesDataContext db) {
            return DAL33.DE.DataMethods.InsertaEmpresa33(entEmpresa, db);
        }

        internal static bool InsertaEmpresa(DAL.Empresa entEmpresa, FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.InsertaEmpresa(entEmpresa, db);
        }

        internal static IEnumerable<CatGiro> ObtieneGiros(FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.ObtieneGiros(db);
        }

        /// <summary>
        /// Returns a non-generic IQueryable, so results may be evaluated only when enumerated,
        /// which needs db still usable at that point.
        /// </summary>
        internal static IQueryable ObtieneGiros2(FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.ObtieneGiros2(db);
        }

        internal static bool ActualizaEmpresa(DAL.Empresa entEmpresa, FenixDataClassesDataContext db) {
            return Core.DAL.DE.Empresa.ActualizaEmpresa(entEmpresa, db);
        }
    }
}
