/*
 * Internal business-layer facade for branch products that spans two data layers. Methods ending in
 * 33 go to DAL33.DE.DataMethods with a Fenix33DataClassesDataContext and DAL33.SucursalProductos
 * entities. The rest go to DAL.DE.Productos with FenixDataClassesDataContext and SucursalProducto
 * entities. The two contexts and entity types are not interchangeable, so each call needs the
 * context that matches its method. Arguments are forwarded unchanged, with no exception handling,
 * so data-layer exceptions reach the caller.
 */
using System.Collections;
using System.Collections.Generic;
using Core.Common.ExceptionHandlers;
using Core.DAL;

namespace Core.BL.BE
{
    internal class Productos
    {
        /// <summary>
        /// Single-product lookup through the 33 data layer, keyed by issuer RFC, branch and product
        /// id.
        /// </summary>
        internal static DAL33.SucursalProductos ObtenProducto33(string rfc, short idSucursal, string idProd, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ObtenProducto33(rfc, idSucursal, idProd, db);
        }

        internal static SucursalProducto ObtenProducto(string rfc, short idSucursal, string idProd, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.ObtenProducto(rfc, idSucursal, idProd, db);
        }
        
        internal static IEnumerable<SucursalProducto> ObtenProductos(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.ObtenProductos(rfc, idSucursal, db);
        }

        /// <summary>
        /// Accepts the same skip, take, key and description arguments as ObtieneProductos and
        /// passes them straight to the data layer, so a count and a page can share one filter.
        /// </summary>
        internal static int ObtieneProductosCount(string rfc, short idSucursal, int skip, int take, string clave, string descripcion, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.ObtieneProductosCount(rfc, idSucursal, skip, take, clave, descripcion, db);
        }

        /// <summary>
        /// Paged, filtered listing through the 33 context, returned as a non-generic sequence that
        /// callers must cast.
        /// </summary>
        internal static IEnumerable ObtieneProductos33(string rfc, short idSucursal, int skip, int take, string clave, string descripcion, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ObtieneProductos33(rfc, idSucursal, skip, take, clave, descripcion, db);
        }

        internal static IEnumerable ObtieneProductos(string rfc, short idSucursal, int skip, int take, string clave, string descripcion, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.ObtieneProductos(rfc, idSucursal, skip, take, clave, descripcion, db);
        }

        internal static bool ExisteProducto(string rfc, short idSucursal, string claveProd, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.ExisteProducto(rfc, idSucursal, claveProd, db);
        }

        /// <summary>
        /// Local taxes linked to one product key in a branch.
        /// </summary>
        internal static IEnumerable<SucursalImpuestosLocalesProducto> ObtieneImpuestosLocalesProducto(string rfc, short idSucursal, string claveProd, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.ObtieneImpuestosLocalesProducto(rfc, idSucursal, claveProd, db);
        }

        /// <summary>
        /// Insert and update are separate calls for 33 entities, so the caller picks which one
        /// applies.
        /// </summary>
        internal static bool InsertaProducto33(DAL33.SucursalProductos entProducto, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.InsertaProducto33(entProducto, db);
        }

        internal static bool ActualizaProducto33(DAL33.SucursalProductos entProducto, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ActualizaProducto33(entProducto, db);
        }

        internal static bool InsertaProducto(SucursalProducto entProducto, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.InsertaProducto(entProducto, db);
        }

        internal static bool ActualizaProducto(SucursalProducto entProducto, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.ActualizaProducto(entProducto, db);
        }

        /// <summary>
        /// Deletes by issuer RFC, branch and product key; the bool result comes straight from the
        /// data layer.
        /// </summary>
        internal static bool EliminaProducto(string rfc, short idSucursal, string claveProd, FenixDataClassesDataContext db)
        {
            return DAL.DE.Productos.EliminaProducto(rfc, idSucursal, claveProd, db);
        }
    }
}
