/*
 * Reads and writes the distributor tables through a LINQ to SQL data context that every method
 * receives from its caller: distributor accounts, distributor–client links, payments and charges,
 * the package catalog and its prices, client renewals and timbre balances. Each method runs its
 * own queries and usually its own SubmitChanges, so the entity cache and any pending inserts or
 * deletes live on the caller's context and carry over between calls that share it. Most methods
 * pass a caught exception to DataAccessExceptionHandler: when it returns true the exception is
 * rethrown, otherwise the method returns a fallback such as false, null or zero. Prices start from
 * catalog rows whose Distribuidor is "BASE" and are lowered by the distributor's Comision
 * percentage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ExceptionHandlers = Core.Common.ExceptionHandlers;


namespace Core.DAL.DE
{
	/// <summary>
	/// Static helpers only; the class holds no state of its own, so every call depends entirely on
	/// the context passed in and on what is already tracked or pending on it.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(true)]
    public class Distribuidores
    {
        /// <summary>
        /// Remue la relacion de cliente distribuidor, Distribuidor_X Empresa_1
        /// </summary>
        /// <param name="rfcCliente">Rfc del cliente a remover</param>
        /// <param name="db">Objeto del Datadase Context</param>
        public static void RemueveRelacionClienteDistribuidor(string rfcCliente, FenixDataClassesDataContext db)
        {
            try
            {
                // Single demands exactly one link row for the client; no row or several rows
                // throw. Because the method returns void, a false result from the handler means
                // the caller gets no sign that nothing was deleted.
                DistribuidorEmpresa distribuidores = db.DistribuidorEmpresas.Where(distribuidoresEmp => distribuidoresEmp.RFCE == rfcCliente).Single();
                db.DistribuidorEmpresas.DeleteOnSubmit(distribuidores);
                db.SubmitChanges();
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
            }
        }
		
		public static bool YaExisteRegistro(string rfcDistribuidor, string rfcEmpresa, FenixDataClassesDataContext db)
        {
            try
            {
                // Only links whose Estatus is false count as existing, so an active link or one
                // with a null Estatus gives false here.
                return db.DistribuidorEmpresas.Any(d => d.RFCD == rfcDistribuidor && d.RFCE == rfcEmpresa && d.Estatus == false);
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }

        public static bool YaExisteRenovacion(string rfcDistribuidor, string rfcEmpresa, FenixDataClassesDataContext db)
        {
            try
            {
                // Same rule as YaExisteRegistro but on renewals: only a renewal still at Estatus
                // false for this distributor and client counts.
                return db.DistribuidorRenovaciones.Any(d => d.RFCD == rfcDistribuidor && d.RFCE == rfcEmpresa && d.Estatus == false);
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Actualiza la fecha de corte del distribuidor X
        /// </summary>
        /// <param name="rfcDistribuidor">Rfc del Distribuidor</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns>true - fecha actualizada; false - error</returns>
        public static bool ActualizaFechaCorte(string rfcDistribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                // Single throws when the RFC matches no distributor or more than one, which ends
                // in the catch and a false result unless the handler rethrows.
                var dis = db.Distribuidores.Where(distribuidores => distribuidores.RFC == rfcDistribuidor).Single();
                dis.FechaCorte = DateTime.Now.AddDays(10);
                // Refresh with KeepCurrentValues reloads the row's stored values while keeping the
                // new FechaCorte, so SubmitChanges checks concurrency against the latest database
                // row rather than the one cached earlier on this context.
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, dis);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false; 
            }

        }
        /// <summary>
        /// Inserta un pago/monto para el distribuidor X
        /// </summary>
        /// <param name="entDistribuidorPago">DistribuidorPago entity que contiene el RFC de distribuidor, motivo y monto</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns>true - insertado; false - error</returns>
        public static bool InsertaPagoDistribuidor(DistribuidorPago entDistribuidorPago, FenixDataClassesDataContext db)
        {
            // The payment insert and the cut-off date update go out in a single SubmitChanges, so
            // they are stored together. If the distributor lookup throws, the insert has already
            // been queued on db and stays pending there for any later SubmitChanges on the same
            // context.
            try
            {
                //Establece el pago o cargo del distr.
                db.DistribuidorPagos.InsertOnSubmit(entDistribuidorPago);

                //actualiza la fecha de corte.
                var dis = db.Distribuidores.Where(distribuidores => distribuidores.RFC == entDistribuidorPago.RFC).Single();
                // The cut-off date is reset to ten days from now on every payment, the same rule
                // as ActualizaFechaCorte.
                dis.FechaCorte = DateTime.Now.AddDays(10);
                
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, dis);
                db.SubmitChanges();

                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        /// <summary>
        /// Obtiene el RFC del distribuidor
        /// </summary>
        /// <param name="rfcCliente">Rfc del cliente</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns>String: Rfc del distribuidor</returns>
        public static string ObtenRFCDistribuidor(string rfcCliente, FenixDataClassesDataContext db)
        {
            try
            {
                // The Any check lets a client with no distributor return null without Single
                // throwing; if the client has two or more links, Single throws and the catch
                // decides the result.
                if (db.DistribuidorEmpresas.Any(d => d.RFCE == rfcCliente))
                {
                    String rfcDistribuidor = db.DistribuidorEmpresas.Where(distribuidorEmp => distribuidorEmp.RFCE == rfcCliente).Select(distribuidorEmp => distribuidorEmp.RFCD).Single();
                    return rfcDistribuidor;
                }
                return null;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        /// <summary>
        /// Obtiene la lista de paquetes asignada al distribuidor
        /// </summary>
        /// <param name="rfcDistribuidor">RFC del distribuidor</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns>IEnumerable: contiene la lista de paquetes que el distribuidor tiene asignados</returns>
        public static IEnumerable ObtienePaquetesDist(string rfcDistribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                // Only packages whose Distribuidor column equals this RFC are listed, cheapest
                // package first; ToList runs the query here so the caller gets plain anonymous
                // objects that do not depend on db.
                var ListaPaquetes = (from paquetes in db.CatPaquetes
                                     orderby paquetes.PrecioPaquete ascending
                                     where paquetes.Distribuidor == rfcDistribuidor
                                     select new { IDPaquete = paquetes.IDPaquete, Descripcion = paquetes.Descripcion, Timbres = paquetes.NumTimbres, Precio = paquetes.PrecioPaquete }).ToList();
                return ListaPaquetes;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        public static decimal ObtieneTotalAbonosDistribuidor(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // The Any check returns zero for an RFC with no abonos without running Sum over an
                // empty set; Abono true marks a payment, false a charge, as
                // ObtieneTotalDeudasDistribuidor shows.
                if (db.DistribuidorPagos.Any(d => d.RFC == rfc && d.Abono == true))
                {
                    return db.DistribuidorPagos.Where(distribuidorPagos => distribuidorPagos.RFC == rfc && distribuidorPagos.Abono == true).Select(distribuidorPagos => distribuidorPagos.Monto).Sum();
                }
                return decimal.Zero;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return decimal.Zero;
            }
        }
        public static decimal ObtieneTotalDeudasDistribuidor(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // Mirror of the abono total with Abono false; a balance is the difference of the
                // two totals, e.g. abonos 1500 and charges 900 leave 600.
                if (db.DistribuidorPagos.Any(d => d.RFC == rfc && d.Abono == false))
                {
                    return db.DistribuidorPagos.Where(distribuidorPagos => distribuidorPagos.RFC == rfc && distribuidorPagos.Abono == false).Select(distribuidorPagos => distribuidorPagos.Monto).Sum();
                }
                return decimal.Zero;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return decimal.Zero;
            }
        }
        public static IEnumerable ObtieneAbonosDistribuidor(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // Without ToList the query is returned unexecuted: it runs when the caller
                // enumerates it, so db must still be open then, and a database error at that point
                // is raised outside this try. At most the 100 newest abonos are returned.
                var DistPago = (from distribuidorPagos in db.DistribuidorPagos
                                orderby distribuidorPagos.FechaModificacion descending
                                where distribuidorPagos.RFC == rfc && distribuidorPagos.Abono == true
                                select new { Movimiento = distribuidorPagos.Concepto, Monto = distribuidorPagos.Monto, Fecha = distribuidorPagos.FechaModificacion }).Take(100);

                return DistPago;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        public static IEnumerable ObtieneDeudaDistribuidor(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // Same shape as ObtieneAbonosDistribuidor with Abono false: the 100 newest
                // charges, executed only when enumerated.
                var DistDeud = (from distribuidorPagos in db.DistribuidorPagos
                                orderby distribuidorPagos.FechaModificacion descending
                                where distribuidorPagos.RFC == rfc && distribuidorPagos.Abono == false
                                select new { Movimiento = distribuidorPagos.Concepto, Monto = distribuidorPagos.Monto, Fecha = distribuidorPagos.FechaModificacion }).Take(100);
                return DistDeud;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        public static bool CambiaEstatusRenovacion(string rfcDistribuidor, string rfcCliente, int idRenovacion, bool? status, FenixDataClassesDataContext db)
        {
            try
            {
                // The renewal must match distributor, client and id all at once; the id alone is
                // not used to find it.
                var rowActualizar = db.DistribuidorRenovaciones.Where(distRenov => distRenov.RFCD == rfcDistribuidor && distRenov.RFCE == rfcCliente && distRenov.IdRenovacion == idRenovacion).Single();
                rowActualizar.Estatus = status;
                // Refresh with KeepCurrentValues keeps the new Estatus while reloading the stored
                // values, so the update is checked against the current row.
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, rowActualizar);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        /// <summary>
        /// Obtiene el id de la renovacion mas reciente del cliente para un paquete con el numero de timbres dado.
        /// </summary>
        /// <param name="rfcDistribuidor">RFC del Distribuidor</param>
        /// <param name="rfcCliente">RFC del cliente para el cual se esta obteniendo las comprar de timbres</param>
        /// <param name="noTimbres">Nunmero de timbres por paquete a buscar</param>
        /// <returns>Id de la operacion de renovacion</returns>
        public static int ObtenUltimaRenovacion(string rfcDistribuidor, string rfcCliente, int noTimbres, FenixDataClassesDataContext db)
        {
            try
            {
                // Among the client's renewals for this package size the newest by
                // FechaModificacion wins. First throws when none exist, and the catch then returns
                // 0 unless the handler rethrows, so callers should treat 0 as no renewal found.
                int idOperacion = db.DistribuidorRenovaciones.Where(distRenov => distRenov.RFCD == rfcDistribuidor && distRenov.RFCE == rfcCliente && distRenov.NoTimbres == noTimbres).OrderByDescending(distRenov => distRenov.FechaModificacion).First().IdRenovacion;
                return idOperacion;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return 0;
            }
        }
        public static bool InsertaRenovacion(DistribuidorRenovacione entDistribuidorRenov, FenixDataClassesDataContext db)
        {
            try
            {
                // The entity is inserted as given; nothing here checks for an existing pending
                // renewal, which YaExisteRenovacion does separately.
                db.DistribuidorRenovaciones.InsertOnSubmit(entDistribuidorRenov);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        /// <summary>
        /// Obtiene la lista de clientes asignada al distribuidor
        /// </summary>
        /// <param name="rfcDistribuidor">RFC del distribuidor</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns>DistribuidorEmpresa</returns>
        public static IEnumerable<DistribuidorEmpresa> ObtieneClientesDistribuidor(string rfcDistribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                // The join keeps only clients whose Empresa row exists and has EsUsuario true. The
                // result is an unexecuted query ordered by client RFC, so it needs db alive when
                // enumerated.
                IEnumerable<DistribuidorEmpresa> ListaClientes = (from distribuidorEmp in db.DistribuidorEmpresas.OrderBy(distribuidorEmp => distribuidorEmp.RFCE)
                                                                  join empresas in db.Empresas on distribuidorEmp.RFCE equals empresas.RFC
                                                                  where distribuidorEmp.RFCD == rfcDistribuidor && empresas.EsUsuario == true
                                                                  select distribuidorEmp);
                return ListaClientes;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        /// <summary>
        /// Da de baja un registro de distribuidor - cliente
        /// </summary>
        /// <param name="rfcDistribuidor">RFC del distribuidor</param>
        /// <param name="rfcCliente">RFC del cliente</param>
        /// <param name="status">true activo; false inactivo</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns></returns>
        public static bool CambiaEstatusRegistro(string rfcDistribuidor, string rfcCliente, bool? status, FenixDataClassesDataContext db)
        {
            try
            {
                // Single needs exactly one link for this distributor and client; status may be
                // true, false or null and is stored as given.
                var rowActualizar = db.DistribuidorEmpresas.Where(distEmpresa => distEmpresa.RFCD == rfcDistribuidor && distEmpresa.RFCE == rfcCliente).Single();
                rowActualizar.Estatus = status;
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, rowActualizar);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;

                return false;
            }
        }
        /// <summary>
        /// Unlike InsertaPagoDistribuidor this only inserts the payment row and leaves FechaCorte
        /// untouched; every exception goes back to the caller, since the handler is not consulted.
        /// </summary>
        public static bool GuardaSolicitudActivacionDistribuidor(DistribuidorPago entDistribuidorPago, FenixDataClassesDataContext db)
        {
            try
            {
                db.DistribuidorPagos.InsertOnSubmit(entDistribuidorPago);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        /// <summary>
        /// Inserta un registro de relacion distribuidor - cliente
        /// </summary>
        /// <param name="entDistribuidorEmp">Entity -> {RFCD, RFCE, RazonSocial, EmailRecepcion, FechaModificacion}</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns>true insertado; false error</returns>
        public static bool InsertaRegistroDistribuidor(DistribuidorEmpresa entDistribuidorEmp, FenixDataClassesDataContext db)
        {
            try
            {
                // An identical distributor–client pair is taken as success without inserting
                // anything, so calling this twice does not duplicate the link.
                if (db.DistribuidorEmpresas.Any(r => r.RFCD == entDistribuidorEmp.RFCD && r.RFCE == entDistribuidorEmp.RFCE))
                {
                    return true;
                }
                else if (db.DistribuidorEmpresas.Any(r => r.RFCE == entDistribuidorEmp.RFCE))
                {
                    //En caso de que el cliente ya haya estado dado de alta con un distribuidor y vuelva
                    //a darse de alta con otro distribuidor, remueve el registro del distribuidor anterior
                    var DistEmpresa = db.DistribuidorEmpresas.Where(distEmp => distEmp.RFCE == entDistribuidorEmp.RFCE).Single();
                    // The old link is deleted and committed by its own SubmitChanges before the
                    // new insert, so the delete stays stored even if the insert below fails. A
                    // client linked to several distributors makes Single throw and nothing is
                    // changed.
                    db.DistribuidorEmpresas.DeleteOnSubmit(DistEmpresa);
                    db.SubmitChanges();
                }
                // Reached for a new client and after replacing an old link; either way the client
                // ends with one link, to entDistribuidorEmp.RFCD.
                db.DistribuidorEmpresas.InsertOnSubmit(entDistribuidorEmp);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        /// <summary>
        /// Obtiene el minimo de timbres comprados
        /// </summary>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns>Minimo de compra de timbres del paquetal vigente de Fenix</returns>
        public static int ObtieneMinTimbresDistribuidor(FenixDataClassesDataContext db)
        {
            try
            {
                // The minimum package size comes from the BASE, non‑premium catalog rows; with
                // none, Min throws and the catch returns 0 unless the handler rethrows.
                int minTimbres = db.CatPaquetes.Where(p => p.Distribuidor == "BASE" && p.EsPremium == false).Select(numTimbres => numTimbres.NumTimbres).Min();
                return minTimbres;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return 0;
            }
        }
        /// <summary>
        /// Obtiene el precio del paquete del distribuidor
        /// </summary>
        /// <param name="rfcDistribuidor">RFC del distribuidor</param>
        /// <param name="noTimbres">Numero de timbres comprado</param>
        /// <returns>Precio de los timbres comprdos</returns>
        public static decimal CotizaPaqueteDistribuidor(string rfcDistribuidor, int noTimbres, FenixDataClassesDataContext db)
        {
            try
            {
                // The unit price is the lowest PrecioTimbre among BASE non‑premium packages not
                // larger than the order. For example, with BASE packages of 100 at 3.00, 500 at
                // 2.00 and 1000 at 1.50, an order of 600 timbres can use the 100 and 500 tiers, so
                // it is priced at 2.00. An order smaller than every package makes Min throw and
                // the method returns zero unless the handler rethrows.
                decimal precioTimbre = db.CatPaquetes.Where(paquetes => paquetes.NumTimbres <= noTimbres && paquetes.Distribuidor == "BASE" && paquetes.EsPremium == false).Select(paquetes => paquetes.PrecioTimbre).Min();
                int comision = db.Distribuidores.Where(distribuidores => distribuidores.RFC == rfcDistribuidor).Select(distribuidores => distribuidores.Comision).Single();
                decimal totalSinDescuento = precioTimbre * noTimbres;

                // A Vigencia date already past drops the commission to zero; a null Vigencia keeps
                // it.
                DateTime? vigencia = db.Distribuidores.Where(d => d.RFC == rfcDistribuidor).Select(distribuidores => distribuidores.Vigencia).Single();
                if (vigencia.HasValue)
                    if (vigencia.Value < DateTime.Now)
                        comision = 0;

                // Comision is a whole percentage. Example: 600 timbres at 2.00 give 1200; Comision
                // 15 takes 180 off, returning 1020; an expired Vigencia returns the full 1200.
                decimal descuento = (totalSinDescuento * comision) / 100;
                decimal totalConDescuento = totalSinDescuento - descuento;
                return totalConDescuento;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return decimal.Zero;
            }
        }
        public static bool ActualizaPaquete(string idPaquete, string descripcion, decimal precioPaquete, decimal precioTimbre, FenixDataClassesDataContext db)
        {
            try
            {
                // Single throws when the id is missing, so a missing package ends in the catch and
                // yields false unless the handler rethrows. NumTimbres, EsPremium and Distribuidor
                // are not changed here.
                CatPaquete rowUpdate = db.CatPaquetes.Where(paquetes => paquetes.IDPaquete == idPaquete).Single();
                if (rowUpdate != null)
                {
                    rowUpdate.Descripcion = descripcion;
                    rowUpdate.PrecioTimbre = precioTimbre;
                    rowUpdate.PrecioPaquete = precioPaquete;
                    // Refresh keeps the three new values while reloading the rest, so the update
                    // is compared against the stored row.
                    db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, rowUpdate);
                    db.SubmitChanges();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static bool InsertaPaquete(CatPaquete entPaquete, FenixDataClassesDataContext db)
        {
            try
            {
                // No duplicate check here; ExistePaquete can tell beforehand whether IDPaquete is
                // taken.
                db.CatPaquetes.InsertOnSubmit(entPaquete);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static bool ExistePaquete(string idPaquete, FenixDataClassesDataContext db)
        {
            try
            {
                // Matches on IDPaquete across all distributors, BASE rows included.
                if (db.CatPaquetes.Any(p => p.IDPaquete == idPaquete))
                {
                    return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static IEnumerable ObtienePaquetesDistribuidor(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // The join drops packages whose Distribuidor has no row in Distribuidores, so BASE
                // rows are not listed for a distributor RFC. Results are ordered by package size
                // and materialised with ToList.
                var ListaPaquetes = (from paquetes in db.CatPaquetes
                                     join distribuidor in db.Distribuidores on paquetes.Distribuidor equals distribuidor.RFC
                                     where paquetes.Distribuidor == rfc
                                     orderby paquetes.NumTimbres
                                     select new
                                     {
                                         // Each row repeats the catalog fields and adds what the
                                         // package costs the distributor and what it earns on it;
                                         // both are computed in the database, per row.
                                         IDPaquete = paquetes.IDPaquete,
                                         Distribuidor = paquetes.Distribuidor,
                                         Descripcion = paquetes.Descripcion,
                                         NumTimbres = paquetes.NumTimbres,
                                         PrecioPaquete = paquetes.PrecioPaquete,
                                         PrecioTimbre = paquetes.PrecioTimbre,
                                         EsPremium = paquetes.EsPremium,
                                         FechaModificacion = paquetes.FechaModificacion,

                                         //Mi precio real
                                         CostoSocioDeNegocio = (
                                                    (from paq2 in db.CatPaquetes
                                                     where
                                                         paq2.NumTimbres <= paquetes.NumTimbres
                                                         && paq2.Distribuidor == "BASE"
                                                         && paq2.EsPremium == paquetes.EsPremium
                                                     select paq2.PrecioTimbre).Min()
                                                ) * paquetes.NumTimbres

                                                    - (((
                                                    (from paq2 in db.CatPaquetes
                                                     where
                                                         paq2.NumTimbres <= paquetes.NumTimbres
                                                         && paq2.Distribuidor == "BASE"
                                                         && paq2.EsPremium == paquetes.EsPremium
                                                     select paq2.PrecioTimbre).Min()
                                                ) * paquetes.NumTimbres
                                                ) *  (
                                                    distribuidor.IdMembresia != null
                                                         ? (  distribuidor.Vigencia > DateTime.Now ? distribuidor.Comision : 0)
                                                         : distribuidor.Comision
                                                    ) / 100),

                                         //Mi ganancia
                                         GananciaSocioDeNegocio = paquetes.PrecioPaquete - (
                                                    (
                                                    (from paq2 in db.CatPaquetes
                                                     where
                                                         paq2.NumTimbres <= paquetes.NumTimbres
                                                         && paq2.Distribuidor == "BASE"
                                                         && paq2.EsPremium == paquetes.EsPremium
                                                     select paq2.PrecioTimbre).Min()
                                                ) * paquetes.NumTimbres
                                                
													- (((
                                                    (from paq2 in db.CatPaquetes
                                                     where
                                                         paq2.NumTimbres <= paquetes.NumTimbres
                                                         && paq2.Distribuidor == "BASE"
                                                         && paq2.EsPremium == paquetes.EsPremium
                                                     select paq2.PrecioTimbre).Min()
                                                ) * paquetes.NumTimbres
												) *  (
                                                    distribuidor.IdMembresia != null
                                                         ? (  distribuidor.Vigencia > DateTime.Now ? distribuidor.Comision : 0)
                                                         : distribuidor.Comision
                                                    ) / 100))
                                     }).ToList();

                return ListaPaquetes;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        /// <summary>
        /// Actualiza los datos de una cuenta de distribuidor, contrasena, etc.
        /// </summary>
        /// <param name="entDistribuidor">Entity -> {Distribuidores}</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns>true - actualizado; false - error</returns>
        public static bool ActualizaCuentaDistribuidor(Core.DAL.Distribuidores entDistribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                // The entity is expected to be one tracked by db, such as the result of
                // ObtieneDistribuidor with the same context; Refresh keeps the caller's edits and
                // SubmitChanges writes them.
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, entDistribuidor);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        /// <summary>
        /// Obtiene el distribuidor a partir de su rfc
        /// </summary>
        /// <param name="rfc">RFC del distribuidor</param>
        /// <param name="db">Objeto del Datadase Context</param>
        /// <returns></returns>
        public static Core.DAL.Distribuidores ObtieneDistribuidor(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // Unlike the other lookups this catch does not call the handler: no match, several
                // matches or any other error all give null.
                var rowDistribuidor = db.Distribuidores.Where(distribuidores => distribuidores.RFC == rfc).Single();
                return rowDistribuidor;
            }
            catch
            {
                return null;
            }
        }
        public static string ObtieneRFCDistribuidor(string username, FenixDataClassesDataContext db)
        {
            try
            {
                // Usuario is expected to match exactly one distributor; no match or a duplicate
                // user name throws into the catch, which returns null unless the handler rethrows.
                String RFCDistribuidor = db.Distribuidores.Where(distribuidores => distribuidores.Usuario == username)
                                                           .Select(distribuidores => distribuidores.RFC).Single();
                return RFCDistribuidor;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        public static bool ValidaPasswordDistribuidor(string username, string password, FenixDataClassesDataContext db)
        {
            try
            {
                // The stored Password is compared by exact, case-sensitive string equality with
                // the value given.
                String passDistribuidor = db.Distribuidores.Where(distribuidores => distribuidores.Usuario == username)
                                                           .Select(distribuidores => distribuidores.Password).Single();
                if (password.Equals(passDistribuidor))
                {
                    return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static bool ExisteDistribuidor(string username, FenixDataClassesDataContext db)
        {
            try
            {
                // Matches on user name, not RFC; InsertaDistribuidor checks RFC instead.
                if (db.Distribuidores.Any(d => d.Usuario == username))
                {
                    return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static bool InsertaDistribuidor(Core.DAL.Distribuidores entDistribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                // An RFC already present returns false and inserts nothing; a user name is not
                // checked here.
                if (!db.Distribuidores.Any(d => d.RFC == entDistribuidor.RFC))
                {
                    db.Distribuidores.InsertOnSubmit(entDistribuidor);
                    db.SubmitChanges();
                    return true;
                }
                return false;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static Core.DAL.Registro TraeDatosCliente(string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // SingleOrDefault returns null when the client has no Registro row and throws only
                // when it has more than one.
                var registros = db.Registros.Where(registros => registros.RFC == rfc).SingleOrDefault();
                return registros;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        /// <summary>
        /// No try/catch here: every error reaches the caller, and nothing is stored unless the
        /// final SubmitChanges succeeds.
        /// </summary>
        public static int AsignaTimbres(string rfc, int numTimbres, FenixDataClassesDataContext db)
        {
            DateTime fechaModificacion = DateTime.Now;

            // Every assignment adds a history row with its own one-year expiry, whatever happens
            // to the balance below.
            HistoricoCompraTimbre historial = new HistoricoCompraTimbre();
            historial.RFC = rfc;
            historial.Timbre = numTimbres;
            historial.FechaExpiracion = fechaModificacion.AddYears(1);
            historial.FechaModificacion = fechaModificacion;

            db.HistoricoCompraTimbres.InsertOnSubmit(historial);

            EmpresaTimbre empresaTimbre = db.EmpresaTimbres.Where(empT => empT.RFC == rfc).SingleOrDefault();
            bool esNuevo = empresaTimbre == null;
            // A client without an EmpresaTimbre row gets a new one queued for insert in the same
            // SubmitChanges as the history row.
            if (esNuevo)
            {
                empresaTimbre = new EmpresaTimbre();
                empresaTimbre.RFC = rfc;
                db.EmpresaTimbres.InsertOnSubmit(empresaTimbre);
            }

            // Unexpired balances accumulate, expired ones are replaced. Example: 40 timbres
            // expiring next month plus 100 gives 140; if they expired yesterday the balance
            // becomes 100. A new row has no earlier expiry later than now, so it takes the else
            // branch and starts at numTimbres.
            if (empresaTimbre.FechaExpiracion > fechaModificacion)
            {
                empresaTimbre.TimbresDisponibles = empresaTimbre.TimbresDisponibles + numTimbres;
            }
            else
            {
                empresaTimbre.TimbresDisponibles = numTimbres;
            }
            
            // Any purchase pushes the whole balance's expiry to one year from now, including
            // timbres bought earlier.
            empresaTimbre.FechaExpiracion = fechaModificacion.AddYears(1);
            empresaTimbre.FechaModificacion = fechaModificacion;
            // Refresh is used only for an existing row; a new row has no stored row to reload.
            if (!esNuevo)
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, empresaTimbre);

            db.SubmitChanges();

            // Returns the balance as just stored.
            return empresaTimbre.TimbresDisponibles;
        }
        public static bool ActualizaEstatusRenovacion(string rfcD, string rfcC, int idRenovacion, FenixDataClassesDataContext db)
        {
            DistribuidorRenovacione objactualizarstatusrenovacion = new DistribuidorRenovacione();

            // No try/catch: a renewal not found, or found twice, throws straight to the caller.
            // Estatus is always set to true, and FechaModificacion to now, unlike
            // CambiaEstatusRenovacion.
            objactualizarstatusrenovacion = db.DistribuidorRenovaciones.Where(distrib => distrib.RFCD == rfcD && distrib.RFCE == rfcC && distrib.IdRenovacion == idRenovacion).Single();
            objactualizarstatusrenovacion.Estatus = true;
            objactualizarstatusrenovacion.FechaModificacion = DateTime.Now;
            db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, objactualizarstatusrenovacion);
            db.SubmitChanges();

            return true;
        }

        public static int BuscaPaquete(string distribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                // Smallest non-premium package size offered under the given Distribuidor value;
                // with none, Min throws and the catch returns 0 unless the handler rethrows.
                IQueryable<int> QPaquete = (from catpaq in db.CatPaquetes
                                            where catpaq.Distribuidor == distribuidor && catpaq.EsPremium == false
                                            select catpaq.NumTimbres);

                int numpaquete = QPaquete.Min();

                return numpaquete;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return 0;
            }
        }

        public static Core.DAL.Distribuidores ObtenUsuarioDistribuidor(string username, FenixDataClassesDataContext db)
        {
            try
            {
                Core.DAL.Distribuidores objdistribuidor = new Core.DAL.Distribuidores();
                // Single needs exactly one distributor with this user name; otherwise the catch
                // returns null unless the handler rethrows.
                objdistribuidor = db.Distribuidores.Where(usuario => usuario.Usuario == username).Single();
                return objdistribuidor;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        public static bool CambiaContrasenaDistribuidor(string username, string nvaContrasena, FenixDataClassesDataContext db)
        {
            try
            {
                Core.DAL.Distribuidores rowDistribuidor = new Core.DAL.Distribuidores();
                rowDistribuidor = db.Distribuidores.Where(distribuidor => distribuidor.Usuario == username).Single();
                // A new password equal to the current one returns false and writes nothing;
                // otherwise the password and FechaModificacion are updated.
                if (rowDistribuidor.Password.Equals(nvaContrasena))
                    return false;
                rowDistribuidor.Password = nvaContrasena;
                rowDistribuidor.FechaModificacion = DateTime.Now;
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, rowDistribuidor);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static bool RemueveRegistro(string RFC, FenixDataClassesDataContext db)
        {
            try
            {
                // Both rows are looked up before anything is deleted, and both deletes go in one
                // SubmitChanges, so if either lookup finds no row or several, neither row is
                // removed.
                Core.DAL.Registro eRegistro = db.Registros.Where(registro => registro.RFC == RFC).Single();
                DistribuidorEmpresa eDistEmpresa = db.DistribuidorEmpresas.Where(distribuidor => distribuidor.RFCE == RFC).Single();
                db.Registros.DeleteOnSubmit(eRegistro);
                db.DistribuidorEmpresas.DeleteOnSubmit(eDistEmpresa);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static DistribuidorRenovacione BuscaRenovacion(int id, FenixDataClassesDataContext db)
        {
            try
            {
                // Looks up by id alone, with no distributor or client filter.
                DistribuidorRenovacione eDistRenov = db.DistribuidorRenovaciones.Where(distrenov => distrenov.IdRenovacion == id).Single();
                return eDistRenov;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        public static bool RemueveRenovacion(DistribuidorRenovacione dr, FenixDataClassesDataContext db)
        {
            try
            {
                // The renewal is expected to be tracked by db, such as one returned by
                // BuscaRenovacion with the same context; one that db does not track makes
                // DeleteOnSubmit throw.
                db.DistribuidorRenovaciones.DeleteOnSubmit(dr);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static bool RemuevePaquete(string idpaquete, FenixDataClassesDataContext db)
        {
            try
            {
                // Single makes a missing id end in the catch; the delete and its SubmitChanges do
                // not check EmpresaPaquetes, which BuscaEmpresaPaquete can do.
                CatPaquete ePaquete = db.CatPaquetes.Where(catpaquete => catpaquete.IDPaquete == idpaquete).Single();
                db.CatPaquetes.DeleteOnSubmit(ePaquete);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static bool BuscaEmpresaPaquete(string idPaquete, FenixDataClassesDataContext db)
        {
            try
            {
                // True when any EmpresaPaquetes row points at the package.
                var registro = db.EmpresaPaquetes.Any(e => e.IDPaquete == idPaquete);
                return registro;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        public static Core.DAL.Distribuidores ConfirmaContrasena(string contrasena, string rfc, FenixDataClassesDataContext db)
        {
            try
            {
                // Returns the distributor when the password matches exactly, null on mismatch; a
                // missing RFC throws into the catch.
                Core.DAL.Distribuidores disruser = db.Distribuidores.Where(distribuidor => distribuidor.RFC == rfc).Single();
                if (disruser.Password == contrasena)
                {
                    return disruser;
                }
                else
                    return null;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        public static bool CambiaContrasena(string contrasena, Core.DAL.Distribuidores dis, FenixDataClassesDataContext db)
        {
            try
            {
                // Only dis.RFC is used; the row is reloaded from db, so other edits made on dis
                // are not saved. FechaModificacion is not touched, unlike
                // CambiaContrasenaDistribuidor.
                Core.DAL.Distribuidores disr = db.Distribuidores.Where(distribuidor => distribuidor.RFC == dis.RFC).Single();
                disr.Password = contrasena;
                db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, disr);
                db.SubmitChanges();
                return true;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return false;
            }
        }
        /// <summary>
        /// Obtiene las renovaciones (compras de timbres) de los clientes del distribuidor, la mas reciente primero
        /// </summary>
        /// <param name="rfcDistribuidor">RFC del distribuidor</param>
        /// <param name="db">Objeto del Datadase Context</param>
        public static IEnumerable ObtieneRenovacionesDistribuidor(string rfcDistribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                // The join drops renewals whose client has no Empresa row; results are
                // materialised with ToList, newest first.
                var renovaciones = (from renovacion in db.DistribuidorRenovaciones
                                    join empresas in db.Empresas on renovacion.RFCE equals empresas.RFC
                                    orderby renovacion.FechaModificacion descending
                                    where renovacion.RFCD == rfcDistribuidor
                                    select new { IdRenovacion = renovacion.IdRenovacion, RFC = renovacion.RFCE, RazonSocial = empresas.RazonSocial, Timbres = renovacion.NoTimbres, Estatus = renovacion.Estatus, Fecha = renovacion.FechaModificacion }).ToList();
                return renovaciones;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        /// <summary>
        /// Cuenta los clientes activos del distribuidor con los mismos filtros que ObtieneActivosDistribuidor, sin paginar
        /// </summary>
        public static int ObtieneActivosDistribuidorCount(string rfcDistribuidor, string rfc, string razonSocial, int skip, int take, FenixDataClassesDataContext db)
        {
            try
            {
                // The same skip and take are passed only to choose filtered or unfiltered mode,
                // and Count runs over the unpaged query. Example: skip 20, take 10 counts every
                // filtered client, not the ten on that page.
                return ActivosDistribuidor(rfcDistribuidor, rfc, razonSocial, skip, take, db).Count();
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return 0;
            }
        }
        /// <summary>
        /// Obtiene los clientes activos del distribuidor. skip y take en 0 regresan todos sin filtros; en otro caso
        /// se filtra por rfc y razon social (un filtro vacio no filtra) y se pagina.
        /// </summary>
        public static IEnumerable ObtieneActivosDistribuidor(string rfcDistribuidor, string rfc, string razonSocial, int skip, int take, FenixDataClassesDataContext db)
        {
            try
            {
                // Only RFC and RazonSocial are projected, in RFC order.
                var activos = ActivosDistribuidor(rfcDistribuidor, rfc, razonSocial, skip, take, db).Select(empresas => new { RFC = empresas.RFC, RazonSocial = empresas.RazonSocial });
                // skip 0 with take 0 returns the whole unfiltered list. Any other pair pages the
                // filtered list: skip 20, take 10 gives rows 21 to 30, and take 0 with a nonzero
                // skip gives an empty list.
                if (skip == 0 && take == 0)
                    return activos.ToList();
                return activos.Skip(skip).Take(take).ToList();
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
        private static IQueryable<Core.DAL.Empresa> ActivosDistribuidor(string rfcDistribuidor, string rfc, string razonSocial, int skip, int take, FenixDataClassesDataContext db)
        {
            // filtra is false only when skip and take are both zero; then rfc and razonSocial are
            // ignored entirely.
            bool filtra = !(skip == 0 && take == 0);
            // An empty filter compares the column with itself, which leaves it as no filter; a
            // non-empty one must match exactly, not partially. Only links to Empresa rows with
            // EsUsuario true are returned, and the link's Estatus is not checked.
            return (from distribuidorEmp in db.DistribuidorEmpresas
                    join empresas in db.Empresas on distribuidorEmp.RFCE equals empresas.RFC
                    orderby empresas.RFC
                    where distribuidorEmp.RFCD == rfcDistribuidor && empresas.EsUsuario == true
                          && (!filtra || empresas.RFC == (rfc != "" ? rfc : empresas.RFC))
                          && (!filtra || empresas.RazonSocial == (razonSocial != "" ? razonSocial : empresas.RazonSocial))
                    select empresas);
        }
        /// <summary>
        /// Obtiene los registros de clientes del distribuidor que aun no se activan
        /// </summary>
        /// <param name="rfcDistribuidor">RFC del distribuidor</param>
        /// <param name="db">Objeto del Datadase Context</param>
        public static IEnumerable ObtieneRegistrosDistribuidor(string rfcDistribuidor, FenixDataClassesDataContext db)
        {
            try
            {
                // Only links still at Estatus false are listed, joined with their Registro rows
                // and sorted newest registration first; ToList runs the query before returning.
                var registros = (from distribuidorEmp in db.DistribuidorEmpresas
                                 join registro in db.Registros on distribuidorEmp.RFCE equals registro.RFC
                                 orderby registro.FechaModificacion descending
                                 where distribuidorEmp.RFCD == rfcDistribuidor && distribuidorEmp.Estatus == false
                                 select new { RFC = registro.RFC, RazonSocial = registro.RazonSocial, Usuario = registro.Usuario, Email = registro.Email, Paquete = registro.IdPaquete, Fecha = registro.FechaModificacion }).ToList();
                return registros;
            }
            catch (Exception exc)
            {
                if(ExceptionHandlers.DataAccessExceptionHandler.HandleException(ref exc))
                    throw;
                return null;
            }
        }
    }
}
