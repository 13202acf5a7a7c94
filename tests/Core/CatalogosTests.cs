using System;
using System.Linq;
using Core.BL;
using Core.DAL;
using Xunit;
using D33 = global::Core.DAL33;
using static Tests.Core.BaseDatos;

namespace Tests.Core
{
    /// <summary>
    /// J14 (catalogues of the invoice forms), J15 (Carta Porte catalogues and branch locations),
    /// J16 (geography, local time and addresses) and J45 (regular expressions).
    /// </summary>
    [Collection("Core")]
    public class CatalogosTests
    {
        readonly BaseDatos bd;
        public CatalogosTests(BaseDatos bd) { this.bd = bd; }

        /// <summary>A field of a row of an anonymous projection (the library's rows are internal types).</summary>

        [Fact]
        public void LeeCatalogosDelComprobante()
        {
            // SAT catalogue rows put in their tables come back with their key and description
            // (the currencies, uses, payment methods and regimes are shipped with the schema).
            using (var db = new D33.Fenix33DataClassesDataContext(bd.Conexion))
            {
                db.CatFormaPagos.InsertOnSubmit(new D33.CatFormaPago { IdFormaPago = "01", Descripcion = "Efectivo", Activo = true });
                db.CatPaisesSATs.InsertOnSubmit(new D33.CatPaisesSAT { IdPais = "MEX", Descripcion = "México", Activo = true });
                db.CatTipoRelacions.InsertOnSubmit(new D33.CatTipoRelacion { IdTipoRelacion = 4, Descripcion = "Sustitución de los CFDI previos", Activo = true });
                db.GetTable<D33.c_ObjetoImp>().InsertOnSubmit(new D33.c_ObjetoImp { CLAVE = "02", VALOR = "Sí objeto de impuesto", ACTIVO = true });
                db.GetTable<D33.c_Exportacion>().InsertOnSubmit(new D33.c_Exportacion { CLAVE = "01", VALOR = "No aplica", ACTIVO = true });
                db.GetTable<D33.c_Periodicidad>().InsertOnSubmit(new D33.c_Periodicidad { CLAVE = "04", VALOR = "Mensual", ACTIVO = true });
                db.GetTable<D33.c_Meses>().InsertOnSubmit(new D33.c_Meses { CLAVE = "01", VALOR = "Enero", ACTIVO = true });
                db.SubmitChanges();
            }
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
            {
                db.CatMonedas.InsertOnSubmit(new CatMoneda { IDMoneda = "MXN", Descripcion = "Peso Mexicano", MostrarEnPantalla = true });
                db.CatMonedas.InsertOnSubmit(new CatMoneda { IDMoneda = "XXX", Descripcion = "Sin moneda", MostrarEnPantalla = false });
                db.SubmitChanges();
            }
            var f = bd.NuevaFacade();
            // The SAT catalogues give only the rows in force and active.
            Assert.Contains(f.ObtieneCatTasaOCuota(), t => t.IdImpuesto == "002" && t.ValorMaximo == 0.16m && t.Traslado);
            Assert.Equal("Peso Mexicano", f.ObtieneMonedaSAT("MXN").Descripcion);
            Assert.Contains(f.ObtieneMonedasSAT(), m => m.IdMoneda == "USD" && m.Descripcion == "Dolar americano");
            Assert.Equal(new[] { "PPD Pago en parcialidades o diferido", "PUE Pago en una sola exhibición" }, f.ObtieneMetodosDePago().Select(m => m.IdMetodoPago + " " + m.Descripcion).OrderBy(m => m));
            // A regime whose validity has ended is left out.
            Assert.Contains(f.ObtieneRegimenes(), r => r.IDRegimen == 601 && r.Descripcion == "General de Ley Personas Morales");
            Assert.DoesNotContain(f.ObtieneRegimenes(), r => r.IDRegimen == 609);
            Assert.Contains(f.ObtieneFormasDePago(), p => p.IdFormaPago == "01" && p.Descripcion == "Efectivo");
            Assert.Contains(f.ObtienePaisesSAT(), p => p.IdPais == "MEX" && p.Descripcion == "México");
            Assert.Contains(f.ObtieneTiposRelacionCFDI(), t => t.IdTipoRelacion == 4 && t.Descripcion == "Sustitución de los CFDI previos");
            Assert.Contains(f.ObtieneTipoObjetoImp(), o => o.CLAVE == "02" && o.VALOR == "Sí objeto de impuesto");
            Assert.Contains(f.ObtieneTipoExportacion(), e => e.CLAVE == "01" && e.VALOR == "No aplica");
            Assert.Contains(f.ObtieneTipoPeriodicidad(), p => p.CLAVE == "04" && p.VALOR == "Mensual");
            Assert.Contains(f.ObtieneTipoMeses(), m => m.CLAVE == "01" && m.VALOR == "Enero");
            // A use for natural persons only is left out for a company; a use for both is kept
            // unless it is turned off.
            Assert.Contains(f.ObtieneUsosCFDI(1), u => u.IdUsoCFDI == "D01" && u.Descripcion == "Honorarios médicos, dentales y gastos hospitalarios");
            Assert.DoesNotContain(f.ObtieneUsosCFDI(1), u => u.IdUsoCFDI == "P01");
            Assert.DoesNotContain(f.ObtieneUsosCFDI(2), u => u.IdUsoCFDI == "D01");
            Assert.Contains(f.ObtieneUsosCFDI(2), u => u.IdUsoCFDI == "G03" && u.Descripcion == "Gastos en general");
            // The portal's own catalogues; only the currencies marked to show on screen.
            Assert.Equal(new[] { "MXN Peso Mexicano" }, f.ObtieneMonedas().Select(m => m.IDMoneda + " " + m.Descripcion));
            Assert.Contains(f.ObtieneTiposComprobante(), t => t.IDTipoDoc == 1 && t.Descripcion == "Factura");
            Assert.NotEmpty(f.ObtieneGiros());
            Assert.Equal(f.ObtieneGiros().Count(), f.ObtieneGiros2().Cast<object>().Count());
        }

