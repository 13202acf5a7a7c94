/*
 * Integration tests that drive reseller features through the facade against the shared database
 * fixture and assert on what a freshly created facade reads back afterwards. Each test creates its
 * own reseller with a new RFC from the fixture, so tests do not collide on keys. A test first
 * writes through one facade, then reads through a new one, so the assertions check stored rows.
 * The tests cover account and password handling, client links and their pending or active state,
 * renewals that top up stamps, reseller pricing with commission, and the payment statement.
 */
using System;
using System.Linq;
using Core.BL;
using Core.DAL;
using Xunit;
using static Tests.Core.BaseDatos;

namespace Tests.Core
{
    /// <summary>Reseller account (J37), clients and renewals (J38), price list (J39) and statement (J40).</summary>
    [Collection("Core")]
    public class DistribuidoresTests
    {
        /// <summary>
        /// The shared database fixture, supplied by xUnit through the "Core" collection; every
        /// facade and every new RFC in these tests comes from it.
        /// </summary>
        readonly BaseDatos bd;
        public DistribuidoresTests(BaseDatos bd) { this.bd = bd; }


        /// <summary>
        /// Builds and stores a reseller whose RFC comes from the fixture, whose user name is "d"
        /// plus the lowercased RFC and whose password is "Dist.1". The commission defaults to 20,
        /// and Vigencia and membership default to null. It asserts that the insert succeeds, so a
        /// failed insert stops the calling test at this point.
        /// </summary>
        static Distribuidores NuevoDistribuidor(Facade f, int comision = 20, DateTime? vigencia = null, int? membresia = null)
        {
            string rfc = BaseDatos.NuevoRfc();
            var d = new Distribuidores { RFC = rfc, Usuario = "d" + rfc.ToLower(), Password = "Dist.1", Comision = comision, FechaCorte = DateTime.Now, Vigencia = vigencia, IdMembresia = membresia, FechaModificacion = DateTime.Now };
            Assert.True(f.InsertaDistribuidor(d));
            return d;
        }

        [Fact]
        public void CuentaDeDistribuidorYContrasena()
        {
            var f = bd.NuevaFacade();
            var d = NuevoDistribuidor(f);
            // A second reseller with an RFC that already exists is refused, even though its user
            // name is different.
            Assert.False(bd.NuevaFacade().InsertaDistribuidor(new Distribuidores { RFC = d.RFC, Usuario = "otro", Password = "x", FechaCorte = DateTime.Now, FechaModificacion = DateTime.Now }));
            Assert.True(f.ExisteDistribuidor(d.Usuario));
            // The two existence checks agree for a known user, and a prefixed unknown name is
            // reported as absent.
            Assert.True(f.ExisteUsuarioDistribuidor(d.Usuario));
            Assert.False(f.ExisteDistribuidor("nadie" + d.Usuario));
            Assert.Equal(d.RFC, f.ObtieneRFCDistribuidor(d.Usuario));
            Assert.Equal(d.RFC, f.ObtenUsuarioDistribuidor(d.Usuario).RFC);
            // Looking up an RFC that was never stored gives null rather than an exception.
            Assert.Null(f.ObtieneDistribuidor(BaseDatos.NuevoRfc()));

            Assert.True(f.ValidaPasswordDistribuidor(d.Usuario, "Dist.1"));
            // The password check is case sensitive: "dist.1" does not match "Dist.1".
            Assert.False(f.ValidaPasswordDistribuidor(d.Usuario, "dist.1"));
            // An unknown user makes the password check throw instead of returning false.
            Assert.ThrowsAny<Exception>(() => f.ValidaPasswordDistribuidor("nadie" + d.Usuario, "Dist.1"));
            // With a wrong password, ConfirmaContrasena returns null. With the right one, it
            // returns the account object that CambiaContrasena then takes.
            Assert.Null(f.ConfirmaContrasena("mala", d.RFC));
            var dis = f.ConfirmaContrasena("Dist.1", d.RFC);
            Assert.True(f.CambiaContrasena("Dist.2", dis));
            // The change is read back through a new facade, so the check does not depend on state
            // held in f.
            Assert.True(bd.NuevaFacade().ValidaPasswordDistribuidor(d.Usuario, "Dist.2"));
            // The same password again is refused; a new one is taken.
            Assert.False(bd.NuevaFacade().CambiaContrasenaDistribuidor(d.Usuario, "Dist.2"));
            Assert.True(bd.NuevaFacade().CambiaContrasenaDistribuidor(d.Usuario, "Dist.3"));
            // After the second change, the previous password no longer validates.
            Assert.False(bd.NuevaFacade().ValidaPasswordDistribuidor(d.Usuario, "Dist.2"));

            var g = bd.NuevaFacade();
            // The account is read and updated through the same facade g, and then read back
            // through a new facade to confirm that the commission of 35 was stored.
            var cuenta = g.ObtieneDistribuidor(d.RFC);
            cuenta.Comision = 35;
            Assert.True(g.ActualizaCuentaDistribuidor(cuenta));
            Assert.Equal(35, bd.NuevaFacade().ObtieneDistribuidor(d.RFC).Comision);
        }

