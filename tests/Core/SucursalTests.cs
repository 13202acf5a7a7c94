/*
 * Tests branch administration through the Facade. One test checks prefix availability and lookup
 * and inserts and updates branches with their address through both data models. It also shows that
 * an insert whose username is already taken writes nothing. Other tests show that authorization
 * data is overwritten, that optional fields are added and removed per branch and stored per
 * document, and how print design names fall back to generic or reseller defaults until a branch
 * has its own. Each test starts from a new account and reads results back on fresh Facade
 * instances.
 */
using System;
using System.Linq;
using Core.BL;
using Core.DAL;
using Xunit;
using D33 = global::Core.DAL33;
using static Tests.Core.BaseDatos;

namespace Tests.Core
{
    /// <summary>Branches (J27), their optional fields (J28) and print designs (J29).</summary>
    [Collection("Core")]
    public class SucursalTests
    {
        readonly BaseDatos bd;
        public SucursalTests(BaseDatos bd) { this.bd = bd; }

        /// <summary>A column of a row that a search returns as an anonymous object.</summary>

        static Sucursale NuevaSucursal(string rfc, string prefijo) => new Sucursale
        {
            RFC = rfc, PrefijoSucursal = prefijo, Nombre = "Sucursal " + prefijo, Descripcion = "d", NumDecimales = 2, FechaModificacion = DateTime.Now,
            Direccione = new Direccione { Calle = "Reforma", NoExterior = "1", CP = "06000", Colonia = "Centro", Municipio = "Cuauhtémoc", Estado = "Ciudad de México", Pais = "México", FechaModificacion = DateTime.Now }
        };

        /// <summary>
        /// Gives the user one link to the RFC with the SPRADMIN role and no branch id;
        /// InsertaSucursal receives the branch and the user together.
        /// </summary>
        static Usuario NuevoUsuario(string rfc, string nombre)
        {
            var u = new Usuario { Username = nombre, Nombre = nombre, Activo = true, FechaModificacion = DateTime.Now };
            u.SucursalUsuarios.Add(new SucursalUsuario { RFC = rfc, IDRol = "SPRADMIN", FechaModificacion = DateTime.Now });
            return u;
        }

        [Fact]
        public void CreaLeeYActualizaSucursalConPrefijos()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // ValidaPrefijo returns true when a prefix is free. The new account already has branch
            // 1 with prefix matriz.
            Assert.False(f.ValidaPrefijo(c.Rfc, "matriz"));
            Assert.True(f.ValidaPrefijo(c.Rfc, "norte"));

            Assert.True(f.InsertaSucursal(NuevaSucursal(c.Rfc, "norte"), NuevoUsuario(c.Rfc, "n" + c.Usuario)));
            Assert.False(f.ValidaPrefijo(c.Rfc, "norte"));
            // The inserted branch gets ID 2, after matriz. An unknown prefix returns 0 rather than
            // throwing.
            Assert.Equal(2, f.ObtenIDSucursalDePrefijo(c.Rfc, "norte"));
            Assert.Equal(1, f.ObtenIDSucursalDePrefijo(c.Rfc, "matriz"));
            Assert.Equal(0, f.ObtenIDSucursalDePrefijo(c.Rfc, "sur"));
            // Comparing arrays also fixes the order, branch 1 then branch 2. IDSucursal is read as
            // a short.
            Assert.Equal(new short[] { 1, 2 }, f.ObtieneSucursales(c.Rfc).Cast<object>().Select(s => (short)Campo(s, "IDSucursal")).ToArray());

            // the update reaches branch 2 only, address included
            var cambio = NuevaSucursal(c.Rfc, "centro");
            cambio.IDSucursal = 2;
            cambio.Nombre = "Centro";
            cambio.Direccione.Calle = "Juárez";
            // The prefix changes from norte to centro, and afterwards a lookup by the new prefix
            // finds branch 2.
            Assert.True(f.ActualizaSucursal(cambio));

            var g = bd.NuevaFacade();
            var s2 = g.ObtieneSucursal(new Sucursale { RFC = c.Rfc, IDSucursal = 2 });
            Assert.Equal("centro", s2.PrefijoSucursal);
            Assert.Equal("Juárez", s2.Direccione.Calle);
            Assert.Equal(2, g.ObtenIDSucursalDePrefijo(c.Rfc, "centro"));
            Assert.Equal("matriz", g.ObtieneSucursal(new Sucursale { RFC = c.Rfc, IDSucursal = 1 }).PrefijoSucursal);
            Assert.Equal("Centro", g.ObtieneSucursal33(new D33.Sucursale { RFC = c.Rfc, IDSucursal = 2 }).Nombre);
            // A branch id with no row throws InvalidOperationException instead of returning null.
            Assert.Throws<InvalidOperationException>(() => g.ObtieneSucursal(new Sucursale { RFC = c.Rfc, IDSucursal = 9 }));

