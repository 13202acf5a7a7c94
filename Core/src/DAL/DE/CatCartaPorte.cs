/*
 * Static data-access helpers over a caller-supplied LINQ to SQL context,
 * FenixDataClassesDataContext. They delete, upsert and read carta porte addresses keyed by RFC,
 * branch id and location id, and read CartaPorte_* catalog tables. Writes call SubmitChanges at
 * once, so any other changes pending on the same context are sent with them. Every method routes a
 * caught exception through DataAccessExceptionHandler.HandleException, which decides between
 * rethrowing and returning false or null. Most readers return deferred queries, so rows load only
 * when the caller enumerates, outside these catch blocks, and the context must still be usable
 * then.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using Core.Common.ExceptionHandlers;
using System.Runtime.InteropServices;

namespace Core.DAL.DE
{
    [ComVisible(true)]
    public class CatCartaPorte
    {
        /// <summary>
        /// Returns true only after the DELETE has been submitted; a missing row, a duplicate key
        /// match or a database error ends in the catch block, giving false or a rethrow.
        /// </summary>
        public static bool EliminaDomicilioCartaPorte(string rfc, short idSucursal, string idUbicacion, FenixDataClassesDataContext db)
        {
            try
            {
                SucursalDomiciliosCartaPorte dom = new SucursalDomiciliosCartaPorte();
                // Single throws unless exactly one row matches all three key parts, so deleting a
                // location that was never saved is reported through the handler rather than
                // ignored.
                dom = db.SucursalDomiciliosCartaPorte.Where(doms => doms.RFC == rfc && doms.IDSucursal == idSucursal && doms.IdUbicacion == idUbicacion).Single();

                // DeleteOnSubmit only marks the tracked row; nothing reaches the database until
                // SubmitChanges runs on the next line.
                db.SucursalDomiciliosCartaPorte.DeleteOnSubmit(dom);
                db.SubmitChanges();

                return true;
            }
            catch (Exception ex)
            {
                // HandleException receives ex by reference and its boolean picks the path: true
                // rethrows the caught exception with its original stack, false turns the failure
                // into a false result.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return false;
            }
        }

        /// <summary>
        /// Upsert keyed on RFC, IDSucursal and IdUbicacion. An existing row gets the address fields
        /// copied from dom and is updated; otherwise dom itself is inserted. Both branches return
        /// true, so false comes only from the handler path.
        /// </summary>
        public static bool InsertaDomicilioCartaPorte(SucursalDomiciliosCartaPorte dom, FenixDataClassesDataContext db)
        {
            try
            {
                // Sets READ UNCOMMITTED on the connection session, so the existence check and the
                // fetch below do not wait on other transactions' locks and can see rows they have
                // not yet committed.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // Any translates to an EXISTS query and loads no entity; the matching row is
                // fetched separately in the update branch.
                bool existe = db.SucursalDomiciliosCartaPorte.Any(u => u.RFC == dom.RFC && u.IDSucursal == dom.IDSucursal && u.IdUbicacion == dom.IdUbicacion);
                if (existe)
                {
                    SucursalDomiciliosCartaPorte domicilio = new SucursalDomiciliosCartaPorte();
                    // Loading the row through the context makes it tracked, so the assignments
                    // below become an UPDATE on SubmitChanges.
                    domicilio = db.SucursalDomiciliosCartaPorte.Where(doms => doms.RFC == dom.RFC && doms.IDSucursal == dom.IDSucursal && doms.IdUbicacion == dom.IdUbicacion).Single();

                    // Only these fourteen address columns are copied. The key columns keep their
                    // stored values and any other column set on dom is ignored; for example, a dom
                    // with the same key and a new CodigoPostal changes that column and leaves
                    // columns outside this list untouched.
                    domicilio.IdPais = dom.IdPais;
                    domicilio.Pais = dom.Pais;
                    domicilio.IdEstado = dom.IdEstado;
                    domicilio.Estado = dom.Estado;
                    domicilio.IdMunicipio = dom.IdMunicipio;
                    domicilio.Municipio = dom.Municipio;
                    domicilio.IdLocalidad = dom.IdLocalidad;
                    domicilio.Localidad = dom.Localidad;
                    domicilio.CodigoPostal = dom.CodigoPostal;
                    domicilio.IdColonia = dom.IdColonia;
                    domicilio.Colonia = dom.Colonia;
                    domicilio.Calle = dom.Calle;
                    domicilio.NoExt = dom.NoExt;
                    domicilio.NoInt = dom.NoInt;

                    // KeepCurrentValues reloads the row from the database but keeps the values
                    // just assigned, replacing the original values the context uses for its
                    // concurrency check with the freshly read ones.
                    db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, domicilio);
                    db.SubmitChanges();
                    return true;
                }
                else
                {
                    // The caller's dom object becomes tracked by this context and is updated with
                    // any server-generated values after SubmitChanges, so it must not already be
                    // attached to a different context.
                    db.SucursalDomiciliosCartaPorte.InsertOnSubmit(dom);
                    db.SubmitChanges();
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Same handler contract as the delete: either the original exception is rethrown
                // or the caller gets false.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return false;
            }
        }

        /// <summary>
        /// SingleOrDefault runs the query immediately: no match gives null, more than one match
        /// throws into the catch block. A null result can therefore mean not found or a swallowed
        /// error.
        /// </summary>
        public static SucursalDomiciliosCartaPorte ObtieneDomicilioCartaPorte(string rfc, short idSucursal, string idUbicacion, FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.SucursalDomiciliosCartaPorte.Where(cat => cat.RFC == rfc && cat.IDSucursal == idSucursal && cat.IdUbicacion == idUbicacion).SingleOrDefault();
                return catalogo;
            }
            catch (Exception ex)
            {
                // Returning null here makes a handled failure look the same as a missing address
                // to the caller.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }

        /// <summary>
        /// Returns a deferred query; the try block covers only building it. No match gives an empty
        /// sequence, not null, and each enumeration queries the database again through db.
        /// </summary>
        public static IEnumerable<SucursalDomiciliosCartaPorte> ObtieneDomiciliosCartaPorte(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.SucursalDomiciliosCartaPorte.Where(cat => cat.RFC == rfc && cat.IDSucursal == idSucursal);
                return catalogo;
            }
            catch (Exception ex)
            {
                // Only failures raised while building the query reach this handler; errors during
                // enumeration reach the caller directly.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }

        /// <summary>
        /// Select(cat =&gt; cat) is an identity projection, so the whole CartaPorte_ClaveProdServCP
        /// table is returned as a deferred query; every catalog reader below follows this pattern.
        /// </summary>
        public static IEnumerable<CartaPorte_ClaveProdServCP> ObtieneClaveProdServCP(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_ClaveProdServCP.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                // Null is returned only when the handler declines to rethrow; an empty table
                // yields an empty sequence.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_ClaveProdSTCC table, deferred; rows load on enumeration through db.
        /// </summary>
        public static IEnumerable<CartaPorte_ClaveProdSTCC> ObtieneClaveProdSTCC(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_ClaveProdSTCC.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_ClaveTipoCarga table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_ClaveTipoCarga> ObtieneClaveTipoCarga(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_ClaveTipoCarga.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_ClaveUnidadPeso table, deferred; filtering by the caller with LINQ
        /// extension methods still runs in SQL because the result is an IQueryable.
        /// </summary>
        public static IEnumerable<CartaPorte_ClaveUnidadPeso> ObtieneClaveUnidadPeso(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_ClaveUnidadPeso.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_CodigoTransporteAereo table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_CodigoTransporteAereo> ObtieneCodigoTransporteAereo(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_CodigoTransporteAereo.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_ConfigAutotransporte table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_ConfigAutotransporte> ObtieneCartaPorte_ConfigAutotransporte(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_ConfigAutotransporte.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_ConfigMaritima table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_ConfigMaritima> ObtieneCartaPorte_ConfigMaritima(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_ConfigMaritima.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_Contenedor table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_Contenedor> ObtieneCartaPorte_Contenedor(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_Contenedor.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_ContenedorMaritimo table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_ContenedorMaritimo> ObtieneCartaPorte_ContenedorMaritimo(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_ContenedorMaritimo.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_CveTransporte table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_CveTransporte> ObtieneCartaPorte_CveTransporte(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_CveTransporte.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_DerechosDePaso table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_DerechosDePaso> ObtieneCartaPorte_DerechosDePaso(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_DerechosDePaso.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_Estaciones table, deferred; enumerating it twice sends two queries.
        /// </summary>
        public static IEnumerable<CartaPorte_Estaciones> ObtieneCartaPorte_Estaciones(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_Estaciones.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_FiguraTransporte table, deferred;
        /// ObtieneCartaPorte_TipoFigurasTransporte runs the same query.
        /// </summary>
        public static IEnumerable<CartaPorte_FiguraTransporte> ObtieneCartaPorte_FiguraTransporte(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_FiguraTransporte.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }

        /// <summary>
        /// Whole CartaPorte_MaterialPeligroso table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_MaterialPeligroso> ObtieneCartaPorte_MaterialPeligroso(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_MaterialPeligroso.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_NumAutorizacionNaviero table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_NumAutorizacionNaviero> ObtieneCartaPorte_NumAutorizacionNaviero(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_NumAutorizacionNaviero.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_ParteTransporte table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_ParteTransporte> ObtieneCartaPorte_ParteTransporte(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_ParteTransporte.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_SubTipoRem table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_SubTipoRem> ObtieneCartaPorte_SubTipoRem(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_SubTipoRem.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_TipoCarro table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_TipoCarro> ObtieneCartaPorte_TipoCarro(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_TipoCarro.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_TipoDeServicio table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_TipoDeServicio> ObtieneCartaPorte_TipoDeServicio(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_TipoDeServicio.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_TipoDeTrafico table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_TipoDeTrafico> ObtieneCartaPorte_TipoDeTrafico(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_TipoDeTrafico.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_TipoEmbalaje table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_TipoEmbalaje> ObtieneCartaPorte_TipoEmbalaje(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_TipoEmbalaje.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Whole CartaPorte_TipoEstacion table, deferred.
        /// </summary>
        public static IEnumerable<CartaPorte_TipoEstacion> ObtieneCartaPorte_TipoEstacion(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_TipoEstacion.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// The only catalog reader here that filters; the result is still a deferred query.
        /// </summary>
        public static IEnumerable<CartaPorte_TipoPermiso> ObtieneCartaPorte_TipoPermiso(FenixDataClassesDataContext db)
        {
            try
            {
                // A row is kept when either condition holds: CLAVE_TRANSPORTE "02" with VALOR
                // "TPXX00" is included, while "02" with any other VALOR is not. The comparison
                // runs in SQL Server, so the column collation decides case sensitivity.
                var catalogo = db.CartaPorte_TipoPermiso.Where(cat => cat.CLAVE_TRANSPORTE == "01" || cat.VALOR == "TPXX00");
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
        /// <summary>
        /// Returns the same unfiltered CartaPorte_FiguraTransporte query as
        /// ObtieneCartaPorte_FiguraTransporte, with the same deferred loading and handler
        /// behaviour.
        /// </summary>
        public static IEnumerable<CartaPorte_FiguraTransporte> ObtieneCartaPorte_TipoFigurasTransporte(FenixDataClassesDataContext db)
        {
            try
            {
                var catalogo = db.CartaPorte_FiguraTransporte.Select(cat => cat);
                return catalogo;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                else
                    return null;
            }
        }
    }
}