        [Fact]
        public void RegistrosDeClientesDelDistribuidor()
        {
            var f = bd.NuevaFacade();
            var d = NuevoDistribuidor(f);
            // A pre-registered client stays pending until its account is activated.
            string rfc = BaseDatos.NuevoRfc(), paquete = "P" + rfc.Substring(3);
            Assert.True(f.InsertaPaquete(new CatPaquete { IDPaquete = paquete, Distribuidor = d.RFC, NumTimbres = 10, PrecioPaquete = 20m, PrecioTimbre = 2m, FechaModificacion = DateTime.Now }));
            Assert.True(f.InsertaPreRegistro(rfc, "Cliente " + rfc, "c" + rfc.ToLower(), paquete, "c@example.com", "Clave.1", "Zalrolor"));
            Assert.True(f.InsertaRegistroDistribuidor(new DistribuidorEmpresa { RFCD = d.RFC, RFCE = rfc, Estatus = false }));
            // Inserting the same pending link a second time also reports success, yet the listing
            // below still returns a single row for this client.
            Assert.True(f.InsertaRegistroDistribuidor(new DistribuidorEmpresa { RFCD = d.RFC, RFCE = rfc, Estatus = false }));
            Assert.True(f.YaExisteRegistro(d.RFC, rfc));
            Assert.Equal(rfc, Campo(Assert.Single(f.ObtieneRegistrosDistribuidor(d.RFC).Cast<object>()), "RFC"));
            Assert.Equal(d.RFC, f.ObtenRFCDistribuidor(rfc));
            Assert.Null(f.ObtenRFCDistribuidor(BaseDatos.NuevoRfc()));

            // Activation uses the same data as the pre-registration. Afterwards the client no
            // longer shows as a pending registration of the reseller.
            Assert.True(bd.NuevaFacade().ActivaUsuario(rfc, "Cliente " + rfc, "c" + rfc.ToLower(), paquete, "c@example.com", "Clave.1", "Zalrolor"));
            var g = bd.NuevaFacade();
            Assert.False(g.YaExisteRegistro(d.RFC, rfc));
            Assert.Empty(g.ObtieneRegistrosDistribuidor(d.RFC).Cast<object>());

            // Active clients: filters and paging.
            var c2 = bd.NuevaCuenta(g);
            Assert.True(g.InsertaRegistroDistribuidor(new DistribuidorEmpresa { RFCD = d.RFC, RFCE = c2.Rfc, Estatus = true }));
            // The client list now holds the activated client and c2, which was linked as active
            // from the start.
            Assert.Equal(2, g.ObtieneClientesDistribuidor(d.RFC).Count());
            // With an empty RFC and an empty name filter, and page values of 0, the count covers
            // both active clients.
            Assert.Equal(2, g.ObtieneActivosDistribuidorCount(d.RFC, "", "", 0, 0));
            Assert.Equal(1, g.ObtieneActivosDistribuidorCount(d.RFC, c2.Rfc, "", 0, 10));
            Assert.Equal(1, g.ObtieneActivosDistribuidorCount(d.RFC, "", "Cliente " + rfc, 0, 10));
            var pagina = g.ObtieneActivosDistribuidor(d.RFC, "", "", 1, 1).Cast<object>();
            // Page 1 with size 1 returns a single row, and the test expects it to be the greater
            // of the two RFCs.
            Assert.Equal(new[] { rfc, c2.Rfc }.Max(), Campo(Assert.Single(pagina), "RFC"));

            // A client that signs with another reseller leaves the first one.
            var d2 = NuevoDistribuidor(g);
            Assert.True(g.InsertaRegistroDistribuidor(new DistribuidorEmpresa { RFCD = d2.RFC, RFCE = c2.Rfc, Estatus = true }));
            Assert.Equal(d2.RFC, bd.NuevaFacade().ObtenRFCDistribuidor(c2.Rfc));
            // Linking c2 to d2 moves it away from d, so d's active count drops from 2 to 1.
            Assert.Equal(1, bd.NuevaFacade().ObtieneActivosDistribuidorCount(d.RFC, "", "", 0, 0));
            Assert.True(g.CambiaEstatusRegistro(d2.RFC, c2.Rfc, false));
            // Setting the link's status to false makes it pending again, which YaExisteRegistro
            // reports as true.
            Assert.True(bd.NuevaFacade().YaExisteRegistro(d2.RFC, c2.Rfc));
            g.RemueveRelacionClienteDistribuidor(c2.Rfc);
            // After RemueveRelacionClienteDistribuidor, the client has no reseller at all, so the
            // lookup gives null.
            Assert.Null(bd.NuevaFacade().ObtenRFCDistribuidor(c2.Rfc));

            // Removing a pending registration drops both the pre-registration and the link.
            string rfc3 = BaseDatos.NuevoRfc();
            Assert.True(f.InsertaPreRegistro(rfc3, "Pendiente", "p" + rfc3.ToLower(), paquete, "p@example.com", "Clave.1", "Zalrolor"));
            Assert.True(f.InsertaRegistroDistribuidor(new DistribuidorEmpresa { RFCD = d.RFC, RFCE = rfc3, Estatus = false }));
            Assert.True(f.RemueveRegistro(rfc3));
            Assert.Null(bd.NuevaFacade().ObtenRegistro(rfc3));
            // A second removal of the same RFC throws, because nothing is left to remove.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().RemueveRegistro(rfc3));
        }

