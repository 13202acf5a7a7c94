/*
 * Passes customer, address and SAT-verification requests from the business layer to the data
 * layer, with no work of its own beyond error handling. Each method hands its data context
 * straight to the data method it wraps, so a caller that saves or queries across several calls
 * shares whatever state that context holds. Errors follow one of two paths. The address, delete
 * and lookup methods send them to BusinessLogicExceptionHandler and, if the handler does not ask
 * for a rethrow, return null or false. The fiscal-data and verification methods always rethrow.
 */
using Core.Common.ExceptionHandlers;
using Core.DAL;
using Core.DAL.DE;
using Core.DAL33;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Core.BL.BE
{
    /// <summary>
    /// Customer and address access for the 3.2 (DAL) and 3.3 (DAL33) data models; each method must
    /// receive the context that matches its model.
    /// </summary>
    internal class Clientes
    {
        #region Addenda 3.3
        /// <summary>
        /// There is no try/catch here, so any exception from the 3.3 data layer reaches the caller
        /// directly and never passes through the handler.
        /// </summary>
        internal static DAL33.SucursalClienteProveedoresDir ObtieneDireccionAdicionalCliente33(string rfc, short idSucursal, string rfccp,
            int idDireccion, Fenix33DataClassesDataContext db)
        {
            return Core.DAL33.DE.DataMethods.ObtieneDireccionAdicionalCliente33(rfc, idSucursal, rfccp,idDireccion, db);
        }
        #endregion

        #region Addenda 3.2 comprobante
        /// <summary>
        /// Like the 3.3 version, this has no handler, so errors propagate unchanged.
        /// </summary>
        internal static DAL.SucursalClienteProveedoresDir ObtieneDireccionAdicionalCliente(string rfc, short idSucursal, string rfccp,
            int idDireccion, FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Clientes.ObtieneDireccionAdicionalCliente(rfc, idSucursal, rfccp, idDireccion, db);
        }

        internal static bool EliminaCliente(string rfc, short idSucursal, string rfcCliente, FenixDataClassesDataContext db)
        {
            try
            {
                // The boolean comes straight from the data layer, keyed by the issuer RFC, the
                // branch and the customer RFC.
                return Core.DAL.DE.Clientes.EliminaCliente(rfc, idSucursal, rfcCliente, db);
            }
            catch (Exception ex)
            {
                // A bare throw rethrows the exception that was caught, so a replacement the
                // handler writes into ex through the ref parameter does not reach the caller.
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                // A false here can mean either that the data layer reported no delete or that the
                // handler swallowed an error. The caller cannot tell which.
                return false;
            }
        }

        internal static bool EliminaDireccionesClientes(string rfc, short idSucursal, int idDir, FenixDataClassesDataContext db)
        {
            try
            {
                // The address is identified only by the issuer RFC, the branch and idDir. No
                // customer RFC is passed.
                return Core.DAL.DE.Clientes.EliminaDireccionesClientes(rfc, idSucursal, idDir, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return false;
            }
        }

        internal static IEnumerable ObtieneDireccionesClientes33(string rfc, short idSucursal, string rfccp,
            string razonSocial, Fenix33DataClassesDataContext db)
        {
            try
            {
                // Takes the 3.3 context yet calls the 3.2-layer Clientes class.
                return Core.DAL.DE.Clientes.ObtieneDireccionesClientes33(rfc, idSucursal, rfccp, razonSocial, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                // The result is a non-generic IEnumerable, and it is null when the handler
                // swallows an error, so callers must check for null before enumerating.
                return null;
            }
        }

        internal static IEnumerable ObtieneDireccionesClientes(string rfc, short idSucursal, string rfccp,
            string razonSocial, FenixDataClassesDataContext db)
        {
            try
            {
                // This is the 3.2 form of the listing above. It filters by the same four values
                // and also returns null after a swallowed error.
                return Core.DAL.DE.Clientes.ObtieneDireccionesClientes(rfc, idSucursal, rfccp, razonSocial, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return null;
            }
        }

        internal static IEnumerable<Core.DAL.Direccione> ObtieneDireccionesClientesEnt(string rfc, short idSucursal, string rfccp,
            string razonSocial, FenixDataClassesDataContext db)
        {
            try
            {
                // This returns typed Direccione entities instead of the untyped sequence from
                // ObtieneDireccionesClientes, with the same filters and the same null on error.
                return Core.DAL.DE.Clientes.ObtieneDireccionesClientesEnt(rfc, idSucursal, rfccp, razonSocial,db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return null;
            }
        }

        internal static IEnumerable<SucursalClienteProveedore> ObtieneClientes(string rfc, short idSucursal,
            FenixDataClassesDataContext db)
        {
            try
            {
                // This lists every customer for the issuer and branch. On a swallowed error it
                // returns null, not an empty sequence.
                return Core.DAL.DE.Clientes.ObtieneClientes(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return null;
            }
        }
        #endregion

        /// <summary>
        /// Se encarga de generar los pendientes para que el servicio pueda obtener los datos fiscales de los clientes
        /// </summary>
        internal static void SolicitaDatosFiscalesClientes(string rfcEmisor, short idSucursal, Fenix33DataClassesDataContext db)
        {
            try
            {
                // The call returns nothing, so success is shown only by the absence of an
                // exception.
                Core.DAL33.DE.DataMethods.SolicitaDatosFiscalesClientes(rfcEmisor, idSucursal, db);
            }
            catch (Exception ex)
            {
                // "throw ex" resets the stack trace to this method, and these methods bypass
                // BusinessLogicExceptionHandler.
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene el conteo de clientes por estatus de verificacion en el SAT
        /// </summary>
        internal static void ObtieneConteoClientesVerificacion(string rfcEmisor, short idSucursal, out int? clientesSinVerificar, out int? clientesVerificados,
            out int? enProcesoDeVerificacion, out int? conError, Fenix33DataClassesDataContext db)
        { 
            try
            {
                // The four counts come back through out parameters that the data layer fills.
                // Because the catch always rethrows, a caller never reads them after a failure.
                Core.DAL33.DE.DataMethods.ObtieneConteoClientesVerificacion(rfcEmisor, idSucursal,out clientesSinVerificar,out clientesVerificados,out enProcesoDeVerificacion,out conError,db);
            }
            catch (Exception ex)
            {
                throw ex;
            }        
        }

        internal static void SolicitaVerificacionClientes(string rfcEmisor, short idSucursal,Fenix33DataClassesDataContext db)
        {
            try
            {
                // Like SolicitaDatosFiscalesClientes, this returns nothing and reports failure
                // only by throwing.
                Core.DAL33.DE.DataMethods.SolicitaVerificacionClientes(rfcEmisor,idSucursal,db);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal static bool ActualizaEstatusVerificacion(string rfcEmisor, short idSucursal, string rfcReceptor, short idEstatus, Fenix33DataClassesDataContext db)
        {
            try
            {
                // idEstatus is passed through unchanged. Its meaning and valid range are set in
                // the data layer.
                return Core.DAL33.DE.DataMethods.ActualizaEstatusVerificacion(rfcEmisor,idSucursal,rfcReceptor,idEstatus,db);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal static DAL33.SucursalClienteVerificaciones[] ObtieneClientesVerificacion(Fenix33DataClassesDataContext db)
        {
            try
            {
                // Only the context is passed, with no RFC or branch filter, so any scoping is left
                // to the data method.
                return Core.DAL33.DE.DataMethods.ObtieneClientesVerificacion(db);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        internal static DAL33.SucursalClienteProveedores ObtenCliente33(string rfc, short idSucursal, string rfcCliente,
            Fenix33DataClassesDataContext db)
        {
            try
            {
                // The 3.3 lookup uses the same key as ObtenCliente: issuer RFC, branch and
                // customer RFC.
                return Core.DAL33.DE.DataMethods.ObtenCliente33(rfc, idSucursal,rfcCliente, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                // Returns null when the handler swallows an error, so callers cannot tell this
                // apart from a customer that was not found.
                return null;
            }
        }
        internal static SucursalClienteProveedore ObtenCliente(string rfc, short idSucursal, string rfcCliente,
            FenixDataClassesDataContext db)
        {
            try
            {
                // This is the 3.2 counterpart of ObtenCliente33. It returns the DAL entity type,
                // and a swallowed error again becomes null.
                return Core.DAL.DE.Clientes.ObtenCliente(rfc, idSucursal,rfcCliente, db);
            }
            catch (Exception ex)
            {
                bool rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);

                if (rethrow)
                    throw;

                return null;
            }
        }
    }
}
