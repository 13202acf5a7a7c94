/*
 * Tests the facade's storage of issued CFDIs against the shared database fixture. It covers serie
 * and folio counters, storing versions 3.2, 3.3 and 4.0 with their relations, addenda, lookups by
 * UUID or by serie and folio, filtered and paged searches, counters, and file naming. Xml builds a
 * minimal Comprobante element, and Emite stores one the way the portal does and returns its UUID;
 * ComprobantesPagosTests also calls Emite to create invoices. Each test starts from a new fixture
 * account, so its searches and most of its counts see only that account's documents.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Core.BL;
using Core.DAL;
using Zalrolor.TimbraCFDI40;
using Xunit;

namespace Tests.Core
{
    /// <summary>Issued CFDIs: series and folios (J06), storing (J07), addenda (J08), lookups and searches (J09), counters (J10), file names (J32).</summary>
    [Collection("Core")]
    public class ComprobantesTests
    {
        /// <summary>
        /// Namespace of the Comprobante element; Xml builds in it and the addenda checks look up
        /// elements in it.
        /// </summary>
        static readonly XNamespace cfdi = "http://www.sat.gob.mx/cfd/3";
        readonly BaseDatos bd;
        public ComprobantesTests(BaseDatos bd) { this.bd = bd; }

        /// <summary>
        /// Builds a bare Comprobante with a fixed version and date, the given serie and folio, and
        /// the total in both subTotal and total, plus any child elements such as an Addenda.
        /// </summary>
        internal static XElement Xml(string serie, long folio, decimal total, params object[] hijos)
        {
            return new XElement(cfdi + "Comprobante", new XAttribute(XNamespace.Xmlns + "cfdi", cfdi), new XAttribute("version", "3.2"),
                new XAttribute("serie", serie), new XAttribute("folio", folio), new XAttribute("fecha", "2026-01-02T10:00:00"),
                new XAttribute("subTotal", total), new XAttribute("total", total), hijos);
        }

        /// <summary>Stores a CFDI 3.3 of the account's branch the way the portal does after stamping; returns its UUID.</summary>
        internal static string Emite(Facade f, Cuenta c, string serie, long folio, decimal total, string rfccp = "XAXX010101000", string razon = "Publico en general",
            DateTime? fecha = null, byte tipoDoc = 1, byte status = 0, string[] rel = null, string tipoRel = null, string uuid = null)
        {
            // An upper-case GUID unless the caller gives a UUID.
            uuid = uuid ?? Guid.NewGuid().ToString().ToUpper();
            var xml = Xml(serie, folio, total);
            // The same element fills both XML arguments, and subtotal and total both take the
            // total; the last arguments carry status, related UUIDs and relation type.
            Assert.True(f.InsertaComprobante33(c.Usuario, c.Sucursal, c.Rfc, rfccp, uuid, razon, folio, serie, tipoDoc, xml, xml, null, total, total,
                fecha ?? DateTime.Now, DateTime.Now, "3.3", null, "MXN", null, null, status, rel, tipoRel));
            return uuid;
        }

        [Fact]
        public void SeriesYFolios()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            Assert.True(f.InsertaSerie(c.Rfc, c.Sucursal, "A"));
            Assert.Equal(new[] { "A" }, f.ObtieneSeries(c.Rfc, c.Sucursal).Select(s => s.Serie).ToArray());   // "@" stays hidden
            // A new serie starts at folio 1 and each IncrementaFolio adds one, so two calls give
            // 3.
            Assert.Equal(1, f.ObtieneFolio(c.Rfc, c.Sucursal, "A"));
            f.IncrementaFolio(c.Rfc, c.Sucursal, "A");
            f.IncrementaFolio(c.Rfc, c.Sucursal, "A");
            Assert.Equal(3, f.ObtieneFolio(c.Rfc, c.Sucursal, "A"));
            Assert.Equal(3, f.ObtieneFolio(c.Rfc, 2, "A"));   // one counter per company
            // The admin rows are of a type not named here, so FOLIO is read by reflection; it
            // holds a long.
            var admin = f.ObtieneSeriesAdmin(c.Rfc, c.Sucursal).Cast<object>().Single();
            Assert.Equal(3L, admin.GetType().GetProperty("FOLIO").GetValue(admin));

            // A serie-folio pair is free until a CFDI takes it, per serie.
            Assert.Equal(1, f.ObtieneConteoComprobantes(c.Rfc));
            Assert.True(f.ValidaSerieFolio(c.Rfc, c.Sucursal, "A", 1));
            Emite(f, c, "A", 1, 100m);
            // Once A-1 is taken it is refused, while A-2 and B-1 stay free.
            Assert.False(f.ValidaSerieFolio(c.Rfc, c.Sucursal, "A", 1));
            Assert.True(f.ValidaSerieFolio(c.Rfc, c.Sucursal, "A", 2));
            Assert.True(f.ValidaSerieFolio(c.Rfc, c.Sucursal, "B", 1));
            Assert.Equal(2, f.ObtieneConteoComprobantes(c.Rfc));

            // Deleting only deactivates; adding it again brings back its folio.
            Assert.True(f.EliminaSerie(c.Rfc, c.Sucursal, "A"));
            Assert.Empty(f.ObtieneSeries(c.Rfc, c.Sucursal));
            // Neither listing shows the deactivated serie.
            Assert.Empty(f.ObtieneSeriesAdmin(c.Rfc, c.Sucursal).Cast<object>());
            Assert.True(f.InsertaSerie(c.Rfc, c.Sucursal, "A"));
            // Adding A again keeps its counter at 3 instead of restarting at 1.
            Assert.Equal(3, f.ObtieneFolio(c.Rfc, c.Sucursal, "A"));
            // An unknown serie throws rather than returning a default folio.
            Assert.ThrowsAny<Exception>(() => f.ObtieneFolio(c.Rfc, c.Sucursal, "NOEXISTE"));
            // Sessions that take turns each add one.
            bd.NuevaFacade().IncrementaFolio(c.Rfc, c.Sucursal, "A");
            f.IncrementaFolio(c.Rfc, c.Sucursal, "A");
            // 3 plus one from each of the two sessions gives 5, read back through a third facade.
            Assert.Equal(5, bd.NuevaFacade().ObtieneFolio(c.Rfc, c.Sucursal, "A"));
        }

        [Fact]
        public void GuardaComprobantes32_33_40YSusRelaciones()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            string u32 = Guid.NewGuid().ToString().ToUpper();
            // The plain insert stores a 3.2 document with serie "@", folio 1, total 116 and
            // subtotal 100; the lookup reads back the total.
            Assert.True(f.InsertaComprobante(c.Usuario, c.Sucursal, c.Rfc, "XAXX010101000", u32, "Publico", 1, "@", 1, Xml("@", 1, 116m), Xml("@", 1, 116m), null, 116m, 100m, DateTime.Now, DateTime.Now));
            Assert.Equal(116m, f.RecuperaComprobanteConUUID(u32).Total);

            // 3.3 replacing the 3.2 one (relation 4), 4.0 with a relation group of another type.
            string u33 = Emite(f, c, "@", 2, 116m, rel: new[] { u32 }, tipoRel: "4");
            string u40 = Guid.NewGuid().ToString().ToUpper();
            // For 4.0, relations are passed as typed groups instead of a UUID array and a
            // relation-type string.
            var grupos = new[] { new ComprobanteCfdiRelacionados { TipoRelacion = "01", CfdiRelacionado = new[] { new ComprobanteCfdiRelacionadosCfdiRelacionado { UUID = u33 } } } };
            Assert.True(f.InsertaComprobante40(c.Usuario, c.Sucursal, c.Rfc, "XAXX010101000", u40, "Publico", 3, "@", 1, Xml("@", 3, 50m), null, null, 50m, 50m,
                DateTime.Now, DateTime.Now, "4.0", 1m, "MXN", null, 0m, idTipoRel: grupos));
            // ObtieneComprobante33 also reads the 4.0 row, with its version as given.
            Assert.Equal("4.0", f.ObtieneComprobante33(u40).Version);
            // Each records the PAC of the company that signed up with "Zalrolor".
            Assert.Equal(new[] { "Zalrolor", "Zalrolor", "Zalrolor" }, new[] { u32, u33, u40 }.Select(u => f.ObtienePacComprobante(c.Rfc, u)));
            Assert.Equal("3.3", f.RecuperaComprobanteConUUID33(u33).Version);
            Assert.Equal(u33, f.ExisteRelacionSustitucion(u32));
            Assert.Equal("", f.ExisteRelacionSustitucion(u33));   // related by type 1, not replaced

            // The same UUID again is taken as stored; nothing is added.
            Assert.True(f.InsertaComprobante33(c.Usuario, c.Sucursal, c.Rfc, "XAXX010101000", u33, "Otro", 9, "@", 1, null, null, null, 1m, 1m, DateTime.Now, DateTime.Now, "3.3", null, "MXN", null, null));
            Assert.Equal(3, f.ObtieneNumeroComprobantes(c.Rfc));

            // Detallista: the row found by serie/folio gets a new UUID, XML and status.
            string nuevo = Guid.NewGuid().ToString().ToUpper();
            // A blank serie finds "@" folio 1, the 3.2 row; it now answers to nuevo with total
            // 117, and u32 finds nothing.
            Assert.True(f.AgregaDetallistaComprobante(c.Rfc, "", 1, nuevo, Xml("@", 1, 117m), Xml("@", 1, 117m), 0));
            Assert.Equal("117", f.ObtieneComprobanteXML(c.Rfc, nuevo).Attribute("total").Value);
            Assert.Null(f.RecuperaComprobanteConUUID(u32));

            // Removing u40 takes the count from 3 to 2.
            f.BorraComprobanteEmision(u40);
            Assert.Null(f.RecuperaComprobanteConUUID(u40));
            Assert.Equal(2, f.ObtieneNumeroComprobantes(c.Rfc));
        }

        [Fact]
        public void AgregaLeeYRemueveAddenda()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            string uuid = Emite(f, c, "@", 1, 10m);
            // The addenda element is both embedded in the XML passed in and passed on its own.
            var addenda = new XElement((XNamespace)"urn:prueba" + "Pedido", new XAttribute("numero", "P-77"));
            Assert.True(f.AgregaAddendaComprobante(c.Rfc, uuid, Xml("@", 1, 10m, new XElement(cfdi + "Addenda", addenda)), addenda));
            // The addenda is read back on its own, and the stored XML holds exactly one Addenda
            // element.
            Assert.Equal("P-77", f.ObtieneComprobanteAddenda(c.Rfc, uuid).Attribute("numero").Value);
            Assert.Single(f.ObtieneComprobanteXML(c.Rfc, uuid).Elements(cfdi + "Addenda"));

            // Removal clears the stored addenda and strips the element from the XML, while the
            // rest, such as total 10, stays.
            Assert.True(f.RemueveAddenda(c.Rfc, uuid));
            Assert.Null(f.ObtieneComprobanteAddenda(c.Rfc, uuid));
            var xml = f.ObtieneComprobanteXML(c.Rfc, uuid);
            Assert.Empty(xml.Elements(cfdi + "Addenda"));
            Assert.Equal("10", xml.Attribute("total").Value);
            // An unknown UUID returns false rather than throwing.
            Assert.False(f.RemueveAddenda(c.Rfc, Guid.NewGuid().ToString()));
            // After removal the account lists no addenda.
            Assert.Empty(f.ObtieneAddendas(c.Rfc));
        }

        [Fact]
        public void BuscaUnComprobante()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            string uuid = Emite(f, c, "@", 7, 116m);
            // Status 1 marks the CFDI as cancelled, which ObtieneComprobanteCancelacion reports as
            // true.
            string cancelado = Emite(f, c, "@", 8, 5m, status: 1);

            Assert.Equal(uuid, f.ObtieneGUID(c.Rfc, 7, "@"));
            Assert.Equal("7", f.ObtieneComprobanteXML(c.Rfc, "", 7).Attribute("folio").Value);   // blank serie is "@"
            Assert.Equal(116m, f.ObtieneComprobanteOBVOTIX(c.Rfc, uuid).total);
            // "&nbsp;" as serie also finds folio 7 of serie "@", just like a blank serie.
            Assert.Equal("7", f.ObtieneComprobanteOBVOTIX(c.Rfc, 7, "&nbsp;").folio);
            // An unknown UUID gives a null PAC instead of an error.
            Assert.Null(f.ObtienePacComprobante(c.Rfc, Guid.NewGuid().ToString()));
            // Branch data comes back as two strings, here "1" and "matriz".
            Assert.Equal(new[] { "1", "matriz" }, f.ObtieneSucursalDatosComprobante(c.Rfc, "@", 7));
            Assert.False(f.ObtieneComprobanteCancelacion(c.Rfc, 7, "@"));
            Assert.True(f.ObtieneComprobanteCancelacion(c.Rfc, 8, "@"));
            Assert.Equal(cancelado, f.RecuperaComprobanteConUUID33(cancelado).FolioGUID);
            Assert.Null(f.RecuperaComprobanteConUUID(Guid.NewGuid().ToString()));
        }

        [Fact]
        public void BuscaComprobantesConFiltrosYPaginas()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            var dia = new DateTime(2026, 5, 1, 12, 0, 0);
            // Newest first: A-1 (day 5) ... B-2 (day 1).
            var uuids = new[]
            {
                Emite(f, c, "A", 1, 100m, "AAA010101AAA", "Cliente Uno SA", dia.AddDays(4)),
                Emite(f, c, "A", 2, 200m, "AAA010101AAA", "Cliente Uno SA", dia.AddDays(3)),
                Emite(f, c, "A", 3, 300m, "AAA010101AAA", "Cliente Uno SA", dia.AddDays(2), status: 1),
                Emite(f, c, "B", 1, 400m, "BBB010101BBB", "Cliente Dos SC", dia.AddDays(1)),
                Emite(f, c, "B", 2, 500m, "BBB010101BBB", "Cliente Dos SC", dia),
            };
            // Only B-1 gets a recorded file name, which the Integra search filters on below.
            f.InsertaComprobanteNombre(new ComprobanteNombre { FolioGUID = uuids[3], NombreComprobante = "factura-b1", RFC = c.Rfc });

            // Runs the count and the list with the same filters and checks that they agree; the
            // count returns 5 with length 2, so it ignores paging, and the list with length 0
            // returns every row.
            Func<string, string, string, string, string, string, string, string, int> cuenta = (rfccp, razon, serie, folio, fecha, importe, estatus, uuid) =>
            {
                int n = f.ObtieneComprobantesCount(c.Rfc, c.Sucursal, 0, 2, rfccp, razon, serie, folio, fecha, importe, "", estatus, "", uuid);
                Assert.Equal(n, f.ObtieneComprobantes(c.Rfc, c.Sucursal, 0, 0, rfccp, razon, serie, folio, fecha, importe, "", estatus, "", uuid).Cast<object>().Count());
                return n;
            };
            Assert.Equal(5, cuenta("", "", "", "", "", "", "", ""));
            // The RFC filter matches exactly, while the name filter matches a part, so "Dos" finds
            // both B rows.
            Assert.Equal(3, cuenta("AAA010101AAA", "", "", "", "", "", "", ""));
            Assert.Equal(2, cuenta("", "Dos", "", "", "", "", "", ""));
            Assert.Equal(2, cuenta("", "", "B", "", "", "", "", ""));
            // Serie and folio together narrow the result to B-1.
            Assert.Equal(1, cuenta("", "", "B", "1", "", "", "", ""));
            // The date filter takes the date's string form and here matches only A-2.
            Assert.Equal(1, cuenta("", "", "", "", dia.AddDays(3).ToString(), "", "", ""));
            // Amount 400 finds B-1, and status "1" finds only the cancelled A-3.
            Assert.Equal(1, cuenta("", "", "", "", "", 400m.ToString(), "", ""));
            Assert.Equal(1, cuenta("", "", "", "", "", "", "1", ""));
            Assert.Equal(1, cuenta("", "", "", "", "", "", "", uuids[4]));
            // Branch 2 has no rows, so results are filtered by branch.
            Assert.Equal(0, f.ObtieneComprobantesCount(c.Rfc, 2, 0, 0, "", "", "", "", "", "", "", "", "", ""));

            // Pages of two, newest first, cover every row once.
            var paginas = Enumerable.Range(0, 3).Select(p => f.ObtieneComprobantes(c.Rfc, c.Sucursal, p * 2, 2, "", "", "", "", "", "", "", "", "", "")
                .Cast<BusquedaComprobantesResult>().ToList()).ToList();
            Assert.Equal(new[] { 2, 2, 1 }, paginas.Select(p => p.Count));
            // The pages joined together equal the issue array, which runs newest first by fecha.
            Assert.Equal(uuids, paginas.SelectMany(p => p).Select(r => r.FOLIO_FISCAL));
            var a3 = paginas[1][0];
            // Status 1 shows as "Cancelado" and 0 as "Activo".
            Assert.Equal("A", a3.SERIE); Assert.Equal(3, a3.FOLIO); Assert.Equal("Cancelado", a3.ESTATUS); Assert.Equal("Activo", paginas[0][0].ESTATUS);

            // Integra: the same search with the recorded file name (ID).
            Assert.Equal(5, f.ObtieneComprobantesIntegraCount(c.Rfc, c.Sucursal, 0, 0, "", "", "", "", "", "", "", "", ""));
            // Starting at row 2 with length 10 leaves the 3 remaining rows.
            Assert.Equal(3, f.ObtieneComprobantesIntegra(c.Rfc, c.Sucursal, 2, 10, "", "", "", "", "", "", "", "", "").Cast<object>().Count());
            // Filtering by the recorded name returns just B-1, with that name in ID.
            var porId = f.ObtieneComprobantesIntegra(c.Rfc, c.Sucursal, 0, 10, "", "", "", "", "", "", "", "", "factura-b1", "").Cast<BusquedaComprobantesIntegraResult>().Single();
            Assert.Equal(uuids[3], porId.FOLIO_FISCAL);
            Assert.Equal("factura-b1", porId.ID);
            // The overload without filters returns all 5.
            Assert.Equal(5, f.ObtieneComprobantesIntegra(c.Rfc, c.Sucursal).Cast<object>().Count());
        }

        [Fact]
        public void CuentaComprobantesYTimbres()
        {
            var f = bd.NuevaFacade();
            // The extra argument gives the account 30 stamps, which ObtieneNumeroTimbres reports
            // back.
            var c = bd.NuevaCuenta(f, 30);
            Emite(f, c, "@", 1, 1m);
            Emite(f, c, "@", 2, 1m);
            Emite(f, c, "@", 3, 1m, status: 1);
            // Of three CFDIs one is cancelled, giving 2 active, 1 cancelled, 3 in all and no
            // retentions.
            Assert.Equal(2, f.ObtieneNumeroComprobantesActivos(c.Rfc));
            Assert.Equal(1, f.ObtieneNumeroComprobantesCancelados(c.Rfc));
            Assert.Equal(3, f.ObtieneNumeroComprobantes(c.Rfc));
            Assert.Equal(0, f.ObtieneNumeroRetenciones(c.Rfc));
            Assert.Equal(30, f.ObtieneNumeroTimbres(c.Rfc));
            // The issuers with consumption include this RFC, and their count equals
            // TraeNumeroDeRFCs.
            var emisores = f.ObtieneConsumoEmisores();
            Assert.Contains(c.Rfc, emisores);
            Assert.Equal(emisores.Length, f.TraeNumeroDeRFCs());
            // An RFC unknown to the database has 0 stamps rather than raising an error.
            Assert.Equal(0, f.ObtieneNumeroTimbres(BaseDatos.NuevoRfc()));
        }

        [Fact]
        public void NombraYUbicaArchivos()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            var fecha = new DateTime(2026, 3, 5, 14, 7, 9, 120);
            // Each comma-ended token adds one part and the parts are joined by "-"; serie,
            // internal folio, RFC and branch give A-15-RFC-branch.
            Assert.Equal("A-15-XAXX010101000-matriz", f.TraeNombreArchivoDeSettings("XAXX010101000", "matriz", "15", "A", fecha, "Serie,FolioInterno,RFC,Sucursal,"));
            // FechaGeneracion gives day_month_year.hours.minutes.seconds plus two digits of the
            // milliseconds (120 gives 12), and FolioInterno without its comma adds nothing.
            Assert.Equal("05_03_2026.14.07.09.12", f.TraeNombreArchivoDeSettings("X", "m", "15", "A", fecha, "FechaGeneracion,FolioInterno"));   // last token needs its comma
            // An unknown token throws KeyNotFoundException.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => f.TraeNombreArchivoDeSettings("X", "m", "1", "A", fecha, "Total,"));

            string raiz = Path.Combine(Path.GetTempPath(), "rutas" + Guid.NewGuid().ToString("N"));
            try
            {
                // The path is root\year\month\RFC\suc-branch\, with the RFC upper-cased, and the
                // folders are created.
                string ruta = f.GeneraRutaArchivo(raiz, c.Rfc.ToLower(), "matriz", fecha);
                Assert.Equal(raiz + "\\2026\\03\\" + c.Rfc + "\\suc-matriz\\", ruta);
                Assert.True(Directory.Exists(ruta));
                Assert.Equal(ruta, f.GeneraRutaArchivo(raiz, c.Rfc, "matriz", fecha));   // existing folders are reused
            }
            finally { if (Directory.Exists(raiz)) Directory.Delete(raiz, true); }

            string uuid = Emite(f, c, "A", 15, 1m);
            var nombre = new ComprobanteNombre { FolioGUID = uuid, NombreComprobante = "A-15-" + c.Rfc, RFC = c.Rfc };
            f.InsertaComprobanteNombre(nombre);
            f.InsertaComprobanteNombre(nombre);   // again: no change
            Assert.Equal(nombre.NombreComprobante, f.ObtieneNombreComprobante(c.Rfc, uuid));
            // The recorded name leads back to serie A and folio 15.
            f.RecuperaSerieFolioConNombreArchivo(nombre.NombreComprobante, out string serie, out long folio);
            Assert.Equal(("A", 15L), (serie, folio));
            // An unknown name gives an empty serie and folio 0 instead of throwing.
            f.RecuperaSerieFolioConNombreArchivo("no-existe", out serie, out folio);
            Assert.Equal(("", 0L), (serie, folio));
            // An unknown UUID gives an empty name.
            Assert.Equal("", f.ObtieneNombreComprobante(c.Rfc, Guid.NewGuid().ToString()));
        }
    }
}