        [Fact]
        public void RenovacionesDeClientes()
        {
            var f = bd.NuevaFacade();
            var d = NuevoDistribuidor(f);
            var c = bd.NuevaCuenta(f, 50);
            Assert.True(f.InsertaRenovacion(new DistribuidorRenovacione { RFCD = d.RFC, RFCE = c.Rfc, NoTimbres = 100, Estatus = false, FechaModificacion = DateTime.Now.AddMinutes(-1) }));
            // Two pending renewals for the same 100 stamps, stamped one minute apart.
            Assert.True(f.InsertaRenovacion(new DistribuidorRenovacione { RFCD = d.RFC, RFCE = c.Rfc, NoTimbres = 100, Estatus = false, FechaModificacion = DateTime.Now }));
            Assert.True(f.YaExisteRenovacion(d.RFC, c.Rfc));
            var renovaciones = f.ObtieneRenovacionesDistribuido(d.RFC).Cast<object>().ToList();
            Assert.Equal(2, renovaciones.Count);
            int id = f.ObtenUltimaRenovacion(d.RFC, c.Rfc, 100);
            // The id from ObtenUltimaRenovacion for 100 stamps is expected to match the first
            // renewal in the list.
            Assert.Equal(Campo(renovaciones[0], "IdRenovacion"), id);
            // No renewal asks for 200 stamps, so the lookup throws instead of returning a default
            // id.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().ObtenUltimaRenovacion(d.RFC, c.Rfc, 200));

            // Approving the latest renewal tops up the client's stamps.
            Assert.True(f.ActualizaEstatusRenovacion(d.RFC, c.Rfc, id));
            // The balance is still current, so the purchase adds to it: 50 + 100 = 150.
            Assert.Equal(150, f.AsignaTimbres(c.Rfc, 100));
            Assert.Equal(true, bd.NuevaFacade().BuscaRenovacion(id).Estatus);

            int otra = (int)Campo(renovaciones[1], "IdRenovacion");
            Assert.True(f.CambiaEstatusRenovacion(d.RFC, c.Rfc, otra, true));
            // Once the other renewal is also approved, no pending renewal is left, so
            // YaExisteRenovacion is false.
            Assert.False(bd.NuevaFacade().YaExisteRenovacion(d.RFC, c.Rfc));
            // An id of -1 matches no renewal, and the status change throws.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().CambiaEstatusRenovacion(d.RFC, c.Rfc, -1, true));
            var g = bd.NuevaFacade();
            Assert.True(g.RemueveRenovacion(g.BuscaRenovacion(otra)));
            // Once a renewal is removed, looking it up by id throws rather than returning null.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().BuscaRenovacion(otra));
        }

