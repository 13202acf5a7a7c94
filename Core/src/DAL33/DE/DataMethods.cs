/*
 * Static data-access helpers that read and write the invoicing database through a LINQ to SQL
 * context, which the caller passes to every method. Pending edits, tracked entities and the
 * connection therefore belong to the caller, and they are shared by any calls made on the same
 * context. Most writes follow the same steps: load the tracked row, copy fields onto it, call
 * Refresh with KeepCurrentValues, then call SubmitChanges. The pending-balance logic links several
 * methods. InsertaPagoElectronico and the TipoDoc 2 branch of InsertaComprobante33/40 lower
 * SucursalPagosPendiente balances, and the cancellation methods raise them again by the same
 * amounts. ActualizaEstatusCancelacion stores platform statuses and calls CancelaComprobante33v2
 * for statuses 3 and 6. Most methods pass errors to DataAccessExceptionHandler, which decides
 * between rethrowing and returning false, null or 0.
 */
using Core.Common.ExceptionHandlers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using System.Data;
using System.Data.Linq;
using Zalrolor.TimbraCFDI;
using Zalrolor.TimbraCFDI40;

namespace Core.DAL33.DE
{
    /// <summary>
    /// The class has no fields and every method is static, so any state lives in the db context
    /// argument. If one context is passed to several methods, a method that calls SubmitChanges
    /// also writes edits that an earlier call left pending, and CancelaComprobante33 and
    /// ActualizaEstatusCancelacion depend on this.
    /// </summary>
    public class DataMethods
    {
        #region Alertas Cancelacion 12.02.0.0

        /// <summary>
        /// Queues each cancellation UUID for the RFC once. Because each insert is submitted before
        /// the next check, a UUID that appears twice in the array is stored only once.
        /// </summary>
        public static bool GuardaSolicitudesCancelacionPendientes(Fenix33DataClassesDataContext db,
            string rfc, string[] uuids)
        {
            try
            {
                // An empty array inserts nothing and still returns true. A null array throws on
                // enumeration, and that error goes back to the caller.
                foreach (string uuid in uuids)
                {
                    if (!db.EmpresaSolicitudesCancelacions.Any(c => c.RFC == rfc && c.UUIDCancelacion == uuid))
                    {
                        // Every new request starts with Notificada false, and its timestamp comes
                        // from the server's clock through DateTime.Now.
                        EmpresaSolicitudesCancelacion empresaSolCanc = new EmpresaSolicitudesCancelacion();
                        empresaSolCanc.RFC = rfc;
                        empresaSolCanc.UUIDCancelacion = uuid;
                        empresaSolCanc.Notificada = false;
                        empresaSolCanc.FechaModificacion = DateTime.Now;
                        db.EmpresaSolicitudesCancelacions.InsertOnSubmit(empresaSolCanc);
                        // Submitting inside the loop commits each new UUID on its own. If a later
                        // UUID fails, the earlier ones stay stored and the exception reaches the
                        // caller.
                        db.SubmitChanges();
                    }
                }

                // True is returned even when every UUID already existed, so the result does not
                // say how many requests were new.
                return true;
            }
            catch (Exception exc)
            {
                // Any error from the query or the insert is passed back to the caller instead of
                // going through DataAccessExceptionHandler.
                throw exc;
            }
        }

