/*
 * Exposes a company's branch (sucursal) operations, keyed by rfc and usually idSucursal, as static
 * pass-through methods. They cover counts of comprobantes, retenciones and timbres, the reception
 * mail, designs, series and folios, additional authorization data, optional entries and the branch
 * records themselves. Each method forwards its arguments unchanged: to Core.DAL.DE.Sucursal, or,
 * for the methods ending in 33, to DAL33.DE.DataMethods with a Fenix33DataClassesDataContext. No
 * state is kept; the caller creates the data context and passes it on every call, so several calls
 * can share one context. Nothing here catches exceptions, so data-layer errors reach the caller as
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Core.Common.ExceptionHandlers;
using DET = Core.DAL.DE;
using Core.DAL;

namespace Core.BL.BE
{
    /// <summary>
    /// Internal, so only code in the same assembly reaches these operations; it has no fields and
    /// every member is static.
    /// </summary>
    internal class Sucursal
    {

        /// <summary>
        /// Takes only the rfc, not a branch id; ObtieneNumeroComprobantesCancelados,
        /// ObtieneNumeroRetenciones, ObtieneNumeroComprobantes and ObtieneNumeroTimbres share this
        /// signature and likewise return the data layer's int as is.
        /// </summary>
        internal static int ObtieneNumeroComprobantesActivos(string rfc, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneNumeroComprobantesActivos(rfc, db);
        }

        internal static int ObtieneNumeroComprobantesCancelados(string rfc, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneNumeroComprobantesCancelados(rfc, db);
        }

        internal static int ObtieneNumeroRetenciones(string rfc, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneNumeroRetenciones(rfc, db);
        }

        internal static int ObtieneNumeroComprobantes(string rfc, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneNumeroComprobantes(rfc, db);
        }

        internal static int ObtieneNumeroTimbres(string rfc, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneNumeroTimbres(rfc, db);
        }

        /// <summary>
        /// Returns a string from the data layer rather than a bool; rutaExe is forwarded unchanged
        /// and its use is decided in DET.Sucursal.InsertaCorreoRecepcion.
        /// </summary>
        internal static string InsertaCorreoRecepcion(string rfc, short idSucursal, string correo, string rutaExe, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.InsertaCorreoRecepcion(rfc, idSucursal, correo, rutaExe, db);
        }

        internal static string ObtieneCorreoRecepcion(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneCorreoRecepcion(rfc, idSucursal, db);
        }

        /// <summary>
        /// rfc and idSucursal pick the branch and rfcCliente is the client looked up within it; the
        /// answer comes straight from DET.Sucursal.ExisteClienteSucursal.
        /// </summary>
        internal static bool ExisteClienteSucursal(string rfc, short idSucursal, string rfcCliente, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ExisteClienteSucursal(rfc, idSucursal, rfcCliente, db);
        }

        /// <summary>
        /// Método que inserta un Diseño a la Sucursal
        /// </summary>
        /// <param name="rfc">RFC de la Empresa</param>
        /// <param name="idSucursal">Id de Sucursal</param>
        /// <param name="idDiseño">Descripción del Diseño</param>
        internal static void InsertaDisenos(string rfc, short idSucursal,
            string idDiseño, byte tipoDoc, FenixDataClassesDataContext db)
        {
            // Called through the full name Core.DAL.DE.Sucursal, the same class the DET alias
            // names. tipoDoc is a byte here while ObtieneDisenosDocumento takes a short, so a
            // caller holding a short document type must keep it within 0 to 255 to convert it.
            Core.DAL.DE.Sucursal.InsertaDisenos(rfc, idSucursal, idDiseño, tipoDoc, db);
        }

        /// <summary>
        /// Método que obtiene la lista de diseños para la Sucursal especificada
        /// </summary>
        /// <param name="rfc">RFC de la Empresa</param>
        /// <param name="idSucursal">Id de Sucursal</param>
        internal static IEnumerable ObtieneDisenosSucursal(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneDisenosSucursal(rfc, idSucursal, db);
        }

        /// <summary>
        /// Método que elimina un Diseño de Sucursal
        /// </summary>
        /// <param name="rfc">RFC de la Empresa</param>
        /// <param name="idSucursal">Id de Sucursal</param>
        /// <param name="descripcion">Descripción del Diseño</param>
        internal static bool EliminaDisenoSucursal(string rfc, short idSucursal, byte idTipoDoc, string descripcion, FenixDataClassesDataContext db)
        {
            // Both idTipoDoc and descripcion are forwarded, so the deletion is keyed by document
            // type as well as by the design description; the bool comes directly from the data
            // layer.
            return Core.DAL.DE.Sucursal.EliminaDisenoSucursal(rfc, idSucursal, idTipoDoc, descripcion, db);
        }

        /// <summary>
        /// Incrementa el folio en tabla de series de la sucursal
        /// </summary>
        /// <param name="rfc">RFC de la Empresa</param>
        /// <param name="idSucursal">Id de la sucursal</param>
        /// <param name="serie">Serie de documento</param>
        internal static void IncrementaFolio(string rfc, short idSucursal, string serie, FenixDataClassesDataContext db)
        {
            // Returns nothing, so a caller learns the new value only by calling ObtieneFolio
            // afterwards with the same rfc, idSucursal and serie.
            Core.DAL.DE.Sucursal.IncrementaFolio(rfc, idSucursal, serie, db);
        }

        /// <summary>
        /// The folio is a long, the same type ObtieneSucursalDatosComprobante takes, so a value
        /// read here can be passed there directly together with its serie.
        /// </summary>
        internal static long ObtieneFolio(string rfc, short idSucursal, string serie, FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Sucursal.ObtieneFolio(rfc, idSucursal, serie, db);
        }

        /// <summary>
        /// Checks a prefijo against the company only; ObtenIDSucursalDePrefijo takes the same rfc
        /// and prefix pair and maps it to a short branch id.
        /// </summary>
        internal static bool ValidaPrefijo(string rfc, string prefijo, FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Sucursal.ValidaPrefijo(rfc, prefijo, db);
        }

        /// <summary>
        /// Looks up by rfc, serie and folio instead of by branch id; the layout of the returned
        /// string array is set by DET.Sucursal.ObtieneSucursalDatosComprobante.
        /// </summary>
        internal static string[] ObtieneSucursalDatosComprobante(string rfc, string serie, long folio,
                                                                 FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneSucursalDatosComprobante(rfc, serie, folio, db);
        }

        internal static short ObtenIDSucursalDePrefijo(string rfc, string prefixSucursal,
                                                       FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtenIDSucursalDePrefijo(rfc, prefixSucursal, db);
        }

        /// <summary>
        /// Inserta número de autorización y fecha en tabla SucursalAdicionales
        /// </summary>
        /// <param name="rfc">RFC de la Empresa</param>
        /// <param name="idSucursal">Id de Sucursal</param>
        /// <param name="noAutorizacion">No. de Autorización</param>
        /// <param name="fechaAutorizacion">Fecha de Autorización</param>
        internal static bool InsertaAdicionales(string rfc, short idSucursal, string noAutorizacion, DateTime fechaAutorizacion,
                                              FenixDataClassesDataContext db)
        {
            // fechaAutorizacion is a non-nullable DateTime, so a caller without a date must still
            // supply some value.
            return DET.Sucursal.InsertaAdicionales(rfc, idSucursal, noAutorizacion, fechaAutorizacion, db);
        }

        /// <summary>
        /// InsertaSerie and EliminaSerie use the same rfc, idSucursal and serie triple as
        /// IncrementaFolio and ObtieneFolio.
        /// </summary>
        internal static bool InsertaSerie(string rfc, short idSucursal, string serie, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.InsertaSerie(rfc, idSucursal, serie, db);
        }

        internal static bool EliminaSerie(string rfc, short idSucursal, string serie, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.EliminaSerie(rfc, idSucursal, serie, db);
        }

        internal static SucursalAdicionale ObtieneAdicionales(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneAdicionales(rfc, idSucursal, db);
        }

        internal static IEnumerable ObtieneSucursales(string rfc, FenixDataClassesDataContext fnContext)
        {
            return DET.Sucursal.ObtieneSucursales(rfc, fnContext);
        }

        /// <summary>
        /// Takes a DAL33.Sucursale as the lookup argument and returns another from
        /// DAL33.DE.DataMethods; ObtieneSucursal below is the same call for Core.DAL.Sucursale on
        /// FenixDataClassesDataContext.
        /// </summary>
        internal static DAL33.Sucursale ObtieneSucursal33(DAL33.Sucursale entSucursal, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ObtieneSucursal33(entSucursal, db);
        }


        /// <summary>
        /// Spelled Core.DAL.Sucursale to keep it apart from DAL33.Sucursale.
        /// </summary>
        internal static Core.DAL.Sucursale ObtieneSucursal(Core.DAL.Sucursale entSucursal, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneSucursal(entSucursal, db);
        }

        /// <summary>
        /// The branch, the user and asignaConsola go to the data layer in one call on the given
        /// context; InsertaSucursal below is the same for the Core.DAL types.
        /// </summary>
        internal static bool InsertaSucursal33(DAL33.Sucursale entSucursal, DAL33.Usuario entUsuario,
                                             DAL33.Fenix33DataClassesDataContext db, bool asignaConsola)
        {
            return DAL33.DE.DataMethods.InsertaSucursal33(entSucursal, entUsuario, db, asignaConsola);
        }

        internal static bool InsertaSucursal(Core.DAL.Sucursale entSucursal, Core.DAL.Usuario entUsuario,
                                             FenixDataClassesDataContext db, bool asignaConsola)
        {
            return DET.Sucursal.InsertaSucursal(entSucursal, entUsuario, db, asignaConsola);
        }

        /// <summary>
        /// ActualizaSucursal33 and ActualizaSucursal take only the entity, so the record to change
        /// is identified by the entity's own fields.
        /// </summary>
        internal static bool ActualizaSucursal33(DAL33.Sucursale entSucursal, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ActualizaSucursal33(entSucursal, db);
        }

        internal static bool ActualizaSucursal(Core.DAL.Sucursale entSucursal, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ActualizaSucursal(entSucursal, db);
        }

        /// <summary>
        /// The only method here returning a typed IEnumerable&lt;SucursalDiseno&gt;;
        /// ObtieneDisenosSucursal, ObtieneSucursales and ObtieneOpcionales return a non-generic
        /// IEnumerable that callers must cast.
        /// </summary>
        internal static IEnumerable<SucursalDiseno> ObtieneDisenosDocumento(string rfc, short idSucursal, short idTipoDoc,
                                              FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneDisenosDocumento(rfc, idSucursal, idTipoDoc, db);
        }

        /// <summary>
        /// Takes the same rfc and idSucursal keys as ObtieneOpcionales and returns an int count.
        /// </summary>
        internal static int ObtieneOpcionalesCount(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneOpcionalesCount(rfc, idSucursal, db);
        }

        internal static IEnumerable ObtieneOpcionales(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.ObtieneOpcionales(rfc, idSucursal, db);
        }

        /// <summary>
        /// InsertaOpcional and EliminaOpcional identify the optional entry by its string value
        /// within the branch.
        /// </summary>
        internal static bool InsertaOpcional(string rfc, short idSucursal, string opcional, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.InsertaOpcional(rfc, idSucursal, opcional, db);
        }

        internal static bool EliminaOpcional(string rfc, short idSucursal, string opcional, FenixDataClassesDataContext db)
        {
            return DET.Sucursal.EliminaOpcional(rfc, idSucursal, opcional, db);
        }

    }
}
