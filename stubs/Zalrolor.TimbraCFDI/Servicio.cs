// Stand-in for the maker's stamping SDK (Zalrolor.TimbraCFDI) and the PAC stamping service behind it,
// which can't be had here: this class does the service's work locally. Its state (issuers' certificates
// and keys, stamp balances, stamped documents and their SAT status) lives in the folder named by the
// TIMBRACFDI_DATA environment variable, by default TimbraCFDI under the user's local application data.
// Its test environment also knows the SAT test issuer IIA040805DZ4, whose test certificate and key
// (made with openssl, key password 12345678a) are kept under Pruebas and built into the assembly.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using QRCoder;

namespace Zalrolor.TimbraCFDI
{
    internal class Servicio
    {
        internal const string NsCfdi40 = "http://www.sat.gob.mx/cfd/4", NsCfdi33 = "http://www.sat.gob.mx/cfd/3",
            NsRetenciones = "http://www.sat.gob.mx/esquemas/retencionpago/2", NsTfd = "http://www.sat.gob.mx/TimbreFiscalDigital",
            NsXsi = "http://www.w3.org/2001/XMLSchema-instance";
        const string RfcProveedor = "AAA010101AAA", Vigente = "Vigente", Cancelado = "Cancelado", EnProceso = "En proceso";
        const string EmisorPruebas = "IIA040805DZ4", ContrasenaPruebas = "12345678a";
        static readonly object candado = new object();
        static readonly CultureInfo inv = CultureInfo.InvariantCulture;
        readonly bool pruebas;
        string usuario;

        internal Servicio(bool ambienteProductivo) { pruebas = !ambienteProductivo; }

        internal void EstableceCredenciales(string usuarioIntegrador) { usuario = usuarioIntegrador; }

        // ---------- folder, records ----------

        static string Carpeta(params string[] partes)
        {
            string raiz = Environment.GetEnvironmentVariable("TIMBRACFDI_DATA");
            if (string.IsNullOrWhiteSpace(raiz))
                raiz = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TimbraCFDI");
            string carpeta = Path.Combine(new[] { raiz }.Concat(partes).ToArray());
            Directory.CreateDirectory(carpeta);
            return carpeta;
        }

        static string Rfc(string rfc) { return (rfc ?? "").Trim().ToUpperInvariant(); }

        static string ArchivoXml(string uuid) { return Path.Combine(Carpeta("comprobantes"), uuid + ".xml"); }

        /// <summary>The kept record of a document (type, issuer, receiver, total, stamping date, SAT state), or null.</summary>
        static Dictionary<string, string> Registro(string uuid)
        {
            uuid = (uuid ?? "").Trim().ToUpperInvariant();
            Guid g;
            string archivo = Path.Combine(Carpeta("comprobantes"), uuid + ".txt");
            if (!Guid.TryParse(uuid, out g) || !File.Exists(archivo)) return null;
            var reg = File.ReadAllLines(archivo).Where(l => l.Contains('=')).ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
            reg["UUID"] = uuid;
            // A request the receiver leaves unanswered for 72 hours cancels the document.
            if (reg["EstatusCancelacion"] == EnProceso && DateTime.Now - Fecha(reg["FechaSolicitud"]) > TimeSpan.FromHours(72))
            {
                reg["Estado"] = Cancelado;
                reg["EstatusCancelacion"] = "Plazo vencido";
                GuardaRegistro(reg);
            }
            return reg;
        }

        static IEnumerable<Dictionary<string, string>> Registros()
        {
            return Directory.GetFiles(Carpeta("comprobantes"), "*.txt").Select(a => Registro(Path.GetFileNameWithoutExtension(a))).Where(r => r != null);
        }

        static void GuardaRegistro(Dictionary<string, string> reg)
        {
            File.WriteAllLines(Path.Combine(Carpeta("comprobantes"), reg["UUID"] + ".txt"), reg.Where(p => p.Key != "UUID").Select(p => p.Key + "=" + p.Value));
        }

        static DateTime Fecha(string texto)
        {
            DateTime f;
            return DateTime.TryParseExact(texto ?? "", "yyyy-MM-ddTHH:mm:ss", inv, DateTimeStyles.None, out f) ? f : DateTime.MinValue;
        }