        [Fact]
        public void LeeCatalogosCartaPorteYGuardaUbicaciones()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // A row put in each catalogue's table comes back with its key and description;
            // permit types are only road ones (transport key 01) and TPXX00.
            var lecturas = new Func<System.Collections.IEnumerable>[] {
                f.ObtieneClaveProdServCP, f.ObtieneClaveProdSTCC, f.ObtieneClaveTipoCarga, f.ObtieneClaveUnidadPeso,
                f.ObtieneCodigoTransporteAereo, f.ObtieneCartaPorte_ConfigAutotransporte, f.ObtieneCartaPorte_ConfigMaritima,
                f.ObtieneCartaPorte_Contenedor, f.ObtieneCartaPorte_ContenedorMaritimo, f.ObtieneCartaPorte_CveTransporte,
                f.ObtieneCartaPorte_DerechosDePaso, f.ObtieneCartaPorte_Estaciones, f.ObtieneCartaPorte_FiguraTransporte,
                f.ObtieneCartaPorte_MaterialPeligroso, f.ObtieneCartaPorte_NumAutorizacionNaviero, f.ObtieneCartaPorte_ParteTransporte,
                f.ObtieneCartaPorte_SubTipoRem, f.ObtieneCartaPorte_TipoCarro, f.ObtieneCartaPorte_TipoDeServicio,
                f.ObtieneCartaPorte_TipoDeTrafico, f.ObtieneCartaPorte_TipoEmbalaje, f.ObtieneCartaPorte_TipoEstacion,
                f.ObtieneCartaPorte_TipoFigurasTransporte };
            var tipos = lecturas.Select(lee => lee.Method.ReturnType.GetGenericArguments()[0]).Distinct().ToList();
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
            {
                foreach (var tipo in tipos)
                {
                    object fila = Activator.CreateInstance(tipo);
                    tipo.GetProperty("VALOR").SetValue(fila, "01");
                    tipo.GetProperty("DESCRIPCION").SetValue(fila, tipo.Name);
                    db.GetTable(tipo).InsertOnSubmit(fila);
                }
                db.SubmitChanges();
            }
            foreach (var lee in lecturas)
            {
                var fila = Assert.Single(lee().Cast<object>());
                Assert.Equal(new object[] { "01", fila.GetType().Name }, new[] { Campo(fila, "VALOR"), Campo(fila, "DESCRIPCION") });
            }
            Assert.Equal(new[] { "TPAF01", "TPXX00" }, f.ObtieneCartaPorte_TipoPermiso().Select(p => p.VALOR).OrderBy(v => v));

