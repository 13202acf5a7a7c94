using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SqlClient;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Core.Common;
using Core.Common.ExceptionHandlers;
using Core.DAL33;

namespace Core.DAL.DE
{
    /// <summary>
    /// Maneja objetos Comprobante
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class Comprobantes
    {
        /// <summary>
        /// Recupera el objeto comprobante dado su UUID
        /// </summary>
        /// <param name="uuid">UUID o Folio Fiscal Generado por el PAC</param>
        /// <param name="db">DataContext</param>
        /// <returns></returns>
        public static Comprobante RecuperaComprobanteConUUID(string uuid, FenixDataClassesDataContext db)
        {
            // Single throws when no record or more than one record has this UUID, so a duplicate
            // UUID also comes back as null here, the same as a missing one.
            try
            {
                // The UUID is matched alone, without the RFC, unlike most lookups in this class.
                var c = (from comprobantes in db.Comprobantes
                         where comprobantes.FolioGUID == uuid
                         select comprobantes).Single();

                return c;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Recupera Obtiene Serie y Folio Dado el Nombre del Comprobante(txt)
        /// </summary>
        /// <param name="nombreArchivo"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="db"></param>
        public static void RecuperaSerieFolioConNombreArchivo(string nombreArchivo, out string serie, out long folio, FenixDataClassesDataContext db)
        {
            try
            {
                // The file name is first resolved to its UUID in ComprobanteNombres, and that UUID
                // is then used to read the invoice. A failure at either step sends the outputs to
                // "" and 0.
                string uuid = (from comprobantenombre in db.ComprobanteNombres
                               where comprobantenombre.NombreComprobante == nombreArchivo
                               select comprobantenombre.FolioGUID).Single();

                var c = (from comprobantes in db.Comprobantes
                         where comprobantes.FolioGUID == uuid
                         select comprobantes).Single();

                // Both out parameters get a value on every path: read here, or set to defaults in
                // the catch.
                serie = c.Serie;
                folio = c.Folio;
            }
            catch
            {
                serie = "";
                folio = 0;
            }
        }
        /// <summary>
        /// Obtiene el Conteo de Comprobantes del RFC mas uno
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static long ObtieneConteoComprobantes(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // Counts every invoice of the RFC, whatever its status or series.
                var c = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc
                         select comprobantes).Count();

                // Returns the next number in sequence: 41 stored invoices give 42. A valid result
                // is at least 1, so the 0 from the catch can only mean the query failed.
                return c + 1;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Obtiene el PAC de un comprobante dado su RFC y UUID
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="uuid"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string ObtienePacComprobante(string rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                // This isolation setting applies to the connection session, so later commands on
                // the same open connection also read uncommitted rows.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.FolioGUID == uuid
                         select comprobantes.PAC).Single();

                // Null means the invoice was not found, matched more than once, or had no PAC
                // stored.
                return s;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Obtiene El nombre del Dise?o a usar en la Generacion de un Comprobante Pagos 2.0
        /// </summary>
        /// <param name="Rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string ObtieneNombreDisenoPagos20(string Rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Precedence is built by overwriting. The generic layout is the default, a
                // distributor RFC replaces it, and a branch layout replaces both because it is
                // checked last.
                String CadenaNomReporte = "pagosgeneric20";

                if (db.DistribuidorEmpresas.Any(d => d.RFCE == Rfc))
                {
                    CadenaNomReporte = "pagosdis20"; //Checamos primero si pertenece al grupo distribuidor
                }

                // Any is checked before Single so that a missing branch layout keeps the earlier
                // choice instead of throwing.
                if (
                    db.SucursalDisenos.Any(
                        s => s.RFC == Rfc && s.IDSucursal == idSucursal && s.IDTipoDoc == 8))
                {
                    //Si encuentro en SucursalDise?o lo uso , este prevalece ante todo desde correo v 4.0
                    CadenaNomReporte = (from sucursalDisenos in db.SucursalDisenos
                                        where sucursalDisenos.RFC == Rfc && sucursalDisenos.IDSucursal == idSucursal &&
                                              sucursalDisenos.IDTipoDoc == 8
                                        select sucursalDisenos.Descripcion).Single();
                }

                return CadenaNomReporte;
            }
            catch
            {
                // Any failure, including a query error, falls back to the generic layout rather
                // than leaving the layout unset.
                return "pagosgeneric20";
            }
        }
        /// <summary>
        /// Obtiene El nombre del Dise?o a usar en la Generacion de un Comprobante Pagos
        /// </summary>
        /// <param name="Rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string ObtieneNombreDisenoPagos(string Rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Same precedence as ObtieneNombreDisenoPagos20, with different default names. It
                // also reads the same document type for the branch layout.
                String CadenaNomReporte = "pagosgenerico";

                if (db.DistribuidorEmpresas.Any(d => d.RFCE == Rfc))
                {
                    CadenaNomReporte = "pagosdis"; //Checamos primero si pertenece al grupo distribuidor
                }

                if (
                    db.SucursalDisenos.Any(
                        s => s.RFC == Rfc && s.IDSucursal == idSucursal && s.IDTipoDoc == 8))
                {
                    //Si encuentro en SucursalDise?o lo uso , este prevalece ante todo desde correo v 4.0
                    CadenaNomReporte = (from sucursalDisenos in db.SucursalDisenos
                                        where sucursalDisenos.RFC == Rfc && sucursalDisenos.IDSucursal == idSucursal &&
                                              sucursalDisenos.IDTipoDoc == 8
                                        select sucursalDisenos.Descripcion).Single();
                }

                return CadenaNomReporte;
            }
            catch
            {
                return "pagosgenerico";
            }
        }
        /// <summary>
        /// Obtiene El nombre del Dise?o a usar en la Generacion de un Comprobante Nomina V1.2 CFDI
        /// </summary>
        /// <param name="Rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string ObtieneNombreDisenoNomina12(string Rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // No distributor step here. The layout is either the branch row for this document
                // type or the default.
                String CadenaNomReporte = "nominagen40";

                if (
                    db.SucursalDisenos.Any(
                        s => s.RFC == Rfc && s.IDSucursal == idSucursal && s.IDTipoDoc == 11))
                {
                    //Si encuentro en SucursalDise?o lo uso , este prevalece ante todo desde correo v 4.0                
                    CadenaNomReporte = (from sucursalDisenos in db.SucursalDisenos
                                        where sucursalDisenos.RFC == Rfc && sucursalDisenos.IDSucursal == idSucursal &&
                                             sucursalDisenos.IDTipoDoc == 11
                                        select sucursalDisenos.Descripcion).Single();
                }

                return CadenaNomReporte;
            }
            catch
            {
                return "nominagen40";
            }
        }
        /// <summary>
        /// Obtiene El nombre del Dise?o a usar en la Generacion de un Comprobante Nomina
        /// </summary>
        /// <param name="Rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string ObtieneNombreDisenoNomina(string Rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Same lookup as ObtieneNombreDisenoNomina12, with a different default name.
                String CadenaNomReporte = "nominagenerica";

                if (
                    db.SucursalDisenos.Any(
                        s => s.RFC == Rfc && s.IDSucursal == idSucursal && s.IDTipoDoc == 11))
                {
                    //Si encuentro en SucursalDise?o lo uso , este prevalece ante todo desde correo v 4.0
                    CadenaNomReporte = (from sucursalDisenos in db.SucursalDisenos
                                        where sucursalDisenos.RFC == Rfc && sucursalDisenos.IDSucursal == idSucursal &&
                                             sucursalDisenos.IDTipoDoc == 11
                                        select sucursalDisenos.Descripcion).Single();
                }

                return CadenaNomReporte;
            }
            catch
            {
                return "nominagenerica";
            }
        }
        /// <summary>
        /// Obtiene El nombre del registro que se manda como DGMC Y XML
        /// </summary>
        /// <param name="Rfc"></param>
        /// <param name="uuid"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string ObtieneNombreComprobante(string Rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                var c = (from comprobantes in db.ComprobanteNombres
                         where comprobantes.RFC == Rfc && comprobantes.FolioGUID == uuid
                         select comprobantes.NombreComprobante).Single();

                // Returns an empty string rather than null when no name exists, so callers test
                // for "".
                return c;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Inserta el Nombre del comprobante secuencial
        /// </summary>
        /// <param name="entComprobanteNombre"></param>
        /// <param name="db"></param>
        public static void InsertaComprobanteNombre(ComprobanteNombre entComprobanteNombre, FenixDataClassesDataContext db)
        {
            try
            {
                //Cuando no exita
                if (db.ComprobanteNombres.Any(co => co.FolioGUID == entComprobanteNombre.FolioGUID && co.NombreComprobante == entComprobanteNombre.NombreComprobante))
                {
                    // Repeating the call with the same pair does nothing, so the call can be
                    // retried.
                    return;
                }
                db.ComprobanteNombres.InsertOnSubmit(entComprobanteNombre);
                // Any failure, including a duplicate inserted between the check and this submit,
                // is swallowed. The caller gets no signal.
                db.SubmitChanges();
            }
            catch (Exception)
            {
            }


        }
        /// <summary>
        /// Inserta la informacion adicional de la cancelacion en la tabla infocancelacion
        /// </summary>
        /// <param name="entInfoCancelacion"></param>
        /// <param name="db"></param>
        public static void InsertaInfoCancelacion(Core.DAL33.InfoCancelacion entInfoCancelacion, FenixDataClassesDataContext db)
        {

        }
        /// <summary>
        /// Obtiene tabla de opcionales llenos
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string[] ObtieneOpcionales(FenixDataClassesDataContext db)
        {
            try
            {
                // Distinct gives each option name once, even when many invoices use it. The list
                // is materialized here, inside the try.
                var s = (from opc in db.ComprobanteOpcionales select opc.Nombre).Distinct().ToArray();
                return s;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Inserta un comprobante opcional
        /// </summary>
        /// <param name="entComprobanteOpcional"></param>
        /// <param name="db"></param>
        public static void InsertaComprobanteOpcional(ComprobanteOpcionale entComprobanteOpcional, FenixDataClassesDataContext db)
        {
            try
            {
                //Cuando no exita 
                if (
                    db.ComprobanteOpcionales.Any(
                        co => co.FolioGUID == entComprobanteOpcional.FolioGUID && co.Nombre == entComprobanteOpcional.Nombre))
                {
                    return;
                }

                db.ComprobanteOpcionales.InsertOnSubmit(entComprobanteOpcional);
                // Failures are swallowed, the same as in InsertaComprobanteNombre.
                db.SubmitChanges();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Remueve la Addenda de un comprobante dado su Emisor
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="uuid"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool RemueveAddenda(string rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.FolioGUID == uuid
                         select comprobantes).Single();

                //Limpia la propiedad Addenda
                s.Addenda = null;

                // XmlDocument is used because GetElementsByTagName matches the prefixed qualified
                // name "cfdi:Addenda" as written in the document.
                var xmlDoc = new XmlDocument();

                // A null XMLV3 throws here, and the method returns false.
                xmlDoc.LoadXml(s.XMLV3.ToString());

                // Only the first Addenda element is removed.
                XmlElement root = (XmlElement)xmlDoc.GetElementsByTagName("cfdi:Addenda")[0];

                //Si tiene addenda la eliminamos del XMLV3

                if (root != null)
                {
                    root.ParentNode.RemoveChild(root);
                    // The edited DOM is turned back into an XElement so the XML column sees a new
                    // value to save.
                    s.XMLV3 = XElement.Parse(xmlDoc.DocumentElement.OuterXml);
                }

                // KeepCurrentValues reloads the stored values as the originals but keeps the edits
                // made above. SubmitChanges then compares against the current database row.
                db.Refresh(RefreshMode.KeepCurrentValues, s);
                db.SubmitChanges();
                // Returns true even when the XML had no Addenda element. In that case only the
                // Addenda column was cleared.
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Agrega cadena Detallistas
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="uuid"></param>
        /// <param name="xmlV3"></param>
        /// <param name="xmlDGMC"></param>
        /// <param name="status"></param>
        /// <param name="db"></param>
        public static bool AgregaDetallistaComprobante(string rfc, string serie, long folio, string uuid, XElement xmlV3, XElement xmlDGMC, byte status,
            FenixDataClassesDataContext db)
        {
            try
            {
                // A null or empty series, or the HTML placeholder "&nbsp;" that a grid cell can
                // send, is mapped to "@". That is the series value these queries use for an
                // invoice without a series, and the series lists leave it out.
                if (string.IsNullOrEmpty(serie) || serie.Equals("&nbsp;"))
                {
                    serie = "@";
                }

                // The invoice is found by RFC, series and folio because the UUID is what this call
                // writes.
                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.Folio == folio && comprobantes.Serie == serie
                         select comprobantes).Single();
                s.FolioGUID = uuid;
                s.XMLV3 = xmlV3;
                s.XMLDGMC = xmlDGMC;
                s.Status = status;
                s.FechaModificacion = DateTime.Now;
                // The linked emission row gets the same UUID so both tables stay consistent. With
                // no emission row, indexing throws and the error goes to the handler.
                s.ComprobanteEmisions[0].FolioGUID = uuid;
                db.Refresh(RefreshMode.KeepCurrentValues, s);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                // The handler's result decides the outcome. True rethrows the original exception
                // with its stack trace, and false turns it into a false return.
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Agrega al Comprobante su addenda correspondiente
        /// </summary>
        /// <param name="rfc">RFC del emisor</param>
        /// <param name="uuid"></param>
        /// <param name="xmlV3"></param>
        /// <param name="xmlAddenda"></param>
        /// <param name="db"></param>
        public static bool AgregaAddendaComprobante(string rfc, string uuid, XElement xmlV3, XElement xmlAddenda,
            FenixDataClassesDataContext db)
        {
            try
            {
                // The read that locates the row does not wait on locks held by other writers.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.FolioGUID == uuid
                         select comprobantes).Single();
                // The full XML and the separate Addenda column are replaced together, so they stay
                // in step.
                s.XMLV3 = xmlV3;
                s.Addenda = xmlAddenda;
                db.Refresh(RefreshMode.KeepCurrentValues, s);
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }
        
        public static XElement ObtieneComprobanteAddenda(string rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                // Returns only the Addenda column, which can be null when the invoice has none.
                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.FolioGUID == uuid
                         select comprobantes.Addenda).Single();
                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }

        public static XElement ObtieneComprobanteXML(string rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                // Same query as ObtieneComprobante. Both return the XMLV3 column by RFC and UUID.
                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.FolioGUID == uuid
                         select comprobantes.XMLV3).Single();
                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }

        }
        /// <summary>
        /// Obtiene el XML del Comprobante
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="uuid"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static XElement ObtieneComprobante(string rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.FolioGUID == uuid
                         select comprobantes.XMLV3).Single();
                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Obtiene el XML del Comprobante
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static XElement ObtieneComprobanteXML(string rfc, string serie, long folio, FenixDataClassesDataContext db)
        {
            try
            {
                // Blank or "&nbsp;" series becomes "@", as in AgregaDetallistaComprobante.
                if (string.IsNullOrEmpty(serie) || serie.Equals("&nbsp;"))
                {
                    serie = "@";
                }

                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.Serie == serie && comprobantes.Folio == folio
                         select comprobantes.XMLV3).Single();
                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Obtiene el XML DGMC del Comprobante
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="uuid"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static XElement ObtieneComprobanteDGMC(string rfc, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.FolioGUID == uuid
                         select comprobantes.XMLDGMC).Single();
                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Obtiene el estatus del Comprobante
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="folio"></param>
        /// <param name="serie"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool ObtieneComprobanteCancelacion(string rfc, long folio, string serie, FenixDataClassesDataContext db)
        {
            try
            {
                // Unlike the other series lookups, the series is not mapped to "@" here. Callers
                // must pass the stored value.
                var status = (from comprobantes in db.Comprobantes
                              where comprobantes.RFC == rfc && comprobantes.Folio == folio && comprobantes.Serie == serie
                              select comprobantes.Status).Single();

                // Only status 1, the value CancelaComprobante writes, counts as cancelled. Every
                // other status, and any lookup failure, gives false.
                switch (status)
                {
                    case 0:
                        return false;
                    case 1:
                        return true;
                    case 2:
                        return false;
                    default:
                        return false;
                }
            }
            catch (Exception)
            {

                return false;
            }

        }
        /// <summary>
        /// Obtiene el XML DGMC del Comprobante
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="folio"></param>
        /// <param name="serie"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static XElement ObtieneComprobanteDGMC(string rfc, long folio, string serie, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                // Blank or "&nbsp;" series becomes "@" before the query.
                if (string.IsNullOrEmpty(serie) || serie.Equals("&nbsp;"))
                {
                    serie = "@";
                }

                var s = (from comprobantes in db.Comprobantes
                         where comprobantes.RFC == rfc && comprobantes.Folio == folio && comprobantes.Serie == serie
                         select comprobantes.XMLDGMC).Single();
                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
        
        /// <summary>
        /// Valida si existe un Comprobante con el Folio
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool ValidaSerieFolio(string rfc, short idSucursal, string serie, long folio, FenixDataClassesDataContext db)
        {
            try
            {
                // Returns true when the series and folio pair is still free for this RFC, and
                // false when it is taken.
                if (db.Comprobantes.Any(c => c.RFC == rfc && c.Serie == serie && c.Folio == folio))
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    // On a handled error the pair is reported as taken, so a failed check never
                    // allows a number to be reused.
                    return false;
                }
            }
        }

        public static int ObtieneComprobantesCount(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie,
            string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                // An empty filter is passed as null, and other values are parsed with the current
                // culture. Text that cannot be parsed throws, and the exception goes to the
                // handler. The count is read from the first row's Column1; a null count throws at
                // .Value.
                var c = db.BusquedaComprobantesCount(rfc, idSucursal, rfccp == "" ? null : rfccp, razonSocial == "" ? null : razonSocial,
                                                    serie == "" ? null : serie, folio == "" ? (long?) null : long.Parse(folio),
                                                    fecha == "" ? (DateTime?)null : DateTime.Parse(fecha), importe == "" ? (decimal?)null : decimal.Parse(importe),
                                                    comprobante == "" ? null : comprobante, estatus == "" ? (byte?) null : byte.Parse(estatus), id == "" ? null : id,
                                                    uuid == "" ? null : uuid, skip, take).ToList()[0].Column1;


                return c.Value;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Obtiene los comprobantes dependiendo los filtros que mande
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="rfccp"></param>
        /// <param name="razonSocial"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="fecha"></param>
        /// <param name="importe"></param>
        /// <param name="comprobante"></param>
        /// <param name="estatus"></param>
        /// <param name="id"></param>
        /// <param name="uuid"></param>
        /// <param name="db"></param>
        public static IEnumerable ObtieneComprobantes(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie,
            string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                // Same filter handling as ObtieneComprobantesCount. ToList runs the procedure
                // inside the try, so errors reach the handler and the result no longer needs an
                // open reader.
                var c = db.BusquedaComprobantes(rfc, idSucursal, rfccp == "" ? null : rfccp, razonSocial == "" ? null : razonSocial,
                    serie == "" ? null : serie, folio == "" ? (long?) null : long.Parse(folio),
                    fecha == "" ? (DateTime?)null : DateTime.Parse(fecha), importe == "" ? (decimal?)null : decimal.Parse(importe),
                    comprobante == "" ? null : comprobante, estatus == "" ? (byte?) null : byte.Parse(estatus), id == "" ? null : id,
                    uuid == "" ? null : uuid, skip, take).ToList();

                return c;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Busqueda de comprobantes dependiendo los filtros que mande del sistema integra
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <param name="rfccp"></param>
        /// <param name="razonSocial"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="fecha"></param>
        /// <param name="importe"></param>
        /// <param name="comprobante"></param>
        /// <param name="estatus"></param>
        /// <param name="id"></param>
        /// <param name="uuid"></param>
        /// <param name="db"></param>
        public static IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie,
            string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                // Same filter handling and early ToList as ObtieneComprobantes, through the
                // Integra procedure.
                var c = db.BusquedaComprobantesIntegra(rfc, idSucursal, rfccp == "" ? null : rfccp, razonSocial == "" ? null : razonSocial,
                    serie == "" ? null : serie, folio == "" ? (long?)null : long.Parse(folio),
                    fecha == "" ? (DateTime?)null : DateTime.Parse(fecha), importe == "" ? (decimal?)null : decimal.Parse(importe),
                    comprobante == "" ? null : comprobante, estatus == "" ? (byte?)null : byte.Parse(estatus), id == "" ? null : id,
                    uuid == "" ? null : uuid, skip, take).ToList();

                return c;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Cuenta los comprobantes de la busqueda del sistema integra (sin filtro de UUID)
        /// </summary>
        public static int ObtieneComprobantesIntegraCount(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie,
            string folio, string fecha, string importe, string comprobante, string estatus, string id, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                // Same filters as ObtieneComprobantesIntegra, counted by the count procedure.
                var c = db.BusquedaComprobantesCount(rfc, idSucursal, rfccp == "" ? null : rfccp, razonSocial == "" ? null : razonSocial,
                                                    serie == "" ? null : serie, folio == "" ? (long?)null : long.Parse(folio),
                                                    fecha == "" ? (DateTime?)null : DateTime.Parse(fecha), importe == "" ? (decimal?)null : decimal.Parse(importe),
                                                    comprobante == "" ? null : comprobante, estatus == "" ? (byte?)null : byte.Parse(estatus), id == "" ? null : id,
                                                    null, skip, take).ToList()[0].Column1;

                return c.Value;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Busqueda de comprobantes del sistema integra sin filtro de UUID
        /// </summary>
        public static IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie,
            string folio, string fecha, string importe, string comprobante, string estatus, string id, FenixDataClassesDataContext db)
        {
            return ObtieneComprobantesIntegra(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, "", db);
        }

        /// <summary>
        /// Todos los comprobantes de la sucursal, en la forma de la busqueda del sistema integra
        /// </summary>
        public static IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            int total = ObtieneComprobantesIntegraCount(rfc, idSucursal, 0, 0, "", "", "", "", "", "", "", "", "", db);
            return ObtieneComprobantesIntegra(rfc, idSucursal, 0, total, "", "", "", "", "", "", "", "", "", "", db);
        }
        /// <summary>
        /// Obtiene los consumos de los emisores
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string[] ObtieneConsumoEmisores(FenixDataClassesDataContext db)
        {
            try
            {
                // Lists only companies with a PAC set, leaving out the RFC "AAA010101AAA". The
                // array is built inside the try.
                var s = (from empresas in db.Empresas
                         where empresas.PAC != null && empresas.RFC != "AAA010101AAA"
                         select empresas.RFC).ToArray();
                return s;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Obtiene los Tipos de Comprobantes
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static IEnumerable<CatTipoDocumento> ObtieneTiposComprobante(FenixDataClassesDataContext db)
        {
            try
            {
                // This query is deferred. It runs when the caller enumerates it, outside this try,
                // and needs the context still open at that time.
                var s = from documentos in db.CatTipoDocumentos
                        select documentos;
                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Borra registro de tablas COMPROBANTE/COMPROBANTEEMISION dependiendo constraints
        /// de ambas tablas
        /// </summary>
        /// <param name="strUUID"></param>
        /// <param name="db"></param>
        public static void BorraComprobanteEmision(string strUUID, FenixDataClassesDataContext db)
        {
            try
            {
                // The emission row is marked for deletion before the invoice, and both are sent in
                // one SubmitChanges. If either Single fails, nothing is submitted.
                var entEmision = (from em in db.ComprobanteEmisions
                                  where em.FolioGUID == strUUID
                                  select em).Single();
                db.ComprobanteEmisions.DeleteOnSubmit(entEmision);

                var entComprobante = (from em in db.Comprobantes
                                      where em.FolioGUID == strUUID
                                      select em).Single();
                db.Comprobantes.DeleteOnSubmit(entComprobante);
                db.SubmitChanges();

            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// Inserta el comprobante en la base de datos
        /// </summary>
        /// <param name="EntCompEmision"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool InsertaComprobante(Core.DAL.ComprobanteEmision EntCompEmision, FenixDataClassesDataContext db)
        {
            try
            {
                // An invoice that already exists with this UUID is treated as inserted, so
                // repeated calls are idempotent.
                if (db.Comprobantes.Any(c => c.FolioGUID == EntCompEmision.FolioGUID))
                {
                    return true;
                }

                //Este metodo es para que el READ no tenga un Lock
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                // Only the emission entity is added. Any related invoice rows go through its
                // associations in the same SubmitChanges.
                db.ComprobanteEmisions.InsertOnSubmit(EntCompEmision);
                db.SubmitChanges();

                return true;
            }
            catch (SqlException)
            {
                // SQL errors go straight back to the caller without the handler.
                throw;
            }
            catch (Exception ex)
            {
                db = new FenixDataClassesDataContext();
                // Other errors pass through the handler but are always rethrown, whatever it
                // returns.
                DataAccessExceptionHandler.HandleException(ref ex);
                throw;
            }

        }
        /// <summary>
        /// Cancela Comprobante por estatus
        /// </summary>
        /// <param name="strGUID"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static bool CancelaComprobante(string strGUID, FenixDataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                // FirstOrDefault gives null when the UUID is unknown. The next line then throws,
                // and the handler decides between rethrow and false.
                var s = db.Comprobantes.Where(cp => cp.FolioGUID == strGUID).FirstOrDefault();

                // Status 1 is the value ObtieneComprobanteCancelacion reads as cancelled.
                s.Status = 1;

                db.Refresh(RefreshMode.KeepCurrentValues, s);
                

                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Obtiene el GUID dado la serie folio
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="folio"></param>
        /// <param name="serie"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static string ObtieneGUID(string rfc, long folio, string serie, FenixDataClassesDataContext db)
        {
            try
            {
                // The series is not mapped to "@" here. A blank series only matches a row stored
                // with a blank series.
                var s = (from comp in db.Comprobantes
                         where comp.Folio == folio && comp.RFC == rfc && comp.Serie == serie
                         select comp.FolioGUID).Single();

                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Obtiene lass Series registradas en la Base de datos para la Administracion de Series
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static IEnumerable ObtieneSeriesAdmin(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Deferred query that returns only series and folio as an anonymous type. It runs
                // when enumerated, outside this try.
                var s = from series in db.EmpresaSeries
                        where series.RFC == rfc && series.Activo == true && series.Serie != "@"
                        select new { SERIE = series.Serie, FOLIO = series.Folio };

                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Obtiene lass Series registradas en la Base de datos 
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        public static IEnumerable<EmpresaSery> ObtieneSeries(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                // Deferred like ObtieneSeriesAdmin, but returns the whole entity.
                var s = from series in db.EmpresaSeries
                        where series.RFC == rfc && series.Activo == true && series.Serie != "@"
                        select series;

                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Obtiene las Monedas registradas en la Base de datos 
        /// </summary>
        /// <param name="db"></param>
        /// <returns></returns>
        public static IEnumerable<CatMoneda> ObtieneMonedas(FenixDataClassesDataContext db)
        {
            try
            {
                // Deferred; returns only the currencies marked to show on screen.
                var s = from monedas in db.CatMonedas
                        where monedas.MostrarEnPantalla == true
                        select monedas;

                return s;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                {
                    throw;
                }
                else
                {
                    return null;
                }
            }
        }
    }
}
