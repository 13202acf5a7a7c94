using System;
using System.Collections;
using System.Globalization;
using System.Data.Linq;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Data.SqlClient;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    #region Retenciones
    [ComVisible(true)]
    public class Retenciones
    {
        /// <summary>
        /// Realiza la actualización que cancela una Retencion en la base de datos Fiscal
        /// </summary>
        /// <param name="strGUID">Identificador único otorgado por el PAC a la Factura</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        /// <returns>Valor del estatus de la operacion API (true o false)</returns>
        public static Boolean CancelaRetencion(String strGUID, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // FirstOrDefault returns null when the GUID is unknown, and setting Status then
                // throws, so an unknown GUID ends as false unless the handler rethrows.
                var rete = db.Retenciones.Where(rete1 => rete1.FolioGUID == strGUID).FirstOrDefault();
                // Status 1 marks the withholding as cancelled.
                rete.Status = 1;
                db.Refresh(RefreshMode.KeepCurrentValues, rete);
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

        /// <summary>
        /// Realiza la consulta del XML ya timbrado en la base de datos Fiscal
        /// </summary>
        /// <param name="rfc">Rfc de la empresa a la cual le pertenece la factura a obtener</param>
        /// <param name="uuid">IIdentificador único otorgado por el PAC a la Rwtencion</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        /// <returns>Que devuelve el archivo XML de la retención</returns>
        public static XElement ObtieneRetencionXML(String rfc, String uuid, FenixDataClassesDataContext db)
        {
            try
            {
                // The isolation level is set on the context's connection, so reads may return
                // uncommitted withholding rows.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                XElement ent = (from retenciones in db.Retenciones
                                where retenciones.RFC == rfc &&
                                retenciones.FolioGUID == uuid
                                select retenciones.XML).Single();
                return ent;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;

            }
        }

        /// <summary>
        /// Realiza la consulta del XML ya timbrado en la base de datos Fiscal
        /// </summary>
        /// <param name="rfc">Rfc de la empresa a la cual le pertenece la factura a obtener</param>
        /// <param name="uuid">IIdentificador único otorgado por el PAC a la Rwtencion</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        /// <returns>Que devuelve el archivo XML de la retención</returns>
        public static XElement ObtieneRetencionDGMC(String rfc, String uuid, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // Same lookup as ObtieneRetencionXML, returning the XMLDGMC column.
                XElement ent = (from retenciones in db.Retenciones
                                where retenciones.RFC == rfc &&
                                retenciones.FolioGUID == uuid
                                select retenciones.XMLDGMC).Single();
                return ent;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;

            }
        }

        /// <summary>
        /// Cuenta las retenciones que lista ObtieneRetenciones con los mismos filtros, sin paginar.
        /// </summary>
        public static int ObtieneRetencionesCount(string rfc, short idSucursal, int skip, int take, string rfcRegId, string razonSocial, string montoOp, string tipoRet, string estatus, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                IEnumerable retenciones = ObtieneRetenciones(rfc, idSucursal, 0, skip == 0 && take == 0 ? 0 : int.MaxValue, rfcRegId, razonSocial, montoOp, tipoRet, estatus, uuid, db);
                return retenciones.Cast<object>().Count();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return 0;
            }
        }

        /// <summary>
        /// Lista las retenciones de la sucursal. skip y take en 0 regresan todas sin filtros; en otro caso se
        /// aplican los filtros (un filtro vacio no filtra) y se pagina. Los datos del receptor, el monto y la
        /// clave de retencion se leen del XML de cada retencion.
        /// </summary>
        public static IEnumerable ObtieneRetenciones(string rfc, short idSucursal, int skip, int take, string rfcRegId, string razonSocial, string montoOp, string tipoRet, string estatus, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                var retenciones = (from retencion in db.Retenciones
                                   join emision in db.RetencionEmisions on retencion.FolioGUID equals emision.FolioGUID
                                   where retencion.RFC == rfc && emision.IDSucursal == idSucursal
                                   select new { retencion.FolioGUID, retencion.Status, retencion.XML }).ToList()
                                  .Select(r => new
                                  {
                                      RFC_REG_ID = Atributo(r.XML, "RFCRecep") ?? Atributo(r.XML, "NumRegIdTrib"),
                                      RAZON_SOCIAL = Atributo(r.XML, "NomDenRazSocR"),
                                      MONTO_OPERACION = decimal.Parse(Atributo(r.XML, "montoTotOperacion") ?? "0", CultureInfo.InvariantCulture),
                                      TIPO_RETENCION = Atributo(r.XML, "CveRetenc"),
                                      ESTATUS = r.Status,
                                      UUID = r.FolioGUID
                                  });
                if (skip == 0 && take == 0)
                    return retenciones.ToList();
                return retenciones.Where(r => (rfcRegId == "" || r.RFC_REG_ID == rfcRegId)
                                           && (razonSocial == "" || r.RAZON_SOCIAL == razonSocial)
                                           && (montoOp == "" || r.MONTO_OPERACION == decimal.Parse(montoOp))
                                           && (tipoRet == "" || r.TIPO_RETENCION == tipoRet)
                                           && (estatus == "" || r.ESTATUS == byte.Parse(estatus))
                                           && (uuid == "" || r.UUID == uuid))
                                  .Skip(skip).Take(take).ToList();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }

        private static string Atributo(XElement xml, string nombre)
        {
            return xml.DescendantsAndSelf().Attributes().Where(a => a.Name.LocalName == nombre).Select(a => a.Value).FirstOrDefault();
        }

        /// <summary>
        /// Realiza la inserccion de una Retencion en la base de datos Fiscal
        /// </summary>
        /// <param name="EntRetencionEmision">La entity sobre la cual se basará la nueva Retención a insertar</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        /// <returns>Valor del estatus de la operación API (true o false)</returns>
        public static Boolean InsertaRetencion(RetencionEmision EntRetencionEmision, FenixDataClassesDataContext db)
        {
            try
            {
                // Both catch blocks rethrow unchanged, so insert errors always reach the caller
                // instead of becoming false.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                db.RetencionEmisions.InsertOnSubmit(EntRetencionEmision);
                db.SubmitChanges();
                return true;
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }

        }
    }
    #endregion
}
