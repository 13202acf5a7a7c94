/*
 * Internal business-layer facade for branch employee records, looked up by issuer RFC, branch id
 * and employee RFC. Each method forwards its arguments unchanged to DAL.DE.Nominas with the
 * caller's data context. It adds no checks or exception handling, so data-layer exceptions reach
 * the caller.
 */
using System.Collections;
using System.Collections.Generic;
using Core.Common.ExceptionHandlers;
using Core.DAL;

namespace Core.BL.BE
{
    internal class Nominas
    {
        /// <summary>
        /// Looks up one employee by issuer RFC, branch and employee RFC.
        /// </summary>
        internal static SucursalEmpleados ObtieneEmpleado(string rfc, short idSucursal, string rfce, FenixDataClassesDataContext db)
        {
            return DAL.DE.Nominas.ObtieneEmpleado(rfc, idSucursal, rfce, db);
        }

        internal static IEnumerable<SucursalEmpleados> ObtieneEmpleadosEnt(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return DAL.DE.Nominas.ObtieneEmpleadosEnt(rfc, idSucursal, db);
        }

        internal static bool EliminaEmpleado(string rfc, short idSucursal, string rfcEmpleado, FenixDataClassesDataContext db)
        {
            return DAL.DE.Nominas.EliminaEmpleado(rfc, idSucursal, rfcEmpleado, db);
        }

        internal static bool ExisteEmpleado(string rfc, short idSucursal, string rfcEmpleado, FenixDataClassesDataContext db)
        {
            return DAL.DE.Nominas.ExisteEmpleado(rfc, idSucursal, rfcEmpleado, db);
        }

        /// <summary>
        /// One call serves both insert and update; the entity carries its own key fields.
        /// </summary>
        internal static bool InsertaActualizaEmpleado(SucursalEmpleados entEmpleado, FenixDataClassesDataContext db)
        {
            return DAL.DE.Nominas.InsertaActualizaEmpleado(entEmpleado, db);
        }

        /// <summary>
        /// Returns a non-generic IEnumerable, unlike ObtieneEmpleadosEnt, so callers must cast the
        /// elements themselves.
        /// </summary>
        internal static IEnumerable ObtieneEmpleados(string rfc, short idSucursal, FenixDataClassesDataContext db)
        {
            return DAL.DE.Nominas.ObtieneEmpleados(rfc, idSucursal, db);
        }
    }
}
