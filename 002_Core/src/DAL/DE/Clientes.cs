using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    [ComVisible(true)]
    public class Clientes
    {
        #region "=== OBTIENE DIRECCION ADICIONAL ==== "

        /// <summary>
        /// Single throws when no address or more than one matches; with the handler not rethrowing,
        /// that becomes null.
        /// </summary>
        public static SucursalClienteProveedoresDir ObtieneDireccionAdicionalCliente(string rfc, short idSucursal, string rfccp, int idDireccion, FenixDataClassesDataContext db)
        {
            try
            {
                // Dirty reads are allowed here and stay in effect on this context's connection for
                // later calls.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                SucursalClienteProveedoresDir entDireccion;

                entDireccion = (from clientDir in db.SucursalClienteProveedoresDirs
                                where
                                 clientDir.RFC == rfc
                                 && clientDir.IDSucursal == idSucursal
                                 && clientDir.RFCCP == rfccp
                                 && clientDir.IDDireccion == idDireccion
                               select clientDir).Single();
                return entDireccion;
            }
            catch (Exception ex)
            {
                 if (DataAccessExceptionHandler.HandleException(ref ex))
                     throw;

                return null;
            }
        }

        #endregion

        #region "==== METODO ELIMINACLIENTE ===="
        /// <summary>
        /// Returns false if the customer does not exist or the delete fails and the handler
        /// swallows it. Related address rows are not removed here.
        /// </summary>
        public static bool EliminaCliente(string rfc, short idSucursal, string rfcCliente, FenixDataClassesDataContext db)
        {
            try
            {
                SucursalClienteProveedore entClientes;
                entClientes = new SucursalClienteProveedore();
                entClientes = (from clientes in db.SucursalClienteProveedores
                               where
                                  clientes.RFC == rfc
                                  && clientes.IDSucursal == idSucursal
                                  && clientes.RFCCP == rfcCliente
                               select clientes).Single();
                db.SucursalClienteProveedores.DeleteOnSubmit(entClientes);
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
        #endregion

        #region "=== ELIMINA DIRECCION ==="

        /// <summary>
        /// The address is identified by RFC, branch and address id only, not by customer RFC, so
        /// the id must be unique within the branch.
        /// </summary>
        public static bool EliminaDireccionesClientes(String rfc, short idSucursal, int idDir, FenixDataClassesDataContext db)
        {
            try
            {
                SucursalClienteProveedoresDir entClientesDirs;
                entClientesDirs = (from clientDir in db.SucursalClienteProveedoresDirs
                                   where
                                        clientDir.RFC == rfc
                                        && clientDir.IDSucursal == idSucursal
                                        && clientDir.IDDireccion == idDir
                                   select clientDir).Single();

                db.SucursalClienteProveedoresDirs.DeleteOnSubmit(entClientesDirs);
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
        #endregion

        #region "==== METODO OBTIENECLIENTES ===="

        /// <summary>
        /// Only rows with TipoEmpresa false are returned. The query is deferred: it runs when
        /// enumerated, outside this try, so database errors reach the caller unhandled and need the
        /// context still alive.
        /// </summary>
        public static IEnumerable<SucursalClienteProveedore> ObtieneClientes(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Dirty reads are allowed; the level stays on the context's connection and so
                // applies when the deferred query runs later.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                IEnumerable<SucursalClienteProveedore> entClientes;

                entClientes = from clientes in db.SucursalClienteProveedores
                              where
                                 clientes.RFC == rfc
                                 && clientes.IDSucursal == idSucursal
                                 && clientes.TipoEmpresa == false
                              select clientes;

                return entClientes;
            }
            catch (Exception ex)
            {
                 if (DataAccessExceptionHandler.HandleException(ref ex))
                     throw;

                return null;
            }
        }

        #endregion


        #region "==== METODO OBTIENECLIENTE ===="
        /// <summary>
        /// Every exception, including a missing or duplicate customer or a connection failure,
        /// becomes null without going through the handler.
        /// </summary>
        public static SucursalClienteProveedore ObtenCliente(string rfc, short idSucursal, string rfcCliente, FenixDataClassesDataContext db)
        {
            try
            {
                SucursalClienteProveedore entClientes;

                entClientes = (from cliente in db.SucursalClienteProveedores
                               where
                                 cliente.RFC == rfc
                                 && cliente.IDSucursal == idSucursal
                                 && cliente.RFCCP == rfcCliente
                               select cliente).Single();

                return entClientes;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
    }
}
