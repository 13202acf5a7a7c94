/*
 * Tests shared Core services that work outside the database. It covers the licence reader when no
 * licence file exists, loading an addenda plug-in compiled at run time, XML serialization of
 * addenda document types, sending e-mail over SMTP, resolving the client IP from the current HTTP
 * context, and reading values from core.xml. Temporal makes scratch folders, and Dispose deletes
 * them after each test. ServidorSmtp answers one SMTP session on a loopback port and returns the
 * message body. Peticion hands HttpContext a request with chosen addresses.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using System.Xml.Serialization;
using Core.Addendas.WellarioMuebles;
using Core.BL.BE;
using Core.Common;
using Core.DAL;
using Core.DAL.Addendas;
using Microsoft.Win32;
using Xunit;

namespace Tests.Core
{
    /// <summary>J46 licence, J47 addenda plug-in, J48 addenda documents, J49 e-mail, J50 client IP, J51 core.xml.</summary>
    [Collection("Core")]
    public class ComunTests : IDisposable
    {
        /// <summary>
        /// Folders made by Temporal; Dispose deletes each one with its contents.
        /// </summary>
        readonly List<string> temporales = new List<string>();

        /// <summary>
        /// Creates a uniquely named folder under the system temp path and records it for cleanup.
        /// </summary>
        string Temporal()
        {
            string ruta = Path.Combine(Path.GetTempPath(), "core" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(ruta);
            temporales.Add(ruta);
            return ruta;
        }

        /// <summary>
        /// xUnit builds a new instance for each test and disposes it afterwards, so the folders go
        /// away after every test.
        /// </summary>
        public void Dispose() { foreach (var ruta in temporales) Directory.Delete(ruta, true); }

        [Fact]
        public void J46_SinLicenciaValidaTodoQuedaApagado()
        {
            // The installer names the licence file in HKLM\SOFTWARE\IntegraCFDI; this process keeps its registry in a temporary folder.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Temporal());
            string archivo = Path.Combine(Temporal(), "lic", "IntegraCFDI.lic");
            using (var llave = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\IntegraCFDI"))
                llave.SetValue("Lic", archivo);

            // The licence file does not exist: constructing Licenciamiento creates its folder and
            // leaves every feature off, with no RFCs and no addenda list.
            var lic = new Licenciamiento();
            Assert.True(Directory.Exists(Path.GetDirectoryName(archivo)));
            Assert.False(lic.TieneLicencia);
            Assert.Equal(0, lic.CantidadRFCs);
            Assert.False(lic.CapturaManual || lic.ProcesoConsola || lic.Recepcion || lic.Portal || lic.Banner);
            Assert.Null(lic.ListaAddendas);
        }

        [Fact]
        public void J47_NodoDesdeUnaAddendaDelCliente()
        {
            string ruta = Temporal();
            // The plug-in's attributes give its binary name, namespace prefix and schema location;
            // ObtenAddenda31 puts "3.2" in Version, while ObtenAddenda33 puts the comprobante's
            // namespace there, so Version shows which method ran.
            BaseDatos.Compila(Path.Combine(ruta, "AddendaPrueba.dll"),
                "using System.Collections.Generic; using System.Xml;\n" +
                "[assembly: Core.Addendas.NombreBinario(\"Prueba.Pedido\")]\n" +
                "[assembly: Core.Addendas.XmlNsAddenda(\"ped\", \"http://example.com/pedido\")]\n" +
                "[assembly: Core.Addendas.XsdAddenda(\"http://example.com/pedido.xsd\")]\n" +
                "namespace Prueba { public class Pedido {\n" +
                "  XmlElement Nodo(string version, List<string> t) { var e = new XmlDocument().CreateElement(\"ped\", \"Pedido\", \"http://example.com/pedido\");\n" +
                "    e.SetAttribute(\"Numero\", t[0]); e.SetAttribute(\"Version\", version); return e; }\n" +
                "  public XmlElement ObtenAddenda(List<string> t, object c) { return Nodo(\"3.2\", t); }\n" +
                "  public XmlElement ObtenAddenda33(List<string> t, object c) { return Nodo(c.GetType().Namespace, t); } } }",
                "System.dll", "System.Xml.dll", typeof(Addendas).Assembly.Location);

            // With a 4.0 comprobante, the first value becomes Numero and the 4.0 namespace becomes
            // Version, so ObtenAddenda33 was called.
            var a = new Addendas(ruta, "AddendaPrueba", new List<string> { "PO-77" }, new Zalrolor.TimbraCFDI40.Comprobante());
            Assert.Equal("<ped:Pedido Numero=\"PO-77\" Version=\"Zalrolor.TimbraCFDI40\" xmlns:ped=\"http://example.com/pedido\" />", a.NodoAddenda.OuterXml);
            Assert.Equal("http://example.com/pedido", a.NamespaceAddenda.ToArray().Single(n => n.Name == "ped").Namespace);
            Assert.Equal("http://example.com/pedido.xsd", a.XSDAddenda);
            // The DAL comprobante goes through ObtenAddenda (Version "3.2"), and the 3.3 one
            // through ObtenAddenda33.
            Assert.Equal("3.2", new Addendas(ruta, "AddendaPrueba", new List<string> { "PO-1" }, new global::Core.DAL.CFDI.Comprobante()).NodoAddenda.GetAttribute("Version"));
            Assert.Equal("Zalrolor.TimbraCFDI33", new Addendas(ruta, "AddendaPrueba", new List<string> { "PO-2" }, new Zalrolor.TimbraCFDI33.Comprobante()).NodoAddenda.GetAttribute("Version"));
            // A plug-in name with no DLL in the folder throws FileNotFoundException or a subtype.
            Assert.ThrowsAny<FileNotFoundException>(() => new Addendas(ruta, "NoExiste", new List<string>(), new Zalrolor.TimbraCFDI33.Comprobante()));
        }

        /// <summary>
        /// Serializes the object with XmlSerializer into a string.
        /// </summary>
        static string Serializa<T>(T objeto)
        {
            var texto = new StringWriter();
            new XmlSerializer(typeof(T)).Serialize(texto, objeto);
            return texto.ToString();
        }

        [Fact]
        public void J48_SerializaDocumentosDeAddendas()
        {
            var cargo = new requestForPaymentLineItemAllowanceCharge
            {
                allowanceChargeType = requestForPaymentLineItemAllowanceChargeAllowanceChargeType.CHARGE_GLOBAL,
                specialServicesType = requestForPaymentLineItemAllowanceChargeSpecialServicesType.TD,
                settlementType = requestForPaymentLineItemAllowanceChargeSettlementType.BILL_BACK,
                sequenceNumber = "2"
            };
            string xml = Serializa(cargo);
            Assert.Contains("allowanceChargeType=\"CHARGE_GLOBAL\"", xml);
            Assert.Contains("<specialServicesType xmlns=\"http://www.fact.com.mx/schema/wellario\">TD</specialServicesType>", xml);
            // settlementType is left out until settlementTypeSpecified is true, the XmlSerializer
            // rule for a member paired with a ...Specified flag; the round trip then keeps
            // BILL_BACK, the flag and the sequence number.
            Assert.DoesNotContain("settlementType=", xml);
            cargo.settlementTypeSpecified = true;
            var leido = (requestForPaymentLineItemAllowanceCharge)new XmlSerializer(typeof(requestForPaymentLineItemAllowanceCharge)).Deserialize(new StringReader(Serializa(cargo)));
            Assert.Equal(new object[] { requestForPaymentLineItemAllowanceChargeSettlementType.BILL_BACK, true, "2" }, new object[] { leido.settlementType, leido.settlementTypeSpecified, leido.sequenceNumber });

            var encabezado = new AddendaECFDDocumentoEncabezado { IdDoc = new AddendaECFDDocumentoEncabezadoIdDoc { Serie = "A", Folio = 15, NroAprob = "123", FechaEmis = new DateTime(2024, 5, 1, 10, 0, 0) } };
            xml = Serializa(encabezado);
            // Whitespace is removed so the check sees NroAprob as IdDoc's first child whatever the
            // indentation.
            Assert.Contains("<IdDoc><NroAprob>123</NroAprob>", xml.Replace("\n", "").Replace("\r", "").Replace(" ", ""));
            // Only IdDoc was set, yet Estado serializes as ORIGINAL while FechaCancel is left out.
            Assert.Contains("<Estado>ORIGINAL</Estado>", xml);
            Assert.DoesNotContain("FechaCancel", xml);
            Assert.Equal(15, ((AddendaECFDDocumentoEncabezado)new XmlSerializer(typeof(AddendaECFDDocumentoEncabezado)).Deserialize(new StringReader(xml))).IdDoc.Folio);
        }

        /// <summary>An SMTP listener on 127.0.0.1 that takes one message and returns its DATA text.</summary>
        static Task<string> ServidorSmtp(out int puerto)
        {
            // Port 0 lets the operating system pick a free port, which is read into puerto before
            // the task starts.
            var escucha = new TcpListener(IPAddress.Loopback, 0);
            escucha.Start();
            puerto = ((IPEndPoint)escucha.LocalEndpoint).Port;
            return Task.Run(() =>
            {
                using (var cliente = escucha.AcceptTcpClient())
                using (var flujo = cliente.GetStream())
                {
                    var lector = new StreamReader(flujo, Encoding.ASCII);
                    var escritor = new StreamWriter(flujo, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                    var datos = new StringBuilder();
                    // Greets with 220 and answers every command with 250; after DATA it collects
                    // lines until a lone dot, and QUIT ends the loop.
                    escritor.WriteLine("220 localhost");
                    for (string linea; (linea = lector.ReadLine()) != null;)
                    {
                        string orden = linea.ToUpperInvariant();
                        if (orden.StartsWith("DATA"))
                        {
                            escritor.WriteLine("354 fin con .");
                            while ((linea = lector.ReadLine()) != ".") datos.AppendLine(linea);
                            escritor.WriteLine("250 recibido");
                        }
                        else if (orden.StartsWith("QUIT")) { escritor.WriteLine("221 adios"); break; }
                        else escritor.WriteLine("250 ok");
                    }
                    // Stops listening after one session, so each call serves exactly one message.
                    escucha.Stop();
                    return datos.ToString();
                }
            });
        }

        [Fact]
        public void J49_EnviaCorreosPorSmtp()
        {
            var recibido = ServidorSmtp(out int puerto);
            // Two recipients are separated by ";", and the template's placeholders are filled from
            // the dictionary; the check looks for the subject, the second address and the
            // filled-in message.
            Correos.EnviarCorreo("portal@example.com", "127.0.0.1", "u", "p", puerto, "Aviso de timbres", "a@example.com;b@example.com", "Texto plano",
                new ListDictionary { { "<%MENSAJE%>", "Quedan pocos timbres" }, { "<%CONTACTO%>", "Soporte" } }, "EnvioComprobantes.htm");
            string correo = recibido.Result;
            Assert.Contains("Subject: Aviso de timbres", correo);
            Assert.Contains("b@example.com", correo);
            Assert.Contains("Quedan pocos timbres", correo);

            recibido = ServidorSmtp(out puerto);
            byte[] pdf = Encoding.ASCII.GetBytes("%PDF-1.4 prueba");
            // Sends the PDF and the XML as attachments under the base name; quotes are stripped
            // because name= may or may not be quoted, and the PDF must appear in base64.
            Correos.EnviaComprobante("portal@example.com", "127.0.0.1", "u", "p", puerto, new[] { "c@example.com" }, "Factura A-15", "A-15",
                "<cfdi:Comprobante Folio=\"15\"/>", pdf, "application/pdf", "Ventas 555");
            correo = recibido.Result;
            Assert.Contains("Subject: Factura A-15", correo);
            Assert.Contains("name=A-15.pdf", correo.Replace("\"", ""));
            Assert.Contains("name=A-15.xml", correo.Replace("\"", ""));
            Assert.Contains(Convert.ToBase64String(pdf), correo);

            recibido = ServidorSmtp(out puerto);
            // The other overload takes server and port first and a bool before the credentials; it
            // also attaches the XML under the base name.
            Correos.EnviaComprobante("127.0.0.1", puerto, false, "u", "p", "portal@example.com", new[] { "d@example.com" }, "Factura B-1", "Gracias", "B-1",
                "<cfdi:Comprobante/>", pdf, "application/pdf");
            Assert.Contains("name=B-1.xml", recibido.Result.Replace("\"", ""));

            // Takes a free port and closes it, so the connection is refused; the send throws and
            // writes email_log.txt beside the library, which is deleted first so that its presence
            // shows the write.
            var escucha = new TcpListener(IPAddress.Loopback, 0);
            escucha.Start();
            int cerrado = ((IPEndPoint)escucha.LocalEndpoint).Port;
            escucha.Stop();
            string bitacora = Path.Combine(Path.GetDirectoryName(typeof(Correos).Assembly.Location), "email_log.txt");
            File.Delete(bitacora);
            Assert.ThrowsAny<Exception>(() => Correos.EnviaComprobante("127.0.0.1", cerrado, false, "u", "p", "portal@example.com", new[] { "d@example.com" }, "X", "X", "X", "<x/>", pdf, "application/pdf"));
            Assert.True(File.Exists(bitacora));
        }

        /// <summary>The request of a web server, as HttpContext reads it.</summary>
        class Peticion : HttpWorkerRequest
        {
            /// <summary>
            /// remota is the socket address and reenviada the X-Forwarded-For header; null means
            /// the request has no such header.
            /// </summary>
            readonly string remota, reenviada;
            public Peticion(string remota, string reenviada) { this.remota = remota; this.reenviada = reenviada; }
            public override string GetRemoteAddress() => remota;
            public override string GetUnknownRequestHeader(string name) => name == "X-Forwarded-For" ? reenviada : null;
            public override string[][] GetUnknownRequestHeaders() => reenviada == null ? new string[0][] : new[] { new[] { "X-Forwarded-For", reenviada } };
            /// <summary>
            /// The rest are fixed values HttpContext needs for a GET of the root path; the response
            /// methods do nothing.
            /// </summary>
            public override string GetUriPath() => "/";
            public override string GetFilePath() => "/";
            public override string GetAppPath() => "/";
            public override string GetAppPathTranslated() => Path.GetTempPath();
            public override string GetFilePathTranslated() => Path.GetTempPath();
            public override string GetQueryString() => "";
            public override string GetRawUrl() => "/";
            public override string GetHttpVerbName() => "GET";
            public override string GetHttpVersion() => "HTTP/1.1";
            public override int GetRemotePort() => 50000;
            public override string GetLocalAddress() => "127.0.0.1";
            public override int GetLocalPort() => 80;
            public override void SendStatus(int statusCode, string statusDescription) { }
            public override void SendKnownResponseHeader(int index, string value) { }
            public override void SendUnknownResponseHeader(string name, string value) { }
            public override void SendResponseFromMemory(byte[] data, int length) { }
            public override void SendResponseFromFile(string filename, long offset, long length) { }
            public override void SendResponseFromFile(IntPtr handle, long offset, long length) { }
            public override void FlushResponse(bool finalFlush) { }
            public override void EndOfRequest() { }
        }

        [Fact]
        public void J50_DireccionDelCliente()
        {
            try
            {
                HttpContext.Current = new HttpContext(new Peticion("10.0.0.7", "200.1.2.3"));
                // With X-Forwarded-For present, GetIp returns it instead of the remote address;
                // without the header it returns the remote address, and with no current context it
                // returns 127.0.0.1.
                Assert.Equal("200.1.2.3", Comun.GetIp());
                HttpContext.Current = new HttpContext(new Peticion("10.0.0.7", null));
                Assert.Equal("10.0.0.7", Comun.GetIp());
                HttpContext.Current = null;
                Assert.Equal("127.0.0.1", Comun.GetIp());
            }
            finally { HttpContext.Current = null; }
        }

        [Fact]
        public void J51_LeeUnValorDeCoreXml()
        {
            // core.xml is installed beside the library.
            string archivo = Path.Combine(Path.GetDirectoryName(typeof(CatAddenda).Assembly.Location), "core.xml");
            // Writes core.xml beside the library, with Servidor defined twice.
            File.WriteAllText(archivo, "<SettingsFile><Settings><Setting Name=\"RutaAddendas\"><Value>/srv/addendas</Value></Setting>" +
                "<Setting Name=\"Servidor\"><Value>127.0.0.1</Value></Setting><Setting Name=\"Servidor\"><Value>otro</Value></Setting></Settings></SettingsFile>");
            Assert.Equal("/srv/addendas", LeeCadenaConexion.ObtenValorSettings("RutaAddendas"));
            // The first Servidor entry is the one returned, and the lookup is case-sensitive, so
            // "servidor" gives an empty string.
            Assert.Equal("127.0.0.1", LeeCadenaConexion.ObtenValorSettings("Servidor"));
            Assert.Equal("", LeeCadenaConexion.ObtenValorSettings("servidor"));
        }
    }
}
