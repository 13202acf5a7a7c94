/*
 * Business-layer entry point for CFDI invoices and withholding documents. It forwards lookups,
 * catalog reads and inserts to two data layers: one context type serves the older schema and the
 * other the 3.3/4.0 schema. It also runs the stamping flow itself: it serializes the document
 * object, turns that XML into its original string with an XSLT stylesheet embedded in the
 * assembly, signs the string with RSA over SHA-1 and writes the signature onto the object, which
 * TimbraCFDI later serializes again and sends to the provider picked by the pac name. Cancellation
 * asks the provider first and only then marks the row cancelled in the database. The class holds
 * no state: every method is static and works on the data context the caller passes in. Many
 * methods share one try/catch shape, in which BusinessLogicExceptionHandler decides whether the
 * exception is rethrown or the method returns null or false instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Linq;
using System.Drawing;
using Chilkat;
using Core.Common.ExceptionHandlers;
using Zalrolor.TimbraCFDI;
using Core.DAL;
using System.ServiceModel;
using System.Xml.Serialization;

namespace Core.BL.BE
{
    /// <summary>
    /// Nothing here creates or disposes a data context; each method uses the one passed in, so its
    /// lifetime belongs to the caller.
    /// </summary>
    internal class Comprobante
    {
        /// <summary>
        /// Looks up a stored document by UUID in the older schema through DAL.DE.Comprobantes.
        /// Nothing is caught here, so data-layer exceptions reach the caller as they are.
        /// </summary>
        internal static DAL.Comprobante RecuperaComprobanteConUUID(string uuid, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.RecuperaComprobanteConUUID(uuid, db);
        }

        /// <summary>
        /// Counterpart of RecuperaComprobanteConUUID for the 3.3/4.0 schema. The two lookups are
        /// not interchangeable, because each takes its own data context type and returns its own
        /// entity type.
        /// </summary>
        internal static DAL33.Comprobante RecuperaComprobanteConUUID33(string uuid, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.RecuperaComprobanteConUUID33(uuid, db);
        }

        /// <summary>
        /// Both out values are filled by the data layer from the stored file name; this wrapper
        /// adds no checks and no exception handling.
        /// </summary>
        internal static void RecuperaSerieFolioConNombreArchivo(string nombreArchivo, out string serie, out long folio, DAL.FenixDataClassesDataContext db)
        {
            DAL.DE.Comprobantes.RecuperaSerieFolioConNombreArchivo(nombreArchivo, out serie, out folio, db);
        }

        /// <summary>
        /// Forwards the count for an issuer RFC; nothing is caught.
        /// </summary>
        internal static long ObtieneConteoComprobantes(string rfc, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneConteoComprobantes(rfc, db);
        }

        /// <summary>
        /// Reads back the provider name that the insert methods below store in the PAC column, for
        /// the document identified by issuer RFC and UUID.
        /// </summary>
        internal static string ObtienePacComprobante(string rfc, string uuid, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtienePacComprobante(rfc, uuid, db);
        }

        /// <summary>
        /// Forwards to the data layer's Pagos20 design-name lookup for the branch;
        /// ObtieneNombreDisenoPagos below forwards to the separate lookup without that suffix, so
        /// callers pick the variant by which method they call.
        /// </summary>
        internal static string ObtieneNombreDisenoPagos20(string Rfc, short idSucursal, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneNombreDisenoPagos20(Rfc, idSucursal, db);
        }

        internal static string ObtieneNombreDisenoPagos(string Rfc, short idSucursal, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneNombreDisenoPagos(Rfc, idSucursal, db);
        }

        /// <summary>
        /// Same pairing for the payroll design names: this one uses the Nomina12 lookup and the
        /// next one the lookup without suffix, both keyed by issuer RFC and branch id.
        /// </summary>
        internal static string ObtieneNombreDisenoNomina12(string Rfc, short idSucursal, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneNombreDisenoNomina12(Rfc, idSucursal, db);
        }

        internal static string ObtieneNombreDisenoNomina(string Rfc, short idSucursal, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneNombreDisenoNomina(Rfc, idSucursal, db);
        }

        /// <summary>
        /// Forwards the name lookup keyed by issuer RFC and UUID; no exception handling.
        /// </summary>
        internal static string ObtieneNombreComprobante(string Rfc, string uuid, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneNombreComprobante(Rfc, uuid, db);
        }

        /// <summary>
        /// Passes the entity straight to the data-layer insert; no field is checked or filled here.
        /// </summary>
        internal static void InsertaComprobanteNombre(ComprobanteNombre entComprobanteNombre, DAL.FenixDataClassesDataContext db)
        {
            DAL.DE.Comprobantes.InsertaComprobanteNombre(entComprobanteNombre, db);
        }

        /// <summary>
        /// Returns whatever string array the data layer builds; nothing is caught.
        /// </summary>
        internal static string[] ObtieneOpcionales(DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneOpcionales(db);
        }

        ///// <summary>
        ///// Inserta los datos de los opcionales.
        ///// </summary>
        internal static void InsertaComprobanteOpcional(ComprobanteOpcionale entComprobanteOpcional, DAL.FenixDataClassesDataContext db)
        {
            // Passes the optional-field entity straight to the data-layer insert, with no checks
            // and no exception handling.
            DAL.DE.Comprobantes.InsertaComprobanteOpcional(entComprobanteOpcional, db);
        }

        /// <summary>
        /// Returns the data layer's result for removing the addenda of one document, identified by
        /// issuer RFC and UUID.
        /// </summary>
        internal static bool RemueveAddenda(string rfc, string uuid, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.RemueveAddenda(rfc, uuid, db);
        }

        ///// <summary>
        ///// Toma los settings de los folios de facturación en el nombre del archivo.
        ///// </summary>
        ///// <returns>Nombre del archivo</returns>
        internal static string TraeNombreArchivoDeSettings(string rfcCP, string prefijoSucursal, string folio, string serie, DateTime fechaEmsion, string ArrArchivoGeneradoSettings)
        {
            // Builds a file name from a comma-terminated list of field names, such as
            // "RFC,Serie,FolioInterno,", by mapping each name to a value from this dictionary and
            // joining the values with "-". The six keys added below are the only names that work;
            // any other matched name makes the indexer throw KeyNotFoundException.
            Dictionary<string, string> valores = new Dictionary<string, string>();
            string nombreArchivo = null;

            valores.Add("foliointerno", folio);
            valores.Add("serie", serie);
            // Both dates use day_month_year.hour.minute.second.hundredths, with underscores inside
            // the date and dots elsewhere, so the formatted value holds no ':' or '/' characters,
            // which Windows does not allow in file names.
            valores.Add("fechageneracion", string.Format("{0:dd_MM_yyyy.HH.mm.ss.ff}", fechaEmsion));
            // fechaactual is the moment of this call, so two calls with the same settings give
            // different names once the hundredths change; fechageneracion comes from the caller
            // and stays fixed.
            valores.Add("fechaactual", string.Format("{0:dd_MM_yyyy.HH.mm.ss.ff}", DateTime.Now));
            valores.Add("rfc", rfcCP);
            valores.Add("sucursal", prefijoSucursal);

            string settings = ArrArchivoGeneradoSettings;

            // The settings are lowercased first so names match the dictionary keys whatever their
            // case. The pattern needs at least two letters directly followed by a comma, so a last
            // name with no trailing comma is not matched and adds nothing. For
            // "Serie,FolioInterno," the matches are "serie," and "foliointerno,".
            MatchCollection matches = Regex.Matches(settings.ToLower(), @"((?:[a-z][a-z]+))(,)");
            foreach (Match m in matches)
            {
                // A Match's Captures collection holds the single capture of the whole match, so
                // this inner loop runs once per matched name.
                foreach (Capture c in m.Captures)
                {
                    // The trailing comma is cut off to get the key, and each value is followed by
                    // "-". For serie "A" and folio "15" with settings "Serie,FolioInterno," the
                    // loop builds "A-15-".
                    nombreArchivo += valores[c.Value.Remove(c.Value.LastIndexOf(','),1)] + "-";
                }
            }

            // Drops the last "-", giving "A-15" in the example. The settings must yield at least
            // one match; with none, nombreArchivo is still null when Remove is called and a
            // NullReferenceException is thrown.
            return nombreArchivo.Remove(nombreArchivo.LastIndexOf('-'), 1); ;
        }

        /// <summary>
        /// Returns rutaXMLPDF\yyyy\MM\RFC\suc-prefix\ with a trailing backslash, creating each
        /// missing folder on the way. The year and month come from fecha and the issuer RFC is
        /// uppercased, so root "R", RFC "abc" and prefix "01" give
        /// R\&lt;year&gt;\&lt;month&gt;\ABC\suc-01\.
        /// </summary>
        internal static string GeneraRutaArchivo(string rutaXMLPDF, string rfcEmisor, string PrefijoSucursal, DateTime fecha)
        {
            string rutaDirectorio = null;

            // Each level is checked and created before the next one is appended to rutaDirectorio,
            // so existing folders are reused and only missing ones are created.
            if (!Directory.Exists(rutaXMLPDF + "\\" + string.Format("{0:yyyy}", fecha)))
            {
                Directory.CreateDirectory(rutaXMLPDF + "\\" + string.Format("{0:yyyy}", fecha));
            }
            rutaDirectorio = rutaXMLPDF + "\\" + string.Format("{0:yyyy}", fecha);

            if (!Directory.Exists(rutaDirectorio + "\\" + string.Format("{0:MM}", fecha)))
            {
                Directory.CreateDirectory(rutaDirectorio + "\\" + string.Format("{0:MM}", fecha));
            }
            rutaDirectorio = rutaDirectorio + "\\" + string.Format("{0:MM}", fecha);

            // The RFC is uppercased for both the existence check and the path, so every caller
            // gets the same folder name whatever the input case.
            if (!Directory.Exists(rutaDirectorio + "\\" + rfcEmisor.ToUpper()))
            {
                Directory.CreateDirectory(rutaDirectorio + "\\" + rfcEmisor.ToUpper());
            }
            rutaDirectorio = rutaDirectorio + "\\" + rfcEmisor.ToUpper();

            if (!Directory.Exists(rutaDirectorio + "\\suc-" + PrefijoSucursal))
            {
                Directory.CreateDirectory(rutaDirectorio + "\\suc-" + PrefijoSucursal);
            }
            // Only this last segment gets a trailing backslash, so callers can append a file name
            // directly to the result.
            rutaDirectorio = rutaDirectorio + "\\suc-" + PrefijoSucursal + "\\";

            return rutaDirectorio;
        }

        /// <summary>
        /// Stores the detallista data for a document through the data layer. Exceptions go to
        /// BusinessLogicExceptionHandler.HandleException; when it returns true the exception is
        /// rethrown, otherwise the method reports failure with false. Because throw; is used, the
        /// exception that was caught is rethrown even if the handler assigns another object to ex
        /// through its ref parameter. Most wrappers below share this shape and return null for
        /// reference results.
        /// </summary>
        internal static bool AgregaDetallistaComprobante(string rfc, string serie, long folio, string uuid, XElement xmlV3, XElement xmlOBVOTIX, byte status, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.AgregaDetallistaComprobante(rfc, serie, folio, uuid, xmlV3, xmlOBVOTIX, status, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                // A false result cannot be told apart from the data layer itself returning false.
                if (Repite)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Same handler shape as AgregaDetallistaComprobante; the stamped XML and the addenda XML
        /// are passed through as given.
        /// </summary>
        internal static bool AgregaAddendaComprobante(string rfc, string uuid, XElement xmlV3, XElement xmlAddenda, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.AgregaAddendaComprobante(rfc, uuid, xmlV3, xmlAddenda, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// A null result may come from a swallowed exception, so callers cannot tell a failure from
        /// a missing addenda by the result alone.
        /// </summary>
        internal static XElement ObtieneComprobanteAddenda(string rfc, string uuid, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneComprobanteAddenda(rfc, uuid, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Fetches the cancellation acknowledgment from Zalrolor without encryption. A response
        /// Numero of "0" means success; any other value is turned into an exception carrying the
        /// provider's description.
        /// </summary>
        internal static XElement ObtieneAcuseCancelacion(string rfc, string uuid)
        {
            try
            {
                // Uses the same client call as RecuperaCFDI, which downloads a stamped document;
                // here only the Xml of a successful response is used.
                OBVOTIXTimbre.TimbradoZalrolor timbrado = new OBVOTIXTimbre.TimbradoZalrolor(false);
                OBVOTIXTimbre.RespuestaTimbre respuesta = timbrado.ObtieneComprobante(rfc, uuid);

                if (respuesta.Numero == "0")
                {
                    return XElement.Parse(respuesta.Xml);
                }

                // This exception is thrown inside the try, so the catch below receives it; the
                // caller sees it only if the handler asks for a rethrow, otherwise the method
                // returns null.
                throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException(respuesta.Descripcion);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Looks the stored XML up by issuer RFC and UUID; the overload below searches by serie and
        /// folio instead. Both return null when the handler swallows an exception.
        /// </summary>
        internal static XElement ObtieneComprobanteXML(string rfc, string uuid, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneComprobanteXML(rfc, uuid, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Same as the UUID overload, but the data layer searches by serie and folio within the
        /// issuer RFC.
        /// </summary>
        internal static XElement ObtieneComprobanteXML(string rfc, string serie, long folio, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneComprobanteXML(rfc, serie, folio, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Serializes the CFDI object with XmlSerializer into a string. Because the target is a
        /// StringWriter, whose encoding is UTF-16, the XML declaration states utf-16.
        /// </summary>
        internal static string SerializaComprobanteString(DAL.CFDI.Comprobante compCFDI)
        {
            try
            {
                string xmlComprobante = null;

                using (StringWriter sww = new StringWriter())
                {
                    // A new XmlSerializer is built on each call. No XmlSerializerNamespaces are
                    // given, so prefixes come from the type's attributes and the serializer's
                    // defaults; TimbraCFDI passes explicit xsi and cfdi prefixes instead.
                    XmlSerializer xsA = new XmlSerializer(typeof(DAL.CFDI.Comprobante));
                    xsA.Serialize(sww, compCFDI);
                    xmlComprobante = sww.ToString();
                }

                return xmlComprobante;
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Same serialization as SerializaComprobanteString, then parsed into an XElement; a
        /// serialization or parse failure goes to the handler and yields null unless it is
        /// rethrown.
        /// </summary>
        internal static XElement SerializaComprobanteXElement(DAL.CFDI.Comprobante compCFDI)
        {
            string xmlComprobante = null;

            try
            {
                using (StringWriter sww = new StringWriter())
                {
                    XmlSerializer xsA = new XmlSerializer(typeof(DAL.CFDI.Comprobante));
                    xsA.Serialize(sww, compCFDI);
                    xmlComprobante = sww.ToString();
                }

                // XElement.Parse accepts the XML declaration the serializer wrote, and the
                // returned element holds only the document tree.
                return XElement.Parse(xmlComprobante);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Turns the stored XML from ObtieneComprobanteDGMC into the report model
        /// DAL.CFDI.Report.Comprobante: the XElement is copied into an XmlDocument and its root
        /// element is deserialized with XmlSerializer.
        /// </summary>
        internal static DAL.CFDI.Report.Comprobante ObtieneComprobanteOBVOTIX(string rfc, string uuid, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                XElement xmlOBVOTIX = DAL.DE.Comprobantes.ObtieneComprobanteDGMC(rfc, uuid, db);
                // This instance only supplies the type for the XmlSerializer; the deserialized
                // object replaces it.
                DAL.CFDI.Report.Comprobante comprobante = new DAL.CFDI.Report.Comprobante();

                XmlDocument documento = new XmlDocument();
                // If the data layer returns null, CreateReader throws a NullReferenceException,
                // which goes to the handler like any other failure.
                documento.Load(xmlOBVOTIX.CreateReader());

                XmlNodeReader lector = new XmlNodeReader(documento.DocumentElement);
                XmlSerializer serializador = new XmlSerializer(comprobante.GetType());
                // The root element name and namespace must match what the report type declares;
                // otherwise XmlSerializer throws InvalidOperationException, which is handled like
                // the rest.
                comprobante = (DAL.CFDI.Report.Comprobante)serializador.Deserialize(lector);

                return comprobante;
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the data layer's boolean for the document found by folio and serie; the argument
        /// order here is folio before serie, unlike the serie-and-folio overload of
        /// ObtieneComprobanteXML.
        /// </summary>
        internal static bool ObtieneComprobanteCancelacion(string rfc, long folio, string serie, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneComprobanteCancelacion(rfc, folio, serie, db);
        }

        /// <summary>
        /// Same conversion as the UUID overload above, with the stored XML looked up by folio and
        /// serie.
        /// </summary>
        internal static DAL.CFDI.Report.Comprobante ObtieneComprobanteOBVOTIX(string rfc, long folio, string serie, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                XElement xmlOBVOTIX = DAL.DE.Comprobantes.ObtieneComprobanteDGMC(rfc, folio, serie, db);
                DAL.CFDI.Report.Comprobante comprobante = new DAL.CFDI.Report.Comprobante();

                XmlDocument documento = new XmlDocument();
                documento.Load(xmlOBVOTIX.CreateReader());

                XmlNodeReader lector = new XmlNodeReader(documento.DocumentElement);
                XmlSerializer serializador = new XmlSerializer(comprobante.GetType());
                comprobante = (DAL.CFDI.Report.Comprobante)serializador.Deserialize(lector);

                return comprobante;
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the data layer's verdict on a serie and folio for the branch; a handled
        /// exception also yields false, so false does not by itself mean the pair was rejected.
        /// </summary>
        internal static bool ValidaSerieFolio(string rfc, short idSucursal, string serie, long folio, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ValidaSerieFolio(rfc, idSucursal, serie, folio, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Forwards all filter strings and the paging values unchanged. Unlike ObtieneComprobantes,
        /// this count has no exception handling, so failures reach the caller.
        /// </summary>
        internal static int ObtieneComprobantesCount(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneComprobantesCount(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, uuid, db);
        }

        /// <summary>
        /// Takes the same filters as ObtieneComprobantesCount and returns a non-generic sequence;
        /// null means a handled exception was swallowed. If the data layer returns a deferred
        /// query, exceptions raised while it is enumerated happen outside this try.
        /// </summary>
        internal static IEnumerable ObtieneComprobantes(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneComprobantes(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, uuid, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Integra listing with a uuid filter; the overload further down takes the same filters
        /// without uuid, matching ObtieneComprobantesIntegraCount.
        /// </summary>
        internal static IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneComprobantesIntegra(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, uuid, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Forwards the consumption lookup; no exception handling.
        /// </summary>
        internal static string[] ObtieneConsumoEmisores(DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneConsumoEmisores(db);
        }

        /// <summary>
        /// Count for the Integra listing without the uuid filter; exceptions are not caught here,
        /// unlike in the listing itself.
        /// </summary>
        internal static int ObtieneComprobantesIntegraCount(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id, DAL.FenixDataClassesDataContext db)
        {
            return DAL.DE.Comprobantes.ObtieneComprobantesIntegraCount(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, db);
        }

        internal static IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneComprobantesIntegra(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Integra listing for a branch with no filters or paging; same handler shape as the other
        /// listings.
        /// </summary>
        internal static IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneComprobantesIntegra(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Builds the original string of a CFDI from its XML text. The XML is loaded, transformed
        /// with the embedded stylesheet into a memory stream, read back as text and stripped of
        /// CRLF pairs.
        /// </summary>
        public static string FormaCadenaOriginalCFDI(string xmlCFDI)
        {
            try
            {
                XmlDocument xmlCFD = new XmlDocument();
                // With no XmlResolver, loading the document does not fetch external DTDs or
                // entities.
                xmlCFD.XmlResolver = null;
                XslCompiledTransform xsltCFD = new XslCompiledTransform();
                MemoryStream contenidoBytes = new MemoryStream();

                xmlCFD.LoadXml(xmlCFDI);

                // The stylesheet is loaded from a resource embedded in this assembly, not from a
                // file, so the method needs no file system access.
                xsltCFD.Load(XmlReader.Create(typeof(Comprobante).Assembly.GetManifestResourceStream("Core.src.Xslt.cadenaoriginal_3_2.xslt")));

                // No XSLT argument list is passed, so the stylesheet runs with its own parameter
                // defaults.
                xsltCFD.Transform(xmlCFD, null, contenidoBytes);
                // The transform leaves the stream positioned at its end; rewinding it lets the
                // reader see the whole output.
                contenidoBytes.Position = 0;

                StreamReader reader = new StreamReader(contenidoBytes);
                string resultado = reader.ReadToEnd();
                // Only "\r\n" pairs are removed; a lone "\n" or "\r" in the output stays in the
                // string.
                return resultado.Replace("\r\n", string.Empty);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Same steps as FormaCadenaOriginalCFDI, but with the withholdings stylesheet; callers
        /// pass the serialized Retenciones XML.
        /// </summary>
        public static string FormaCadenaOriginalRetencion(string xmlRetencion)
        {
            try
            {
                XmlDocument xmlCFD = new XmlDocument();
                xmlCFD.XmlResolver = null;
                XslCompiledTransform xsltCFD = new XslCompiledTransform();
                MemoryStream contenidoBytes = new MemoryStream();

                xmlCFD.LoadXml(xmlRetencion);

                // The resource name must match the embedded file's manifest name exactly; if it
                // does not, GetManifestResourceStream returns null and XmlReader.Create throws,
                // which goes to the handler.
                xsltCFD.Load(XmlReader.Create(typeof(Comprobante).Assembly.GetManifestResourceStream("Core.src.Xslt.cadenaoriginal_retenciones_1.xslt")));

                xsltCFD.Transform(xmlCFD, null, contenidoBytes);
                contenidoBytes.Position = 0;

                StreamReader reader = new StreamReader(contenidoBytes);
                string resultado = reader.ReadToEnd();

                return resultado.Replace("\r\n", string.Empty);
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Signs a CFDI in place. It serializes the object, normalizes the XML text, builds the
        /// original string and signs it with one of two key sources chosen per issuer and branch;
        /// only the sello field of compCFDI is changed here.
        /// </summary>
        internal static void SellaCFDI(ref DAL.CFDI.Comprobante compCFDI, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                
                string xml_cfd;
                string cadena = null;
                string Llave = null;

                using (StringWriter sww = new StringWriter())
                {
                    XmlSerializer xsA = new XmlSerializer(typeof(Core.DAL.CFDI.Comprobante));
                    xsA.Serialize(sww, compCFDI);
                    xml_cfd = sww.ToString();
                }

                // Every run of whitespace, including line breaks and indentation between elements,
                // becomes one space, so attribute values are signed in collapsed form: "A  B"
                // becomes "A B".
                xml_cfd = System.Text.RegularExpressions.Regex.Replace(xml_cfd, @"\s+", " ");
                // After collapsing, an attribute made only of whitespace reads =" "; this step
                // turns it into an empty value.
                xml_cfd = xml_cfd.Replace("=\" \"", "=\"\"");

                // The original string is built from this normalized text, not from compCFDI
                // itself; TimbraCFDI serializes the object again without this step.
                cadena = FormaCadenaOriginalCFDI(xml_cfd);

                // EsNuevoSellado picks the key source. On true, the branch certificate record is
                // loaded and the signing happens here with the RSA component; on false, a stored
                // key string is fetched and Sellos.ObtenSello does the signing.
                if (Certificado.EsNuevoSellado(rfc, idSucursal, db))
                {
                    SucursalCertificado entCertificado = Certificado.ObtenCertificado(rfc, idSucursal, db);

                    PrivateKey privKey = new PrivateKey();
                    Rsa rsa = new Rsa();

                    // ArchivoKey holds the encrypted PKCS#8 key bytes and Contrasena its password;
                    // the key is exported as XML so the Rsa object can import it.
                    privKey.LoadPkcs8Encrypted(entCertificado.ArchivoKey.ToArray(), entCertificado.Contrasena);
                    string privKeyStr = privKey.GetXml();
                    rsa.ImportPrivateKey(privKeyStr);

                    // These settings give big-endian signature bytes, hash the string as UTF-8
                    // bytes and return base64 text; SignStringENC below hashes the original string
                    // with SHA-1.
                    rsa.LittleEndian = false;
                    rsa.Charset = "UTF-8";
                    rsa.EncodingMode = "base64";
                    rsa.UnlockComponent("CHILKAT_UNLOCK_CODE");

                    // The base64 signature is written to sello. If any step above throws and the
                    // handler does not ask for a rethrow, the method returns normally with sello
                    // unchanged, since this catch has no other way to signal failure.
                    compCFDI.sello = rsa.SignStringENC(cadena, "sha-1");
                }
                else
                {
                    // The result of ObtenFenixKey is passed as is to ObtenSello together with the
                    // original string.
                    Llave = Certificado.ObtenFenixKey(rfc, idSucursal, db);
                    compCFDI.sello = Core.Common.Sellos.ObtenSello(cadena, Llave);
                }
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Signs a withholding document with a key and password supplied by the caller instead of a
        /// stored certificate. Unlike SellaRetencion, it normalizes the original string after the
        /// transform rather than leaving it as produced.
        /// </summary>
        internal static void SellaRetencionPrueba(ref DAL.RETENCIONES.Retenciones retencion, byte[] llave, string pass)
        {
            try
            {

                string xml_retencion;
                string cadena = null;

                using (StringWriter sww = new StringWriter())
                {
                    XmlSerializer xsA = new XmlSerializer(typeof(DAL.RETENCIONES.Retenciones));
                    xsA.Serialize(sww, retencion);
                    xml_retencion = sww.ToString();
                }

                cadena = FormaCadenaOriginalRetencion(xml_retencion);

                // Collapses each whitespace run in the original string to one space, then removes
                // a space that sits before a pipe: "| ABC |" becomes "| ABC|". A space after a
                // pipe is kept.
                cadena = System.Text.RegularExpressions.Regex.Replace(cadena, @"\s+", " ");
                cadena = cadena.Replace(" |", "|");

                PrivateKey privKey = new PrivateKey();
                Rsa rsa = new Rsa();

                // llave must hold the encrypted PKCS#8 key bytes and pass its password, in the
                // same form as ArchivoKey and Contrasena in SellaCFDI.
                privKey.LoadPkcs8Encrypted(llave, pass);
                string privKeyStr = privKey.GetXml();
                rsa.ImportPrivateKey(privKeyStr);

                rsa.LittleEndian = false;
                rsa.Charset = "UTF-8";
                rsa.EncodingMode = "base64";
                rsa.UnlockComponent("CHILKAT_UNLOCK_CODE");

                retencion.Sello = rsa.SignStringENC(cadena, "sha-1");
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
            }
        }


        /// <summary>
        /// Signs a withholding document with the stored key sources, like SellaCFDI, but signs the
        /// original string exactly as the transform produced it, with no whitespace normalization
        /// of either the XML or the string.
        /// </summary>
        internal static void SellaRetencion(ref DAL.RETENCIONES.Retenciones retencion, string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {

                string xml_retencion;
                string cadena = null;
                string Llave = null;

                using (StringWriter sww = new StringWriter())
                {
                    XmlSerializer xsA = new XmlSerializer(typeof(Core.DAL.RETENCIONES.Retenciones));
                    xsA.Serialize(sww, retencion);
                    xml_retencion = sww.ToString();
                }

                cadena = FormaCadenaOriginalRetencion(xml_retencion);

                // Same key-source choice as in SellaCFDI; the result is written to Sello on the
                // retention object, and a swallowed exception leaves Sello unchanged.
                if (Certificado.EsNuevoSellado(rfc, idSucursal, db))
                {
                    SucursalCertificado entCertificado = Certificado.ObtenCertificado(rfc, idSucursal, db);

                    PrivateKey privKey = new PrivateKey();
                    Rsa rsa = new Rsa();

                    privKey.LoadPkcs8Encrypted(entCertificado.ArchivoKey.ToArray(), entCertificado.Contrasena);
                    string privKeyStr = privKey.GetXml();
                    rsa.ImportPrivateKey(privKeyStr);

                    rsa.LittleEndian = false;
                    rsa.Charset = "UTF-8";
                    rsa.EncodingMode = "base64";
                    rsa.UnlockComponent("CHILKAT_UNLOCK_CODE");

                    retencion.Sello = rsa.SignStringENC(cadena, "sha-1");
                }
                else
                {
                    Llave = Certificado.ObtenFenixKey(rfc, idSucursal, db);
                    retencion.Sello = Core.Common.Sellos.ObtenSello(cadena, Llave);
                }
            }
            catch (Exception ex)
            {
                bool Repite = false;

                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends an invoice to the named provider for stamping. Names are matched exactly and are
        /// case sensitive: "Zalrolor", "Ecodex" or "Servisim". Any other name returns the default
        /// value with no call made. Every exception is passed to the handler and then always
        /// rethrown.
        /// </summary>
        internal static OBVOTIXTimbre.RespuestaTimbre TimbraCFDI(DAL.CFDI.Comprobante compCFDI, string pac, bool isEncrypted)
        {
            try
            {
                // pac is compared with string.Equals, which is case-sensitive; a null pac throws
                // NullReferenceException here, and that exception is handled and rethrown like any
                // other.
                if (pac.Equals("Zalrolor"))
                {
                    OBVOTIXTimbre.TimbradoZalrolor timbrado = new OBVOTIXTimbre.TimbradoZalrolor(isEncrypted);

                    // The xsi and cfdi prefixes are set explicitly so the XML that is sent carries
                    // those prefixes; the same namespace setup is repeated in each provider
                    // branch.
                    XmlSerializerNamespaces nsXml = new XmlSerializerNamespaces();
                    nsXml.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    nsXml.Add("cfdi", "http://www.sat.gob.mx/cfd/3");

                    string xmlEnvio = Core.Common.XMLUtilerias.SerializaObjeto(compCFDI, typeof(DAL.CFDI.Comprobante), nsXml);

                    // The request key is issuer RFC, serie, folio and a random number from 0 to
                    // 9998, cut to 25 characters. With a 13-character RFC, serie "A", folio 123
                    // and random 4567, the key has 21 characters and is kept whole; with a longer
                    // serie, the random digits are the first to be cut off.
                    Random aleatorio = new Random();
                    string strKeyGuid = "";
                    strKeyGuid = compCFDI.Emisor.rfc + compCFDI.serie + compCFDI.folio + aleatorio.Next(0, 9999).ToString();

                    if (strKeyGuid.Length > 25)
                        strKeyGuid = strKeyGuid.Substring(0, 25);

                    // The provider response is returned as is; none of its fields are checked
                    // here.
                    return timbrado.TimbraXML(xmlEnvio, strKeyGuid);
                }
                else
                {
                    if (pac.Equals("Ecodex"))
                    {
                        OBVOTIXTimbre.TimbradoECodex timbrado = new OBVOTIXTimbre.TimbradoECodex();


                        XmlSerializerNamespaces nsXml = new XmlSerializerNamespaces();
                        nsXml.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                        nsXml.Add("cfdi", "http://www.sat.gob.mx/cfd/3");

                        string xmlEnvio = Core.Common.XMLUtilerias.SerializaObjeto(compCFDI, typeof(DAL.CFDI.Comprobante), nsXml);

                        // This branch sends the issuer RFC and the XML, with no request key.
                        return timbrado.TimbraXML(compCFDI.Emisor.rfc, xmlEnvio);
                    }
                    else
                    {
                        if (pac.Equals("Servisim"))
                        {
                            OBVOTIXTimbre.TimbradoServisim timbrado = new OBVOTIXTimbre.TimbradoServisim();

                            XmlSerializerNamespaces nsXml = new XmlSerializerNamespaces();
                            nsXml.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                            nsXml.Add("cfdi", "http://www.sat.gob.mx/cfd/3");

                            string xmlEnvio = Core.Common.XMLUtilerias.SerializaObjeto(compCFDI, typeof(DAL.CFDI.Comprobante), nsXml);

                            // Same request-key rule as the first branch: RFC, serie, folio and a
                            // random 0 to 9998, truncated to 25 characters.
                            Random aleatorio = new Random();
                            string strKeyGuid = "";
                            strKeyGuid = compCFDI.Emisor.rfc + compCFDI.serie + compCFDI.folio + aleatorio.Next(0, 9999).ToString();

                            if (strKeyGuid.Length > 25)
                                strKeyGuid = strKeyGuid.Substring(0, 25);

                            return timbrado.TimbraXML(xmlEnvio, strKeyGuid);
                        }
                        else
                        {
                            return default(OBVOTIXTimbre.RespuestaTimbre);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Core.Common.ExceptionHandlers.BusinessLogicExceptionHandler.HandleException(ref ex);
                throw;
            }

        }

        /// <summary>
        /// Downloads a stamped document from the provider. Only "Zalrolor" fills CadenaOriginal and
        /// qr. Every other pac name goes to Servisim and leaves them as "" and null. Any exception
        /// returns null with nothing passed to the handler.
        /// </summary>
        internal static string RecuperaCFDI(string rfc, string uuid, string pac, out string CadenaOriginal, out Bitmap qr, bool isEncrypted)
        {
            // The out values are set before the try, so both are assigned on every path, including
            // the null return from the catch.
            qr = null;
            CadenaOriginal = "";

            try
            {
                // A null pac throws here, and the catch turns that into a null result like any
                // other failure.
                if (pac.Equals("Zalrolor"))
                {
                    OBVOTIXTimbre.TimbradoZalrolor timbrado = new OBVOTIXTimbre.TimbradoZalrolor(isEncrypted);
                    OBVOTIXTimbre.RespuestaTimbre respuesta = timbrado.ObtieneComprobante(rfc, uuid);
                    CadenaOriginal = respuesta.CadenaTimbre;
                    qr = respuesta.CodigoQr;
                    return respuesta.Xml;
                }
                else
                {
                    OBVOTIXTimbre.TimbradoServisim timbrado = new OBVOTIXTimbre.TimbradoServisim();
                    string xml = timbrado.ObtieneComprobante(rfc, uuid);
                    return xml;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Forwards pending cancellation requests for an issuer and its UUIDs to the 3.3 data
        /// layer. The catch rethrows the same exception object without calling the handler.
        /// </summary>
        internal static bool GuardaSolicitudesCancelacionPendientes(DAL33.Fenix33DataClassesDataContext db, string rfc, string[] uuids)
        {
            try
            {
                return DAL33.DE.DataMethods.GuardaSolicitudesCancelacionPendientes(db, rfc, uuids);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same catch-and-rethrow wrapper, returning the pending cancellations that the data layer
        /// reports for status checks.
        /// </summary>
        internal static DAL33.ComprobanteCancelacion[] ObtieneCancelacionesPendientesEstatus(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneCancelacionesPendientesEstatus(db);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same wrapper, returning the pending request identifiers as strings.
        /// </summary>
        internal static string[] ObtieneSolicitudesCancelacionPendientes(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneSolicitudesCancelacionPendientes(db);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Same wrapper; the data layer decides what reactivating the document by GUID changes.
        /// </summary>
        internal static bool ReactivaComprobante(string strGUID, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ReactivaComprobante(strGUID, db);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Same wrapper; idEstatus is passed through without checks, so its valid range is whatever
        /// the data layer accepts.
        /// </summary>
        internal static bool ActualizaEstatusCancelacion(string strGUID, int idEstatus, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ActualizaEstatusCancelacion(strGUID, idEstatus, db);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Updates REP balances for a substitution. Exceptions go to the handler and are then
        /// rethrown in every case, so the handler's return value is not used.
        /// </summary>
        internal static bool ActualizaSaldosREPSustitucion(string rfc, string folioGUID, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ActualizaSaldosREPSustitucion(rfc, folioGUID, db);
            }
            catch (Exception ex)
            {
                Core.Common.ExceptionHandlers.BusinessLogicExceptionHandler.HandleException(ref ex);
                throw;
            }
        }

        /// <summary>
        /// Cancellation with motive and substitute folio, with the same always-rethrow handling;
        /// the ResultadoCancelacion comes straight from the data layer.
        /// </summary>
        internal static ResultadoCancelacion CancelaComprobante33v2(string usuarioIntegrador, string rfc, string folioGUID, string motivoCancelacion, string folioSustitucion, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.CancelaComprobante33v2(usuarioIntegrador, rfc, folioGUID, motivoCancelacion, folioSustitucion, db);
            }
            catch (Exception ex)
            {
                Core.Common.ExceptionHandlers.BusinessLogicExceptionHandler.HandleException(ref ex);
                throw;
            }
        }

        /// <summary>
        /// Variant returning an acknowledgment result from the data layer, with the same
        /// always-rethrow handling.
        /// </summary>
        internal static ResultadoCancelacionAck CancelaComprobante33v2Externo(string usuarioIntegrador, string rfc, string folioGUID, string motivoCancelacion, string folioSustitucion, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.CancelaComprobante33v2Externo(usuarioIntegrador, rfc, folioGUID, motivoCancelacion, folioSustitucion, db);
            }
            catch (Exception ex)
            {
                Core.Common.ExceptionHandlers.BusinessLogicExceptionHandler.HandleException(ref ex);
                throw;
            }
        }

        /// <summary>
        /// The data layer performs the 3.3 cancellation; a false result is turned into an exception
        /// that names the folio, so callers only ever see true or an exception.
        /// </summary>
        internal static bool CancelaComprobante33(string usuarioIntegrador, string rfc, string folioGUID, DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                if (DAL33.DE.DataMethods.CancelaComprobante33(usuarioIntegrador, rfc, folioGUID, db))
                {
                    return true;
                }
                else
                {
                    // This throw lands in the catch below, goes through the handler and is
                    // rethrown as the same exception object.
                    throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException("El CFDI fue cancelado correctamente, sin embargo no pudo ser guardado favor de contactar al proveedor con el folio: " + folioGUID);
                }
            }
            catch (Exception ex)
            {
                Core.Common.ExceptionHandlers.BusinessLogicExceptionHandler.HandleException(ref ex);
                throw;
            }
        }

        /// <summary>
        /// Cancels with the provider named by pac, then marks the row cancelled through
        /// Comprobantes.CancelaComprobante. The provider is always asked first, and a row is only
        /// updated after the provider reports success. An unknown pac name returns false without
        /// contacting any provider or touching the database.
        /// </summary>
        internal static bool CancelaComprobante(string rfc, string folioGUID, string pac, DAL.FenixDataClassesDataContext db, bool isEncrypted)
        {
            try
            {
                if (pac.Equals("Zalrolor"))
                {
                    OBVOTIXTimbre.RespuestaTimbre Respuesta = new OBVOTIXTimbre.RespuestaTimbre();
                    OBVOTIXTimbre.TimbradoZalrolor timbrado = new OBVOTIXTimbre.TimbradoZalrolor(isEncrypted);

                    Respuesta = timbrado.CancelaComprobante(rfc, folioGUID);

                    // A TipoExcepcion of "True" marks success. For Zalrolor, a "Previamente
                    // cancelado" answer is also accepted, so retrying a cancel still brings the
                    // local status up to date.
                    if (Respuesta.TipoExcepcion == "True" || Respuesta.Descripcion.Contains("Previamente cancelado"))
                    {
                        // Reaching here means the provider accepted; a false from the database
                        // step then raises an exception whose message says the cancellation went
                        // through but could not be saved, and gives the folio.
                        if (Core.DAL.DE.Comprobantes.CancelaComprobante(folioGUID, db))
                        {
                            return true;
                        }
                        else
                        {
                            throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException("El CFDI fue cancelado correctamente, sin embargo no pudo ser guardado favor de contactar al proveedor con el folio: " + folioGUID);
                        }
                    }
                    else
                    {
                        // The message holds a literal <br/> before the provider's Descripcion, so
                        // it shows on two lines when rendered as HTML.
                        throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException("El CFDI con el numero de folio: " + folioGUID + ", no pudo ser cancelado. <br/> Descripción: " + Respuesta.Descripcion);
                    }

                }
                else
                {
                    if (pac.Equals("Ecodex"))
                    {
                        OBVOTIXTimbre.RespuestaTimbre Respuesta = new OBVOTIXTimbre.RespuestaTimbre();
                        OBVOTIXTimbre.TimbradoECodex timbrado = new OBVOTIXTimbre.TimbradoECodex();

                        Respuesta = timbrado.CancelaCFDI(rfc, folioGUID);

                        // In this branch only TipoExcepcion "True" counts as success; a
                        // previously-cancelled answer is treated as a failure, unlike in the first
                        // branch.
                        if (Respuesta.TipoExcepcion == "True")
                        {
                            if (Core.DAL.DE.Comprobantes.CancelaComprobante(folioGUID, db))
                            {
                                return true;
                            }
                            else
                            {
                                throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException("El CFDI fue cancelado correctamente, sin embargo no pudo ser guardado favor de contactar al proveedor con el folio: " + folioGUID);
                            }
                        }
                        else
                        {
                            throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException("El CFDI con el numero de folio: " + folioGUID + ", no pudo ser cancelado. <br/> Descripción: " + Respuesta.Descripcion);
                        }

                    }
                    else
                    {
                        if (pac.Equals("Servisim"))
                        {
                            OBVOTIXTimbre.RespuestaTimbre Respuesta = new OBVOTIXTimbre.RespuestaTimbre();
                            OBVOTIXTimbre.TimbradoServisim timbrado = new OBVOTIXTimbre.TimbradoServisim();

                            Respuesta = timbrado.CancelaComprobante(rfc, folioGUID);

                            if (Respuesta.TipoExcepcion == "True")
                            {
                                if (Core.DAL.DE.Comprobantes.CancelaComprobante(folioGUID, db))
                                {
                                    return true;
                                }
                                else
                                {
                                    throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException("El CFDI fue cancelado correctamente, sin embargo no pudo ser guardado favor de contactar al proveedor con el folio: " + folioGUID);
                                }
                            }
                            else
                            {
                                throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException("El CFDI con el numero de folio: " + folioGUID + ", no pudo ser cancelado. <br/> Descripción: " + Respuesta.Descripcion);
                            }

                        }
                        else
                        {
                            // Every provider branch either returns true or throws, and the catch
                            // always rethrows, so false from this method means only that pac
                            // matched none of the three names.
                            return false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Core.Common.ExceptionHandlers.BusinessLogicExceptionHandler.HandleException(ref ex);
                throw;
            }
        }

        /// <summary>
        /// Marks the row cancelled without asking any provider; a false from the data layer becomes
        /// an exception, so the result is true or an exception.
        /// </summary>
        internal static bool CancelaComprobanteEnBase(string rfc, string folioGUID, DAL.FenixDataClassesDataContext db)
        {
            try
            {
                if (Core.DAL.DE.Comprobantes.CancelaComprobante(folioGUID, db))
                {
                    return true;
                }
                else
                {
                    throw new Core.Common.ExceptionHandlers.BusinessLogicCustomException("El CFDI fue cancelado correctamente, sin embargo no pudo ser guardado favor de contactar al proveedor con el folio: " + folioGUID);
                }
            }
            catch (Exception ex)
            {
                Core.Common.ExceptionHandlers.BusinessLogicExceptionHandler.HandleException(ref ex);
                throw;
            }
        }


        /// <summary>
        /// Forwards the lookup of the document GUID by issuer RFC, folio and serie; nothing is
        /// caught.
        /// </summary>
        internal static string ObtieneGUID(string rfc, long folio, string serie, DAL.FenixDataClassesDataContext db)
        {
            return Core.DAL.DE.Comprobantes.ObtieneGUID(rfc, folio, serie, db);
        }

        /// <summary>
        /// Deletes the emission record for the UUID through the data layer; no exception handling.
        /// </summary>
        internal static void BorraComprobanteEmision(string strUUID, DAL.FenixDataClassesDataContext db)
        {
            DAL.DE.Comprobantes.BorraComprobanteEmision(strUUID, db);
        }

        /// <summary>
        /// Builds a 3.3 Comprobante and its ComprobanteEmision, links them, adds one relation row
        /// per related UUID and hands the result to the data layer for insertion. Nothing is
        /// caught, so parse or data errors reach the caller.
        /// </summary>
        internal static bool InsertaComprobante33(string username, short idSucursal, string rfc, string rfccp, string folioGuid, string razonSocial, long folio, string serie, byte tipoDoc, XElement xmlv3, XElement xmldgmc, XElement addenda, decimal total, decimal subtotal, byte status, DateTime fechaEmision, DateTime fechamodificacion, string version, decimal? tipoCambio, string moneda, string claveConfirmacion, decimal? descuento, string[] relacionados, string idRel, DAL33.Fenix33DataClassesDataContext db)
        {
            DAL33.ComprobanteEmision entComprobanteEmision = new DAL33.ComprobanteEmision();
            DAL33.Comprobante entComprobante = new DAL33.Comprobante();

            //Comprobante
            entComprobante.RFC = rfc;
            entComprobante.RFCCP = rfccp;
            entComprobante.FolioGUID = folioGuid;
            entComprobante.RazonSocial = razonSocial;
            entComprobante.Folio = folio;
            entComprobante.Serie = serie;
            entComprobante.TipoDoc = tipoDoc;
            entComprobante.XMLV3 = xmlv3;
            entComprobante.XMLDGMC = xmldgmc;
            entComprobante.Total = total;
            entComprobante.Subtotal = subtotal;
            entComprobante.FechaEmision = fechaEmision;
            entComprobante.FechaModificacion = DateTime.Now;
            entComprobante.Status = status;
            entComprobante.Addenda = addenda;
            entComprobante.Version = version;
            entComprobante.TipoCambio = tipoCambio;
            entComprobante.Moneda = moneda;
            entComprobante.ClaveConfirmacion = claveConfirmacion;
            entComprobante.Descuento = descuento;
            // The PAC that stamps for the company when the CFDI is stored (read back by ObtienePacComprobante).
            entComprobante.PAC = db.Empresas.Where(e => e.RFC == rfc).Select(e => e.PAC).SingleOrDefault();

            //ComprobanteEmision
            entComprobanteEmision.RFC = rfc;
            entComprobanteEmision.IDSucursal = idSucursal;
            entComprobanteEmision.FolioGUID = folioGuid;
            entComprobanteEmision.Username = username;
            entComprobanteEmision.FechaModificacion = DateTime.Now;

            // Only entComprobanteEmision is passed on below, so the comprobante and its relation
            // rows reach the data layer through this link.
            entComprobanteEmision.Comprobante = entComprobante;

            // A null array adds no relations. Otherwise every UUID gets the same relation type, so
            // idRel must parse as an integer or int.Parse throws FormatException; for {"U1","U2"}
            // and idRel "4", two rows are added with IdTipoRelacion 4.
            if (relacionados != null)
            {
                foreach (string relacion in relacionados)
                {
                    entComprobante.ComprobanteRelacions.Add(new DAL33.ComprobanteRelacion()
                    {
                        FolioGUID = entComprobante.FolioGUID,
                        FolioGUIDRelacionado = relacion,
                        IdTipoRelacion = int.Parse(idRel),
                        FechaModificacion = DateTime.Now
                    });
                }
            }


            return DAL33.DE.DataMethods.InsertaComprobante33(entComprobanteEmision, db);
        }

        /// <summary>
        /// Same as InsertaComprobante33 for version 4.0, except that relations come from the
        /// CfdiRelacionados groups, each carrying its own relation type.
        /// </summary>
        internal static bool InsertaComprobante40(string username, short idSucursal, string rfc, string rfccp, string folioGuid, string razonSocial, long folio, string serie, byte tipoDoc, XElement xmlv3, XElement xmldgmc, XElement addenda, decimal total, decimal subtotal, byte status, DateTime fechaEmision, DateTime fechamodificacion, string version, decimal? tipoCambio, string moneda, string claveConfirmacion, decimal? descuento, string[] relacionados, Zalrolor.TimbraCFDI40.ComprobanteCfdiRelacionados[] cfdiRela, DAL33.Fenix33DataClassesDataContext db)
        {
            DAL33.ComprobanteEmision entComprobanteEmision = new DAL33.ComprobanteEmision();
            DAL33.Comprobante entComprobante = new DAL33.Comprobante();

            //Comprobante
            entComprobante.RFC = rfc;
            entComprobante.RFCCP = rfccp;
            entComprobante.FolioGUID = folioGuid;
            entComprobante.RazonSocial = razonSocial;
            entComprobante.Folio = folio;
            entComprobante.Serie = serie;
            entComprobante.TipoDoc = tipoDoc;
            entComprobante.XMLV3 = xmlv3;
            entComprobante.XMLDGMC = xmldgmc;
            entComprobante.Total = total;
            entComprobante.Subtotal = subtotal;
            entComprobante.FechaEmision = fechaEmision;
            entComprobante.FechaModificacion = DateTime.Now;
            entComprobante.Status = status;
            entComprobante.Addenda = addenda;
            entComprobante.Version = version;
            entComprobante.TipoCambio = tipoCambio;
            entComprobante.Moneda = moneda;
            entComprobante.ClaveConfirmacion = claveConfirmacion;
            entComprobante.Descuento = descuento;
            // SingleOrDefault gives null when no company has this RFC and throws
            // InvalidOperationException when more than one does.
            entComprobante.PAC = db.Empresas.Where(e => e.RFC == rfc).Select(e => e.PAC).SingleOrDefault();

            //ComprobanteEmision
            entComprobanteEmision.RFC = rfc;
            entComprobanteEmision.IDSucursal = idSucursal;
            entComprobanteEmision.FolioGUID = folioGuid;
            entComprobanteEmision.Username = username;
            entComprobanteEmision.FechaModificacion = DateTime.Now;

            entComprobanteEmision.Comprobante = entComprobante;

            if (cfdiRela != null)
            {
                foreach (Zalrolor.TimbraCFDI40.ComprobanteCfdiRelacionados c in cfdiRela)
                {
                    // Each UUID inside a group takes that group's TipoRelacion. Two groups, one of
                    // type "04" with two UUIDs and one of type "01" with one UUID, give three rows
                    // with types 4, 4 and 1.
                    foreach (Zalrolor.TimbraCFDI40.ComprobanteCfdiRelacionadosCfdiRelacionado r in c.CfdiRelacionado)
                    {
                        entComprobante.ComprobanteRelacions.Add(new DAL33.ComprobanteRelacion()
                        {
                            FolioGUID = entComprobante.FolioGUID,
                            FolioGUIDRelacionado = r.UUID,
                            IdTipoRelacion = int.Parse(c.TipoRelacion),
                            FechaModificacion = DateTime.Now
                        });
                    }
                }
            }


            // Hands the linked entities to the 4.0 insert; as in the 3.3 version, nothing is
            // caught here.
            return DAL33.DE.DataMethods.InsertaComprobante40(entComprobanteEmision, db);
        }

        /// <summary>
        /// Forwards the substitution-relation check for a UUID; the returned string comes straight
        /// from the data layer.
        /// </summary>
        internal static string ExisteRelacionSustitucion(string uuid, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ExisteRelacionSustitucion(uuid, db);
        }

        /// <summary>
        /// Older-schema insert: it sets no version, currency, exchange rate, discount or relation
        /// data, and the entities go to DAL.DE.Comprobantes instead of the 3.3 data methods.
        /// </summary>
        internal static bool InsertaComprobante(string username, short idSucursal, string rfc, string rfccp, string folioGuid, string razonSocial, long folio, string serie, byte tipoDoc, XElement xmlv3, XElement xmldgmc, XElement addenda, decimal total, decimal subtotal, byte status, DateTime fechaEmision, DateTime fechamodificacion, DAL.FenixDataClassesDataContext db)
        {
            DAL.ComprobanteEmision entComprobanteEmision = new DAL.ComprobanteEmision();
            DAL.Comprobante entComprobante = new DAL.Comprobante();

            //Comprobante
            entComprobante.RFC = rfc;
            entComprobante.RFCCP = rfccp;
            entComprobante.FolioGUID = folioGuid;
            entComprobante.RazonSocial = razonSocial;
            entComprobante.Folio = folio;
            entComprobante.Serie = serie;
            entComprobante.TipoDoc = tipoDoc;
            entComprobante.XMLV3 = xmlv3;
            entComprobante.XMLDGMC = xmldgmc;
            entComprobante.Total = total;
            entComprobante.Subtotal = subtotal;
            entComprobante.FechaEmision = fechaEmision;
            entComprobante.FechaModificacion = DateTime.Now;
            entComprobante.Status = status;
            entComprobante.Addenda = addenda;
            entComprobante.PAC = db.Empresas.Where(e => e.RFC == rfc).Select(e => e.PAC).SingleOrDefault();

            //ComprobanteEmision
            entComprobanteEmision.RFC = rfc;
            entComprobanteEmision.IDSucursal = idSucursal;
            entComprobanteEmision.FolioGUID = folioGuid;
            entComprobanteEmision.Username = username;
            entComprobanteEmision.FechaModificacion = DateTime.Now;

            entComprobanteEmision.Comprobante = entComprobante;

            return DAL.DE.Comprobantes.InsertaComprobante(entComprobanteEmision, db);
        }

        /// <summary>
        /// The catalog readers from here on share the handler shape; a null result means an
        /// exception was swallowed, not an empty catalog.
        /// </summary>
        internal static IEnumerable<CatTipoDocumento> ObtieneTiposComprobante(FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneTiposComprobante(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Returns the admin series list as a non-generic sequence; ObtieneSeries below returns the
        /// typed EmpresaSery entities for the same RFC and branch.
        /// </summary>
        internal static IEnumerable ObtieneSeriesAdmin(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneSeriesAdmin(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<EmpresaSery> ObtieneSeries(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneSeries(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// The 3.3 catalog readers below each forward the context to DAL33.DE.DataMethods and
        /// return null only when the handler swallows an exception.
        /// </summary>
        internal static IEnumerable<DAL33.CatTasaCuota> ObtieneCatTasaOCuota(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneCatTasaOCuota(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.CatPaisesSAT> ObtienePaisesSAT(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtienePaisesSAT(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// esPersonaFisica is passed through as a byte to the data layer, which decides how it
        /// narrows the list of uses.
        /// </summary>
        internal static IEnumerable<DAL33.CatUsoCFDI> ObtieneUsosCFDI(DAL33.Fenix33DataClassesDataContext db, byte esPersonaFisica)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneUsosCFDI(db, esPersonaFisica);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.c_Periodicidad> ObtieneTipoPeriodicidad(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneTipoPeriodicidad(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.c_ObjetoImp> ObtieneTipoObjetoImp(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneTipoObjetoImp(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.c_Meses> ObtieneTipoMeses(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneTipoMeses(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.c_Exportacion> ObtieneTipoExportacion(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneTipoExportacion(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.CatTipoRelacion> ObtieneTiposRelacionCFDI(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneTiposRelacionCFDI(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.CatMetodoPago> ObtieneMetodosDePago(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneMetodosDePago(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Single currency by id; null can come from the data layer or from a swallowed exception.
        /// </summary>
        internal static DAL33.CatMonedasSAT ObtieneMonedaSAT(DAL33.Fenix33DataClassesDataContext db, string idMoneda)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneMonedaSAT(db, idMoneda);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.CatMonedasSAT> ObtieneMonedasSAT(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneMonedasSAT(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        internal static IEnumerable<DAL33.CatFormaPago> ObtieneFormasDePago(DAL33.Fenix33DataClassesDataContext db)
        {
            try
            {
                return DAL33.DE.DataMethods.ObtieneFormasDePago(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }

        /// <summary>
        /// Older-schema currency catalog, read through DAL.DE.Comprobantes and separate from the
        /// SAT currency list above.
        /// </summary>
        internal static IEnumerable<Core.DAL.CatMoneda> ObtieneMonedas(Core.DAL.FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Comprobantes.ObtieneMonedas(db);
            }
            catch (Exception ex)
            {
                bool Repite = false;
                // Calls the public HandleException function.
                // Pass the exception object as an argument.
                Repite = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (Repite)
                {
                    throw;
                }
                return null;
            }
        }


        /// <summary>
        /// The cancellation-info methods that follow are plain 3.3 data-layer calls; none of them
        /// catch exceptions.
        /// </summary>
        internal static void InsertaInfoCancelacion(DAL33.InfoCancelacion entInfoCancelacion, DAL33.Fenix33DataClassesDataContext db)
        {
            DAL33.DE.DataMethods.InsertaInfoCancelacion(entInfoCancelacion, db);
        }


        /// <summary>
        /// Returns the stored cancellation info for a UUID as the data layer finds it.
        /// </summary>
        internal static DAL33.InfoCancelacion ObtieneInfoCancelacion(string UUID, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ObtieneInfoCancelacion(UUID, db);
        }

        /// <summary>
        /// Forwards the count of cancellations; no filter is applied here.
        /// </summary>
        internal static int ObtieneCancelacionesCount(DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ObtieneCancelacionesCount(db);
        }

        /// <summary>
        /// Returns the data layer's answer on whether a cancellation exists for the UUID.
        /// </summary>
        internal static bool ExisteCancelacion(string UUID, DAL33.Fenix33DataClassesDataContext db)
        {
            return DAL33.DE.DataMethods.ExisteCancelacion(UUID, db);
        }
    }
}
