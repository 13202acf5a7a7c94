/*
 * Checks the reception side of Core against the test database and a second SAT catalogue database.
 * It covers validating a received CFDI 3.2, approved CFD folio ranges, a branch's reception
 * mailbox with a received document's whole life, and stored withholdings. Received invoices are
 * built by sealing the fixed test invoice with the test key and wrapping the seal in a stamp
 * complement. They are then passed to ValidaComprobante or ProcesaArchivoRecepcion together with a
 * stylesheet and a schema written to disk once per run. Catalogue rows go in through Sat before
 * each check that reads them, and each test works on a fresh account or RFC so rows keyed by RFC
 * do not collide.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using Core.BL;
using Core.DAL;
using Core.DAL.CFDI;
using Core.DAL.RETENCIONES;
using Xunit;
using static Tests.Core.BaseDatos;

namespace Tests.Core
{
    /// <summary>
    /// Shares the BaseDatos fixture of the Core collection, so these tests run one after another
    /// with SelladoTests and never in parallel with them.
    /// </summary>
    [Collection("Core")]
    public class RecepcionTests
    {
        readonly BaseDatos bd;
        public RecepcionTests(BaseDatos bd) { this.bd = bd; }

        /// <summary>
        /// Created during type initialisation; CreateDirectory does nothing if the folder exists,
        /// so runs reuse it. Archivo writes here, and static fields initialise in textual order, so
        /// Dir must stay above Xslt and Xsd.
        /// </summary>
        static readonly string Dir = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "recepcion")).FullName;
        /// <summary>
        /// Core's embedded 3.2 original-string stylesheet, copied to a file because the validation
        /// calls are handed its path rather than its text.
        /// </summary>
        static readonly string Xslt = Archivo("cadena.xslt", new StreamReader(typeof(Facade).Assembly.GetManifestResourceStream("Core.src.Xslt.cadenaoriginal_3_2.xslt")).ReadToEnd());
        /// <summary>
        /// Each entry is a namespace and a schema path joined by a comma. The schema accepts any
        /// child and any attribute but requires metodoDePago, so a test can fail schema validation
        /// by dropping just that attribute.
        /// </summary>
        static readonly string[] Xsd = { "http://www.sat.gob.mx/cfd/3," + Archivo("cfdv32.xsd",
            "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='http://www.sat.gob.mx/cfd/3' elementFormDefault='qualified'>" +
            "<xs:element name='Comprobante'><xs:complexType><xs:sequence><xs:any minOccurs='0' maxOccurs='unbounded' processContents='skip'/></xs:sequence>" +
            "<xs:attribute name='metodoDePago' use='required'/><xs:anyAttribute processContents='skip'/></xs:complexType></xs:element></xs:schema>") };

        /// <summary>
        /// Overwrites any file left by an earlier run and returns the full path.
        /// </summary>
        static string Archivo(string nombre, string texto) { var p = Path.Combine(Dir, nombre); File.WriteAllText(p, texto); return p; }


        static void Sat(string sql, params object[] v)
        {
            using (var cn = new SqlConnection(Environment.GetEnvironmentVariable("CORE_SAT_CONNECTION")))
            {
                var cmd = new SqlCommand(sql, cn);
                for (int i = 0; i < v.Length; i++) cmd.Parameters.AddWithValue("@p" + i, v[i]);
                cn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>A CFDI 3.2 sealed by the branch (J02), stamped with its seal in a TimbreFiscalDigital, as a supplier sends it.</summary>
        static byte[] FacturaRecibida(Facade f, Cuenta c, string noCert, Action<global::Core.DAL.CFDI.Comprobante> cambio = null)
        {
            // Stores the test key as the branch's CSD under noCert, so SellaCFDI below seals with
            // it; a refused insert fails the test here.
            Assert.True(f.InsertaCertificado(Csd.Certificado(c.Rfc, c.Sucursal, noCert, false)));
            var comp = Csd.Factura(c.Rfc);
            comp.noCertificado = noCert;
            // Same key, but the serial is noCert's ASCII digits, matching the number just put in
            // noCertificado.
            comp.certificado = Convert.ToBase64String(Csd.CerNumerado(noCert));
            f.SellaCFDI(ref comp, c.Rfc, c.Sucursal);
            // The stamp complement carries only selloCFD, a copy of the seal just made.
            var tfd = new XmlDocument().CreateElement("tfd", "TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital");
            tfd.SetAttribute("selloCFD", comp.sello);
            comp.Complemento = new ComprobanteComplemento { Any = new[] { tfd } };
            // The change runs after sealing, so nothing it alters is covered by the seal; the
            // tests use it to drop a required attribute or swap the embedded certificate.
            cambio?.Invoke(comp);
            // Serialised to text and then to UTF-8 bytes, the form in which a received file
            // arrives.
            return Encoding.UTF8.GetBytes(f.SerializaComprobanteXElement(comp).ToString());
        }

        // J25: schema, both seal checks, SAT certificate list and names; the faults each check catches.
        [Fact]
        public void ValidaComprobanteRecibido()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // Certificate numbers derived from the account's RFC, so each run gets its own; the
            // leading digit (9 and 8 here, 7 in the mailbox test) keeps the listings apart.
            string cer = "9" + c.Rfc.Substring(3, 7), vencido = "8" + c.Rfc.Substring(3, 7);
            // Listing row: RFC, number, status 'A', then two dates. The checks below show the
            // first date is the end of validity and the second the start, so the next row, which
            // ends earlier, fails the certificate check.
            Sat("insert into lco values (@p0, @p1, 'A', @p2, @p3)", c.Rfc, cer, new DateTime(2027, 1, 1), new DateTime(2025, 1, 1));
            Sat("insert into lco values (@p0, @p1, 'A', @p2, @p3)", c.Rfc, vencido, new DateTime(2025, 12, 31), new DateTime(2024, 1, 1));

            var r = f.ValidaComprobante(FacturaRecibida(f, c, cer), bd.ConexionSAT, Xslt, Xsd);
            // A tuple puts all five results into one failure message instead of stopping at the
            // first mismatch.
            Assert.Equal(("Valido", "Valido", "Valido", "Valido", true), (r._validacionCert, r._validacionSello, r._validacionSellos, r._validacionNames, r.schemaValidation));
            Assert.True(r.esValido);

            // Raising the total from 116 to 1160 after sealing changes the original string, so the
            // seal no longer verifies.
            var alterada = Encoding.UTF8.GetString(FacturaRecibida(f, c, cer)).Replace("total=\"116\"", "total=\"1160\"");
            r = f.ValidaComprobante(Encoding.UTF8.GetBytes(alterada), bd.ConexionSAT, Xslt, Xsd);
            Assert.Equal("Invalido", r._validacionSello);
            Assert.False(r.esValido);

            // With metodoDePago null, XmlSerializer writes no such attribute, and the schema's
            // required attribute fails.
            r = f.ValidaComprobante(FacturaRecibida(f, c, cer, x => x.metodoDePago = null), bd.ConexionSAT, Xslt, Xsd);
            Assert.False(r.schemaValidation);
            Assert.False(r.esValido);

            // the seal checks out against an embedded certificate that is not the one numbered in noCertificado
            r = f.ValidaComprobante(FacturaRecibida(f, c, cer, x => x.certificado = Convert.ToBase64String(Csd.Cer)), bd.ConexionSAT, Xslt, Xsd);
            // The number in noCertificado is still listed, so the certificate check passes, while
            // the seal check reports Invalido.
            Assert.Equal(("Valido", "Invalido"), (r._validacionCert, r._validacionSello));
            Assert.False(r.esValido);

            // Sealed correctly; only the listing's period has ended.
            r = f.ValidaComprobante(FacturaRecibida(f, c, vencido), bd.ConexionSAT, Xslt, Xsd);
            Assert.Equal(("Invalido", "Valido"), (r._validacionCert, r._validacionSello));
            Assert.False(r.esValido);

            // A number with no listing row gives Inexistente rather than Invalido.
            Assert.Equal("Inexistente", f.ValidaCertificadoComprobante(bd.ConexionSAT, c.Rfc, "0" + cer, DateTime.Now));
            // At the listing's start date the certificate already counts as valid, so the lower
            // bound is inclusive.
            Assert.Equal("Valido", f.ValidaCertificadoComprobante(bd.ConexionSAT, c.Rfc, cer, new DateTime(2025, 1, 1)));
            // A document at version 3.3 gives null instead of a result with failed checks.
            Assert.Null(f.ValidaComprobante(Encoding.UTF8.GetBytes("<Comprobante version=\"3.3\"/>"), bd.ConexionSAT, Xslt, Xsd));
        }

        // J25: the approved folio ranges of a CFD 2.2 issuer.
        [Fact]
        public void ValidaFolioAprobado()
        {
            var f = bd.NuevaFacade();
            var rfc = BaseDatos.NuevoRfc();
            // Approval row: RFC, series B, approval number 123, the approval year, and folios 100
            // through 200.
            Sat("insert into FedMc_Folios values (@p0, 'B', 123, 2011, 100, 200)", rfc);
            // The top of the range is approved and one past it is not: 200 gives Valido, 201
            // Invalido.
            Assert.Equal("Valido", f.ValidaFolioComprobante(bd.ConexionSAT, rfc, "B", "123", "2011", "200"));
            Assert.Equal("Invalido", f.ValidaFolioComprobante(bd.ConexionSAT, rfc, "B", "123", "2011", "201"));
        }

        // J24: a branch's reception address, then a received CFDI processed, stored, listed, read, paid and deleted.
        [Fact]
        public void RecibeComprobanteEnBuzon()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // The account's user name makes the address unique to this run.
            var correo = c.Usuario + "@recepcion.example.com";
            Assert.False(f.ExisteCorreoRecepcion(correo));
            Assert.Equal("OK", f.InsertaCorreoRecepcion(c.Rfc, c.Sucursal, correo, ""));
            Assert.Equal(correo, f.ObtieneCorreoRecepcion(c.Rfc, c.Sucursal));
            Assert.True(f.ExisteCorreoRecepcion(correo));
            // The same address on branch 9 gets NO, so an address belongs to one branch only.
            Assert.Equal("NO", f.InsertaCorreoRecepcion(c.Rfc, 9, correo, ""));

            var cer = "7" + c.Rfc.Substring(3, 7);
            Sat("insert into lco values (@p0, @p1, 'A', @p2, @p3)", c.Rfc, cer, new DateTime(2027, 1, 1), new DateTime(2025, 1, 1));
            var bytes = FacturaRecibida(f, c, cer);
            var msg = Guid.NewGuid().ToString();
            // The message id ties the record to the mail it came in. The 600-character text comes
            // back cut to 500.
            var rec = f.ProcesaArchivoRecepcion(bytes, bd.ConexionSAT, Xslt, Xsd, c.Rfc, c.Sucursal, msg, "Factura", new string('x', 600));
            // The issuer name keeps its double space and line break here, unlike the original
            // string in the sealing test, which collapses them.
            Assert.Equal((true, 116m, "Empresa  de\n prueba", 500), (rec.Status, rec.Total, rec.Emisor, rec.Mensaje.Length));
            // a schema file that is missing: the document is still taken, as not valid
            Assert.False(f.ProcesaArchivoRecepcion(bytes, bd.ConexionSAT, Xslt, new[] { "http://www.sat.gob.mx/cfd/3," + Path.Combine(Dir, "falta.xsd") }, c.Rfc, c.Sucursal).Status);
            // Processing only builds the record; nothing is stored until InsertaRecepcion.
            Assert.False(f.ExisteRecepcion(msg));
            Assert.True(f.InsertaRecepcion(rec));
            Assert.True(f.ExisteRecepcion(msg));

            var lista = f.ObtieneComprobantesRecepcion(c.Rfc, c.Sucursal).Cast<object>().ToList();
            Assert.Single(lista);
            // The true Status from processing lists as VALIDO.
            Assert.Equal("VALIDO", Campo(lista[0], "Estatus"));
            long id = (long)Campo(lista[0], "IdRecepcion");
            // The stored file comes back byte for byte.
            Assert.Equal(bytes, f.ObtieneArchivoRecepcion(c.Rfc, c.Sucursal, msg, id));
            Assert.Equal("116", (string)f.ObtieneXmlRecepcion(c.Rfc, c.Sucursal, msg, id).Attribute("total"));
            // No PDF was stored with this reception, so there is none to read.
            Assert.Null(f.ObtienePdfRecepcion(c.Rfc, c.Sucursal, msg, id));
            Assert.True(f.RegistraPagoRecepcion(c.Rfc, c.Sucursal, msg, id));
            // Read through a new facade, so the paid flag comes from the database and not from
            // anything held in f.
            Assert.True((bool)Campo(bd.NuevaFacade().ObtieneComprobantesRecepcion(c.Rfc, c.Sucursal).Cast<object>().Single(), "Pagado"));
            Assert.True(f.EliminaRecepcion(c.Rfc, c.Sucursal, msg, id));
            // Deleting the only reception leaves the branch's list empty.
            Assert.Empty(bd.NuevaFacade().ObtieneComprobantesRecepcion(c.Rfc, c.Sucursal).Cast<object>());
        }

        // J23: stored withholdings: XML, report model, filters and paging, cancellation, duplicate.
        [Fact]
        public void GuardaConsultaYCancelaRetenciones()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // Withholding rows are written straight through the data context, because the link
            // below takes only a folio and a branch.
            using var db = new FenixDataClassesDataContext(bd.Conexion);
            string[] uuid = { Guid.NewGuid().ToString(), Guid.NewGuid().ToString() };
            for (int i = 0; i < 2; i++)
            {
                // Two withholdings that differ in each filtered field. R0 is type 14 with a
                // national receiver and a total of 1000; R1 is type 16 with a foreign receiver, a
                // tax id and a total of 500.
                var ret = new Retenciones
                {
                    FolioInt = "R" + i, FechaExp = DateTime.Now, CveRetenc = i == 0 ? "14" : "16",
                    Emisor = new RetencionesEmisor { RFCEmisor = c.Rfc, NomDenRazSocE = "Empresa" },
                    Receptor = i == 0 ? new RetencionesReceptor { Nacionalidad = RetencionesReceptorNacionalidad.Nacional, Item = new RetencionesReceptorNacional { RFCRecep = "XAXX010101000", NomDenRazSocR = "Cliente" } }
                                      : new RetencionesReceptor { Nacionalidad = RetencionesReceptorNacionalidad.Extranjero, Item = new RetencionesReceptorExtranjero { NumRegIdTrib = "123456789", NomDenRazSocR = "Foreign" } },
                    Periodo = new RetencionesPeriodo { MesIni = 1, MesFin = 1, Ejerc = 2026 },
                    Totales = new RetencionesTotales { montoTotOperacion = i == 0 ? 1000m : 500m }
                };
                var sw = new StringWriter();
                new XmlSerializer(typeof(Retenciones)).Serialize(sw, ret);
                var xml = XElement.Parse(sw.ToString());
                // Status 0 is the uncancelled state that the count with estatus 0 finds at the
                // end; the same XML fills both columns.
                db.Retenciones.InsertOnSubmit(new Retencione { FolioGUID = uuid[i], RFC = c.Rfc, Status = 0, XML = xml, XMLDGMC = xml });
                db.SubmitChanges();
                Assert.True(f.InsertaRetencion(new RetencionEmision { FolioGUID = uuid[i], IDSucursal = c.Sucursal }));
            }
            // Linking the same folio a second time throws, even through a fresh facade.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().InsertaRetencion(new RetencionEmision { FolioGUID = uuid[0], IDSucursal = c.Sucursal }));

            Assert.Equal("R0", (string)f.ObtieneRetencionXML(c.Rfc, uuid[0]).Attribute("FolioInt"));
            Assert.Equal("R1", f.ObtieneRetencionOBVOTIX(c.Rfc, uuid[1]).FolioInt);

            // Search with paging and filters; the sixth argument stays empty throughout, and
            // results are copied to a list so they can be counted.
            IList Busca(int skip, int take, string rfcReg = "", string monto = "", string tipo = "", string estatus = "", string u = "") =>
                f.ObtieneRetenciones(c.Rfc, c.Sucursal, skip, take, rfcReg, "", monto, tipo, estatus, u).Cast<object>().ToList();
            Assert.Equal(2, f.ObtieneRetencionesCount(c.Rfc, c.Sucursal, 0, 10, "", "", "", "", "", ""));
            // The receiver filter also matches a foreign receiver's tax id.
            Assert.Equal(uuid[1], Campo(Busca(0, 10, rfcReg: "123456789").Cast<object>().Single(), "UUID"));
            Assert.Equal(uuid[0], Campo(Busca(0, 10, monto: "1000", tipo: "14").Cast<object>().Single(), "UUID"));
            // Skipping one of the two rows and taking one leaves exactly one.
            Assert.Single(Busca(1, 1));
            // Filters combine: type 14 matches R0, but the UUID is R1's, so nothing passes both.
            Assert.Empty(Busca(0, 10, tipo: "14", u: uuid[1]));
            // Both rows were linked to the account's branch, so branch 2 sees none.
            Assert.Empty(f.ObtieneRetenciones(c.Rfc, 2, 0, 10, "", "", "", "", "", "").Cast<object>());

            Assert.True(f.CancelaRetencion(uuid[1]));
            // After cancelling R1, status 1 finds only R1, and the count with status 0 is down to
            // R0.
            Assert.Equal(uuid[1], Campo(Busca(0, 10, estatus: "1").Cast<object>().Single(), "UUID"));
            Assert.Equal(1, f.ObtieneRetencionesCount(c.Rfc, c.Sucursal, 0, 10, "", "", "", "", "0", ""));
        }
    }
}
