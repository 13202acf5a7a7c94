/*
 * Forwards address and catalog lookups and updates to the data-access layer, passing along the
 * data context the caller supplies. Every method except ObtieneHusoHorario wraps the call in the
 * same pattern: exceptions go to BusinessLogicExceptionHandler, are rethrown when it returns true,
 * and otherwise become false or null. Overloads that share a name are told apart only by parameter
 * type, so the argument's static type chooses between a catalog id and a postal code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.DAL;
using Core.Common.ExceptionHandlers;

namespace Core.BL.BE
{
    internal class Direcciones
    {
        /// <summary>
        /// There is no try/catch here, so any data-layer exception reaches the caller without
        /// passing through BusinessLogicExceptionHandler.
        /// </summary>
        internal static DateTime ObtieneHusoHorario(string cp, FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Direcciones.ObtieneHusoHorario(cp, db);
        }

        /// <summary>
        /// A false result can mean the data layer reported failure or that an exception was handled
        /// and not rethrown.
        /// </summary>
        internal static bool ActualizaDireccion(Direccione entDir, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ActualizaDireccion(entDir, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Uses the DAL33 entity and context types, which are separate from the Core.DAL Direccione
        /// and context used by ObtieneDireccion. The caller must supply a
        /// Fenix33DataClassesDataContext.
        /// </summary>
        internal static Core.DAL33.Direccione ObtieneDireccion33(int idDir, Core.DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return Core.DAL33.DE.DataMethods.ObtieneDireccion33(idDir, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }
       
        internal static Direccione ObtieneDireccion(int idDir, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ObtieneDireccion(idDir, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// If the returned query is deferred, it runs only when the caller enumerates it, after
        /// this try/catch has exited. Errors at that point skip the handler.
        /// </summary>
        internal static IQueryable ObtienePaises(FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ObtienePaises(db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// A short argument selects this overload, which filters by municipality id. For example,
        /// ObtieneColonias((short)5, db) comes here, but ObtieneColonias(5, db) goes to the int
        /// postal-code overload.
        /// </summary>
        internal static IQueryable ObtieneColonias(short idMunicipio, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ObtieneColonias(idMunicipio, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Looks up the state by numeric postal code.
        /// </summary>
        internal static CatEstado ObtieneEstado(int codigoPostal, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ObtieneEstado(codigoPostal, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Takes the state id as a short. An int argument instead reaches the postal-code overload
        /// below.
        /// </summary>
        internal static IQueryable ObtieneMunicipios(short idEstado, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ObtieneMunicipios(idEstado, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Returns IEnumerable&lt;CatMunicipio&gt; rather than the untyped IQueryable of the short
        /// overload, so callers get typed results.
        /// </summary>
        internal static IEnumerable<CatMunicipio> ObtieneMunicipios(int codigoPostal, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ObtieneMunicipios(codigoPostal, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// An int postal code gives typed CatColonia results. The string overload below takes the
        /// code as text and returns an untyped IQueryable.
        /// </summary>
        internal static IEnumerable<CatColonia> ObtieneColonias(int codigoPostal, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ObtieneColonias(codigoPostal, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        /// <summary>
        /// Passes the postal code as text, so any leading zeros are kept for the data layer.
        /// </summary>
        internal static IQueryable ObtieneColonias(string codigoPostal, FenixDataClassesDataContext db)
        {
            try
            {
                return Core.DAL.DE.Direcciones.ObtieneColonias(codigoPostal, db);
            }
            catch (Exception ex)
            {
                if (BusinessLogicExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }
    }
}
