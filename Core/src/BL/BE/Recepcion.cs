/*
 * Turns a received invoice, given as raw XML bytes, into a DAL.Recepcion record and checks it, and
 * wraps data-access calls for stored receptions. ProcesaArchivoRecepcion parses the bytes and
 * reads the root version attribute to pick the 3.2 or 2.2 model. It fills the record and sets its
 * Status from ValidaComprobante, which parses the bytes again and records certificate, seal,
 * schema and namespace checks, plus a folio check for 2.2. Schema errors reach the result through
 * ValidationCallback, which writes into a thread-static result object that ValidaComprobante has
 * to create before it validates. The other methods forward to DAL.DE and turn handled exceptions
 * into fallback values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using Core.DAL;
using Core.DAL.CFD;
using Core.DAL.CFDI;
using Core.Common.ExceptionHandlers;
using System.Xml.Schema;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Security.Cryptography.X509Certificates;

namespace Core.BL.BE
{
    /// <summary>
    /// Static business-layer entry points for receptions. The only state is the per-thread
    /// validation result, which is shared by ValidaComprobante and ValidationCallback.
    /// </summary>
    class Recepcion
    {
        /// <summary>
        /// Each thread gets its own copy, so concurrent validations on different threads do not
        /// overwrite each other's result. XmlDocument.Validate calls ValidationCallback on the
        /// calling thread, which is how that callback finds the object the current call created.
        /// </summary>
        [ThreadStatic]
        private static ResultadoValidacion objResultadoValidacion;

        #region Métodos de Acceso a Datos
        /// <summary>
        /// Forwards to the data layer. If the handler decides not to rethrow, the answer is true,
        /// so a failed lookup reads as an address that is already registered.
        /// </summary>
        internal static bool ExisteCorreoRecepcion(string correo, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.ExisteCorreoRecepcion(correo, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                // The handler decides whether the caught exception goes back up; `throw;` keeps
                // the original stack trace.
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return true;
            }
        }

        /// <summary>
        /// Returns null for any version other than "3.2" or "2.2" and for any exception outside the
        /// seal block: unparsable XML, a missing version attribute, a bad schema entry, an
        /// unreadable XSD or XSLT, or a failed deserialization. Seal failures only mark the seal as
        /// "Invalido"; the other checks still run.
        /// </summary>
        internal static ResultadoValidacion ValidaComprobante(byte[] comprobanteAsBytes, string SATConnection, string xsltPath, string[] xsdPaths)
        {
            try
            {
                MemoryStream ofsTemporal = new MemoryStream();
                ofsTemporal.Write(comprobanteAsBytes, 0, comprobanteAsBytes.Length);
                ofsTemporal.Seek(0, SeekOrigin.Begin);
                XmlDocument xmlDocFactura = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities referenced by
                // the received document.
                xmlDocFactura.XmlResolver = null;
                xmlDocFactura.Load(ofsTemporal);

                string strVersion = xmlDocFactura.DocumentElement.Attributes["version"].Value;
                // The result must exist before Validate runs, because ValidationCallback writes
                // straight into this field.
                objResultadoValidacion = new ResultadoValidacion(strVersion);

                if (strVersion.Equals("3.2"))
                {
                    DAL.CFDI.Comprobante comprobante = new DAL.CFDI.Comprobante();
                    XmlNodeReader objXmlNodeReader1 = new XmlNodeReader(xmlDocFactura.DocumentElement);
                    XmlSerializer objSerializador = new XmlSerializer(comprobante.GetType());

                    comprobante = (DAL.CFDI.Comprobante)objSerializador.Deserialize(objXmlNodeReader1);

                    //Obtiene el sello enviado
                    string strSello = string.Empty;
                    // Looks for the selloCFD attribute of a TimbreFiscalDigital element in the
                    // Complemento. If several match, the last one read wins; if none is found,
                    // strSello keeps its initial value for the comparison further down.
                    if (comprobante.Complemento != null)
                    {
                        foreach (XmlElement item in comprobante.Complemento.Any)
                        {
                            if (item.Name.Equals("tfd:TimbreFiscalDigital"))
                            {
                                foreach (XmlAttribute itemSello in item.Attributes)
                                {
                                    if (itemSello.Name.Equals("selloCFD"))
                                    {
                                        strSello = itemSello.Value;
                                    }
                                }
                            }
                        }
                    }


                    //Borra el nodo de Addenda para poder realizar la validación
                    XmlDocument xmlDocVal = new XmlDocument();
                    // This is the same object as xmlDocFactura, not a copy, so removing the
                    // Addenda changes the parsed document too. The seal transform further down
                    // reads the original bytes, so that change does not reach it.
                    xmlDocVal = xmlDocFactura;
                    XmlNodeList listaNodosAdd = xmlDocVal.GetElementsByTagName("cfdi:Addenda");
                    if (listaNodosAdd.Count > 0)
                    {
                        XmlNode nodoAddenda = listaNodosAdd[0];
                        // Only the first Addenda is removed. RemoveChild needs the node to be a
                        // direct child of the root; otherwise it throws, and the outer catch
                        // returns null.
                        xmlDocVal.DocumentElement.RemoveChild(nodoAddenda);
                    }

                    // The certificate verdict comes from the data layer, using the SAT connection
                    // string with the issuer RFC, the certificate number and the invoice date.
                    objResultadoValidacion._validacionCert = DAL.DE.Certificado.ValidaCertificadoComprobante(SATConnection, comprobante.Emisor.rfc, comprobante.noCertificado, comprobante.fecha);

                    // Compares the invoice's own sello with the selloCFD copied into the stamp,
                    // giving the "Valido"/"Invalido" value of _validacionSellos, which is separate
                    // from the cryptographic _validacionSello below.
                    if (comprobante.sello.Equals(strSello))
                        objResultadoValidacion._validacionSellos = "Valido";
                    else
                        objResultadoValidacion._validacionSellos = "Invalido";

                    // Each entry has the form "targetNamespace,xsdPath", so "ns,file.xsd" adds
                    // file.xsd under "ns". Only the first two comma parts are used. An entry
                    // without a comma throws IndexOutOfRangeException, and the method returns
                    // null.
                    foreach (String strSchemaUrl_Path in xsdPaths)
                    {
                        string strTargetNameSpace = strSchemaUrl_Path.Split(',')[0];
                        string strXsdPath = strSchemaUrl_Path.Split(',')[1];
                        XmlReader schemaReader = XmlReader.Create(strXsdPath);

                        xmlDocVal.Schemas.Add(strTargetNameSpace, schemaReader);
                    }

                    ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationCallback);
                    // Validation errors do not throw here; they go to ValidationCallback, which
                    // clears schemaValidation and collects the messages.
                    xmlDocVal.Validate(eventHandler);

                    /////Validación del Sello////
                    //Uso de Memory streams, Text Encoding y Writers
                    try
                    {
                        // The seal check starts again from the original bytes, so any Addenda is
                        // still in the input to the stylesheet; what goes into the hash depends on
                        // what xsltPath outputs.
                        MemoryStream ms = new MemoryStream(comprobanteAsBytes);
                        Encoding enc = new UTF8Encoding(true);
                        MemoryStream outputStream = new MemoryStream();
                        XmlTextWriter tw = new XmlTextWriter(outputStream, enc);

                        // Crear XSLT Transform, con la ruta para el XSLT: ej : "notaVenta.xslt";
                        XslCompiledTransform xslt = new XslCompiledTransform();
                        xslt.Load(xsltPath);
                        ms.Position = 0;
                        XPathDocument doc = new XPathDocument(XmlReader.Create(ms));
                        xslt.Transform(doc, tw);
                        // Rewinds so the reader starts at the beginning of the transform output. A
                        // StreamReader that detects a byte-order mark skips it, so the BOM written
                        // by UTF8Encoding(true) is not part of str.
                        outputStream.Position = 0;

                        StreamReader fs;
                        fs = new StreamReader(outputStream);

                        string str = fs.ReadToEnd();
                        // Turns escaped entities in the transform output back into literal
                        // characters. &amp; is handled last so that "&amp;lt;" becomes "&lt;"
                        // rather than "<". If it ran first, the &lt; step would turn that text
                        // into "<".
                        str = str.Replace("&quot;", "\"");
                        str = str.Replace("&lt;", "<");
                        str = str.Replace("&gt;", ">");
                        str = str.Replace("&apos;", "'");
                        str = str.Replace("&amp;", "&");



                        // The signer certificate is the base64 certificado attribute of the
                        // invoice itself. The public key cast expects an RSA key that this
                        // provider type can represent; if the cast fails, the catch below marks
                        // the seal as invalid.
                        X509Certificate2 CertificateExisting = new X509Certificate2(Convert.FromBase64String(comprobante.certificado));
                        SHA1CryptoServiceProvider SHAProvider = new SHA1CryptoServiceProvider();

                        RSACryptoServiceProvider RSAProvider;

                        RSAProvider = (RSACryptoServiceProvider)CertificateExisting.PublicKey.Key;

                        // The embedded certificate must be the one whose number the SAT list check above judged.
                        if (Encoding.ASCII.GetString(CertificateExisting.GetSerialNumber().Reverse().ToArray()).Equals(comprobante.noCertificado) && (RSAProvider.VerifyData(Encoding.UTF8.GetBytes(str), SHAProvider, Convert.FromBase64String(comprobante.sello))))
                            objResultadoValidacion._validacionSello = "Valido";
                        else
                            objResultadoValidacion._validacionSello = "Invalido";
                    }
                    catch
                    {
                        // Any failure in the seal block, such as bad base64, a bad certificate, a
                        // missing XSLT or a cast error, marks only this check as "Invalido" and
                        // lets the remaining checks run.
                        objResultadoValidacion._validacionSello = "Invalido";
                    }

                    // The root element's namespace must equal the version 3 CFD namespace for
                    // _validacionNames to be "Valido".
                    if (xmlDocVal.DocumentElement.NamespaceURI.Equals("http://www.sat.gob.mx/cfd/3"))
                        objResultadoValidacion._validacionNames = "Valido";
                    else
                        objResultadoValidacion._validacionNames = "Invalido";

                    // For version 3.2 no folio check is made, so _validacionFolio keeps whatever
                    // the result's constructor gave it.
                    return objResultadoValidacion;
                }
                else if (strVersion.Equals("2.2"))
                {
                    DAL.CFD.Comprobante comprobante = new DAL.CFD.Comprobante();
                    XmlNodeReader objXmlNodeReader1 = new XmlNodeReader(xmlDocFactura.DocumentElement);
                    XmlSerializer objSerializador = new XmlSerializer(comprobante.GetType());

                    comprobante = (DAL.CFD.Comprobante)objSerializador.Deserialize(objXmlNodeReader1);

                    //Borra el nodo de Addenda para poder realizar la validación
                    XmlDocument xmlDocVal = new XmlDocument();
                    xmlDocVal = xmlDocFactura;
                    // The CFD 2.2 Addenda is matched by its unprefixed tag name. As in the 3.2
                    // branch, only the first match is removed, and it has to be a direct child of
                    // the root.
                    XmlNodeList listaNodosAdd = xmlDocVal.GetElementsByTagName("Addenda");
                    if (listaNodosAdd.Count > 0)
                    {
                        XmlNode nodoAddenda = listaNodosAdd[0];
                        xmlDocVal.DocumentElement.RemoveChild(nodoAddenda);
                    }

                    // This branch has no stamp, so _validacionSellos is never set here; only the
                    // certificate, cryptographic seal, schema, namespace and folio results are
                    // filled.
                    objResultadoValidacion._validacionCert = DAL.DE.Certificado.ValidaCertificadoComprobante(SATConnection, comprobante.Emisor.rfc, comprobante.noCertificado, comprobante.fecha);

                    foreach (String strSchemaUrl_Path in xsdPaths)
                    {
                        string strTargetNameSpace = strSchemaUrl_Path.Split(',')[0];
                        string strXsdPath = strSchemaUrl_Path.Split(',')[1];
                        XmlReader schemaReader = XmlReader.Create(strXsdPath);

                        xmlDocVal.Schemas.Add(strTargetNameSpace, schemaReader);
                    }

                    ValidationEventHandler eventHandler = new ValidationEventHandler(ValidationCallback);
                    xmlDocVal.Validate(eventHandler);

                    /////Validación del Sello////
                    //Uso de Memory streams, Text Encoding y Writers
                    try
                    {
                        MemoryStream ms = new MemoryStream(comprobanteAsBytes);
                        // Unlike the 3.2 branch, no byte-order mark is written, and only &amp; is
                        // turned back into "&" before hashing.
                        Encoding enc = new UTF8Encoding(false);
                        MemoryStream outputStream = new MemoryStream();
                        XmlTextWriter tw = new XmlTextWriter(outputStream, enc);

                        // Crear XSLT Transform, con la ruta para el XSLT: ej : "notaVenta.xslt";
                        XslCompiledTransform xslt = new XslCompiledTransform();
                        xslt.Load(xsltPath);
                        ms.Position = 0;
                        XPathDocument doc = new XPathDocument(XmlReader.Create(ms));
                        xslt.Transform(doc, tw);
                        outputStream.Position = 0;

                        StreamReader fs;
                        fs = new StreamReader(outputStream);

                        string str = fs.ReadToEnd();
                        str = str.Replace("&amp;", "&");

                        X509Certificate2 CertificateExisting = new X509Certificate2(Convert.FromBase64String(comprobante.certificado));
                        SHA1CryptoServiceProvider SHAProvider = new SHA1CryptoServiceProvider();

                        RSACryptoServiceProvider RSAProvider;

                        RSAProvider = (RSACryptoServiceProvider)CertificateExisting.PublicKey.Key;

                        // Same test as in 3.2. The certificate serial bytes, which .NET returns in
                        // little-endian order, are reversed and read as ASCII so they can be
                        // compared with noCertificado. Then the SHA-1 RSA signature over the UTF-8
                        // bytes of the transformed text is verified against the base64 sello.
                        if (Encoding.ASCII.GetString(CertificateExisting.GetSerialNumber().Reverse().ToArray()).Equals(comprobante.noCertificado) && (RSAProvider.VerifyData(Encoding.UTF8.GetBytes(str.ToCharArray()), SHAProvider, Convert.FromBase64String(comprobante.sello))))
                            objResultadoValidacion._validacionSello = "Valido";
                        else
                            objResultadoValidacion._validacionSello = "Invalido";
                    }
                    catch
                    {
                        objResultadoValidacion._validacionSello = "Invalido";
                    }

                    // The root namespace must equal the version 2 CFD namespace.
                    if (xmlDocVal.DocumentElement.NamespaceURI.Equals("http://www.sat.gob.mx/cfd/2"))
                        objResultadoValidacion._validacionNames = "Valido";
                    else
                        objResultadoValidacion._validacionNames = "Invalido";

                    // A missing serie is sent to the folio query as an empty string rather than
                    // null.
                    string strSerie = "";
                    if (comprobante.serie != null)
                    {
                        strSerie = comprobante.serie;
                    }

                    // Goes to the data layer directly rather than through this class's
                    // ValidaFolioComprobante wrapper, so a failure here reaches the outer catch
                    // and returns null for the whole validation.
                    objResultadoValidacion._validacionFolio = DAL.DE.Recepcion.ValidaFolioComprobante(SATConnection, comprobante.Emisor.rfc, strSerie, comprobante.noAprobacion, comprobante.anoAprobacion, comprobante.folio);

                    return objResultadoValidacion;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Called by XmlDocument.Validate for each schema issue. It depends on
        /// objResultadoValidacion having been set on this thread by ValidaComprobante. Only errors
        /// count: each one clears schemaValidation and adds its message after a space. An error
        /// with no message replaces all text collected so far with a fixed note. Warnings are
        /// ignored.
        /// </summary>
        public static void ValidationCallback(object sender, ValidationEventArgs e)
        {
            switch (e.Severity)
            {
                case XmlSeverityType.Error:
                    objResultadoValidacion.schemaValidation = false;
                    if (e.Message != null)
                    {
                        objResultadoValidacion.schemaMessage = objResultadoValidacion.schemaMessage + " " + e.Message;
                    }
                    else
                    {
                        objResultadoValidacion.schemaMessage = "Error de esquema indefinido";
                    }
                    break;
                case XmlSeverityType.Warning:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds an unsaved DAL.Recepcion from the invoice bytes plus optional mail metadata. It
        /// returns null for unsupported versions or any parse error. The bytes are parsed here and
        /// again inside ValidaComprobante, so the Addenda removal during validation does not affect
        /// the Xml stored in the record.
        /// </summary>
        internal static DAL.Recepcion ProcesaArchivoRecepcion(byte[] comprobanteAsBytes, string satConnection, string xsltPath, string[] xsdPaths, string rfc = null, short idSucursal = 0, string idMensaje = null, string asunto = null, string mensaje = null)
        {
            try
            {
                MemoryStream ofsTemporal = new MemoryStream();
                ofsTemporal.Write(comprobanteAsBytes, 0, comprobanteAsBytes.Length);
                ofsTemporal.Seek(0, SeekOrigin.Begin);
                XmlDocument xmlDocFactura = new XmlDocument();
                xmlDocFactura.XmlResolver = null;
                xmlDocFactura.Load(ofsTemporal);

                string strVersion = xmlDocFactura.DocumentElement.Attributes["version"].Value;

                if (strVersion.Equals("3.2"))
                {
                    DAL.CFDI.Comprobante comprobante = new DAL.CFDI.Comprobante();
                    XmlNodeReader objXmlNodeReader1 = new XmlNodeReader(xmlDocFactura.DocumentElement);
                    XmlSerializer objSerializador = new XmlSerializer(comprobante.GetType());

                    comprobante = (DAL.CFDI.Comprobante)objSerializador.Deserialize(objXmlNodeReader1);

                    // Only the 3.2 branch trims these. Message text is cut to 500 characters and
                    // the subject to 100, e.g. a 650-character message keeps its first 500.
                    if (mensaje != null)
                    {
                        if (mensaje.Length > 500)
                        {
                            mensaje = mensaje.Substring(0, 500);
                        }
                    }

                    if (asunto != null)
                    {
                        if (asunto.Length > 100)
                        {
                            asunto = asunto.Substring(0, 100);
                        }
                    }

                    DAL.Recepcion entRecepcion = new DAL.Recepcion();
                    entRecepcion.RFC = rfc != null ? rfc : "";
                    // Both branches give the same value: a zero idSucursal is stored as 0.
                    entRecepcion.IDSucursal = idSucursal != 0 ? idSucursal : short.Parse("0");
                    // With no message id, a new GUID string is used, so every call without one
                    // gets a different id.
                    entRecepcion.IdMensaje = idMensaje != null ? idMensaje : Guid.NewGuid().ToString();
                    entRecepcion.Asunto = asunto != null ? asunto : "Sin Asunto";
                    entRecepcion.Mensaje = mensaje != null ? mensaje : "Sin Contenido";
                    entRecepcion.Version = comprobante.version;
                    entRecepcion.Fecha = comprobante.fecha;
                    // The 3.2 branch stores an empty string for a missing issuer or receiver name;
                    // the 2.2 branch below copies the value as it is.
                    entRecepcion.Emisor = comprobante.Emisor.nombre != null ? comprobante.Emisor.nombre : "";
                    entRecepcion.Receptor = comprobante.Receptor.nombre != null ? comprobante.Receptor.nombre : "";
                    entRecepcion.Total = comprobante.total;
                    // Stores the whole parsed document as an XElement, Addenda included, next to
                    // the raw bytes in Archivo.
                    entRecepcion.Xml = System.Xml.Linq.XElement.Load(new XmlNodeReader(xmlDocFactura));
                    entRecepcion.Archivo = comprobanteAsBytes;
                    entRecepcion.Pagado = false;
                    // Status is the overall esValido flag of the validation. When
                    // ValidaComprobante returns null (unsupported version or an exception), the
                    // null-conditional chain yields false.
                    entRecepcion.Status = ValidaComprobante(comprobanteAsBytes, satConnection, xsltPath, xsdPaths)?.esValido ?? false;
                    entRecepcion.FechaModificacion = DateTime.Now;

                    return entRecepcion;
                }
                else if (strVersion.Equals("2.2"))
                {
                    DAL.CFD.Comprobante comprobante = new DAL.CFD.Comprobante();
                    XmlNodeReader objXmlNodeReader1 = new XmlNodeReader(xmlDocFactura.DocumentElement);
                    XmlSerializer objSerializador = new XmlSerializer(comprobante.GetType());

                    // The 2.2 branch does not trim the subject or message, so values longer than
                    // the 3.2 limits pass through unchanged.
                    comprobante = (DAL.CFD.Comprobante)objSerializador.Deserialize(objXmlNodeReader1);

                    DAL.Recepcion entRecepcion = new DAL.Recepcion();
                    entRecepcion.RFC = rfc != null ? rfc : "";
                    entRecepcion.IDSucursal = idSucursal != 0 ? idSucursal : short.Parse("0");
                    entRecepcion.IdMensaje = idMensaje != null ? idMensaje : Guid.NewGuid().ToString();
                    entRecepcion.Asunto = asunto != null ? asunto : "Sin Asunto";
                    entRecepcion.Mensaje = mensaje != null ? mensaje : "Sin Contenido";
                    entRecepcion.Version = comprobante.version;
                    entRecepcion.Fecha = comprobante.fecha;
                    entRecepcion.Emisor = comprobante.Emisor.nombre;
                    entRecepcion.Receptor = comprobante.Receptor.nombre;
                    entRecepcion.Total = comprobante.total;
                    entRecepcion.Xml = System.Xml.Linq.XElement.Load(new XmlNodeReader(xmlDocFactura));
                    entRecepcion.Archivo = comprobanteAsBytes;
                    entRecepcion.Pagado = false;
                    entRecepcion.Status = ValidaComprobante(comprobanteAsBytes, satConnection, xsltPath, xsdPaths)?.esValido ?? false;
                    entRecepcion.FechaModificacion = DateTime.Now;

                    return entRecepcion;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception)
            {
                return null;
            }  
        }

        /// <summary>
        /// Forwards the folio query to the data layer. If the handler does not rethrow, the folio
        /// counts as "Invalido".
        /// </summary>
        internal static string ValidaFolioComprobante(string connectionString, string rfc, string serie, string noAprobacion, string anoAprobacion, string folio)
        {
            try
            {
                return DAL.DE.Recepcion.ValidaFolioComprobante(connectionString, rfc, serie, noAprobacion, anoAprobacion, folio);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return "Invalido";
            }
        }

        /// <summary>
        /// Marks a stored reception as paid through the data layer. The rfc, branch, message id and
        /// reception id identify the row; the result is false when the handler swallows an
        /// exception.
        /// </summary>
        internal static bool RegistraPagoRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.RegistraPagoRecepcion(rfc, idSucursal, idMensaje, idRecepcion, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Deletes the matching reception through the data layer, using the same four keys as the
        /// other per-reception calls; false after a swallowed exception.
        /// </summary>
        internal static bool EliminaRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.EliminaRecepcion(rfc, idSucursal, idMensaje, idRecepcion, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns the stored invoice XML for the keyed reception, or null after a swallowed
        /// exception.
        /// </summary>
        internal static XElement ObtieneXmlRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.ObtieneXmlRecepcion(rfc, idSucursal, idMensaje, idRecepcion, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the PDF bytes stored for the keyed reception, or null after a swallowed
        /// exception.
        /// </summary>
        internal static byte[] ObtienePdfRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.ObtienePdfRecepcion(rfc, idSucursal, idMensaje, idRecepcion, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Returns the original invoice bytes, the Archivo value set in ProcesaArchivoRecepcion, or
        /// null after a swallowed exception.
        /// </summary>
        internal static byte[] ObtieneArchivoRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.ObtieneArchivoRecepcion(rfc, idSucursal, idMensaje, idRecepcion, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Lists the receptions for an RFC and branch as a non-generic sequence shaped by the data
        /// layer; null after a swallowed exception.
        /// </summary>
        internal static IEnumerable ObtieneComprobantesRecepcion(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.ObtieneComprobantesRecepcion(rfc, idSucursal, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return null;
            }
        }

        /// <summary>
        /// Saves a record, typically one built by ProcesaArchivoRecepcion, through the given data
        /// context; false after a swallowed exception.
        /// </summary>
        internal static bool InsertaRecepcion(DAL.Recepcion entRecepcion, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.InsertaRecepcion(entRecepcion, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }

        /// <summary>
        /// Checks through the data layer whether a reception with this id is already stored. The
        /// fallback after a swallowed exception is false, unlike ExisteCorreoRecepcion, whose
        /// fallback is true.
        /// </summary>
        internal static bool ExisteRecepcion(string id, FenixDataClassesDataContext db)
        {
            try
            {
                return DAL.DE.Recepcion.ExisteRecepcion(id, db);
            }
            catch (Exception ex)
            {
                bool rethrow = false;
                rethrow = BusinessLogicExceptionHandler.HandleException(ref ex);
                if (rethrow)
                {
                    throw;
                }

                return false;
            }
        }
        #endregion Métodos de Acceso a Datos
    }
}
