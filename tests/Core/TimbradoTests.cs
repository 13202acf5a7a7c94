/*
 * Drives stamping end to end through the Facade. The issuer's CSD is registered at the PAC, stamps
 * are credited through the PAC's SDK connector, and CFDI 3.2 invoices are stamped and stored for
 * an account with InsertaComprobante. The stored documents are then retrieved, cancelled and
 * followed through pending cancellation status. Each instance points TIMBRACFDI_DATA at a new
 * temporary folder and deletes it in Dispose, so PAC-side state does not outlive a test. A static
 * counter numbers every invoice and stored document.
 */
using System;
using System.Data.Linq;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Xml.Linq;
using Core.BL;
using Core.DAL;
using Core.DAL.CFDI;
using Comprobante = Core.DAL.CFDI.Comprobante;
using Xunit;

namespace Tests.Core
{
    /// <summary>
    /// J03, J04, J05, J11, J12: stamping, retrieval, issuer registration and cancellation at the PAC (the
    /// stamping stand-in, with its state in each test's own folder) and in the portal database.
    /// The PAC URLs of the availability probe come from App.config (copied as Tests.dll.config).
    /// </summary>
    [Collection("Core")]
    public class TimbradoTests : IDisposable
    {
        /// <summary>
        /// Rfc is the issuer whose certificate and key sit in the Pruebas folder. NoCertificado is
        /// the number that registration and stamping must report. Integrador is the credential
        /// given to the connector and to the 3.3 cancellations.
        /// </summary>
        const string Rfc = "FUNK671228PH6", Integrador = "mvpNUXmQfK8=", NoCertificado = "30001000000500000001";
        static readonly string Pruebas = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ArchivosPrueba", Rfc);
        /// <summary>
        /// Factura and Guarda share this counter and bump it with Interlocked.Increment, so every
        /// invoice and stored document gets its own folio for the life of the process.
        /// </summary>
        static int folio;
        readonly BaseDatos bd;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder name.
        /// </summary>
        readonly string datos = Path.Combine(Path.GetTempPath(), "TimbradoTests-" + Guid.NewGuid().ToString("N"));

        public TimbradoTests(BaseDatos bd)
        {
            this.bd = bd;
            // The variable is process-wide. Tests in one xUnit collection do not run in parallel,
            // so only one test's folder is in effect at a time.
            Environment.SetEnvironmentVariable("TIMBRACFDI_DATA", datos);
        }

        public void Dispose() { if (Directory.Exists(datos)) Directory.Delete(datos, true); }

        static string Base64(string archivo) { return Convert.ToBase64String(File.ReadAllBytes(Path.Combine(Pruebas, archivo))); }

        static bool Registra(Facade f, string rfc, string password, out string resultado)
        {
            // The certificate and key travel as base64 text, and resultado carries the PAC's
            // message whether registration succeeds or fails.
            return f.RegistraEmisorZalrolor(rfc, Base64("publicCer.cer"), Base64("publicKey.key"), password, out resultado);
        }

        /// <summary>The issuer's CSD at the PAC and stamps bought there (the PAC's own side: its SDK).</summary>
        static void Emisor(Facade f, short timbres)
        {
            // Registration must succeed before the connector can credit stamps to Rfc. Each stamp
            // a test makes uses one of these.
            Assert.True(Registra(f, Rfc, "CONTRASENA_LLAVE_PLACEHOLDER", out _));
            var conector = new Zalrolor.TimbraCFDI33.Conector(false, false, false, false);
            conector.EstableceCredenciales(Integrador);
            Assert.True(conector.AsignaTimbresEmisor(Rfc, timbres).Exitoso);
        }