        [Fact]
        public void ListaDePreciosYCostoDelDistribuidor()
        {
            var f = bd.NuevaFacade();
            // The base list resellers buy from (shared, so written only once).
            foreach (var p in new[] { ("BASE-T100", 100, 2.00m), ("BASE-T500", 500, 1.50m) })
                if (!f.ExistePaquete(p.Item1))
                    Assert.True(f.InsertaPaquete(new CatPaquete { IDPaquete = p.Item1, Descripcion = p.Item1, Distribuidor = "BASE", NumTimbres = p.Item2, PrecioTimbre = p.Item3, PrecioPaquete = p.Item2 * p.Item3, FechaModificacion = DateTime.Now }));
            // The smallest base package has 100 stamps, so 100 is the minimum a reseller can buy.
            Assert.Equal(100, f.ObtieneMinTimbresDistribuidor());

            // The three resellers share a commission of 20. The first has a Vigencia one month
            // ahead with membership 1. The second has a Vigencia that ended yesterday with
            // membership 1. The third has an expired Vigencia and no membership.
            var vigente = NuevoDistribuidor(f, 20, DateTime.Now.AddMonths(1), 1);
            var vencido = NuevoDistribuidor(f, 20, DateTime.Now.AddDays(-1), 1);
            var sinMembresia = NuevoDistribuidor(f, 20, DateTime.Now.AddDays(-1), null);
            // 250 stamps at 2.00 = 500, less the 20% commission while the Vigencia is current.
            Assert.Equal(400m, f.CotizaPaqueteDistribuidor(vigente.RFC, 250));
            // With an expired Vigencia, no commission applies, so the price is the list price of
            // 250 × 2.00 = 500.
            Assert.Equal(500m, f.CotizaPaqueteDistribuidor(vencido.RFC, 250));
            // 1000 stamps use the 500-stamp price of 1.50, which gives 1500, and the 20%
            // commission lowers that to 1200.
            Assert.Equal(1200m, f.CotizaPaqueteDistribuidor(vigente.RFC, 1000));
            // 50 is below the minimum of 100, so the quote throws.
            Assert.ThrowsAny<Exception>(() => f.CotizaPaqueteDistribuidor(vigente.RFC, 50));
            // An RFC that belongs to no reseller cannot be quoted and throws.
            Assert.ThrowsAny<Exception>(() => f.CotizaPaqueteDistribuidor(BaseDatos.NuevoRfc(), 250));

            foreach (var d in new[] { vigente, vencido, sinMembresia })
                Assert.True(f.InsertaPaquete(new CatPaquete { IDPaquete = "D" + d.RFC.Substring(3), Descripcion = "Mi paquete", Distribuidor = d.RFC, NumTimbres = 250, PrecioPaquete = 600m, PrecioTimbre = 2.4m, FechaModificacion = DateTime.Now }));
            // Cost and profit of the reseller's own package: the commission counts only with a current
            // Vigencia, or always for a reseller without membership.
            foreach (var (d, costo) in new[] { (vigente, 400m), (vencido, 500m), (sinMembresia, 400m) })
            {
                // Each reseller has exactly one package of its own: 250 stamps sold for 600. The
                // profit is 600 minus the cost shown on the same row.
                var fila = Assert.Single(f.ObtienePaquetesDistribuidor(d.RFC).Cast<object>());
                Assert.Equal(costo, (decimal)Campo(fila, "CostoSocioDeNegocio"));
                Assert.Equal(600m - costo, (decimal)Campo(fila, "GananciaSocioDeNegocio"));
            }

            string idv = "D" + vigente.RFC.Substring(3);
            Assert.True(f.ExistePaquete(idv));
            // The update changes the description to "Rebajado", the price to 550 and the unit
            // price to 2.2. A new facade then reads the price of 550 back.
            Assert.True(f.ActualizaPaquete(idv, "Rebajado", 550m, 2.2m));
            Assert.Equal(550m, Campo(Assert.Single(bd.NuevaFacade().ObtienePaquetesDist(vigente.RFC).Cast<object>()), "Precio"));
            // Updating a package id that does not exist throws.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().ActualizaPaquete("NOEXISTE", "x", 1m, 1m));
            // For this reseller, BuscaPaquete returns the stamp count of its package, 250.
            Assert.Equal(250, f.BuscaPaquete(vigente.RFC));
            // No company is tied to the package, and after that check the removal below succeeds.
            Assert.False(f.BuscaEmpresaPaquete(idv));
            Assert.True(f.RemuevePaquete(idv));
            Assert.False(bd.NuevaFacade().ExistePaquete(idv));
            // Removing the package a second time throws.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().RemuevePaquete(idv));
        }

