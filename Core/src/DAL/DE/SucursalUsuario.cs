using System;
using System.Linq;
using Core.Common.ExceptionHandlers;

namespace Core.DAL.DE
{
    [System.Runtime.InteropServices.ComVisible(true)]
    public class SucursalUsuario
    {
        /// <summary>
        /// Obtiene la sucursal (la de menor numero) a la que pertenece el usuario en la empresa; su Sucursale se
        /// carga por la asociacion mientras el contexto siga abierto. Regresa null si el usuario no pertenece a la empresa.
        /// </summary>
        /// <param name="rfc">RFC de la empresa</param>
        /// <param name="usuario">Nombre de usuario</param>
        /// <param name="db">Base de datos con la que se realizarán las operaciones</param>
        public static Core.DAL.SucursalUsuario CargaDatosSucursalUsuario(string rfc, string usuario, FenixDataClassesDataContext db)
        {
            try
            {
                return db.SucursalUsuarios.Where(sucUsuario => sucUsuario.RFC == rfc && sucUsuario.Username == usuario)
                                          .OrderBy(sucUsuario => sucUsuario.IDSucursal).FirstOrDefault();
            }
            catch (Exception ex)
            {
                if (DataAccessExceptionHandler.HandleException(ref ex))
                    throw;
                return null;
            }
        }
    }
}
