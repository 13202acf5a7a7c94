/*
 * Reads and writes branch products and their local tax rows through a LINQ to SQL data context
 * that every method receives from the caller, matching rows on RFC, IDSucursal and IDProducto.
 * Lookups return one entity, a flag, a count, or a deferred query that runs only when the caller
 * enumerates it, so the context must stay alive until then. Several methods first send SET
 * TRANSACTION ISOLATION LEVEL READ UNCOMMITTED on the context, which also affects later statements
 * on that connection. Most failures go to DataAccessExceptionHandler.HandleException, which
 * decides between rethrowing and returning a fallback of null, 0 or false.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Transactions;
using Core.Common.ExceptionHandlers;

#endregion

namespace Core.DAL.DE
{
    /// <summary>
    /// Holds no state: every member is static and works only on the context passed in.
    /// </summary>
    [ComVisible(true)]
    public class Productos
    {

        /// <summary>
        /// Returns the one product for the given RFC, branch and product key. It returns null when
        /// there is no match, more than one match, or any other error, because the catch swallows
        /// everything without calling the exception handler.
        /// </summary>
        public static SucursalProducto ObtenProducto(string rfc, Int16 idSucursal, string idProd,FenixDataClassesDataContext  db)
        {
            try
            {
                SucursalProducto sucProducto = (from productos in db.SucursalProductos
                                    where productos.RFC == rfc
                                    && productos.IDSucursal == idSucursal
                                    && productos.IDProducto == idProd
                                    select productos).Single();
                return sucProducto;
            }

            catch (Exception)
            {
                return null;
            }
        }


           /// <summary>
           /// Returns an unexecuted query of all products for the RFC and branch. The try covers
           /// only the isolation command and building the query, so errors raised during later
           /// enumeration reach the caller directly.
           /// </summary>
           public static IEnumerable<SucursalProducto> ObtenProductos(string rfc, Int16 idSucursal,FenixDataClassesDataContext db)
        {
                
                try
                {
                    db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                    IEnumerable<SucursalProducto> lstProductos = (from productos in db.SucursalProductos
                                              where productos.RFC == rfc
                                              && productos.IDSucursal == idSucursal
                                              select productos);

                    return lstProductos;
                }
                catch (Exception ex)
                {
                    // When the handler returns true the original exception is rethrown with its
                    // stack; otherwise the caller gets null.
                    if (DataAccessExceptionHandler.HandleException(ref ex))
                        throw;
                    return null;
                }


            }

           /// <summary>
           /// Counts the rows that ObtieneProductos would page through. Skip and take only decide
           /// which filter applies here and never cut the count, so the result is the total needed
           /// to build pages.
           /// </summary>
           public static int ObtieneProductosCount(string rfc, Int16 idSucursal, int skip, int take, string clave, string descripcion, FenixDataClassesDataContext db)
           {

               // This sits outside the try, so a failure while setting the isolation level is not
               // routed to the handler.
               db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
               try
               {
                   // With skip and take both 0, the clave and descripcion filters are ignored and
                   // every product of the branch is counted.
                   if(skip == 0 && take == 0)
                   {
                       return (from productos in db.SucursalProductos
                                             where productos.RFC == rfc
                                             && productos.IDSucursal == idSucursal
                                             select new
                                             {
                                                 IDPRODUCTO = productos.IDProducto,
                                                 IDFEDERAL = productos.IDImpuesto,
                                                 UNIDAD = productos.Unidad,
                                                 CLAVE = productos.IDProducto,
                                                 DESCRIPCION = productos.Descripcion,
                                                 VALOR_UNITARIO = productos.ValorUnitario
                                             }
                                 ).Count();
                   }
                   else
                   {
                       return (from productos in db.SucursalProductos
                                         where productos.RFC == rfc
                                         && productos.IDSucursal == idSucursal
                                         && productos.IDProducto == (clave != "" ? clave : productos.IDProducto)
                                         && productos.Descripcion == (descripcion != "" ? descripcion : productos.Descripcion)
                                         select new
                                         {
                                             IDPRODUCTO = productos.IDProducto,
                                             IDFEDERAL = productos.IDImpuesto,
                                             UNIDAD = productos.Unidad,
                                             CLAVE = productos.IDProducto,
                                             DESCRIPCION = productos.Descripcion,
                                             VALOR_UNITARIO = productos.ValorUnitario
                                         }
                                          ).Count();
                   }
                 
               }
               catch (Exception ex)
               {
                   if (DataAccessExceptionHandler.HandleException(ref ex))
                       throw;
                   return 0;
               }


           }

           
            /// <summary>
            /// Returns a deferred, non-generic sequence of anonymous objects exposing IDPRODUCTO,
            /// IDFEDERAL, UNIDAD, CLAVE, DESCRIPCION and VALOR_UNITARIO, where CLAVE repeats
            /// IDPRODUCTO. Callers reach these fields by name, for example through reflection or
            /// data binding.
            /// </summary>
            public static IEnumerable ObtieneProductos(string rfc, Int16 idSucursal, int skip, int take, string clave, string descripcion, FenixDataClassesDataContext db)
            {

                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                try
                {
                    // Both values at zero means no paging and no clave or descripcion filter, so
                    // the whole branch catalogue is returned.
                    if (skip == 0 && take == 0)
                    {
                        IEnumerable lstProductos = (from productos in db.SucursalProductos
                                                    where productos.RFC == rfc
                                                    && productos.IDSucursal == idSucursal
                                                    select new
                                                    {
                                                        IDPRODUCTO = productos.IDProducto ,
                                                        IDFEDERAL = productos.IDImpuesto ,
                                                        UNIDAD = productos.Unidad ,
                                                        CLAVE = productos.IDProducto ,
                                                        DESCRIPCION = productos.Descripcion ,
                                                        VALOR_UNITARIO = productos.ValorUnitario 
                                                    }
                                 );
                        return lstProductos;
                    }
                    else
                    {
                        // Any other pair applies the filters and then Skip and Take. For example,
                        // skip 20 and take 10 yields the 21st to 30th matching rows, while skip 5
                        // and take 0 yields an empty sequence.
                        IEnumerable lstProductos = (from productos in db.SucursalProductos
                                                    where productos.RFC == rfc
                                                    && productos.IDSucursal == idSucursal
                                                    && productos.IDProducto == (clave != "" ? clave : productos.IDProducto)
                                                    && productos.Descripcion == (descripcion != "" ? descripcion : productos.Descripcion)
                                                    select new
                                                    {
                                                        IDPRODUCTO = productos.IDProducto,
                                                        IDFEDERAL = productos.IDImpuesto,
                                                        UNIDAD = productos.Unidad,
                                                        CLAVE = productos.IDProducto,
                                                        DESCRIPCION = productos.Descripcion,
                                                        VALOR_UNITARIO = productos.ValorUnitario
                                                    }
                                          ).Skip(skip).Take(take) ;
                                    return lstProductos;
                    }
                }
                    
                catch (Exception ex)
                {
                    if (DataAccessExceptionHandler.HandleException(ref ex))
                        throw;
                    return null;
                }
            
            
            }
            /// <summary>
            /// Returns true if a product with this key exists. On a handled error it returns false,
            /// which callers cannot tell apart from a missing product.
            /// </summary>
            public static bool ExisteProducto(string rfc, Int16 idSucursal, string claveProd, FenixDataClassesDataContext db)
            {
                try
                {
                    if (db.SucursalProductos.Any(u => u.RFC == rfc
                        && u.IDSucursal == idSucursal
                        && u.IDProducto == claveProd))
                        return true;
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    if (DataAccessExceptionHandler.HandleException(ref ex))
                        throw;
                    return false;
                }

            }

            /// <summary>
            /// Deferred query for the local taxes tied to one product. Like the other queries it
            /// runs only when enumerated and needs the context still open at that point.
            /// </summary>
            public static IEnumerable<SucursalImpuestosLocalesProducto> ObtieneImpuestosLocalesProducto(string rfc, Int16 idSucursal, string claveProd, FenixDataClassesDataContext db)
            {
                try
                {
                    IEnumerable<SucursalImpuestosLocalesProducto> lstImpuestos = (from locales in db.SucursalImpuestosLocalesProductos
                                                 where locales.RFC == rfc
                                                 && locales.IDSucursal == idSucursal
                                                 && locales.IDProducto == claveProd
                                                 select locales);
                    return lstImpuestos;
}
catch (Exception ex)
{

    if (DataAccessExceptionHandler.HandleException(ref ex))
        throw;
    return null;
}

}

/// <summary>
/// Queues the entity and submits it at once. A result of true means the row was written or the
/// insert failed with a duplicate key.
/// </summary>
public static bool InsertaProducto(SucursalProducto entProducto, FenixDataClassesDataContext db)
{

    try
    {
        db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
        db.SucursalProductos.InsertOnSubmit(entProducto);
        db.SubmitChanges();

        return true;
    }
    catch (Exception ex)
    {
        // A database error whose message contains "duplicate key" counts as success, so inserting
        // the same product twice returns true instead of going to the handler.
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
/// Overwrites the stored product's tax id, description, unit price, unit and modification date with
/// the incoming values, then replaces its whole set of local tax rows. The key fields are used only
/// to find the row. A missing product makes Single throw, which ends in the handler.
/// </summary>
public static bool ActualizaProducto(SucursalProducto entProducto, FenixDataClassesDataContext db)
{
   
    try
    {
        SucursalProducto entActualizaProducto;
        db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
        entActualizaProducto = new SucursalProducto();
        entActualizaProducto = (from productos in db.SucursalProductos
                                where productos.RFC == entProducto.RFC
                                && productos.IDSucursal == entProducto.IDSucursal
                                && productos.IDProducto == entProducto.IDProducto
                                select productos).Single();

        // These field changes are only tracked by the context; they reach the database with the
        // first SubmitChanges inside the scope below.
        entActualizaProducto.IDImpuesto = entProducto.IDImpuesto;
        entActualizaProducto.Descripcion = entProducto.Descripcion;
        entActualizaProducto.ValorUnitario = entProducto.ValorUnitario;
        entActualizaProducto.Unidad = entProducto.Unidad;
        entActualizaProducto.FechaModificacion = entProducto.FechaModificacion;
        // Both SubmitChanges calls run in one ambient transaction. If anything throws before
        // Complete, disposing the scope rolls back the deletes and the field updates together.
        using (TransactionScope scope = new TransactionScope())
        {
        // The old local tax rows are deleted and submitted first, so they are gone before the
        // replacement set is written.
        db.SucursalImpuestosLocalesProductos.DeleteAllOnSubmit(entActualizaProducto.SucursalImpuestosLocalesProductos);
        db.SubmitChanges();
        // The second SubmitChanges writes the changes that follow this assignment, in the same
        // transaction as the deletes.
        entActualizaProducto.SucursalImpuestosLocalesProductos = entProducto.SucursalImpuestosLocalesProductos;
        // KeepCurrentValues reloads the row's database state but keeps the in-memory values, so
        // the edits made above are not discarded.
        db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, entActualizaProducto);
        db.SubmitChanges();
        // Without Complete, the transaction rolls back when the scope is disposed, even if both
        // submits succeeded.
        scope.Complete();
        }
        return true;
    }
    catch (Exception ex)
    {
        if (DataAccessExceptionHandler.HandleException(ref ex))
            throw;
        return false;
    }

}


/// <summary>
/// Deletes one product together with its local tax rows in a single SubmitChanges. If the product
/// is not found, Single throws and the handler decides between rethrowing and returning false.
/// </summary>
public static bool EliminaProducto(string rfc, Int16 idSucursal, string claveProd, FenixDataClassesDataContext db)
{

    try
    {
        SucursalProducto sucProducto = new SucursalProducto();
        sucProducto = (from productos in db.SucursalProductos
                                where productos.RFC == rfc
                                && productos.IDSucursal == idSucursal
                                && productos.IDProducto == claveProd
                                select productos).Single();

        // The child tax rows are queued for deletion along with the product, so no local tax row
        // is left pointing to a removed product.
        db.SucursalImpuestosLocalesProductos.DeleteAllOnSubmit(sucProducto.SucursalImpuestosLocalesProductos);
        db.SucursalProductos.DeleteOnSubmit(sucProducto);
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

}
}