        static string Ahora() { return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss", inv); }

        static int[] Saldo(string rfc)
        {
            string archivo = Path.Combine(Carpeta("emisores", rfc), "timbres.txt");
            return File.Exists(archivo) ? File.ReadAllText(archivo).Split(' ').Select(int.Parse).ToArray() : new[] { 0, 0 };
        }

        static void GuardaSaldo(string rfc, int[] saldo)
        {
            File.WriteAllText(Path.Combine(Carpeta("emisores", rfc), "timbres.txt"), saldo[0] + " " + saldo[1]);
        }

        // ---------- calls ----------

        /// <summary>Refuses a call without credentials; a failure inside becomes an unsuccessful result.</summary>
        T Ejecuta<T>(Func<T> accion) where T : Resultado, new()
        {
            if (string.IsNullOrWhiteSpace(usuario))
                return Falla<T>("No se han establecido las credenciales del usuario integrador");
            try
            {
                lock (candado) return accion();
            }
            catch (Exception ex)
            {
                T r = Falla<T>(ex.Message);
                if (r is ResultadoTimbre t) t.DescripcionInterna = ex.ToString();
                return r;
            }
        }

        static T Falla<T>(string descripcion, string numeroError = null) where T : Resultado, new()
        {
            T r = new T { Exitoso = false, Descripcion = descripcion };
            if (r is ResultadoCancelacion c) c.NumeroError = numeroError;
            return r;
        }

        internal ResultadoRegistro RegistraEmisor(string rfc, string rutaCer, string rutaKey, string password)
        {
            return Ejecuta(() =>
            {
                rfc = Rfc(rfc);
                var cer = new X509CertificateParser().ReadCertificate(File.ReadAllBytes(rutaCer));
                if (cer == null) return Falla<ResultadoRegistro>("El archivo del certificado no es válido");
                AsymmetricKeyParameter llave;
                try { llave = PrivateKeyFactory.DecryptKey((password ?? "").ToCharArray(), File.ReadAllBytes(rutaKey)); }
                catch (Exception) { return Falla<ResultadoRegistro>("La contraseña de la llave privada es incorrecta o la llave no es válida"); }
                if (!(llave is RsaKeyParameters privada) || !(cer.GetPublicKey() is RsaKeyParameters publica) || !privada.Modulus.Equals(publica.Modulus))
                    return Falla<ResultadoRegistro>("La llave privada no corresponde al certificado");
                // SAT certificates carry the RFC in the subject (x500UniqueIdentifier, e.g. "RFC / RFC del representante").
                if (rfc == "" || !cer.SubjectDN.GetValueList().Cast<object>().Any(v => v.ToString().ToUpperInvariant().Split(new[] { '/', ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).Contains(rfc)))
                    return Falla<ResultadoRegistro>("El certificado no pertenece al RFC " + rfc);
                string carpeta = Carpeta("emisores", rfc);
                File.WriteAllBytes(Path.Combine(carpeta, "certificado.cer"), cer.GetEncoded());
                File.WriteAllBytes(Path.Combine(carpeta, "llave.key"), PrivateKeyInfoFactory.CreatePrivateKeyInfo(llave).GetDerEncoded());
                return new ResultadoRegistro { Exitoso = true, Descripcion = "Emisor " + rfc + " registrado con el certificado " + NoCertificado(cer) };
            });
        }

        internal ResultadoAsignaTimbres AsignaTimbresEmisor(string rfc, short numeroTimbres)
        {
            return Ejecuta(() =>
            {
                rfc = Rfc(rfc);
                if (!Regex.IsMatch(rfc, "^[A-ZÑ&]{3,4}[0-9]{6}[A-Z0-9]{3}$")) return Falla<ResultadoAsignaTimbres>("El RFC " + rfc + " no es válido");
                if (numeroTimbres <= 0) return Falla<ResultadoAsignaTimbres>("El número de timbres debe ser mayor a cero");
                int[] saldo = Saldo(rfc);
                saldo[0] += numeroTimbres;
                GuardaSaldo(rfc, saldo);
                return new ResultadoAsignaTimbres { Exitoso = true, Descripcion = numeroTimbres + " timbres asignados a " + rfc + "; disponibles: " + (saldo[0] - saldo[1]) };
            });
        }

        internal ResultadoConsultaTimbres ObtieneTimbresDisponibles(string rfc)
        {
            return Ejecuta(() =>
            {
                int[] saldo = Saldo(Rfc(rfc));
                return new ResultadoConsultaTimbres { Exitoso = true, Descripcion = "Consulta exitosa", Asignados = saldo[0], Consumidos = saldo[1], Disponibles = saldo[0] - saldo[1] };
            });
        }

        /// <summary>Seals an unsealed CFDI or retention receipt with its issuer's certificate, and stamps it.</summary>
        internal ResultadoTimbre Timbra(Func<XmlDocument> documento, bool retencion)
        {
            return Ejecuta(() =>
            {
                XmlDocument doc = documento();
                XmlElement raiz = doc.DocumentElement;
                if (raiz == null || (retencion ? raiz.LocalName != "Retenciones" || raiz.NamespaceURI != NsRetenciones
                                               : raiz.LocalName != "Comprobante" || (raiz.NamespaceURI != NsCfdi40 && raiz.NamespaceURI != NsCfdi33)))
                    return Falla<ResultadoTimbre>(retencion ? "El documento no es un comprobante de retenciones 2.0" : "El documento no es un CFDI");
                if (doc.GetElementsByTagName("TimbreFiscalDigital", NsTfd).Count > 0)
                    return Falla<ResultadoTimbre>("307 - El comprobante ya contiene un timbre fiscal digital");
                string rfc = Rfc(Hijo(raiz, "Emisor")?.GetAttribute(retencion ? "RfcE" : N(raiz, "Rfc")));
                if (rfc == "") return Falla<ResultadoTimbre>("El comprobante no tiene el RFC del emisor");
                int[] saldo = Saldo(rfc);
                if (saldo[0] - saldo[1] <= 0) return Falla<ResultadoTimbre>("El emisor " + rfc + " no tiene timbres disponibles");

                // A document that arrives sealed keeps its issuer's seal.
                if (raiz.GetAttribute(N(raiz, "Sello")) == "")
                {
                    var csd = Csd(rfc);
                    if (csd == null) return Falla<ResultadoTimbre>("El comprobante no está sellado y el emisor " + rfc + " no tiene un certificado registrado para sellarlo");
                    raiz.RemoveAttribute(N(raiz, "Sello"));
                    raiz.SetAttribute(N(raiz, "NoCertificado"), NoCertificado(csd.Item1));
                    raiz.SetAttribute(N(raiz, "Certificado"), Convert.ToBase64String(csd.Item1.GetEncoded()));
                    raiz.SetAttribute(N(raiz, "Sello"), Firma(csd.Item2, CadenaOriginal(raiz)));
                }

                var pac = Proveedor();
                string uuid = Guid.NewGuid().ToString().ToUpperInvariant(), fecha = Ahora();
                XmlElement tfd = doc.CreateElement("tfd", "TimbreFiscalDigital", NsTfd);
                XmlAttribute esquema = doc.CreateAttribute("xsi", "schemaLocation", NsXsi);
                // A CFDI 3.2 takes the timbre 1.0 (lowercase names, no RfcProvCertif).
                bool v32 = N(raiz, "Version") == "version";
                esquema.Value = NsTfd + " http://www.sat.gob.mx/sitio_internet/cfd/TimbreFiscalDigital/TimbreFiscalDigital" + (v32 ? "" : "v11") + ".xsd";
                tfd.SetAttributeNode(esquema);
                tfd.SetAttribute(v32 ? "version" : "Version", v32 ? "1.0" : "1.1");
                tfd.SetAttribute("UUID", uuid);
                tfd.SetAttribute("FechaTimbrado", fecha);
                if (!v32) tfd.SetAttribute("RfcProvCertif", RfcProveedor);
                tfd.SetAttribute(N(tfd, "SelloCFD"), raiz.GetAttribute(N(raiz, "Sello")));
                tfd.SetAttribute(N(tfd, "NoCertificadoSAT"), pac.Item2);
                tfd.SetAttribute(N(tfd, "SelloSAT"), Firma(pac.Item1, CadenaTimbre(tfd)));
                XmlNode complemento = Hijo(raiz, "Complemento") ?? raiz.InsertBefore(doc.CreateElement(raiz.Prefix, "Complemento", raiz.NamespaceURI), Hijo(raiz, "Addenda"));
                complemento.AppendChild(tfd);

                saldo[1]++;
                GuardaSaldo(rfc, saldo);
                string xml = Texto(doc);
                File.WriteAllText(ArchivoXml(uuid), xml, new UTF8Encoding(false));
                GuardaRegistro(new Dictionary<string, string>
                {
                    ["UUID"] = uuid, ["Tipo"] = retencion ? "Retencion" : "CFDI", ["RfcEmisor"] = rfc,
                    ["RfcReceptor"] = Receptor(raiz), ["Total"] = Total(raiz), ["FechaTimbrado"] = fecha,
                    ["Estado"] = Vigente, ["EstatusCancelacion"] = "", ["FechaSolicitud"] = "", ["Motivo"] = "", ["FolioSustitucion"] = ""
                });
                var r = new ResultadoTimbre { Exitoso = true, Descripcion = "Comprobante timbrado correctamente" };
                Llena(r, xml);
                return r;
            });
        }

        /// <summary>The issuer's registered certificate and key; in the test environment, the SAT test issuer's kept here; else null.</summary>
        Tuple<X509Certificate, AsymmetricKeyParameter> Csd(string rfc)
        {
            string carpeta = Carpeta("emisores", rfc);
            if (File.Exists(Path.Combine(carpeta, "certificado.cer")))
                return Tuple.Create(new X509CertificateParser().ReadCertificate(File.ReadAllBytes(Path.Combine(carpeta, "certificado.cer"))),
                    PrivateKeyFactory.CreateKey(File.ReadAllBytes(Path.Combine(carpeta, "llave.key"))));
            if (!pruebas || rfc != EmisorPruebas) return null;
            var ensamblado = typeof(Servicio).Assembly;
            using (Stream cer = ensamblado.GetManifestResourceStream("Zalrolor.TimbraCFDI.Pruebas." + rfc + ".publicCer.cer"))
            using (Stream llave = ensamblado.GetManifestResourceStream("Zalrolor.TimbraCFDI.Pruebas." + rfc + ".publicKey.key"))
                return Tuple.Create(new X509CertificateParser().ReadCertificate(cer), PrivateKeyFactory.DecryptKey(ContrasenaPruebas.ToCharArray(), llave));
        }

        internal ResultadoConsulta Obtiene(string rfc, string uuid, bool retencion)
        {
            return Ejecuta(() =>
            {
                var reg = Registro(uuid);
                if (reg == null || reg["Tipo"] != (retencion ? "Retencion" : "CFDI") || reg["RfcEmisor"] != Rfc(rfc) || !File.Exists(ArchivoXml(reg["UUID"])))
                    return Falla<ResultadoConsulta>("No se encontró el " + (retencion ? "comprobante de retenciones " : "CFDI ") + uuid + " del emisor " + Rfc(rfc));
                var r = new ResultadoConsulta { Exitoso = true, Descripcion = "Consulta exitosa" };
                Llena(r, File.ReadAllText(ArchivoXml(reg["UUID"])));
                return r;
            });
        }

        /// <summary>
        /// Cancels a document, or leaves the request pending the receiver's consent. externo: a document
        /// that may have been stamped elsewhere, identified by receiver RFC and total.
        /// </summary>
        internal T Cancela<T>(string rfc, string uuid, string motivo, string folioSustitucion, string tipo, bool externo = false, string rfcReceptor = null, decimal total = 0) where T : ResultadoCancelacion, new()
        {
            return Ejecuta(() =>
            {
                rfc = Rfc(rfc);
                uuid = (uuid ?? "").Trim().ToUpperInvariant();
                Guid g;
                if (!Guid.TryParse(uuid, out g)) return Falla<T>("El folio fiscal " + uuid + " no es válido", "205");
                if (!new[] { "01", "02", "03", "04" }.Contains(motivo)) return Falla<T>("El motivo de cancelación " + motivo + " no es válido", "301");
                if (motivo == "01" && !Guid.TryParse((folioSustitucion ?? "").Trim(), out g))
                    return Falla<T>("El motivo 01 requiere el folio fiscal que sustituye al cancelado", "301");
                var reg = Registro(uuid);
                if (externo && reg == null)
                    reg = new Dictionary<string, string>
                    {
                        ["UUID"] = uuid, ["Tipo"] = "Externo", ["RfcEmisor"] = rfc, ["RfcReceptor"] = Rfc(rfcReceptor), ["Total"] = total.ToString(inv),
                        ["FechaTimbrado"] = "", ["Estado"] = Vigente, ["EstatusCancelacion"] = "", ["FechaSolicitud"] = ""
                    };
                if (reg == null || (!externo && reg["Tipo"] != tipo)) return Falla<T>("205 - UUID " + uuid + " no existe", "205");
                if (reg["RfcEmisor"] != rfc) return Falla<T>("203 - UUID " + uuid + " no corresponde al emisor " + rfc, "203");
                if (externo && (reg["RfcReceptor"] != Rfc(rfcReceptor) || decimal.Parse(reg["Total"], inv) != total))
                    return Falla<T>("205 - El RFC receptor o el total no corresponden al UUID " + uuid, "205");
                if (reg["Estado"] == Cancelado) return Falla<T>("202 - UUID " + uuid + " Previamente cancelado", "202");
                string descripcion;
                if (reg["EstatusCancelacion"] == EnProceso)
                    descripcion = "La solicitud de cancelación ya está en espera de la respuesta del receptor";
                else
                {
                    reg["Motivo"] = motivo;
                    reg["FolioSustitucion"] = (folioSustitucion ?? "").Trim().ToUpperInvariant();
                    reg["FechaSolicitud"] = Ahora();
                    if (SinAceptacion(reg))
                    {
                        reg["Estado"] = Cancelado;
                        reg["EstatusCancelacion"] = "Cancelado sin aceptación";
                        descripcion = "UUID " + uuid + " cancelado";
                    }
                    else
                    {
                        reg["EstatusCancelacion"] = EnProceso;
                        descripcion = "Solicitud de cancelación enviada; en espera de la aceptación del receptor " + reg["RfcReceptor"];
                    }
                    GuardaRegistro(reg);
                }
                T r = new T { Exitoso = true, Descripcion = descripcion, NumeroError = "201" };
                if (r is ResultadoCancelacionAck ack)
                    ack.Xml = new XElement(XName.Get("Acuse", "http://cancelacfd.sat.gob.mx"), new XAttribute("Fecha", reg["FechaSolicitud"]), new XAttribute("RfcEmisor", rfc),
                        new XElement(XName.Get("Folios", "http://cancelacfd.sat.gob.mx"),
                            new XElement(XName.Get("UUID", "http://cancelacfd.sat.gob.mx"), uuid),
                            new XElement(XName.Get("EstatusUUID", "http://cancelacfd.sat.gob.mx"), "201"),
                            new XElement(XName.Get("EstatusCancelacion", "http://cancelacfd.sat.gob.mx"), reg["EstatusCancelacion"]))).ToString();
                return r;
            });
        }

        /// <summary>SAT's rule: no consent needed under 1,000, for the generic RFCs, for retentions and within 24 hours of stamping.</summary>
        static bool SinAceptacion(Dictionary<string, string> reg)
        {
            return reg["Tipo"] == "Retencion" || decimal.Parse(reg["Total"], inv) < 1000m
                || reg["RfcReceptor"] == "XAXX010101000" || reg["RfcReceptor"] == "XEXX010101000"
                || DateTime.Now - Fecha(reg["FechaTimbrado"]) < TimeSpan.FromHours(24);
        }

        internal ResultadoConsultaPeticionesPendientesCFDI PeticionesPendientes(string rfcReceptor)
        {
            return Ejecuta(() => new ResultadoConsultaPeticionesPendientesCFDI
            {
                Exitoso = true,
                Descripcion = "Consulta exitosa",
                Peticiones = Registros().Where(r => r["EstatusCancelacion"] == EnProceso && r["RfcReceptor"] == Rfc(rfcReceptor)).Select(r => r["UUID"]).ToArray()
            });
        }

        internal ResultadoAceptaRechazaCFDI AceptaRechaza(string rfcReceptor, string uuid, bool aceptar)
        {
            return Ejecuta(() =>
            {
                var reg = Registro(uuid);
                if (reg == null || reg["RfcReceptor"] != Rfc(rfcReceptor) || reg["EstatusCancelacion"] != EnProceso)
                    return Falla<ResultadoAceptaRechazaCFDI>("No hay una solicitud de cancelación pendiente del UUID " + uuid + " para el receptor " + Rfc(rfcReceptor));
                reg["EstatusCancelacion"] = aceptar ? "Cancelado con aceptación" : "Solicitud rechazada";
                if (aceptar) reg["Estado"] = Cancelado;
                GuardaRegistro(reg);
                return new ResultadoAceptaRechazaCFDI { Exitoso = true, Descripcion = aceptar ? "Cancelación aceptada: UUID " + reg["UUID"] + " cancelado" : "Cancelación rechazada: UUID " + reg["UUID"] + " sigue vigente" };
            });
        }

        /// <summary>The SAT status query; externo also checks issuer, receiver and total.</summary>
        internal T Estatus<T>(string uuid, bool externo, string rfcEmisor = null, string rfcReceptor = null, decimal total = 0) where T : ResultadoConsultaEstatusSAT, new()
        {
            return Ejecuta(() =>
            {
                var reg = Registro(uuid);
                if (reg != null && externo && (reg["RfcEmisor"] != Rfc(rfcEmisor) || reg["RfcReceptor"] != Rfc(rfcReceptor) || decimal.Parse(reg["Total"], inv) != total))
                    reg = null;
                T r = new T
                {
                    Exitoso = true,
                    CodigoEstatusSat = reg != null ? "S - Comprobante obtenido satisfactoriamente." : "N - 602: Comprobante no encontrado.",
                    EstadoSat = reg != null ? reg["Estado"] : "No Encontrado",
                    EstadoCancelacion = reg == null ? "" : reg["Estado"] == Cancelado ? "No cancelable" : SinAceptacion(reg) ? "Cancelable sin aceptación" : "Cancelable con aceptación",
                    EstatusCancelacionSat = reg != null ? reg["EstatusCancelacion"] : "",
                    EFOSSat = reg != null ? "200" : ""
                };
                r.Descripcion = r.CodigoEstatusSat;
                r.Xml = new XElement("Acuse", new XElement("CodigoEstatus", r.CodigoEstatusSat), new XElement("EsCancelable", r.EstadoCancelacion),
                    new XElement("Estado", r.EstadoSat), new XElement("EstatusCancelacion", r.EstatusCancelacionSat), new XElement("ValidacionEFOS", r.EFOSSat)).ToString();
                return r;
            });
        }

        /// <summary>Parents: kept documents whose CfdiRelacionados name the UUID; children: the documents it names.</summary>
        internal ResultadoConsultaCFDIsRelacionados Relacionados(string uuid, string rfc)
        {
            return Ejecuta(() =>
            {
                var reg = Registro(uuid);
                if (reg == null || (reg["RfcEmisor"] != Rfc(rfc) && reg["RfcReceptor"] != Rfc(rfc)) || !File.Exists(ArchivoXml(reg["UUID"])))
                    return Falla<ResultadoConsultaCFDIsRelacionados>("No se encontró el CFDI " + uuid + " del RFC " + Rfc(rfc));
                var r = new ResultadoConsultaCFDIsRelacionados { Exitoso = true, Descripcion = "Consulta exitosa" };
                foreach (string hijo in RelacionadosDe(reg["UUID"]))
                    r.Hijos.Add(new CFDIRelacionado { Uuid = hijo, RfcEmisor = Registro(hijo)?["RfcEmisor"] ?? "" });
                foreach (var otro in Registros().Where(o => o["Tipo"] == "CFDI" && RelacionadosDe(o["UUID"]).Contains(reg["UUID"])))
                    r.Padres.Add(new CFDIRelacionado { Uuid = otro["UUID"], RfcEmisor = otro["RfcEmisor"] });
                return r;
            });
        }

        static IEnumerable<string> RelacionadosDe(string uuid)
        {
            if (!File.Exists(ArchivoXml(uuid))) return new string[0];
            var doc = new XmlDocument();
            doc.Load(ArchivoXml(uuid));
            return doc.GetElementsByTagName("CfdiRelacionado", doc.DocumentElement.NamespaceURI).Cast<XmlElement>().Select(e => e.GetAttribute("UUID").Trim().ToUpperInvariant()).ToList();
        }

        // ---------- XML and seals ----------

        internal static XmlDocument Serializa(object documento, string prefijo, string ns, string esquema)
        {
            var prefijos = new System.Xml.Serialization.XmlSerializerNamespaces();
            prefijos.Add(prefijo, ns);
            prefijos.Add("xsi", NsXsi);
            var doc = new XmlDocument();
            doc.LoadXml(XMLUtilerias.SerializaObjeto(documento, documento.GetType(), prefijos));
            XmlAttribute ubicacion = doc.CreateAttribute("xsi", "schemaLocation", NsXsi);
            ubicacion.Value = ns + " " + esquema;
            doc.DocumentElement.SetAttributeNode(ubicacion);
            return doc;
        }

        static XmlElement Hijo(XmlElement padre, string nombre)
        {
            return padre.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == nombre && e.NamespaceURI == padre.NamespaceURI);
        }

        static string Receptor(XmlElement raiz)
        {
            XmlElement receptor = Hijo(raiz, "Receptor");
            if (receptor == null) return "";
            if (raiz.LocalName != "Retenciones") return Rfc(receptor.GetAttribute(N(raiz, "Rfc")));
            XmlElement nacional = Hijo(receptor, "Nacional");
            return nacional != null ? Rfc(nacional.GetAttribute("RfcR")) : "XEXX010101000";
        }

        static string Total(XmlElement raiz)
        {
            string total = raiz.LocalName == "Retenciones" ? Hijo(raiz, "Totales")?.GetAttribute("MontoTotOperacion") : raiz.GetAttribute(N(raiz, "Total"));
            return decimal.Parse(string.IsNullOrEmpty(total) ? "0" : total, inv).ToString(inv);
        }

        /// <summary>
        /// The document's original string: every attribute value in document order, between pipes,
        /// leaving out the seal, the certificate, namespace declarations, addenda and any tax stamp.
        /// </summary>
        static string CadenaOriginal(XmlElement raiz)
        {
            var valores = new List<string>();
            Recorre(raiz, raiz, valores);
            return "||" + string.Join("|", valores) + "||";
        }

        static void Recorre(XmlElement e, XmlElement raiz, List<string> valores)
        {
            if (e.LocalName == "Addenda" || e.NamespaceURI == NsTfd) return;
            foreach (XmlAttribute a in e.Attributes)
                if (a.Prefix != "xmlns" && a.Name != "xmlns" && a.NamespaceURI != NsXsi && !(e == raiz && (a.Name == N(raiz, "Sello") || a.Name == N(raiz, "Certificado"))))
                    valores.Add(Regex.Replace(a.Value.Trim(), @"\s+", " "));
            foreach (XmlElement hijo in e.ChildNodes.OfType<XmlElement>())
                Recorre(hijo, raiz, valores);
        }

        static string CadenaTimbre(XmlElement tfd)
        {
            return "||" + string.Join("|", new[] { "Version", "UUID", "FechaTimbrado", "RfcProvCertif", "SelloCFD", "NoCertificadoSAT" }.Where(n => n != "RfcProvCertif" || tfd.HasAttribute(n)).Select(n => tfd.GetAttribute(N(tfd, n)))) + "||";
        }

        /// <summary>An attribute's name in the element's form: CFDI 3.2 and timbre 1.0 start it in lowercase (but UUID, FechaTimbrado).</summary>
        static string N(XmlElement e, string nombre)
        {
            return e.GetAttribute("version") is "3.2" or "1.0" && nombre != "UUID" && nombre != "FechaTimbrado" ? char.ToLowerInvariant(nombre[0]) + nombre.Substring(1) : nombre;
        }

        static string Firma(AsymmetricKeyParameter llave, string cadena)
        {
            ISigner firmante = SignerUtilities.GetSigner("SHA256WITHRSA");
            firmante.Init(true, llave);
            byte[] datos = Encoding.UTF8.GetBytes(cadena);
            firmante.BlockUpdate(datos, 0, datos.Length);
            return Convert.ToBase64String(firmante.GenerateSignature());
        }

        /// <summary>SAT certificate numbers are the serial number's ASCII digits.</summary>
        static string NoCertificado(X509Certificate cer)
        {
            byte[] serie = cer.SerialNumber.ToByteArrayUnsigned();
            return serie.All(b => b >= '0' && b <= '9') ? Encoding.ASCII.GetString(serie) : cer.SerialNumber.ToString();
        }

        /// <summary>The stand-in's own stamping key and certificate number, made once and kept in the folder.</summary>
        static Tuple<AsymmetricKeyParameter, string> Proveedor()
        {
            string carpeta = Carpeta("proveedor"), archivoLlave = Path.Combine(carpeta, "proveedor.key"), archivoCer = Path.Combine(carpeta, "proveedor.cer");
            if (!File.Exists(archivoLlave) || !File.Exists(archivoCer))
            {
                var aleatorio = new SecureRandom();
                var generador = new RsaKeyPairGenerator();
                generador.Init(new KeyGenerationParameters(aleatorio, 2048));
                AsymmetricCipherKeyPair par = generador.GenerateKeyPair();
                string numero = "3" + string.Concat(Enumerable.Range(0, 19).Select(i => aleatorio.Next(10)));
                var nombre = new X509Name("CN=Proveedor de certificacion de prueba, 2.5.4.45=" + RfcProveedor);
                var cer = new X509V3CertificateGenerator();
                cer.SetSerialNumber(new BigInteger(1, Encoding.ASCII.GetBytes(numero)));
                cer.SetIssuerDN(nombre);
                cer.SetSubjectDN(nombre);
                cer.SetNotBefore(DateTime.UtcNow.AddDays(-1));
                cer.SetNotAfter(DateTime.UtcNow.AddYears(4));
                cer.SetPublicKey(par.Public);
                File.WriteAllBytes(archivoCer, cer.Generate(new Asn1SignatureFactory("SHA256WITHRSA", par.Private)).GetEncoded());
                File.WriteAllBytes(archivoLlave, PrivateKeyInfoFactory.CreatePrivateKeyInfo(par.Private).GetDerEncoded());
            }
            return Tuple.Create(PrivateKeyFactory.CreateKey(File.ReadAllBytes(archivoLlave)),
                NoCertificado(new X509CertificateParser().ReadCertificate(File.ReadAllBytes(archivoCer))));
        }

        static string Texto(XmlDocument doc)
        {
            if (doc.FirstChild is XmlDeclaration declaracion) doc.RemoveChild(declaracion);
            using (var flujo = new MemoryStream())
            {
                using (var escritor = XmlWriter.Create(flujo, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    doc.Save(escritor);
                return Encoding.UTF8.GetString(flujo.ToArray());
            }
        }

        /// <summary>Fills the result from a stamped document, with the QR of its SAT verification address.</summary>
        static void Llena(ResultadoConsulta r, string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement raiz = doc.DocumentElement, tfd = (XmlElement)doc.GetElementsByTagName("TimbreFiscalDigital", NsTfd)[0];
            r.xml = xml;
            r.FolioUUID = tfd.GetAttribute("UUID");
            r.No_Certificado = raiz.GetAttribute(N(raiz, "NoCertificado"));
            r.No_Certificado_SAT = tfd.GetAttribute(N(tfd, "NoCertificadoSAT"));
            r.FechaCertificacion = tfd.GetAttribute("FechaTimbrado");
            r.SelloCFDI = tfd.GetAttribute(N(tfd, "SelloCFD"));
            r.SelloSAT = tfd.GetAttribute(N(tfd, "SelloSAT"));
            r.CadenaTimbre = CadenaTimbre(tfd);
            string emisor = Hijo(raiz, "Emisor")?.GetAttribute(raiz.LocalName == "Retenciones" ? "RfcE" : N(raiz, "Rfc"));
            string sello = r.SelloCFDI.Length > 8 ? r.SelloCFDI.Substring(r.SelloCFDI.Length - 8) : r.SelloCFDI;
            string texto = "https://verificacfdi.facturaelectronica.sat.gob.mx/default.aspx?id=" + r.FolioUUID + "&re=" + emisor + "&rr=" + Receptor(raiz)
                + "&tt=" + Total(raiz) + "&fe=" + sello;
            using (var generador = new QRCodeGenerator())
            using (QRCodeData datos = generador.CreateQrCode(texto, QRCodeGenerator.ECCLevel.Q))
                r.CodigoBidimensional = new PngByteQRCode(datos).GetGraphic(5);
        }
    }
}
