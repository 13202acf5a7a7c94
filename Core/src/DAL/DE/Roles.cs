using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Xml.Serialization;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    #region Roles
    [System.Runtime.InteropServices.ComVisible(true)]
    public class Roles
    {
        /// <summary>
        /// Obtiene la lista de roles disponibles para la empresa
        /// </summary>
        /// <param name="rfc">RFC de la empresa</param>
        /// <param name="rol">RoL de seguridad</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        /// <returns>Listado de roles disponibles en la empresa</returns>
        public static System.Collections.Generic.IEnumerable<Role> ObtieneRoles(String rfc, String rol, FenixDataClassesDataContext db)
        {
            try
            {
                IEnumerable<Role> roles;
                // Only SPRADMIN callers get the SPRADMIN role back; a null rol throws here and is
                // passed to the exception handler.
                if (rol.Equals("SPRADMIN"))
                {
                    // Roles with a null RFC are global and are listed for every company next to
                    // its own roles.
                    roles = (from role in db.Roles
                             where role.RFC == null || role.RFC == rfc
                             select role);
                }
                else
                {
                    roles = (from role in db.Roles
                             where (role.RFC == null || role.RFC == rfc ) && role.IDRol != "SPRADMIN"
                             select role);
                }

                // The query is deferred and runs on enumeration, outside this try block.
                return roles;
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }
    }
    #endregion
}