        static Comprobante Factura(decimal total)
        {
            // subTotal equals total and there are no taxes, so the single concept's amount is the
            // whole invoice.
            return new Comprobante
            {
                serie = "A", folio = Interlocked.Increment(ref folio).ToString(), fecha = DateTime.Now.AddMinutes(-5), formaDePago = "Pago en una sola exhibición",
                subTotal = total, total = total, tipoDeComprobante = ComprobanteTipoDeComprobante.ingreso, metodoDePago = "Efectivo", LugarExpedicion = "Monterrey",
                Emisor = new ComprobanteEmisor { rfc = Rfc, nombre = "Emisor de prueba" },
                Receptor = new ComprobanteReceptor { rfc = "XAXX010101000", nombre = "Público en general" },
                Conceptos = new[] { new ComprobanteConcepto { cantidad = 1, unidad = "pieza", descripcion = "Artículo", valorUnitario = total, importe = total } }
            };
        }

        /// <summary>Stamps a CFDI 3.2 through the Facade and stores it for the account (J07); returns its UUID.</summary>
        static string TimbraYGuarda(Facade f, Cuenta c, decimal total = 500m)
        {
            var r = f.TimbraCFDI(Factura(total), "Zalrolor");
            Assert.True(r.Numero == "0", r.Descripcion);
            // The UUID comes from the TimbreFiscalDigital complement in SAT's namespace.
            string uuid = XElement.Parse(r.Xml).Descendants(XName.Get("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")).Single().Attribute("UUID").Value;
            // Storing the stamped XML lets the cancellation methods find the document in the
            // database.
            Guarda(f, c, uuid, total, XElement.Parse(r.Xml));
            return uuid;
        }

        static void Guarda(Facade f, Cuenta c, string uuid, decimal total, XElement xml = null)
        {
            // Without a stamped XML, a bare Comprobante element is passed in both XML positions.
            xml = xml ?? new XElement("Comprobante");
            Assert.True(f.InsertaComprobante(c.Usuario, c.Sucursal, c.Rfc, "XAXX010101000", uuid, "Público en general", Interlocked.Increment(ref folio), "A", 1, xml, xml, null, total, total, DateTime.Now, DateTime.Now));
        }

        /// <summary>Read back on a new Facade: the one that cancelled through the 3.2 model keeps the 3.3 model's earlier read cached.</summary>
        bool Cancelado(string uuid) { return bd.NuevaFacade().ExisteCancelacion(uuid); }

