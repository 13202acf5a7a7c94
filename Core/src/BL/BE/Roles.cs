/*
 * Forwards role queries by RFC and role name to DAL.DE.Roles, with no exception handling at this
 * layer.
 */
using System.Collections.Generic;
using Core.DAL;

namespace Core.BL.BE
{
    class Roles
    {
        #region Métodos de Acceso a Datos
        internal static IEnumerable<Role> ObtieneRoles(string rfc, string rol, FenixDataClassesDataContext db)
        {
            return DAL.DE.Roles.ObtieneRoles(rfc, rol, db);
        }
        #endregion Métodos de Acceso a Datos
    }
}
