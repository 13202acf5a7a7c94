/*
 * Static data-access helpers for a branch's customers and their additional addresses, keyed by
 * company RFC and branch id, each working on a LINQ to SQL context the caller creates and owns.
 * Most methods follow one pattern: run a query, take Single or a list, and on an exception ask
 * DataAccessExceptionHandler whether to rethrow, otherwise return null or false. Several first
 * send READ UNCOMMITTED on the context, which then affects later calls that share its connection.
 * The address listings come in three shapes: anonymous rows for the older model, anonymous rows
 * with fiscal residence for the 3.3 model, and Direccione entities.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    /// <summary>
    /// Holds no state; every method takes its context as an argument, so calls made on one context
    /// share its tracked entities, its pending changes and its isolation setting.
    /// </summary>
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

                // All four keys must match (company RFC, branch, customer RFC and address id), and
                // the returned entity stays tracked by db, so edits to it are saved by the next
                // SubmitChanges on that context.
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
                 // A bare throw rethrows the exception as it was caught, even if the handler
                 // replaced ex through the ref parameter.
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
                // Single throws when the customer is missing or matched twice, so the delete is
                // never queued and false comes back unless the handler rethrows.
                entClientes = (from clientes in db.SucursalClienteProveedores
                               where
                                  clientes.RFC == rfc
                                  && clientes.IDSucursal == idSucursal
                                  && clientes.RFCCP == rfcCliente
                               select clientes).Single();
                // DeleteOnSubmit only marks the row; SubmitChanges sends the delete together with
                // any other change already pending on this context, and a failure there also
                // returns false.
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
                // If two customers in the branch share the address id, Single throws and nothing
                // is deleted.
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

                // Building the query does not touch the database; each enumeration by the caller
                // runs it again against the current rows.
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

                // Only a failure of the isolation command can reach this point, since the query
                // itself has not run yet.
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

                // No isolation command is sent here, so the read runs at whatever level is already
                // in effect on the context's connection.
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

        #region "==== METODO OBTIENEDIRECCIONESCLIENTES ===="
        /// <summary>
        /// Direcciones adicionales de los clientes de la sucursal. Un filtro vacio no filtra.
        /// </summary>
        public static System.Collections.IEnumerable ObtieneDireccionesClientes(string rfc, short idSucursal, string rfccp, string razonSocial, FenixDataClassesDataContext db)
        {
            try
            {
                // Sent before the query so the address list may include uncommitted rows.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // An empty rfccp or razonSocial makes its condition compare the column with
                // itself, so it stops filtering: with rfccp "" and razonSocial "" every address of
                // the branch comes back, and with rfccp given only that customer's addresses do.
                var direcciones = (from clientDir in db.SucursalClienteProveedoresDirs
                                   where clientDir.RFC == rfc
                                    && clientDir.IDSucursal == idSucursal
                                    && clientDir.RFCCP == (rfccp != "" ? rfccp : clientDir.RFCCP)
                                    && clientDir.RazonSocial == (razonSocial != "" ? razonSocial : clientDir.RazonSocial)
                                   select new
                                   {
                                       // Callers receive only a non-generic sequence of anonymous
                                       // objects, so they reach these values by property name;
                                       // renaming one changes what they can bind to.
                                       clientDir.IDDireccion,
                                       RFCCLIENTE = clientDir.RFCCP,
                                       RAZON_SOCIAL = clientDir.RazonSocial,
                                       EMAIL = clientDir.Correo,
                                       CALLE = clientDir.Direccione.Calle,
                                       NO_EXTERIOR = clientDir.Direccione.NoExterior,
                                       NO_INTERIOR = clientDir.Direccione.NoInterior,
                                       LOCALIDAD = clientDir.Direccione.Localidad,
                                       REFERENCIA = clientDir.Direccione.Referencia,
                                       CODIGO_POSTAL = clientDir.Direccione.CP,
                                       ESTADO = clientDir.Direccione.Estado,
                                       MUNICIPIO = clientDir.Direccione.Municipio,
                                       COLONIA = clientDir.Direccione.Colonia,
                                       PAIS = clientDir.Direccione.Pais
                                   }).ToList();
                // ToList ran inside the try, so query errors have already gone through the
                // handler, and the rows are plain values not tracked by the context.
                return direcciones;
            }
            catch (Exception ex)
            {
                 if (DataAccessExceptionHandler.HandleException(ref ex))
                     throw;

                return null;
            }
        }

        /// <summary>
        /// Igual que ObtieneDireccionesClientes, sobre el modelo 3.3 (con residencia fiscal y registro tributario).
        /// </summary>
        public static System.Collections.IEnumerable ObtieneDireccionesClientes33(string rfc, short idSucursal, string rfccp, string razonSocial, Core.DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                // Same isolation step as ObtieneDireccionesClientes, here on the 3.3 context.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // The empty-string filters work as in ObtieneDireccionesClientes, with the query
                // run against the 3.3 model's tables.
                var direcciones = (from clientDir in db.SucursalClienteProveedoresDirs
                                   where clientDir.RFC == rfc
                                    && clientDir.IDSucursal == idSucursal
                                    && clientDir.RFCCP == (rfccp != "" ? rfccp : clientDir.RFCCP)
                                    && clientDir.RazonSocial == (razonSocial != "" ? razonSocial : clientDir.RazonSocial)
                                   select new
                                   {
                                       clientDir.IDDireccion,
                                       RFCCLIENTE = clientDir.RFCCP,
                                       RAZON_SOCIAL = clientDir.RazonSocial,
                                       EMAIL = clientDir.Correo,
                                       RESIDENCIA_FISCAL = clientDir.ResidenciaFiscal,
                                       NUM_REG_ID_TRIB = clientDir.NumRegIdTrib,
                                       CALLE = clientDir.Direccione.Calle,
                                       NO_EXTERIOR = clientDir.Direccione.NoExterior,
                                       NO_INTERIOR = clientDir.Direccione.NoInterior,
                                       LOCALIDAD = clientDir.Direccione.Localidad,
                                       REFERENCIA = clientDir.Direccione.Referencia,
                                       CODIGO_POSTAL = clientDir.Direccione.CP,
                                       ESTADO = clientDir.Direccione.Estado,
                                       MUNICIPIO = clientDir.Direccione.Municipio,
                                       COLONIA = clientDir.Direccione.Colonia,
                                       PAIS = clientDir.Direccione.Pais
                                   }).ToList();
                // Materialized in the try, so failures go through the handler and null comes back
                // only when it does not rethrow.
                return direcciones;
            }
            catch (Exception ex)
            {
                 if (DataAccessExceptionHandler.HandleException(ref ex))
                     throw;

                return null;
            }
        }

        /// <summary>
        /// Las mismas direcciones que ObtieneDireccionesClientes, como entidades Direccione.
        /// </summary>
        public static IEnumerable<Direccione> ObtieneDireccionesClientesEnt(string rfc, short idSucursal, string rfccp, string razonSocial, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // Selecting the association returns the related Direccione entities themselves,
                // tracked by db, so changes made to them are saved by the next SubmitChanges on
                // that context.
                List<Direccione> direcciones = (from clientDir in db.SucursalClienteProveedoresDirs
                                                where clientDir.RFC == rfc
                                                 && clientDir.IDSucursal == idSucursal
                                                 && clientDir.RFCCP == (rfccp != "" ? rfccp : clientDir.RFCCP)
                                                 && clientDir.RazonSocial == (razonSocial != "" ? razonSocial : clientDir.RazonSocial)
                                                select clientDir.Direccione).ToList();
                // The list is already filled, so enumerating it does not query again, although the
                // entities stay attached to db.
                return direcciones;
            }
            catch (Exception ex)
            {
                 if (DataAccessExceptionHandler.HandleException(ref ex))
                     throw;

                return null;
            }
        }
        #endregion
    }
}