        /// <summary>
        /// Returns the distinct RFCs of companies that are users and have at least one unexpired
        /// certificate.
        /// </summary>
        public static string[] ObtieneSolicitudesCancelacionPendientes(Fenix33DataClassesDataContext db)
        {
            try
            {
                // The join yields one row per certificate, so an RFC with three unexpired
                // certificates appears three times until Distinct reduces it to one. A company
                // whose certificates have all reached their Vigencia date, or that has none, is
                // left out, and so is any company with EsUsuario false.
                string[] rfcs = (from empresas in db.Empresas
                                 join certs in db.SucursalCertificados on empresas.RFC equals certs.RFC
                                 where empresas.EsUsuario == true && certs.Vigencia > DateTime.Now
                                 select empresas.RFC).Distinct().ToArray();
                return rfcs;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion

        #region Verificacion listados negros 12.0.1.0

        /// <summary>
        /// Clients still waiting for blacklist verification, oldest change first.
        /// </summary>
        public static SucursalClienteVerificaciones[] ObtieneClientesVerificacion(Fenix33DataClassesDataContext db)
        {
            try
            {
                // ActualizaEstatusVerificacion sets Verificado to true, so a client leaves this
                // list once its result has been written. Sorting by FechaModificacion puts the
                // request that has waited longest first.
                SucursalClienteVerificaciones[] clientesVerif = db.SucursalClienteVerificaciones
                    .Where(verificacione => verificacione.Verificado == false)
                    .OrderBy(verificacione => verificacione.FechaModificacion).ToArray();
                return clientesVerif;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// This only forwards the RFC and branch to the context's SolicitaDatosFiscalesClientes
        /// method. It returns nothing, and any error reaches the caller.
        /// </summary>
        public static void SolicitaDatosFiscalesClientes(string rfcEmisor, short idSucursal,
            Fenix33DataClassesDataContext db)
        {
            try
            {
                db.SolicitaDatosFiscalesClientes(rfcEmisor, idSucursal);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// The four counters come from the context's SolicitaConteoClientesVerificacion call, which
        /// fills them through ref arguments. This method forwards them to the caller through its
        /// out parameters.
        /// </summary>
        public static void ObtieneConteoClientesVerificacion(string rfcEmisor, short idSucursal,
            out int? clientesSinVerificar, out int? clientesVerificados, out int? enProcesoDeVerificacion,
            out int? conError, Fenix33DataClassesDataContext db)
        {
            //inicializar los parametros del sp
            clientesSinVerificar = 0;
            // An out parameter must be definitely assigned before it can be passed by ref, so
            // these zeros are required for the call below to compile. They are also the values the
            // call starts from.
            clientesVerificados = 0;
            enProcesoDeVerificacion = 0;
            conError = 0;

            try
            {
                // The counts are read back from the ref arguments after the call returns. If the
                // call throws, the caller gets the exception and never sees the counters.
                db.SolicitaConteoClientesVerificacion(rfcEmisor, idSucursal, ref clientesSinVerificar,
                    ref clientesVerificados, ref enProcesoDeVerificacion, ref conError);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// This only forwards the RFC and branch to the context's SolicitaVerificacionClientes
        /// method, with no return value, and any error reaches the caller.
        /// </summary>
        public static void SolicitaVerificacionClientes(string rfcEmisor, short idSucursal,
            Fenix33DataClassesDataContext db)
        {
            try
            {
                db.SolicitaVerificacionClientes(rfcEmisor, idSucursal);
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Writes the verification result both to the verification request and to the client
        /// record. Any error, including a missing row, yields false instead of an exception.
        /// </summary>
        public static bool ActualizaEstatusVerificacion(string rfcEmisor, short idSucursal, string rfcReceptor,
            short idEstatus, Fenix33DataClassesDataContext db)
        {
            try
            {
                // SingleOrDefault returns null when no request matches the emitter RFC, branch and
                // receiver RFC. The assignment that follows then throws a NullReferenceException,
                // which the catch turns into false. Two matching rows make SingleOrDefault itself
                // throw, and that case ends the same way.
                SucursalClienteVerificaciones clienteVerif = db.SucursalClienteVerificaciones.Where(verificacione =>
                    verificacione.RFC == rfcEmisor && verificacione.IDSucursal == idSucursal && verificacione.RFCCP == rfcReceptor).SingleOrDefault();
                clienteVerif.Verificado = true;
                clienteVerif.IdEstatusVerificacion = idEstatus;
                db.Refresh(RefreshMode.KeepCurrentValues, clienteVerif);
                // The client record is found with the same three keys as the request. If the
                // client is missing, the method returns false, and the request edits above are
                // never written, because nothing has been submitted yet.
                SucursalClienteProveedores cliente = db.SucursalClienteProveedores.Where(clientes => clientes.RFC == rfcEmisor
                && clientes.IDSucursal == idSucursal && clientes.RFCCP == rfcReceptor).SingleOrDefault();
                cliente.IdEstatusVerificacion = idEstatus;
                db.Refresh(RefreshMode.KeepCurrentValues, cliente);

                // One SubmitChanges writes the request and the client together, so either both get
                // the status or neither does.
                db.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Returns cancellations still in status 2 whose last change is more than one hour old,
        /// oldest first, so that a poller can check them again.
        /// </summary>
        public static ComprobanteCancelacion[] ObtieneCancelacionesPendientesEstatus(Fenix33DataClassesDataContext db)
        {
            try
            {
                // For example, a row last changed at 10:00 is left out at 10:59 and included from
                // just after 11:00. Rows in any status other than 2 are never returned, however
                // old they are.
                ComprobanteCancelacion[] cmpsFallidos = db.ComprobanteCancelacions.Where(cmpCan => cmpCan.IdStatusCancelacion == 2 && cmpCan.FechaModificacion.AddHours(1) < DateTime.Now)
                    .OrderBy(cmpCan => cmpCan.FechaModificacion).ToArray();
                return cmpsFallidos;

            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Applies a cancellation status taken from the cancellation platform to the
        /// ComprobanteCancelacion record for one GUID. 2 means pending. 3 and 6 also mark the
        /// invoice as cancelled locally.
        /// </summary>
        public static bool ActualizaEstatusCancelacion(string strGUID, int idEstatus, Fenix33DataClassesDataContext db)
        {
            try
            {
                //Si el estatus de la cancelación es el 0 significa que al consultarlo por la plataforma dio error de consulta,
                //por lo que si dicho registro existe se elimina. Este se genera de nuevo cada que se cancela.
                if (idEstatus.Equals(0))
                {
                    // Any and Single run as two separate queries. Single still throws if more than
                    // one cancellation record shares the GUID, and the catch passes that error
                    // back.
                    if (db.ComprobanteCancelacions.Any(c => c.FolioGUID == strGUID))
                    {
                        ComprobanteCancelacion comprobanteCancelacion = db.ComprobanteCancelacions.Where(comprobanteCan => comprobanteCan.FolioGUID == strGUID).Single();
                        // The delete is only queued at this point. Nothing is removed until the
                        // SubmitChanges at the end of the method.
                        db.ComprobanteCancelacions.DeleteOnSubmit(comprobanteCancelacion);
                    }
                }

                //Variable que nos indica si un  comprobante esta pendiente por cancelar
                bool isPending = false;
                // Only status 2 sets Pendiente. Every other status, 3 and 6 included, stores
                // Pendiente false on update or insert.
                if (idEstatus.Equals(2))
                {
                    isPending = true;
                    }

                //En caso de que exista se actualiza, sino se crea.
                if (db.ComprobanteCancelacions.Any(c => c.FolioGUID == strGUID))
                {
                    // When the stored status already equals idEstatus, the method returns true at
                    // once. That skips both SubmitChanges and the local cancellation for 3 and 6,
                    // so sending an unchanged status again has no effect.
                    ComprobanteCancelacion comprobante = db.ComprobanteCancelacions.Where(comprobanteCan => comprobanteCan.FolioGUID == strGUID).Single();
                    // byte.Parse of the int's text throws OverflowException for a status below 0
                    // or above 255.
                    if (comprobante.IdStatusCancelacion != byte.Parse(idEstatus.ToString()))
                    {
                        // For example, a record in status 2 that receives 3 becomes
                        // IdStatusCancelacion 3 with Pendiente false and a new FechaModificacion.
                        comprobante.IdStatusCancelacion = byte.Parse(idEstatus.ToString());
                        comprobante.Pendiente = isPending;
                        comprobante.FechaModificacion = DateTime.Now;
                        db.Refresh(RefreshMode.KeepCurrentValues, comprobante);
                    }
                    else
                        return true;
                }
                else
                {
                    // Status 0 never creates a new record.
                    if (!idEstatus.Equals(0))
                    {
                        // A record is created only when no row has this FolioGUID, which is the
                        // key every method here uses to look up cancellation records.
                        ComprobanteCancelacion comprobante = new ComprobanteCancelacion();
                        comprobante.FolioGUID = strGUID;
                        comprobante.IdStatusCancelacion = byte.Parse(idEstatus.ToString());
                        comprobante.Pendiente = isPending;
                        comprobante.FechaModificacion = DateTime.Now;
                        db.ComprobanteCancelacions.InsertOnSubmit(comprobante);
                    }
                }

                // Statuses 3 and 6 are the ones treated as a completed cancellation. The invoice
                // is cancelled locally and the balances are rolled back.
                if (idEstatus.Equals(3) || idEstatus.Equals(6))
                {
                    // Empty strings send CancelaComprobante33v2 down its local-only branch. It
                    // uses this same context, so its own SubmitChanges also writes the upsert
                    // queued above, unless the invoice already has Status 1, in which case it
                    // submits nothing. Its return value is ignored. An error it swallows does not
                    // stop this method, which still reaches SubmitChanges.
                    CancelaComprobante33v2("", "", strGUID, "", "",db);
                }

                // This commits whatever is still pending. That is the upsert or delete above, when
                // CancelaComprobante33v2 has not already written it.
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                // Errors go back to the caller without passing through DataAccessExceptionHandler.
                throw exc;
            }
        }

        /// <summary>
        /// Undoes a cancellation. The cancellation record is removed and the invoice goes back to
        /// Status 0. The two SubmitChanges calls are separate, so a failure in the second one
        /// leaves the record deleted while the invoice stays cancelled. Single throws if the GUID
        /// has no cancellation record.
        /// </summary>
        public static bool ReactivaComprobante(string strGUID, Fenix33DataClassesDataContext db)
        {
            try
            {
                // The cancellation record must exist. Single throws on a missing GUID before
                // anything is deleted, and the error reaches the caller.
                ComprobanteCancelacion comprobanteCancelacion = db.ComprobanteCancelacions.Where(comprobanteCan => comprobanteCan.FolioGUID == strGUID).Single();
                db.ComprobanteCancelacions.DeleteOnSubmit(comprobanteCancelacion);
                db.SubmitChanges();
                // FirstOrDefault returns null when no invoice has this GUID. The Status assignment
                // then throws, after the first SubmitChanges has already deleted the cancellation
                // record.
                Comprobante comprobante = db.Comprobantes.Where(cp => cp.FolioGUID == strGUID).FirstOrDefault();
                // ExisteCancelacion counts only Status 1 as cancelled, so Status 0 makes it return
                // false. Balances changed by the cancellation are not restored here. Only the
                // record and the invoice Status change.
                comprobante.Status = 0;
                db.Refresh(RefreshMode.KeepCurrentValues, comprobante);
                db.SubmitChanges();

                return true;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Marks every still-active payment with this UUID as cancelled and returns its amounts to
        /// the related documents. It returns true only if at least one payment was active. Payments
        /// that are already cancelled are skipped, so running the method twice does not return the
        /// same amounts twice.
        /// </summary>
        public static bool ActualizaSaldosREPSustitucion(string rfc, string strGUID, Fenix33DataClassesDataContext db)
        {
            // This stays false until the first payment is committed. It then reports whether
            // anything at all was written.
            bool actualizacionPagoRel = false;

            try
            {
                List<SucursalPago> sucPagos;
                // An unknown UUID skips the whole block and returns false without an error. The
                // rfc parameter plays no part in the lookup.
                if (db.SucursalPagos.Any(p => p.UUIDPago == strGUID))
                {
                    sucPagos = db.SucursalPagos.Where(pagos => pagos.UUIDPago == strGUID).ToList();
                    foreach (SucursalPago pago in sucPagos)
                    {
                        // Skipping payments that are already cancelled is what stops the amounts
                        // from being returned twice.
                        if (!pago.Estatus)
                        {
                            pago.Estatus = true;
                            pago.FechaModificacion = DateTime.Now;
                            // Lines that are already marked cancelled are skipped as well, so only
                            // lines that are still active give their amounts back.
                            foreach (SucursalPagosDocumentosRel rel in pago.SucursalPagosDocumentosRels)
                            {
                                if (!rel.Estatus)
                                {
                                    rel.Estatus = true;
                                    rel.FechaModificacion = DateTime.Now;
                                    db.Refresh(RefreshMode.KeepCurrentValues, rel);
                                    // SingleOrDefault returns null when the related document has
                                    // no pending record, and the subtraction then throws. That
                                    // leaves this payment uncommitted while earlier payments stay
                                    // written. Unlike the cancellation methods, no relation type 4
                                    // check is made here before the amount is returned.
                                    SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.SingleOrDefault(pendientes => pendientes.UUIDRelacionado == rel.UUIDRelacionado);
                                    // For example, SaldoPagado 700, SaldoPendiente 300 and
                                    // Parcialidad 3 with a line of 200 become 500, 500 and 2, and
                                    // Liquidado becomes false.
                                    modPagoPendiente.SaldoPagado = modPagoPendiente.SaldoPagado - (decimal)rel.SaldoPagado;
                                    modPagoPendiente.SaldoPendiente = modPagoPendiente.SaldoPendiente + (decimal)rel.SaldoPagado;
                                    modPagoPendiente.Parcialidad = modPagoPendiente.Parcialidad - 1;
                                    // Liquidado is only ever cleared here, never set. A balance
                                    // that stays at 0 or below keeps whatever flag it already had.
                                    if (modPagoPendiente.SaldoPendiente > 0)
                                        modPagoPendiente.Liquidado = false;
                                    db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                                }
                            }
                            db.Refresh(RefreshMode.KeepCurrentValues, pago);
                            // Each payment is committed separately, so a failure part-way through
                            // leaves the earlier payments already written.
                            db.SubmitChanges();
                            actualizacionPagoRel = true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // When HandleException returns false the error is swallowed, and the return value
                // shows only the payments written before the failure.
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
            }

            // This is also the value returned when the handler swallows an error. It is true if
            // any payment was committed before the failure.
            return actualizacionPagoRel;
        }

        /// <summary>
        /// Cancels one issued invoice and rolls the pending-payment balances back to where they
        /// were before it was issued. A Status of 1 marks an invoice as cancelled. If the invoice
        /// already has Status 1, nothing is written and null is returned, so repeating the call has
        /// no effect. The result is null whenever no remote cancellation was attempted.
        /// </summary>
        public static ResultadoCancelacion CancelaComprobante33v2(string usuarioIntegrador, string rfc, String strGUID, string motivoCancelacion, string folioSustitucion, Fenix33DataClassesDataContext db)
        {
            // The variable is null until the service answers. Every exit returns it, the catch
            // included, so callers must check for null before reading Exitoso.
            ResultadoCancelacion resCanc = null;

            try
            {
                // This sets the isolation level for the whole connection, not just one query.
                // Every later query on this context reads uncommitted rows, including the balance
                // reads below.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // Loading the invoice through the context makes it a tracked entity. The Status
                // change below therefore needs no InsertOnSubmit or Attach before the final
                // SubmitChanges.
                Comprobante comprobante = db.Comprobantes.Where(cp => cp.FolioGUID == strGUID).FirstOrDefault();
                // FirstOrDefault returns null when the GUID is unknown. The Status read then
                // throws, and that exception goes to DataAccessExceptionHandler like any other.
                if (comprobante.Status != 1)
                {
                    // An empty integrator user means the cancellation is recorded locally only and
                    // the timbrado service is never called. ActualizaEstatusCancelacion passes empty
                    // strings only for statuses 3 and 6, which the platform has already cancelled.
                    if (!string.IsNullOrEmpty(usuarioIntegrador))
                    {
                        // The first constructor argument is true for every integrator user except
                        // one fixed literal value, and the other three arguments are always false.
                        Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(!usuarioIntegrador.Equals("mvpNUXmQfK8="), false, false, false);
                        conector.EstableceCredenciales(usuarioIntegrador);
                        // The RFC, GUID, reason and replacement folio are passed through
                        // unchanged, and this method checks none of them before the service call.
                        resCanc = conector.CancelaCFDI40(rfc, strGUID, motivoCancelacion, folioSustitucion);

                        // Error "202" is handled exactly like a successful cancellation, so the
                        // local state is updated in both cases. Any other failure returns the
                        // service result without touching the database.
                        if (resCanc.Exitoso || resCanc.NumeroError == "202")
                        {
                            comprobante.Status = 1;
                            // KeepCurrentValues reloads the database values as the new originals
                            // but keeps every value assigned here. The pending edits survive, and
                            // the optimistic-concurrency check at SubmitChanges compares against
                            // fresh data.
                            db.Refresh(RefreshMode.KeepCurrentValues, comprobante);
                            
                            // This is set when the cancelled GUID is itself a document that
                            // carries a pending-balance record. In that case the record is closed
                            // (Estatus true) and no payment balances are given back in the loop
                            // below.
                            bool pagoSustituido = false;
                            // Any and SingleOrDefault query the same key. If two pending records
                            // share this UUID, SingleOrDefault throws, and since nothing has been
                            // submitted yet, the whole local update is dropped into the catch.
                            if (db.SucursalPagosPendientes.Any(p => p.UUIDRelacionado == strGUID))
                            {
                                // A pending-balance record is closed by setting Estatus to true,
                                // not deleted, so its balance history stays readable.
                                SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == strGUID).SingleOrDefault();
                                modPagoPendiente.Estatus = true;
                                modPagoPendiente.FechaModificacion = DateTime.Now;
                                pagoSustituido = true;
                                db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                            }

                            // This applies when the cancelled GUID is a payment (REP). Each of its
                            // related-document lines is marked cancelled and, unless a condition
                            // below blocks it, the amount it paid is returned to that document's
                            // pending balance.
                            if (db.SucursalPagos.Any(p => p.UUIDPago == strGUID))
                            {
                                // The payments are materialized into a list before they are
                                // changed, and each payment's lines are then reached through its
                                // SucursalPagosDocumentosRels association.
                                List<SucursalPago> sucPagos = db.SucursalPagos.Where(pagos => pagos.UUIDPago == strGUID).ToList();
                                foreach (SucursalPago pago in sucPagos)
                                {
                                    pago.Estatus = true;
                                    pago.FechaModificacion = DateTime.Now;

                                    // Every line is marked cancelled, whether or not its amount is
                                    // given back, so the flags stay the same across all three
                                    // outcomes of the conditions below.
                                    foreach (SucursalPagosDocumentosRel rel in pago.SucursalPagosDocumentosRels)
                                    {
                                        rel.Estatus = true;
                                        rel.FechaModificacion = DateTime.Now;
                                        db.Refresh(RefreshMode.KeepCurrentValues, rel);

                                        // When pagoSustituido is true the lines are still flagged,
                                        // but no pending balance moves.
                                        if (!pagoSustituido)
                                        {
                                            // If another CFDI replaces this one through relation
                                            // type 4, the balances are left alone. This check uses
                                            // the cancelled GUID, not the line's document, so it
                                            // gives the same answer for every line.
                                            if (!db.ComprobanteRelacions.Any(r => r.FolioGUIDRelacionado == strGUID && r.IdTipoRelacion == 4))
                                            {
                                                // Reversal of InsertaPagoElectronico. For example,
                                                // SaldoPagado 1000, SaldoPendiente 0 and Parcialidad
                                                // 2 with a line of 400 become 600, 400 and 1, and
                                                // the document is no longer Liquidado.
                                                // SingleOrDefault throws if two pending records
                                                // share the UUID.
                                                SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.SingleOrDefault(pendientes => pendientes.UUIDRelacionado == rel.UUIDRelacionado);
                                                modPagoPendiente.SaldoPagado = modPagoPendiente.SaldoPagado - (decimal)rel.SaldoPagado;
                                                modPagoPendiente.SaldoPendiente = modPagoPendiente.SaldoPendiente + (decimal)rel.SaldoPagado;
                                                // Parcialidad counts the payments applied to a
                                                // document, so cancelling one line takes one
                                                // instalment away. A document paid in two
                                                // instalments drops to 1.
                                                modPagoPendiente.Parcialidad = modPagoPendiente.Parcialidad - 1;
                                                if (modPagoPendiente.SaldoPendiente > 0)
                                                    modPagoPendiente.Liquidado = false;
                                                db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                                            }
                                        }
                                    }

                                    // The payment is refreshed after its lines, so its Estatus and
                                    // FechaModificacion edits survive alongside theirs until the
                                    // single submit.
                                    db.Refresh(RefreshMode.KeepCurrentValues, pago);
                                }
                            }

                            // The TipoDoc test gives the same answer on every pass. For any other
                            // document type, this loop walks the relations and changes nothing.
                            // For TipoDoc 2, each related document gets the whole Total back: a
                            // Total of 250 related to two documents raises each of their pending
                            // balances by 250.
                            foreach (ComprobanteRelacion rel in comprobante.ComprobanteRelacions)
                            {
                                // TipoDoc 2 documents lower the balance of each related document
                                // by their full Total when they are inserted (see
                                // InsertaComprobante33/40). Cancelling one adds that Total back.
                                // With SaldoPendiente 0 and a Total of 250, the pending balance
                                // becomes 250 and Liquidado is cleared.
                                if (comprobante.TipoDoc.Equals(byte.Parse("2")))
                                {
                                    // A related document with no pending record is skipped instead
                                    // of failing the cancellation.
                                    if (db.SucursalPagosPendientes.Any(s => s.UUIDRelacionado == rel.FolioGUIDRelacionado))
                                    {
                                        SucursalPagosPendiente modPagosPendientes = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == rel.FolioGUIDRelacionado).SingleOrDefault();
                                        modPagosPendientes.SaldoPagado = modPagosPendientes.SaldoPagado - comprobante.Total;
                                        modPagosPendientes.SaldoPendiente = modPagosPendientes.SaldoPendiente + comprobante.Total;
                                        if (modPagosPendientes.SaldoPendiente > 0)
                                            modPagosPendientes.Liquidado = false;
                                        modPagosPendientes.FechaModificacion = DateTime.Now;
                                        db.Refresh(RefreshMode.KeepCurrentValues, modPagosPendientes);
                                    }
                                }
                            }
                        }
                        else
                            return resCanc;
                    }
                    else
                    {
                        // This local-only branch repeats the same balance rollback as the remote
                        // branch above, without calling the service. A change to one branch must
                        // be made in the other, and in CancelaComprobante33v2Externo.
                        comprobante.Status = 1;
                        // Status 1 is queued exactly as in the remote branch. This branch runs
                        // whenever usuarioIntegrador is null or empty, and that includes the calls
                        // from ActualizaEstatusCancelacion.
                        db.Refresh(RefreshMode.KeepCurrentValues, comprobante);

                        bool pagoSustituido = false;
                        // When the cancelled GUID has its own pending record, it is closed with
                        // Estatus true. That also sets pagoSustituido, which turns off the
                        // per-line balance return further down.
                        if (db.SucursalPagosPendientes.Any(p => p.UUIDRelacionado == strGUID))
                        {
                            SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == strGUID).SingleOrDefault();
                            modPagoPendiente.Estatus = true;
                            modPagoPendiente.FechaModificacion = DateTime.Now;
                            pagoSustituido = true;
                            db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                        }

                        // The payment-side rollback runs only when the cancelled GUID is stored as
                        // a UUIDPago. Invoices that are not payments skip it completely.
                        if (db.SucursalPagos.Any(p => p.UUIDPago == strGUID))
                        {
                            List<SucursalPago> sucPagos = db.SucursalPagos.Where(pagos => pagos.UUIDPago == strGUID).ToList();
                            foreach (SucursalPago pago in sucPagos)
                            {
                                pago.Estatus = true;
                                pago.FechaModificacion = DateTime.Now;

                                foreach (SucursalPagosDocumentosRel rel in pago.SucursalPagosDocumentosRels)
                                {
                                    rel.Estatus = true;
                                    rel.FechaModificacion = DateTime.Now;
                                    db.Refresh(RefreshMode.KeepCurrentValues, rel);

                                    if (!pagoSustituido)
                                    {
                                        // The replacement query depends only on strGUID, so it
                                        // returns the same answer for every line, yet it is sent
                                        // to the database once per line.
                                        if (!db.ComprobanteRelacions.Any(r => r.FolioGUIDRelacionado == strGUID && r.IdTipoRelacion == 4))
                                        {
                                            // For example, a line of 150 against SaldoPagado 150,
                                            // SaldoPendiente 350 and Parcialidad 1 leaves 0, 500
                                            // and 0, and Liquidado becomes false.
                                            SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.SingleOrDefault(pendientes => pendientes.UUIDRelacionado == rel.UUIDRelacionado);
                                            modPagoPendiente.SaldoPagado = modPagoPendiente.SaldoPagado - (decimal)rel.SaldoPagado;
                                            modPagoPendiente.SaldoPendiente = modPagoPendiente.SaldoPendiente + (decimal)rel.SaldoPagado;
                                            modPagoPendiente.Parcialidad = modPagoPendiente.Parcialidad - 1;
                                            if (modPagoPendiente.SaldoPendiente > 0)
                                                modPagoPendiente.Liquidado = false;
                                            db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                                        }
                                    }
                                }

                                // Each payment is refreshed once its lines are done. Nothing is
                                // submitted inside the loop, so a failure on any line drops every
                                // edit made in this call.
                                db.Refresh(RefreshMode.KeepCurrentValues, pago);
                            }
                        }

                        // For TipoDoc 2 this gives back the Total that InsertaComprobante33/40
                        // subtracted when the document was stored. For any other type no balance
                        // moves here.
                        foreach (ComprobanteRelacion rel in comprobante.ComprobanteRelacions)
                        {
                            if (comprobante.TipoDoc.Equals(byte.Parse("2")))
                            {
                                if (db.SucursalPagosPendientes.Any(s => s.UUIDRelacionado == rel.FolioGUIDRelacionado))
                                {
                                    SucursalPagosPendiente modPagosPendientes = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == rel.FolioGUIDRelacionado).SingleOrDefault();
                                    modPagosPendientes.SaldoPagado = modPagosPendientes.SaldoPagado - comprobante.Total;
                                    modPagosPendientes.SaldoPendiente = modPagosPendientes.SaldoPendiente + comprobante.Total;
                                    if (modPagosPendientes.SaldoPendiente > 0)
                                        modPagosPendientes.Liquidado = false;
                                    modPagosPendientes.FechaModificacion = DateTime.Now;
                                    db.Refresh(RefreshMode.KeepCurrentValues, modPagosPendientes);
                                }
                            }
                        }
                    }

                    // A single SubmitChanges writes the status change and all balance changes
                    // together. If it throws, none of these edits reach the database.
                    db.SubmitChanges();
                }

                // The method reaches this point after a successful commit, or when the invoice
                // already had Status 1, in which case nothing was written and resCanc is still
                // null.
                return resCanc;
            }
            catch (Exception exc)
            {
                // When HandleException returns false, resCanc is returned as it stands. It may
                // already hold a successful service result, so the return value describes only the
                // service call, not whether the local changes were saved.
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return resCanc;
            }
        }

        /// <summary>
        /// Same rollback as CancelaComprobante33v2, but through the external acknowledgement call,
        /// which also needs the receiver RFC and the amount.
        /// </summary>
        public static ResultadoCancelacionAck CancelaComprobante33v2Externo(string usuarioIntegrador, string rfc, String strGUID, string motivoCancelacion, string folioSustitucion, Fenix33DataClassesDataContext db)
        {
            // The method has the same flow as CancelaComprobante33v2 and the same null rules, but
            // the service returns a ResultadoCancelacionAck.
            ResultadoCancelacionAck resCanc = null;

            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // FirstOrDefault returns null for an unknown GUID. The payment-complement query
                // below still runs, and the Status read after it throws into the handler.
                Comprobante comprobante = db.Comprobantes.Where(cp => cp.FolioGUID == strGUID).FirstOrDefault();
                bool esTipoP = false;
                // The presence of a SucursalPagos row with this UUID is what marks the document as
                // a payment complement. Payment complements are sent with a total of 0, and other
                // documents are sent with their own Total.
                if (db.SucursalPagos.Any(p => p.UUIDPago == strGUID)) esTipoP = true;
                // An invoice that already has Status 1 skips every step, and null is returned
                // without a service call.
                if (comprobante.Status != 1)
                {
                    if (!string.IsNullOrEmpty(usuarioIntegrador))
                    {
                        // The same constructor arguments as in CancelaComprobante33v2: the first
                        // is true for every integrator user except one fixed literal value.
                        Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(!usuarioIntegrador.Equals("mvpNUXmQfK8="), false, false, false);
                        conector.EstableceCredenciales(usuarioIntegrador);
                        // RFCCP is trimmed before it is sent, because the stored value may carry
                        // padding.
                        resCanc = conector.CancelaCFDIAckExterno40(rfc, strGUID, comprobante.RFCCP.Trim(),esTipoP? 0 : comprobante.Total,motivoCancelacion,folioSustitucion);

                        // For example, a payment complement goes to the service with an amount of
                        // 0, while an invoice with a Total of 1160 goes with 1160. From this check
                        // on, every step matches CancelaComprobante33v2 in order and effect.
                        if (resCanc.Exitoso || resCanc.NumeroError == "202")
                        {
                            comprobante.Status = 1;
                            db.Refresh(RefreshMode.KeepCurrentValues, comprobante);

                            bool pagoSustituido = false;
                            // The document's own pending record is closed first, so the payment
                            // loop below already knows whether it has to leave the balances alone.
                            if (db.SucursalPagosPendientes.Any(p => p.UUIDRelacionado == strGUID))
                            {
                                SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == strGUID).SingleOrDefault();
                                modPagoPendiente.Estatus = true;
                                modPagoPendiente.FechaModificacion = DateTime.Now;
                                pagoSustituido = true;
                                db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                            }

                            if (db.SucursalPagos.Any(p => p.UUIDPago == strGUID))
                            {
                                // The SucursalPagos rows were already checked once for esTipoP.
                                // This second query loads them for editing.
                                List<SucursalPago> sucPagos = db.SucursalPagos.Where(pagos => pagos.UUIDPago == strGUID).ToList();
                                foreach (SucursalPago pago in sucPagos)
                                {
                                    pago.Estatus = true;
                                    pago.FechaModificacion = DateTime.Now;

                                    foreach (SucursalPagosDocumentosRel rel in pago.SucursalPagosDocumentosRels)
                                    {
                                        rel.Estatus = true;
                                        rel.FechaModificacion = DateTime.Now;
                                        db.Refresh(RefreshMode.KeepCurrentValues, rel);

                                        if (!pagoSustituido)
                                        {
                                            if (!db.ComprobanteRelacions.Any(r => r.FolioGUIDRelacionado == strGUID && r.IdTipoRelacion == 4))
                                            {
                                                // SingleOrDefault requires one pending record per
                                                // related UUID. With none, the subtraction throws
                                                // and the whole cancellation fails before any
                                                // submit.
                                                SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.SingleOrDefault(pendientes => pendientes.UUIDRelacionado == rel.UUIDRelacionado);
                                                // For example, SaldoPagado 900, SaldoPendiente 100
                                                // and Parcialidad 3 with a line of 300 become 600,
                                                // 400 and 2.
                                                modPagoPendiente.SaldoPagado = modPagoPendiente.SaldoPagado - (decimal)rel.SaldoPagado;
                                                modPagoPendiente.SaldoPendiente = modPagoPendiente.SaldoPendiente + (decimal)rel.SaldoPagado;
                                                modPagoPendiente.Parcialidad = modPagoPendiente.Parcialidad - 1;
                                                if (modPagoPendiente.SaldoPendiente > 0)
                                                    modPagoPendiente.Liquidado = false;
                                                db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                                            }
                                        }
                                    }

                                    db.Refresh(RefreshMode.KeepCurrentValues, pago);
                                }
                            }

                            foreach (ComprobanteRelacion rel in comprobante.ComprobanteRelacions)
                            {
                                if (comprobante.TipoDoc.Equals(byte.Parse("2")))
                                {
                                    if (db.SucursalPagosPendientes.Any(s => s.UUIDRelacionado == rel.FolioGUIDRelacionado))
                                    {
                                        // For example, a pending balance of 0 with SaldoPagado
                                        // 1000 and a cancelled TipoDoc 2 Total of 400 becomes 400
                                        // pending and 600 paid, and Liquidado becomes false.
                                        SucursalPagosPendiente modPagosPendientes = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == rel.FolioGUIDRelacionado).SingleOrDefault();
                                        modPagosPendientes.SaldoPagado = modPagosPendientes.SaldoPagado - comprobante.Total;
                                        modPagosPendientes.SaldoPendiente = modPagosPendientes.SaldoPendiente + comprobante.Total;
                                        if (modPagosPendientes.SaldoPendiente > 0)
                                            modPagosPendientes.Liquidado = false;
                                        modPagosPendientes.FechaModificacion = DateTime.Now;
                                        db.Refresh(RefreshMode.KeepCurrentValues, modPagosPendientes);
                                    }
                                }
                            }
                        }
                        else
                            return resCanc;
                    }
                    else
                    {
                        // In the local branch no acknowledgement is requested, and the receiver
                        // RFC and amount computed above are not used.
                        comprobante.Status = 1;
                        db.Refresh(RefreshMode.KeepCurrentValues, comprobante);

                        bool pagoSustituido = false;
                        if (db.SucursalPagosPendientes.Any(p => p.UUIDRelacionado == strGUID))
                        {
                            SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == strGUID).SingleOrDefault();
                            modPagoPendiente.Estatus = true;
                            modPagoPendiente.FechaModificacion = DateTime.Now;
                            pagoSustituido = true;
                            db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                        }

                        if (db.SucursalPagos.Any(p => p.UUIDPago == strGUID))
                        {
                            List<SucursalPago> sucPagos = db.SucursalPagos.Where(pagos => pagos.UUIDPago == strGUID).ToList();
                            foreach (SucursalPago pago in sucPagos)
                            {
                                pago.Estatus = true;
                                pago.FechaModificacion = DateTime.Now;

                                foreach (SucursalPagosDocumentosRel rel in pago.SucursalPagosDocumentosRels)
                                {
                                    rel.Estatus = true;
                                    rel.FechaModificacion = DateTime.Now;
                                    db.Refresh(RefreshMode.KeepCurrentValues, rel);

                                    if (!pagoSustituido)
                                    {
                                        if (!db.ComprobanteRelacions.Any(r => r.FolioGUIDRelacionado == strGUID && r.IdTipoRelacion == 4))
                                        {
                                            SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.SingleOrDefault(pendientes => pendientes.UUIDRelacionado == rel.UUIDRelacionado);
                                            modPagoPendiente.SaldoPagado = modPagoPendiente.SaldoPagado - (decimal)rel.SaldoPagado;
                                            modPagoPendiente.SaldoPendiente = modPagoPendiente.SaldoPendiente + (decimal)rel.SaldoPagado;
                                            modPagoPendiente.Parcialidad = modPagoPendiente.Parcialidad - 1;
                                            if (modPagoPendiente.SaldoPendiente > 0)
                                                modPagoPendiente.Liquidado = false;
                                            db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                                        }
                                    }
                                }

                                db.Refresh(RefreshMode.KeepCurrentValues, pago);
                            }
                        }

                        foreach (ComprobanteRelacion rel in comprobante.ComprobanteRelacions)
                        {
                            if (comprobante.TipoDoc.Equals(byte.Parse("2")))
                            {
                                if (db.SucursalPagosPendientes.Any(s => s.UUIDRelacionado == rel.FolioGUIDRelacionado))
                                {
                                    SucursalPagosPendiente modPagosPendientes = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == rel.FolioGUIDRelacionado).SingleOrDefault();
                                    modPagosPendientes.SaldoPagado = modPagosPendientes.SaldoPagado - comprobante.Total;
                                    modPagosPendientes.SaldoPendiente = modPagosPendientes.SaldoPendiente + comprobante.Total;
                                    if (modPagosPendientes.SaldoPendiente > 0)
                                        modPagosPendientes.Liquidado = false;
                                    modPagosPendientes.FechaModificacion = DateTime.Now;
                                    db.Refresh(RefreshMode.KeepCurrentValues, modPagosPendientes);
                                }
                            }
                        }
                    }

                    // All the changes from either branch are committed together here. If this
                    // throws, the service may already have cancelled the document while the local
                    // Status is still unchanged.
                    db.SubmitChanges();
                }

                return resCanc;
            }
            catch (Exception exc)
            {
                // resCanc is returned as it stands when the handler does not rethrow, so a
                // non-null result does not prove the database was updated.
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return resCanc;
            }
        }

        /// <summary>
        /// Older CFDI 3.3 cancellation path. Unlike v2, it always calls the service, it returns
        /// false when the service rejects the cancellation, and it does not roll back TipoDoc 2
        /// balances.
        /// </summary>
        public static bool CancelaComprobante33(string usuarioIntegrador, string rfc, String strGUID, Fenix33DataClassesDataContext db)
        {
            try
            {
                // The TimbraCFDI33 connector is used here, and unlike the v2 methods there is no
                // local-only branch: every cancellation goes to the service.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                Comprobante comprobante = db.Comprobantes.Where(cp => cp.FolioGUID == strGUID).FirstOrDefault();

                // An invoice that already has Status 1 skips everything, and the method returns
                // true, the same as a fresh successful cancellation.
                if (comprobante.Status != 1)
                {
                    // usuarioIntegrador must not be null. Equals on a null reference throws, and
                    // the handler then decides between rethrowing and false.
                    Zalrolor.TimbraCFDI33.Conector conector = new Zalrolor.TimbraCFDI33.Conector(!usuarioIntegrador.Equals("mvpNUXmQfK8="), false, false, false);
                    conector.EstableceCredenciales(usuarioIntegrador);
                    // This older call sends only the RFC and the GUID, with no reason and no
                    // replacement folio.
                    ResultadoCancelacion resCanc = conector.CancelaCFDI(rfc, strGUID);

                    // Error "202" counts as success here as well. Any other failure returns false
                    // before any local change is submitted.
                    if (resCanc.Exitoso || resCanc.NumeroError == "202")
                    {
                        comprobante.Status = 1;
                        db.Refresh(RefreshMode.KeepCurrentValues, comprobante);

                        bool pagoSustituido = false;
                        if (db.SucursalPagosPendientes.Any(p => p.UUIDRelacionado == strGUID))
                        {
                            // The pending record is closed before the recursive calls below run,
                            // so their SubmitChanges writes this closure together with this
                            // invoice's Status 1.
                            SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == strGUID).SingleOrDefault();
                            modPagoPendiente.Estatus = true;
                            modPagoPendiente.FechaModificacion = DateTime.Now;
                            pagoSustituido = true;

                            // Every payment that references this document is cancelled too,
                            // through a recursive call that shares this context. The inner
                            // SubmitChanges also writes whatever this call has already modified.
                            foreach (SucursalPagosDocumentosRel rel in comprobante.SucursalPagosDocumentosRels)
                            {
                                // Recursion ends because each inner call handles a payment GUID. A
                                // payment GUID normally has no pending-balance record, so the
                                // inner call does not reach this loop again. Any payment that is
                                // already cancelled stops at the Status check.
                                CancelaComprobante33(usuarioIntegrador, rfc, rel.SucursalPago.UUIDPago, db);
                            }

                            // The Refresh comes after the recursive calls have already submitted.
                            // It therefore takes the newly committed values as the originals and
                            // keeps the in-memory edits.
                            db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                        }

                        // For a payment GUID, this block marks the payment and its lines
                        // cancelled. When pagoSustituido is false and there is no type 4
                        // replacement, it also returns each line's amount.
                        if (db.SucursalPagos.Any(p => p.UUIDPago == strGUID))
                        {
                            List<SucursalPago> sucPagos = db.SucursalPagos.Where(pagos => pagos.UUIDPago == strGUID).ToList();
                            foreach (SucursalPago pago in sucPagos)
                            {
                                pago.Estatus = true;
                                pago.FechaModificacion = DateTime.Now;

                                foreach (SucursalPagosDocumentosRel rel in pago.SucursalPagosDocumentosRels)
                                {
                                    rel.Estatus = true;
                                    rel.FechaModificacion = DateTime.Now;
                                    db.Refresh(RefreshMode.KeepCurrentValues, rel);

                                    if (!pagoSustituido)
                                    {
                                        if (!db.ComprobanteRelacions.Any(r => r.FolioGUIDRelacionado == strGUID && r.IdTipoRelacion == 4))
                                        {
                                            // For example, SaldoPagado 400, SaldoPendiente 600 and
                                            // Parcialidad 2 with a line of 400 become 0, 1000 and
                                            // 1. A missing pending record makes the subtraction
                                            // throw.
                                            SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.SingleOrDefault(pendientes => pendientes.UUIDRelacionado == rel.UUIDRelacionado);
                                            modPagoPendiente.SaldoPagado = modPagoPendiente.SaldoPagado - (decimal)rel.SaldoPagado;
                                            modPagoPendiente.SaldoPendiente = modPagoPendiente.SaldoPendiente + (decimal)rel.SaldoPagado;
                                            modPagoPendiente.Parcialidad = modPagoPendiente.Parcialidad - 1;
                                            if (modPagoPendiente.SaldoPendiente > 0)
                                                modPagoPendiente.Liquidado = false;
                                            db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                                        }
                                    }
                                }

                                db.Refresh(RefreshMode.KeepCurrentValues, pago);
                            }
                        }
                    }
                    else
                        return false;

                    // This commits whatever the recursive calls have not already written, and only
                    // on the success path, because a rejected cancellation returned false above.
                    db.SubmitChanges();
                }

                // True means either that the cancellation was stored or that the invoice already
                // had Status 1. The results of the recursive calls are not checked.
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }

        public static bool InsertaPagoPendiente(SucursalPagosPendiente entPagoPendiente,
            Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // The record is inserted exactly as passed. No check is made for an existing
                // pending record with the same UUIDRelacionado, although the balance methods
                // expect exactly one, since each reads it with SingleOrDefault.
                db.SucursalPagosPendientes.InsertOnSubmit(entPagoPendiente);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                // False is returned only when the handler does not rethrow, and then nothing is
                // saved, because the insert and the submit are one step.
                return false;
            }
        }

        /// <summary>
        /// Records an electronic payment and applies each related line to that document's pending
        /// balance. For example, SaldoPendiente 1000 with a line of 1000 becomes 0, and the
        /// document is marked Liquidado. A pending record for every related UUID must already
        /// exist; otherwise SingleOrDefault returns null and the update throws.
        /// </summary>
        public static bool InsertaPagoElectronico(SucursalPago entPago, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // The lines are walked while entPago is still unsaved. Each line looks up the
                // document it pays through UUIDRelacionado.
                foreach (SucursalPagosDocumentosRel rel in entPago.SucursalPagosDocumentosRels)
                {
                    SucursalPagosPendiente modPagoPendiente = db.SucursalPagosPendientes.SingleOrDefault(pendientes => pendientes.UUIDRelacionado == rel.UUIDRelacionado);
                    // For example, SaldoPagado 200, SaldoPendiente 800 and Parcialidad 1 with a
                    // line of 300 become 500, 500 and 2. Liquidado is left as it was because the
                    // balance is still above 0.
                    modPagoPendiente.SaldoPagado = modPagoPendiente.SaldoPagado + (decimal)rel.SaldoPagado;
                    modPagoPendiente.SaldoPendiente = modPagoPendiente.SaldoPendiente - (decimal)rel.SaldoPagado;
                    modPagoPendiente.Parcialidad = modPagoPendiente.Parcialidad + 1;
                    // Overpayment also counts as settled, so SaldoPendiente can go negative.
                    if (modPagoPendiente.SaldoPendiente <= 0)
                        modPagoPendiente.Liquidado = true;
                    modPagoPendiente.FechaModificacion = DateTime.Now;
                    db.Refresh(RefreshMode.KeepCurrentValues, modPagoPendiente);
                }
                // The payment is inserted after the balances are adjusted, and both are written in
                // one SubmitChanges.
                db.SucursalPagos.InsertOnSubmit(entPago);
                // One SubmitChanges writes the payment, its lines and every balance change, so a
                // failure keeps none of them.
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }
        /// <summary>
        /// Single throws when the account does not exist, and that exception goes to the handler.
        /// </summary>
        public static bool EliminaCtaBancaria(string rfc, short idSucursal, string idCta, Fenix33DataClassesDataContext db)
        {
            try
            {
                SucursalCuentasBancaria ctaBancaria = new SucursalCuentasBancaria();
                // Only the RFC, branch and account ID select the row. Single throws for a missing
                // account, and for duplicates as well.
                ctaBancaria = db.SucursalCuentasBancarias.Where(ctas => ctas.RFC == rfc && ctas.IDSucursal == idSucursal && ctas.IDCuenta == idCta).Single();
                db.SucursalCuentasBancarias.DeleteOnSubmit(ctaBancaria);
                // The delete is submitted immediately, and no related rows are touched by this
                // method.
                db.SubmitChanges();

                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }

        public static bool InsertaCtaBancaria(SucursalCuentasBancaria entCtaBancaria, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");

                // Upsert keyed on RFC, branch and account ID. Only the bank fields and EsCliente
                // are copied on update.
                if (db.SucursalCuentasBancarias.Any(e => e.RFC == entCtaBancaria.RFC && e.IDSucursal == entCtaBancaria.IDSucursal
                        && e.IDCuenta == entCtaBancaria.IDCuenta))
                {
                    // Any and Single run as two queries on the same three keys. If the row
                    // disappears in between, Single throws into the handler.
                    SucursalCuentasBancaria modCta = db.SucursalCuentasBancarias.Where(ctas => ctas.RFC == entCtaBancaria.RFC && ctas.IDSucursal == entCtaBancaria.IDSucursal && ctas.IDCuenta == entCtaBancaria.IDCuenta).Single();
                    modCta.RFCBanco = entCtaBancaria.RFCBanco;
                    modCta.NombreBanco = entCtaBancaria.NombreBanco;
                    modCta.NoCuenta = entCtaBancaria.NoCuenta;
                    modCta.EsCliente = entCtaBancaria.EsCliente;
                    modCta.FechaModificacion = DateTime.Now;
                    // Fields other than the bank data and EsCliente keep their stored values, even
                    // when entCtaBancaria carries different ones.
                    db.Refresh(RefreshMode.KeepCurrentValues, modCta);
                }
                else
                {
                    // A new account is inserted as passed, keys and FechaModificacion included.
                    db.SucursalCuentasBancarias.InsertOnSubmit(entCtaBancaria);
                }

                db.SubmitChanges();

                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }

        /// <summary>
        /// Returns null when the account is missing or appears more than once.
        /// </summary>
        public static SucursalCuentasBancaria ObtieneCtaBancaria(string rfc, short idSucursal, string idCuenta, Fenix33DataClassesDataContext db)
        {
            try
            {
                // Any error becomes null, not only a missing or repeated account, because no
                // handler is called.
                SucursalCuentasBancaria cuenta = db.SucursalCuentasBancarias.Where(cuentas => cuentas.RFC == rfc && cuentas.IDSucursal == idSucursal && cuentas.IDCuenta == idCuenta).Single();

                return cuenta;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static SucursalCuentasBancaria[] ObtieneCtasBancariasClienteSucursal(string rfc, short idSucursal, Fenix33DataClassesDataContext db)
        {
            try
            {
                // These are the accounts with EsCliente true. ObtieneCtasBancariasSucursal returns
                // the accounts with EsCliente false for the same RFC and branch. ToArray runs the
                // query here, so database errors reach the handler.
                SucursalCuentasBancaria[] cuentasCliente = db.SucursalCuentasBancarias.Where(cuentas => cuentas.RFC == rfc && cuentas.IDSucursal == idSucursal && cuentas.EsCliente == true).ToArray();

                return cuentasCliente;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return null;
            }
        }

        public static SucursalCuentasBancaria[] ObtieneCtasBancariasSucursal(string rfc, short idSucursal, Fenix33DataClassesDataContext db)
        {
            try
            {
                // An RFC and branch with no matching accounts gives an empty array, not null. Null
                // appears only when the handler swallows an error.
                SucursalCuentasBancaria[] cuentasSucursal = db.SucursalCuentasBancarias.Where(cuentas => cuentas.RFC == rfc && cuentas.IDSucursal == idSucursal && cuentas.EsCliente == false).ToArray();

                return cuentasSucursal;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return null;
            }
        }

        /// <summary>
        /// Single throws when the UUID is absent or duplicated. Null is returned only if the
        /// handler does not rethrow.
        /// </summary>
        public static Comprobante ObtieneComprobante(string uuid, Fenix33DataClassesDataContext db)
        {
            // The new Comprobante is replaced by the query result, or left unused when Single
            // throws.
            Comprobante comprobante = new Comprobante();

            try
            {
                comprobante = db.Comprobantes.Where(comprobantes => comprobantes.FolioGUID == uuid).Single();
                return comprobante;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return null;
            }
        }

        /// <summary>
        /// Creates a branch numbered one above the highest number already used for the RFC,
        /// together with its user and address, inside one TransactionScope.
        /// </summary>
        public static bool InsertaSucursal33(Sucursale entSucursal, Usuario entUsuario,
            Fenix33DataClassesDataContext db, bool asignaConsola)
        {
            try
            {
                // A TransactionScope created without options uses Serializable isolation, and the
                // context's commands enlist in it. The branch rows that Max reads therefore stay
                // locked until the scope ends.
                using (TransactionScope scope = new TransactionScope())
                {
                    // Max over a non-nullable short throws when the RFC has no branches yet. The
                    // method therefore only adds branches to RFCs that already have one. The read
                    // and the insert sit in the same scope so that the new number is taken
                    // together with the insert.
                    short idSucursal = db.Sucursales.Where(s => s.RFC == entSucursal.RFC)
                        .Select(s => s.IDSucursal).Max();
                    // For example, an RFC whose branches are numbered 1, 2 and 5 gets branch 6.
                    // Gaps in the numbering are never filled.
                    idSucursal++;
                    entSucursal.IDSucursal = idSucursal;
                    // The new user must arrive with at least one SucursalUsuarios entry; otherwise
                    // indexing [0] throws.
                    entUsuario.SucursalUsuarios[0].IDSucursal = idSucursal;
                    // Every new branch gets a fresh ConfigurationSite with IDTema 12, and it is
                    // written together with the branch.
                    entSucursal.ConfigurationSite = new ConfigurationSite();
                    entSucursal.ConfigurationSite.IDTema = 12;
                    entSucursal.ConfigurationSite.FechaModificacion = DateTime.Now;

                    //El usuario Consola solo se asigna si la sucursal es nueva
                    if (asignaConsola)
                    {
                        // The shared "Consola" user is linked as SPRADMIN, with IDSucursal 1 and
                        // with the new branch entity attached.
                        Usuario consola = db.Usuarios.SingleOrDefault(a => a.Username == "Consola");
                        // The link row needs the Consola user to exist. SingleOrDefault returns
                        // null when it does not, and throws when the username is repeated.
                        SucursalUsuario sucUsr = new SucursalUsuario();
                        sucUsr.IDRol = "SPRADMIN";
                        sucUsr.RFC = entSucursal.RFC;
                        sucUsr.IDSucursal = 1;
                        sucUsr.Username = "Consola";
                        sucUsr.Sucursale = entSucursal;
                        sucUsr.Usuario = consola;
                        sucUsr.FechaModificacion = DateTime.Now;
                        db.SucursalUsuarios.InsertOnSubmit(sucUsr);
                    }
                    // The user, the address and the branch are queued separately, and the one
                    // SubmitChanges inside the scope writes all of them.
                    db.Usuarios.InsertOnSubmit(entUsuario);
                    db.Direcciones.InsertOnSubmit(entSucursal.Direccione);
                    db.Sucursales.InsertOnSubmit(entSucursal);
                    db.SubmitChanges();
                    // Without Complete the scope rolls back when it is disposed, so an exception
                    // anywhere in the block leaves no new rows behind.
                    scope.Complete();
                }

                return true;
            }
            catch (Exception exc)
            {
                // A duplicate-key error means the scope rolled back and nothing was saved.
                if (exc.Message.Contains("already exists") || exc.Message.Contains("duplicate key"))
                    return false;

                // Errors other than duplicates go to the handler. This method treats a duplicate
                // as false, while several insert methods below treat it as true.
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }

        public static bool ActualizaSucursal33(Sucursale entSucursal, Fenix33DataClassesDataContext db)
        {
            try
            {
                Sucursale sucursal = new Sucursale();
                // Single throws when RFC and IDSucursal match no branch, and the handler then
                // decides between rethrowing and false.
                sucursal = db.Sucursales.Where(sucursales => sucursales.RFC == entSucursal.RFC
                    && sucursales.IDSucursal == entSucursal.IDSucursal).Single();
                sucursal.PrefijoSucursal = entSucursal.PrefijoSucursal;
                sucursal.Nombre = entSucursal.Nombre;
                sucursal.Descripcion = entSucursal.Descripcion;
                sucursal.NumDecimales = entSucursal.NumDecimales;
                sucursal.Contacto = entSucursal.Contacto;
                // FechaModificacion comes from the caller's entity, not from DateTime.Now, and the
                // same holds for the address below.
                sucursal.FechaModificacion = entSucursal.FechaModificacion;
                sucursal.VersionCFDI = entSucursal.VersionCFDI;
                // The branch's existing Direccione is edited in place, so both the stored branch
                // and entSucursal need one. Pais is not among the copied fields and keeps its
                // stored value.
                sucursal.Direccione.Calle = entSucursal.Direccione.Calle;
                sucursal.Direccione.NoExterior = entSucursal.Direccione.NoExterior;
                sucursal.Direccione.NoInterior = entSucursal.Direccione.NoInterior;
                sucursal.Direccione.CP = entSucursal.Direccione.CP;
                sucursal.Direccione.Colonia = entSucursal.Direccione.Colonia;
                sucursal.Direccione.Municipio = entSucursal.Direccione.Municipio;
                sucursal.Direccione.Estado = entSucursal.Direccione.Estado;
                sucursal.Direccione.Localidad = entSucursal.Direccione.Localidad;
                sucursal.Direccione.Referencia = entSucursal.Direccione.Referencia;
                sucursal.Direccione.FechaModificacion = entSucursal.Direccione.FechaModificacion;
                db.Refresh(RefreshMode.KeepCurrentValues, sucursal);
                // The branch and its address are written in one SubmitChanges.
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }

        public static Sucursale ObtieneSucursal33(Sucursale entSucursal, Fenix33DataClassesDataContext db)
        {
            try
            {
                Sucursale sucursal = new Sucursale();
                // Only the RFC and IDSucursal of entSucursal are read. The returned entity is the
                // tracked row, not the argument.
                sucursal = db.Sucursales.Where(sucursales => sucursales.RFC == entSucursal.RFC
                    && sucursales.IDSucursal == entSucursal.IDSucursal).Single();

                return sucursal;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return null;
            }
        }

        /// <summary>
        /// Stores an issued CFDI. It returns true without changes when the GUID is already stored,
        /// so a retried insert does not lower the balances a second time.
        /// </summary>
        public static bool InsertaComprobante33(ComprobanteEmision EntCompEmision, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // The presence of a stored Comprobante with this FolioGUID is what makes a retry a
                // no-op, even though the row inserted below is a ComprobanteEmision.
                if (db.Comprobantes.Any(c => c.FolioGUID == EntCompEmision.FolioGUID))
                {
                    return true;
                }

                // The loop changes something only for TipoDoc 2. For any other type every pass
                // skips its body, and the emission is simply inserted.
                foreach (ComprobanteRelacion rel in EntCompEmision.Comprobante.ComprobanteRelacions)
                {
                    // TipoDoc 2 documents lower each related document's pending balance by their
                    // full Total. For example, SaldoPendiente 500 and Total 200 give 300, and a
                    // Total of 500 or more marks the document Liquidado. CancelaComprobante33v2
                    // reverses this.
                    if (EntCompEmision.Comprobante.TipoDoc.Equals(byte.Parse("2")))
                    {
                        // A related document with no pending record is skipped, and the emission
                        // is still stored.
                        if (db.SucursalPagosPendientes.Any(s => s.UUIDRelacionado == rel.FolioGUIDRelacionado))
                        {
                            SucursalPagosPendiente modPagosPendientes = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == rel.FolioGUIDRelacionado).SingleOrDefault();
                            modPagosPendientes.SaldoPagado = modPagosPendientes.SaldoPagado + EntCompEmision.Comprobante.Total;
                            modPagosPendientes.SaldoPendiente = modPagosPendientes.SaldoPendiente - EntCompEmision.Comprobante.Total;
                            if (modPagosPendientes.SaldoPendiente <= 0)
                                modPagosPendientes.Liquidado = true;
                            modPagosPendientes.FechaModificacion = DateTime.Now;
                            db.Refresh(RefreshMode.KeepCurrentValues, modPagosPendientes);
                        }
                    }
                }

                // InsertOnSubmit queues the emission together with its attached Comprobante and
                // relations. The one SubmitChanges writes them along with the balance edits above.
                db.ComprobanteEmisions.InsertOnSubmit(EntCompEmision);
                db.SubmitChanges();
                return true;
            }
            catch (SqlException)
            {
                // Both catch blocks rethrow unchanged, so every error reaches the caller and no
                // handler is consulted.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the GUID of the first CFDI that replaces uuid through relation type 4, or an
        /// empty string when there is none.
        /// </summary>
        public static string ExisteRelacionSustitucion(string uuid, Fenix33DataClassesDataContext db)
        {
            string folioGuid = string.Empty;
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // Any and First run two queries with the same filter. A GUID that has never been
                // replaced returns the empty string.
                if (db.ComprobanteRelacions.Any(c => c.FolioGUIDRelacionado == uuid && c.IdTipoRelacion == 4))
                {
                    // With several replacements and no OrderBy, First takes whichever matching row
                    // the database returns first.
                    folioGuid = db.ComprobanteRelacions.Where(c => c.FolioGUIDRelacionado == uuid && c.IdTipoRelacion == 4).First().FolioGUID;
                }

                return folioGuid;
            }
            catch (SqlException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Identical to InsertaComprobante33, including the balance effect for TipoDoc 2.
        /// </summary>
        public static bool InsertaComprobante40(ComprobanteEmision EntCompEmision, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // A GUID that is already stored returns true before any balance is touched, so a
                // repeated call cannot subtract the Total a second time.
                if (db.Comprobantes.Any(c => c.FolioGUID == EntCompEmision.FolioGUID))
                {
                    return true;
                }

                foreach (ComprobanteRelacion rel in EntCompEmision.Comprobante.ComprobanteRelacions)
                {
                    if (EntCompEmision.Comprobante.TipoDoc.Equals(byte.Parse("2")))
                    {
                        if (db.SucursalPagosPendientes.Any(s => s.UUIDRelacionado == rel.FolioGUIDRelacionado))
                        {
                            SucursalPagosPendiente modPagosPendientes = db.SucursalPagosPendientes.Where(pendientes => pendientes.UUIDRelacionado == rel.FolioGUIDRelacionado).SingleOrDefault();
                            // For example, SaldoPagado 0 and SaldoPendiente 800 with a Total of
                            // 800 become 800 and 0, and the document is marked Liquidado.
                            modPagosPendientes.SaldoPagado = modPagosPendientes.SaldoPagado + EntCompEmision.Comprobante.Total;
                            modPagosPendientes.SaldoPendiente = modPagosPendientes.SaldoPendiente - EntCompEmision.Comprobante.Total;
                            if (modPagosPendientes.SaldoPendiente <= 0)
                                modPagosPendientes.Liquidado = true;
                            modPagosPendientes.FechaModificacion = DateTime.Now;
                            db.Refresh(RefreshMode.KeepCurrentValues, modPagosPendientes);
                        }
                    }
                }

                db.ComprobanteEmisions.InsertOnSubmit(EntCompEmision);
                // The balance changes and the new emission are committed together, and if this
                // fails, neither is kept.
                db.SubmitChanges();
                return true;
            }
            catch (SqlException)
            {
                // As in InsertaComprobante33, every error goes straight back to the caller.
                throw;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns null for any failure, including not found.
        /// </summary>
        public static SucursalClienteProveedores ObtenCliente33(string rfc, short idSucursal,
            string rfcCliente, Fenix33DataClassesDataContext db)
        {
            try
            {
                // Single throws for no match or for duplicates, and the catch turns both cases,
                // and any other error, into null.
                SucursalClienteProveedores clienteSuc = db.SucursalClienteProveedores.Where(cliente =>
                    cliente.RFC == rfc && cliente.IDSucursal == idSucursal && cliente.RFCCP == rfcCliente).Single();
                return clienteSuc;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static SucursalProductos ObtenProducto33(string rfc, short idSucursal, string idProd,
            Fenix33DataClassesDataContext db)
        {
            try
            {
                // The product is selected by RFC, branch and IDProducto. A missing product, a
                // duplicated one or a database error all give null.
                SucursalProductos prod = db.SucursalProductos.Where(productos => productos.RFC == rfc
                    && productos.IDSucursal == idSucursal && productos.IDProducto == idProd).Single();

                return prod;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool InsertaProducto33(SucursalProductos entProducto, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                db.SucursalProductos.InsertOnSubmit(entProducto);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                // The duplicate test looks at the exception message text. On a match the existing
                // product is left as stored and success is reported.
                if (exc.Message.Contains("duplicate key")) return true;
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return false;
            }
        }

        /// <summary>
        /// Updates a product and replaces its local taxes. The old local taxes are deleted and
        /// committed first, then the new set is attached and committed, so the two writes are not
        /// atomic.
        /// </summary>
        public static bool ActualizaProducto33(SucursalProductos entProducto, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                SucursalProductos producto = new SucursalProductos();
                // Single throws when the product does not exist, and the handler decides between
                // rethrowing and false.
                producto = db.SucursalProductos.Where(productos => productos.RFC == entProducto.RFC
                    && productos.IDSucursal == entProducto.IDSucursal
                    && productos.IDProducto == entProducto.IDProducto).Single();
                producto.IDImpuesto = entProducto.IDImpuesto;
                producto.Descripcion = entProducto.Descripcion;
                producto.ValorUnitario = entProducto.ValorUnitario;
                producto.Unidad = entProducto.Unidad;
                // FechaModificacion is taken from entProducto, not from the current time.
                producto.FechaModificacion = entProducto.FechaModificacion;
                producto.BaseGravable = entProducto.BaseGravable;
                producto.IdClaveProdServ = entProducto.IdClaveProdServ;
                producto.IdClaveUnidad = entProducto.IdClaveUnidad;
                producto.IdObjetoImp = entProducto.IdObjetoImp;

                // The old local taxes are deleted and this first SubmitChanges commits their
                // removal together with the field changes above.
                db.SucursalImpuestosLocalesProductos.DeleteAllOnSubmit(producto.SucursalImpuestosLocalesProducto);
                db.SubmitChanges();

                // Assigning the caller's local-tax collection attaches those entries to the
                // tracked product, and the second SubmitChanges inserts them.
                producto.SucursalImpuestosLocalesProducto = entProducto.SucursalImpuestosLocalesProducto;
                db.Refresh(RefreshMode.KeepCurrentValues, producto);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }

        /// <summary>
        /// Product listing. With skip and take both 0 every product is returned unpaged. An empty
        /// clave or descripcion turns that filter off, and any other value must match exactly.
        /// </summary>
        public static IEnumerable ObtieneProductos33(string rfc, short idSucursal, int skip, int take,
            string clave, string descripcion, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                //Cuando no pasa filtros busca todos
                if (skip == 0 && take == 0)
                {
                    // The query is deferred and only runs when it is enumerated, so the context
                    // must still be open then. The catch here only covers building the query.
                    var productosSucursal = from productos in db.SucursalProductos
                                    where productos.RFC == rfc && productos.IDSucursal == idSucursal
                                    select new
                                    {
                                        // IDPRODUCTO and CLAVE both carry IDProducto, and
                                        // CLAVE_UNIDAD always equals IdClaveUnidad, null included.
                                        IDPRODUCTO = productos.IDProducto,
                                        IDFEDERAL = productos.IDImpuesto,
                                        UNIDAD = productos.Unidad,
                                        CLAVE = productos.IDProducto,
                                        DESCRIPCION = productos.Descripcion,
                                        VALOR_UNITARIO = productos.ValorUnitario,
                                        CLAVE_PRODSERV = productos.IdClaveProdServ,
                                        CLAVE_UNIDAD = productos.IdClaveUnidad != null ?
                                            productos.IdClaveUnidad : null,
                                        BASE_GRAVABLE = productos.BaseGravable,
                                        NOMBRE_UNIDAD = productos.CatClaveUnidad.Clave,
                                        OBJETO_IMP = productos.c_ObjetoImp.VALOR
                                    };

                    // When skip and take are both 0, the clave and descripcion filters are
                    // ignored, even if they are set.
                    return productosSucursal;
                }
                else
                {
                    // Only 0 for both turns paging off. For example, skip 0 with take 10 returns
                    // at most ten rows, and skip 20 with take 10 returns the 21st to 30th. clave
                    // "A1" with an empty descripcion matches product A1 only.
                    var productosSucursal = from productos in db.SucursalProductos
                                    where (productos.RFC == rfc) && (productos.IDSucursal == idSucursal) &&
                                    (productos.IDProducto == (clave != "" ? clave : productos.IDProducto)) &&
                                    (productos.Descripcion == (descripcion != "" ? descripcion : productos.Descripcion))
                                    select new
                                    {
                                        IDPRODUCTO = productos.IDProducto,
                                        IDFEDERAL = productos.IDImpuesto,
                                        UNIDAD = productos.Unidad,
                                        CLAVE = productos.IDProducto,
                                        DESCRIPCION = productos.Descripcion,
                                        VALOR_UNITARIO = productos.ValorUnitario,
                                        CLAVE_PRODSERV = productos.IdClaveProdServ,
                                        CLAVE_UNIDAD = productos.IdClaveUnidad != null ?
                                            productos.IdClaveUnidad : null,
                                        BASE_GRAVABLE = productos.BaseGravable,
                                        NOMBRE_UNIDAD = productos.CatClaveUnidad.Clave,
                                        OBJETO_IMP = productos.c_ObjetoImp.VALOR
                                    };

                    // Paging is applied without an OrderBy, so the order of the pages is up to the
                    // database.
                    return productosSucursal.Skip(skip).Take(take);
                }
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return null;
            }
        }

        public static Direccione ObtieneDireccion33(int idDir, Fenix33DataClassesDataContext db)
        {
            Direccione dir = new Direccione();

            try
            {
                // Single throws for an unknown IDDireccion, and null is returned only when the
                // handler does not rethrow.
                dir = db.Direcciones.Where(direcciones => direcciones.IDDireccion == idDir).Single();
                return dir;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return null;
            }
        }

        public static SucursalClienteProveedoresDir ObtieneDireccionAdicionalCliente33(string rfc, short idSucursal, string rfccp, int idDireccion, Fenix33DataClassesDataContext db)
        {
            SucursalClienteProveedoresDir dir = new SucursalClienteProveedoresDir();
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // All four keys must match, so an address ID that belongs to another client of the
                // same branch is not found.
                dir = db.SucursalClienteProveedoresDirs.Where(clientDir => clientDir.RFC == rfc && clientDir.IDSucursal == idSucursal && clientDir.RFCCP == rfccp && clientDir.IDDireccion == idDireccion).Single();
                return dir;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        /// <summary>
        /// An idDir of 0 inserts entDir. Any other value updates that existing extra address and
        /// its Direccione row.
        /// </summary>
        public static bool InsertaDireccionClienteProveedor33(SucursalClienteProveedoresDir entDir,
            int idDir, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // idDir is used both as the extra address's IDDireccion and as the key of the
                // Direccione row updated below, so the two share one ID.
                if (idDir != 0)
                {
                    SucursalClienteProveedoresDir dir = new SucursalClienteProveedoresDir();

                    dir = db.SucursalClienteProveedoresDirs.Where(clientDir => clientDir.RFC == entDir.RFC
                        && clientDir.IDSucursal == entDir.IDSucursal
                        && clientDir.RFCCP == entDir.RFCCP && clientDir.IDDireccion == idDir).Single();
                    // Only the name, email and foreign-tax fields are copied onto the extra
                    // address, and the rest keep their stored values.
                    dir.RazonSocial = entDir.RazonSocial;
                    dir.Correo = entDir.Correo;
                    dir.FechaModificacion = DateTime.Now;
                    dir.ResidenciaFiscal = entDir.ResidenciaFiscal;
                    dir.NumRegIdTrib = entDir.NumRegIdTrib;
                    db.Refresh(RefreshMode.KeepCurrentValues, dir);

                    // Single throws when no Direccione has this ID, before anything is submitted,
                    // so the edits to the extra address are dropped as well.
                    Direccione direccion2 = db.Direcciones.Where(direcciones => direcciones.IDDireccion == idDir).Single();
                    direccion2.Calle = entDir.Direccione.Calle;
                    direccion2.NoExterior = entDir.Direccione.NoExterior;
                    direccion2.NoInterior = entDir.Direccione.NoInterior;
                    direccion2.Localidad = entDir.Direccione.Localidad;
                    direccion2.Referencia = entDir.Direccione.Referencia;
                    direccion2.Pais = entDir.Direccione.Pais;
                    direccion2.Estado = entDir.Direccione.Estado;
                    direccion2.Colonia = entDir.Direccione.Colonia;
                    direccion2.Municipio = entDir.Direccione.Municipio;
                    direccion2.CP = entDir.Direccione.CP;
                    direccion2.FechaModificacion = DateTime.Now;
                    db.Refresh(RefreshMode.KeepCurrentValues, direccion2);
                }
                else
                {
                    // On insert, entDir is queued with whatever keys and Direccione it carries.
                    db.SucursalClienteProveedoresDirs.InsertOnSubmit(entDir);
                }

                // One SubmitChanges writes both the extra address and its Direccione, or the new
                // entry.
                db.SubmitChanges();

                return true;
            }
            catch (Exception exc)
            {
                // A duplicate key counts as success here and in the other insert methods.
                if (exc.Message.Contains("duplicate key")) return true;
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return false;
            }
        }

        public static bool InsertaImpuestoFederal33(SucursalImpuestosFederale entImpuestoFed,
            Fenix33DataClassesDataContext db)
        {
            try
            {
                // This insert sends no isolation setting and has no duplicate-key shortcut, so the
                // handler decides the result of every error.
                db.SucursalImpuestosFederales.InsertOnSubmit(entImpuestoFed);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return false;
            }
        }

        public static bool ActualizaImpuestoFederal33(SucursalImpuestosFederale entImpuestoFed,
            int idImpuesto, string rfc, short idSucursal, Fenix33DataClassesDataContext db)
        {
            try
            {
                SucursalImpuestosFederale impFederal = new SucursalImpuestosFederale();
                // The key comes from the separate parameters. The IDImpuesto, RFC and IDSucursal
                // inside entImpuestoFed are ignored.
                impFederal = db.SucursalImpuestosFederales.Where(impuestosFed => impuestosFed.IDImpuesto == idImpuesto
                    && impuestosFed.RFC == rfc && impuestosFed.IDSucursal == idSucursal).Single();
                impFederal.Descripcion = entImpuestoFed.Descripcion;
                impFederal.IvaT = entImpuestoFed.IvaT;
                impFederal.IvaTExento = entImpuestoFed.IvaTExento;
                impFederal.IEPS = entImpuestoFed.IEPS;
                impFederal.IvaR = entImpuestoFed.IvaR;
                impFederal.ISR = entImpuestoFed.ISR;
                // FechaModificacion is copied from the caller, as are all the rate and flag
                // fields.
                impFederal.FechaModificacion = entImpuestoFed.FechaModificacion;
                impFederal.IEPSR = entImpuestoFed.IEPSR;
                impFederal.IEPSTCuota = entImpuestoFed.IEPSTCuota;
                impFederal.IEPSTCausaIVA = entImpuestoFed.IEPSTCausaIVA;
                impFederal.IEPSRCuota = entImpuestoFed.IEPSRCuota;
                impFederal.IEPSTCuotaPorUnidad = entImpuestoFed.IEPSTCuotaPorUnidad;
                impFederal.IEPSRCuotaPorUnidad = entImpuestoFed.IEPSRCuotaPorUnidad;
                impFederal.IEPSRCausaIVA = entImpuestoFed.IEPSRCausaIVA;

                db.Refresh(RefreshMode.KeepCurrentValues, impFederal);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return false;
            }
        }

        /// <summary>
        /// Returns federal and local taxes as one list with the same column shape. Fields that do
        /// not apply are filled with 0 or "0". The IDs come from different tables and can repeat,
        /// and TIPO tells them apart.
        /// </summary>
        public static IEnumerable ObtieneImpuestos33(string rfc, int idSucursal, Fenix33DataClassesDataContext db)
        {
            try
            {
                //Los impuestos federales
                var impuestosFederales = from federales in db.SucursalImpuestosFederales
                                         where federales.RFC != null && federales.IDSucursal != null &&
                                         federales.RFC == rfc && (federales.IDSucursal) == idSucursal
                                         select new
                                         {
                                             // The nullable flags become strings. For example,
                                             // IvaTExento true gives "1", while false or null
                                             // gives "0", and the four IEPS flags follow the same
                                             // rule.
                                             ID = federales.IDImpuesto,
                                             TIPO = "Federal",
                                             DESCRIPCION = federales.Descripcion,
                                             IVAT = federales.IvaT,
                                             IVAEX = federales.IvaTExento != null ?
                                                (federales.IvaTExento == true ? "1" : "0") : "0",
                                             IEPST = federales.IEPS,
                                             IVAR = federales.IvaR,
                                             ISR = federales.ISR,
                                             IEPSR = federales.IEPSR,
                                             IEPSTC = federales.IEPSTCuota,
                                             IEPSTCPU = federales.IEPSTCuotaPorUnidad != null ?
                                                 (federales.IEPSTCuotaPorUnidad == true ? "1" : "0") : "0",
                                             IEPSTCI = federales.IEPSTCausaIVA != null ?
                                                 (federales.IEPSTCausaIVA == true ? "1" : "0") : "0",
                                             IEPSRC = federales.IEPSRCuota,
                                             IEPSRCPU = federales.IEPSRCuotaPorUnidad != null ?
                                                 (federales.IEPSRCuotaPorUnidad == true ? "1" : "0") : "0",
                                             IEPSRCI = federales.IEPSRCausaIVA != null ?
                                                 (federales.IEPSRCausaIVA == true ? "1" : "0") : "0",
                                             TASAT = (decimal?)0,
                                             TASAR = (decimal?)0
                                         };

                //Los impuestos locales
                var impuestosLocales = from locales in db.SucursalImpuestosLocales
                                       where locales.RFC == rfc && locales.IDSucursal == idSucursal
                                       select new
                                       {
                                           // Union needs both projections to have the same
                                           // anonymous type, meaning the same property names,
                                           // order and types. That is why the federal-only columns
                                           // are filled with typed zeros here, and TASAT and TASAR
                                           // are given as (decimal?)0 on the federal side. Union
                                           // also drops rows that are identical in every column.
                                           ID = locales.IDImpuestoLocal,
                                           TIPO = "Local",
                                           DESCRIPCION = locales.Descripcion,
                                           IVAT = (decimal?)0,
                                           IVAEX = "0",
                                           IEPST = (decimal?)0,
                                           IVAR = (decimal?)0,
                                           ISR = (decimal?)0,
                                           IEPSR = (decimal?)0,
                                           IEPSTC = (decimal?)0,
                                           IEPSTCPU = "0",
                                           IEPSTCI = "0",
                                           IEPSRC = (decimal?)0,
                                           IEPSRCPU = "0",
                                           IEPSRCI = "0",
                                           TASAT = locales.TasaTraslado,
                                           TASAR = locales.TasaRetencion
                                       };

                //Unión de los dos para devolver una sola tabla
                return impuestosFederales.Union(impuestosLocales);
            }
            catch (Exception exc)
            {
                // The query is deferred, so errors from running the Union happen during
                // enumeration, after this method has returned.
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return null;
            }
        }

        /// <summary>
        /// Catalog rows count as current when they are active and now lies between the optional
        /// start and end dates. A missing date leaves that side open. The same rule is used by the
        /// other catalog readers.
        /// </summary>
        public static IEnumerable<CatTasaCuota> ObtieneCatTasaOCuota(Fenix33DataClassesDataContext db)
        {
            try
            {
                // The query is deferred: it runs, and compares against the current time, only when
                // the caller enumerates it. Both bounds are strict, so a row whose InicioVigencia
                // is exactly now is left out, while a row with no dates and Activo true is always
                // included.
                IEnumerable<CatTasaCuota> tasasCuotas = db.CatTasaCuotas
                    .Where(tasacuota => (tasacuota.InicioVigencia.HasValue
                        ? tasacuota.InicioVigencia.Value < DateTime.Now : true)
                        && (tasacuota.FinVigencia.HasValue ? tasacuota.FinVigencia.Value > DateTime.Now : true)
                        && tasacuota.Activo == true);
                return tasasCuotas;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return null;
            }
        }

        /// <summary>
        /// Client listing, with the same rules as ObtieneProductos33: 0/0 returns everything, and
        /// an empty filter is ignored. Only rows with TipoEmpresa false are included. Contact data
        /// is read from the Contacto XML, and a client with no verification status is shown as "SIN
        /// VERIFICAR".
        /// </summary>
        public static IEnumerable TraeClientes33(string rfc, short IDSucursal, int skip, int take,
            string rfcCliente, string razonSocial, Fenix33DataClassesDataContext db)
        {
            try
            {
                //Cuando no pasa filtros busca todos
                if (skip == 0 && take == 0)
                {
                    // Every client's Contacto XML must contain nombre, cargo, telefono1, telefono2
                    // and email. Element returns null for a missing child, and reading Value then
                    // throws while the caller enumerates the result, outside this try.
                    var clientes = from sucCliente in db.SucursalClienteProveedores
                                   where sucCliente.RFC == rfc &&
                                   sucCliente.IDSucursal == IDSucursal &&
                                   sucCliente.TipoEmpresa == false
                                   select new
                                   {
                                       RFCEMPRESA = sucCliente.RFC,
                                       sucCliente.IDSucursal,
                                       RFC = sucCliente.RFCCP.Trim(),
                                       RAZON_SOCIAL = sucCliente.RazonSocial,
                                       ALIAS = sucCliente.NombreComercial,
                                       sucCliente.IDGiro,
                                       NOMBRE_CONTACTO = sucCliente.Contacto.Element("nombre").Value,
                                       CARGO = sucCliente.Contacto.Element("cargo").Value,
                                       TELEFONO = sucCliente.Contacto.Element("telefono1").Value,
                                       TELEFONO2 = sucCliente.Contacto.Element("telefono2").Value,
                                       EMAIL = sucCliente.Contacto.Element("email").Value,
                                       CALLE = sucCliente.Direccione.Calle,
                                       NO_EXTERIOR = sucCliente.Direccione.NoExterior,
                                       NO_INTERIOR = sucCliente.Direccione.NoInterior,
                                       LOCALIDAD = sucCliente.Direccione.Localidad,
                                       REFERENCIA = sucCliente.Direccione.Referencia,
                                       CODIGO_POSTAL = sucCliente.Direccione.CP,
                                       ESTADO = sucCliente.Direccione.Estado,
                                       MUNICIPIO = sucCliente.Direccione.Municipio,
                                       COLONIA = sucCliente.Direccione.Colonia,
                                       NUMCUENTA = sucCliente.NumCtaPago,
                                       PAIS = sucCliente.Direccione.Pais,
                                       IDUSOCFDI = sucCliente.IdUsoCFDI,
                                       RESIDENCIAFISCAL = sucCliente.ResidenciaFiscal,
                                       NUMREGIDTRIB = sucCliente.NumRegIdTrib,
                                       REGIMENFISCAL = sucCliente.IdRegimen,
                                       VERIFICACION = sucCliente.IdEstatusVerificacion != null
                                            ? sucCliente.CatEstatusVerificacion.Descripcion.ToUpper() : "SIN VERIFICAR"
                                   };
                    // The result is a deferred query with no paging and no client filters, so the
                    // context must still be open when it is read.
                    return clientes;
                }

                // An empty rfcCliente or razonSocial turns that filter off, and any other value
                // must match exactly. For example, a given RFC with an empty razonSocial returns
                // only that client.
                var clientes2 = from sucCliente in db.SucursalClienteProveedores
                                where sucCliente.RFC == rfc &&
                                sucCliente.IDSucursal == IDSucursal &&
                                sucCliente.TipoEmpresa == false &&
                                sucCliente.RFCCP == (rfcCliente != "" ? rfcCliente : sucCliente.RFCCP) &&
                                sucCliente.RazonSocial == (razonSocial != "" ? razonSocial : sucCliente.RazonSocial)
                                select new
                                {
                                    RFCEMPRESA = sucCliente.RFC,
                                    sucCliente.IDSucursal,
                                    RFC = sucCliente.RFCCP.Trim(),
                                    RAZON_SOCIAL = sucCliente.RazonSocial,
                                    ALIAS = sucCliente.NombreComercial,
                                    sucCliente.IDGiro,
                                    NOMBRE_CONTACTO = sucCliente.Contacto.Element("nombre").Value,
                                    CARGO = sucCliente.Contacto.Element("cargo").Value,
                                    TELEFONO = sucCliente.Contacto.Element("telefono1").Value,
                                    TELEFONO2 = sucCliente.Contacto.Element("telefono2").Value,
                                    EMAIL = sucCliente.Contacto.Element("email").Value,
                                    CALLE = sucCliente.Direccione.Calle,
                                    NO_EXTERIOR = sucCliente.Direccione.NoExterior,
                                    NO_INTERIOR = sucCliente.Direccione.NoInterior,
                                    LOCALIDAD = sucCliente.Direccione.Localidad,
                                    REFERENCIA = sucCliente.Direccione.Referencia,
                                    CODIGO_POSTAL = sucCliente.Direccione.CP,
                                    ESTADO = sucCliente.Direccione.Estado,
                                    MUNICIPIO = sucCliente.Direccione.Municipio,
                                    COLONIA = sucCliente.Direccione.Colonia,
                                    NUMCUENTA = sucCliente.NumCtaPago,
                                    PAIS = sucCliente.Direccione.Pais,
                                    IDUSOCFDI = sucCliente.IdUsoCFDI,
                                    RESIDENCIAFISCAL = sucCliente.ResidenciaFiscal,
                                    NUMREGIDTRIB = sucCliente.NumRegIdTrib,
                                    REGIMENFISCAL = sucCliente.IdRegimen,
                                    VERIFICACION = sucCliente.IdEstatusVerificacion != null
                                            ? sucCliente.CatEstatusVerificacion.Descripcion.ToUpper() : "SIN VERIFICAR"
                                };

                // For example, skip 0 with take 25 returns the first page of 25. Nothing orders
                // the rows before Skip.
                return clientes2.Skip(skip).Take(take);
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return null;
            }
        }

        public static IEnumerable<CatPaisesSAT> ObtienePaisesSAT(Fenix33DataClassesDataContext db)
        {
            try
            {
                // The same current-and-active rule as ObtieneCatTasaOCuota, applied to the country
                // catalog, and the query is deferred as well.
                IEnumerable<CatPaisesSAT> paisesSAT = db.CatPaisesSATs.
                    Where(paises => (paises.InicioVigencia.HasValue ? paises.InicioVigencia.Value < DateTime.Now : true)
                        && (paises.FinVigencia.HasValue ? paises.FinVigencia.Value > DateTime.Now : true)
                        && paises.Activo == true);
                return paisesSAT;
            }
            catch (Exception exc)
            {

                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return null;
            }
        }

        /// <summary>
        /// Uses that apply to both persona types (IdPersona 3) are returned for either type.
        /// </summary>
        public static IEnumerable<CatUsoCFDI> ObtieneUsosCFDI(Fenix33DataClassesDataContext db, byte esPersonaFisica)
        {
            try
            {
                // For example, an esPersonaFisica of 1 returns the uses with IdPersona 1 or 3, and
                // 2 returns those with 2 or 3.
                IEnumerable<CatUsoCFDI> usosCFDI = db.CatUsoCFDIs
                    .Where(usos => (usos.InicioVigencia.HasValue ? usos.InicioVigencia.Value < DateTime.Now : true)
                    && (usos.FinVigencia.HasValue ? usos.FinVigencia.Value > DateTime.Now : true) && (usos.Activo == true
                    && (usos.IdPersona == esPersonaFisica || usos.IdPersona == 3)));

                return usosCFDI;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return null;
            }
        }

        /// <summary>
        /// SingleOrDefault returns null for an unknown client, and the next assignment then throws
        /// into the handler. The address is updated in place through the existing Direccione.
        /// </summary>
        public static bool ActualizaClienteProveedor33(SucursalClienteProveedores cliente,
            Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                SucursalClienteProveedores sucCliente = new SucursalClienteProveedores();
                // SingleOrDefault returns null for an unknown client, and it throws when the three
                // keys match more than one row.
                sucCliente = db.SucursalClienteProveedores.Where(clientesuc => clientesuc.RFC == cliente.RFC
                    && clientesuc.IDSucursal == cliente.IDSucursal && clientesuc.RFCCP == cliente.RFCCP).SingleOrDefault();
                // The keys, TipoEmpresa, IdEstatusVerificacion and FechaModificacion are not
                // copied, so a verification result set earlier survives the edit.
                sucCliente.IDGiro = cliente.IDGiro;
                sucCliente.RazonSocial = cliente.RazonSocial;
                sucCliente.NombreComercial = cliente.NombreComercial;
                sucCliente.NumCtaPago = cliente.NumCtaPago;
                sucCliente.IdUsoCFDI = cliente.IdUsoCFDI;
                sucCliente.ResidenciaFiscal = cliente.ResidenciaFiscal;
                sucCliente.NumRegIdTrib = cliente.NumRegIdTrib;
                sucCliente.IdRegimen = cliente.IdRegimen;
                // The address changes go to the Direccione row the client already has, and no new
                // address row is created.
                sucCliente.Direccione.CP = cliente.Direccione.CP;
                sucCliente.Direccione.Colonia = cliente.Direccione.Colonia;
                sucCliente.Direccione.Municipio = cliente.Direccione.Municipio;
                sucCliente.Direccione.Estado = cliente.Direccione.Estado;
                sucCliente.Direccione.Pais = cliente.Direccione.Pais;
                sucCliente.Direccione.Calle = cliente.Direccione.Calle;
                sucCliente.Direccione.NoExterior = cliente.Direccione.NoExterior;
                sucCliente.Direccione.NoInterior = cliente.Direccione.NoInterior;
                sucCliente.Direccione.Localidad = cliente.Direccione.Localidad;
                sucCliente.Direccione.Referencia = cliente.Direccione.Referencia;
                // The Contacto XML is replaced as a whole, so any element the caller leaves out is
                // removed from the stored contact.
                sucCliente.Contacto = cliente.Contacto;
                db.Refresh(RefreshMode.KeepCurrentValues, sucCliente);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }

        public static bool InsertaClienteProveedor33(SucursalClienteProveedores cliente,
            Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // The client is inserted with whatever address and contact it carries.
                db.SucursalClienteProveedores.InsertOnSubmit(cliente);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                // A duplicate client reports success, and the stored row keeps its old values. The
                // test is on the exception message text.
                if (exc.Message.Contains("duplicate key")) return true;
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return false;
            }
        }

        public static bool InsertaEmpresa33(Empresa entEmpresa, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // The company is inserted as passed.
                db.Empresas.InsertOnSubmit(entEmpresa);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                // As with clients and products, a duplicate key returns true without updating the
                // existing company.
                if (exc.Message.Contains("duplicate key"))
                    return true;

                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }
        public static IEnumerable<c_Periodicidad> ObtieneTipoPeriodicidad(Fenix33DataClassesDataContext db)
        {
            try
            {
                // This catalog uses upper-case column names, but the validity rule is the same: an
                // active row with no dates, or with now between them, is returned when the query
                // is enumerated.
                IEnumerable<c_Periodicidad> tipoPeriodicidad = db.c_Periodicidad
                    .Where(period => (period.INICIO_VIGENCIA.HasValue ? period.INICIO_VIGENCIA.Value < DateTime.Now : true)
                    && (period.FIN_VIGENCIA.HasValue ? period.FIN_VIGENCIA.Value > DateTime.Now : true)
                    && period.ACTIVO == true);

                return tipoPeriodicidad;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;

                return null;
            }
        }

        public static IEnumerable<c_ObjetoImp> ObtieneTipoObjetoImp(Fenix33DataClassesDataContext db)
        {
            try
            {
                // For example, a row with FIN_VIGENCIA already past is left out even when ACTIVO
                // is true.
                IEnumerable<c_ObjetoImp> tipoObjetoImp = db.c_ObjetoImp
                    .Where(objs => (objs.INICIO_VIGENCIA.HasValue ? objs.INICIO_VIGENCIA.Value < DateTime.Now : true) &&
                        (objs.FIN_VIGENCIA.HasValue ? objs.FIN_VIGENCIA.Value > DateTime.Now : true) &&
                            objs.ACTIVO == true);
                return tipoObjetoImp;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        public static IEnumerable<c_Meses> ObtieneTipoMeses(Fenix33DataClassesDataContext db)
        {
            try
            {
                // The month catalog follows the same deferred, date-bounded filter, and its rows
                // come back in no defined order.
                IEnumerable<c_Meses> tipoMeses = db.c_Meses
                    .Where(meses => (meses.INICIO_VIGENCIA.HasValue ? meses.INICIO_VIGENCIA.Value < DateTime.Now : true) &&
                        (meses.FIN_VIGENCIA.HasValue ? meses.FIN_VIGENCIA.Value > DateTime.Now : true) &&
                            meses.ACTIVO == true);
                return tipoMeses;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        public static IEnumerable<c_Exportacion> ObtieneTipoExportacion(Fenix33DataClassesDataContext db)
        {
            try
            {
                // An inactive export key is left out even when both of its dates would include the
                // present.
                IEnumerable<c_Exportacion> tipoExportacion = db.c_Exportacion
                    .Where(exportaciones => (exportaciones.INICIO_VIGENCIA.HasValue
                        ? exportaciones.INICIO_VIGENCIA.Value < DateTime.Now : true) &&
                        (exportaciones.FIN_VIGENCIA.HasValue ? exportaciones.FIN_VIGENCIA.Value > DateTime.Now : true) &&
                            exportaciones.ACTIVO == true);
                return tipoExportacion;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        public static IEnumerable<CatTipoRelacion> ObtieneTiposRelacionCFDI(Fenix33DataClassesDataContext db)
        {
            try
            {
                // Relation types are filtered the same way. Type 4, which the cancellation methods
                // look for, is read from ComprobanteRelacions and does not depend on this catalog.
                IEnumerable<CatTipoRelacion> tipoRelacion = db.CatTipoRelacions
                    .Where(relaciones => (relaciones.InicioVigencia.HasValue ? relaciones.InicioVigencia.Value < DateTime.Now : true)
                        && (relaciones.FinVigencia.HasValue ? relaciones.FinVigencia.Value > DateTime.Now : true)
                        && relaciones.Activo == true);
                return tipoRelacion;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        public static IEnumerable<CatMetodoPago> ObtieneMetodosDePago(Fenix33DataClassesDataContext db)
        {
            try
            {
                // Payment methods with no start date count as already valid, and those with no end
                // date as never expiring.
                IEnumerable<CatMetodoPago> metodosPago = db.CatMetodoPagos
                    .Where(metodos => (metodos.InicioVigencia.HasValue ? metodos.InicioVigencia.Value < DateTime.Now : true) &&
                        (metodos.FinVigencia.HasValue ? metodos.FinVigencia.Value > DateTime.Now : true) &&
                            metodos.Activo == true);
                return metodosPago;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        public static IEnumerable<CatFormaPago> ObtieneFormasDePago(Fenix33DataClassesDataContext db)
        {
            try
            {
                // Payment forms use the same rule, and the result is not sorted.
                IEnumerable<CatFormaPago> formasDePago = db.CatFormaPagos
                    .Where(formasPago => (formasPago.InicioVigencia.HasValue ? formasPago.InicioVigencia.Value < DateTime.Now : true) &&
                        (formasPago.FinVigencia.HasValue ? formasPago.FinVigencia.Value > DateTime.Now : true) &&
                            formasPago.Activo == true);
                return formasDePago;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        /// <summary>
        /// Single throws, and null may be returned, when the currency is not exactly one current
        /// active row.
        /// </summary>
        public static CatMonedasSAT ObtieneMonedaSAT(Fenix33DataClassesDataContext db, string idMoneda)
        {
            try
            {
                // For example, an idMoneda whose only row has expired matches nothing, and Single
                // throws into the handler.
                CatMonedasSAT moneda = db.CatMonedasSATs
                    .Where(monedas => (monedas.InicioVigencia.HasValue ? monedas.InicioVigencia.Value < DateTime.Now : true) &&
                        (monedas.FinVigencia.HasValue ? monedas.FinVigencia.Value > DateTime.Now : true) &&
                            monedas.Activo == true && monedas.IdMoneda == idMoneda).Single();
                return moneda;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        public static IEnumerable<CatMonedasSAT> ObtieneMonedasSAT(Fenix33DataClassesDataContext db)
        {
            try
            {
                // This is the only catalog reader here that sorts, by Descripcion, so the order is
                // set by the query rather than by the table.
                IEnumerable<CatMonedasSAT> monedasSAT = db.CatMonedasSATs
                    .Where(monedas => (monedas.InicioVigencia.HasValue ? monedas.InicioVigencia.Value < DateTime.Now : true) &&
                        (monedas.FinVigencia.HasValue ? monedas.FinVigencia.Value > DateTime.Now : true) &&
                            monedas.Activo == true).OrderBy(monedas => monedas.Descripcion);
                return monedasSAT;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc)) throw;
                return null;
            }
        }

        /// <summary>
        /// Returns null for any failure, including not found.
        /// </summary>
        public static Comprobante RecuperaComprobanteConUUID33(string uuid, Fenix33DataClassesDataContext db)
        {
            try
            {
                // The query matches ObtieneComprobante, but every error becomes null here without
                // consulting the handler.
                Comprobante comprobante = db.Comprobantes.Where(comprobantes => comprobantes.FolioGUID == uuid).Single();
                return comprobante;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Idempotent. An existing row for the GUID is left unchanged and reported as success.
        /// </summary>
        public static bool InsertaInfoCancelacion(InfoCancelacion entInfoCancelacion, Fenix33DataClassesDataContext db)
        {
            try
            {
                // This existence check runs before the isolation setting is sent. The
                // InsertOnSubmit below queues the caller's entity unchanged.
                if (db.InfoCancelacion.Any(co => co.FolioGuid == entInfoCancelacion.FolioGuid))
                {
                    return true;
                }

                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                db.InfoCancelacion.InsertOnSubmit(entInfoCancelacion);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }

        public static InfoCancelacion ObtieneInfoCancelacion(string uuid, Fenix33DataClassesDataContext db)
        {
            try
            {
                // A missing or duplicated GUID, and any other error, gives null.
                InfoCancelacion infoCancelacion = db.InfoCancelacion.Where(InfoCancelacion => InfoCancelacion.FolioGuid == uuid).Single();

                return infoCancelacion;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Counts cancellations still in status 2.
        /// </summary>
        public static int ObtieneCancelacionesCount(Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // The count is taken by the database. When the handler swallows an error, 0 is
                // returned, which looks the same as having no pending cancellations.
                int canceladosPendientes = db.ComprobanteCancelacions.Where(ComprobanteCancelacion => ComprobanteCancelacion.IdStatusCancelacion == 2).Count();
                return canceladosPendientes;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return 0;
            }
        }

        /// <summary>
        /// True only when the invoice has Status 1. An unknown UUID throws inside Single, and false
        /// is returned unless the handler rethrows.
        /// </summary>
        public static bool ExisteCancelacion(string UUID, Fenix33DataClassesDataContext db)
        {
            try
            {
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // Single throws for an unknown or duplicated UUID, and the handler decides between
                // rethrowing and false.
                Comprobante comprobante = db.Comprobantes.Where(comprobantes => comprobantes.FolioGUID == UUID).Single();

                // Any Status other than 1, including 0 after ReactivaComprobante, makes this
                // method return false.
                if (comprobante.Status == 1)
                    return true;

                return false;
            }
            catch (Exception exc)
            {
                if (DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }
    }
}
