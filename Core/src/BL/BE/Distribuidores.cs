/*
 * Business-layer facade over Core.DAL.DE.Distribuidores. Each static method passes its arguments
 * and the caller's FenixDataClassesDataContext unchanged to the data method of the same name, then
 * returns that method's result. Most methods wrap the call in one shared guard:
 * BusinessLogicExceptionHandler.HandleException decides whether to rethrow the caught exception or
 * to swallow it and return a fallback of false, null or zero. A few methods have no guard and let
 * exceptions through. GuardaSolicitudActivacionDistribuidor rethrows without asking the handler.
 * The caller owns the data context; no method here creates or disposes it, so several calls can
 * share one context.
 */
namespace Core.BL.BE {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Core.DAL;
    using Core.DAL.DE;
    using Core.Common.ExceptionHandlers;

    /// <summary>
    /// Holds no state, and all members are internal and static.
    /// </summary>
    internal class Distribuidores {

        /// <summary>
        /// Unguarded, so any exception from the data layer reaches the caller as is. The method
        /// returns void, so the caller gets no result to check.
        /// </summary>
        internal static void RemueveRelacionClienteDistribuidor(string rfcCliente, FenixDataClassesDataContext db) {
            DAL.DE.Distribuidores.RemueveRelacionClienteDistribuidor(rfcCliente, db);
        }

        #region Distribuidores
        /// <summary>
        /// Unguarded, unlike most methods below. A database error reaches the caller instead of
        /// turning into false, so a false result here always comes from the data layer itself.
        /// </summary>
        internal static bool YaExisteRegistro(string rfcDistribuidor, string rfcEmpresa, FenixDataClassesDataContext db) {
            return DAL.DE.Distribuidores.YaExisteRegistro(rfcDistribuidor, rfcEmpresa, db);
        }

        /// <summary>
        /// Unguarded, like YaExisteRegistro, so a false result is never a swallowed error.
        /// </summary>
        internal static bool YaExisteRenovacion(string rfcDistribuidor, string rfcEmpresa, FenixDataClassesDataContext db) { 
            return DAL.DE.Distribuidores.YaExisteRenovacion(rfcDistribuidor, rfcEmpresa, db);
        }

