/*
 * Tests that drive the Facade against the shared test database for a branch's products, customers
 * and their extra addresses, customer verification, payroll employees and draft invoices. Each
 * test takes a fresh company RFC from NuevoRfc so its rows never meet another test's. It writes
 * through one Facade and reads the results back through new Facade instances, so each read goes
 * through a different Facade from the one that wrote. Within a test the steps depend on each
 * other: insert, read, update, then delete, and each later assertion builds on the data left by
 * the earlier steps.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Core.BL;
using Core.DAL;
using Xunit;
using D33 = global::Core.DAL33;
using static Tests.Core.BaseDatos;

namespace Tests.Core
{
    /// <summary>Products (J18), customers and their addresses (J19), their verification (J20),
    /// payroll employees (J21) and draft invoices (J22) of a branch.</summary>
    [Collection("Core")]
    public class ClientesProductosTests
    {
        /// <summary>
        /// One BaseDatos is shared by every test class in the "Core" collection, because xUnit
        /// creates a collection fixture once per collection.
        /// </summary>
        readonly BaseDatos bd;
        public ClientesProductosTests(BaseDatos bd) { this.bd = bd; }


        /// <summary>
        /// Builds a product for branch 1 with a fixed unit, price and tax id 1. Each number in
        /// locales adds one local-tax link row, and repeated numbers are kept, which the failing
        /// update below relies on to pass 4 twice.
        /// </summary>
        static SucursalProducto Producto(string rfc, string clave, string descripcion, params int[] locales)
        {
            var p = new SucursalProducto { RFC = rfc, IDSucursal = 1, IDProducto = clave, Descripcion = descripcion, Unidad = "pieza", ValorUnitario = 10.5m, IDImpuesto = 1, FechaModificacion = DateTime.Now };
            foreach (int l in locales)
                p.SucursalImpuestosLocalesProductos.Add(new SucursalImpuestosLocalesProducto { IDImpuestoLocal = l });
            return p;
        }

        /// <summary>
        /// Every address is the same Guadalajara one and differs only in the street, so a test can
        /// tell an address apart by its Calle.
        /// </summary>
        static Direccione Direccion(string calle) => new Direccione { Calle = calle, NoExterior = "5", CP = "44100", Colonia = "Centro", Municipio = "Guadalajara", Estado = "Jalisco", Pais = "México", FechaModificacion = DateTime.Now };

        /// <summary>
        /// TipoEmpresa takes the proveedor flag. Rows with true are left out of the customer
        /// counts, listings and verification counts checked below. The contact is packed by the
        /// Facade's own ArmaXMLContacto, and the EMAIL column of the listing is read from it.
        /// </summary>
        static SucursalClienteProveedore Cliente(Facade f, string rfc, string rfccp, string razon, bool proveedor = false) => new SucursalClienteProveedore
        {
            RFC = rfc, IDSucursal = 1, RFCCP = rfccp, RazonSocial = razon, NombreComercial = razon, IDGiro = 1, NumCtaPago = "1234", TipoEmpresa = proveedor,
            Contacto = f.ArmaXMLContacto("Ana", "Compras", "331", "332", "ana@example.com"), Direccione = Direccion("Juárez")
        };

        [Fact]
        public void ProductosConImpuestosLocales()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc();
            Assert.True(f.InsertaProducto(Producto(rfc, "P1", "Clavo", 1, 2)));
            Assert.True(f.InsertaProducto(Producto(rfc, "P2", "Tornillo")));
            Assert.True(bd.NuevaFacade().InsertaProducto(Producto(rfc, "P1", "Otro")));   // a duplicate is reported as success

            var g = bd.NuevaFacade();
            Assert.True(g.ExisteProducto(rfc, 1, "P1"));
            Assert.Equal("Clavo", g.ObtenProducto(rfc, 1, "P1").Descripcion);
            Assert.Equal(new[] { 1, 2 }, g.ObtieneImpuestosLocalesProducto(rfc, 1, "P1").Select(i => i.IDImpuestoLocal).OrderBy(i => i).ToArray());
            // With page size 0 the count is 2 even though no product has the key "P9". With size
            // 10 the filters apply: the description "Tornillo" gives 1, and adding the key "P1"
            // gives 0.
            Assert.Equal(2, g.ObtieneProductosCount(rfc, 1, 0, 0, "P9", ""));
            Assert.Equal(1, g.ObtieneProductosCount(rfc, 1, 0, 10, "", "Tornillo"));
            Assert.Equal(0, g.ObtieneProductosCount(rfc, 1, 0, 10, "P1", "Tornillo"));
            // Page index 1 with size 1 returns the single row P2, so P1 comes first in the listing
            // and pages count from 0.
            Assert.Equal("P2", Campo(g.ObtieneProductos(rfc, 1, 1, 1, "", "").Cast<object>().Single(), "CLAVE"));
            Assert.Equal(2, g.ObtenProductos(rfc, 1).Count());

            Assert.True(g.ActualizaProducto(Producto(rfc, "P1", "Clavo largo", 3)));
            var h = bd.NuevaFacade();
            Assert.Equal("Clavo largo", h.ObtenProducto33(rfc, 1, "P1").Descripcion);
            Assert.Equal(new[] { 3 }, h.ObtieneImpuestosLocalesProducto(rfc, 1, "P1").Select(i => i.IDImpuestoLocal).ToArray());
            Assert.Equal("Tornillo", h.ObtenProducto(rfc, 1, "P2").Descripcion);
            // an update whose new local taxes cannot be stored (the same one twice) changes nothing
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().ActualizaProducto(Producto(rfc, "P1", "Clavo corto", 4, 4)));
            // After the failed update both the description and the local taxes are still those of
            // the previous update, so the update does not store part of its changes.
            Assert.Equal("Clavo largo", bd.NuevaFacade().ObtenProducto(rfc, 1, "P1").Descripcion);
            Assert.Equal(new[] { 3 }, bd.NuevaFacade().ObtieneImpuestosLocalesProducto(rfc, 1, "P1").Select(i => i.IDImpuestoLocal).ToArray());

            Assert.True(h.EliminaProducto(rfc, 1, "P1"));
            var k = bd.NuevaFacade();
            Assert.False(k.ExisteProducto(rfc, 1, "P1"));
            Assert.Null(k.ObtenProducto(rfc, 1, "P1"));
            Assert.Empty(k.ObtieneImpuestosLocalesProducto(rfc, 1, "P1"));
            Assert.True(k.ExisteProducto(rfc, 1, "P2"));
        }

        [Fact]
        public void ClientesYDireccionesAdicionales()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc();
            Assert.True(f.InsertaClienteProveedor(Cliente(f, rfc, "AAA010101AAA", "Alfa")));
            Assert.True(f.InsertaClienteProveedor(Cliente(f, rfc, "BBB010101BBB", "Beta")));
            Assert.True(f.InsertaClienteProveedor(Cliente(f, rfc, "CCC010101CCC", "Gama", true)));
            Assert.True(bd.NuevaFacade().InsertaClienteProveedor(Cliente(f, rfc, "AAA010101AAA", "Otra")));

            var g = bd.NuevaFacade();
            Assert.True(g.ExisteClienteSucursal(rfc, 1, "CCC010101CCC"));
            // The customer exists only in branch 1, so asking for branch 2 is false.
            Assert.False(g.ExisteClienteSucursal(rfc, 2, "AAA010101AAA"));
            Assert.Equal(2, g.TraeDatosSucursalClienteProveedorCount(rfc, 1, 0, 0, "", ""));   // suppliers are not listed
            Assert.Equal(1, g.TraeDatosSucursalClienteProveedorCount(rfc, 1, 0, 10, "", "Beta"));
            var fila = g.TraeDatosSucursalClienteProveedor(rfc, 1, 0, 10, "AAA010101AAA", "").Cast<object>().Single();
            Assert.Equal("Alfa", Campo(fila, "RAZON_SOCIAL"));
            Assert.Equal("ana@example.com", Campo(fila, "EMAIL"));
            // Page index 1 of size 5 over the two customers returns one row, the second.
            Assert.Single(g.TraeDatosSucursalClienteProveedor33(rfc, 1, 1, 5, "", "").Cast<object>());
            Assert.Equal(2, g.ObtieneClientes(rfc, 1).Count());

            // The update is built from a new object with the same RFC, branch and RFCCP, and both
            // the name and the address street change.
            var cambio = Cliente(f, rfc, "AAA010101AAA", "Alfa SA");
            cambio.Direccione.Calle = "Hidalgo";
            Assert.True(g.ActualizaClienteProveedor(cambio));
            var h = bd.NuevaFacade();
            Assert.Equal("Hidalgo", h.ObtenCliente(rfc, 1, "AAA010101AAA").Direccione.Calle);
            Assert.Equal("Alfa SA", h.ObtenCliente33(rfc, 1, "AAA010101AAA").RazonSocial);
            Assert.Equal("Beta", h.ObtenCliente(rfc, 1, "BBB010101BBB").RazonSocial);

            var dir = new SucursalClienteProveedoresDir { RFC = rfc, IDSucursal = 1, RFCCP = "AAA010101AAA", RazonSocial = "Alfa bodega", Correo = "a@example.com", FechaModificacion = DateTime.Now, Direccione = Direccion("Bodega") };
            // An id of 0 inserts a new extra address, and the generated key is then read from
            // dir.IDDireccion, which must not be 0.
            Assert.True(h.InsertaDireccionClienteProveedor(dir, 0));
            int id = dir.IDDireccion;
            Assert.NotEqual(0, id);
            var otra = new SucursalClienteProveedoresDir { RFC = rfc, IDSucursal = 1, RFCCP = "AAA010101AAA", RazonSocial = "Alfa patio", Correo = "b@example.com", Direccione = Direccion("Patio") };
            Assert.True(bd.NuevaFacade().InsertaDireccionClienteProveedor(otra, id));
            var k = bd.NuevaFacade();
            var leida = k.ObtieneDireccionAdicionalCliente(rfc, 1, "AAA010101AAA", id);
            Assert.Equal("b@example.com", leida.Correo);
            Assert.Equal("Patio", leida.Direccione.Calle);
            Assert.Equal("Alfa SA", k.ObtenCliente(rfc, 1, "AAA010101AAA").RazonSocial);
            // Extra addresses can be filtered by their RazonSocial or by the customer's RFCCP. BBB
            // has none, so its listing is empty.
            Assert.Equal("Patio", Campo(k.ObtieneDireccionesClientes(rfc, 1, "Alfa patio", "").Cast<object>().Single(), "CALLE"));
            Assert.Equal("Patio", k.ObtieneDireccionesClientesEnt(rfc, 1, "", "AAA010101AAA").Single().Calle);
            Assert.Equal("b@example.com", Campo(k.ObtieneDireccionesClientes33(rfc, 1, "", "AAA010101AAA").Cast<object>().Single(), "EMAIL"));
            Assert.Empty(k.ObtieneDireccionesClientes(rfc, 1, "", "BBB010101BBB").Cast<object>());
            Assert.True(k.EliminaDireccionesClientes(rfc, 1, id));
            // Once the address is deleted, reading it by id throws InvalidOperationException
            // instead of returning null.
            Assert.Throws<InvalidOperationException>(() => bd.NuevaFacade().ObtieneDireccionAdicionalCliente(rfc, 1, "AAA010101AAA", id));

            Assert.True(k.EliminaCliente(rfc, 1, "BBB010101BBB"));
            // After BBB is deleted only AAA is listed; the supplier CCC was never listed.
            Assert.Equal(new[] { "AAA010101AAA" }, bd.NuevaFacade().ObtieneClientes(rfc, 1).Select(c => c.RFCCP).ToArray());
        }

        [Fact]
        public void ProductosYClientesDelModelo33()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc();
            // The same operations through the 3.3 model (D33) types. The product is always key Q1
            // and has one local tax, so the update at 385 changes the description and the
            // product/service code and swaps local tax 4 for 5.
            Func<string, string, int, D33.SucursalProductos> producto = (descripcion, clave, local) =>
            {
                var p = new D33.SucursalProductos { RFC = rfc, IDSucursal = 1, IDProducto = "Q1", Descripcion = descripcion, Unidad = "pieza", ValorUnitario = 3m, IDImpuesto = 1, BaseGravable = 3m, IdClaveProdServ = clave, FechaModificacion = DateTime.Now };
                p.SucursalImpuestosLocalesProducto.Add(new D33.SucursalImpuestosLocalesProducto { IDImpuestoLocal = local });
                return p;
            };
            Assert.True(f.InsertaProducto33(producto("Caja", "01010101", 4)));
            Assert.True(f.ActualizaProducto33(producto("Caja chica", "43211500", 5)));
            var g = bd.NuevaFacade();
            var fila = g.ObtieneProductos33(rfc, 1, 0, 10, "Q1", "").Cast<object>().Single();
            Assert.Equal("43211500", Campo(fila, "CLAVE_PRODSERV"));
            // The older ObtenProducto reads the row written through the 3.3 methods, so both
            // models share the same product rows.
            Assert.Equal("Caja chica", g.ObtenProducto(rfc, 1, "Q1").Descripcion);
            Assert.Equal(new[] { 5 }, g.ObtieneImpuestosLocalesProducto(rfc, 1, "Q1").Select(i => i.IDImpuestoLocal).ToArray());

            Func<string, D33.Direccione> direccion = calle => new D33.Direccione { Calle = calle, CP = "06000", Pais = "México", FechaModificacion = DateTime.Now };
            Func<string, D33.SucursalClienteProveedores> cliente = uso => new D33.SucursalClienteProveedores
            {
                RFC = rfc, IDSucursal = 1, RFCCP = "XEXX010101000", RazonSocial = "Extranjero", IDGiro = 1, IdUsoCFDI = uso, IdRegimen = "616", ResidenciaFiscal = "USA", NumRegIdTrib = "123", Direccione = direccion("Main")
            };
            Assert.True(g.InsertaClienteProveedor33(cliente("G03")));
            Assert.True(g.ActualizaClienteProveedor33(cliente("S01")));
            var dir = new D33.SucursalClienteProveedoresDir { RFC = rfc, IDSucursal = 1, RFCCP = "XEXX010101000", RazonSocial = "Extranjero", Correo = "x@example.com", ResidenciaFiscal = "USA", FechaModificacion = DateTime.Now, Direccione = direccion("Dock") };
            Assert.True(g.InsertaDireccionClienteProveedor33(dir, 0));
            var h = bd.NuevaFacade();
            var leido = h.ObtenCliente33(rfc, 1, "XEXX010101000");
            Assert.Equal("S01", leido.IdUsoCFDI);
            Assert.Equal("USA", leido.ResidenciaFiscal);
            Assert.Equal("Dock", h.ObtieneDireccionAdicionalCliente33(rfc, 1, "XEXX010101000", dir.IDDireccion).Direccione.Calle);
        }

        /// <summary>
        /// Gathers the four out counts in a fixed order: without status, verified, in process,
        /// error.
        /// </summary>
        static int?[] Conteo(Facade f, string rfc)
        {
            f.ObtieneConteoClientesVerificacion(rfc, 1, out int? sin, out int? verificados, out int? enProceso, out int? error);
            return new[] { sin, verificados, enProceso, error };
        }

        [Fact]
        public void VerificacionDeClientes()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc();
            foreach (string cp in new[] { "AAA010101AAA", "BBB010101BBB", "CCC010101CCC" })
                Assert.True(f.InsertaClienteProveedor(Cliente(f, rfc, cp, cp)));
            Assert.True(f.InsertaClienteProveedor(Cliente(f, rfc, "DDD010101DDD", "Proveedor", true)));
            // Three customers and one supplier give 3 without status; the supplier is not counted.
            Assert.Equal(new int?[] { 3, 0, 0, 0 }, Conteo(f, rfc));

            f.SolicitaVerificacionClientes(rfc, 1);
            // A request moves all three customers to in process.
            Assert.Equal(new int?[] { 0, 0, 3, 0 }, Conteo(f, rfc));
            Assert.Equal(3, f.ObtieneClientesVerificacion().Count(v => v.RFC == rfc));

            // Status 1 counts as verified and status 2 as error: after AAA=1 and BBB=2 the counts
            // are {0, 1, 1, 1}, with CCC still in process. An RFCCP that does not exist returns
            // false.
            Assert.True(f.ActualizaEstatusVerificacion(rfc, 1, "AAA010101AAA", 1));
            Assert.True(bd.NuevaFacade().ActualizaEstatusVerificacion(rfc, 1, "BBB010101BBB", 2));
            Assert.False(f.ActualizaEstatusVerificacion(rfc, 1, "ZZZ010101ZZZ", 1));
            var g = bd.NuevaFacade();
            Assert.Equal(new int?[] { 0, 1, 1, 1 }, Conteo(g, rfc));
            // The verification queue lists only the customer still in process.
            Assert.Equal(new[] { "CCC010101CCC" }, g.ObtieneClientesVerificacion().Where(v => v.RFC == rfc).Select(v => v.RFCCP).ToArray());

            // only clients without a status are queued again; fiscal data is requested for all of them
            g.SolicitaVerificacionClientes(rfc, 1);
            Assert.Equal(new int?[] { 0, 1, 1, 1 }, Conteo(g, rfc));
            g.SolicitaDatosFiscalesClientes(rfc, 1);
            // After the fiscal-data request the counts add up to more than the three customers: 3
            // in process while 1 verified and 1 error remain.
            Assert.Equal(new int?[] { 0, 1, 3, 1 }, Conteo(g, rfc));
        }

        [Fact]
        public void EmpleadosDeNomina()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc();
            Func<string, string, SucursalEmpleados> empleado = (rfce, nombre) => new SucursalEmpleados
            {
                RFC = rfc, IDSucursal = 1, RFCE = rfce, NombreEmpleado = nombre, NumEmpleado = "7", CURP = "XEXX010101HNEXXXA4", TipoRegimen = "02",
                FechaInicioRelLaboral = new DateTime(2020, 1, 1), SalarioBaseCotApor = 300m, SalarioDiarioIntegrado = 310m, FechaModificacion = DateTime.Now, DomicilioFiscal = "06000"
            };
            Assert.True(f.InsertaActualizaEmpleado(empleado("EEEE800101AAA", "Eva")));
            Assert.True(f.InsertaActualizaEmpleado(empleado("FFFF800101AAA", "Fer")));
            Assert.True(bd.NuevaFacade().InsertaActualizaEmpleado(empleado("EEEE800101AAA", "Eva Ruiz")));

            var g = bd.NuevaFacade();
            Assert.True(g.ExisteEmpleado(rfc, 1, "EEEE800101AAA"));
            Assert.Equal("Eva Ruiz", g.ObtieneEmpleado(rfc, 1, "EEEE800101AAA").NombreEmpleado);
            Assert.Equal(2, g.ObtieneEmpleadosEnt(rfc, 1).Count());
            // Of the two listed names, the one that is not "Eva Ruiz" must be "Fer".
            Assert.Equal("Fer", g.ObtieneEmpleados(rfc, 1).Cast<object>().Select(e => Campo(e, "NOMBRE_EMPLEADO")).Single(n => (string)n != "Eva Ruiz"));

            Assert.True(g.EliminaEmpleado(rfc, 1, "EEEE800101AAA"));
            var h = bd.NuevaFacade();
            Assert.False(h.ExisteEmpleado(rfc, 1, "EEEE800101AAA"));
            Assert.True(h.ExisteEmpleado(rfc, 1, "FFFF800101AAA"));
        }

        [Fact]
        public void BorradoresDeFactura()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc();
            XNamespace cfd = "http://www.sat.gob.mx/cfd/3";
            Func<string, string, string, SucursalBorradore> borrador = (id, razon, info) => new SucursalBorradore
            {
                RFC = rfc, IDSucursal = 1, IDBorrador = id, RFCCP = "AAA010101AAA", RazonSocial = razon, Informacion = info, FechaModificacion = DateTime.Now,
                XMLDGMC = new XElement(cfd + "Comprobante", new XAttribute("serie", "A"), new XAttribute("folio", info))
            };
            Assert.True(f.InsertaBorrador(borrador("B1", "Alfa", "1")));
            Assert.True(f.InsertaBorrador(borrador("B2", "Beta", "2")));
            // Same id: replaces the content, now a 3.2 invoice in dollars with a retained IVA and both parties' addresses.
            var b1 = borrador("B1", "Alfa", "3");
            b1.XMLDGMC = XElement.Parse("<Comprobante xmlns='http://www.sat.gob.mx/cfd/3' version='3.2' serie='A' folio='3' condicionesDePago='30 días' " +
                "subTotal='100' TipoCambio='17.50' Moneda='USD' total='105.33'><Emisor rfc='" + rfc + "'><DomicilioFiscal calle='Juárez' municipio='Guadalajara' " +
                "estado='Jalisco' pais='México' codigoPostal='44100'/><ExpedidoEn pais='México' codigoPostal='06600'/></Emisor><Receptor rfc='AAA010101AAA'>" +
                "<Domicilio pais='México' codigoPostal='64000'/></Receptor><Conceptos><Concepto cantidad='1' unidad='pieza' noIdentificacion='P-1' " +
                "descripcion='Servicio' valorUnitario='100' importe='100'/></Conceptos><Impuestos totalImpuestosRetenidos='10.67' totalImpuestosTrasladados='16'>" +
                "<Retenciones><Retencion impuesto='IVA' importe='10.67'/></Retenciones><Traslados><Traslado impuesto='IVA' tasa='16' importe='16'/></Traslados></Impuestos></Comprobante>");
            // Unlike products and customers, a draft inserted with an existing id replaces the
            // stored one: ObtieneBorrador then returns "3".
            Assert.True(bd.NuevaFacade().InsertaBorrador(b1));

            var g = bd.NuevaFacade();
            Assert.True(g.ExisteBorrador(rfc, 1, "B2"));
            Assert.False(g.ExisteBorrador(rfc, 2, "B2"));
            Assert.Equal("3", g.ObtieneBorrador(rfc, 1, "B1"));
            // The stored XML is read back as a typed comprobante. Its total follows from the
            // parsed amounts: 100 + 16 - 10.67 = 105.33.
            var pre = g.ObtienePreFacturaBorrador(rfc, 1, "B1");
            Assert.Equal(("3", "USD", "17.50", "30 días"), (pre.folio, pre.Moneda, pre.TipoCambio, pre.condicionesDePago));
            var retencion = Assert.Single(pre.Impuestos.Retenciones);
            Assert.Equal((global::Core.DAL.CFDI.ComprobanteImpuestosRetencionImpuesto.IVA, 10.67m), (retencion.impuesto, retencion.importe));
            Assert.Equal(pre.total, pre.subTotal + pre.Impuestos.totalImpuestosTrasladados - pre.Impuestos.totalImpuestosRetenidos);
            Assert.Equal(new[] { "44100", "06600", "64000", "P-1" },
                new[] { pre.Emisor.DomicilioFiscal.codigoPostal, pre.Emisor.ExpedidoEn.codigoPostal, pre.Receptor.Domicilio.codigoPostal, pre.Conceptos[0].noIdentificacion });
            // With size 0 both drafts are counted. Filtering by the name "Beta" gives 1, and
            // filtering by the receiver AAA010101AAA gives 2, since both drafts share it.
            Assert.Equal(2, g.ObtieneBorradoresCount(rfc, 1, 0, 0, "", "", ""));
            Assert.Equal(1, g.ObtieneBorradoresCount(rfc, 1, 0, 10, "", "Beta", ""));
            Assert.Equal(2, g.ObtieneBorradoresCount(rfc, 1, 0, 10, "", "", "AAA010101AAA"));
            Assert.Single(g.ObtieneBorradores(rfc, 1, 1, 10, "", "", "").Cast<object>());

            Assert.True(g.EliminaBorrador(rfc, 1, "B1"));
            // Deleting B1 leaves only B2 among the branch's draft ids.
            Assert.Equal(new[] { "B2" }, bd.NuevaFacade().ObtieneIdsBorradores(rfc, 1).ToArray());
        }
    }
}
