/*
 * Exercises the facade's bookkeeping for payment receipts against the shared database fixture.
 * Each issued invoice gets a pending balance, payments built by Pago are applied to it, and Saldo
 * reads the resulting row back through a fresh data context. One test takes two balances through a
 * partial payment, a full settlement, a reversal by substitution, a refused payment and documents
 * of types 2 and 1. The other test inserts, updates by key, lists and deletes branch bank
 * accounts. Each test creates its own account through the fixture, so its rows do not mix with
 * those of other tests.
 */
using System;
using System.Linq;
using Core.DAL33;
using Xunit;

namespace Tests.Core
{
    /// <summary>Electronic payment receipts (J13): pending balances, payments, substitution, bank accounts.</summary>
    [Collection("Core")]
    public class ComprobantesPagosTests
    {
        /// <summary>
        /// Fixture shared by the "Core" collection; it supplies the connection string, new facades
        /// and new accounts.
        /// </summary>
        readonly BaseDatos bd;
        public ComprobantesPagosTests(BaseDatos bd) { this.bd = bd; }

        /// <summary>
        /// Opens a new data context for each read, so the values come from what was stored; Single
        /// throws if the UUID has no row or more than one.
        /// </summary>
        SucursalPagosPendiente Saldo(string uuid)
        {
            using (var db = new Fenix33DataClassesDataContext(bd.Conexion))
                return db.SucursalPagosPendientes.Single(p => p.UUIDRelacionado == uuid);
        }

        /// <summary>
        /// Builds an unsaved payment with one related-document line per (uuid, monto) pair; each
        /// line's SaldoPagado is the amount applied to that document.
        /// </summary>
        static SucursalPago Pago(string uuidPago, params (string uuid, decimal monto)[] docs)
        {
            var pago = new SucursalPago { UUIDPago = uuidPago, Estatus = false, FechaModificacion = DateTime.Now };
            foreach (var d in docs)
                pago.SucursalPagosDocumentosRels.Add(new SucursalPagosDocumentosRel { UUIDRelacionado = d.uuid, SaldoPagado = d.monto, Estatus = false, FechaModificacion = DateTime.Now });
            return pago;
        }

        [Fact]
        public void SaldosDePagosYSustitucion()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // Two invoices, of 1000 and 300, give two balances that the steps below pay, settle
            // and restore.
            string factura = ComprobantesTests.Emite(f, c, "A", 1, 1000m);
            string otra = ComprobantesTests.Emite(f, c, "A", 2, 300m);
            foreach (var (uuid, total) in new[] { (factura, 1000m), (otra, 300m) })
                Assert.True(f.InsertaPagoPendiente(new SucursalPagosPendiente { UUIDRelacionado = uuid, SaldoPendiente = total, Estatus = true, FechaModificacion = DateTime.Now }));
            // A second pending balance for an existing UUID must throw; the attempt runs on a
            // fresh facade, which leaves f for the later steps.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().InsertaPagoPendiente(new SucursalPagosPendiente { UUIDRelacionado = factura, SaldoPendiente = 1m, FechaModificacion = DateTime.Now }));

            // Partial payment, then one receipt settling both documents.
            string rep1 = Guid.NewGuid().ToString().ToUpper(), rep2 = Guid.NewGuid().ToString().ToUpper();
            Assert.True(f.InsertaPagoElectronico(Pago(rep1, (factura, 400m))));
            var s = Saldo(factura);
            // After 400 of 1000 is paid, the row shows 400 paid, 600 pending, first instalment and
            // not settled.
            Assert.Equal((400m, 600m, 1, false), (s.SaldoPagado, s.SaldoPendiente, s.Parcialidad, s.Liquidado));
            Assert.True(f.InsertaPagoElectronico(Pago(rep2, (factura, 600m), (otra, 300m))));
            s = Saldo(factura);
            // The second receipt pays the remaining 600, so factura reaches 1000 paid, 0 pending,
            // instalment 2 and settled, and the same receipt settles otra in full.
            Assert.Equal((1000m, 0m, 2, true), (s.SaldoPagado, s.SaldoPendiente, s.Parcialidad, s.Liquidado));
            Assert.True(Saldo(otra).Liquidado);