            // A location is inserted, then the same key updates it instead of adding a row.
            Func<string, SucursalDomiciliosCartaPorte> dom = calle => new SucursalDomiciliosCartaPorte { RFC = c.Rfc, IDSucursal = c.Sucursal, IdUbicacion = "OR000001", IdPais = "MEX", IdEstado = "JAL", CodigoPostal = "44100", Calle = calle };
            Assert.True(f.InsertaDomicilioCartaPorte(dom("Juárez")));
            Assert.True(bd.NuevaFacade().InsertaDomicilioCartaPorte(dom("Hidalgo")));
            var g = bd.NuevaFacade();
            Assert.Equal("Hidalgo", Assert.Single(g.ObtieneDomiciliosCartaPorte(c.Rfc, c.Sucursal)).Calle);
            Assert.Equal("44100", g.ObtieneDomicilioCartaPorte(c.Rfc, c.Sucursal, "OR000001").CodigoPostal);
            Assert.True(g.EliminaDomicilioCartaPorte(c.Rfc, c.Sucursal, "OR000001"));
            Assert.Null(bd.NuevaFacade().ObtieneDomicilioCartaPorte(c.Rfc, c.Sucursal, "OR000001"));
            // Deleting a location that is not there is an error, not a silent success.
            Assert.ThrowsAny<Exception>(() => g.EliminaDomicilioCartaPorte(c.Rfc, c.Sucursal, "OR000001"));
        }

        [Fact]
        public void GeografiaPorCodigoPostalYHoraLocal()
        {
            var f = bd.NuevaFacade();
            // A Mexico City code given as a number loses its leading zero: 6000 is "06000".
            Assert.Equal("Ciudad de México", f.ObtieneEstado(6000).Descripcion);
            Assert.Null(f.ObtieneEstado(99999));
            Assert.Contains(f.ObtieneEstados(), e => e.IDEstado == 14);
            Assert.Equal("Cuauhtémoc", Assert.Single(f.ObtieneMunicipios(6000)).Descripcion);
            Assert.Equal("Centro", Assert.Single(f.ObtieneColonias(6000)).Descripcion);
            Assert.Equal("Guadalajara", Assert.Single(f.ObtieneMunicipios(44100)).Descripcion);   // two colonias, one municipio
            var colonia = f.ObtieneColonias("06000").Cast<object>().Single();
            Assert.Equal(new object[] { "Centro", "Cuauhtémoc", "Ciudad de México" }, new[] { "COLONIAS", "MUNICIPIOS", "Descripcion" }.Select(n => Campo(colonia, n)));
            Assert.Contains(f.ObtienePaises().Cast<object>(), p => (string)Campo(p, "Descripcion") == "México");

            // Without a summer rule the one offset holds all year; Tijuana follows the border rule.
            Assert.InRange(f.ObtieneHusoHorario("06000") - DateTime.UtcNow.AddHours(-6), TimeSpan.FromSeconds(-5), TimeSpan.FromSeconds(5));
            // The code switches at 02:00 server time, not Tijuana's: on a change day either offset is right.
            var tijuana = TimeZoneInfo.FindSystemTimeZoneById("America/Tijuana");
            Assert.Contains(Math.Round((f.ObtieneHusoHorario("22000") - DateTime.UtcNow).TotalHours),
                new[] { -1, 1 }.Select(d => tijuana.GetUtcOffset(DateTime.UtcNow.AddDays(d)).TotalHours));
            Assert.ThrowsAny<Exception>(() => f.ObtieneHusoHorario("00000"));
        }

        [Fact]
        public void LeeYActualizaDireccion()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            var empresa = f.CargaDatosEmpresa(c.Rfc);
            empresa.Direccione = new Direccione { Calle = "Juárez", NoExterior = "1", CP = "44100", Estado = "Jalisco", Pais = "México", FechaModificacion = DateTime.Now };
            Assert.True(f.ActualizaEmpresa(empresa));
            int id = f.ObtieneSucursal(new Sucursale { RFC = c.Rfc, IDSucursal = c.Sucursal }).IDDireccion.Value;

            var g = bd.NuevaFacade();
            var dir = g.ObtieneDireccion(id);
            Assert.Equal("Juárez", dir.Calle);
            Assert.True(g.ActualizaDireccion(new Direccione { IDDireccion = id, Calle = "Hidalgo", NoExterior = "2", CP = "06000", Estado = "Ciudad de México", Pais = "México" }));
            var leida = bd.NuevaFacade().ObtieneDireccion33(id);
            Assert.Equal(new[] { "Hidalgo", "2", "06000", "Ciudad de México" }, new[] { leida.Calle, leida.NoExterior, leida.CP, leida.Estado });
            Assert.ThrowsAny<Exception>(() => g.ObtieneDireccion(-1));
        }

        [Theory]
        [InlineData("AAA010101AAA", @"^[A-Z&Ñ]{3,4}\d{6}[A-Z\d]{3}$", true)]
        [InlineData("AAA01010AAA", @"^[A-Z&Ñ]{3,4}\d{6}[A-Z\d]{3}$", false)]
        [InlineData("abc", @"[", false)]
        public void ValidaExpresionRegular(string valor, string patron, bool esperado)
        {
            Assert.Equal(esperado, bd.NuevaFacade().ValidaRegex(valor, patron));
        }
    }
}
