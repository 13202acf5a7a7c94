/*
 * Exposes a branch's clients and suppliers: a count and a paged, filtered list, insertion and
 * update of a record, and insertion of an address. Each method forwards its arguments unchanged to
 * Core.DAL.DE.SucursalClienteProveedor or, for the 33 variants, to DAL33.DE.DataMethods with a
 * Fenix33DataClassesDataContext, and the caller supplies the context on each call.
 */
using System.Collections;
using System.Data.Linq;
using Core.Common.ExceptionHandlers;
using Core.DAL;
using DET = Core.DAL.DE;

namespace Core.BL.BE
{
    /// <summary>
    /// Public, yet every member is internal, so code outside the assembly sees the type but none of
    /// its methods.
    /// </summary>
    public class SucursalClienteProveedores
    {
        /// <summary>
        /// Takes skip and take like the list methods and forwards them to TraeClientesCount along
        /// with the rfcCliente and razonSocial filters, so count and page are requested with
        /// identical arguments.
        /// </summary>
        internal static int ObtieneClientesSucursalCount(string rfc, short IDSucursal, int skip, int take, string rfcCliente,
                                                      string razonSocial, FenixDataClassesDataContext fnContext)
        {
            return DET.SucursalClienteProveedor.TraeClientesCount(rfc, IDSucursal, skip, take, rfcCliente, razonSocial, fnContext);
        }
        /// <summary>
        /// There is no 33 count method; only the list has a DAL33 variant.
        /// </summary>
        internal static IEnumerable ObtieneClientesSucursal33(string rfc, short IDSucursal, int skip, int take, string rfcCliente,
                                              string razonSocial, DAL33.Fenix33DataClassesDataContext fnContext)
        {
            return DAL33.DE.DataMethods.TraeClientes33(rfc, IDSucursal, skip, take, rfcCliente, razonSocial, fnContext);
        }
        internal static IEnumerable ObtieneClientesSucursal(string rfc, short IDSucursal, int skip, int take, string rfcCliente,
                                             string razonSocial, FenixDataClassesDataContext fnContext)
        {
            return DET.SucursalClienteProveedor.TraeClientes(rfc, IDSucursal, skip, take, rfcCliente, razonSocial, fnContext);
        }

        internal static bool ActualizaClienteProveedor33(DAL33.SucursalClienteProveedores cliente, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ActualizaClienteProveedor33(cliente, db);
        }
        internal static bool ActualizaClienteProveedor(Core.DAL.SucursalClienteProveedore cliente, FenixDataClassesDataContext db)
        {
            return DET.SucursalClienteProveedor.ActualizaClienteProveedor(cliente, db);
        }

        /// <summary>
        /// idDir is passed separately from entDir and forwarded unchanged;
        /// InsertaDireccionClienteProveedor below does the same for the Core.DAL entity.
        /// </summary>
        internal static bool InsertaDireccionClienteProveedor33(DAL33.SucursalClienteProveedoresDir entDir, int idDir,
                                                                DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.InsertaDireccionClienteProveedor33(entDir, idDir, db);
        }

        internal static bool InsertaDireccionClienteProveedor(SucursalClienteProveedoresDir entDir, int idDir,
                                                                FenixDataClassesDataContext db)
        {
            return DET.SucursalClienteProveedor.InsertaDireccionClienteProveedor(entDir, idDir, db);
        }

        internal static bool InsertaClienteProveedor33(DAL33.SucursalClienteProveedores cliente,
                                                       DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.InsertaClienteProveedor33(cliente, db);
        }
        internal static bool InsertaClienteProveedor(Core.DAL.SucursalClienteProveedore cliente,
                                                       DAL.FenixDataClassesDataContext db)
        {
            return DET.SucursalClienteProveedor.InsertaClienteProveedor(cliente, db);
        }

    }
}
