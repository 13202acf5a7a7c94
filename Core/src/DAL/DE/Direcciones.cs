/*
 * Data-access helpers for addresses: reading and updating a Direccione row, looking up state,
 * municipality and neighborhood catalog rows by postal code or parent id, and computing the
 * current local time for a postal code. Every public method works on the caller's
 * FenixDataClassesDataContext and uses the same try/catch, where DataAccessExceptionHandler
 * chooses between rethrowing and a fallback return of false, null or the server time. The time
 * lookup chooses its daylight-saving window from four private helpers, each of which finds one
 * Sunday in the current year.
 */
using System;
using System.Linq;
using System.Data.Linq;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    #region Access_Security_Settings

    // In order to be visible for COM Callable Wrapper, class must be public.  
    [System.Runtime.InteropServices.ComVisible(true)]
    #endregion Access_Security_Settings

    public class Direcciones
    {
        /// <summary>
        /// Returns UTC now shifted by the hour difference stored on the postal-code catalog row for
        /// cp. That row must exist exactly once; otherwise Single throws and, unless the exception
        /// is rethrown, the server's local time is returned.
        /// </summary>
        public static System.DateTime ObtieneHusoHorario(string cp, FenixDataClassesDataContext db)
        {
            try
            {
                DateTime fechaHsActual = DateTime.UtcNow;
                var huso = (from husos in db.CatCodigosPostalesSATs
                            where husos.IdCodigoPostal == cp
                            select husos).Single();

                // When no summer start month is stored, the summer difference is applied whatever
                // the date. Only whether this column is null is read; the months used below are
                // fixed by the helper that is chosen.
                if (huso.MesInicioHorarioVerano == null)
                {
                    fechaHsActual = fechaHsActual.AddHours((double)huso.DiferenciaHorarioVerano);
                    return fechaHsActual;
                }

                DateTime dtInicioHorarioVerano;
                DateTime dtInicioHorarioInvierno;
                // Only the exact text "Primer domingo" selects the first Sunday of April; any
                // other value selects the second Sunday of March. In both cases the change is at
                // 02:00 of the current year.
                if (huso.DiaInicioHorarioVerano.Equals("Primer domingo"))
                {
                    dtInicioHorarioVerano = ObtieneFechaPrimerDomingoDeAbril();
                    dtInicioHorarioVerano = dtInicioHorarioVerano.AddHours(2);
                }
                else
                {
                    dtInicioHorarioVerano = ObtieneFechaSegundoDomingoDeMarzo();
                    dtInicioHorarioVerano = dtInicioHorarioVerano.AddHours(2);
                }

                // Likewise only "Último domingo" selects the last Sunday of October, and anything
                // else the first Sunday of November, again at 02:00.
                if (huso.DiaInicioHorarioInvierno.Equals("Último domingo"))
                {
                    dtInicioHorarioInvierno = ObtieneFechaUltimoDomingoDeOctubre();
                    dtInicioHorarioInvierno = dtInicioHorarioInvierno.AddHours(2);
                }
                else
                {
                    dtInicioHorarioInvierno = ObtieneFechaPrimerDomingoDeNoviembre();
                    dtInicioHorarioInvierno = dtInicioHorarioInvierno.AddHours(2);
                }

                DateTime dtFechaActual = System.DateTime.Now;
                // The window is tested against the server's local clock, not against the UTC-based
                // value being built. Both bounds are exclusive, so exactly 02:00 on either change
                // day uses the winter difference. For example, a winter difference of -6 at UTC
                // 18:00 gives 12:00.
                if (dtFechaActual > dtInicioHorarioVerano && dtFechaActual < dtInicioHorarioInvierno)
                    fechaHsActual = fechaHsActual.AddHours((double)huso.DiferenciaHorarioVerano);
                else
                    fechaHsActual = fechaHsActual.AddHours((double)huso.DiferenciaHorarioInvierno);

                return fechaHsActual;
                
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return DateTime.Now;
            }
        }

        /// <summary>
        /// Checks April 1 through April 7 in order, and each pass tests the date built in the pass
        /// before it. If April 1 is a Wednesday, the fifth pass returns April 5.
        /// </summary>
        private static System.DateTime ObtieneFechaPrimerDomingoDeAbril()
        {
            System.DateTime dtResult;

            var dtActual = DateTime.Now;
            dtResult = new DateTime(dtActual.Year, 4, 1);

            for (int i = 1; i < 8; i++)
            {
                if (dtResult.DayOfWeek == System.DayOfWeek.Sunday)
                {
                    return dtResult;
                }

                dtActual = DateTime.Now;
                dtActual = new DateTime(dtActual.Year, 4, 1);
                dtResult = dtActual.AddDays(i);
            }
            return dtResult;
        }

        /// <summary>
        /// Scans March 1 through March 15; the first Sunday only sets primer, and the second Sunday
        /// is returned. If March 1 is a Sunday, March 8 is returned on the eighth pass.
        /// </summary>
        private static System.DateTime ObtieneFechaSegundoDomingoDeMarzo()
        {
            System.DateTime dtResult;

            var dtActual = DateTime.Now;
            dtResult = new DateTime(dtActual.Year, 3, 1);

            bool primer = false;

            for (int i = 1; i < 16; i++)
            {
                if (dtResult.DayOfWeek == System.DayOfWeek.Sunday)
                {
                    if (primer)
                    {
                        return dtResult;
                    }
                    else
                    {
                        primer = true;
                    }
                }

                dtActual = DateTime.Now;
                dtActual = new DateTime(dtActual.Year, 3, 1);
                dtResult = dtActual.AddDays(i);
            }
            return dtResult;
        }

        /// <summary>
        /// Walks backwards from October 31 to October 25. If October 31 is a Tuesday, the third
        /// pass returns October 29.
        /// </summary>
        private static System.DateTime ObtieneFechaUltimoDomingoDeOctubre()
        {
            System.DateTime dtResult;

            var dtActual = DateTime.Now;
            dtResult = new DateTime(dtActual.Year, 10, 31);

            for (int i = 1; i < 8; i++)
            {
                if (dtResult.DayOfWeek == System.DayOfWeek.Sunday)
                {
                    return dtResult;
                }

                dtActual = DateTime.Now;
                dtActual = new DateTime(dtActual.Year, 10, 31);
                dtResult = dtActual.AddDays(-i);
            }
            return dtResult;
        }

        /// <summary>
        /// Uses the same forward scan as the April helper, over November 1 to 7. All four helpers
        /// return midnight and leave the 02:00 shift to ObtieneHusoHorario.
        /// </summary>
        private static System.DateTime ObtieneFechaPrimerDomingoDeNoviembre()
        {
            System.DateTime dtResult;

            var dtActual = DateTime.Now;
            dtResult = new DateTime(dtActual.Year, 11, 1);

            for (int i = 1; i < 8; i++)
            {
                if (dtResult.DayOfWeek == System.DayOfWeek.Sunday)
                {
                    return dtResult;
                }

                dtActual = DateTime.Now;
                dtActual = new DateTime(dtActual.Year, 11, 1);
                dtResult = dtActual.AddDays(i);
            }
            return dtResult;
        }

        /// <summary>
        /// Actualiza los datos de la dirección de la unidad de negocio correspondiente
        /// </summary>
        /// <param name="entDir">Entity Direccion</param>
        /// <param name="db">contexto</param>
        /// <returns></returns>
        public static bool ActualizaDireccion(Direccione entDir, FenixDataClassesDataContext db)
        {
            try
            {
                var oDir = new Direccione();
                // Loads the tracked row. Single throws if the id is absent, so this method never
                // inserts an address; it returns false unless the handler rethrows.
                oDir = (from direcciones in db.Direcciones
                        where direcciones.IDDireccion == entDir.IDDireccion
                        select direcciones).Single();

                oDir.IDDireccion = entDir.IDDireccion;
                // Every listed column is overwritten, with nulls too, so callers must send the
                // complete address and not only the changed fields.
                oDir.Calle = entDir.Calle;
                oDir.NoExterior = entDir.NoExterior;
                oDir.NoInterior = entDir.NoInterior;
                oDir.Localidad = entDir.Localidad;
                oDir.Referencia = entDir.Referencia;
                oDir.Pais = entDir.Pais;
                oDir.Estado = entDir.Estado;
                oDir.Colonia = entDir.Colonia;
                oDir.Municipio = entDir.Municipio;
                oDir.CP = entDir.CP;
                oDir.FechaModificacion = System.DateTime.Now;
                
                // Refresh with KeepCurrentValues swaps the row's original values for those now in
                // the database and keeps the values just assigned. The concurrency check in
                // SubmitChanges is therefore made against the stored row, and a change written by
                // someone else after the read is overwritten instead of raising a conflict.
                db.Refresh(RefreshMode.KeepCurrentValues, oDir);
                db.SubmitChanges();
                return true;

            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return false;
            }
        }

        /// <summary>
        /// Obtiene la dirección de una unidad de negocio en específico
        /// </summary>
        /// <param name="idDir">IDDireccion</param>
        /// <param name="db">contexto</param>
        /// <returns></returns>
        public static Direccione ObtieneDireccion(int idDir, FenixDataClassesDataContext db)
        {
            try
            {
                Direccione oDir;
                // Returns the tracked entity itself, so changes a caller makes to it are written
                // by a later SubmitChanges on the same context. An unknown id ends in null unless
                // the exception is rethrown.
                oDir = (from direcciones in db.Direcciones
                        where direcciones.IDDireccion == idDir
                        select direcciones).Single();
                return oDir;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return null;
            }
        }

        /// <summary>
        /// Obtiene el código correspondiente al estado buscado a través del código postal
        /// </summary>
        /// <param name="codigoPostal">ID del Código Postal</param>
        /// <param name="db">contexto</param>
        /// <returns></returns>
        public static CatEstado ObtieneEstado(int codigoPostal, FenixDataClassesDataContext db)
        {
            try
            {
                // Postal codes are stored as five-digit text, so the int is written with its
                // leading zeros (6600 finds "06600"). Returns null when no neighborhood matches.
                var oEstado = (from colonias in db.CatColonias
                           where colonias.CodigoPostal == codigoPostal.ToString("D5")
                           select colonias.CatMunicipio.CatEstado).FirstOrDefault();

                return oEstado;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return null;
            }
        }

        /// <summary>
        /// Obtiene la lista de municipios que pertenecen al código postal buscado
        /// </summary>
        /// <param name="codigoPostal">ID del Código Postal</param>
        /// <param name="db">contexto</param>
        /// <returns></returns>
        public static System.Collections.Generic.IEnumerable<CatMunicipio> ObtieneMunicipios(int codigoPostal, FenixDataClassesDataContext db)
        {
            try
            {
                // Each neighborhood with this postal code yields its municipality, and Distinct
                // collapses the repeats, so ten neighborhoods in one municipality give one row.
                var oMunicipios = from colonias in db.CatColonias
                                  where colonias.CodigoPostal == codigoPostal.ToString("D5")
                                  select colonias.CatMunicipio;

                // The query is deferred: it runs, and can fail, only when the caller enumerates
                // it, outside this try block, and the context must still be open at that point.
                return oMunicipios.Distinct();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return null;
            }
        }

        /// <summary>
        /// Obtiene la lista de los países
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static System.Linq.IQueryable ObtienePaises(FenixDataClassesDataContext db)
        {
            try
            {
                // Projects to an anonymous type holding only IDPais and Descripcion. That type has
                // no name, so the result is exposed as a non-generic IQueryable and callers read
                // the fields by name.
                var oPaises = from paises in db.CatPaises
                              select new { paises.IDPais, paises.Descripcion };
                return oPaises;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return null;
            }
        }

        /// <summary>
        /// Obtiene la lista de municipios pertenecientes al Estado
        /// </summary>
        /// <param name="idEstado">ID del estado</param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static System.Linq.IQueryable ObtieneMunicipios(short idEstado, FenixDataClassesDataContext db)
        {
            try
            {
                // Only the parameter type separates this overload from the postal-code one: a
                // short argument lands here, while a plain int such as 15 binds to the overload
                // that takes int. An unknown state gives an empty result.
                var oMunicipios = from mncp in db.CatMunicipios
                              where mncp.IDEstado == idEstado
                              select new { mncp.IDMunicipio, mncp.Descripcion };
                return oMunicipios;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return null;
            }
        }

        /// <summary>
        /// Obtiene la lista de las colonias correspondientes al municipio indicado
        /// </summary>
        /// <param name="idMunicipio">ID del municipio</param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static System.Linq.IQueryable ObtieneColonias(short idMunicipio, FenixDataClassesDataContext db)
        {
            try
            {
                var oColonias = from colonias in db.CatColonias
                                where colonias.IDMunicipio == idMunicipio
                              select new { colonias.IDColonia, colonias.Descripcion};
                return oColonias;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return null;
            }
        }

        public static System.Linq.IQueryable ObtieneColonias(string CP, FenixDataClassesDataContext db)
        {
            try
            {
                // CP is matched exactly as given, without the D5 padding that the int overloads
                // apply, so "6600" finds nothing where "06600" is stored.
                var oColonias = from colonias in db.CatColonias
                                where colonias.CodigoPostal == CP
                                select new
                                {
                                    // Each row pulls state and municipality data through the
                                    // navigation properties. Descripcion here holds the state's
                                    // name, while the municipality and neighborhood names are
                                    // under MUNICIPIOS and COLONIAS.
                                    IDEstado = colonias.CatMunicipio.CatEstado.IDEstado,
                                    IDMunicipio = colonias.CatMunicipio.IDMunicipio,
                                    IDColonia = colonias.IDColonia,
                                    MUNICIPIOS = colonias.CatMunicipio.Descripcion,
                                    COLONIAS = colonias.Descripcion,
                                    Descripcion = colonias.CatMunicipio.CatEstado.Descripcion
                                };
                return oColonias;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return null;
            }
        }

        /// <summary>
        /// Obtiene el nombre de la colonia correspondiente al código postal buscado
        /// </summary>
        /// <param name="codigoPostal">ID del Código Postal</param>
        /// <param name="db">contexto</param>
        /// <returns></returns>
        public static System.Collections.Generic.IEnumerable<CatColonia> ObtieneColonias(int codigoPostal, FenixDataClassesDataContext db)
        {
            try
            {
                // A postal code can yield several neighborhoods, each returned as a full tracked
                // entity, and Distinct here compares whole rows.
                var oColonia = from colonias in db.CatColonias
                                 where colonias.CodigoPostal == codigoPostal.ToString("D5")
                                 select colonias;
                return oColonia.Distinct();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex)) { throw; }
                return null;
            }
        }
    }
}
