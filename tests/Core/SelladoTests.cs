/*
 * Tests sealing with a branch's CSD, along with certificate storage, report rendering and
 * printing, and image handling. Csd makes one RSA key per run and builds from it the certificates,
 * the encrypted .key file and the fixed invoice that both this file and the reception tests seal
 * with. That lets any seal Core makes be checked with Csd.Verifica against its original string.
 * Reports come from a design assembly compiled into a per-test temporary folder, and printing is
 * counted through the CUPS job list. Dispose removes that folder after each test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using Core.BL;
using Core.DAL;
using Core.DAL.CFDI;
using Core.DAL.RETENCIONES;
using Org.BouncyCastle.Asn1.Pkcs;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;
using Xunit;

namespace Tests.Core
{
    /// <summary>A test CSD: an RSA key, its self-signed certificate and the key as a SAT .key file.</summary>
    static class Csd
    {
        /// <summary>
        /// One 1024-bit key for the whole run: every certificate, .key file and key XML below comes
        /// from it, so a seal made from any of them verifies with this key.
        /// </summary>
        public static readonly RSACryptoServiceProvider Rsa = new RSACryptoServiceProvider(1024);
        /// <summary>
        /// Serial 1; the reception test embeds this one to differ from the number in noCertificado.
        /// </summary>
        public static readonly byte[] Cer = CreaCer(BigInteger.One);

        /// <summary>The certificate of the same key numbered as SAT numbers a CSD: its serial is the number's ASCII digits.</summary>
        public static byte[] CerNumerado(string no) => CreaCer(new BigInteger(1, Encoding.ASCII.GetBytes(no)));

        /// <summary>
        /// Self-signed: issuer and subject share one name, and the same key signs with SHA-1 and
        /// RSA. It is valid from a day ago to a year ahead. Only the serial varies; for number
        /// "30001", CerNumerado's serial is the positive big-endian integer with bytes 0x33 0x30
        /// 0x30 0x30 0x31.
        /// </summary>
        static byte[] CreaCer(BigInteger serie)
        {
            var par = DotNetUtilities.GetRsaKeyPair(Rsa);
            var g = new X509V3CertificateGenerator();
            var nombre = new X509Name("CN=CSD de prueba");
            g.SetSerialNumber(serie); g.SetIssuerDN(nombre); g.SetSubjectDN(nombre);
            g.SetNotBefore(DateTime.UtcNow.AddDays(-1)); g.SetNotAfter(DateTime.UtcNow.AddYears(1));
            g.SetPublicKey(par.Public);
            return g.Generate(new Asn1SignatureFactory("SHA1WITHRSA", par.Private)).GetEncoded();
        }

        /// <summary>
        /// The private key as PKCS#8, encrypted with password-based SHA-1 and three-key triple DES
        /// over 1000 iterations, DER-encoded.
        /// </summary>
        public static byte[] Key(string pass) => PrivateKeyFactory.EncryptKey(PkcsObjectIdentifiers.PbeWithShaAnd3KeyTripleDesCbc,
            pass.ToCharArray(), new byte[8], 1000, DotNetUtilities.GetRsaKeyPair(Rsa).Private);

        /// <summary>The original string by the stylesheet Core ships as a resource.</summary>
        public static string Cadena(string recurso, string xml)
        {
            // Loads the stylesheet from Core's own resources, so the test builds the original
            // string by the same rules Core applies.
            var t = new XslCompiledTransform();
            t.Load(XmlReader.Create(typeof(Facade).Assembly.GetManifestResourceStream("Core.src.Xslt." + recurso + ".xslt")));
            var sw = new StringWriter();
            // No stylesheet arguments; the output text is the original string.
            t.Transform(XmlReader.Create(new StringReader(xml)), null, sw);
            return sw.ToString();
        }

        /// <summary>
        /// Verifies the base64 seal as an RSA SHA-1 signature over the UTF-8 bytes of the string;
        /// other text or another key gives false.
        /// </summary>
        public static bool Verifica(string cadena, string sello) =>
            Rsa.VerifyData(Encoding.UTF8.GetBytes(cadena), new SHA1CryptoServiceProvider(), Convert.FromBase64String(sello));

        /// <summary>
        /// With archivos false the key goes into KeySAT as key XML and the file fields stay null.
        /// With true it is the .cer, the encrypted .key and its password, and KeySAT is null. The
        /// sealing tests show that only the first form yields a seal here.
        /// </summary>
        public static SucursalCertificado Certificado(string rfc, short suc, string no, bool archivos) => new SucursalCertificado
        {
            RFC = rfc, IDSucursal = suc, NoCertificado = no, Certificado = Cer, KeySAT = archivos ? null : Rsa.ToXmlString(true),
            Vigencia = DateTime.Today.AddYears(1), FechaModificacion = DateTime.Now,
            ArchivoCer = archivos ? Cer : null, ArchivoKey = archivos ? Key("clave") : null, Contrasena = archivos ? "clave" : null
        };

        /// <summary>
        /// Amounts that add up: subtotal 100 plus 16% IVA of 16 makes a total of 116. The issuer
        /// name holds a double space and a line break, which the original string collapses.
        /// </summary>
        public static global::Core.DAL.CFDI.Comprobante Factura(string rfc) => new global::Core.DAL.CFDI.Comprobante
        {
            // A fixed date, so the original string written by hand in the sealing test stays the
            // same on every run.
            serie = "A", folio = "7", fecha = new DateTime(2026, 1, 2, 10, 30, 0), formaDePago = "PAGO EN UNA SOLA EXHIBICION",
            noCertificado = "30001000000100000800", certificado = Convert.ToBase64String(Cer), subTotal = 100m, total = 116m,
            tipoDeComprobante = ComprobanteTipoDeComprobante.ingreso, metodoDePago = "Efectivo", LugarExpedicion = "Monterrey, N.L.",
            Emisor = new ComprobanteEmisor { rfc = rfc, nombre = "Empresa  de\n prueba", RegimenFiscal = new[] { new ComprobanteEmisorRegimenFiscal { Regimen = "General" } } },
            Receptor = new ComprobanteReceptor { rfc = "XAXX010101000", nombre = "Público en general" },
            Conceptos = new[] { new ComprobanteConcepto { cantidad = 1m, unidad = "pieza", descripcion = "Servicio", valorUnitario = 100m, importe = 100m } },
            Impuestos = new ComprobanteImpuestos { totalImpuestosTrasladados = 16m, totalImpuestosTrasladadosSpecified = true,
                Traslados = new[] { new ComprobanteImpuestosTraslado { impuesto = ComprobanteImpuestosTrasladoImpuesto.IVA, tasa = 16m, importe = 16m } } }
        };
    }

    [Collection("Core")]
    public class SelladoTests : IDisposable
    {
        readonly BaseDatos bd;
        /// <summary>
        /// A fresh folder name per instance; xUnit builds one instance per test, so each test
        /// writes to its own folder and Dispose removes only that one.
        /// </summary>
        readonly string temporal = Path.Combine(Path.GetTempPath(), "sellado" + Guid.NewGuid().ToString("N"));
        public SelladoTests(BaseDatos bd) { this.bd = bd; }
        /// <summary>
        /// The folder exists only if the test created something in it; the delete is recursive.
        /// </summary>
        public void Dispose() { if (Directory.Exists(temporal)) Directory.Delete(temporal, true); }

        // J02 / issue 7: the seal of a CFDI 3.2 and of a withholding verifies with the branch's public key.
        [Fact]
        public void SellaCfdiYRetencionConLlaveDeSucursal()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // Stored as key XML, the form that seals.
            Assert.True(f.InsertaCertificado(Csd.Certificado(c.Rfc, c.Sucursal, "30001000000100000800", false)));

            // In dollars, with a retained IVA, both parties' addresses and an item number.
            var comp = Csd.Factura(c.Rfc);
            // 105.33 is the 116 total less the 10.67 IVA retained below.
            comp.condicionesDePago = "30 días"; comp.TipoCambio = "17.50"; comp.Moneda = "USD"; comp.total = 105.33m;
            comp.Emisor.DomicilioFiscal = new t_UbicacionFiscal { calle = "Juárez", noExterior = "5", municipio = "Guadalajara", estado = "Jalisco", pais = "México", codigoPostal = "44100" };
            comp.Emisor.ExpedidoEn = new t_Ubicacion { pais = "México", codigoPostal = "06600" };
            comp.Receptor.Domicilio = new t_Ubicacion { pais = "México" };
            comp.Conceptos[0].noIdentificacion = "P-1";
            comp.Impuestos.Retenciones = new[] { new ComprobanteImpuestosRetencion { impuesto = ComprobanteImpuestosRetencionImpuesto.IVA, importe = 10.67m } };
            comp.Impuestos.totalImpuestosRetenidos = 10.67m; comp.Impuestos.totalImpuestosRetenidosSpecified = true;
            // SellaCFDI fills comp.sello in place.
            f.SellaCFDI(ref comp, c.Rfc, c.Sucursal);
            // The original string written out from the invoice above, in the order of Anexo 20.
            string cadena = "||3.2|A|7|2026-01-02T10:30:00|ingreso|PAGO EN UNA SOLA EXHIBICION|30 días|100|17.50|USD|105.33|Efectivo|Monterrey, N.L.|" + c.Rfc +
                "|Empresa de prueba|Juárez|5|Guadalajara|Jalisco|México|44100|México|06600|General|XAXX010101000|Público en general|México" +
                "|1|pieza|P-1|Servicio|100|100|IVA|10.67|10.67|IVA|16|16|16||";
            // Verifying against the hand-written string proves Core's original string matches it
            // field for field; a missing or reordered field would make verification fail.
            Assert.True(Csd.Verifica(cadena, comp.sello));
            // Serialisation carries the seal into the sello attribute unchanged.
            Assert.Equal(comp.sello, (string)f.SerializaComprobanteXElement(comp).Attribute("sello"));
            // The retained tax is written out as its own Retencion element.
            Assert.Contains("<Retencion impuesto=\"IVA\" importe=\"10.67\" />", f.SerializaComprobanteString(comp));

            var ret = new Retenciones
            {
                FolioInt = "R1", FechaExp = new DateTime(2026, 2, 1, 9, 0, 0), CveRetenc = "14", DescRetenc = "Dividendos",
                Emisor = new RetencionesEmisor { RFCEmisor = c.Rfc, NomDenRazSocE = "Empresa" },
                Receptor = new RetencionesReceptor { Nacionalidad = RetencionesReceptorNacionalidad.Nacional, Item = new RetencionesReceptorNacional { RFCRecep = "XAXX010101000" } },
                Periodo = new RetencionesPeriodo { MesIni = 1, MesFin = 1, Ejerc = 2026 },
                Totales = new RetencionesTotales { montoTotOperacion = 1000m, montoTotGrav = 1000m, montoTotExent = 0m, montoTotRet = 100m,
                    ImpRetenidos = new[] { new RetencionesTotalesImpRetenidos { Impuesto = "01", montoRet = 100m, TipoPagoRet = RetencionesTotalesImpRetenidosTipoPagoRet.Pagodefinitivo } } }
            };
            // SellaRetencion fills ret.Sello in place.
            f.SellaRetencion(ref ret, c.Rfc, c.Sucursal);
            var sw = new StringWriter();
            new System.Xml.Serialization.XmlSerializer(typeof(Retenciones)).Serialize(sw, ret);
            // The withholding's string comes from Core's stylesheet rather than by hand, so the
            // prefix check below pins only its opening fields.
            var cadenaRet = Csd.Cadena("cadenaoriginal_retenciones_1", sw.ToString());
            // Version, folio, date, type and description come first, then issuer, receiver,
            // period, and the operation total.
            Assert.StartsWith("||1.0|R1|2026-02-01T09:00:00|14|Dividendos|" + c.Rfc + "|Empresa|Nacional|XAXX010101000|1|1|2026|1000", cadenaRet);
            // The withholding seal verifies with the same branch key as the invoice seal.
            Assert.True(Csd.Verifica(cadenaRet, ret.Sello));
        }

        // J02: a branch with .cer/.key/password goes through Chilkat, whose licence check refuses: no seal.
        [Fact]
        public void SucursalConArchivosNoSellaSinLicencia()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // The branch keeps .cer, .key and password instead of key XML.
            Assert.True(f.InsertaCertificado(Csd.Certificado(c.Rfc, c.Sucursal, "30001000000100000801", true)));
            var comp = Csd.Factura(c.Rfc);
            f.SellaCFDI(ref comp, c.Rfc, c.Sucursal);
            // The call returns normally and leaves sello null.
            Assert.Null(comp.sello);
            // Only issuer, period, totals and receiver are set; the seal stays null regardless.
            var ret = new Retenciones { Emisor = new RetencionesEmisor { RFCEmisor = c.Rfc }, Periodo = new RetencionesPeriodo(), Totales = new RetencionesTotales(),
                Receptor = new RetencionesReceptor { Item = new RetencionesReceptorNacional { RFCRecep = "XAXX010101000" } } };
            // The .key bytes and password are passed in directly rather than read from a branch.
            f.SellaRetencionPrueba(ref ret, Csd.Key("clave"), "clave");
            Assert.Null(ret.Sello);
        }

        // J26: insert, read, and an update that replaces the stored certificate in place.
        [Fact]
        public void GuardaYLeeCertificado()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // A branch with no certificate gives null.
            Assert.Null(f.ObtenCertificado(c.Rfc, c.Sucursal));
            Assert.True(f.InsertaCertificado(Csd.Certificado(c.Rfc, c.Sucursal, "30001000000100000802", false)));
            // A second insert for the same branch replaces the first rather than adding a second
            // certificate.
            Assert.True(f.InsertaCertificado(Csd.Certificado(c.Rfc, c.Sucursal, "30001000000100000803", true)));
            // A new facade reads what was stored, not what f holds.
            var f2 = bd.NuevaFacade();
            var leido = f2.ObtenCertificado(c.Rfc, c.Sucursal);
            Assert.Equal("30001000000100000803", leido.NoCertificado);
            // ToArray turns the stored value into bytes so it can be compared with the file.
            Assert.Equal(Csd.Cer, leido.ArchivoCer.ToArray());
            Assert.Equal("clave", leido.Contrasena);
            // The replacement carries no key XML over from the first certificate.
            Assert.Null(leido.KeySAT);
            // The lookup is by branch as well as RFC.
            Assert.Null(f2.ObtenCertificado(c.Rfc, 2));
        }

        /// <summary>
        /// myjobs 0 asks for every user's jobs, and whichjobs -1 for jobs in any state. It returns
        /// the count and points trabajos at an array of that many jobs.
        /// </summary>
        [DllImport("libcups.so.2")] static extern int cupsGetJobs(out IntPtr trabajos, string cola, int mios, int cuales);
        /// <summary>
        /// Frees the array cupsGetJobs allocated; n must be the count it returned.
        /// </summary>
        [DllImport("libcups.so.2")] static extern void cupsFreeJobs(int n, IntPtr trabajos);
        /// <summary>
        /// Mirrors cups_job_t in field order: id, destination, title, user, format, state, size,
        /// priority, then the three times read as long. A different order or width would misplace
        /// Titulo.
        /// </summary>
        struct Trabajo { public int Id; public IntPtr Cola, Titulo, Usuario, Formato; public int Estado, Tamano, Prioridad; public long Fin, Creado, Proceso; }

        /// <summary>Jobs in any state on that queue of the CUPS that CUPS_SERVER names, with that document name.</summary>
        static int Trabajos(string cola, string documento)
        {
            int n = cupsGetJobs(out var p, cola, 0, -1);
            // Job i sits at p plus i times the struct size; its title is a C string read as ANSI
            // and compared with the document name.
            int iguales = Enumerable.Range(0, n).Count(i => Marshal.PtrToStringAnsi(Marshal.PtrToStructure<Trabajo>(p + i * Marshal.SizeOf<Trabajo>()).Titulo) == documento);
            // Freed only after counting, since the title pointers refer to memory CUPS allocated
            // for this list.
            cupsFreeJobs(n, p);
            return iguales;
        }

        // J30: render a PDF through a design DLL handed in a folder, and print it on a queue of the private CUPS.
        [Fact]
        public void GeneraEImprimePdfConDiseno()
        {
            var dir = Path.Combine(temporal, "disenos");
            Directory.CreateDirectory(dir);
            // The design assembly is compiled on the spot: a report class named like its file,
            // declaring four report parameters, among them CANCELACION, which is read below.
            BaseDatos.Compila(Path.Combine(dir, "facturaprueba.dll"),
                "namespace facturaprueba { public class facturaprueba : Telerik.Reporting.Report { public facturaprueba() { " +
                "foreach (var n in new[] {\"RFC\",\"IDSUCURSAL\",\"RUTALOGO\",\"CANCELACION\"}) ReportParameters.Add(new Telerik.Reporting.ReportParameter { Name = n }); } } }",
                typeof(Telerik.Reporting.Report).Assembly.Location, "System.dll");

            var f = bd.NuevaFacade();
            var comp = new global::Core.DAL.CFDI.Report.Comprobante();
            // The padded, mixed-case design name still resolves to facturaprueba.dll.
            var pdf = f.GeneraReporte("AAA010101AAA", "1", " FacturaPrueba ", dir, "/logos/l.png", comp, true);
            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdf, 0, 4));
            // The RFC appears in the PDF as plain ASCII, so parameter values reach the rendered
            // output.
            Assert.Contains("AAA010101AAA", Encoding.ASCII.GetString(pdf));
            // ObtenReporte returns the report object without rendering it, so its parameter values
            // can be read.
            var rep = f.ObtenReporte("AAA010101AAA", "1", "facturaprueba", dir, "", comp, false, false);
            Assert.Equal(false, rep.ReportParameters["CANCELACION"].Value);
            // the design file is loaded once: the next report comes from the same assembly
            Assert.Same(rep.GetType().Assembly, f.ObtenReporte("AAA010101AAA", "1", "facturaprueba", dir, "", comp, false, false).GetType().Assembly);
            var pdfRet = f.GeneraReporteRetencion("AAA010101AAA", "1", "facturaprueba", dir, "", new global::Core.DAL.RETENCIONES.Report.Retenciones());
            Assert.Equal("%PDF", Encoding.ASCII.GetString(pdfRet, 0, 4));
            var id = Guid.NewGuid().ToString("N").Substring(0, 10);
            using var db = new FenixDataClassesDataContext(bd.Conexion);
            // Random id, so rows from other runs never match; Impresora1 holds the printer name.
            db.Impresoras.InsertOnSubmit(new Impresora { IDImpresora = id, Impresora1 = "Caja" });
            db.SubmitChanges();
            Assert.Equal("Caja", f.ObtieneNombreImpresora(id));
            // An unknown id gives null.
            Assert.Null(f.ObtieneNombreImpresora("x" + id));
            // Needs a CUPS queue named Caja.
            var impresora = f.ObtieneImpresoras().Cast<string>().First(i => i == "Caja");
            // Jobs titled facturaprueba may remain from earlier runs, so counts are compared with
            // this starting value.
            int antes = Trabajos(impresora, "facturaprueba");
            // The job's title is the design name.
            f.ImprimeReporte("AAA010101AAA", "1", "facturaprueba", dir, "", comp, impresora);
            Assert.Equal(antes + 1, Trabajos(impresora, "facturaprueba"));
            Assert.Equal("%PDF", Encoding.ASCII.GetString(f.GeneraImprimeReporte("AAA010101AAA", "1", "facturaprueba", dir, "", comp, impresora), 0, 4));
            // GeneraImprimeReporte both returns the PDF and queues a second job.
            Assert.Equal(antes + 2, Trabajos(impresora, "facturaprueba"));
            // No queue has that name: Mono fails inside PrinterSettings, before anything is printed.
            Assert.ThrowsAny<Exception>(() => f.GeneraImprimeReporte("AAA010101AAA", "1", "facturaprueba", dir, "", comp, "Ninguna"));
            // The failed call queued nothing.
            Assert.Equal(antes + 2, Trabajos(impresora, "facturaprueba"));
            // A design with no DLL in the folder throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => f.GeneraReporte("AAA010101AAA", "1", "otro", dir, "", comp));
        }

        // J31: thumbnails keep the proportions they promise; logo, background and theme are saved.
        [Fact]
        public void GuardaLogoFondoYTema()
        {
            var png = new MemoryStream();
            // A blank 800×200 image, a 4:1 ratio, saved as PNG.
            new Bitmap(800, 200).Save(png, System.Drawing.Imaging.ImageFormat.Png);
            var f = bd.NuevaFacade();
            // Checks every image result below for trailing bytes, then reads its size.
            Size Tam(byte[] b)
            {
                // the PNG ends with its IEND chunk, no spare bytes after it
                Assert.Equal(new byte[] { 0x49, 0x45, 0x4E, 0x44, 0xAE, 0x42, 0x60, 0x82 }, b.Skip(b.Length - 8));
                return Image.FromStream(new MemoryStream(b)).Size;
            }
            // The background is halved: 800×200 becomes 400×100.
            Assert.Equal(new Size(400, 100), Tam(f.CreaThumbnailFondo(new MemoryStream(png.ToArray()))));
            // The logo keeps 4:1 at 94 pixels high: 376×94.
            Assert.Equal(new Size(376, 94), Tam(f.CreaThumbnailLogo(new MemoryStream(png.ToArray()))));
            // The web image comes back at 230×100, not the source's 4:1.
            Assert.Equal(new Size(230, 100), Tam(f.CreaImagenWeb(new MemoryStream(png.ToArray()))));
            // Only that an image comes back is checked for the invoice logo.
            Assert.NotNull(f.CreaThumbnailLogoFactura(new MemoryStream(png.ToArray())));

            var c = bd.NuevaCuenta(f);
            // Ends in a slash because the file paths below are built by plain concatenation.
            var dir = Path.Combine(temporal, "logos") + "/";
            // Writes the file at the full path; the branch records only the file name.
            Assert.True(f.GuardaLogo(c.Rfc, c.Sucursal, png.ToArray(), "logo.png", dir + "logo.png"));
            Assert.True(f.GuardaBg(c.Rfc, c.Sucursal, png.ToArray(), "bg.png", dir + "bg.png"));
            Assert.True(f.GuardaTema(c.Rfc, c.Sucursal, 3));
            Assert.True(File.Exists(dir + "logo.png") && File.Exists(dir + "bg.png"));
            // Read back through a new facade: the site settings hold both names and the theme as a
            // byte.
            var cs = bd.NuevaFacade().ObtieneSucursal(new Sucursale { RFC = c.Rfc, IDSucursal = c.Sucursal }).ConfigurationSite;
            Assert.Equal(("logo.png", "bg.png", (byte)3), (cs.Logotipo, cs.BGImage, cs.IDTema));
            // A branch with no row makes GuardaTema throw InvalidOperationException instead of
            // returning false.
            Assert.Throws<InvalidOperationException>(() => f.GuardaTema(c.Rfc, 9, 3));
        }
    }
}