        [Fact]
        public void EstadoDeCuentaDelDistribuidor()
        {
            var f = bd.NuevaFacade();
            var d = NuevoDistribuidor(f);
            // A reseller with no payments has a total of 0, not null and not an exception.
            Assert.Equal(0m, f.ObtieneTotalAbonosDistribuidor(d.RFC));
            Assert.True(f.InsertaPagoDistribuidor(new DistribuidorPago { RFC = d.RFC, Abono = true, Monto = 1000m, Concepto = "Pago", FechaModificacion = DateTime.Now }));
            Assert.True(f.InsertaPagoDistribuidor(new DistribuidorPago { RFC = d.RFC, Abono = true, Monto = 250m, Concepto = "Pago 2", FechaModificacion = DateTime.Now }));
            // A request with Abono false is recorded as a debt. It is counted in
            // ObtieneTotalDeudasDistribuidor and not in the payment total.
            Assert.True(f.GuardaSolicitudActivacionDistribuidor(new DistribuidorPago { RFC = d.RFC, Abono = false, Monto = 300m, Concepto = "Activacion", FechaModificacion = DateTime.Now }));
            var g = bd.NuevaFacade();
            // The total of the two payments: 1000 + 250 = 1250.
            Assert.Equal(1250m, g.ObtieneTotalAbonosDistribuidor(d.RFC));
            Assert.Equal(300m, g.ObtieneTotalDeudasDistribuidor(d.RFC));
            Assert.Equal(2, g.ObtieneAbonosDistribuidor(d.RFC).Cast<object>().Count());
            // The single debt row shows its Concepto in the Movimiento column.
            Assert.Equal("Activacion", Campo(Assert.Single(g.ObtieneDeudaDistribuidor(d.RFC).Cast<object>()), "Movimiento"));
            // A payment moves the cut-off date ten days ahead.
            Assert.InRange(g.ObtieneDistribuidor(d.RFC).FechaCorte, DateTime.Now.AddDays(9), DateTime.Now.AddDays(11));
            // ActualizaFechaCorte succeeds for a known reseller and throws for an RFC that belongs
            // to no reseller.
            Assert.True(g.ActualizaFechaCorte(d.RFC));
            Assert.ThrowsAny<Exception>(() => g.ActualizaFechaCorte(BaseDatos.NuevoRfc()));
            // A payment for an RFC that belongs to no reseller is refused with an exception.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().InsertaPagoDistribuidor(new DistribuidorPago { RFC = BaseDatos.NuevoRfc(), Abono = true, Monto = 1m, FechaModificacion = DateTime.Now }));
        }
    }
}
