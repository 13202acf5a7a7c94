/*
 * Reads and writes the federal and local tax rows of a branch, identified by an RFC and a branch
 * ID, through a LINQ to SQL data context that the caller passes to every method. The list methods
 * return queries over that context, so the context must stay alive until the caller has enumerated
 * them. The write methods stage their changes and call SubmitChanges themselves, so anything else
 * pending on the same context is sent with them. Every method passes exceptions to
 * DataAccessExceptionHandler.HandleException, then rethrows or returns null or false depending on
 * its answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Runtime.InteropServices;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    [ComVisible(true)]
    public class Impuestos
    {
        /// <summary>
        /// Returns the one local tax matching RFC, branch and local tax ID. Single throws when no
        /// row or more than one row matches, and the catch then returns null unless the handler
        /// asks for a rethrow.
        /// </summary>
        public static SucursalImpuestosLocale ObtenImpuestoLocal(string rfc, short idSucursal, int idImpuestoLocal, FenixDataClassesDataContext db)
        {
            try
            {
                var impuesto = (from local in db.SucursalImpuestosLocales
                                where local.RFC == rfc && local.IDSucursal == idSucursal && local.IDImpuestoLocal == idImpuestoLocal
                                select local).Single();

                return impuesto;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return null;
            }
        }

        public static IEnumerable<SucursalImpuestosFederale> ObtieneImpuestosFederales(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Because && binds tighter than ||, this keeps rows whose RFC and branch are both
                // null, which come back for any RFC and branch, plus the rows of this RFC and
                // branch.
                var impuestosFed = from federales in db.SucursalImpuestosFederales
                                   where federales.RFC == null && federales.IDSucursal == null ||
                                   federales.RFC == rfc && federales.IDSucursal == idSucursal
                                   select federales;

                // Nothing has run yet: the query executes against db when the caller enumerates
                // it, so the try here only covers building the query.
                return impuestosFed;
            }
            catch (Exception ex)
            {

                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return null;

            }

        }
        /// <summary>
        /// Unlike the federal lookup, this one has no clause for rows with null RFC or branch, so
        /// only this branch's own local taxes come back, again as a deferred query.
        /// </summary>
        public static IEnumerable<SucursalImpuestosLocale> ObtieneImpuestosLocales(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {

            try
            {
                var impuestosLoc = from locales in db.SucursalImpuestosLocales
                                   where locales.RFC == rfc && locales.IDSucursal == idSucursal
                                   select locales;
                return impuestosLoc;

            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return null;
            }

        }
        /// <summary>
        /// Returns a non-generic IEnumerable because the rows are an anonymous type, so callers see
        /// the columns only as object properties.
        /// </summary>
        public static IEnumerable ObtieneImpuestos(string rfc, int idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Only branch-specific federal rows are taken here, not the null-RFC rows that
                // ObtieneImpuestosFederales adds. Union needs both projections to have the same
                // property names, order and types, hence the (decimal?)0 casts for the columns the
                // other kind lacks: a federal row has TASAT and TASAR of 0, and a local row has
                // IVAT, IEPST, IVAR and ISR of 0. Union also drops rows that are equal in every
                // column.
                var impuestos = (from federales in db.SucursalImpuestosFederales
                                 where federales.RFC != null && federales.IDSucursal != null && federales.RFC == rfc && federales.IDSucursal == idSucursal
                                 select new
                                 {
                                     // Federal and local IDs share a column; TIPO tells them
                                     // apart when the numbers coincide.
                                     ID = federales.IDImpuesto,
                                     TIPO = "Federal",
                                     DESCRIPCION = federales.Descripcion,
                                     IVAT = federales.IvaT,
                                     IEPST = federales.IEPS,
                                     IVAR = federales.IvaR,
                                     ISR = federales.ISR,
                                     TASAT = (decimal?)0,
                                     TASAR = (decimal?)0
                                 }).Union(
                                 from locales in db.SucursalImpuestosLocales
                                 where locales.RFC == rfc && locales.IDSucursal == idSucursal
                                 select new
                                 {
                                     ID = locales.IDImpuestoLocal,
                                     TIPO = "Local",
                                     DESCRIPCION = locales.Descripcion,
                                     IVAT = (decimal?)0,
                                     IEPST = (decimal?)0,
                                     IVAR = (decimal?)0,
                                     ISR = (decimal?)0,
                                     TASAT = locales.TasaTraslado,
                                     TASAR = locales.TasaRetencion
                                 });

                return impuestos;

            }
            catch (Exception ex)
            {

                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return null;

            }
        }


        /// <summary>
        /// Adds the federal tax and commits at once. Returns true only after SubmitChanges
        /// succeeds, or false when the handler swallows the error.
        /// </summary>
        public static bool InsertaImpuestoFederal(SucursalImpuestosFederale entImpuestoFed, FenixDataClassesDataContext db)
        {

            try
            {
                db.SucursalImpuestosFederales.InsertOnSubmit(entImpuestoFed);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return false;
            }

        }
        /// <summary>
        /// Same flow as InsertaImpuestoFederal, on the local tax table.
        /// </summary>
        public static bool InsertaImpuestoLocal(SucursalImpuestosLocale entImpuestoLoc, FenixDataClassesDataContext db)
        {

            try
            {
                db.SucursalImpuestosLocales.InsertOnSubmit(entImpuestoLoc);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return false;
            }

        }
        /// <summary>
        /// Finds the stored row by tax ID, RFC and branch, then copies the editable fields from
        /// entImpuestoFed onto it. entImpuestoFed is never attached to db, and its key fields are
        /// ignored.
        /// </summary>
        public static bool ActualizaImpuestoFederal(SucursalImpuestosFederale entImpuestoFed, int idImpuesto, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {

            try
            {
                var impFed = new SucursalImpuestosFederale();
                impFed = (from impuestosFed in db.SucursalImpuestosFederales
                          where impuestosFed.IDImpuesto == idImpuesto && impuestosFed.RFC == rfc && impuestosFed.IDSucursal == idSucursal
                          select impuestosFed).Single();

                impFed.Descripcion = entImpuestoFed.Descripcion;
                impFed.IvaT = entImpuestoFed.IvaT;
                impFed.IEPS = entImpuestoFed.IEPS;
                impFed.IvaR = entImpuestoFed.IvaR;
                impFed.ISR = entImpuestoFed.ISR;
                impFed.FechaModificacion = entImpuestoFed.FechaModificacion;

                // KeepCurrentValues reloads the row's original values from the database but keeps
                // the values assigned above, so the update SubmitChanges sends is checked against
                // the row as it is now, not as it was first read.
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, impFed);
                db.SubmitChanges();

                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return false;
            }
        }
        /// <summary>
        /// Local counterpart of ActualizaImpuestoFederal: only the description, both rates and the
        /// modification date change, and the ID, RFC and branch stay as they were.
        /// </summary>
        public static bool ActualizaImpuestoLocal(SucursalImpuestosLocale entImpuestoLocal, int idImpuesto, string rfc, short idSucursal, FenixDataClassesDataContext db)

        {


            try
            {
                var impLoc = new SucursalImpuestosLocale();
                impLoc = (from impuestosLoc in db.SucursalImpuestosLocales
                          where impuestosLoc.IDImpuestoLocal == idImpuesto && impuestosLoc.RFC == rfc && impuestosLoc.IDSucursal == idSucursal
                          select impuestosLoc).Single();

                impLoc.Descripcion = entImpuestoLocal.Descripcion;
                impLoc.TasaTraslado = entImpuestoLocal.TasaTraslado;
                impLoc.TasaRetencion = entImpuestoLocal.TasaRetencion;
                impLoc.FechaModificacion = entImpuestoLocal.FechaModificacion;

                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, impLoc);
                db.SubmitChanges();

                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return false;
            }

        }
        /// <summary>
        /// Deletes the federal tax and moves every product of the same RFC and branch that used it
        /// to the federal tax whose IDImpuesto is 1. The delete and the reassignments reach the
        /// database in one SubmitChanges.
        /// </summary>
        public static bool EliminaImpuestoFederal(int idImpuesto, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                var impFed = new SucursalImpuestosFederale();
                impFed = (from impuestosFed in db.SucursalImpuestosFederales
                          where impuestosFed.IDImpuesto == idImpuesto && impuestosFed.RFC == rfc && impuestosFed.IDSucursal == idSucursal
                          select impuestosFed).Single();

                db.SucursalImpuestosFederales.DeleteOnSubmit(impFed);

                var producto = from productos in db.SucursalProductos
                               where productos.RFC == rfc && productos.IDSucursal == idSucursal && productos.IDImpuesto == idImpuesto
                               select productos;

                foreach (var sucProducto in producto)
                {
                    // This lookup runs once per product and matches IDImpuesto 1 across all RFCs
                    // and branches. Single throws if no row or several rows carry that ID, and the
                    // handler then decides the result.
                    sucProducto.IDImpuesto = (from impuestos in db.SucursalImpuestosFederales
                                            where impuestos.IDImpuesto == 1
                                            select impuestos.IDImpuesto).Single();
                }
                // The cast makes Refresh take the products as a collection. Enumerating the query
                // again returns the same tracked objects from the context, with their new
                // IDImpuesto kept.
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, (IEnumerable)producto);
                db.SubmitChanges();

                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return false;
            }

        }
        /// <summary>
        /// Queues the deletion of the tax's product links for this RFC and branch before the tax
        /// itself. Both are sent by one SubmitChanges, so a failure there leaves no partial change
        /// submitted by this call.
        /// </summary>
        public static bool EliminaImpuestoLocal(int idImpuesto, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {

            try
            {
                var impLoc = new SucursalImpuestosLocale();
                impLoc = (from impuestosLoc in db.SucursalImpuestosLocales
                          where impuestosLoc.IDImpuestoLocal == idImpuesto && impuestosLoc.RFC == rfc && impuestosLoc.IDSucursal == idSucursal
                          select impuestosLoc).Single();

                var impLocProd = from impuestosProd in db.SucursalImpuestosLocalesProductos
                                 where impuestosProd.IDImpuestoLocal == idImpuesto && impuestosProd.RFC == rfc && impuestosProd.IDSucursal == idSucursal
                                 select impuestosProd;

                db.SucursalImpuestosLocalesProductos.DeleteAllOnSubmit(impLocProd);
                db.SucursalImpuestosLocales.DeleteOnSubmit(impLoc);
                db.SubmitChanges();

                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                { throw; }
                return false;
            }
        }


    }
}