            // a second branch for an existing user writes nothing and says so
            Assert.False(g.InsertaSucursal(NuevaSucursal(c.Rfc, "este"), NuevoUsuario(c.Rfc, "n" + c.Usuario)));
            Assert.True(bd.NuevaFacade().ValidaPrefijo(c.Rfc, "este"));

            // the same through the 3.3 model, which also keeps the CFDI version and stores the
            // user with its name, active flag and password
            var u33 = new D33.Usuario { Username = "s" + c.Usuario, Nombre = "Sur", Activo = true, FechaModificacion = DateTime.Now };
            // The password set here is the one AutentificaLogin accepts at the end of the test.
            u33.UsuarioPassword = new D33.UsuarioPassword { Password = "Clave.4", Activo = true, FechaCreacion = DateTime.Now };
            u33.SucursalUsuarios.Add(new D33.SucursalUsuario { RFC = c.Rfc, IDRol = "SPRADMIN", FechaModificacion = DateTime.Now });
            // Builds 3.3-model branches that differ only in prefix and name.
            Func<string, D33.Sucursale> s33 = prefijo => new D33.Sucursale
            {
                RFC = c.Rfc, PrefijoSucursal = prefijo, Nombre = prefijo, NumDecimales = 2, VersionCFDI = "4.0", FechaModificacion = DateTime.Now,
                Direccione = new D33.Direccione { Calle = "Sur", CP = "06000", FechaModificacion = DateTime.Now }
            };
            // This becomes branch 3, the ID the update below targets.
            Assert.True(g.InsertaSucursal33(s33("sur"), u33));
            // Same username as u33, so the insert that follows returns false.
            var otro33 = new D33.Usuario { Username = u33.Username, Nombre = "Otro", Activo = true, FechaModificacion = DateTime.Now };
            otro33.SucursalUsuarios.Add(new D33.SucursalUsuario { RFC = c.Rfc, IDRol = "SPRADMIN", FechaModificacion = DateTime.Now });
            Assert.False(bd.NuevaFacade().InsertaSucursal33(s33("oeste"), otro33));
            var cambio33 = s33("sur2");
            cambio33.IDSucursal = 3;
            Assert.True(bd.NuevaFacade().ActualizaSucursal33(cambio33));
            Assert.Equal(3, bd.NuevaFacade().ObtenIDSucursalDePrefijo(c.Rfc, "sur2"));
            Assert.Equal("4.0", bd.NuevaFacade().ObtieneSucursal33(new D33.Sucursale { RFC = c.Rfc, IDSucursal = 3 }).VersionCFDI);
            var h = bd.NuevaFacade();
            // Packing both values into one array checks the name and the active flag in a single
            // assert.
            Assert.Equal(new object[] { "Sur", true }, new object[] { h.ObtenUsuario(u33.Username).Nombre, h.ObtenUsuario(u33.Username).Activo });
            Assert.Equal(statusLogin.AccesoCorrecto, h.AutentificaLogin(u33.Username, "Clave.4"));
        }