            // Substituting the second receipt gives its amounts back, once.
            Assert.True(f.ActualizaSaldosREPSustitucion(c.Rfc, rep2));
            s = Saldo(factura);
            // Only rep2's lines are undone, so factura returns to its state after rep1 and otra
            // goes back to 300 pending.
            Assert.Equal((400m, 600m, 1, false), (s.SaldoPagado, s.SaldoPendiente, s.Parcialidad, s.Liquidado));
            Assert.Equal(300m, Saldo(otra).SaldoPendiente);
            // A second substitution of the same receipt returns false and factura stays at 600
            // pending.
            Assert.False(f.ActualizaSaldosREPSustitucion(c.Rfc, rep2));
            Assert.Equal(600m, Saldo(factura).SaldoPendiente);

            // A payment for a document with no pending balance is refused whole.
            Assert.ThrowsAny<Exception>(() => bd.NuevaFacade().InsertaPagoElectronico(Pago(Guid.NewGuid().ToString(), (otra, 100m), (Guid.NewGuid().ToString(), 1m))));
            // otra still shows 300, so the valid first line of the refused payment was not applied
            // either.
            Assert.Equal(300m, Saldo(otra).SaldoPendiente);

            // A stored document of type 2 lowers the balance of each related document by its total.
            ComprobantesTests.Emite(f, c, "P", 1, 600m, tipoDoc: 2, rel: new[] { factura }, tipoRel: "1");
            s = Saldo(factura);
            // The type-2 document of 600 takes factura's pending 600 to 0, with 1000 paid and the
            // balance settled.
            Assert.Equal((1000m, 0m, true), (s.SaldoPagado, s.SaldoPendiente, s.Liquidado));
            // A type-1 document with the same relation type leaves otra at 300.
            ComprobantesTests.Emite(f, c, "A", 3, 100m, tipoDoc: 1, rel: new[] { otra }, tipoRel: "1");
            Assert.Equal(300m, Saldo(otra).SaldoPendiente);
        }

        [Fact]
        public void CuentasBancarias()
        {
            var f = bd.NuevaFacade();
            var c = bd.NuevaCuenta(f);
            // Builds an account for the test's RFC and branch; id is the account key, and cliente
            // decides whether it lists among the client accounts or the branch accounts.
            Func<string, bool, SucursalCuentasBancaria> cuenta = (id, cliente) => new SucursalCuentasBancaria
            {
                RFC = c.Rfc, IDSucursal = c.Sucursal, IDCuenta = id, RFCBanco = "BBA830831LJ2", NombreBanco = "Banco " + id, NoCuenta = "0123" + id, EsCliente = cliente, FechaModificacion = DateTime.Now
            };
            Assert.True(f.InsertaCtaBancaria(cuenta("E1", false)));
            Assert.True(f.InsertaCtaBancaria(cuenta("C1", true)));
            // The two listings split on EsCliente: false appears under the branch, true under its
            // clients.
            Assert.Equal(new[] { "E1" }, f.ObtieneCtasBancariasSucursal(c.Rfc, c.Sucursal).Select(x => x.IDCuenta));
            Assert.Equal(new[] { "C1" }, f.ObtieneCtasBancariasClienteSucursal(c.Rfc, c.Sucursal).Select(x => x.IDCuenta));
            // Branch 2 of the same RFC has no accounts, so the listing also filters by branch.
            Assert.Empty(f.ObtieneCtasBancariasSucursal(c.Rfc, 2));

            // Same key again updates the account (here it becomes a client's).
            var cambio = cuenta("E1", true);
            cambio.NombreBanco = "Otro banco";
            Assert.True(f.InsertaCtaBancaria(cambio));
            var leida = f.ObtieneCtaBancaria(c.Rfc, c.Sucursal, "E1");
            Assert.Equal(("Otro banco", true), (leida.NombreBanco, leida.EsCliente));
            // With E1 now a client account, the branch list is empty and the client list holds
            // both E1 and C1.
            Assert.Empty(f.ObtieneCtasBancariasSucursal(c.Rfc, c.Sucursal));
            Assert.Equal(2, f.ObtieneCtasBancariasClienteSucursal(c.Rfc, c.Sucursal).Length);

            Assert.True(f.EliminaCtaBancaria(c.Rfc, c.Sucursal, "E1"));
            Assert.Null(f.ObtieneCtaBancaria(c.Rfc, c.Sucursal, "E1"));
            // Deleting a key that is already gone throws instead of returning false.
            Assert.ThrowsAny<Exception>(() => f.EliminaCtaBancaria(c.Rfc, c.Sucursal, "E1"));
        }
    }
}
