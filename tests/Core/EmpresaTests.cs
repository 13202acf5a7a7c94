/*
 * Integration tests that check company accounts through the facade against the shared database
 * fixture. They cover the profile, contact data and tax regimes, sign-up from pre-registration to
 * activation, and the stamp balance. The balance is consumed, topped up while current and replaced
 * once expired. The last test covers price quotes from the public list and from a reseller's own
 * list. Where the facade is not the way to set up a case, the tests write directly through the
 * data context on the fixture's connection. They read results back through new facades.
 */
using System;
using System.Linq;
using Core.BL;
using Core.DAL;
using Xunit;
using static Tests.Core.BaseDatos;

namespace Tests.Core
{
    /// <summary>Company profile (J33), sign-up (J34), stamp balance (J35) and retail price list (J36).</summary>
    [Collection("Core")]
    public class EmpresaTests
    {
        /// <summary>
        /// The shared database fixture, injected by xUnit through the "Core" collection.
        /// </summary>
        readonly BaseDatos bd;
        public EmpresaTests(BaseDatos bd) { this.bd = bd; }


        [Fact]
        public void PerfilContactoYRegimenes()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            Assert.True(f.ExisteRFC(c.Rfc));
            Assert.False(f.ExisteRFC(BaseDatos.NuevoRfc()));
            // NuevaCuenta names the company "Empresa " plus its RFC, which CargaDatosEmpresa reads
            // back.
            Assert.Equal("Empresa " + c.Rfc, f.CargaDatosEmpresa(c.Rfc).RazonSocial);
            Assert.Null(f.ObtieneEmpresaPorRFC(BaseDatos.NuevoRfc()));

            var contacto = f.ArmaXMLContacto("Ana", "Gerente", "5551", "5552", "ana@example.com");
            // The contact XML from ArmaXMLContacto is stored for the account. For an unknown RFC,
            // the same call throws.
            Assert.True(f.ActualizaCorreoRegistrado(c.Rfc, contacto));
            Assert.ThrowsAny<Exception>(() => f.ActualizaCorreoRegistrado(BaseDatos.NuevoRfc(), contacto));
            var emp = f.ObtieneEmpresaPorRFC(c.Rfc);
            emp.RazonSocial = "Cambiada " + c.Rfc;
            Assert.True(f.ActualizaEmpresa(emp));
            var leida = bd.NuevaFacade().CargaDatosEmpresa(c.Rfc);
            Assert.Equal("Cambiada " + c.Rfc, leida.RazonSocial);
            // The stored contact keeps the email as an "email" element.
            Assert.Equal("ana@example.com", (string)leida.Contacto.Descendants("email").Single());

            // Regimes: none yet, then one from the catalogue, then removed.
            Assert.Null(f.TraeRegimenes(c.Rfc));
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
            {
                // The regime link is written directly through the data context. Regime 601 is then
                // read back with its catalogue name through the facade.
                db.EmpresaRegimens.InsertOnSubmit(new EmpresaRegimen { RFC = c.Rfc, IDRegimen = 601 });
                db.SubmitChanges();
                Assert.Equal("General de Ley Personas Morales", Assert.Single(f.TraeRegimenes(c.Rfc)).Regimen);
            }
            Assert.True(f.EliminaRegimenEmpresa(c.Rfc));
            // EliminaRegimenEmpresa drops the link, so the lookup is back to null.
            Assert.Null(bd.NuevaFacade().TraeRegimenes(c.Rfc));
        }

        [Fact]
        public void InsertaEmpresaDosVecesYEnEsquema33()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc();
            Assert.True(f.InsertaEmpresa(new Empresa { RFC = rfc, RazonSocial = "Nueva " + rfc, FechaModificacion = DateTime.Now }));
            // A duplicate key is reported as success and leaves the first row in place.
            Assert.True(bd.NuevaFacade().InsertaEmpresa(new Empresa { RFC = rfc, RazonSocial = "Otra", FechaModificacion = DateTime.Now }));
            Assert.Equal("Nueva " + rfc, bd.NuevaFacade().CargaDatosEmpresa(rfc).RazonSocial);
            // A company stored with InsertaEmpresa is not reported by ExisteRFC. The 3.3 insert
            // with EsUsuario true is.
            Assert.False(f.ExisteRFC(rfc));   // not a user account

