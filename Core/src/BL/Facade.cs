/*
 * Gives callers one object for the business and data-access operations behind electronic
 * invoicing: invoices, drafts, withholdings, payroll employees, received vouchers, distributors,
 * companies, branches, taxes, clients, products, users, stamp packages and transport catalogs. The
 * constructor takes one connection string and builds two data contexts on it: fnContext over
 * Core.DAL types and fnContext33 over Core.DAL33 types. Nearly every method is a pass-through. It
 * adds one of these contexts to its arguments, sometimes reordering them, and returns the callee's
 * result unchanged. The contexts are shared by every call on an instance until Clean replaces
 * them, and Dispose releases them. A few members do their own work: a regex check, a permission
 * query over an XML string, an HTTP availability probe, and report methods that build a report
 * object per call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Linq;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;

using Core.DAL;


namespace Core.BL
{
    /// <summary>
    /// Clase Facade para operaciones de base de datos
    /// </summary>
    public class Facade
    {

        /// <summary>
        /// Context for the Core.DAL entity types. It is public and can be reassigned. Every
        /// pass-through reads this field when it is called, so after Clean or a direct assignment,
        /// later calls use the new object.
        /// </summary>
        public Core.DAL.FenixDataClassesDataContext fnContext;
        /// <summary>
        /// Counterpart context for the Core.DAL33 types, built from the same connection string.
        /// Methods suffixed 33 or 40, the client-verification methods, the pending-cancellation
        /// queue and the SAT catalog readers go through this one.
        /// </summary>
        public Core.DAL33.Fenix33DataClassesDataContext fnContext33;

        /// <summary>
        /// Kept so that Clean can rebuild both contexts. Changing it after construction has no
        /// effect on the live contexts; it only takes effect at the next Clean.
        /// </summary>
        public string CadenaConexion { get; set; }

        /// <summary>
        /// Constructor del objeto Facade
        /// </summary>
        /// <param name="cadenaConexion"></param>
        public Facade(string cadenaConexion)
        {
            // Stored before the contexts are built, so a later Clean reuses exactly this string.
            this.CadenaConexion = cadenaConexion;

            // Both contexts receive the same string, so the Core.DAL and Core.DAL33 models work
            // against the same database.
            this.fnContext = new Core.DAL.FenixDataClassesDataContext(cadenaConexion);
            // From here on, every method that takes no connection argument of its own reaches the
            // database through one of these two objects, until Clean swaps them.
            this.fnContext33 = new Core.DAL33.Fenix33DataClassesDataContext(cadenaConexion);
        }
        /// <summary>
        /// Re-crea lo contextos de datos para operaciones con la tabla modelo
        /// </summary>
        public void Clean()
        {
            // Entities loaded earlier stay attached to the replaced contexts. Changes made to them
            // afterwards are therefore not submitted through the new contexts, so reload anything
            // you intend to modify.
            fnContext = new Core.DAL.FenixDataClassesDataContext(CadenaConexion);
            // Both contexts are replaced together, so they stay on the same CadenaConexion even if
            // the property was changed before this call.
            fnContext33 = new Core.DAL33.Fenix33DataClassesDataContext(CadenaConexion);
        }
        /// <summary>
        /// Destructor Dispose del objeto Facade
        /// </summary>
        public void Dispose()
        {
            // The contexts are disposed in place, not replaced. Calls that reach them afterwards
            // throw ObjectDisposedException, until Clean installs fresh ones and makes the Facade
            // usable again.
            fnContext.Dispose();
            // Static members, and methods that take their own connection string or no context at
            // all, keep working after Dispose because they never touch these fields.
            fnContext33.Dispose();
        }

        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Retenciones.CancelaRetencion
        /// </summary>
        public bool CancelaRetencion(string folioGUID)
        {
            // Whether the withholding identified by folioGUID is cancelled is decided inside
            // Retenciones.CancelaRetencion on fnContext. Its bool comes back unchanged.
            return Core.BL.BE.Retenciones.CancelaRetencion(folioGUID, fnContext);
        }

        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Retenciones.ObtieneRetencionXML
        /// </summary>
        public XElement ObtieneRetencionXML(string rfc, string uuid)
        {
            // The XML is looked up by emitter rfc and uuid through fnContext, and returned as the
            // XElement produced by Retenciones.
            return Core.BL.BE.Retenciones.ObtieneRetencionXML(rfc, uuid, fnContext);
        }
        /*XML Descripcion de ObtieneRetencionOBVOTIX*/
        public Core.DAL.RETENCIONES.Report.Retenciones ObtieneRetencionOBVOTIX(string rfc, string uuid)
        {
            // Despite this method's name, the call goes to Retenciones.ObtieneRetencionDGMC. It
            // returns that method's report-model object for the rfc and uuid pair.
            return Core.BL.BE.Retenciones.ObtieneRetencionDGMC(rfc, uuid, fnContext);
        }
        /// <summary>
        /// Takes the same ten arguments, in the same order, as ObtieneRetenciones. A paged grid can
        /// send one argument set to both to get the total and the page.
        /// </summary>
        public int ObtieneRetencionesCount(string rfc, short idSucursal, int skip, int take, string rfcRegId, string razonSocial, string montoOp, string tipoRet, string estatus, string uuid)
        {
            return Core.BL.BE.Retenciones.ObtieneRetencionesCount(rfc, idSucursal, skip, take, rfcRegId, razonSocial, montoOp, tipoRet, estatus, uuid, fnContext);
        }
        /// <summary>
        /// Returns a non-generic IEnumerable, so callers bind or cast the rows without a
        /// compile-time element type.
        /// </summary>
        public IEnumerable ObtieneRetenciones(string rfc, short idSucursal, int skip, int take, string rfcRegId, string razonSocial, string montoOp, string tipoRet, string estatus, string uuid)
        {
            return Core.BL.BE.Retenciones.ObtieneRetenciones(rfc, idSucursal, skip, take, rfcRegId, razonSocial, montoOp, tipoRet, estatus, uuid, fnContext);
        }
        /// <summary>
        /// The entity carries all its own keys. It is stored through the shared fnContext, so later
        /// calls on this Facade work against the same context instance.
        /// </summary>
        public bool InsertaRetencion(RetencionEmision entRetencionEmision)
        {
            return Core.BL.BE.Retenciones.InsertaRetencion(entRetencionEmision, fnContext);
        }

        /*XML Descripcion de Borradores*/
        public bool EliminaBorrador(string rfc, short idSucursal, string idBorrador)
        {
            // A draft is identified by emitter rfc, short branch id and string draft id. All three
            // are forwarded unchanged with fnContext.
            return Core.BL.BE.Borradores.EliminaBorrador(rfc, idSucursal, idBorrador, fnContext);
        }
        /// <summary>
        /// Count partner of ObtieneBorradores. Both take paging values first, then the draft id,
        /// business name and client rfc filters.
        /// </summary>
        public int ObtieneBorradoresCount(string rfc, short idSucursal, int skip, int take, string idBorrador, string razonSocial, string rfccp)
        {
            return Core.BL.BE.Borradores.ObtieneBorradoresCount(rfc, idSucursal, skip, take, idBorrador, razonSocial, rfccp, fnContext);
        }
        /// <summary>
        /// Returns the List&lt;string&gt; of draft ids built by Borradores for one emitter and
        /// branch.
        /// </summary>
        public List<string> ObtieneIdsBorradores(string rfc, short idSucursal)
        {
            return Core.BL.BE.Borradores.ObtieneIdsBorradores(rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// Paged listing. Give it the same arguments as ObtieneBorradoresCount so the count and the
        /// page describe the same filter.
        /// </summary>
        public IEnumerable ObtieneBorradores(string rfc, short idSucursal, int skip, int take, string idBorrador, string razonSocial, string rfccp)
        {
            return Core.BL.BE.Borradores.ObtieneBorradores(rfc, idSucursal, skip, take, idBorrador, razonSocial, rfccp, fnContext);
        }
        /// <summary>
        /// Here, and in ObtieneBorrador and ExisteBorrador, the branch id is a long, while the
        /// other draft methods take a short; a short argument widens implicitly.
        /// </summary>
        public Core.DAL.CFDI.Report.Comprobante ObtienePreFacturaBorrador(string rfc, long idSucursal, string idBorrador)
        {
            return Core.BL.BE.Borradores.ObtienePreFacturaBorrador(rfc, idSucursal, idBorrador, fnContext);
        }
        /// <summary>
        /// Returns the stored draft as a string, looked up by the same three keys as the
        /// pre-invoice above.
        /// </summary>
        public string ObtieneBorrador(string rfc, long idSucursal, string idBorrador)
        {
            return Core.BL.BE.Borradores.ObtieneBorrador(rfc, idSucursal, idBorrador, fnContext);
        }
        /// <summary>
        /// Existence check by the same three keys as ObtieneBorrador. Use it before reading a draft
        /// or inserting one.
        /// </summary>
        public bool ExisteBorrador(string rfc, long idSucursal, string idBorrador)
        {
            return Core.BL.BE.Borradores.ExisteBorrador(rfc, idSucursal, idBorrador, fnContext);
        }
        /// <summary>
        /// The branch and draft keys travel inside the SucursalBorradore entity rather than as
        /// separate arguments.
        /// </summary>
        public bool InsertaBorrador(SucursalBorradore entBorrador)
        {
            return Core.BL.BE.Borradores.InsertaBorrador(entBorrador, fnContext);
        }
        /*XML Descripcion de Borradores*/

        /*XML Descripcion de Nominas*/
        public SucursalEmpleados ObtieneEmpleado(string rfc, short idSucursal, string rfce)
        {
            // Looks up one employee of an emitter's branch by the employee's own rfc, through
            // Nominas on fnContext.
            return Core.BL.BE.Nominas.ObtieneEmpleado(rfc, idSucursal, rfce, fnContext);
        }
        /// <summary>
        /// Typed variant of ObtieneEmpleados: it returns SucursalEmpleados entities rather than an
        /// untyped sequence.
        /// </summary>
        public IEnumerable<SucursalEmpleados> ObtieneEmpleadosEnt(string rfc, short idSucursal)
        {
            return Core.BL.BE.Nominas.ObtieneEmpleadosEnt(rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// Deletes by emitter rfc, short branch id and employee rfc. ExisteEmpleado takes the same
        /// three keys in the same order.
        /// </summary>
        public bool EliminaEmpleado(string rfc, short idSucursal, string rfcEmpleado)
        {
            return Core.BL.BE.Nominas.EliminaEmpleado(rfc, idSucursal, rfcEmpleado, fnContext);
        }
        public bool ExisteEmpleado(string rfc, short idSucursal, string rfcEmpleado)
        {
            return Core.BL.BE.Nominas.ExisteEmpleado(rfc, idSucursal, rfcEmpleado, fnContext);
        }
        /// <summary>
        /// One entry point handles both insert and update. The entity supplies its own rfc and
        /// branch keys, and the work happens in Nominas.InsertaActualizaEmpleado on fnContext.
        /// </summary>
        public bool InsertaActualizaEmpleado(SucursalEmpleados entEmpleado)
        {
            return Core.BL.BE.Nominas.InsertaActualizaEmpleado(entEmpleado, fnContext);
        }
        /// <summary>
        /// Untyped listing of the branch's employees, for data binding where the element type is
        /// not needed.
        /// </summary>
        public IEnumerable ObtieneEmpleados(string rfc, short idSucursal)
        {
            return Core.BL.BE.Nominas.ObtieneEmpleados(rfc, idSucursal, fnContext);
        }
        /*XML Descripcion de Nominas*/

        /*XML Descripcion de Recepcion*/

        public bool ExisteCorreoRecepcion(string correo)
        {
            // Checks a reception mail address through Recepcion with fnContext; no rfc or branch
            // is needed.
            return Core.BL.BE.Recepcion.ExisteCorreoRecepcion(correo, fnContext);
        }
        /// <summary>
        /// No data context from this Facade is passed. Recepcion.ValidaComprobante receives only
        /// the bytes, the SAT connection string, the XSLT path and the XSD paths.
        /// </summary>
        public ResultadoValidacion ValidaComprobante(byte[] comprobanteAsBytes, string SATConnection, string xsltPath, string[] xsdPaths)
        {
            return Core.BL.BE.Recepcion.ValidaComprobante(comprobanteAsBytes, SATConnection, xsltPath, xsdPaths);
        }
        
        /// <summary>
        /// Like ValidaComprobante, this gets no context from the Facade. The optional rfc, branch
        /// (0 by default), message id, subject and message are forwarded as given, nulls included.
        /// </summary>
        public Core.DAL.Recepcion ProcesaArchivoRecepcion(byte[] comprobanteAsBytes, string satConnection, string xsltPath, string[] xsdPaths, string rfc = null, short idSucursal = 0,
                                                 string idMensaje = null, string asunto = null, string mensaje = null)
        {
            return Core.BL.BE.Recepcion.ProcesaArchivoRecepcion(comprobanteAsBytes, satConnection, xsltPath, xsdPaths, rfc, idSucursal, idMensaje, asunto, mensaje);
        }
        /// <summary>
        /// Uses the connectionString argument instead of CadenaConexion. The folio check therefore
        /// runs against whatever database the caller names, not necessarily the one the contexts
        /// use.
        /// </summary>
        public string ValidaFolioComprobante(string connectionString, string rfc, string serie, string noAprobacion, string anoAprobacion, string folio)
        {
            return Core.BL.BE.Recepcion.ValidaFolioComprobante(connectionString, rfc, serie, noAprobacion, anoAprobacion, folio);
        }
        /// <summary>
        /// One received voucher is identified by rfc, short branch id, message id and long
        /// reception id. This method and the next four take that set in the same order.
        /// </summary>
        public bool RegistraPagoRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion)
        {
            return Core.BL.BE.Recepcion.RegistraPagoRecepcion(rfc, idSucursal, idMensaje, idRecepcion, fnContext);
        }
        /// <summary>
        /// Deletes the reception identified by the same four keys as RegistraPagoRecepcion.
        /// </summary>
        public bool EliminaRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion)
        {
            return Core.BL.BE.Recepcion.EliminaRecepcion(rfc, idSucursal, idMensaje, idRecepcion, fnContext);
        }
        /// <summary>
        /// Returns the stored XML for the four-key reception as an XElement.
        /// </summary>
        public XElement ObtieneXmlRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion)
        {
            return Core.BL.BE.Recepcion.ObtieneXmlRecepcion(rfc, idSucursal, idMensaje, idRecepcion, fnContext);
        }
        /// <summary>
        /// Returns the PDF as a byte array for the same four-key reception.
        /// </summary>
        public byte[] ObtienePdfRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion)
        {
            return Core.BL.BE.Recepcion.ObtienePdfRecepcion(rfc, idSucursal, idMensaje, idRecepcion, fnContext);
        }
        /// <summary>
        /// Returns the raw stored file bytes for the same four-key reception.
        /// </summary>
        public byte[] ObtieneArchivoRecepcion(string rfc, short idSucursal, string idMensaje, long idRecepcion)
        {
            return Core.BL.BE.Recepcion.ObtieneArchivoRecepcion(rfc, idSucursal, idMensaje, idRecepcion, fnContext);
        }

        /// <summary>
        /// Untyped listing of received vouchers for one emitter and branch.
        /// </summary>
        public IEnumerable ObtieneComprobantesRecepcion(string rfc, short idSucursal)
        {
            return Core.BL.BE.Recepcion.ObtieneComprobantesRecepcion(rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// Takes a Core.DAL.Recepcion, the same type ProcesaArchivoRecepcion returns, so that
        /// method's result can be passed straight in.
        /// </summary>
        public bool InsertaRecepcion(Core.DAL.Recepcion entRecepcion)
        {
            return Core.BL.BE.Recepcion.InsertaRecepcion(entRecepcion, fnContext);
        }
        
        /// <summary>
        /// Looks up by a single string id, unlike the four-key reception methods above.
        /// </summary>
        public bool ExisteRecepcion(string id)
        {
            return Core.BL.BE.Recepcion.ExisteRecepcion(id, fnContext);
        }
        /*XML Descripcion de Recepcion*/

        /*XML Descripcion de Distribuidor*/
        public void RemueveRelacionClienteDistribuidor(string rfcCliente)
        {
            // Returns nothing, so success is known only from the absence of an exception.
            Core.BL.BE.Distribuidores.RemueveRelacionClienteDistribuidor(rfcCliente, fnContext);
        }
        /// <summary>
        /// Checks the pair distributor rfc and company rfc, in that order, through Distribuidores
        /// on fnContext.
        /// </summary>
        public bool YaExisteRegistro(string rfcDistribuidor, string rfcEmpresa)
        {
            return Core.BL.BE.Distribuidores.YaExisteRegistro(rfcDistribuidor, rfcEmpresa, fnContext);
        }
        /// <summary>
        /// Takes the same distributor-then-company pair as YaExisteRegistro, but forwards to the
        /// separate YaExisteRenovacion check.
        /// </summary>
        public bool YaExisteRenovacion(string rfcDistribuidor, string rfcEmpresa)
        {
            return Core.BL.BE.Distribuidores.YaExisteRenovacion(rfcDistribuidor, rfcEmpresa, fnContext);
        }
        /// <summary>
        /// Takes only the distributor rfc; the value written is chosen inside
        /// Distribuidores.ActualizaFechaCorte.
        /// </summary>
        public bool ActualizaFechaCorte(string rfcDistribuidor)
        {
            return Core.BL.BE.Distribuidores.ActualizaFechaCorte(rfcDistribuidor, fnContext);
        }

        /// <summary>
        /// Takes a DistribuidorPago entity. GuardaSolicitudActivacionDistribuidor below takes the
        /// same type but calls a different Distribuidores method.
        /// </summary>
        public bool InsertaPagoDistribuidor(DistribuidorPago entDistribuidorPago)
        {
            return Core.BL.BE.Distribuidores.InsertaPagoDistribuidor(entDistribuidorPago, fnContext);
        }
        /// <summary>
        /// Maps a client rfc to its distributor's rfc string.
        /// </summary>
        public string ObtenRFCDistribuidor(string rfcCliente)
        {
            return Core.BL.BE.Distribuidores.ObtenRFCDistribuidor(rfcCliente, fnContext);
        }
        /// <summary>
        /// Untyped listing by distributor rfc. ObtienePaquetesDistribuidor further down is a
        /// separate Distribuidores method.
        /// </summary>
        public IEnumerable ObtienePaquetesDist(string rfcDistribuidor)
        {
            return Core.BL.BE.Distribuidores.ObtienePaquetesDist(rfcDistribuidor, fnContext);
        }
        /// <summary>
        /// Returns the decimal that Distribuidores computes for this rfc.
        /// ObtieneTotalDeudasDistribuidor is its counterpart for debts.
        /// </summary>
        public decimal ObtieneTotalAbonosDistribuidor(string rfc)
        {
            return Core.BL.BE.Distribuidores.ObtieneTotalAbonosDistribuidor(rfc, fnContext);
        }
        /// <summary>
        /// Decimal total of debts for the rfc, computed in Distribuidores.
        /// </summary>
        public decimal ObtieneTotalDeudasDistribuidor(string rfc)
        {
            return Core.BL.BE.Distribuidores.ObtieneTotalDeudasDistribuidor(rfc, fnContext);
        }
        /// <summary>
        /// Untyped listing of the distributor's abonos rows.
        /// </summary>
        public IEnumerable ObtieneAbonosDistribuidor(string rfcDistribuidor)
        {
            return Core.BL.BE.Distribuidores.ObtieneAbonosDistribuidor(rfcDistribuidor, fnContext);
        }
        /// <summary>
        /// Untyped listing of the distributor's debt rows.
        /// </summary>
        public IEnumerable ObtieneDeudaDistribuidor(string rfcDistribuidor)
        {
            return Core.BL.BE.Distribuidores.ObtieneDeudaDistribuidor(rfcDistribuidor, fnContext);
        }
        /// <summary>
        /// Image helper placed among the distributor methods. It passes no context, and the stream
        /// goes straight to ConfigurationSite.CreaImagenWeb, which produces the bytes.
        /// </summary>
        public byte[] CreaImagenWeb(Stream imgStream)
        {
            return Core.BL.BE.ConfigurationSite.CreaImagenWeb(imgStream);
        }

        /// <summary>
        /// status is a nullable bool, so null is passed on as a third value distinct from true and
        /// false.
        /// </summary>
        public bool CambiaEstatusRenovacion(string rfcDistribuidor, string rfcCliente, int idRenovacion, bool? status)
        {
            return Core.BL.BE.Distribuidores.CambiaEstatusRenovacion(rfcDistribuidor, rfcCliente, idRenovacion, status, fnContext);
        }
        /// <summary>
        /// Returns the int that Distribuidores derives from the distributor rfc, client rfc and
        /// stamp count.
        /// </summary>
        public int ObtenUltimaRenovacion(string rfcDistribuidor, string rfcCliente, int noTimbres)
        {
            return Core.BL.BE.Distribuidores.ObtenUltimaRenovacion(rfcDistribuidor, rfcCliente, noTimbres, fnContext);
        }
        /// <summary>
        /// Stores a DistribuidorRenovacione entity, which carries its own keys.
        /// </summary>
        public bool InsertaRenovacion(DistribuidorRenovacione entDistribuidorRenov)
        {
            return Core.BL.BE.Distribuidores.InsertaRenovacion(entDistribuidorRenov, fnContext);
        }
        /// <summary>
        /// Typed list of DistribuidorEmpresa rows for the distributor.
        /// </summary>
        public IEnumerable<DistribuidorEmpresa> ObtieneClientesDistribuidor(string rfcDistribuidor)
        {
            return Core.BL.BE.Distribuidores.ObtieneClientesDistribuidor(rfcDistribuidor, fnContext);
        }
        /// <summary>
        /// The Facade name lacks the final r, but the call goes to
        /// Distribuidores.ObtieneRenovacionesDistribuidor.
        /// </summary>
        public IEnumerable ObtieneRenovacionesDistribuido(string rfcDistribuidor)
        {
            return Core.BL.BE.Distribuidores.ObtieneRenovacionesDistribuidor(rfcDistribuidor, fnContext);
        }
        /// <summary>
        /// Count partner of ObtieneActivosDistribuidor. Here the text filters come before skip and
        /// take, the reverse of the voucher and withholding paging methods.
        /// </summary>
        public int ObtieneActivosDistribuidorCount(string rfcDistribuidor, string rfcCliente, string razonSocial, int skip, int take)
        {
            return Core.BL.BE.Distribuidores.ObtieneActivosDistribuidorCount(rfcDistribuidor, rfcCliente, razonSocial, skip, take, fnContext);
        }
        /// <summary>
        /// Same argument order as the count above: filters first, then skip and take.
        /// </summary>
        public IEnumerable ObtieneActivosDistribuidor(string rfcDistribuidor, string rfcCliente, string razonSocial, int skip, int take)
        {
            return Core.BL.BE.Distribuidores.ObtieneActivosDistribuidor(rfcDistribuidor, rfcCliente, razonSocial, skip, take, fnContext);
        }
        /// <summary>
        /// Nullable status as in CambiaEstatusRenovacion, keyed only by the distributor and client
        /// pair.
        /// </summary>
        public bool CambiaEstatusRegistro(string rfcDistribuidor, string rfcCliente, bool? status)
        {
            return Core.BL.BE.Distribuidores.CambiaEstatusRegistro(rfcDistribuidor, rfcCliente, status, fnContext);
        }
        /// <summary>
        /// Takes the same DistribuidorPago type as InsertaPagoDistribuidor but forwards to
        /// GuardaSolicitudActivacionDistribuidor.
        /// </summary>
        public bool GuardaSolicitudActivacionDistribuidor(DistribuidorPago entDistribuidorPago)
        {
            return Core.BL.BE.Distribuidores.GuardaSolicitudActivacionDistribuidor(entDistribuidorPago, fnContext);
        }
        /// <summary>
        /// Untyped listing of the registrations for a distributor rfc.
        /// </summary>
        public IEnumerable ObtieneRegistrosDistribuidor(string rfcDistribuidor)
        {
            return Core.BL.BE.Distribuidores.ObtieneRegistrosDistribuidor(rfcDistribuidor, fnContext);
        }
        /// <summary>
        /// Stores a DistribuidorEmpresa entity through fnContext.
        /// </summary>
        public bool InsertaRegistroDistribuidor(DistribuidorEmpresa entDistribuidorEmp)
        {
            return Core.BL.BE.Distribuidores.InsertaRegistroDistribuidor(entDistribuidorEmp, fnContext);
        }
        /// <summary>
        /// Takes no arguments besides the context; the minimum number is produced by
        /// Distribuidores.
        /// </summary>
        public int ObtieneMinTimbresDistribuidor()
        {
            return Core.BL.BE.Distribuidores.ObtieneMinTimbresDistribuidor(fnContext);
        }
        /// <summary>
        /// Returns a decimal quote for a stamp count. The pricing rule lives in
        /// Distribuidores.CotizaPaqueteDistribuidor.
        /// </summary>
        public decimal CotizaPaqueteDistribuidor(string rfcDistribuidor, int noTimbres)
        {
            return Core.BL.BE.Distribuidores.CotizaPaqueteDistribuidor(rfcDistribuidor, noTimbres, fnContext);
        }
        /// <summary>
        /// Updates a package chosen by its string id, with the new description and the two decimal
        /// prices in the order shown.
        /// </summary>
        public bool ActualizaPaquete(string idPaquete, string descripcion, decimal precioPaquete, decimal precioTimbre)
        {
            return Core.BL.BE.Distribuidores.ActualizaPaquete(idPaquete, descripcion, precioPaquete, precioTimbre, fnContext);
        }
        /// <summary>
        /// Stores a CatPaquete entity. ExistePaquete below checks a package id and can run first.
        /// </summary>
        public bool InsertaPaquete(CatPaquete entPaquete)
        {
            return Core.BL.BE.Distribuidores.InsertaPaquete(entPaquete, fnContext);
        }
        public bool ExistePaquete(string idPaquete)
        {
            return Core.BL.BE.Distribuidores.ExistePaquete(idPaquete, fnContext);
        }
        /// <summary>
        /// A separate call from ObtienePaquetesDist above, though both take one rfc and return an
        /// untyped sequence.
        /// </summary>
        public IEnumerable ObtienePaquetesDistribuidor(string rfc)
        {
            return Core.BL.BE.Distribuidores.ObtienePaquetesDistribuidor(rfc, fnContext);
        }
        /// <summary>
        /// Updates a distributor account from the whole Core.DAL.Distribuidores entity.
        /// </summary>
        public bool ActualizaCuentaDistribuidor(Core.DAL.Distribuidores entDistribuidor)
        {
            return Core.BL.BE.Distribuidores.ActualizaCuentaDistribuidor(entDistribuidor, fnContext);
        }
        /// <summary>
        /// Returns the Core.DAL.Distribuidores entity found by rfc.
        /// </summary>
        public Core.DAL.Distribuidores ObtieneDistribuidor(string rfc)
        {
            return Core.BL.BE.Distribuidores.ObtieneDistribuidor(rfc, fnContext);
        }
        /// <summary>
        /// Maps a username to the distributor rfc string.
        /// </summary>
        public string ObtieneRFCDistribuidor(string username)
        {
            return Core.BL.BE.Distribuidores.ObtieneRFCDistribuidor(username, fnContext);
        }
        /// <summary>
        /// The password is forwarded exactly as received, together with the username.
        /// </summary>
        public bool ValidaPasswordDistribuidor(string username, string password)
        {
            return Core.BL.BE.Distribuidores.ValidaPasswordDistribuidor(username, password, fnContext);
        }
        /// <summary>
        /// Existence check by username alone.
        /// </summary>
        public bool ExisteDistribuidor(string username)
        {
            return Core.BL.BE.Distribuidores.ExisteDistribuidor(username, fnContext);
        }
        /// <summary>
        /// Stores a new distributor entity through fnContext.
        /// </summary>
        public bool InsertaDistribuidor(DAL.Distribuidores entDistribuidor)
        {
            return Core.BL.BE.Distribuidores.InsertaDistribuidor(entDistribuidor, fnContext);
        }
        /// <summary>
        /// Returns a Registro for a client rfc, though the work is done in the Distribuidores
        /// class.
        /// </summary>
        public Registro TraeDatosCliente(string rfc)
        {
            return Core.BL.BE.Distribuidores.TraeDatosCliente(rfc, fnContext);
        }
        /// <summary>
        /// Returns the int produced by AsignaTimbres for the rfc and stamp count.
        /// </summary>
        public int AsignaTimbres(string rfc, int numTimbres)
        {
            return Core.BL.BE.Distribuidores.AsignaTimbres(rfc, numTimbres, fnContext);
        }
        /// <summary>
        /// Takes rfcD, rfcC and the renewal id, in that order, and forwards them unchanged.
        /// </summary>
        public bool ActualizaEstatusRenovacion(string rfcD, string rfcC, int idRenovacion)
        {
            return Core.BL.BE.Distribuidores.ActualizaEstatusRenovacion(rfcD, rfcC, idRenovacion, fnContext);
        }

        /// <summary>
        /// Returns an int for the given distributor string.
        /// </summary>
        public int BuscaPaquete(string Distribuidor)
        {
            return Core.BL.BE.Distribuidores.BuscaPaquete(Distribuidor, fnContext);
        }
        /// <summary>
        /// Removes by a single rfc string.
        /// </summary>
        public bool RemueveRegistro(string RFC)
        {
            return Core.BL.BE.Distribuidores.RemueveRegistro(RFC, fnContext);
        }
        /// <summary>
        /// Loads a renewal entity by its int id. This is the type RemueveRenovacion expects.
        /// </summary>
        public DistribuidorRenovacione BuscaRenovacion(int id)
        {
            return Core.BL.BE.Distribuidores.BuscaRenovacion(id, fnContext);
        }
        /// <summary>
        /// Takes the renewal entity itself rather than an id. BuscaRenovacion above returns this
        /// type.
        /// </summary>
        public bool RemueveRenovacion(DistribuidorRenovacione dr)
        {
            return Core.BL.BE.Distribuidores.RemueveRenovacion(dr, fnContext);
        }
        
        /// <summary>
        /// Removes a package by its string id.
        /// </summary>
        public bool RemuevePaquete(string idpaquete)
        {
            return Core.BL.BE.Distribuidores.RemuevePaquete(idpaquete, fnContext);
        }

        /// <summary>
        /// Returns a bool for a package id.
        /// </summary>
        public bool BuscaEmpresaPaquete(string idpaquete)
        {
            return Core.BL.BE.Distribuidores.BuscaEmpresaPaquete(idpaquete, fnContext);
        }
        /// <summary>
        /// The password argument comes before the rfc; the result is the matching
        /// Core.DAL.Distribuidores entity.
        /// </summary>
        public Core.DAL.Distribuidores ConfirmaContrasena(string contrasena, string rfc)
        {
            return Core.BL.BE.Distribuidores.ConfirmaContrasena(contrasena, rfc, fnContext);
        }
        /// <summary>
        /// Shares its name with the two-string CambiaContrasena further down. Passing a
        /// Distribuidores entity as the second argument selects this overload, which goes to
        /// Distribuidores rather than Usuarios.
        /// </summary>
        public bool CambiaContrasena(string contrasena, Core.DAL.Distribuidores dis)
        {
            return Core.BL.BE.Distribuidores.CambiaContrasena(contrasena, dis, fnContext);
        }

        /*XML Descripcion de Recepcion*/


        /*XML Descripcion de LogConsola*/
        public bool InsertaLogConsola(string descripcion, byte severidad, long? folio = null, string serie = null, string rfccp = null, string trace = null)
        {
            // When forwarding, fnContext goes between severidad and the optional values. folio,
            // serie, rfccp and trace may all be left null.
            return Core.BL.BE.LogConsola.InsertaLogConsola(descripcion, severidad, fnContext, folio, serie, rfccp, trace);
        }
        /// <summary>
        /// Returns an IQueryable, so the query runs only when enumerated and against the fnContext
        /// that was current at this call. Enumerate it before Dispose.
        /// </summary>
        public IQueryable<LogConsola> ObtieneLogConsola()
        {
            return Core.BL.BE.LogConsola.ObtieneLogConsola(fnContext);
        }
        public void BorraLogConsola()
        {
            // Calls the context's stored-procedure method directly instead of going through a BE
            // class; nothing is returned.
            fnContext.sp_BorraLogConsola();
        }
        /*XML Descripcion de LogConsola*/

        /* regex */
        public bool ValidaRegex(string value, string strRegex)
        {
            // Any exception inside becomes false. Examples are ArgumentException from an invalid
            // pattern and ArgumentNullException from a null value or pattern, so false means
            // either no match or an unusable input.
            try
            {
                // A new Regex is built from the pattern on every call, with default options and no
                // timeout.
                Regex regularExpression = new Regex(strRegex);

                // IsMatch is not anchored. The pattern \d{3} against the value ab1234 gives true
                // because 123 matches inside it; add ^ and $ to the pattern to require the whole
                // value to match.
                if (regularExpression.IsMatch(value))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /*regex*/

        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Empresa.ActualizaBD
        /// </summary>
        public bool ActualizaBD(string conn, string ruta, out string elError)
        {
            // Passes conn, ruta and the out elError straight through. Neither the contexts nor
            // CadenaConexion are used.
            return Core.BL.BE.Empresa.ActualizaBD(conn, ruta, out elError);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,SucursalClienteProveedores.ActualizaClienteProveedor33
        /// </summary>
        public bool ActualizaClienteProveedor33(Core.DAL33.SucursalClienteProveedores cliente)
        {
            // The Core.DAL33 entity goes with fnContext33. The next method is the Core.DAL
            // counterpart on fnContext.
            return Core.BL.BE.SucursalClienteProveedores.ActualizaClienteProveedor33(cliente, fnContext33);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,SucursalClienteProveedores.ActualizaClienteProveedor
        /// </summary>
        public bool ActualizaClienteProveedor(Core.DAL.SucursalClienteProveedore cliente)
        {
            // Core.DAL version of the client update above, using fnContext.
            return Core.BL.BE.SucursalClienteProveedores.ActualizaClienteProveedor(cliente, fnContext);
        }

        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Usuarios.AutentificaLogin
        /// </summary>
        public statusLogin AutentificaLogin(string username, string password)
        {
            // Returns the statusLogin value that Usuarios.AutentificaLogin produces for the
            // username and password.
            return Core.BL.BE.Usuarios.AutentificaLogin(username, password, fnContext);
        }
        /// <summary>
        /// Metodo que Verifica si el usuario tiene permisos sobre algun control de una pantalla
        /// </summary>
        public List<string> TienePermisosControl(string xmlString, string pantalla)
        {
            // Matches are collected in document order. An empty list comes back when no Recurso
            // qualifies.
            List<string> temp = new List<string>();
            // Parse throws XmlException on malformed text and ArgumentNullException on null.
            // Nothing here catches either.
            XDocument xdoc = XDocument.Parse(xmlString);
            // The query walks Root, the first DatosCliente, its first Permisos, then every Recurso
            // child; a missing intermediate element makes Element return null and the chain throw
            // NullReferenceException. A Recurso is kept only when TipoRecurso equals the string 2
            // and Pantalla equals pantalla by exact case-sensitive comparison. A missing attribute
            // also throws.
            IEnumerable < XElement > permisos = from permiso in xdoc.Root.Element("DatosCliente").Element("Permisos").Elements("Recurso")
                where permiso.Attribute("TipoRecurso").Value == "2" && permiso.Attribute("Pantalla").Value == pantalla
                select permiso;
            // item.Value is the element's concatenated text. A Recurso with TipoRecurso 2,
            // Pantalla equal to the screen argument and text btnX adds btnX; duplicates are kept.
            foreach (var item in permisos)
            {
                temp.Add(item.Value);
            }
            return temp;
        }
        /// <summary>
        /// Metodo que Verifica si el usuario tiene permisos
        /// </summary>
        public bool TienePermiso(string xmlString, string tipo, string valor)
        {
            // Unlike TienePermisosControl, this check happens in Usuarios.TienePermiso. It
            // receives only the XML text, type and value, with no context.
            return Core.BL.BE.Usuarios.TienePermiso(xmlString, tipo, valor);
        }

        /// <summary>
        /// Regresa la responsabilidad del objeto a DAL.DE,DataMethods.ObtieneComprobante
        /// </summary>
        public Core.DAL33.Comprobante ObtieneComprobante33(string uuid)
        {
            // Skips the BL layer and calls the DAL33 data method directly with fnContext33.
            return Core.DAL33.DE.DataMethods.ObtieneComprobante(uuid, fnContext33);
        }

        /// <summary>
        /// Metodo para verificar la disponibilidad de un servicio con este metodo 
        /// se verifica si el pac se encuentra disponible
        /// </summary>
        public static bool VerificaDisponibilidadServicio(string pac)
        {
                // Only WebException is caught. Anything thrown earlier reaches the caller, for
                // example from a null pac or from an appSettings key that is absent and yields
                // null before ToString.
                try
                {
                    string ligaUrl = "";
                    // The PAC name is lowercased first, so "Zalrolor" and "ZALROLOR" pick the same
                    // key.
                    switch (pac.ToLower())
                    {
                        case "zalrolor":
                            // The URL comes from appSettings under LigaZalrolor, LigaServisim or
                            // LigaEcodex.
                            ligaUrl = ConfigurationManager.AppSettings["LigaZalrolor"].ToString();
                            break;
                        case "servisim":
                            ligaUrl = ConfigurationManager.AppSettings["LigaServisim"].ToString();
                            break;
                        case "ecodex":
                            ligaUrl = ConfigurationManager.AppSettings["LigaEcodex"].ToString();
                            break;
                        default:
                            break;
                    }
                    // WebRequest.Create chooses the request type from the URL scheme. A non-HTTP
                    // URL makes this cast throw InvalidCastException, which is not caught.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(ligaUrl);
                    // GetResponse throws WebException for connection failures, timeouts and 4xx or
                    // 5xx statuses. The catch below turns all of these into false.
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    // Only status 200 counts as available. Another success code returned without
                    // an exception, such as 204, still gives false.
                    if (HttpStatusCode.OK == response.StatusCode)
                    {
                        // The response is closed on both branches before returning, which frees
                        // its connection for later requests.
                        response.Close();
                        return true;
                    }
                    else
                    {
                        response.Close();
                        return false;
                    }
                }
                catch (WebException)
                {
                    // An unreachable host, a timeout or an error status all end here as false,
                    // with no detail kept.
                    return false;
                }
        }

        /// <summary>
        /// Método para verificar la disponibilidad de un servicio 
        /// con este método se verifica si el pac se encuentra disponible
        /// </summary>
        public static bool VerificaDisponibilidadServicioIntegra(string pac)
        {
            // pac is not read and no request is made; the method returns true on every call.
            try
            {
                return true; //Debido a que no existe una URL de prueba no se tiene como realizar
                //esta validacion por el momento
            }
            catch (WebException)
            {
                return false;
            }
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.RecuperaComprobanteConUUID
        /// </summary>
        public Core.DAL.Comprobante RecuperaComprobanteConUUID(string uuid)
        {
            // Returns the Core.DAL entity for a uuid via fnContext. RecuperaComprobanteConUUID33
            // below returns the DAL33 type via fnContext33.
            return Core.BL.BE.Comprobante.RecuperaComprobanteConUUID(uuid, fnContext);
        }
        public Core.DAL33.Comprobante RecuperaComprobanteConUUID33(string uuid)
        {
            // DAL33 counterpart of the lookup above, through fnContext33.
            return Core.BL.BE.Comprobante.RecuperaComprobanteConUUID33(uuid, fnContext33);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.RecuperaSerieFolioConNombreArchivo
        /// </summary>
        public void RecuperaSerieFolioConNombreArchivo(string nombreArchivo, out string serie, out long folio)
        {
            // Both out values are set by Comprobante.RecuperaSerieFolioConNombreArchivo for the
            // given file name, using fnContext.
            Core.BL.BE.Comprobante.RecuperaSerieFolioConNombreArchivo(nombreArchivo, out serie, out folio, fnContext);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.ObtieneConteoComprobantes
        /// </summary>
        public long ObtieneConteoComprobantes(string rfc)
        {
            // Returns a long count for the rfc, computed in Comprobante.
            return Core.BL.BE.Comprobante.ObtieneConteoComprobantes(rfc, fnContext);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.ObtienePacComprobante
        /// </summary>
        public string ObtienePacComprobante(string rfc, string uuid)
        {
            // Looked up by emitter rfc and uuid through fnContext; returns a string.
            return Core.BL.BE.Comprobante.ObtienePacComprobante(rfc, uuid, fnContext);
        }
        /// <summary>
        /// Obtiene el nombre del diseño de impresión de tipo pagos
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        public string ObtieneNombreDisenoPagos20(string Rfc, short idSucursal)
        {
            // Here and in the three design-name siblings below the parameter is spelled Rfc. Each
            // takes rfc and branch and goes to its own BE method: Pagos20, Pagos, Nomina12 or
            // Nomina.
            return Core.BL.BE.Comprobante.ObtieneNombreDisenoPagos20(Rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// Obtiene el nombre del diseño de impresión de tipo pagos
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        public string ObtieneNombreDisenoPagos(string Rfc, short idSucursal)
        {
            // Payments design name without the 20 suffix, same arguments as
            // ObtieneNombreDisenoPagos20.
            return Core.BL.BE.Comprobante.ObtieneNombreDisenoPagos(Rfc, idSucursal, fnContext);
        }

        /// <summary>
        /// Obtiene el nombre del diseño de impresión de tipo nomina
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        public string ObtieneNombreDisenoNomina12(string Rfc, short idSucursal)
        {
            // Payroll design name with the 12 suffix, same rfc and branch arguments.
            return Core.BL.BE.Comprobante.ObtieneNombreDisenoNomina12(Rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// Obtiene el nombre del diseño de impresión de tipo nomina
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        public string ObtieneNombreDisenoNomina(string Rfc, short idSucursal)
        {
            // Payroll design name without suffix, same rfc and branch arguments.
            return Core.BL.BE.Comprobante.ObtieneNombreDisenoNomina(Rfc, idSucursal, fnContext);
        }

        /// <summary>
        /// Obtiene el nombre del diseño de impresión obsoleto
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public string ObtieneNombreComprobante(string Rfc, string uuid)
        {
            // Keyed by rfc and uuid rather than by branch like the design-name methods above.
            return Core.BL.BE.Comprobante.ObtieneNombreComprobante(Rfc, uuid, fnContext);
        }
        /// <summary>
        /// Inserta datos del comprobante para posterior impresión en un diseño específico
        /// </summary>
        /// <param name="entComprobanteNombre"></param>
        public void InsertaComprobanteNombre(ComprobanteNombre entComprobanteNombre)
        {
            // Returns nothing; the entity is stored through fnContext.
            Core.BL.BE.Comprobante.InsertaComprobanteNombre(entComprobanteNombre, fnContext);
        }
        /// <summary>
        /// Obtiene la lista de opcionales disponibles para el comprobante
        /// </summary>
        /// <returns></returns>
        public string[] ObtieneOpcionales()
        {
            // Takes no arguments. The same-named overload taking rfc and branch further down goes
            // to Sucursal instead of Comprobante.
            return Core.BL.BE.Comprobante.ObtieneOpcionales(fnContext);
        }
        /// <summary>
        /// Inserta datos del opcional del comprobante
        /// </summary>
        /// <param name="entComprobanteOpcional"></param>
        public void InsertaComprobanteOpcional(ComprobanteOpcionale entComprobanteOpcional)
        {
            // Returns nothing; stores the optional-field entity through fnContext.
            Core.BL.BE.Comprobante.InsertaComprobanteOpcional(entComprobanteOpcional, fnContext);
        }
        /// <summary>
        /// Remueve una addenda de la tabla Comprobante
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public bool RemueveAddenda(string rfc, string uuid)
        {
            // Returns the bool from Comprobante.RemueveAddenda for the rfc and uuid pair.
            return Core.BL.BE.Comprobante.RemueveAddenda(rfc, uuid, fnContext);
        }
        /// <summary>
        /// Serializa un comprobante a string
        /// </summary>
        /// <param name="compCFDI"></param>
        /// <returns></returns>
        public string SerializaComprobanteString(Core.DAL.CFDI.Comprobante compCFDI)
        {
            // No context is passed, so this serialization also works after Dispose.
            return Core.BL.BE.Comprobante.SerializaComprobanteString(compCFDI);
        }
        /// <summary>
        /// Obtiene el nombre de la nomenclatura de archivo
        /// </summary>
        /// <param name="rfcCP">Rfc de la empresa</param>
        /// <param name="prefijoSucursal">Nombre de la sucursal</param>
        /// <param name="folio">Folio</param>
        /// <param name="serie">Serie</param>
        /// <param name="fechaEmsion">Fecha del comprobante</param>
        /// <param name="ArrArchivoGeneradoSettings">Nomenclatura del archivo</param>
        /// <returns></returns>
        public string TraeNombreArchivoDeSettings(String rfcCP, String prefijoSucursal, String folio, String serie, DateTime fechaEmsion, string ArrArchivoGeneradoSettings)
        {
            // Builds a file name from the given pieces and the naming-pattern string. Nothing from
            // the database is passed in.
            return Core.BL.BE.Comprobante.TraeNombreArchivoDeSettings(rfcCP, prefijoSucursal, folio, serie, fechaEmsion, ArrArchivoGeneradoSettings);
        }
        /// <summary>
        /// Genera la ruta completa para el archivo
        /// </summary>
        /// <param name="rutaXMLPDF"></param>
        /// <param name="rfcEmisor"></param>
        /// <param name="PrefijoSucursal"></param>
        /// <returns></returns>
        public String GeneraRutaArchivo(String rutaXMLPDF, String rfcEmisor, String PrefijoSucursal, DateTime fecha)
        {
            // No context is passed. The base path, emitter rfc, branch prefix and date are
            // combined inside Comprobante.GeneraRutaArchivo.
            return Core.BL.BE.Comprobante.GeneraRutaArchivo(rutaXMLPDF, rfcEmisor, PrefijoSucursal, fecha);
        }
        /// <summary>
        /// Serializa un comprobante en la estructura orignal de la clase en vez de la estructura generada por el XSD
        /// </summary>
        /// <param name="compCFDI"></param>
        /// <returns></returns>
        public XElement SerializaComprobanteXElement(Core.DAL.CFDI.Comprobante compCFDI)
        {
            // XElement counterpart of SerializaComprobanteString, likewise without a context.
            return Core.BL.BE.Comprobante.SerializaComprobanteXElement(compCFDI);
        }
        /// <summary>
        /// Inserta o actualiza un comprobante en la tabla Comprobante
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="serie"></param>
        /// <param name="folio"></param>
        /// <param name="uuid"></param>
        /// <param name="xmlV3"></param>
        /// <param name="xmlOBVOTIX"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool AgregaDetallistaComprobante(string rfc, string serie, long folio, string uuid, XElement xmlV3, XElement xmlOBVOTIX, byte status)
        {
            // The byte status is forwarded after the two XML elements, then fnContext.
            return Core.BL.BE.Comprobante.AgregaDetallistaComprobante(rfc, serie, folio, uuid, xmlV3, xmlOBVOTIX, status, fnContext);
        }
        /// <summary>
        /// Inserta o actualiza un comprobante en la tabla Comprobante
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="xmlV3"></param>
        /// <param name="xmlAddenda"></param>
        /// <returns></returns>
        public bool AgregaAddendaComprobante(string rfc, string uuid, XElement xmlV3, XElement xmlAddenda)
        {
            // uuid comes between rfc and xmlV3. The two XElements are forwarded as given.
            return Core.BL.BE.Comprobante.AgregaAddendaComprobante(rfc, uuid, xmlV3, xmlAddenda, fnContext);
        }
        /// <summary>
        /// Obtiene un comprobante de tipo XElement de la tabla Comprobantes a partir del rfc, el uuid y el status = 1
        /// </summary>
        /// <returns></returns>
        public XElement ObtieneComprobanteAddenda(string rfc, string uuid)
        {
            // Reads by rfc and uuid through fnContext.
            return Core.BL.BE.Comprobante.ObtieneComprobanteAddenda(rfc, uuid, fnContext);
        }
        /// <summary>
        /// Obtiene el acuse de Cancelación en XML en caso de existir, en caso contrario regresa null
        /// </summary>
        /// <param name="rfc">RFC del Emisor</param>
        /// <param name="uuid">UUID de la cancelación</param>
        /// <returns></returns>
        public XElement ObtieneAcuseCancelacion(string rfc, string uuid)
        {
            // No context is passed, so the acknowledgment is read by
            // Comprobante.ObtieneAcuseCancelacion on its own rather than through fnContext.
            return Core.BL.BE.Comprobante.ObtieneAcuseCancelacion(rfc, uuid);
        }
        /// <summary>
        /// Obtiene el comprobante en XML en caso de existir, en caso contrario regresa null
        /// </summary>
        /// <param name="rfc">RFC del Emisor</param>
        /// <param name="uuid">UUID del comprobante emitido</param>
        /// <returns></returns>
        public XElement ObtieneComprobanteXML(string rfc, string uuid)
        {
            // This overload selects by uuid; the next one selects by serie and folio.
            return Core.BL.BE.Comprobante.ObtieneComprobanteXML(rfc, uuid, fnContext);
        }
        /// <summary>
        /// Obtiene el comprobante en XML en caso de existir, en caso contrario regresa null
        /// </summary>
        /// <param name="rfc">RFC del Emisor</param>
        /// <param name="serie">Serie del comprobante</param>
        /// <param name="folio">Folio del comprobante</param>
        /// <returns></returns>
        public XElement ObtieneComprobanteXML(string rfc, string serie, long folio)
        {
            // The order here is rfc, serie, folio. ObtieneComprobanteOBVOTIX below takes rfc,
            // folio, serie.
            return Core.BL.BE.Comprobante.ObtieneComprobanteXML(rfc, serie, folio, fnContext);
        }
        /// <summary>
        /// Obtiene el comprobante por rfc y uuid
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public Core.DAL.CFDI.Report.Comprobante ObtieneComprobanteOBVOTIX(string rfc, string uuid)
        {
            // Returns the report-model object for the rfc and uuid pair.
            return Core.BL.BE.Comprobante.ObtieneComprobanteOBVOTIX(rfc, uuid, fnContext);
        }
        /// <summary>
        /// Obtiene booleano si se existe cancelación
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="folio"></param>
        /// <param name="serie"></param>
        /// <returns></returns>
        public bool ObtieneComprobanteCancelacion(string rfc, long folio, string serie)
        {
            // Calls the data-layer class Core.DAL.DE.Comprobantes directly, with folio before
            // serie.
            return Core.DAL.DE.Comprobantes.ObtieneComprobanteCancelacion(rfc, folio, serie, fnContext);
        }
        /// <summary>
        /// Obtiene el comprobante por rfc y folio/serie
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="folio"></param>
        /// <param name="serie"></param>
        /// <returns></returns>
        public Core.DAL.CFDI.Report.Comprobante ObtieneComprobanteOBVOTIX(string rfc, long folio, string serie)
        {
            // Distinguished from the uuid overload by its long folio argument, which precedes
            // serie.
            return Core.BL.BE.Comprobante.ObtieneComprobanteOBVOTIX(rfc, folio, serie, fnContext);
        }

        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.ValidaSerieFolio
        /// </summary>
        public bool ValidaSerieFolio(string rfc, short idSucursal, string serie, long folio)
        {
            // Checks a serie and folio pair for one emitter branch through fnContext.
            return Core.BL.BE.Comprobante.ValidaSerieFolio(rfc, idSucursal, serie, folio, fnContext);
        }
        /// <summary>
        /// Obtiene los comprobantes emitidos: el query es paginado
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="skip"></param>
        /// <param name="take"></param>
        /// <returns></returns>
        public int ObtieneComprobantesCount(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid)
        {
            // First of a pair with ObtieneComprobantes. Both take rfc, branch, skip, take and the
            // same ten text filters ending in uuid, so a grid can send one argument set to each.
            return Core.BL.BE.Comprobante.ObtieneComprobantesCount(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, uuid, fnContext);
        }
        public IEnumerable ObtieneComprobantes(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid)
        {
            return Core.BL.BE.Comprobante.ObtieneComprobantes(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, uuid, fnContext);
        }
        /// <summary>
        /// The 14-argument form of ObtieneComprobantesIntegra, whose filter list includes uuid.
        /// </summary>
        public IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id, string uuid)
        {
            return Core.BL.BE.Comprobante.ObtieneComprobantesIntegra(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, uuid, fnContext);
        }
        /// <summary>
        /// Obtiene los username de los emisores que han guardado uno o más documentos
        /// </summary>
        /// <returns></returns>
        public string[] ObtieneConsumoEmisores()
        {
            // Returns a string array from Comprobante; no filter argument is taken.
            return Core.BL.BE.Comprobante.ObtieneConsumoEmisores(fnContext);
        }
        /// <summary>
        /// This count takes no uuid, unlike ObtieneComprobantesCount, so pair it with the
        /// 13-argument ObtieneComprobantesIntegra below.
        /// </summary>
        public int ObtieneComprobantesIntegraCount(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id)
        {
            return Core.BL.BE.Comprobante.ObtieneComprobantesIntegraCount(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, fnContext);
        }
        /// <summary>
        /// Argument count selects among the three ObtieneComprobantesIntegra overloads: 14 with
        /// uuid, these 13 without, and 2 with only rfc and branch.
        /// </summary>
        public IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal, int skip, int take, string rfccp, string razonSocial, string serie, string folio, string fecha, string importe, string comprobante, string estatus, string id)
        {
            return Core.BL.BE.Comprobante.ObtieneComprobantesIntegra(rfc, idSucursal, skip, take, rfccp, razonSocial, serie, folio, fecha, importe, comprobante, estatus, id, fnContext);
        }
        /// <summary>
        /// Unpaged, unfiltered overload for one emitter and branch.
        /// </summary>
        public IEnumerable ObtieneComprobantesIntegra(string rfc, short idSucursal)
        {
            return Core.BL.BE.Comprobante.ObtieneComprobantesIntegra(rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// Método que se encarga de Realizar la validación de los clientes
        /// </summary>
        public void SolicitaDatosFiscalesClientes(string rfcEmisor, short idSucursal)
        {
            // This and the following client-verification methods go through fnContext33, not
            // fnContext.
            try
            {
                BL.BE.Clientes.SolicitaDatosFiscalesClientes(rfcEmisor, idSucursal, fnContext33);
            }
            catch (Exception ex)
            {
                // The catch hands the same exception object back to the caller, so this wrapper
                // adds no handling of its own.
                throw ex;
            }
        }
        /// <summary>
        /// Método que se encarga de Obtener el registro de la tabla Clientes
        /// </summary>
        public void ObtieneConteoClientesVerificacion(string rfcEmisor, short idSucursal,
            out int? clientesSinVerificar, out int? clientesVerificados, out int? enProcesoDeVerificacion, out int? conError)
        {
            // All four out values are nullable ints assigned by the BE method. If it throws, the
            // catch rethrows, so the method never returns normally without them being assigned.
            try
            {
                BL.BE.Clientes.ObtieneConteoClientesVerificacion(rfcEmisor, idSucursal,
                    out clientesSinVerificar, out clientesVerificados, out enProcesoDeVerificacion, out conError, fnContext33);
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception object; callers see the BE method's exception type
                // and message.
                throw ex;
            }
        }
        /// <summary>
        /// Método que se encarga de actualizar el campo FLAGCLIENTEVERIFICACION
        /// </summary>
        public void SolicitaVerificacionClientes(string rfcEmisor, short idSucursal)
        {
            // Forwards rfc and branch to Clientes.SolicitaVerificacionClientes with fnContext33.
            try
            {
                BL.BE.Clientes.SolicitaVerificacionClientes(rfcEmisor, idSucursal, fnContext33);
            }
            catch (Exception ex)
            {
                // Same rethrow of the caught exception as the other verification wrappers.
                throw ex;
            }
        }
        /// <summary>
        /// Updates one receptor's verification status using a short status id.
        /// </summary>
        public bool ActualizaEstatusVerificacion(string rfcEmisor, short idSucursal, string rfcReceptor, short idEstatus)
        {
            try
            {
                return BL.BE.Clientes.ActualizaEstatusVerificacion(rfcEmisor, idSucursal, rfcReceptor, idEstatus, fnContext33);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// Returns an array, so the rows are already materialized and can be used after Dispose.
        /// </summary>
        public Core.DAL33.SucursalClienteVerificaciones[] ObtieneClientesVerificacion()
        {
            try
            {
                return BL.BE.Clientes.ObtieneClientesVerificacion(fnContext33);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Also returns an array, read through fnContext33, so the pending cancellations are
        /// materialized when it returns.
        /// </summary>
        public Core.DAL33.ComprobanteCancelacion[] ObtieneCancelacionesPendientesEstatus()
        {
            try
            {
                return BL.BE.Comprobante.ObtieneCancelacionesPendientesEstatus(fnContext33);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// In the forwarded call the context comes first, then rfc and the uuid array.
        /// </summary>
        public bool GuardaSolicitudesCancelacionPendientes(string rfc, string[] uuids)
        {
            try
            {
                return BL.BE.Comprobante.GuardaSolicitudesCancelacionPendientes(fnContext33, rfc, uuids);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller.
                throw ex;
            }
        }
        /// <summary>
        /// Returns a string array of pending requests read through fnContext33.
        /// </summary>
        public string[] ObtieneSolicitudesCancelacionPendientes()
        {
            try
            {
                return BL.BE.Comprobante.ObtieneSolicitudesCancelacionPendientes(fnContext33);
            }
            catch (Exception ex)
            {
                // Rethrows the same exception object to the caller.
                throw ex;
            }

        }
        /// <summary>
        /// Reactiva un comprobante tipo Pago sustituido
        /// </summary>
        /// <param name="strGUID"></param>
        /// <returns></returns>
        public bool ReactivaComprobante(string strGUID)
        {
            // Forwards the GUID string to Comprobante.ReactivaComprobante on fnContext33.
            return BL.BE.Comprobante.ReactivaComprobante(strGUID, fnContext33);
        }
        public bool ActualizaEstatusCancelacion(string strGUID, int idEstatus)
        {
            // The new status is an int id forwarded with the GUID through fnContext33.
            return BL.BE.Comprobante.ActualizaEstatusCancelacion(strGUID, idEstatus, fnContext33);
        }
        /// <summary>
        /// Actualiza los saldos de los REP de pagos posterior a la sustitución de un comprobante de ingreso o pago
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="folioGUID"></param>
        /// <returns></returns>
        public bool ActualizaSaldosREPSustitucion(string rfc, string folioGUID)
        {
            // Forwards rfc and folio GUID through fnContext33; returns the BE method's bool.
            return BL.BE.Comprobante.ActualizaSaldosREPSustitucion(rfc, folioGUID, fnContext33);
        }        
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.CancelaComprobante33v2
        /// </summary>
        public Zalrolor.TimbraCFDI.ResultadoCancelacion CancelaComprobante33v2(string usuarioIntegrador, string rfc, string folioGUID, string motivoCancelacion, string folioSustitucion)
        {
            // Returns the Zalrolor result object instead of a bool, so the caller can read the
            // detail.
            return BL.BE.Comprobante.CancelaComprobante33v2(usuarioIntegrador, rfc, folioGUID, motivoCancelacion, folioSustitucion, fnContext33);
        }
        /// <summary>
        /// Same five arguments as CancelaComprobante33v2 but a different result type, an
        /// acknowledgment object.
        /// </summary>
        public Zalrolor.TimbraCFDI.ResultadoCancelacionAck CancelaComprobante33v2Externo(string usuarioIntegrador, string rfc, string folioGUID, string motivoCancelacion, string folioSustitucion)
        {
            return BL.BE.Comprobante.CancelaComprobante33v2Externo(usuarioIntegrador, rfc, folioGUID, motivoCancelacion, folioSustitucion, fnContext33);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.CancelaComprobante33
        /// </summary>
        public bool CancelaComprobante33(string usuarioIntegrador, string rfc, string folioGUID)
        {
            // Returns a bool and uses fnContext33, with the integrating user first.
            return BL.BE.Comprobante.CancelaComprobante33(usuarioIntegrador, rfc, folioGUID, fnContext33);
        }

        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.CancelaComprobante
        /// </summary>
        public bool CancelaComprobante(string rfc, string folioGUID, string pac, bool isEncrypted = false)
        {
            // Takes a pac string and uses fnContext. isEncrypted defaults to false and is
            // forwarded last, after the context.
            return BL.BE.Comprobante.CancelaComprobante(rfc, folioGUID, pac, fnContext, isEncrypted);
        }

        public bool CancelaComprobanteEnBase(string rfc, string folioGUID)
        {
            // Takes no pac, unlike CancelaComprobante; only rfc and folio GUID go to the BE
            // method.
            return Core.BL.BE.Comprobante.CancelaComprobanteEnBase(rfc, folioGUID, fnContext);
        }

        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.BorraComprobanteEmision
        /// </summary>
        public void BorraComprobanteEmision(string strUUID)
        {
            // Returns nothing; deletes by the uuid string through fnContext.
            Core.BL.BE.Comprobante.BorraComprobanteEmision(strUUID, fnContext);
        }
        public string ObtieneGUID(string rfc, long folio, string serie)
        {
            // Returns the GUID string for rfc, folio and serie, with folio before serie.
            return Core.BL.BE.Comprobante.ObtieneGUID(rfc, folio, serie, fnContext);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.ObtieneTiposComprobante
        /// </summary>
        public IEnumerable<CatTipoDocumento> ObtieneTiposComprobante()
        {
            // Typed list of CatTipoDocumento rows via fnContext.
            return Core.BL.BE.Comprobante.ObtieneTiposComprobante(fnContext);
        }
        public IEnumerable ObtieneSeriesAdmin(string rfc, short idSucursal)
        {
            // Untyped series listing; ObtieneSeries below returns typed EmpresaSery rows for the
            // same rfc and branch.
            return Core.BL.BE.Comprobante.ObtieneSeriesAdmin(rfc, idSucursal, fnContext);
        }
        public IEnumerable<EmpresaSery> ObtieneSeries(string rfc, short idSucursal)
        {
            return Core.BL.BE.Comprobante.ObtieneSeries(rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// The SAT catalog readers from here through ObtieneMonedasSAT use fnContext33.
        /// ObtieneMonedas after them uses fnContext and returns CatMoneda.
        /// </summary>
        public IEnumerable<Core.DAL33.CatTasaCuota> ObtieneCatTasaOCuota()
        {
            return Core.BL.BE.Comprobante.ObtieneCatTasaOCuota(fnContext33);
        }
        public IEnumerable<Core.DAL33.CatPaisesSAT> ObtienePaisesSAT()
        {
            return Core.BL.BE.Comprobante.ObtienePaisesSAT(fnContext33);
        }
        /// <summary>
        /// The Byte flag is forwarded after the context.
        /// </summary>
        public IEnumerable<Core.DAL33.CatUsoCFDI> ObtieneUsosCFDI(Byte esPersonaFisica)
        {
            return Core.BL.BE.Comprobante.ObtieneUsosCFDI(fnContext33, esPersonaFisica);
        }
        public IEnumerable<Core.DAL33.c_Periodicidad> ObtieneTipoPeriodicidad()
        {
            return Core.BL.BE.Comprobante.ObtieneTipoPeriodicidad(fnContext33);
        }
        public IEnumerable<Core.DAL33.c_ObjetoImp> ObtieneTipoObjetoImp()
        {
            return Core.BL.BE.Comprobante.ObtieneTipoObjetoImp(fnContext33);
        }
        public IEnumerable<Core.DAL33.c_Meses> ObtieneTipoMeses()
        {
            return Core.BL.BE.Comprobante.ObtieneTipoMeses(fnContext33);
        }
        public IEnumerable<Core.DAL33.c_Exportacion> ObtieneTipoExportacion()
        {
            return Core.BL.BE.Comprobante.ObtieneTipoExportacion(fnContext33);
        }
        public IEnumerable<Core.DAL33.CatTipoRelacion> ObtieneTiposRelacionCFDI()
        {
            return Core.BL.BE.Comprobante.ObtieneTiposRelacionCFDI(fnContext33);
        }
        public IEnumerable<Core.DAL33.CatMetodoPago> ObtieneMetodosDePago()
        {
            return Core.BL.BE.Comprobante.ObtieneMetodosDePago(fnContext33);
        }
        public IEnumerable<Core.DAL33.CatFormaPago> ObtieneFormasDePago()
        {
            return Core.BL.BE.Comprobante.ObtieneFormasDePago(fnContext33);
        }
        /// <summary>
        /// One currency is chosen by idMoneda, with the context passed first.
        /// </summary>
        public Core.DAL33.CatMonedasSAT ObtieneMonedaSAT(string idMoneda)
        {
            return Core.BL.BE.Comprobante.ObtieneMonedaSAT(fnContext33, idMoneda);
        }
        public IEnumerable<Core.DAL33.CatMonedasSAT> ObtieneMonedasSAT()
        {
            return Core.BL.BE.Comprobante.ObtieneMonedasSAT(fnContext33);
        }
        public IEnumerable<CatMoneda> ObtieneMonedas()
        {
            return Core.BL.BE.Comprobante.ObtieneMonedas(fnContext);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.SellaCFDI
        /// </summary>
        public void SellaCFDI(ref Core.DAL.CFDI.Comprobante comp, string rfc, short idSucursal)
        {
            // comp is passed by ref, so the BE method may replace the caller's variable as well as
            // modify the object. Read comp again after the call.
            Core.BL.BE.Comprobante.SellaCFDI(ref comp, rfc, idSucursal, fnContext);
        }
        public void SellaRetencion(ref Core.DAL.RETENCIONES.Retenciones retencion, string rfc, short idSucursal)
        {
            // Same by-ref handling for a withholding, with rfc and branch choosing the signing
            // data through fnContext.
            Core.BL.BE.Comprobante.SellaRetencion(ref retencion, rfc, idSucursal, fnContext);
        }
        public void SellaRetencionPrueba(ref Core.DAL.RETENCIONES.Retenciones retencion, byte[] llave, string pass)
        {
            // Takes the key bytes and password directly, with no context, rfc or branch.
            Core.BL.BE.Comprobante.SellaRetencionPrueba(ref retencion, llave, pass);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.TimbraCFDI
        /// </summary>
        public OBVOTIXTimbre.RespuestaTimbre TimbraCFDI(Core.DAL.CFDI.Comprobante compCFDI, string pac, bool isEncrypted = false)
        {
            // No context is passed; returns the timbre response object from Comprobante.TimbraCFDI
            // for the given pac.
            return Core.BL.BE.Comprobante.TimbraCFDI(compCFDI, pac, isEncrypted);
        }
        /// <summary>
        /// Regresa la responsabilidad del objeto a BL.BE,Comprobante.RecuperaCFDI
        /// </summary>
        public string RecuperaCFDI(string rfc, string uuid, string pac, out string cadenaOriginal, out Bitmap qr, bool isEncrypted = false)
        {
            // Two out values, the original string and a QR Bitmap, are set by the BE method.
            // Bitmap is disposable, so the caller is responsible for disposing it.
            return Core.BL.BE.Comprobante.RecuperaCFDI(rfc, uuid, pac, out cadenaOriginal, out qr, isEncrypted);
        }
        /// <summary>
        /// Inserta un registro en la tabla Comprobante para obtener el folio fiscal del Factura33
        /// </summary>
        /// <param name="username">RFC de la empresa que emite el comprobante</param>
        /// <param name="idSucursal">ID de la sucursal que emite el comprobante</param>
        /// <param name="rfc">RFC de la empresa que emite el comprobante</param>
        /// <param name="rfccp">RFC del cliente O proveedor (Público general)</param>
        /// <param name="folioGuid">Folio GUID (Solo en caso de emitir un comprobante con un GUID existente)</param>
        /// <param name="razonSocial">Razón social del cliente O proveedor</param>
        /// <param name="folio">Folio del comprobante</param>
        /// <param name="serie">Serie del comprobante</param>
        /// <param name="tipoDoc">Tipo de documento: (I: Ingreso,E: Egreso,P: Pagos,N: Nomina,T: Traslado/Cartaporte)</param>
        /// <param name="xmlv3">XML v3.3 del comprobante</param>
        /// <param name="xmldgmc">XML que genera el PAC</param>
        /// <param name="addenda">XML de la addenda (En caso de existir)</param>
        /// <param name="total">Monto total del comprobante</param>
        /// <param name="subtotal">Monto Subtotal del comprobante</param>
        /// <returns>Regresa True si se realizó la inserción exitosamente</returns>
        public bool InsertaComprobante33(string username, short idSucursal, string rfc, string rfccp, string folioGuid, string razonSocial, long folio, string serie,
            byte tipoDoc, XElement xmlv3, XElement xmldgmc, XElement addenda, decimal total, decimal subtotal, DateTime fechaEmision, DateTime fechamodificacion, string version,
            decimal? tipoCambio, string moneda, string claveConfirmacion, decimal? descuento, byte status = 0, string[] relacionados = null, string idTipoRel = null)
        {
            // The forwarded order differs from this signature: status moves from after descuento
            // to right after subtotal, and fnContext33 goes last. relacionados and idTipoRel
            // default to null.
            return Core.BL.BE.Comprobante.InsertaComprobante33(username, idSucursal, rfc, rfccp, folioGuid, razonSocial, folio, serie, tipoDoc, xmlv3, xmldgmc, addenda, total, subtotal
                                                        , status, fechaEmision, fechamodificacion, version, tipoCambio, moneda, claveConfirmacion, descuento, relacionados, idTipoRel, fnContext33);
        }

        /// <summary>
        /// Busca una relacion a sustitución
        /// </summary>
        /// <param name="uuid"></param>
        /// <returns></returns>
        public string ExisteRelacionSustitucion(string uuid)
        {
            // Returns a string for the uuid, read through fnContext33.
            return Core.BL.BE.Comprobante.ExisteRelacionSustitucion(uuid, fnContext33);
        }

        /// <summary>
        /// Inserta un registro en la tabla Comprobante para obtener el folio fiscal del Factura33
        /// </summary>
        /// <param name="username">RFC de la empresa que emite el comprobante</param>
        /// <param name="idSucursal">ID de la sucursal que emite el comprobante</param>
        /// <param name="rfc">RFC de la empresa que emite el comprobante</param>
        /// <param name="rfccp">RFC del cliente O proveedor (Público general)</param>
        /// <param name="folioGuid">Folio GUID (Solo en caso de emitir un comprobante con un GUID existente)</param>
        /// <param name="razonSocial">Razón social del cliente O proveedor</param>
        /// <param name="folio">Folio del comprobante</param>
        /// <param name="serie">Serie del comprobante</param>
        /// <param name="tipoDoc">Tipo de documento: (I: Ingreso,E: Egreso,P: Pagos,N: Nomina,T: Traslado/Cartaporte)</param>
        /// <param name="xmlv3">XML v3.3 del comprobante</param>
        /// <param name="xmldgmc">XML que genera el PAC</param>
        /// <param name="addenda">XML de la addenda (En caso de existir)</param>
        /// <param name="total">Monto total del comprobante</param>
        /// <param name="subtotal">Monto Subtotal del comprobante</param>
        /// <returns>Regresa True si se realizó la inserción exitosamente</returns>
        public bool InsertaComprobante40(string username, short idSucursal, string rfc, string rfccp, string folioGuid, string razonSocial, long folio, string serie,
            byte tipoDoc, XElement xmlv3, XElement xmldgmc, XElement addenda, decimal total, decimal subtotal, DateTime fechaEmision, DateTime fechamodificacion, string version,
            decimal? tipoCambio, string moneda, string claveConfirmacion, decimal? descuento, byte status = 0, string[] relacionados = null, Zalrolor.TimbraCFDI40.ComprobanteCfdiRelacionados[] idTipoRel = null)
        {
            // Status is moved the same way as in InsertaComprobante33, but idTipoRel here is an
            // array of related-CFDI objects instead of a string.
            return Core.BL.BE.Comprobante.InsertaComprobante40(username, idSucursal, rfc, rfccp, folioGuid, razonSocial, folio, serie, tipoDoc, xmlv3, xmldgmc, addenda, total, subtotal, status, fechaEmision, fechamodificacion, version, tipoCambio, moneda, claveConfirmacion, descuento, relacionados, idTipoRel, fnContext33);
        }
        /// <summary>
        /// Inserta un comprobante en la tabla Comprobante
        /// </summary>
        /// <param name="username">Username del Emisor</param>
        /// <param name="idSucursal">ID de la Sucursal del Emisor</param>
        /// <param name="folioGuid">Folio Fiscal del Comprobante (UUID)</param>
        /// <param name="folio">Folio del Comprobante</param>
        /// <param name="serie">Serie del Comprobante</param>
        /// <param name="tipoDoc">Tipo de Comprobante</param>
        /// <param name="xmlv3">XML v3.0 del Comprobante</param>
        /// <param name="xmldgmc">Copia del XML v3.0, en caso de requerir generar XML customizado.</param>
        /// <param name="addenda">XML que forma la addenda del comprobante</param>
        /// <param name="total">Monto total del comprobante</param>
        /// <param name="subtotal">Monto subtotal del comprobante</param>
        /// <param name="status">Estatus del Comprobante</param>
        /// <returns></returns>
        public bool InsertaComprobante(string username, short idSucursal, string rfc, string rfccp, string folioGuid, string razonSocial, long folio, string serie,
            byte tipoDoc, XElement xmlv3, XElement xmldgmc, XElement addenda, decimal total, decimal subtotal, DateTime fechaEmision, DateTime fechamodificacion, byte status = 0)
        {
            // Status is moved the same way to follow subtotal. The call uses fnContext instead of
            // fnContext33 and has no version, currency or discount values.
            return Core.BL.BE.Comprobante.InsertaComprobante(username, idSucursal, rfc, rfccp, folioGuid, razonSocial, folio, serie, tipoDoc, xmlv3, xmldgmc, addenda, total, subtotal
                                                        , status, fechaEmision, fechamodificacion, fnContext);

        }

        public void InsertaInfoCancelacion(Core.DAL33.InfoCancelacion entInfoCancelacion)
        {
            // Stores a DAL33 InfoCancelacion entity through fnContext33; returns nothing.
            Core.BL.BE.Comprobante.InsertaInfoCancelacion(entInfoCancelacion, fnContext33);
        }
        public Core.DAL33.InfoCancelacion ObtieneInfoCancelacion(string UUID)
        {
            // Reads the InfoCancelacion for a uuid through fnContext33.
            return Core.BL.BE.Comprobante.ObtieneInfoCancelacion(UUID, fnContext33);
        }
        public int ObtieneCancelacionesCount()
        {
            // Count taken with no filter, through fnContext33.
            return Core.BL.BE.Comprobante.ObtieneCancelacionesCount(fnContext33);
        }
        public bool ExisteCancelacion(string UUID)
        {
            // Existence check by uuid through fnContext33.
            return Core.BL.BE.Comprobante.ExisteCancelacion(UUID, fnContext33);
        }
        /*XML Descripcion Comprobante*/

        /*XML descripcion Registro*/
        public bool ExisteRFC(string rfc)
        {
            // Checks a registration rfc through Registro on fnContext.
            return Core.BL.BE.Registro.ExisteRFC(rfc, fnContext);
        }
        public bool ActualizaCorreoRegistrado(string rfc, XElement contacto)
        {
            // The contact is an XElement. ArmaXMLContacto further down builds one from five
            // strings.
            return Core.BL.BE.Registro.ActualizaCorreoRegistrado(rfc, contacto, fnContext);
        }
        public Registro ObtenRegistro(string rfc)
        {
            // Returns the Registro entity for the rfc.
            return Core.BL.BE.Registro.ObtenRegistro(rfc, fnContext);
        }
        public bool ActivaUsuario(string rfc, string razonSocial, string nombreUsuario, string paquete, string correo, string contrasenaEncriptada, string pac)
        {
            // Forwards the seven strings in the order shown, then fnContext.
            return Core.BL.BE.Registro.ActivaUsuario(rfc, razonSocial, nombreUsuario, paquete, correo, contrasenaEncriptada, pac, fnContext);
        }
        /// <summary>
        /// Método que registra la actividad de cada crédito y cancelación que se realice por RFC: Obsoleto
        /// </summary>
        /// <param name="RFC"></param>
        /// <param name="RazonSocial"></param>
        /// <param name="Correo"></param>
        /// <param name="NumTimbres"></param>
        /// <param name="Tipo"></param>
        /// <param name="Estatus"></param>
        /// <returns></returns>
        public bool InsertaMovimiento(string rfc, string razonSocial, string Correo, int numTimbres, bool movimiento, bool Estatus)
        {
            // The two bool flags, movimiento and Estatus, are forwarded unchanged after the stamp
            // count.
            return Core.BL.BE.Registro.InsertaMovimiento(rfc, razonSocial, Correo, numTimbres, movimiento, Estatus, fnContext);
        }
        /*XML descripcion Registro*/

        /* image */
        public byte[] CreaThumbnailFondo(Stream imgStream)
        {
            // Image helpers from here through CreaThumbnailLogoFactura take only a stream and pass
            // no context to ConfigurationSite.
            return Core.BL.BE.ConfigurationSite.CreaThumbnailFondo(imgStream);
        }
        public byte[] CreaThumbnailLogo(Stream imgStream)
        {
            // Logo thumbnail bytes from the given stream.
            return Core.BL.BE.ConfigurationSite.CreaThumbnailLogo(imgStream);
        }
        public byte[] CreaThumbnailLogoFactura(Stream imgStream)
        {
            // Invoice-logo thumbnail bytes from the given stream.
            return Core.BL.BE.ConfigurationSite.CreaThumbnailLogoFactura(imgStream);
        }
        public bool GuardaLogo(string rfc, int idSucursal, byte[] archivo, string nombreArchivo, string rutaArchivo)
        {
            // The branch id is an int here, unlike the short used elsewhere. The bytes, name and
            // path are forwarded with fnContext.
            return Core.BL.BE.ConfigurationSite.GuardaLogo(rfc, idSucursal, archivo, nombreArchivo, rutaArchivo, fnContext);
        }
        public bool GuardaLogoFactura(byte[] archivo, string nombreArchivo, string rutaArchivo)
        {
            // Takes no rfc or context; only the bytes, file name and path reach ConfigurationSite.
            return Core.BL.BE.ConfigurationSite.GuardaLogoFactura(archivo, nombreArchivo, rutaArchivo);
        }
        public bool GuardaBg(string rfc, int idSucursal, byte[] archivo, string nombreArchivo, string rutaArchivo)
        {
            // Same argument shape as GuardaLogo, for the background image.
            return Core.BL.BE.ConfigurationSite.GuardaBg(rfc, idSucursal, archivo, nombreArchivo, rutaArchivo, fnContext);
        }
        public bool GuardaTema(string rfc, int idSucursal, short idTema)
        {
            // Stores a short theme id for an rfc and int branch id.
            return Core.BL.BE.ConfigurationSite.GuardaTema(rfc, idSucursal, idTema, fnContext);
        }
        /* image */

        /*XML Empresa*/
        public ArrayList ObtieneImpresoras()
        {
            // Returns an ArrayList, so elements are untyped objects.
            return Core.BL.BE.Empresa.ObtieneImpresoras(fnContext);
        }
        public string ObtieneNombreImpresora(string idImpresora)
        {
            // Returns the printer name string for a printer id.
            return Core.BL.BE.Empresa.ObtieneNombreImpresora(idImpresora, fnContext);
        }
        public bool RegistraEmisorZalrolor(string rfc, string certificado, string llave, string password, out string resultado, bool isEncrypted = false)
        {
            // No context is passed. The out resultado is set by the BE method, and isEncrypted
            // defaults to false.
            return Core.BL.BE.Empresa.RegistraEmisorZalrolor(rfc, certificado, llave, password, out resultado, isEncrypted);
        }
        public bool RegistraEmisorServisim(string rfc, string certificado, string llave, string password)
        {
            // Same four strings as the method above, without the out result or encryption flag.
            return Core.BL.BE.Empresa.RegistraEmisorServisim(rfc, certificado, llave, password);
        }
        public bool InsertaHistoricoPagos(HistoricoPago entPago)
        {
            // Stores a HistoricoPago entity through fnContext.
            return Core.BL.BE.Empresa.InsertaHistoricoPagos(entPago, fnContext);
        }
        public bool InsertaEmpresaDatosConsola(string razonsocial, string rfc, string usuario, string password)
        {
            // Forwards four strings, with the business name first, then fnContext.
            return Core.BL.BE.Empresa.InsertaEmpresaDatosConsola(razonsocial, rfc, usuario, password, fnContext);
        }
        public DateTime ObtenExpiracionTimbresDisponibles(string rfc)
        {
            // Returns a DateTime for the rfc.
            return Core.BL.BE.Empresa.ObtenExpiracionTimbresDisponibles(rfc, fnContext);
        }
        public int ObtenTimbresDisponibles(string rfc)
        {
            // Returns an int count for the rfc.
            return Core.BL.BE.Empresa.ObtenTimbresDisponibles(rfc, fnContext);
        }
        public void DecrementaTimbresEmpresa(string rfc)
        {
            // Returns nothing; only the rfc is passed to Empresa.DecrementaTimbresEmpresa.
            Core.BL.BE.Empresa.DecrementaTimbresEmpresa(rfc, fnContext);
        }
        public IEnumerable<EmpresaAddenda> ObtieneAddendas(string rfc)
        {
            // Typed EmpresaAddenda rows for the rfc.
            return Core.BL.BE.Empresa.ObtieneAddendas(rfc, fnContext);
        }
        public int TraeNumeroDeRFCs()
        {
            // Takes no filter argument; returns an int.
            return Core.BL.BE.Empresa.TraeNumeroDeRFCs(fnContext);
        }
        public bool EliminaRegimenEmpresa(string rfc)
        {
            // Removes regimes for one rfc and returns a bool.
            return Core.BL.BE.Empresa.EliminaRegimenEmpresa(rfc, fnContext);
        }
        public IEnumerable<Core.DAL33.CatRegimene> ObtieneRegimenes()
        {
            // The regime catalog comes through fnContext33, while TraeRegimenes below goes through
            // fnContext.
            return Core.BL.BE.Empresa.ObtieneRegimenes(fnContext33);
        }
        public Core.DAL.Empresa CargaDatosEmpresa(string rfc)
        {
            // CargaDatosEmpresa and ObtieneEmpresaPorRFC both take an rfc and return
            // Core.DAL.Empresa, but call separate BE methods.
            return Core.BL.BE.Empresa.CargaDatosEmpresa(rfc, fnContext);
        }
        public Core.DAL.CFDI.ComprobanteEmisorRegimenFiscal[] TraeRegimenes(string rfc)
        {
            // Returns an array of CFDI regime elements for the rfc.
            return Core.BL.BE.Empresa.TraeRegimenes(rfc, fnContext);
        }
        public Core.DAL.Empresa ObtieneEmpresaPorRFC(string rfc)
        {
            return Core.BL.BE.Empresa.ObtieneEmpresaPorRFC(rfc, fnContext);
        }
        public bool InsertaEmpresa33(Core.DAL33.Empresa entEmpresa)
        {
            // DAL33 company insert through fnContext33; InsertaEmpresa below is the Core.DAL
            // counterpart.
            return Core.BL.BE.Empresa.InsertaEmpresa33(entEmpresa, fnContext33);
        }
        public bool InsertaEmpresa(Core.DAL.Empresa entEmpresa)
        {
            // Core.DAL company insert through fnContext.
            return Core.BL.BE.Empresa.InsertaEmpresa(entEmpresa, fnContext);
        }
        public bool InsertaPreRegistro(string rfc, string razonSocial, string usuario, string idPaquete, string correo, string password, string pac)
        {
            // Forwards seven strings with the package id fourth and the pac last.
            return Core.BL.BE.Empresa.InsertaPreRegistro(rfc, razonSocial, usuario, idPaquete, correo, password, pac, fnContext);
        }
        public bool InsertaNuevoRegistro(string rfc, string idPaquete, XElement contacto, string usuario, string password)
        {
            // The contact arrives as an XElement, which ArmaXMLContacto can build.
            return Core.BL.BE.Empresa.InsertaNuevoRegistro(rfc, idPaquete, contacto, usuario, password, fnContext);
        }
        public IEnumerable<CatGiro> ObtieneGiros()
        {
            // Typed CatGiro list; ObtieneGiros2 below returns an IQueryable.
            return Core.BL.BE.Empresa.ObtieneGiros(fnContext);
        }
        public IQueryable ObtieneGiros2()
        {
            // Untyped IQueryable, so the query runs only on enumeration against the fnContext that
            // was current at the call.
            return Core.BL.BE.Empresa.ObtieneGiros2(fnContext);
        }
        public bool ActualizaEmpresa(Core.DAL.Empresa entEmpresa)
        {
            // Updates from the whole Core.DAL.Empresa entity through fnContext.
            return Core.BL.BE.Empresa.ActualizaEmpresa(entEmpresa, fnContext);
        }
        /*XML Empreesa*/

        /*XML Direccion*/
        /// <summary>
        /// Obtiene la hora actual según el huso horario del codigo postal
        /// </summary>
        /// <param name="cp"></param>
        /// <returns></returns>
        public DateTime ObtieneHusoHorario(string cp)
        {
            // The postal code is a string here, while ObtieneEstado and the int ObtieneMunicipios
            // take an int.
            return Core.BL.BE.Direcciones.ObtieneHusoHorario(cp, fnContext);
        }
        public bool ActualizaDireccion(Core.DAL.Direccione entDir)
        {
            // Updates an address from the whole Core.DAL entity.
            return Core.BL.BE.Direcciones.ActualizaDireccion(entDir, fnContext);
        }
        public Core.DAL.Direccione ObtieneDireccion(int idDir)
        {
            // Reads a Core.DAL address by its int id.
            return Core.BL.BE.Direcciones.ObtieneDireccion(idDir, fnContext);
        }
        public Core.DAL33.Direccione ObtieneDireccion33(int idDir)
        {
            // DAL33 counterpart of ObtieneDireccion, through fnContext33.
            return Core.BL.BE.Direcciones.ObtieneDireccion33(idDir, fnContext33);
        }
        public CatEstado ObtieneEstado(int codigoPostal)
        {
            // The postal code is an int here.
            return Core.BL.BE.Direcciones.ObtieneEstado(codigoPostal, fnContext);
        }
        public Table<CatEstado> ObtieneEstados()
        {
            // Returns the context's table itself, with no BE call. Rows are fetched when it is
            // enumerated, through the context that was current at this call.
            return fnContext.CatEstados;
        }
        public IEnumerable<CatMunicipio> ObtieneMunicipios(int codigoPostal)
        {
            // Municipalities by an int postal code.
            return Core.BL.BE.Direcciones.ObtieneMunicipios(codigoPostal, fnContext);
        }
        public IEnumerable<CatColonia> ObtieneColonias(int codigoPostal)
        {
            // The int overload returns IEnumerable<CatColonia>; the string overload below returns
            // an IQueryable. The argument's type decides which is called.
            return Core.BL.BE.Direcciones.ObtieneColonias(codigoPostal, fnContext);
        }
        public IQueryable ObtieneColonias(string codigoPostal)
        {
            // String-keyed overload; the query is deferred until enumeration.
            return Core.BL.BE.Direcciones.ObtieneColonias(codigoPostal, fnContext);
        }
        public IQueryable ObtienePaises()
        {
            // Untyped IQueryable of countries, deferred until enumeration.
            return Core.BL.BE.Direcciones.ObtienePaises(fnContext);
        }
        /*XML Direccion*/

        /*XML ReciboElectronicoPago*/
        public bool InsertaPagoPendiente(Core.DAL33.SucursalPagosPendiente entPagoPendiente)
        {
            // The payment and bank-account methods here call the DAL33 data layer directly with
            // fnContext33, skipping BL.
            return Core.DAL33.DE.DataMethods.InsertaPagoPendiente(entPagoPendiente, fnContext33);
        }
        public bool InsertaPagoElectronico(Core.DAL33.SucursalPago entPago)
        {
            // Stores a SucursalPago entity through fnContext33.
            return Core.DAL33.DE.DataMethods.InsertaPagoElectronico(entPago, fnContext33);
        }
        public bool EliminaCtaBancaria(string rfc, short idSucursal, string idCta)
        {
            // Deletes an account identified by rfc, branch and account id string.
            return Core.DAL33.DE.DataMethods.EliminaCtaBancaria(rfc, idSucursal, idCta, fnContext33);
        }
        /// <summary>
        /// Inserta una cuenta bancaria de la empresa o de cliente
        /// </summary>
        /// <param name="ctaBancaria"></param>
        /// <returns></returns>
        public bool InsertaCtaBancaria(Core.DAL33.SucursalCuentasBancaria ctaBancaria)
        {
            // Stores a SucursalCuentasBancaria entity through fnContext33.
            return Core.DAL33.DE.DataMethods.InsertaCtaBancaria(ctaBancaria, fnContext33);
        }
        /// <summary>
        /// Obtiene las cuentas de la empresa en caso de que el rfc corresponda a la tabla empresa
        /// o obtiene las cuentas del cliente en caso de que el rfc corresponda a la tabla SucursalClienteProveedor
        /// </summary>
        /// <param name="rfc"></param>
        /// <returns></returns>
        public Core.DAL33.SucursalCuentasBancaria[] ObtieneCtasBancariasSucursal(string rfc, short idSucursal)
        {
            // Returns an array, so the accounts are materialized when it returns.
            return Core.DAL33.DE.DataMethods.ObtieneCtasBancariasSucursal(rfc, idSucursal, fnContext33);
        }
        /// <summary>
        /// Obtiene las cuentas bancarias del cliente para emitir un recibo electronico de pago
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <returns></returns>
        public Core.DAL33.SucursalCuentasBancaria[] ObtieneCtasBancariasClienteSucursal(string rfc, short idSucursal)
        {
            // Also an array, from a separately named DAL method for the client's accounts.
            return Core.DAL33.DE.DataMethods.ObtieneCtasBancariasClienteSucursal(rfc, idSucursal, fnContext33);
        }
        public Core.DAL33.SucursalCuentasBancaria ObtieneCtaBancaria(string rfc, short idSucursal, string idCuenta)
        {
            // One account by rfc, branch and account id string.
            return Core.DAL33.DE.DataMethods.ObtieneCtaBancaria(rfc, idSucursal, idCuenta, fnContext33);
        }
        /*XML ReciboElectronicoPago*/

        /* XML Sucursal*/
        public int ObtieneNumeroComprobantesActivos(string rfc)
        {
            // The counts from here through ObtieneNumeroTimbres each take only an rfc and return
            // an int from Sucursal.
            return Core.BL.BE.Sucursal.ObtieneNumeroComprobantesActivos(rfc, fnContext);
        }
        public int ObtieneNumeroComprobantesCancelados(string rfc)
        {
            // Cancelled-voucher count for the rfc.
            return Core.BL.BE.Sucursal.ObtieneNumeroComprobantesCancelados(rfc, fnContext);
        }
        public int ObtieneNumeroRetenciones(string rfc)
        {
            // Withholding count for the rfc.
            return Core.BL.BE.Sucursal.ObtieneNumeroRetenciones(rfc, fnContext);
        }
        public int ObtieneNumeroComprobantes(string rfc)
        {
            // Voucher count for the rfc.
            return Core.BL.BE.Sucursal.ObtieneNumeroComprobantes(rfc, fnContext);
        }
        public int ObtieneNumeroTimbres(string rfc)
        {
            // Stamp count for the rfc.
            return Core.BL.BE.Sucursal.ObtieneNumeroTimbres(rfc, fnContext);
        }
        public string InsertaCorreoRecepcion(string rfc, short idSucursal, string correo, string rutaExe)
        {
            // Returns a string. rutaExe is passed along with rfc, branch and address.
            return Core.BL.BE.Sucursal.InsertaCorreoRecepcion(rfc, idSucursal, correo, rutaExe, fnContext);
        }
        public string ObtieneCorreoRecepcion(string rfc, short idSucursal)
        {
            // Returns the reception address string for rfc and branch.
            return Core.BL.BE.Sucursal.ObtieneCorreoRecepcion(rfc, idSucursal, fnContext);
        }
        public bool ExisteClienteSucursal(string rfc, short idSucursal, string rfcCliente)
        {
            // Existence check of a client rfc within an emitter branch.
            return Core.BL.BE.Sucursal.ExisteClienteSucursal(rfc, idSucursal, rfcCliente, fnContext);
        }
        public void InsertaDisenos(string rfc, short idSucursal, string idDiseño, byte tipoDoc)
        {
            // Returns nothing. The identifier idDiseño contains ñ, and tipoDoc is a byte.
            Core.BL.BE.Sucursal.InsertaDisenos(rfc, idSucursal, idDiseño, tipoDoc, fnContext);
        }
        public void IncrementaFolio(string rfc, short idSucursal, string serie)
        {
            // Returns nothing; rfc, branch and serie go to Sucursal.IncrementaFolio.
            Core.BL.BE.Sucursal.IncrementaFolio(rfc, idSucursal, serie, fnContext);
        }
        public bool EliminaDisenoSucursal(string rfc, short idSucursal, byte idTipoDoc, string descripcion)
        {
            // The document type is a byte and the design is chosen by its description string.
            return Core.BL.BE.Sucursal.EliminaDisenoSucursal(rfc, idSucursal, idTipoDoc, descripcion, fnContext);

        }
        public IEnumerable ObtieneDisenosSucursal(string rfc, short idSucursal)
        {
            // Untyped listing of branch designs.
            return Core.BL.BE.Sucursal.ObtieneDisenosSucursal(rfc, idSucursal, fnContext);
        }
        public long ObtieneFolio(string rfc, short idSucursal, string serie)
        {
            // Returns a long folio for rfc, branch and serie.
            return Core.BL.BE.Sucursal.ObtieneFolio(rfc, idSucursal, serie, fnContext);
        }
        public bool ValidaPrefijo(string rfc, string prefijo)
        {
            // Checks a prefix string for an rfc and returns a bool.
            return Core.BL.BE.Sucursal.ValidaPrefijo(rfc, prefijo, fnContext);
        }
        public bool InsertaAdicionales(string rfc, short idSucursal, string noAutorizacion, DateTime fechaAutorizacion)
        {
            // The authorization number is a string and its date a DateTime.
            return Core.BL.BE.Sucursal.InsertaAdicionales(rfc, idSucursal, noAutorizacion, fechaAutorizacion, fnContext);
        }
        public SucursalAdicionale ObtieneAdicionales(string rfc, short idSucursal)
        {
            // Returns the SucursalAdicionale entity for rfc and branch.
            return Core.BL.BE.Sucursal.ObtieneAdicionales(rfc, idSucursal, fnContext);
        }
        public short ObtenIDSucursalDePrefijo(string rfc, String prefixSucursal)
        {
            // Maps a branch prefix string to its short branch id.
            return Core.BL.BE.Sucursal.ObtenIDSucursalDePrefijo(rfc, prefixSucursal, fnContext);
        }
        public IEnumerable ObtieneSucursales(string rfc)
        {
            // Untyped listing of the rfc's branches.
            return Core.BL.BE.Sucursal.ObtieneSucursales(rfc, fnContext);
        }
        public Core.DAL33.Sucursale ObtieneSucursal33(Core.DAL33.Sucursale entSucursal)
        {
            // Takes an entity as the lookup argument and returns one of the same DAL33 type.
            return Core.BL.BE.Sucursal.ObtieneSucursal33(entSucursal, fnContext33);
        }
        public Core.DAL.Sucursale ObtieneSucursal(Core.DAL.Sucursale entSucursal)
        {
            // Core.DAL counterpart of ObtieneSucursal33, through fnContext.
            return Core.BL.BE.Sucursal.ObtieneSucursal(entSucursal, fnContext);
        }
        public bool InsertaSucursal33(Core.DAL33.Sucursale entSucursal, Core.DAL33.Usuario entUsuario, bool asignaConsola = false)
        {
            // asignaConsola defaults to false and is forwarded after the context.
            return Core.BL.BE.Sucursal.InsertaSucursal33(entSucursal, entUsuario, fnContext33, asignaConsola);
        }
        public bool InsertaSucursal(Core.DAL.Sucursale entSucursal, Core.DAL.Usuario entUsuario, bool asignaConsola = false)
        {
            // Core.DAL counterpart; asignaConsola is again forwarded last.
            return Core.BL.BE.Sucursal.InsertaSucursal(entSucursal, entUsuario, fnContext, asignaConsola);
        }
        public bool ActualizaSucursal33(Core.DAL33.Sucursale entSucursal)
        {
            // DAL33 branch update through fnContext33.
            return Core.BL.BE.Sucursal.ActualizaSucursal33(entSucursal, fnContext33);
        }
        public bool ActualizaSucursal(Core.DAL.Sucursale entSucursal)
        {
            // Core.DAL branch update through fnContext.
            return Core.BL.BE.Sucursal.ActualizaSucursal(entSucursal, fnContext);
        }
        public IEnumerable<SucursalDiseno> ObtieneDisenosDocumento(string rfc, short idSucursal, short idTipoDoc)
        {
            // The document type is a short here, while InsertaDisenos and EliminaDisenoSucursal
            // take a byte.
            return Core.BL.BE.Sucursal.ObtieneDisenosDocumento(rfc, idSucursal, idTipoDoc, fnContext);
        }
        public int ObtieneOpcionalesCount(string rfc, short idSucursal)
        {
            // Count partner of ObtieneOpcionales(rfc, idSucursal) below.
            return Core.BL.BE.Sucursal.ObtieneOpcionalesCount(rfc, idSucursal, fnContext);
        }
        public IEnumerable ObtieneOpcionales(string rfc, short idSucursal)
        {
            // Branch-scoped overload going to Sucursal, not the parameterless Comprobante one
            // above.
            return Core.BL.BE.Sucursal.ObtieneOpcionales(rfc, idSucursal, fnContext);
        }
        public bool InsertaOpcional(string rfc, short idSucursal, string opcional)
        {
            // Adds an optional-field name for the branch.
            return Core.BL.BE.Sucursal.InsertaOpcional(rfc, idSucursal, opcional, fnContext);
        }
        public bool EliminaOpcional(string rfc, short idSucursal, string opcional)
        {
            // Removes an optional-field name for the branch.
            return Core.BL.BE.Sucursal.EliminaOpcional(rfc, idSucursal, opcional, fnContext);
        }
        /* XML Sucursal*/

        /* XML Impuestos */
        public Core.DAL.SucursalImpuestosLocale ObtenImpuestoLocal(string rfc, short idSucursal, int idImpuestoLocal)
        {
            // One local tax by its int id within rfc and branch.
            return Core.BL.BE.Impuestos.ObtenImpuestoLocal(rfc, idSucursal, idImpuestoLocal, fnContext);
        }
        public IEnumerable<Core.DAL.SucursalImpuestosFederale> ObtieneImpuestosFederales(string rfc, short idSucursal)
        {
            // Typed federal taxes for rfc and branch.
            return Core.BL.BE.Impuestos.ObtieneImpuestosFederales(rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// Obtiene un listado de impuestos locales a través del rfc y el id sucursal
        /// </summary>
        /// <param name="rfc">Rfc del cliente</param>
        /// <param name="idSucursal">Id de la sucursal</param>
        /// <returns></returns>
        public IEnumerable<Core.DAL.SucursalImpuestosLocale> ObtieneImpuestosLocales(string rfc, short idSucursal)
        {
            // Typed local taxes for rfc and branch, through fnContext.
            return Core.BL.BE.Impuestos.ObtieneImpuestosLocales(rfc, idSucursal, fnContext);
        }
        /// <summary>
        /// Devuelve todos los impuestos (federales y locales) que estén configurados en la tabla sucursal
        /// </summary>
        /// <param name="rfc">El rfc de la empresa</param>
        /// <param name="idSucursal">El idSucursal de la empresa</param>
        /// <returns>Una lista con los impuestos federales y locales de la empresa con el idSucursal.</returns>
        public IEnumerable ObtieneImpuestos33(string rfc, int idSucursal)
        {
            // idSucursal is an int here and in ObtieneImpuestos, unlike the short used by the
            // other tax methods.
            return Core.BL.BE.Impuestos.ObtieneImpuestos33(rfc, idSucursal, fnContext33);
        }
        /// <summary>
        /// Devuelve todos los impuestos (federales y locales) que estén configurados en la tabla sucursal
        /// </summary>
        /// <param name="rfc">El rfc de la empresa</param>
        /// <param name="idSucursal">El idSucursal de la empresa</param>
        /// <returns>Una lista con los impuestos federales y locales de la empresa con el idSucursal.</returns>
        public IEnumerable ObtieneImpuestos(string rfc, int idSucursal)
        {
            // Core.DAL counterpart through fnContext.
            return Core.BL.BE.Impuestos.ObtieneImpuestos(rfc, idSucursal, fnContext);
        }
        public bool InsertaImpuestoFederal33(Core.DAL33.SucursalImpuestosFederale entImpuestoFed)
        {
            // DAL33 insert. ValidaImpuestoFederal33 below returns a list of strings for the same
            // entity type and can be called first.
            return Core.BL.BE.Impuestos.InsertaImpuestoFederal33(entImpuestoFed, fnContext33);
        }
        public List<string> ValidaImpuestoFederal33(Core.DAL33.SucursalImpuestosFederale entImpuestoFed)
        {
            // Returns a List<string> from Impuestos for the entity, through fnContext33.
            return Core.BL.BE.Impuestos.ValidaImpuestoFederal33(entImpuestoFed, fnContext33);
        }

        public bool InsertaImpuestoFederal(Core.DAL.SucursalImpuestosFederale entImpuestoFed)
        {
            // Core.DAL federal tax insert through fnContext.
            return Core.BL.BE.Impuestos.InsertaImpuestoFederal(entImpuestoFed, fnContext);
        }
        public bool InsertaImpuestoLocal(Core.DAL.SucursalImpuestosLocale entImpuestoLoc)
        {
            // Core.DAL local tax insert through fnContext.
            return Core.BL.BE.Impuestos.InsertaImpuestoLocal(entImpuestoLoc, fnContext);
        }
        public bool ActualizaImpuestoFederal33(Core.DAL33.SucursalImpuestosFederale entImpuestoFed, int idImpuesto, string rfc, short idSucursal)
        {
            // The replacement entity is paired with the int tax id, rfc and branch that pick the
            // row.
            return Core.BL.BE.Impuestos.ActualizaImpuestoFederal33(entImpuestoFed, idImpuesto, rfc, idSucursal, fnContext33);
        }
        public bool ActualizaImpuestoFederal(Core.DAL.SucursalImpuestosFederale entImpuestoFed, int idImpuesto, string rfc, short idSucursal)
        {
            // Core.DAL counterpart with the same key arguments.
            return Core.BL.BE.Impuestos.ActualizaImpuestoFederal(entImpuestoFed, idImpuesto, rfc, idSucursal, fnContext);
        }
        public bool ActualizaImpuestoLocal(Core.DAL.SucursalImpuestosLocale entImpuestoLocal, int idImpuesto, string rfc, short idSucursal)
        {
            // Local-tax update with the same key arguments.
            return Core.BL.BE.Impuestos.ActualizaImpuestoLocal(entImpuestoLocal, idImpuesto, rfc, idSucursal, fnContext);
        }
        public bool EliminaImpuestoFederal(int idImpuesto, string rfc, short idSucursal)
        {
            // Deletes by int tax id, rfc and branch, with the id first.
            return Core.BL.BE.Impuestos.EliminaImpuestoFederal(idImpuesto, rfc, idSucursal, fnContext);
        }
        public bool EliminaImpuestoLocal(int idImpuesto, string rfc, short idSucursal)
        {
            // Local-tax delete with the same argument order.
            return Core.BL.BE.Impuestos.EliminaImpuestoLocal(idImpuesto, rfc, idSucursal, fnContext);
        }
        /* XML Impuestos*/

        /* XML Cliente-Proveedor */
        public int TraeDatosSucursalClienteProveedorCount(string rfc, short IDSucursal, int skip, int take, string rfcCliente, string razonSocial)
        {
            // The count always goes through fnContext, even when the rows come from the
            // fnContext33 listing below. It forwards to ObtieneClientesSucursalCount.
            return Core.BL.BE.SucursalClienteProveedores.ObtieneClientesSucursalCount(rfc, IDSucursal, skip, take, rfcCliente, razonSocial, fnContext);
        }
        public IEnumerable TraeDatosSucursalClienteProveedor33(string rfc, short IDSucursal, int skip, int take, string rfcCliente, string razonSocial)
        {
            // The 33 listing uses fnContext33 and ObtieneClientesSucursal33.
            return Core.BL.BE.SucursalClienteProveedores.ObtieneClientesSucursal33(rfc, IDSucursal, skip, take, rfcCliente, razonSocial, fnContext33);
        }
        public IEnumerable TraeDatosSucursalClienteProveedor(string rfc, short IDSucursal, int skip, int take, string rfcCliente, string razonSocial)
        {
            // Core.DAL listing through fnContext.
            return Core.BL.BE.SucursalClienteProveedores.ObtieneClientesSucursal(rfc, IDSucursal, skip, take, rfcCliente, razonSocial, fnContext);
        }
        public bool InsertaDireccionClienteProveedor33(Core.DAL33.SucursalClienteProveedoresDir entDir, int idDir)
        {
            // The DAL33 address entity is paired with an int address id.
            return Core.BL.BE.SucursalClienteProveedores.InsertaDireccionClienteProveedor33(entDir, idDir, fnContext33);
        }
        public bool InsertaDireccionClienteProveedor(Core.DAL.SucursalClienteProveedoresDir entDir, int idDir)
        {
            // Core.DAL counterpart through fnContext.
            return Core.BL.BE.SucursalClienteProveedores.InsertaDireccionClienteProveedor(entDir, idDir, fnContext);
        }

        public bool InsertaClienteProveedor33(Core.DAL33.SucursalClienteProveedores cliente)
        {
            // DAL33 client insert through fnContext33.
            return Core.BL.BE.SucursalClienteProveedores.InsertaClienteProveedor33(cliente, fnContext33);
        }
        public bool InsertaClienteProveedor(Core.DAL.SucursalClienteProveedore cliente)
        {
            // Core.DAL client insert through fnContext.
            return Core.BL.BE.SucursalClienteProveedores.InsertaClienteProveedor(cliente, fnContext);
        }
        /* XML Cliente-Proveedor */

        public string[] ObtieneSucursalDatosComprobante(string rfc, string serie, long folio)
        {
            // Returns a string array for rfc, serie and folio.
            return Core.BL.BE.Sucursal.ObtieneSucursalDatosComprobante(rfc, serie, folio, fnContext);
        }

        public Core.DAL.SucursalUsuario CargaDatosSucursalUsuario(string rfc, string usuario)
        {
            // Returns the Core.DAL.SucursalUsuario for rfc and username.
            return Core.BL.BE.SucursalUsuario.CargaDatosSucursalUsuario(rfc, usuario, fnContext);
        }

        public string ValidaCertificadoComprobante(string connectionString, string rfc, string noCertificado, DateTime fechaEmision)
        {
            // Uses its own connectionString argument, not CadenaConexion, and passes no context.
            return BL.BE.Certificado.ValidaCertificadoComprobante(connectionString, rfc, noCertificado, fechaEmision);
        }

        public Core.DAL.SucursalCertificado ObtenCertificado(string rfc, short idSucursal)
        {
            // Returns the certificate entity for rfc and branch.
            return BL.BE.Certificado.ObtenCertificado(rfc, idSucursal, fnContext);
        }

        public bool InsertaCertificado(Core.DAL.SucursalCertificado entCertificado)
        {
            try
            {
                // Any exception from the BE call becomes false. Callers therefore cannot tell a
                // thrown error from an insert that reported false.
                return BL.BE.Certificado.InsertaCertificado(entCertificado, fnContext);
            }
            catch
            {
                return false;
            }
        }

        public UsuariosConsulta AutenticaUsuarioConsulta(string username)
        {
            // Returns the UsuariosConsulta for a username, through Usuarios.
            return BL.BE.Usuarios.AutenticaUsuarioConsulta(username, fnContext);
        }
        public void RegistraMovimiento(MovimientosUsuario entMovimiento)
        {
            // Returns nothing; stores the movement entity through fnContext.
            Core.BL.BE.Usuarios.RegistraMovimiento(entMovimiento, fnContext);
        }
        public string AutentificaUsuario(string usuario, string contrasena)
        {
            // Forwards to Usuarios.AutentificaCliente, which is named differently, and returns its
            // string.
            return BL.BE.Usuarios.AutentificaCliente(usuario, contrasena, fnContext);
        }
        public string AutentificaUsuarioIntegra(string usuario, string contrasena)
        {
            // Forwards to Usuarios.AutentificaClienteIntegra and returns its string.
            return BL.BE.Usuarios.AutentificaClienteIntegra(usuario, contrasena, fnContext);
        }
        public bool CambiaContrasena(string username, string nvaContrasena)
        {
            // Two-string overload going to Usuarios; the other CambiaContrasena takes a
            // Distribuidores entity.
            return Core.BL.BE.Usuarios.CambiaContrasena(username, nvaContrasena, fnContext);
        }
        public bool CambiaContrasenaDistribuidor(string username, string nvaContrasena)
        {
            // Distributor password change by username, through Distribuidores.
            return Core.BL.BE.Distribuidores.CambiaContrasenaDistribuidor(username, nvaContrasena, fnContext);
        }
        public bool ActualizaCuentaUsuario(Core.DAL.Usuario entUsuario)
        {
            // Updates a user account from the whole Core.DAL.Usuario entity.
            return Core.BL.BE.Usuarios.ActualizaCuentaUsuario(entUsuario, fnContext);
        }
        /// <summary>
        /// Obtiene la información del usuario en la tabla Usuario
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public Core.DAL.Usuario ObtenUsuario(string username)
        {
            // Returns the Core.DAL.Usuario for the username.
            return Core.BL.BE.Usuarios.ObtenUsuario(username, fnContext);
        }

        public Core.DAL.Distribuidores ObtenUsuarioDistribuidor(string username)
        {
            // Returns a distributor entity for a username, through Distribuidores.
            return Core.BL.BE.Distribuidores.ObtenUsuarioDistribuidor(username, fnContext);
        }

        public UsuariosConsulta ObtenUsuarioConsulta(string username)
        {
            // Returns the UsuariosConsulta for the username.
            return Core.BL.BE.Usuarios.ObtenUsuarioConsulta(username, fnContext);
        }

        public IEnumerable ObtieneUsuarios(string rfc, short idSucursal, bool esSuperAdmin)
        {
            // esSuperAdmin is forwarded unchanged with rfc and branch.
            return Core.BL.BE.Usuarios.ObtieneUsuarios(rfc, idSucursal, esSuperAdmin, fnContext);
        }
        public IEnumerable ObtieneUsuariosConsulta(string rfc, bool esSuperAdmin)
        {
            // Consultation users by rfc; there is no branch argument.
            return Core.BL.BE.Usuarios.ObtieneUsuariosConsulta(rfc, esSuperAdmin, fnContext);
        }
        public bool InsertaUsuario(Core.DAL.Usuario entUsuario)
        {
            // Stores a Core.DAL.Usuario through fnContext.
            return Core.BL.BE.Usuarios.InsertaUsuario(entUsuario, fnContext);
        }
        public bool InsertaUsuarioConsulta(UsuariosConsulta entUsuario)
        {
            // Stores a UsuariosConsulta through fnContext.
            return Core.BL.BE.Usuarios.InsertaUsuarioConsulta(entUsuario, fnContext);
        }
        public bool ActualizaUsuario(Core.DAL.Usuario entUsuario)
        {
            // Updates a Core.DAL.Usuario through fnContext.
            return Core.BL.BE.Usuarios.ActualizaUsuario(entUsuario, fnContext);
        }
        public bool ActualizaUsuarioConsulta(UsuariosConsulta entUsuario)
        {
            // Updates a UsuariosConsulta through fnContext.
            return Core.BL.BE.Usuarios.ActualizaUsuarioConsulta(entUsuario, fnContext);
        }
        public bool NuevaContrasena(string username, string password)
        {
            // Forwards username and password to Usuarios.NuevaContrasena.
            return Core.BL.BE.Usuarios.NuevaContrasena(username, password, fnContext);
        }
        public bool NuevaContrasenaConsulta(string username, string password)
        {
            // Consultation-user counterpart of NuevaContrasena.
            return Core.BL.BE.Usuarios.NuevaContrasenaConsulta(username, password, fnContext);
        }
        public bool ExisteUsuarioSistema(string usuario)
        {
            // This check and the four after it are done in Registro, not Usuarios, each by one
            // username string.
            return Core.BL.BE.Registro.ExisteUsuarioSistema(usuario, fnContext);
        }
        public bool ExisteUsuarioConsultaSistema(string usuario)
        {
            return Core.BL.BE.Registro.ExisteUsuarioConsultaSistema(usuario, fnContext);
        }
        public bool ExisteUsuarioDistribuidor(string usuario)
        {
            return Core.BL.BE.Registro.ExisteUsuarioDistribuidor(usuario, fnContext);
        }
        public bool ExisteUsuarioRegistro(string usuario)
        {
            return Core.BL.BE.Registro.ExisteUsuarioRegistro(usuario, fnContext);
        }
        public bool ExisteUsuario(string usuario)
        {
            return Core.BL.BE.Registro.ExisteUsuario(usuario, fnContext);
        }
        public bool DesactivaUsuario(string username, bool provisional)
        {
            // Overload with a provisional flag; the one-argument form below calls a separate
            // Usuarios overload.
            return Core.BL.BE.Usuarios.DesactivaUsuario(username, provisional, fnContext);
        }
        public bool DesactivaUsuario(string username)
        {
            // Deactivation by username alone.
            return Core.BL.BE.Usuarios.DesactivaUsuario(username, fnContext);
        }
        public bool DesactivaUsuarioConsulta(string username)
        {
            // Consultation-user deactivation by username.
            return Core.BL.BE.Usuarios.DesactivaUsuarioConsulta(username, fnContext);
        }
        public IEnumerable<Role> ObtieneRoles(string rfc, string rol)
        {
            // Typed Role rows for an rfc and role string.
            return Core.BL.BE.Roles.ObtieneRoles(rfc, rol, fnContext);
        }

        public XElement ArmaXMLContacto(string nombre, string cargo, string tel1, string tel2, string email)
        {
            // Builds the contact XElement from five strings without a context. The result fits the
            // contacto argument of InsertaNuevoRegistro and ActualizaCorreoRegistrado.
            return Core.BL.BE.Contacto.ArmaXMLContacto(nombre, cargo, tel1, tel2, email);
        }

        public Core.DAL33.SucursalClienteProveedoresDir ObtieneDireccionAdicionalCliente33(string rfc, short idSucursal, string rfccp, int idDireccion)
        {
            // DAL33 additional address by rfc, branch, client rfc and int address id.
            return Core.BL.BE.Clientes.ObtieneDireccionAdicionalCliente33(rfc, idSucursal, rfccp, idDireccion, fnContext33);
        }

        public Core.DAL.SucursalClienteProveedoresDir ObtieneDireccionAdicionalCliente(string rfc, short idSucursal, string rfccp, int idDireccion)
        {
            // Core.DAL counterpart through fnContext.
            return Core.BL.BE.Clientes.ObtieneDireccionAdicionalCliente(rfc, idSucursal, rfccp, idDireccion, fnContext);
        }


        public bool EliminaCliente(string rfc, short idSucursal, string rfcCliente)
        {
            // Deletes a client by rfc, branch and client rfc.
            return Core.BL.BE.Clientes.EliminaCliente(rfc, idSucursal, rfcCliente, fnContext);
        }
        public bool EliminaDireccionesClientes(string rfc, short idSucursal, int idDir)
        {
            // Deletes an address by its int id within rfc and branch.
            return Core.BL.BE.Clientes.EliminaDireccionesClientes(rfc, idSucursal, idDir, fnContext);
        }
        public IEnumerable ObtieneDireccionesClientes33(string rfc, short idSucursal, string razonSocial, string rfccp)
        {
            // The Facade takes razonSocial before rfccp but forwards rfccp first.
            // ObtieneDireccionesClientes and ObtieneDireccionesClientesEnt swap them the same way.
            return Core.BL.BE.Clientes.ObtieneDireccionesClientes33(rfc, idSucursal, rfccp, razonSocial, fnContext33);
        }
        public IEnumerable ObtieneDireccionesClientes(string rfc, short idSucursal, string razonSocial, string rfccp)
        {
            // Core.DAL untyped listing, with the same razonSocial and rfccp swap.
            return Core.BL.BE.Clientes.ObtieneDireccionesClientes(rfc, idSucursal, rfccp, razonSocial, fnContext);
        }
        public IEnumerable<Core.DAL.Direccione> ObtieneDireccionesClientesEnt(string rfc, short idSucursal, string razonSocial, string rfccp)
        {
            // Typed Direccione listing, again forwarding rfccp before razonSocial.
            return Core.BL.BE.Clientes.ObtieneDireccionesClientesEnt(rfc, idSucursal, rfccp, razonSocial, fnContext);
        }
        public IEnumerable<Core.DAL.SucursalClienteProveedore> ObtieneClientes(string rfc, short idSucursal)
        {
            // Typed client list for rfc and branch.
            return Core.BL.BE.Clientes.ObtieneClientes(rfc, idSucursal, fnContext);
        }
        public Core.DAL33.SucursalClienteProveedores ObtenCliente33(string rfc, short idSucursal, string rfcCliente)
        {
            // One DAL33 client by rfc, branch and client rfc.
            return Core.BL.BE.Clientes.ObtenCliente33(rfc, idSucursal, rfcCliente, fnContext33);
        }
        public Core.DAL.SucursalClienteProveedore ObtenCliente(string rfc, short idSucursal, string rfcCliente)
        {
            // Core.DAL counterpart through fnContext.
            return Core.BL.BE.Clientes.ObtenCliente(rfc, idSucursal, rfcCliente, fnContext);
        }
        public Core.DAL33.SucursalProductos ObtenProducto33(string rfc, short idSucursal, string idProd)
        {
            // One DAL33 product by rfc, branch and product id.
            return Core.BL.BE.Productos.ObtenProducto33(rfc, idSucursal, idProd, fnContext33);
        }
        public Core.DAL.SucursalProducto ObtenProducto(string rfc, short idSucursal, string idProd)
        {
            // Core.DAL counterpart through fnContext.
            return Core.BL.BE.Productos.ObtenProducto(rfc, idSucursal, idProd, fnContext);
        }
        public IEnumerable<Core.DAL.SucursalProducto> ObtenProductos(string rfc, short idSucursal)
        {
            // Typed product list for rfc and branch.
            return Core.BL.BE.Productos.ObtenProductos(rfc, idSucursal, fnContext);
        }
        public int ObtieneProductosCount(string rfc, short idSucursal, int skip, int take, string clave, string descripcion)
        {
            // The count goes through fnContext, both for ObtieneProductos and for the fnContext33
            // listing ObtieneProductos33.
            return Core.BL.BE.Productos.ObtieneProductosCount(rfc, idSucursal, skip, take, clave, descripcion, fnContext);
        }
        public IEnumerable ObtieneProductos33(string rfc, short idSucursal, int skip, int take, string clave, string descripcion)
        {
            // DAL33 paged listing with the same arguments as the count.
            return Core.BL.BE.Productos.ObtieneProductos33(rfc, idSucursal, skip, take, clave, descripcion, fnContext33);
        }
        public IEnumerable ObtieneProductos(string rfc, short idSucursal, int skip, int take, string clave, string descripcion)
        {
            // Core.DAL paged listing with the same arguments as the count.
            return Core.BL.BE.Productos.ObtieneProductos(rfc, idSucursal, skip, take, clave, descripcion, fnContext);

        }
        public bool ExisteProducto(string rfc, short idSucursal, string claveProd)
        {
            // Existence check by product key within rfc and branch.
            return Core.BL.BE.Productos.ExisteProducto(rfc, idSucursal, claveProd, fnContext);
        }
        public IEnumerable<SucursalImpuestosLocalesProducto> ObtieneImpuestosLocalesProducto(string rfc, short idSucursal, string claveProd)
        {
            // Typed local taxes of one product.
            return Core.BL.BE.Productos.ObtieneImpuestosLocalesProducto(rfc, idSucursal, claveProd, fnContext);
        }
        public bool InsertaProducto33(Core.DAL33.SucursalProductos entProducto)
        {
            // DAL33 product insert through fnContext33.
            return Core.BL.BE.Productos.InsertaProducto33(entProducto, fnContext33);
        }
        public bool ActualizaProducto33(Core.DAL33.SucursalProductos entProducto)
        {
            // DAL33 product update through fnContext33.
            return Core.BL.BE.Productos.ActualizaProducto33(entProducto, fnContext33);
        }
        public bool InsertaProducto(Core.DAL.SucursalProducto entProducto)
        {
            // Core.DAL product insert through fnContext.
            return Core.BL.BE.Productos.InsertaProducto(entProducto, fnContext);
        }
        public bool ActualizaProducto(Core.DAL.SucursalProducto entProducto)
        {
            // Core.DAL product update through fnContext.
            return Core.BL.BE.Productos.ActualizaProducto(entProducto, fnContext);
        }
        public bool EliminaProducto(string rfc, short idSucursal, string claveProd)
        {
            // Deletes by rfc, branch and product key.
            return Core.BL.BE.Productos.EliminaProducto(rfc, idSucursal, claveProd, fnContext);
        }

        /// <summary>
        /// Método que realiza la carga de los datos al reporte que se deseea imprimir o guardar en PDF y se le retorna el objeto
        /// dependiendo del tipo de impresión que se requiera (Facturas, Facturas Dolar, Facturas Addenda, Cancelaciones, Nominas, Vales de despensa, Pagos y Retenciones, así como
        /// las versiones de 3.3), esto se define dependiendo del RFC y el nombre del diseño.
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="nombreReporte"></param>
        /// <param name="rutaDisenos"></param>
        /// <param name="rutaLogo"></param>
        /// <param name="comprobanteObvotix"></param>
        /// <param name="cancelacion"></param>
        /// <returns></returns>
        public Telerik.Reporting.Report ObtenReporte(string rfc, string idSucursal, string nombreReporte, string rutaDisenos, string rutaLogo, Core.DAL.CFDI.Report.Comprobante comprobanteObvotix, bool cancelacion = false, bool algo = false)
        {
            // A new report object is built on every call from the design name, paths, voucher
            // model and cancellation flag. Eight arguments select this overload; with seven, the
            // byte[] overload applies.
            TelerikReport trep = new TelerikReport(rfc, idSucursal, nombreReporte, rutaDisenos, rutaLogo, comprobanteObvotix, cancelacion);
            // GetReport hands back the Report object itself rather than rendered bytes.
            return trep.GetReport();
        }
        /// <summary>
        /// Método que realiza la carga de los datos al reporte que se deseea imprimir o guardar en PDF y se le retorna un array de bytes
        /// dependiendo del tipo de impresión que se requiera (Facturas, Facturas Dolar, Facturas Addenda, Cancelaciones, Nominas, Vales de despensa, Pagos y Retenciones, así como
        /// las versiones de 3.3), esto se define dependiendo del RFC y el nombre del diseño.
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="nombreReporte"></param>
        /// <param name="rutaDisenos"></param>
        /// <param name="rutaLogo"></param>
        /// <param name="comprobanteObvotix"></param>
        /// <param name="cancelacion"></param>
        /// <returns></returns>
        public byte[] ObtenReporte(string rfc, string idSucursal, string nombreReporte, string rutaDisenos, string rutaLogo, Core.DAL.CFDI.Report.Comprobante comprobanteObvotix, bool cancelacion = false)
        {
            // Same body as GeneraReporte: one report object per call, rendered through GetBytes.
            // The branch id is a string in all report methods.
            TelerikReport trep = new TelerikReport(rfc, idSucursal, nombreReporte, rutaDisenos, rutaLogo, comprobanteObvotix, cancelacion);
            return trep.GetBytes();
        }
        /// <summary>
        /// Método que realiza la carga de los datos al reporte que se deseea imprimir o guardar en PDF y se le retorna un array de bytes
        /// dependiendo del tipo de impresión que se requiera (Facturas, Facturas Dolar, Facturas Addenda, Cancelaciones, Nominas, Vales de despensa, Pagos y Retenciones, así como
        /// las versiones de 3.3), esto se define dependiendo del RFC y el nombre del diseño.
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="idSucursal"></param>
        /// <param name="nombreReporte"></param>
        /// <param name="rutaDisenos"></param>
        /// <param name="rutaLogo"></param>
        /// <param name="comprobanteObvotix"></param>
        /// <param name="cancelacion"></param>
        /// <returns></returns>
        public byte[] GeneraReporte(string rfc, string idSucursal, string nombreReporte, string rutaDisenos, string rutaLogo, Core.DAL.CFDI.Report.Comprobante comprobanteObvotix, bool cancelacion = false)
        {
            // Builds a new report object and renders it to bytes.
            TelerikReport trep = new TelerikReport(rfc, idSucursal, nombreReporte, rutaDisenos, rutaLogo, comprobanteObvotix, cancelacion);
            return trep.GetBytes();
        }
        public byte[] GeneraReporteRetencion(string rfc, string idSucursal, string nombreReporte, string rutaDisenos, string rutaLogo
                                               , Core.DAL.RETENCIONES.Report.Retenciones retencionesReport, bool cancelacion = false)
        {
            // Uses the TelerikReport constructor that takes a withholding report model instead of
            // a CFDI one.
            TelerikReport trep = new TelerikReport(rfc, idSucursal, nombreReporte, rutaDisenos, rutaLogo, retencionesReport, cancelacion);
            return trep.GetBytes();
        }
        public void ImprimeReporte(string rfc, string idSucursal, string nombreReporte, string rutaDisenos, string rutaLogo, Core.DAL.CFDI.Report.Comprobante comprobanteObvotix
                                 , string nombreImpresora)
        {
            // Passes false for the cancellation flag on every call.
            TelerikReport trep = new TelerikReport(rfc, idSucursal, nombreReporte, rutaDisenos, rutaLogo, comprobanteObvotix, false);
            // Sends the report to the named printer; nothing is returned.
            trep.Print(nombreImpresora);
        }
        public byte[] GeneraImprimeReporte(string rfc, string idSucursal, string nombreReporte, string rutaDisenos, string rutaLogo, Core.DAL.CFDI.Report.Comprobante comprobanteObvotix
                                 , string nombreImpresora)
        {
            // Also passes false for the cancellation flag.
            TelerikReport trep = new TelerikReport(rfc, idSucursal, nombreReporte, rutaDisenos, rutaLogo, comprobanteObvotix, false);
            // Printing runs before rendering, so if Print throws, no bytes are produced.
            trep.Print(nombreImpresora);

            // The bytes come from the same report object that was just printed.
            return trep.GetBytes();
        }
        public void ImprimeReporte(string uuid)
        {

        }
        /*XML Fin*/

        /* XML Series */
        public bool InsertaSerie(string rfc, short idSucursal, string serie)
        {
            // Adds a serie string for rfc and branch through Sucursal.
            return Core.BL.BE.Sucursal.InsertaSerie(rfc, idSucursal, serie, fnContext);
        }
        public bool EliminaSerie(string rfc, short idSucursal, string serie)
        {
            // Removes a serie string for rfc and branch through Sucursal.
            return Core.BL.BE.Sucursal.EliminaSerie(rfc, idSucursal, serie, fnContext);
        }
        /* XML Series */

        /*XML Paquetes*/
        public decimal CotizaTimbresDistribuidor(string rfcDistribuidor, int numTimbres, bool esPremium)
        {
            // esPremium is forwarded with the distributor rfc and stamp count.
            return Core.BL.BE.Paquetes.CotizaTimbresDistribuidor(rfcDistribuidor, numTimbres, esPremium, fnContext);
        }
        public decimal CotizaTimbres(int numTimbres, bool esPremium)
        {
            // Same quote without a distributor.
            return Core.BL.BE.Paquetes.CotizaTimbres(numTimbres, esPremium, fnContext);
        }
        public int ObtieneMinTimbres(bool esPremium)
        {
            // Returns the minimum int for the premium flag.
            return Core.BL.BE.Paquetes.ObtieneMinTimbres(esPremium, fnContext);
        }
        public IEnumerable ObtieneTablaTimbresDistribuidor(string rfcDistribuidor, bool esPremium)
        {
            // Untyped price table for a distributor and premium flag.
            return Core.BL.BE.Paquetes.ObtieneTablaTimbresDistribuidor(rfcDistribuidor, esPremium, fnContext);
        }
        public IEnumerable ObtieneTablaTimbres(bool esPremium)
        {
            // Untyped price table for the premium flag alone.
            return Core.BL.BE.Paquetes.ObtieneTablaTimbres(esPremium, fnContext);
        }
        public CatPaquete ObtienePaquete(string rfc)
        {
            // Returns the CatPaquete for an rfc.
            return Core.BL.BE.Paquetes.ObtienePaquete(rfc, fnContext);
        }
        public IEnumerable ObtienePaquetes()
        {
            // Untyped listing of all packages.
            return Core.BL.BE.Paquetes.ObtienePaquetes(fnContext);
        }
        /*XML Paquetes*/

        public SucursalDomiciliosCartaPorte ObtieneDomicilioCartaPorte(string rfc, short idSucursal, string idUbicacion)
        {
            // The transport methods below call Core.DAL.DE.CatCartaPorte directly with fnContext,
            // skipping BL.
            return Core.DAL.DE.CatCartaPorte.ObtieneDomicilioCartaPorte(rfc, idSucursal, idUbicacion, fnContext);
        }

        public IEnumerable<SucursalDomiciliosCartaPorte> ObtieneDomiciliosCartaPorte(string rfc, short idSucursal)
        {
            // Typed list of transport addresses for rfc and branch.
            return Core.DAL.DE.CatCartaPorte.ObtieneDomiciliosCartaPorte(rfc, idSucursal, fnContext);
        }

        public bool InsertaDomicilioCartaPorte(SucursalDomiciliosCartaPorte dom)
        {
            // Stores a SucursalDomiciliosCartaPorte entity through fnContext.
            return Core.DAL.DE.CatCartaPorte.InsertaDomicilioCartaPorte(dom, fnContext);
        }
        public bool EliminaDomicilioCartaPorte(string rfc, short idSucursal, string idUbicacion)
        {
            // Deletes a transport address by rfc, branch and location id.
            return Core.DAL.DE.CatCartaPorte.EliminaDomicilioCartaPorte(rfc, idSucursal, idUbicacion, fnContext);
        }
        public IEnumerable<CartaPorte_ClaveProdServCP> ObtieneClaveProdServCP()
        {
            // The catalog readers from here to the end take no filter argument and each return a
            // typed sequence from CatCartaPorte.
            return Core.DAL.DE.CatCartaPorte.ObtieneClaveProdServCP(fnContext);
        }
        public IEnumerable<CartaPorte_ClaveProdSTCC> ObtieneClaveProdSTCC()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneClaveProdSTCC(fnContext);
        }
        public IEnumerable<CartaPorte_ClaveTipoCarga> ObtieneClaveTipoCarga()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneClaveTipoCarga(fnContext);
        }
        public IEnumerable<CartaPorte_ClaveUnidadPeso> ObtieneClaveUnidadPeso()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneClaveUnidadPeso(fnContext);
        }
        public IEnumerable<CartaPorte_CodigoTransporteAereo> ObtieneCodigoTransporteAereo()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCodigoTransporteAereo(fnContext);
        }

        public IEnumerable<CartaPorte_ConfigAutotransporte> ObtieneCartaPorte_ConfigAutotransporte()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_ConfigAutotransporte(fnContext);
        }

        public IEnumerable<CartaPorte_ConfigMaritima> ObtieneCartaPorte_ConfigMaritima()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_ConfigMaritima(fnContext);
        }

        public IEnumerable<CartaPorte_Contenedor> ObtieneCartaPorte_Contenedor()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_Contenedor(fnContext);
        }
        public IEnumerable<CartaPorte_ContenedorMaritimo> ObtieneCartaPorte_ContenedorMaritimo()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_ContenedorMaritimo(fnContext);
        }
        public IEnumerable<CartaPorte_CveTransporte> ObtieneCartaPorte_CveTransporte()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_CveTransporte(fnContext);
        }

        public IEnumerable<CartaPorte_DerechosDePaso> ObtieneCartaPorte_DerechosDePaso()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_DerechosDePaso(fnContext);
        }
        public IEnumerable<CartaPorte_Estaciones> ObtieneCartaPorte_Estaciones()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_Estaciones(fnContext);
        }
        public IEnumerable<CartaPorte_FiguraTransporte> ObtieneCartaPorte_FiguraTransporte()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_FiguraTransporte(fnContext);
        }
        public IEnumerable<CartaPorte_MaterialPeligroso> ObtieneCartaPorte_MaterialPeligroso()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_MaterialPeligroso(fnContext);
        }
        public IEnumerable<CartaPorte_NumAutorizacionNaviero> ObtieneCartaPorte_NumAutorizacionNaviero()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_NumAutorizacionNaviero(fnContext);
        }

        public IEnumerable<CartaPorte_ParteTransporte> ObtieneCartaPorte_ParteTransporte()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_ParteTransporte(fnContext);
        }
        public IEnumerable<CartaPorte_SubTipoRem> ObtieneCartaPorte_SubTipoRem()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_SubTipoRem(fnContext);
        }
        public IEnumerable<CartaPorte_TipoCarro> ObtieneCartaPorte_TipoCarro()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_TipoCarro(fnContext);
        }
        public IEnumerable<CartaPorte_TipoDeServicio> ObtieneCartaPorte_TipoDeServicio()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_TipoDeServicio(fnContext);
        }
        public IEnumerable<CartaPorte_TipoDeTrafico> ObtieneCartaPorte_TipoDeTrafico()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_TipoDeTrafico(fnContext);
        }
        public IEnumerable<CartaPorte_TipoEmbalaje> ObtieneCartaPorte_TipoEmbalaje()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_TipoEmbalaje(fnContext);
        }
        public IEnumerable<CartaPorte_TipoEstacion> ObtieneCartaPorte_TipoEstacion()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_TipoEstacion(fnContext);
        }
        public IEnumerable<CartaPorte_TipoPermiso> ObtieneCartaPorte_TipoPermiso()
        {
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_TipoPermiso(fnContext);
        }
        public IEnumerable<CartaPorte_FiguraTransporte> ObtieneCartaPorte_TipoFigurasTransporte()
        {
            // Returns the same element type as ObtieneCartaPorte_FiguraTransporte but calls a
            // separately named DAL method.
            return Core.DAL.DE.CatCartaPorte.ObtieneCartaPorte_TipoFigurasTransporte(fnContext);
        }
    }
}
