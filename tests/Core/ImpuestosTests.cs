/*
 * Runs a branch's tax records through the Facade. It inserts two federal taxes, one through each
 * data model, and one local tax, then reads them back on fresh Facade instances. It updates and
 * deletes them, and checks that a call naming another RFC is refused. A theory feeds
 * ValidaImpuestoFederal33 the rows of Casos and compares the messages it returns with the expected
 * ones, in order. Each test works on its own account from the shared BaseDatos fixture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;
using Xunit;
using Fed = Core.DAL.SucursalImpuestosFederale;
using Fed33 = Core.DAL33.SucursalImpuestosFederale;
using Loc = Core.DAL.SucursalImpuestosLocale;
using static Tests.Core.BaseDatos;

namespace Tests.Core
{
    /// <summary>J17: a branch's federal and local taxes, checked against c_TasaOCuota.</summary>
    [Collection("Core")]
    public class ImpuestosTests
    {
        /// <summary>
        /// The fixture is shared across the Core collection, so each test below sets itself apart
        /// by creating a new account with NuevaCuenta.
        /// </summary>
        readonly BaseDatos bd;
        public ImpuestosTests(BaseDatos bd) { this.bd = bd; }

        [Fact]
        public void AltaCambioYBajaDeImpuestos()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            var fed = new Fed { RFC = c.Rfc, IDSucursal = c.Sucursal, Descripcion = "IVA 16", IvaT = 16, FechaModificacion = DateTime.Now };
            var loc = new Loc { RFC = c.Rfc, IDSucursal = c.Sucursal, Descripcion = "ISH", TasaTraslado = 3, FechaModificacion = DateTime.Now };
            Assert.True(f.InsertaImpuestoFederal(fed));
            Assert.True(f.InsertaImpuestoLocal(loc));
            var fed33 = new Fed33 { RFC = c.Rfc, IDSucursal = c.Sucursal, Descripcion = "IEPS", IEPS = 8, IvaT = 16, FechaModificacion = DateTime.Now };
            Assert.True(f.InsertaImpuestoFederal33(fed33));

            // Reads use a new Facade so the asserts see what was stored, not anything f still
            // holds. The Where keeps only this account's rows. Both federal models land in the
            // same list, which is why IEPS appears beside IVA 16.
            var g = bd.NuevaFacade();
            Assert.Equal(new[] { "IEPS", "IVA 16" }, g.ObtieneImpuestosFederales(c.Rfc, c.Sucursal).Where(i => i.RFC == c.Rfc).Select(i => i.Descripcion).OrderBy(d => d));
            Assert.Equal(3m, g.ObtenImpuestoLocal(c.Rfc, c.Sucursal, loc.IDImpuestoLocal).TasaTraslado);
            // Two federal taxes plus one local tax make 3.
            Assert.Equal(3, g.ObtieneImpuestos(c.Rfc, c.Sucursal).Cast<object>().Count());
            var todos = g.ObtieneImpuestos33(c.Rfc, c.Sucursal).Cast<object>().ToList();
            Assert.Equal(new[] { "Federal", "Federal", "Local" }, todos.Select(i => (string)Campo(i, "TIPO")).OrderBy(t => t));
            // The row is matched on both ID and TIPO, so a local row with the same number cannot
            // be picked. The 3.3 model's IEPS of 8 comes back in the IEPST column.
            Assert.Equal(8m, (decimal?)Campo(todos.Single(i => (int)Campo(i, "ID") == fed33.IDImpuesto && (string)Campo(i, "TIPO") == "Federal"), "IEPST"));

            Assert.True(g.ActualizaImpuestoFederal(new Fed { Descripcion = "IVA 8", IvaT = 8, FechaModificacion = DateTime.Now }, fed.IDImpuesto, c.Rfc, c.Sucursal));
            Assert.True(g.ActualizaImpuestoLocal(new Loc { Descripcion = "ISH 2", TasaTraslado = 2, FechaModificacion = DateTime.Now }, loc.IDImpuestoLocal, c.Rfc, c.Sucursal));
            // The update takes the new object's fields as they are. IEPS is not set here, so it
            // reads back as null further down.
            Assert.True(g.ActualizaImpuestoFederal33(new Fed33 { Descripcion = "IEPS cuota", IEPSTCuota = 1.5m, IEPSTCuotaPorUnidad = true, FechaModificacion = DateTime.Now }, fed33.IDImpuesto, c.Rfc, c.Sucursal));
            var h = bd.NuevaFacade();
            var federales = h.ObtieneImpuestosFederales(c.Rfc, c.Sucursal).Where(i => i.RFC == c.Rfc).ToList();
            Assert.Equal(8m, federales.Single(i => i.IDImpuesto == fed.IDImpuesto).IvaT);
            Assert.Null(federales.Single(i => i.IDImpuesto == fed33.IDImpuesto).IEPS);
            Assert.Equal(2m, h.ObtenImpuestoLocal(c.Rfc, c.Sucursal, loc.IDImpuestoLocal).TasaTraslado);

            Assert.True(h.EliminaImpuestoLocal(loc.IDImpuestoLocal, c.Rfc, c.Sucursal));
            // The 3.3-model row is removed by the same EliminaImpuestoFederal used for the older
            // model.
            Assert.True(h.EliminaImpuestoFederal(fed33.IDImpuesto, c.Rfc, c.Sucursal));
            var i2 = bd.NuevaFacade();
            Assert.Equal("IVA 8", Assert.Single(i2.ObtieneImpuestosFederales(c.Rfc, c.Sucursal).Where(i => i.RFC == c.Rfc)).Descripcion);
            Assert.Empty(i2.ObtieneImpuestosLocales(c.Rfc, c.Sucursal));
            // Another company's branch cannot change or delete these taxes.
            var otra = BaseDatos.NuevoRfc();
            // ThrowsAny accepts any exception type: a wrong RFC is signalled by throwing, not by
            // returning false.
            Assert.ThrowsAny<Exception>(() => i2.EliminaImpuestoFederal(fed.IDImpuesto, otra, c.Sucursal));
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().ActualizaImpuestoFederal(new Fed { Descripcion = "x", FechaModificacion = DateTime.Now }, fed.IDImpuesto, otra, c.Sucursal));
        }

        const string IvaT = "El IVA trasladado no es válido de acuerdo al catálogo del SAT c_TasaOCuota.";
        const string IvaR = "El IVA retenido no es válido de acuerdo al catálogo del SAT c_TasaOCuota.";
        const string Isr = "El ISR no es válido de acuerdo al catálogo del SAT c_TasaOCuota.";
        const string Ieps = "El IEPS trasladado no es válido de acuerdo al catálogo del SAT c_TasaOCuota.";
        const string IepsR = "El IEPS retenido no es válido de acuerdo al catálogo del SAT c_TasaOCuota.";
        const string CuotaT = "La cuota trasladada del IEPS no es válida de acuerdo al catálogo del SAT c_TasaOCuota.";

        /// <summary>
        /// Each row is a Fed33 followed by the messages expected for it, and a row with no messages
        /// must produce none. In the second row IvaT 15, IvaR 17 and ISR 36 each fail, giving three
        /// messages.
        /// </summary>
        public static IEnumerable<object[]> Casos() => new[]
        {
            // Fixed rates and ranges (the catalogue holds fractions, the branch percentages); cuotas are amounts.
            new object[] { new Fed33 { IvaT = 16, IvaR = 10.6667m, ISR = 10, IEPS = 26.5m, IEPSR = 3, IEPSTCuota = 1.5m, IEPSRCuota = 43.77m } },
            new object[] { new Fed33 { IvaT = 15, IvaR = 17, ISR = 36 }, IvaT, IvaR, Isr },
            // An IEPS retention of 3 % exists only as a retention.
            new object[] { new Fed33 { IEPS = 3, IEPSR = 26.5m }, Ieps },
            // Cuotas are checked apart from the rate: each field is judged on its own.
            new object[] { new Fed33 { IEPS = 8, IEPSTCuota = 50m, IEPSR = 4, IEPSRCuota = 1.5m }, IepsR, CuotaT },
        };

        [Theory]
        [MemberData(nameof(Casos))]
        public void ValidaContraTasaOCuota(Fed33 impuesto, params string[] errores)
        {
            // Assert.Equal compares the sequences element by element, so the messages must come in
            // field order. In the fourth row the IEPS retention message precedes the transferred
            // cuota message, and the retained cuota of 1.5 adds nothing.
            Assert.Equal(errores, bd.NuevaFacade().ValidaImpuestoFederal33(impuesto));
        }
    }
}
