/*
 * Reads and writes employee rows of a branch through a LINQ to SQL data context that the caller
 * supplies and owns. Every method picks a row set by matching the RFC, the branch id and, for a
 * single employee, the employee RFCE. Each method wraps its work in a try/catch and passes any
 * exception to DataAccessExceptionHandler.HandleException. If that returns true, the exception is
 * rethrown; otherwise the method returns null or false. The write methods call SubmitChanges on
 * the shared context, so any other changes pending on it are committed at the same time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    [ComVisible(true)]
    public class Nominas
    {
        /// <summary>
        /// Single throws when no row or more than one row matches, so the caller gets null for a
        /// missing employee unless the handler asks for a rethrow.
        /// </summary>
        public static SucursalEmpleados ObtieneEmpleado(string rfc, short idSucursal, string rfce, FenixDataClassesDataContext db)
        {
            SucursalEmpleados res;
            try
            {
                res = db.SucursalEmpleados.Where(empleados => empleados.RFC == rfc && empleados.IDSucursal == idSucursal && empleados.RFCE == rfce).Single();
            }
            catch (Exception x)
            {
                if (DataAccessExceptionHandler.HandleException(ref x))
                    throw;
                res = null;
            }

            return res;
        }

        public static IEnumerable<SucursalEmpleados> ObtieneEmpleadosEnt(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            IEnumerable<SucursalEmpleados> res;
            try
            {
                // The query is deferred: it runs only when the caller enumerates it. Database
                // errors then surface outside this try/catch, and the context must stay alive
                // until enumeration.
                res = db.SucursalEmpleados.Where(empleados => empleados.RFC == rfc && empleados.IDSucursal == idSucursal);
            }
            catch (Exception x)
            {
                if (DataAccessExceptionHandler.HandleException(ref x))
                    throw;
                res = null;
            }

            return res;
        }

        public static bool EliminaEmpleado(string rfc, short idSucursal, string rfcEmpleado, FenixDataClassesDataContext db)
        {
            try
            {
                SucursalEmpleados empl = new SucursalEmpleados();
                // Single makes a missing employee throw, so the method returns false or rethrows
                // instead of silently deleting nothing.
                empl = db.SucursalEmpleados.Where(empleados => empleados.RFC == rfc && empleados.IDSucursal == idSucursal && empleados.RFCE == rfcEmpleado).Single();
                db.SucursalEmpleados.DeleteOnSubmit(empl);
                // The delete is committed right away, along with anything else pending on the
                // context.
                db.SubmitChanges();
                return true;
            }
            catch (Exception x)
            {
                if (DataAccessExceptionHandler.HandleException(ref x))
                    throw;
                return false;
            }
        }

        public static bool ExisteEmpleado(string rfc, short idSucursal, string rfcEmpleado, FenixDataClassesDataContext db)
        {
            try
            {
                // Any runs immediately as a single existence query, unlike the deferred lists in
                // this class.
                return db.SucursalEmpleados.Any(e => e.RFC == rfc && e.IDSucursal == idSucursal && e.RFCE == rfcEmpleado);
            }
            catch (Exception x)
            {
                if (DataAccessExceptionHandler.HandleException(ref x))
                    throw;
                return false;
            }
        }

        public static bool InsertaActualizaEmpleado(SucursalEmpleados entEmpleado, FenixDataClassesDataContext db)
        {
            try
            {
                // Sets the isolation level for the connection's session, so the existence check
                // and fetch below can see rows that other transactions have not committed.
                db.ExecuteCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED");
                // Acts as an upsert keyed on RFC, branch id and RFCE. Updating an existing row
                // takes two round trips: the Any check, then the Single fetch.
                if (db.SucursalEmpleados.Any(e => e.RFC == entEmpleado.RFC && e.IDSucursal == entEmpleado.IDSucursal && e.RFCE == entEmpleado.RFCE))
                {
                    SucursalEmpleados empleado = db.SucursalEmpleados.Where(empleados => empleados.RFC == entEmpleado.RFC && empleados.IDSucursal == entEmpleado.IDSucursal && empleados.RFCE == entEmpleado.RFCE).Single();
                    // Only the fields assigned below are overwritten; the three match values stay
                    // as stored.
                    empleado.NombreEmpleado = entEmpleado.NombreEmpleado;
                    empleado.NumEmpleado = entEmpleado.NumEmpleado;
                    empleado.RegistroPatronal = entEmpleado.RegistroPatronal;
                    empleado.CURP = entEmpleado.CURP;
                    empleado.TipoRegimen = entEmpleado.TipoRegimen;
                    empleado.NumSeguridadSocial = entEmpleado.NumSeguridadSocial;
                    empleado.Departamento = entEmpleado.Departamento;
                    empleado.CLABE = entEmpleado.CLABE;
                    empleado.Banco = entEmpleado.Banco;
                    empleado.FechaInicioRelLaboral = entEmpleado.FechaInicioRelLaboral;
                    empleado.Puesto = entEmpleado.Puesto;
                    empleado.TipoContrato = entEmpleado.TipoContrato;
                    empleado.TipoJornada = entEmpleado.TipoJornada;
                    empleado.PeriodicidadPago = entEmpleado.PeriodicidadPago;
                    empleado.SalarioBaseCotApor = entEmpleado.SalarioBaseCotApor;
                    empleado.RiesgoPuesto = entEmpleado.RiesgoPuesto;
                    empleado.SalarioDiarioIntegrado = entEmpleado.SalarioDiarioIntegrado;
                    empleado.CorreoElectronico = entEmpleado.CorreoElectronico;
                    empleado.FechaModificacion = entEmpleado.FechaModificacion;
                    empleado.RFCPatronOrigen = entEmpleado.RFCPatronOrigen;
                    empleado.ClaveEntFed = entEmpleado.ClaveEntFed;
                    empleado.Sindicalizado = entEmpleado.Sindicalizado;
                    empleado.UltRecibo = entEmpleado.UltRecibo;
                    empleado.DomicilioFiscal = entEmpleado.DomicilioFiscal;
                    // KeepCurrentValues reloads the row's database values as its originals while
                    // keeping the values just assigned, so the update's concurrency check compares
                    // against the freshly read row.
                    db.Refresh(System.Data.Linq.RefreshMode.KeepCurrentValues, empleado);
                }
                else
                    db.SucursalEmpleados.InsertOnSubmit(entEmpleado);
                // One commit serves both the update and the insert branch.
                db.SubmitChanges();
                return true;
            }
            catch (Exception x)
            {
                if (DataAccessExceptionHandler.HandleException(ref x))
                    throw;
                return false;
            }
        }

        /// <summary>
        /// Returns an untyped sequence of anonymous objects with upper-case column names. Note that
        /// EMAIL comes from CorreoElectronico and CODIGO_POSTAL from DomicilioFiscal.
        /// FechaModificacion and UltRecibo are not projected.
        /// </summary>
        public static IEnumerable ObtieneEmpleados(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            IEnumerable res;
           
            try
            {
                res = (from empleados in db.SucursalEmpleados
                            where empleados.RFC == rfc && empleados.IDSucursal == idSucursal
                            select new { RFC = empleados.RFC, ID_SUCURSAL = empleados.IDSucursal, RFC_EMPLEADO = empleados.RFCE, 
                                         NOMBRE_EMPLEADO = empleados.NombreEmpleado, NUM_EMPLEADO = empleados.NumEmpleado, 
                                         REGISTRO_PATRONAL = empleados.RegistroPatronal,CURP = empleados.CURP, TIPO_REGIMEN = empleados.TipoRegimen,
                                         NUM_SEGURIDAD_SOCIAL = empleados.NumSeguridadSocial, DEPARTAMENTO = empleados.Departamento, CLABE = empleados.CLABE,
                                         BANCO = empleados.Banco, FECHA_INICIO_REL_LABORAL = empleados.FechaInicioRelLaboral, PUESTO =empleados.Puesto,
                                         TIPO_CONTRATO = empleados.TipoContrato, TIPO_JORNADA = empleados.TipoJornada, PERIODICIDAD_PAGO = empleados.PeriodicidadPago,
                                         SALARIO_BASE_COT_APOR = empleados.SalarioBaseCotApor, RIESGO_PUESTO = empleados.RiesgoPuesto, 
                                         SALARIO_DIARIO_INTEGRADO = empleados.SalarioDiarioIntegrado, EMAIL = empleados.CorreoElectronico,
                                         RFC_PATRON_ORIGEN = empleados.RFCPatronOrigen, SINDICALIZADO = empleados.Sindicalizado,
                                         ENT_FED = empleados.ClaveEntFed, CODIGO_POSTAL = empleados.DomicilioFiscal
                            });

                
                // Like ObtieneEmpleadosEnt, the query runs only when enumerated, so this try/catch
                // covers only building it.
                return res;
            }
            catch (Exception x)
            {
                if (DataAccessExceptionHandler.HandleException(ref x))
                    throw;
                return null;
            }
        }
    }
}