            string rfc33 = BaseDatos.NuevoRfc();
            Assert.True(f.InsertaEmpresa33(new global::Core.DAL33.Empresa { RFC = rfc33, RazonSocial = "Nueva 3.3 " + rfc33, EsUsuario = true, FechaModificacion = DateTime.Now }));
            Assert.True(bd.NuevaFacade().ExisteRFC(rfc33));
            Assert.Equal("Nueva 3.3 " + rfc33, bd.NuevaFacade().CargaDatosEmpresa(rfc33).RazonSocial);
        }

        [Fact]
        public void PreRegistroYActivacionOtorgaTimbresDelPaquete()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc(), usuario = "r" + rfc.ToLower(), paquete = "P" + rfc.Substring(3);
            Assert.True(f.InsertaPaquete(new CatPaquete { IDPaquete = paquete, Descripcion = "Paquete 75", Distribuidor = "", NumTimbres = 75, PrecioPaquete = 150m, PrecioTimbre = 2m, FechaModificacion = DateTime.Now }));
            Assert.False(f.ExisteUsuarioRegistro(usuario));
            // The second pre-registration for the same RFC replaces the first. The name and the
            // email read back below are the second ones.
            Assert.True(f.InsertaPreRegistro(rfc, "Primera", usuario, paquete, "a@example.com", "Clave.1", "Zalrolor"));
            Assert.True(f.InsertaPreRegistro(rfc, "Registrada " + rfc, usuario, paquete, "b@example.com", "Clave.1", "Zalrolor"));
            Assert.True(f.ExisteUsuarioRegistro(usuario));
            Assert.Equal("Registrada " + rfc, f.ObtenRegistro(rfc).RazonSocial);
            Assert.Equal("b@example.com", f.TraeDatosCliente(rfc).Email);
            // A pending pre-registration is not yet an account.
            Assert.False(f.ExisteRFC(rfc));

            var a = bd.NuevaFacade();
            Assert.True(a.ActivaUsuario(rfc, "Registrada " + rfc, usuario, paquete, "b@example.com", "Clave.1", "Zalrolor"));
            Assert.Null(a.ObtenRegistro(rfc));   // the pre-registration is consumed
            Assert.True(a.ExisteRFC(rfc));
            // Activation grants the package's 75 stamps, which expire about one year later.
            Assert.Equal(75, a.ObtenTimbresDisponibles(rfc));
            Assert.InRange(a.ObtenExpiracionTimbresDisponibles(rfc), DateTime.Now.AddDays(364), DateTime.Now.AddDays(366));
            // The user can log in with the password given at pre-registration.
            Assert.Equal(statusLogin.AccesoCorrecto, a.AutentificaLogin(usuario, "Clave.1"));
            // Activating the same account again fails (the company already has branch 1 and the user).
            Assert.False(bd.NuevaFacade().ActivaUsuario(rfc, "Registrada " + rfc, usuario, paquete, "b@example.com", "Clave.1", "Zalrolor"));

            // Without a pre-registration there is nothing to activate; a package that is not in
            // the catalogue grants no stamps.
            string rfc2 = BaseDatos.NuevoRfc(), u2 = "s" + rfc2.ToLower(), p2 = "NOEXISTE" + rfc2.Substring(3);
            // An RFC with no pre-registration cannot be activated.
            Assert.False(bd.NuevaFacade().ActivaUsuario(rfc2, "Sin paquete", u2, p2, "c@example.com", "Clave.1", "Zalrolor"));
            Assert.True(f.InsertaPreRegistro(rfc2, "Sin paquete", u2, p2, "c@example.com", "Clave.1", "Zalrolor"));
            Assert.True(f.ActivaUsuario(rfc2, "Sin paquete", u2, p2, "c@example.com", "Clave.1", "Zalrolor"));
            // The package id is not in the catalogue, so the new account starts with 0 stamps.
            Assert.Equal(0, f.ObtenTimbresDisponibles(rfc2));
        }

        [Fact]
        public void NuevoRegistroCreaCuentaConPaquete()
        {
            var f = bd.NuevaFacade();
            string rfc = BaseDatos.NuevoRfc(), usuario = "n" + rfc.ToLower();
            Assert.True(f.InsertaNuevoRegistro(rfc, "FWPAC", f.ArmaXMLContacto("Luis", "", "", "", "l@example.com"), usuario, "Clave.2"));
            Assert.NotNull(f.ObtieneEmpresaPorRFC(rfc));
            Assert.True(f.ExisteUsuarioRegistro(usuario));
            // The same RFC and user cannot be registered twice, and the second call returns false.
            Assert.False(bd.NuevaFacade().InsertaNuevoRegistro(rfc, "FWPAC", null, usuario, "Clave.2"));

            // A console account also links the system user "Consola" to branch 1.
            string rfc2 = BaseDatos.NuevoRfc();
            // The "Consola" user is created only if it does not exist yet, because the database is
            // shared between tests.
            if (!f.ExisteUsuario("Consola"))
                f.InsertaUsuario(new Usuario { Username = "Consola", Nombre = "Consola", Activo = true, FechaModificacion = DateTime.Now });
            Assert.True(bd.NuevaFacade().InsertaEmpresaDatosConsola("Consola " + rfc2, rfc2.ToLower(), "k" + rfc2.ToLower(), "Clave.3"));
            Assert.Equal("Consola " + rfc2, bd.NuevaFacade().CargaDatosEmpresa(rfc2).RazonSocial);
        }

        [Fact]
        public void SaldoDeTimbresSeConsumeYSeRecarga()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f, 3);
            Assert.Equal(3, f.ObtenTimbresDisponibles(c.Rfc));
            // Each call takes one stamp: 3 − 2 = 1.
            f.DecrementaTimbresEmpresa(c.Rfc);
            f.DecrementaTimbresEmpresa(c.Rfc);
            Assert.Equal(1, bd.NuevaFacade().ObtenTimbresDisponibles(c.Rfc));

            // A purchase while the balance is current adds to it.
            Assert.Equal(11, f.AsignaTimbres(c.Rfc, 10));
            // Once the balance has expired a purchase replaces it.
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
            {
                // The expiry is pushed into the past directly, so the next purchase sees an
                // expired balance.
                db.EmpresaTimbres.Single(t => t.RFC == c.Rfc).FechaExpiracion = DateTime.Now.AddDays(-1);
                db.SubmitChanges();
            }
            var g = bd.NuevaFacade();
            Assert.True(g.ObtenExpiracionTimbresDisponibles(c.Rfc) < DateTime.Now);
            // The balance has expired, so the old 11 stamps are dropped and the purchase sets the
            // balance to 20. It also renews the expiry to about a year ahead.
            Assert.Equal(20, g.AsignaTimbres(c.Rfc, 20));
            Assert.Equal(20, bd.NuevaFacade().ObtenTimbresDisponibles(c.Rfc));
            Assert.True(g.ObtenExpiracionTimbresDisponibles(c.Rfc) > DateTime.Now.AddDays(364));

            // A company without a balance row has no balance to read; its first purchase creates one.
            string otro = BaseDatos.NuevoRfc();
            // Reading the balance of a company that has no balance row throws. AsignaTimbres then
            // creates the row with the 10 stamps bought.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().ObtenTimbresDisponibles(otro));
            Assert.Equal(10, bd.NuevaFacade().AsignaTimbres(otro, 10));
            Assert.Equal(10, bd.NuevaFacade().ObtenTimbresDisponibles(otro));

            // A purchase's payment and its stamp movement are stored as given.
            Assert.True(f.InsertaHistoricoPagos(new HistoricoPago { RFC = c.Rfc, Concepto = "Paquete 10", Monto = 20m, FechaModificacion = DateTime.Now }));
            Assert.True(f.InsertaMovimiento(c.Rfc, "Empresa " + c.Rfc, c.Usuario + "@example.com", 10, true, true));
            using (var db = new FenixDataClassesDataContext(bd.Conexion))
            {
                var pago = db.HistoricoPagos.Single(p => p.RFC == c.Rfc);
                // The payment row keeps its concept and amount exactly as they were given.
                Assert.Equal(new object[] { "Paquete 10", 20m }, new object[] { pago.Concepto, pago.Monto });
                // InsertaMovimiento records a history row for the company with the 10 stamps.
                Assert.Equal(10, db.HistoricoEcodexes.Single(h => h.RFC == c.Rfc).NumTimbres);
            }
        }

        [Fact]
        public void CotizaTimbresDeLaListaAlPublico()
        {
            var f = bd.NuevaFacade();
            // The default seller's list (shared, so written only once).
            foreach (var p in new[] { ("DGMC-T100", 100, 2.00m, false), ("DGMC-T500", 500, 1.50m, false), ("DGMC-T100P", 100, 1.00m, true) })
                if (!f.ExistePaquete(p.Item1))
                    Assert.True(f.InsertaPaquete(new CatPaquete { IDPaquete = p.Item1, Descripcion = p.Item1, Distribuidor = "DGMC", NumTimbres = p.Item2, PrecioTimbre = p.Item3, PrecioPaquete = p.Item2 * p.Item3, EsPremium = p.Item4, FechaModificacion = DateTime.Now }));

            // 500 stamps is more than 250, so only the 100-stamp price of 2.00 applies: 250 × 2.00
            // = 500.
            Assert.Equal(500m, f.CotizaTimbres(250, false));   // cheapest unit price up to 250: 2.00
            // 600 reaches the 500-stamp size, so 600 × 1.50 = 900.
            Assert.Equal(900m, f.CotizaTimbres(600, false));   // 1.50 from 500 up
            // If the premium row at 1.00 were used, the quote would be 250. The result of 500
            // shows that it is not.
            Assert.Equal(500m, f.CotizaTimbres(250, true));    // premium rows are never read
            Assert.ThrowsAny<Exception>(() => f.CotizaTimbres(50, false));   // below the smallest package
            Assert.Equal(100, f.ObtieneMinTimbres(false));
            // The public table lists the non-premium sizes 100 and 500.
            var tabla = f.ObtieneTablaTimbres(false).Cast<object>().ToList();
            Assert.Equal(new[] { 100, 500 }, tabla.Select(t => (int)Campo(t, "NumeroDeTimbres")));
            var paquetes = f.ObtienePaquetes().Cast<object>().ToList();
            // Only the two non-premium packages are listed.
            Assert.Equal(new[] { "DGMC-T100", "DGMC-T500" }, paquetes.Select(p => (string)Campo(p, "IDPaquete")));
            Assert.Equal(100, f.ObtienePaquete("DGMC-T100").NumTimbres);
            Assert.ThrowsAny<Exception>(() => f.ObtienePaquete("NOEXISTE"));

            // A reseller's own list: exact size first, then the cheapest unit price up to the size.
            string d = BaseDatos.NuevoRfc();
            // A reseller's own packages: 200 stamps at 1.80 and 300 stamps at 2.50. Neither is
            // premium.
            f.InsertaPaquete(new CatPaquete { IDPaquete = "D" + d.Substring(3) + "a", Distribuidor = d, NumTimbres = 200, PrecioTimbre = 1.80m, PrecioPaquete = 360m, FechaModificacion = DateTime.Now });
            f.InsertaPaquete(new CatPaquete { IDPaquete = "D" + d.Substring(3) + "b", Distribuidor = d, NumTimbres = 300, PrecioTimbre = 2.50m, PrecioPaquete = 750m, FechaModificacion = DateTime.Now });
            // 300 matches a package size exactly, so that package's price of 750 is used.
            Assert.Equal(750m, f.CotizaTimbresDistribuidor(d, 300, false));
            // 400 matches no package size, so the cheapest unit price up to 400 is used, which is
            // 1.80: 400 × 1.80 = 720.
            Assert.Equal(720m, f.CotizaTimbresDistribuidor(d, 400, false));
            // 100 is below the reseller's smallest package of 200, so the quote throws.
            Assert.ThrowsAny<Exception>(() => f.CotizaTimbresDistribuidor(d, 100, false));
            Assert.Equal(new[] { 200, 300 }, f.ObtieneTablaTimbresDistribuidor(d, false).Cast<object>().Select(t => (int)Campo(t, "NumeroDeTimbres")));
            // The reseller has no premium packages, so the premium table is empty.
            Assert.Empty(f.ObtieneTablaTimbresDistribuidor(d, true).Cast<object>());
        }
    }
}