        [Fact]
        public void DatosDeAutorizacionSeSobrescriben()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // With no authorization data the read is null. The second insert replaces the first,
            // so one read returns the later number and date.
            Assert.Null(f.ObtieneAdicionales(c.Rfc, 1));
            Assert.True(f.InsertaAdicionales(c.Rfc, 1, "111", new DateTime(2020, 1, 2)));
            Assert.True(f.InsertaAdicionales(c.Rfc, 1, "222", new DateTime(2021, 3, 4)));
            var a = bd.NuevaFacade().ObtieneAdicionales(c.Rfc, 1);
            Assert.Equal("222", a.NoAutorizacion);
            Assert.Equal(new DateTime(2021, 3, 4), a.FechaAutorizacion);
        }

        [Fact]
        public void CamposOpcionalesDeSucursalYComprobante()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // An empty branch gives a count of 0 and a null list, not an empty one.
            Assert.Equal(0, f.ObtieneOpcionalesCount(c.Rfc, 1));
            Assert.Null(f.ObtieneOpcionales(c.Rfc, 1));
            Assert.True(f.InsertaOpcional(c.Rfc, 1, "Pedido"));
            Assert.True(f.InsertaOpcional(c.Rfc, 1, "Almacen"));
            // The repeated Pedido is accepted as a second row. EliminaOpcional then removes one of
            // them, leaving two rows.
            Assert.True(f.InsertaOpcional(c.Rfc, 1, "Pedido"));
            Assert.True(f.EliminaOpcional(c.Rfc, 1, "Pedido"));

            var g = bd.NuevaFacade();
            Assert.Equal(2, g.ObtieneOpcionalesCount(c.Rfc, 1));
            Assert.Equal(new[] { "Almacen", "Pedido" }, g.ObtieneOpcionales(c.Rfc, 1).Cast<object>().Select(o => (string)Campo(o, "Opcional")).ToArray());

            // Suffixing the RFC makes the name unique to this account, so the list across all
            // documents can be checked for it.
            string nombre = "Op" + c.Rfc, uuid = Guid.NewGuid().ToString();
            f.InsertaComprobanteOpcional(new ComprobanteOpcionale { FolioGUID = uuid, Nombre = nombre, Valor = "PO-1" });
            f.InsertaComprobanteOpcional(new ComprobanteOpcionale { FolioGUID = Guid.NewGuid().ToString(), Nombre = nombre, Valor = "PO-2" });
            // Two documents use the name but the list holds it once; Assert.Single with a value
            // counts the matching elements.
            Assert.Single(bd.NuevaFacade().ObtieneOpcionales(), nombre);
            // The value is read straight from the table through the data context on bd.Conexion,
            // since the Facade call returns only names.
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
                Assert.Equal("PO-1", db.ComprobanteOpcionales.Single(o => o.FolioGUID == uuid && o.Nombre == nombre).Valor);
        }

        [Fact]
        public void DisenosPorSucursalYDisenoDePagosYNomina()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // With no designs of its own, the branch gets a generic name for each document kind.
            Assert.Equal("pagosgeneric20", f.ObtieneNombreDisenoPagos20(c.Rfc, 1));
            Assert.Equal("pagosgenerico", f.ObtieneNombreDisenoPagos(c.Rfc, 1));
            Assert.Equal("nominagen40", f.ObtieneNombreDisenoNomina12(c.Rfc, 1));
            Assert.Equal("nominagenerica", f.ObtieneNombreDisenoNomina(c.Rfc, 1));

            // a reseller's client gets the reseller layouts for payments, not for payroll
            Assert.True(f.InsertaRegistroDistribuidor(new DistribuidorEmpresa { RFCD = BaseDatos.NuevoRfc(), RFCE = c.Rfc, Estatus = true }));
            // Once the account is a reseller's client, both payment kinds switch to reseller names
            // while payroll keeps its generic name.
            Assert.Equal("pagosdis20", f.ObtieneNombreDisenoPagos20(c.Rfc, 1));
            Assert.Equal("pagosdis", f.ObtieneNombreDisenoPagos(c.Rfc, 1));
            Assert.Equal("nominagen40", f.ObtieneNombreDisenoNomina12(c.Rfc, 1));

            f.InsertaDisenos(c.Rfc, 1, "factura1", 1);
            f.InsertaDisenos(c.Rfc, 1, "pagos1", 8);
            // Inserting the same design twice leaves one row, as the Single below shows.
            f.InsertaDisenos(c.Rfc, 1, "pagos1", 8);
            f.InsertaDisenos(c.Rfc, 1, "nomina1", 11);

            var g = bd.NuevaFacade();
            Assert.Single(g.ObtieneDisenosDocumento(c.Rfc, 1, 8));
            Assert.Equal("pagos1", g.ObtieneNombreDisenoPagos20(c.Rfc, 1));
            Assert.Equal("pagos1", g.ObtieneNombreDisenoPagos(c.Rfc, 1));
            Assert.Equal("nomina1", g.ObtieneNombreDisenoNomina12(c.Rfc, 1));
            Assert.Equal("nomina1", g.ObtieneNombreDisenoNomina(c.Rfc, 1));
            // Branch 2 has no payment design of its own, so it still gets the reseller default.
            Assert.Equal("pagosdis20", g.ObtieneNombreDisenoPagos20(c.Rfc, 2));
            // one design of each type, each with its document type's name
            Assert.Equal(new[] { "1 Factura factura1", "8 Pagos pagos1", "11 Nómina nomina1" },
                g.ObtieneDisenosSucursal(c.Rfc, 1).Cast<object>().OrderBy(d => (byte)Campo(d, "IdTipoDocumento")).Select(d => Campo(d, "IdTipoDocumento") + " " + Campo(d, "TipoDocumento") + " " + Campo(d, "Diseño")));

            // Deleting a design that is already gone throws InvalidOperationException rather than
            // returning false. With the design gone, the branch falls back to the reseller name.
            Assert.True(g.EliminaDisenoSucursal(c.Rfc, 1, 8, "pagos1"));
            Assert.Throws<InvalidOperationException>(() => g.EliminaDisenoSucursal(c.Rfc, 1, 8, "pagos1"));
            Assert.Equal("pagosdis20", bd.NuevaFacade().ObtieneNombreDisenoPagos20(c.Rfc, 1));
        }
    }
}
