/*
 * Reads and writes a branch's client/supplier rows and their addresses through a LINQ to SQL data
 * context that the caller supplies. The three write methods first set the session to READ
 * UNCOMMITTED. They then either queue a new entity or load the matching tracked entities, copy
 * fields from the caller's object onto them, and submit. The two read methods build the same
 * projection of rows whose TipoEmpresa is false, combining contact XML and address columns; one
 * counts it and the other returns it, paged when skip or take is nonzero. Failures go to
 * DataAccessExceptionHandler, which decides between rethrowing and returning false, zero or null.
 */
#region

using System;
using System.Collections;
using System.Data.Linq;
using System.Runtime.InteropServices;

#endregion

namespace Core.DAL.DE
{
    using System.Collections.Generic;
    using System.Linq;

    using Common.ExceptionHandlers;

    /// <summary>
    /// Keeps no state of its own: every method works on the context passed in. A SubmitChanges call
    /// here therefore also sends any changes the caller had already queued on that context, and the
    /// isolation level set here stays in effect for later commands on the same connection session.
    /// </summary>
    [ComVisible(true)]
    public static class SucursalClienteProveedor
    {
        /// <summary>
        /// Upserts one address link. When idDir is zero, entDir is queued as a new row. Otherwise
        /// the existing link and its Direccione row are loaded and overwritten from entDir, and
        /// both go out in a single SubmitChanges. Returns true on success or on a duplicate-key
        /// error, and false when the handler does not rethrow.
        /// </summary>
        public static bool InsertaDireccionClienteProveedor(SucursalClienteProveedoresDir entDir,
                                                            int idDir, FenixDataClassesDataContext db)
        {
            try
            {
                // Runs as raw SQL on the context's connection, so the lookups below read without
                // waiting on locks held by other transactions and may see uncommitted data.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                if (idDir != 0)
                {
                    // The match requires all four key values. Single throws when no row or more
                    // than one row matches, and that exception lands in the catch below instead of
                    // falling back to an insert.
                    SucursalClienteProveedoresDir sucClienteProvDir= db.SucursalClienteProveedoresDirs.Where(
                            clientDir =>
                            clientDir.RFC == entDir.RFC && clientDir.IDSucursal == entDir.IDSucursal && clientDir.RFCCP == entDir.RFCCP && clientDir.IDDireccion == idDir).Single();
                    // Only RazonSocial and Correo are copied onto the link row; any other field
                    // set on entDir is ignored in this update path.
                    sucClienteProvDir.RazonSocial = entDir.RazonSocial;
                    sucClienteProvDir.Correo = entDir.Correo;
                    sucClienteProvDir.FechaModificacion = DateTime.Now;                     
                    // KeepCurrentValues reloads the row's database values as the new originals but
                    // keeps the values just assigned, so the UPDATE is checked against the latest
                    // stored state rather than the state at load time.
                    db.Refresh(RefreshMode.KeepCurrentValues,sucClienteProvDir);

                    // The address is looked up by idDir alone, independent of the RFC keys used
                    // above. entDir.Direccione must be non-null here, or the field copies throw.
                    Direccione direcc = db.Direcciones.Where(direcciones => direcciones.IDDireccion == idDir).Single();
                    direcc.Calle = entDir.Direccione.Calle;
                    direcc.NoExterior = entDir.Direccione.NoExterior;
                    direcc.NoInterior = entDir.Direccione.NoInterior;
                    direcc.Localidad = entDir.Direccione.Localidad;
                    direcc.Referencia = entDir.Direccione.Referencia;
                    direcc.Pais = entDir.Direccione.Pais;
                    direcc.Estado = entDir.Direccione.Estado;
                    direcc.Colonia = entDir.Direccione.Colonia;
                    direcc.Municipio = entDir.Direccione.Municipio;
                    direcc.CP = entDir.Direccione.CP;
                    direcc.FechaModificacion = DateTime.Now;
                    // Same refresh as for the link row, so both entities carry fresh originals
                    // before the shared submit.
                    db.Refresh(RefreshMode.KeepCurrentValues, direcc);
                }
                else
                {
                    // Only queues the insert; nothing reaches the database until the SubmitChanges
                    // below.
                    db.SucursalClienteProveedoresDirs.InsertOnSubmit(entDir);
                }
                // Sends every pending change on the context as one batch; if any statement fails,
                // the exception goes to the catch.
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                // A duplicate-key failure is reported as success. Re-inserting an existing row
                // returns true even though nothing was written, and the failed entity may stay
                // queued on the context.
                if (ex.Message.Contains("duplicate key"))
                {
                    return true;
                }
                // When the handler returns true, the original exception is rethrown; otherwise the
                // caller only gets false.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Queues a single new client/supplier row and submits it. The result follows the same
        /// rules as the address method: true on success or on a duplicate key, otherwise rethrow or
        /// false as the handler decides.
        /// </summary>
        public static bool InsertaClienteProveedor(SucursalClienteProveedore cliente, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                db.SucursalClienteProveedores.InsertOnSubmit(cliente);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (ex.Message.Contains("duplicate key"))
                {
                    return true;
                }
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Overwrites an existing client/supplier, matched on RFC, IDSucursal and RFCCP, with the
        /// caller's values, including its related address row. Unlike the insert methods, there is
        /// no duplicate-key shortcut, so every error goes through the handler.
        /// </summary>
        public static bool ActualizaClienteProveedor(SucursalClienteProveedore cliente, FenixDataClassesDataContext db)
        {
            try
            {                
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                SucursalClienteProveedore sucClieUpdate = new SucursalClienteProveedore();
                // The instance created on the previous line is replaced at once. SingleOrDefault
                // yields null when nothing matches, so the first assignment below then throws
                // NullReferenceException, which the handler receives. More than one match throws
                // InvalidOperationException.
                sucClieUpdate =
                    db.SucursalClienteProveedores.Where(
                        clientesuc =>
                        clientesuc.RFC == cliente.RFC && clientesuc.IDSucursal == cliente.IDSucursal &&
                        clientesuc.RFCCP == cliente.RFCCP).SingleOrDefault();

                sucClieUpdate.IDGiro = cliente.IDGiro;
                sucClieUpdate.RazonSocial = cliente.RazonSocial;
                sucClieUpdate.NombreComercial = cliente.NombreComercial;
                sucClieUpdate.NumCtaPago = cliente.NumCtaPago;

                // These writes go through the loaded entity's association, so the tracked address
                // row is changed and updated in the same submit. Both Direccione references must
                // be non-null.
                sucClieUpdate.Direccione.CP = cliente.Direccione.CP;
                sucClieUpdate.Direccione.Colonia= cliente.Direccione.Colonia;
                sucClieUpdate.Direccione.Municipio = cliente.Direccione.Municipio;
                sucClieUpdate.Direccione.Estado = cliente.Direccione.Estado;
                sucClieUpdate.Direccione.Pais = cliente.Direccione.Pais;
                sucClieUpdate.Direccione.Calle = cliente.Direccione.Calle;
                sucClieUpdate.Direccione.NoExterior = cliente.Direccione.NoExterior;
                sucClieUpdate.Direccione.NoInterior = cliente.Direccione.NoInterior;
                sucClieUpdate.Direccione.Localidad = cliente.Direccione.Localidad;
                sucClieUpdate.Direccione.Referencia = cliente.Direccione.Referencia;

                // Contacto is copied as a whole, replacing the stored contact data instead of
                // merging it.
                sucClieUpdate.Contacto = cliente.Contacto;
                // Refreshes only the client entity, not the changed Direccione entity, before
                // submitting.
                db.Refresh(RefreshMode.KeepCurrentValues, sucClieUpdate);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                // When the handler returns false, the caller sees false whatever the cause was,
                // including a missing row.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }
       
        /// <summary>
        /// Counts what TraeClientes would return for the same filters, without paging. skip and
        /// take only pick the branch: both zero counts every row for the branch, and anything else
        /// counts the filtered set.
        /// </summary>
        public static int TraeClientesCount(string rfc, Int16 IDSucursal, int skip, int take, string rfcCliente, string razonSocial,FenixDataClassesDataContext db)
        {
            try
            {
                // With skip and take both zero, rfcCliente and razonSocial are ignored, matching
                // the unpaged branch of TraeClientes.
                if (skip == 0 && take == 0)
                {
                    var Sucliente = (from sucCliente in db.SucursalClienteProveedores
                                     where sucCliente.RFC == rfc && sucCliente.IDSucursal == IDSucursal && sucCliente.TipoEmpresa == false
                                     select new
                                                {
                                                    sucCliente.RFC,
                                                    sucCliente.IDSucursal,
                                                    RFCCLIENTE = sucCliente.RFCCP,
                                                    RAZON_SOCIAL = sucCliente.RazonSocial,
                                                    ALIAS = sucCliente.NombreComercial,
                                                    sucCliente.IDGiro,
                                                    NOMBRE_CONTACTO =
                                                sucCliente.Contacto.Element("nombre").Value,
                                                    CARGO =
                                                sucCliente.Contacto.Element("cargo").Value,
                                                    TELEFONO1 =
                                                sucCliente.Contacto.Element("telefono1").Value,
                                                    TELEFONO2 =
                                                sucCliente.Contacto.Element("telefono2").Value,
                                                    EMAIL = sucCliente.Contacto.Element("email").Value,
                                                    CALLE = sucCliente.Direccione.Calle,
                                                    NO_EXTERIOR = sucCliente.Direccione.NoExterior,
                                                    NO_INTERIOR = sucCliente.Direccione.NoInterior,
                                                    LOCALIDAD = sucCliente.Direccione.Localidad,
                                                    REFERENCIA = sucCliente.Direccione.Referencia,
                                                    CODIGO_POSTAL = sucCliente.Direccione.CP,
                                                    ESTADO = sucCliente.Direccione.Estado,
                                                    MUNICIPIO = sucCliente.Direccione.Municipio,
                                                    COLONIA = sucCliente.Direccione.Colonia,
                                                    NUMCUENTA = sucCliente.NumCtaPago
                                                });
                    return Sucliente.Count();                    
                }
                else
                {
                    // An empty filter compares the column to itself, which drops that condition.
                    // For example, rfcCliente "" with razonSocial "ACME" matches on RazonSocial
                    // alone. A non-empty value must match exactly, not as a prefix.
                    var Sucliente = (from sucCliente in db.SucursalClienteProveedores
                                     where sucCliente.RFC == rfc && sucCliente.IDSucursal == IDSucursal && sucCliente.TipoEmpresa == false
                                     && sucCliente.RFCCP == (rfcCliente != "" ? rfcCliente : sucCliente.RFCCP )
                                   && sucCliente.RazonSocial == (razonSocial!="" ? razonSocial : sucCliente.RazonSocial)
                                     select new
                                         {
                                             sucCliente.RFC,
                                             sucCliente.IDSucursal,
                                             RFCCLIENTE = sucCliente.RFCCP,
                                             RAZON_SOCIAL = sucCliente.RazonSocial,
                                             ALIAS = sucCliente.NombreComercial,
                                             sucCliente.IDGiro,
                                             NOMBRE_CONTACTO =
                                         sucCliente.Contacto.Element("nombre").Value,
                                             CARGO = sucCliente.Contacto.Element("cargo").Value,
                                             TELEFONO1 =
                                         sucCliente.Contacto.Element("telefono1").Value,
                                             TELEFONO2 =
                                         sucCliente.Contacto.Element("telefono2").Value,
                                             EMAIL = sucCliente.Contacto.Element("email").Value,
                                             CALLE = sucCliente.Direccione.Calle,
                                             NO_EXTERIOR = sucCliente.Direccione.NoExterior,
                                             NO_INTERIOR = sucCliente.Direccione.NoInterior,
                                             LOCALIDAD = sucCliente.Direccione.Localidad,
                                             REFERENCIA = sucCliente.Direccione.Referencia,
                                             CODIGO_POSTAL = sucCliente.Direccione.CP,
                                             ESTADO = sucCliente.Direccione.Estado,
                                             MUNICIPIO = sucCliente.Direccione.Municipio,
                                             COLONIA = sucCliente.Direccione.Colonia,
                                             NUMCUENTA = sucCliente.NumCtaPago
                                         });
                    // The projected columns do not change the count; only the where clause decides
                    // it.
                    return Sucliente.Count();                    
                }
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                // Zero is also returned after a handled failure, so callers cannot tell it apart
                // from an empty result.
                return 0;
            }
        }

        /// <summary>
        /// Returns the branch's client rows (TipoEmpresa false) as untyped anonymous objects, so
        /// callers reach the fields through reflection or data binding by the uppercase names
        /// below. skip and take both zero means all rows and no name filters; anything else applies
        /// the filters and pages.
        /// </summary>
        public static IEnumerable TraeClientes(string rfc, Int16 IDSucursal, int skip, int take, 
            string rfcCliente, string razonSocial,
            FenixDataClassesDataContext db)
        {
            try
            {
                // A call with skip 0 and take 5 goes to the paged branch and returns the first
                // five filtered rows; skip 10 with take 0 returns nothing.
                if (skip == 0 && take == 0)
                {
                    var Sucliente = from sucCliente in db.SucursalClienteProveedores
                                    where sucCliente.RFC == rfc 
                                    && sucCliente.IDSucursal == IDSucursal
                                    && sucCliente.TipoEmpresa == false
                                    select new
                                    {
                                        sucCliente.RFC,
                                        sucCliente.IDSucursal,
                                        RFCCLIENTE = sucCliente.RFCCP.Trim(),
                                        RAZON_SOCIAL = sucCliente.RazonSocial,
                                        ALIAS = sucCliente.NombreComercial,                                       
                                        sucCliente.IDGiro,
                                        NOMBRE_CONTACTO =
                                                sucCliente.Contacto.Element("nombre").Value,
                                        CARGO =
                                                sucCliente.Contacto.Element("cargo").Value,                                                
                                        TELEFONO1 =
                                                sucCliente.Contacto.Element("telefono1").Value,                                                
                                        TELEFONO2 =
                                                sucCliente.Contacto.Element("telefono2").Value,                                                                                               
                                        EMAIL = sucCliente.Contacto.Element("email").Value,
                                        CALLE = sucCliente.Direccione.Calle,
                                        NO_EXTERIOR = sucCliente.Direccione.NoExterior,
                                        NO_INTERIOR = sucCliente.Direccione.NoInterior,
                                        LOCALIDAD = sucCliente.Direccione.Localidad,
                                        REFERENCIA = sucCliente.Direccione.Referencia,
                                        CODIGO_POSTAL = sucCliente.Direccione.CP,
                                        ESTADO = sucCliente.Direccione.Estado,
                                        MUNICIPIO = sucCliente.Direccione.Municipio,
                                        COLONIA = sucCliente.Direccione.Colonia,
                                        NUMCUENTA = sucCliente.NumCtaPago,
                                        PAIS = sucCliente.Direccione.Pais,
                                    }; 
                    // The query is deferred. It runs only when the caller enumerates it, so the
                    // context must still be open then, and errors raised during enumeration never
                    // reach this catch.
                    return Sucliente;
                }
                else
                {
                    // Skip and Take are applied after the filters; for example, skip 20 with take
                    // 10 yields the 21st to 30th matching rows.
                    var Sucliente = (from sucCliente in db.SucursalClienteProveedores
                                     where sucCliente.RFC == rfc 
                                     && sucCliente.IDSucursal == IDSucursal
                                     && sucCliente.TipoEmpresa == false
                                     && (sucCliente.RFCCP == (rfcCliente != "" ? rfcCliente : sucCliente.RFCCP))
                                     && (sucCliente.RazonSocial == (razonSocial != "" ? razonSocial : sucCliente.RazonSocial))
                                     select new
                                     {
                                         sucCliente.RFC,
                                         sucCliente.IDSucursal,
                                         RFCCLIENTE =sucCliente.RFCCP.Trim(),
                                         RAZON_SOCIAL = sucCliente.RazonSocial,
                                         ALIAS = sucCliente.NombreComercial,
                                         sucCliente.IDGiro,
                                         NOMBRE_CONTACTO =
                                                sucCliente.Contacto.Element("nombre").Value,
                                         CARGO =
                                                sucCliente.Contacto.Element("cargo").Value,
                                         TELEFONO1 =
                                                sucCliente.Contacto.Element("telefono1").Value,
                                         TELEFONO2 =
                                                sucCliente.Contacto.Element("telefono2").Value,
                                         EMAIL = sucCliente.Contacto.Element("email").Value,
                                         CALLE = sucCliente.Direccione.Calle,
                                         NO_EXTERIOR = sucCliente.Direccione.NoExterior,
                                         NO_INTERIOR = sucCliente.Direccione.NoInterior,
                                         LOCALIDAD = sucCliente.Direccione.Localidad,
                                         REFERENCIA = sucCliente.Direccione.Referencia,
                                         CODIGO_POSTAL = sucCliente.Direccione.CP,
                                         ESTADO = sucCliente.Direccione.Estado,
                                         MUNICIPIO = sucCliente.Direccione.Municipio,
                                         COLONIA = sucCliente.Direccione.Colonia,
                                         NUMCUENTA = sucCliente.NumCtaPago,
                                         PAIS = sucCliente.Direccione.Pais
                                     }).Skip(skip).Take(take);
                    return Sucliente;
                }               
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                // The caller must handle a null result, which comes only from a failure while
                // building the query, not from an empty match.
                return null;
            }
        }
       
    }
}
