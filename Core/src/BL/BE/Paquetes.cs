/*
 * Internal business-layer facade for stamp (timbre) quotes, quota limits and package lookups.
 * Every method calls DAL.DE.Paquetes inside a try/catch and passes any exception to
 * BusinessLogicExceptionHandler.HandleException. When the handler returns true, the exception is
 * rethrown; otherwise a fallback is returned: zero for quotes and the minimum, null for tables and
 * packages. Unless the handler rethrows, a caller cannot tell a real zero or empty result from a
 * failure.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Core.Common.ExceptionHandlers;
using Core.DAL;

namespace Core.BL.BE
{
    internal class Paquetes
    {
        /// <summary>
        /// Distributor-specific price for a number of stamps, premium or standard.
        /// </summary>
        internal static decimal CotizaTimbresDistribuidor(string rfcDistribuidor, int numTimbres, bool esPremium, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Paquetes.CotizaTimbresDistribuidor(rfcDistribuidor, numTimbres, esPremium, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                // The handler receives ex by reference, but the bare throw below rethrows the
                // originally caught exception with its stack trace, even if the handler replaced
                // the variable.
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                // A swallowed failure looks the same as a zero-cost quote.
                return decimal.Zero;
            }
        }

        /// <summary>
        /// General price quote, computed without a distributor RFC.
        /// </summary>
        internal static decimal CotizaTimbres(int numTimbres, bool esPremium, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Paquetes.CotizaTimbres(numTimbres, esPremium, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Returns 0 when a failure is swallowed, so a zero minimum can mean an error.
        /// </summary>
        internal static int ObtieneMinTimbres(bool esPremium, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Paquetes.ObtieneMinTimbres(esPremium, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return 0;
            }
        }

        /// <summary>
        /// Returns null, not an empty sequence, on a swallowed failure, so callers must check
        /// before enumerating.
        /// </summary>
        internal static IEnumerable ObtieneTablaTimbresDistribuidor(string rfcDistribuidor, bool esPremium, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Paquetes.ObtieneTablaTimbresDistribuidor(rfcDistribuidor, esPremium, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return null;
            }
        }

        /// <summary>
        /// Same null-on-failure rule as the distributor table, without a distributor filter.
        /// </summary>
        internal static IEnumerable ObtieneTablaTimbres(bool esPremium, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Paquetes.ObtieneTablaTimbres(esPremium, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return null;
            }
        }

        /// <summary>
        /// Null covers both a swallowed failure and whatever the data layer returns for an unknown
        /// id.
        /// </summary>
        internal static CatPaquete ObtienePaquete(string idPaquete, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Paquetes.ObtienePaquete(idPaquete, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return null;
            }
        }

        /// <summary>
        /// Non-generic sequence of packages, or null on a swallowed failure.
        /// </summary>
        internal static IEnumerable ObtienePaquetes(FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Paquetes.ObtienePaquetes(db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow) throw;
                return null;
            }
        }
    }
}
