/*
 * Prices stamp ("timbre") packages from the CatPaquetes table of the given LINQ to SQL data
 * context and exposes package lists. The quote methods take the lowest per-stamp price of the
 * qualifying tiers and multiply it by the requested count, while the list methods build ordered
 * projections. Each method routes exceptions through DataAccessExceptionHandler.HandleException,
 * which either rethrows or lets the method return a neutral value (0 or null). No state is shared
 * between calls; the caller supplies and owns the data context.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Transactions;
using System.Security.Principal;
using System.Runtime.InteropServices;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    /// <summary>
    /// Marks the class as visible to COM clients.
    /// </summary>
    [ComVisibleAttribute(true)]
    public class Paquetes
    {

        /// <summary>
        /// Quotes a distributor's price: an exact package tier first, and a cheaper fallback if no
        /// exact tier exists.
        /// </summary>
        public static decimal CotizaTimbresDistribuidor(string rfcDistribuidor, int numTimbres, bool esPremium, FenixDataClassesDataContext db)
        {
            decimal timbres = 0.0m;
            decimal totalPaq;

            try
            {

                try
                {
                    // If no non-premium tier has exactly numTimbres, Min over no rows throws,
                    // which sends control to the fallback below.
                    timbres = (from paquetes in db.CatPaquetes where paquetes.NumTimbres == numTimbres && paquetes.EsPremium == false && paquetes.Distribuidor == rfcDistribuidor select paquetes.PrecioTimbre).Min();
                    totalPaq = timbres * numTimbres;
                }
                catch
                {
                    // Falls back to the lowest price among tiers at or below the request. For
                    // example, with tiers 100 at 1.00 and 500 at 0.80, a request for 300 prices at
                    // 1.00 to give 300.00, while a request for 500 matches exactly and gives
                    // 400.00. If no tier is at or below the request, this throws as well, and the
                    // outer catch handles it.
                    timbres = (from paquetes in db.CatPaquetes where paquetes.NumTimbres <= numTimbres && paquetes.EsPremium == false && paquetes.Distribuidor == rfcDistribuidor select paquetes.PrecioTimbre).Min();
                    totalPaq = timbres * numTimbres;
                }

            }
            catch (Exception e)
            {
                // A false result from the handler turns any failure into a quote of 0.
                if (DataAccessExceptionHandler.HandleException(ref e))
                    throw;
                else
                    totalPaq = 0.0m;
            }

            return totalPaq;
        }

        public static decimal CotizaTimbres(int numTimbres, bool esPremium, FenixDataClassesDataContext db)
        {
            decimal timbres = 0.0m;
            decimal totalPaq;

            try
            {

                // Uses the cheapest price among the fixed distributor "DGMC" tiers at or below the
                // request. With no such tier, Min throws and the quote becomes 0 unless rethrown.
                timbres = (from paquetes in db.CatPaquetes where paquetes.NumTimbres <= numTimbres && paquetes.EsPremium == false && paquetes.Distribuidor == "DGMC" select paquetes.PrecioTimbre).Min();
                totalPaq = timbres * numTimbres;

            }
            catch (Exception e)
            {
                if (DataAccessExceptionHandler.HandleException(ref e))
                    throw;
                else
                    totalPaq = 0.0m;
            }

            return totalPaq;
        }

        public static int ObtieneMinTimbres(bool esPremium, FenixDataClassesDataContext db)
        {
            int minTimbres;
            try
            {
                // Gives the smallest non-premium package size for "DGMC". Min throws on an empty
                // table, which yields 0 unless rethrown.
                minTimbres = (from p in db.CatPaquetes where p.EsPremium == false where p.Distribuidor == "DGMC" select p.NumTimbres).Min();
            }
            catch (Exception e)
            {
                if (DataAccessExceptionHandler.HandleException(ref e))
                    throw;
                else
                    minTimbres = 0;
            }

            return minTimbres;
        }

        public static IEnumerable ObtieneTablaTimbresDistribuidor(string rfcDistribuidor, bool esPremium, FenixDataClassesDataContext db)
        {
            IEnumerable tablaPaquetes;

            try
            {
                var ordenPaquetes = from paq in db.CatPaquetes.OrderBy(n => n.NumTimbres) select paq;
                // Unlike the other lists, this one filters on the esPremium argument.
                var pquetes = ordenPaquetes.Where(p => p.EsPremium == esPremium && p.Distribuidor == rfcDistribuidor);
                var tPaquetes = from paquetes in pquetes select new { NumeroDeTimbres = paquetes.NumTimbres, CostoPorTimbre = paquetes.PrecioTimbre };
                // The query is deferred and runs only when the caller enumerates it. The data
                // context must still be open then, and errors raised at that point are not caught
                // by this method.
                tablaPaquetes = tPaquetes;
            }
            catch (Exception e)
            {
                if (DataAccessExceptionHandler.HandleException(ref e))
                    throw;
                else
                    tablaPaquetes = null;
            }

            return tablaPaquetes;
        }

        public static IEnumerable ObtieneTablaTimbres(bool esPremium, FenixDataClassesDataContext db)
        {
            IEnumerable tablaPaquetes;

            try
            {
                // Ordering is applied before filtering and projection, so rows come out by
                // ascending package size. This result is also a deferred query.
                var ordenPaquetes = from paq in db.CatPaquetes.OrderBy(n => n.NumTimbres) select paq;
                var pquetes = ordenPaquetes.Where(p => p.EsPremium == false && p.Distribuidor == "DGMC");
                var tPaquetes = from paquetes in pquetes select new { NumeroDeTimbres = paquetes.NumTimbres, CostoPorTimbre = paquetes.PrecioTimbre };
                tablaPaquetes = tPaquetes;
            }
            catch (Exception e)
            {
                if (DataAccessExceptionHandler.HandleException(ref e))
                    throw;
                else
                    tablaPaquetes = null;
            }

            return tablaPaquetes;
        }

        public static CatPaquete ObtienePaquete(string idPaquete, FenixDataClassesDataContext db)
        {
            CatPaquete paquete;

            try
            {
                // Single throws when no row or more than one row has this ID, so the method
                // returns null unless the handler rethrows.
                paquete = (from paquetes in db.CatPaquetes where paquetes.IDPaquete == idPaquete select paquetes).Single();
            }
            catch (Exception e)
            {
                if (DataAccessExceptionHandler.HandleException(ref e))
                    throw;
                else
                    paquete = null;
            }

            return paquete;
        }

        public static IEnumerable ObtienePaquetes(FenixDataClassesDataContext db)
        {
            IEnumerable tablaPaquetes;

            try
            {
                // Lists "DGMC" non-premium packages ordered by total package price rather than by
                // size. The result is a deferred query, so it runs when the caller enumerates it.
                var ordenPaquetes = from p in db.CatPaquetes.OrderBy(d => d.PrecioPaquete) select p;
                var pquetes = ordenPaquetes.Where(paquetes => paquetes.Distribuidor == "DGMC" && paquetes.EsPremium == false);
                var tPaquetes = from paquetes in pquetes select new { IDPaquete = paquetes.IDPaquete, Descripcion = paquetes.Descripcion, Timbres = paquetes.NumTimbres, Precio = paquetes.PrecioPaquete };
                tablaPaquetes = tPaquetes;
            }
            catch (Exception excep)
            {
                if (DataAccessExceptionHandler.HandleException(ref excep))
                    throw;
                else
                    tablaPaquetes = null;
            }

            return tablaPaquetes;
        }

    }

}