        /// <summary>
        /// This is the guard shape that most methods in this class repeat. The handler receives the
        /// exception by reference and returns whether to rethrow. The bare throw rethrows the
        /// exception first caught, with its stack trace, even if the handler has assigned a
        /// different exception to ex. When the handler says not to rethrow, false is returned, and
        /// callers cannot tell that apart from the data layer reporting that nothing was updated.
        /// </summary>
        internal static bool ActualizaFechaCorte(string rfcDistribuidor, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ActualizaFechaCorte(rfcDistribuidor, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// A swallowed error gives false, the same value as an insert the data layer reports as
        /// failed, so callers see the failure but not its cause.
        /// </summary>
        internal static bool InsertaPagoDistribuidor(DistribuidorPago entDistribuidorPago, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.InsertaPagoDistribuidor(entDistribuidorPago, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// A swallowed error yields null, so callers must null-check the RFC before using it.
        /// </summary>
        internal static string ObtenRFCDistribuidor(string rfcCliente, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtenRFCDistribuidor(rfcCliente, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// Only exceptions raised while the data call runs are caught. If the returned sequence is
        /// evaluated lazily, errors during later enumeration bypass this guard. A swallowed error
        /// yields null rather than an empty sequence, so a foreach over the result needs a null
        /// check first.
        /// </summary>
        internal static IEnumerable ObtienePaquetesDist(string rfcDistribuidor, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtienePaquetesDist(rfcDistribuidor, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// On a swallowed error both this total and ObtieneTotalDeudasDistribuidor return zero. A
        /// caller that subtracts one from the other then gets 0 - 0 = 0 instead of an error.
        /// </summary>
        internal static Decimal ObtieneTotalAbonosDistribuidor(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneTotalAbonosDistribuidor(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return Decimal.Zero;
            } 
        }

        /// <summary>
        /// The literal 0 converts implicitly to decimal and equals the Decimal.Zero fallback of the
        /// method above.
        /// </summary>
        internal static Decimal ObtieneTotalDeudasDistribuidor(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneTotalDeudasDistribuidor(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return 0;
            } 
        }

        /// <summary>
        /// A swallowed error yields null, not an empty sequence, and lazy enumeration errors escape
        /// the guard as described for ObtienePaquetesDist.
        /// </summary>
        internal static IEnumerable ObtieneAbonosDistribuidor(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneAbonosDistribuidor(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// Same null fallback and enumeration caveat as ObtieneAbonosDistribuidor.
        /// </summary>
        internal static IEnumerable ObtieneDeudaDistribuidor(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneDeudaDistribuidor(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// status is nullable and forwarded as is, so a null status reaches the data layer
        /// unchanged, and the data layer decides how it is stored.
        /// </summary>
        internal static bool CambiaEstatusRenovacion(string rfcDistribuidor, string rfcCliente, int idRenovacion, bool? status, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.CambiaEstatusRenovacion(rfcDistribuidor, rfcCliente, idRenovacion, status, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// noTimbres is passed alongside both RFCs. The fallback 0 on a swallowed error cannot be
        /// told apart from a genuine result of 0.
        /// </summary>
        internal static int ObtenUltimaRenovacion(string rfcDistribuidor, string rfcCliente, int noTimbres, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtenUltimaRenovacion(rfcDistribuidor, rfcCliente, noTimbres, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return 0;
            } 
        }

        /// <summary>
        /// Returns false when the handler swallows an error, the same as a rejected insert.
        /// </summary>
        internal static bool InsertaRenovacion(DistribuidorRenovacione entDistribuidorRenov, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.InsertaRenovacion(entDistribuidorRenov, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// Typed as IEnumerable&lt;DistribuidorEmpresa&gt;, unlike the non-generic sequences
        /// elsewhere in this class, but the same null fallback applies.
        /// </summary>
        internal static IEnumerable<DistribuidorEmpresa> ObtieneClientesDistribuidor(string rfcDistribuidor, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneClientesDistribuidor(rfcDistribuidor, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// A swallowed error yields null, so callers need a null check before enumerating.
        /// </summary>
        internal static IEnumerable ObtieneRenovacionesDistribuidor(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneRenovacionesDistribuidor(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// Takes the same filter and paging arguments as ObtieneActivosDistribuidor, so a page and
        /// its count can be requested with identical values. A swallowed error returns 0, which
        /// reads as an empty result.
        /// </summary>
        internal static int ObtieneActivosDistribuidorCount(string rfcDistribuidor, string rfcCliente, string razonSocial, int skip, int take, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneActivosDistribuidorCount(rfcDistribuidor, rfcCliente, razonSocial, skip, take, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return 0;
            } 
        }

        /// <summary>
        /// Use it with the count method above, passing the same rfcDistribuidor, rfcCliente,
        /// razonSocial, skip and take so the list and the count describe the same filter. Returns
        /// null on a swallowed error.
        /// </summary>
        internal static IEnumerable ObtieneActivosDistribuidor(string rfcDistribuidor, string rfcCliente, string razonSocial, int skip, int take, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneActivosDistribuidor(rfcDistribuidor, rfcCliente, razonSocial, skip, take, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// Uses the same nullable-status convention as CambiaEstatusRenovacion, but identifies the
        /// record by the distributor and client RFCs only, with no renewal id.
        /// </summary>
        internal static bool CambiaEstatusRegistro(string rfcDistribuidor, string rfcCliente, bool? status, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.CambiaEstatusRegistro(rfcDistribuidor, rfcCliente, status, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// Does not consult the shared handler. Every exception goes back to the caller, including
        /// kinds the handler swallows in other methods, so this method never returns a fallback
        /// value.
        /// </summary>
        internal static bool GuardaSolicitudActivacionDistribuidor(DistribuidorPago entDistribuidorPago, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.GuardaSolicitudActivacionDistribuidor(entDistribuidorPago, db);
            } catch (Exception ex) {
                throw ex;
            }
        }
        
        /// <summary>
        /// Returns null on a swallowed error.
        /// </summary>
        internal static IEnumerable ObtieneRegistrosDistribuidor(string rfcDistribuidor, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneRegistrosDistribuidor(rfcDistribuidor, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// Returns false on a swallowed error, the same as a failed insert.
        /// </summary>
        internal static bool InsertaRegistroDistribuidor(DistribuidorEmpresa entDistribuidorEmp, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.InsertaRegistroDistribuidor(entDistribuidorEmp, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// Takes only the context, with no RFC. A swallowed error yields 0. A caller that checks
        /// noTimbres &gt;= minimum would then accept any non-negative count, for example 1 &gt;= 0.
        /// </summary>
        internal static int ObtieneMinTimbresDistribuidor(FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneMinTimbresDistribuidor(db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return 0;
            } 
        }
        #endregion Distribuidores

        #region Paquetes
        /// <summary>
        /// A swallowed error yields a price of Decimal.Zero, which cannot be told apart from a
        /// quote of zero.
        /// </summary>
        internal static decimal CotizaPaqueteDistribuidor(string rfcDistribuidor, int noTimbres, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.CotizaPaqueteDistribuidor(rfcDistribuidor, noTimbres, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return Decimal.Zero;
            } 
        }

        /// <summary>
        /// The package price and the per-timbre price are passed separately and unchanged. Nothing
        /// here checks how they relate to each other.
        /// </summary>
        internal static bool ActualizaPaquete(string idPaquete, string descripcion, decimal precioPaquete, decimal precioTimbre, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ActualizaPaquete(idPaquete, descripcion, precioPaquete, precioTimbre, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// Returns false on a swallowed error.
        /// </summary>
        internal static bool InsertaPaquete(CatPaquete entPaquete, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.InsertaPaquete(entPaquete, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// A swallowed error returns false, the same answer as "does not exist". A caller that
        /// inserts whenever this is false could therefore try an insert after a failed lookup, and
        /// then InsertaPaquete's own guard applies.
        /// </summary>
        internal static bool ExistePaquete(string idPaquete, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ExistePaquete(idPaquete, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// Forwards to a different data method than ObtienePaquetesDist, even though both take one
        /// RFC and the context.
        /// </summary>
        internal static IEnumerable ObtienePaquetesDistribuidor(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtienePaquetesDistribuidor(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }
        #endregion Paquetes

        /// <summary>
        /// The entity type is written DAL.Distribuidores because an unqualified Distribuidores
        /// inside this class would name the class itself. DAL here resolves to Core.DAL because the
        /// enclosing namespace is under Core.
        /// </summary>
        internal static bool ActualizaCuentaDistribuidor(DAL.Distribuidores entDistribuidor, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ActualizaCuentaDistribuidor(entDistribuidor, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// Returns the entity for the RFC, or null when the handler swallows an error.
        /// </summary>
        internal static DAL.Distribuidores ObtieneDistribuidor(string rfc, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneDistribuidor(rfc, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// Looks up by username, whereas ObtenRFCDistribuidor looks up by client RFC. Returns null
        /// on a swallowed error.
        /// </summary>
        internal static string ObtieneRFCDistribuidor(string username, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ObtieneRFCDistribuidor(username, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            } 
        }

        /// <summary>
        /// Returns false on a swallowed error, so a database failure looks the same to the caller
        /// as a rejected password.
        /// </summary>
        internal static bool ValidaPasswordDistribuidor(string username, string password, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ValidaPasswordDistribuidor(username, password, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }
        }

        /// <summary>
        /// A swallowed error returns false, which reads as "no such distributor".
        /// </summary>
        internal static bool ExisteDistribuidor(string username, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.ExisteDistribuidor(username, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            } 
        }

        /// <summary>
        /// Returns false on a swallowed error.
        /// </summary>
        internal static bool InsertaDistribuidor(DAL.Distribuidores entDistribuidor, FenixDataClassesDataContext db) {
            try {
                return Core.DAL.DE.Distribuidores.InsertaDistribuidor(entDistribuidor, db);
            } catch (Exception ex) {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }  
        }

        /// <summary>
        /// Returns a Core.DAL.Registro for the RFC, or null on a swallowed error.
        /// </summary>
        internal static Core.DAL.Registro TraeDatosCliente(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Distribuidores.TraeDatosCliente(rfc, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            }  
        }

        /// <summary>
        /// numTimbres is forwarded with no range check here, so zero or negative counts reach the
        /// data layer. Returns 0 on a swallowed error.
        /// </summary>
        internal static int AsignaTimbres(string rfc, int numTimbres, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Distribuidores.AsignaTimbres(rfc, numTimbres,db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return 0;
            }  
        }


        /// <summary>
        /// Unlike CambiaEstatusRenovacion, this takes no status value, so the data layer decides
        /// which status is written.
        /// </summary>
        internal static bool ActualizaEstatusRenovacion(string rfcD, string rfcC, int idRenovacion, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Distribuidores.ActualizaEstatusRenovacion(rfcD, rfcC, idRenovacion,db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }  
        }

        /// <summary>
        /// Returns 0 on a swallowed error.
        /// </summary>
        internal static int BuscaPaquete(string distribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Distribuidores.BuscaPaquete(distribuidor,db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return 0;
            }  
        }

        /// <summary>
        /// The record is identified by RFC alone. Returns false on a swallowed error.
        /// </summary>
        internal static bool RemueveRegistro(string RFC, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Distribuidores.RemueveRegistro(RFC, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }  
        }

        /// <summary>
        /// Looks up a renewal by id, returning null on a swallowed error.
        /// </summary>
        internal static DistribuidorRenovacione BuscaRenovacion(int id, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Distribuidores.BuscaRenovacion(id, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            }  
        }

        /// <summary>
        /// Takes an entity instance, such as one returned by BuscaRenovacion. Passing the same db
        /// to both calls keeps the lookup and the removal on one context.
        /// </summary>
        internal static bool RemueveRenovacion(DistribuidorRenovacione dr, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Distribuidores.RemueveRenovacion(dr, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }  
        }

        /// <summary>
        /// Returns false on a swallowed error, the same value as a removal the data layer refuses.
        /// </summary>
        internal static bool RemuevePaquete(string idpaquete, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Distribuidores.RemuevePaquete(idpaquete, db);
            }
            catch (Exception ex)
            {
               bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }  
        }

        /// <summary>
        /// A swallowed error returns false, so callers cannot tell a failed lookup from "no company
        /// found".
        /// </summary>
        internal static bool BuscaEmpresaPaquete(string idpaquete, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Distribuidores.BuscaEmpresaPaquete(idpaquete, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }  
        }

        /// <summary>
        /// Note the argument order: password first, then RFC. Returns the distributor entity rather
        /// than a flag, and null on a swallowed error.
        /// </summary>
        internal static DAL.Distribuidores ConfirmaContrasena(string contrasena, string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Distribuidores.ConfirmaContrasena(contrasena, rfc, db);
            }
            catch (Exception ex)
            {
               bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return null;
            }  
        }

        /// <summary>
        /// Identifies the distributor by entity, such as the one ConfirmaContrasena returns.
        /// CambiaContrasenaDistribuidor below does the same change by username, without a guard.
        /// </summary>
        internal static bool CambiaContrasena(string contrasena, DAL.Distribuidores dis, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Distribuidores.CambiaContrasena(contrasena, dis,db);
            }
            catch (Exception ex)
            {
               bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) { throw; }
                return false;
            }  
        }


        /// <summary>
        /// Unguarded, so errors reach the caller directly.
        /// </summary>
        internal static DAL.Distribuidores ObtenUsuarioDistribuidor(string username, FenixDataClassesDataContext db) {
            return DAL.DE.Distribuidores.ObtenUsuarioDistribuidor(username, db);
        }

        /// <summary>
        /// Unguarded, unlike CambiaContrasena above.
        /// </summary>
        internal static bool CambiaContrasenaDistribuidor(string username, string nvaContrasena, FenixDataClassesDataContext db) {
            return DAL.DE.Distribuidores.CambiaContrasenaDistribuidor(username, nvaContrasena, db); 
        }
    }
}