        [Fact]
        public void TimbraCFDI32TrasVerificarQueElPacResponde()
        {
            using (var escucha = new HttpListener())
            {
                // The probe asserts below expect one PAC to reach a 200 path here, one to reach a
                // 503 path here, and one to reach a port where nothing listens.
                escucha.Prefixes.Add("http://127.0.0.1:18731/");
                escucha.Start();
                var atiende = new Thread(() =>
                {
                    try
                    {
                        // GetContext throws once the listener closes at the end of the using
                        // block. The empty catch lets the thread end, and IsBackground keeps it
                        // from holding the process open.
                        while (true)
                        {
                            var ctx = escucha.GetContext();
                            ctx.Response.StatusCode = ctx.Request.Url.AbsolutePath.StartsWith("/zalrolor") ? 200 : 503;
                            ctx.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true };
                atiende.Start();
                Assert.True(Facade.VerificaDisponibilidadServicio("ZALROLOR"));
                Assert.False(Facade.VerificaDisponibilidadServicio("Servisim"));   // 503
                Assert.False(Facade.VerificaDisponibilidadServicio("Ecodex"));     // nothing listens
            }

            var f = bd.NuevaFacade();
            // One stamp is bought, which is enough for the single successful stamp below.
            Emisor(f, 1);
            var r = f.TimbraCFDI(Factura(116m), "Zalrolor");
            Assert.True(r.Numero == "0", r.Descripcion);
            XElement xml = XElement.Parse(r.Xml), tfd = xml.Descendants(XName.Get("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")).Single();
            Assert.Equal("3.2", (string)xml.Attribute("version"));
            Assert.Equal(NoCertificado, (string)xml.Attribute("noCertificado"));
            Assert.Equal("1.0", (string)tfd.Attribute("version"));
            // The stamp's selloCFD must repeat the document's own seal, and the stamp's cadena
            // must begin with its version and UUID.
            Assert.Equal((string)xml.Attribute("sello"), (string)tfd.Attribute("selloCFD"));
            Assert.False(string.IsNullOrEmpty((string)tfd.Attribute("selloSAT")));
            Assert.StartsWith("||1.0|" + tfd.Attribute("UUID").Value + "|", r.CadenaTimbre);
            Assert.NotNull(r.CodigoQr);

            // An issuer with no stamps bought; an unknown PAC is not called.
            Comprobante otra = Factura(116m);
            // A new RFC has no stamps, so the result carries Numero "1" and a message. A PAC name
            // the Facade does not know returns null with no result at all.
            otra.Emisor.rfc = BaseDatos.NuevoRfc();
            var sinTimbres = f.TimbraCFDI(otra, "Servisim");
            Assert.Equal("1", sinTimbres.Numero);
            Assert.Contains("no tiene timbres disponibles", sinTimbres.Descripcion);
            Assert.Null(f.TimbraCFDI(Factura(116m), "Otro"));
        }

        [Fact]
        public void RecuperaElCFDITimbradoDelPac()
        {
            var f = bd.NuevaFacade();
            Emisor(f, 1);
            var r = f.TimbraCFDI(Factura(200m), "Ecodex");
            Assert.True(r.Numero == "0", r.Descripcion);
            string uuid = XElement.Parse(r.Xml).Descendants(XName.Get("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")).Single().Attribute("UUID").Value;

            // The document was stamped under one PAC name and is read back under two others, and
            // the same XML comes back each time. Only the first of the two also returns the cadena
            // and a QR.
            Assert.Equal(r.Xml, f.RecuperaCFDI(Rfc, uuid, "Zalrolor", out string cadena, out var qr));
            Assert.Equal(r.CadenaTimbre, cadena);
            Assert.NotNull(qr);
            Assert.Equal(r.Xml, f.RecuperaCFDI(Rfc, uuid, "Servisim", out cadena, out qr));
            Assert.Equal("", cadena);
            Assert.Null(qr);
            // An unknown UUID, or a known one asked for under another RFC, returns null.
            Assert.Null(f.RecuperaCFDI(Rfc, Guid.NewGuid().ToString(), "Zalrolor", out cadena, out qr));
            Assert.Null(f.RecuperaCFDI("XAXX010101000", uuid, "Servisim", out cadena, out qr));   // another issuer's document

            // The acuse for a stamped UUID contains its TimbreFiscalDigital; for an unknown UUID
            // the call throws.
            Assert.Equal(uuid, f.ObtieneAcuseCancelacion(Rfc, uuid).Descendants(XName.Get("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")).Single().Attribute("UUID").Value);
            Assert.ThrowsAny<Exception>(() => f.ObtieneAcuseCancelacion(Rfc, Guid.NewGuid().ToString()));
        }

        [Fact]
        public void RegistraElEmisorYSuCsdEnElPac()
        {
            var f = bd.NuevaFacade();
            // The right key password returns true with a message naming the certificate number. A
            // wrong one returns false with a message about the password.
            Assert.True(Registra(f, Rfc, "CONTRASENA_LLAVE_PLACEHOLDER", out string resultado));
            Assert.Contains(NoCertificado, resultado);
            Assert.False(Registra(f, Rfc, "otra", out resultado));
            Assert.Contains("contraseña", resultado);
        }

        [Fact]
        public void CancelaUnCFDI32EnElPacYEnLaBase()
        {
            var f = bd.NuevaFacade();
            Cuenta c = bd.NuevaCuenta(f);
            Emisor(f, 1);
            string uuid = TimbraYGuarda(f, c);
            Assert.False(f.ExisteCancelacion(uuid));
            Assert.True(f.CancelaComprobante(Rfc, uuid, "Zalrolor"));
            Assert.True(Cancelado(uuid));
            // Already cancelled at the PAC ("Previamente cancelado"): still brings the database up to date.
            Assert.True(f.CancelaComprobante(Rfc, uuid, "Zalrolor"));
            // A PAC name the Facade does not know returns false instead of throwing.
            Assert.False(f.CancelaComprobante(Rfc, uuid, "Otro"));
            // The other PACs accept no repeat.
            Assert.ThrowsAny<Exception>(() => f.CancelaComprobante(Rfc, uuid, "Ecodex"));

            string local = Guid.NewGuid().ToString().ToUpper();
            Guarda(f, c, local, 10m);
            // This cancels in the database only, with no PAC call. Asking about a UUID that was
            // never stored throws rather than returning false.
            Assert.True(f.CancelaComprobanteEnBase(c.Rfc, local));
            Assert.True(f.ExisteCancelacion(local));
            Assert.ThrowsAny<Exception>(() => f.ExisteCancelacion(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void CancelaUnCFDI40EnElPacConMotivo()
        {
            var f = bd.NuevaFacade();
            Cuenta c = bd.NuevaCuenta(f);
            // Three stamps cover the three TimbraYGuarda calls in this test.
            Emisor(f, 3);
            string uuid = TimbraYGuarda(f, c, 1500m);
            // Motive 01 with an empty substitute is refused with error 301 and nothing is
            // recorded. Motive 02 with the same empty substitute succeeds.
            var sinSustituto = f.CancelaComprobante33v2(Integrador, Rfc, uuid, "01", "");
            Assert.False(sinSustituto.Exitoso);
            Assert.Equal("301", sinSustituto.NumeroError);
            Assert.False(f.ExisteCancelacion(uuid));
            Assert.True(f.CancelaComprobante33v2(Integrador, Rfc, uuid, "02", "").Exitoso);
            Assert.True(f.ExisteCancelacion(uuid));
            Assert.Null(f.CancelaComprobante33v2(Integrador, Rfc, uuid, "02", ""));   // already cancelled here: no call

            string externo = TimbraYGuarda(f, c, 1500m);
            // The external variant returns the acuse XML, which names the cancelled UUID, and also
            // records the cancellation here.
            var acuse = f.CancelaComprobante33v2Externo(Integrador, Rfc, externo, "02", "");
            Assert.True(acuse.Exitoso, acuse.Descripcion);
            Assert.Contains(externo, acuse.Xml);
            Assert.True(f.ExisteCancelacion(externo));

            string v33 = TimbraYGuarda(f, c);
            Assert.True(f.CancelaComprobante33(Integrador, Rfc, v33));
            Assert.True(f.ExisteCancelacion(v33));
            Assert.ThrowsAny<Exception>(() => f.CancelaComprobante33(Integrador, Rfc, Guid.NewGuid().ToString()));   // unknown here

            // No integrator: a local cancel only.
            string local = Guid.NewGuid().ToString().ToUpper();
            Guarda(f, c, local, 10m);
            // An empty integrator skips the PAC: the result is null, yet the cancellation is still
            // stored.
            Assert.Null(f.CancelaComprobante33v2("", Rfc, local, "02", ""));
            Assert.True(f.ExisteCancelacion(local));
        }

        [Fact]
        public void SigueElEstatusDeUnaCancelacionPendiente()
        {
            var f = bd.NuevaFacade();
            Cuenta c = bd.NuevaCuenta(f);
            string uuid = Guid.NewGuid().ToString().ToUpper();
            Guarda(f, c, uuid, 2000m);
            // The count covers the whole database, so it is compared with the value read at the
            // start, not with a fixed number.
            int pendientes = f.ObtieneCancelacionesCount();
            // Status 2 adds one pending record. Asking again with 2 keeps that single record, and
            // the document is not cancelled yet.
            Assert.True(f.ActualizaEstatusCancelacion(uuid, 2));
            Assert.Equal(pendientes + 1, f.ObtieneCancelacionesCount());
            Assert.True(f.ActualizaEstatusCancelacion(uuid, 2));
            Assert.Equal(pendientes + 1, f.ObtieneCancelacionesCount());
            Assert.DoesNotContain(f.ObtieneCancelacionesPendientesEstatus(), p => p.FolioGUID == uuid);   // asked less than an hour ago
            Assert.False(f.ExisteCancelacion(uuid));

            Assert.True(f.ActualizaEstatusCancelacion(uuid, 3));   // cancelled by the receiver's consent
            // Status 3 removes the pending record and marks the document cancelled.
            // ReactivaComprobante then undoes that cancellation.
            Assert.Equal(pendientes, f.ObtieneCancelacionesCount());
            Assert.True(f.ExisteCancelacion(uuid));
            Assert.True(f.ReactivaComprobante(uuid));
            Assert.False(f.ExisteCancelacion(uuid));

            // The status query failed: the record goes, the document stays as it was.
            Assert.True(f.ActualizaEstatusCancelacion(uuid, 2));
            Assert.True(f.ActualizaEstatusCancelacion(uuid, 0));
            Assert.Equal(pendientes, f.ObtieneCancelacionesCount());
            Assert.False(f.ExisteCancelacion(uuid));

            // Nothing is stored for this UUID before the first InsertaInfoCancelacion, so the read
            // returns null.
            Assert.Null(f.ObtieneInfoCancelacion(uuid));
            // The first record of a cancellation's motive and substitute stays.
            string sustituto = Guid.NewGuid().ToString().ToUpper();
            f.InsertaInfoCancelacion(new global::Core.DAL33.InfoCancelacion { FolioGuid = uuid, MotivoCancelacion = "01", FolioSustitucion = sustituto, FechaModificacion = DateTime.Now });
            f.InsertaInfoCancelacion(new global::Core.DAL33.InfoCancelacion { FolioGuid = uuid, MotivoCancelacion = "02", FechaModificacion = DateTime.Now });
            var info = bd.NuevaFacade().ObtieneInfoCancelacion(uuid);
            Assert.Equal(new[] { uuid, "01", sustituto }, new[] { info.FolioGuid, info.MotivoCancelacion, info.FolioSustitucion });
        }

        [Fact]
        public void RegistraYListaSolicitudesDeCancelacionRecibidas()
        {
            var f = bd.NuevaFacade();
            Cuenta vigente = bd.NuevaCuenta(f), vencido = bd.NuevaCuenta(f);
            string uuid = Guid.NewGuid().ToString().ToUpper();
            // Repeated UUIDs in the list, and a later call repeating one of them, are both
            // accepted.
            Assert.True(f.GuardaSolicitudesCancelacionPendientes(vigente.Rfc, new[] { uuid, uuid, Guid.NewGuid().ToString().ToUpper() }));
            Assert.True(f.GuardaSolicitudesCancelacionPendientes(vigente.Rfc, new[] { uuid }));
            Assert.DoesNotContain(vigente.Rfc, f.ObtieneSolicitudesCancelacionPendientes());   // no CSD yet

            // Both accounts get the same certificate file and number. Only the validity differs:
            // one year ahead for one account, one day past for the other.
            foreach (var (cuenta, vigencia) in new[] { (vigente, DateTime.Now.AddYears(1)), (vencido, DateTime.Now.AddDays(-1)) })
                Assert.True(f.InsertaCertificado(new SucursalCertificado
                {
                    RFC = cuenta.Rfc, IDSucursal = cuenta.Sucursal, NoCertificado = NoCertificado, Vigencia = vigencia, Contrasena = "",
                    ArchivoCer = new Binary(File.ReadAllBytes(Path.Combine(Pruebas, "publicCer.cer"))), FechaModificacion = DateTime.Now
                }));
            string[] rfcs = f.ObtieneSolicitudesCancelacionPendientes();
            Assert.Contains(vigente.Rfc, rfcs);
            Assert.DoesNotContain(vencido.Rfc, rfcs);
            // Each RFC appears once, although the valid account has two distinct UUIDs pending.
            Assert.Equal(rfcs.Distinct().Count(), rfcs.Length);
        }
    }
}
