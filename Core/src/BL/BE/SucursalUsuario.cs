using Core.Common.ExceptionHandlers;
using Core.DAL;
using DET = Core.DAL.DE;

namespace Core.BL.BE
{
    /// <summary>
    /// Shares its name with the Core.DAL.SucursalUsuario entity it returns, which is why the return
    /// type is fully qualified.
    /// </summary>
    internal class SucursalUsuario
    {
        /// <summary>
        /// Permite cargar informacion del usuario en sesion sobre
        /// la sucursal a la que pertenece y las series a las que
        /// es valido usar para emitir comprbantes
        /// </summary>
        /// <param name="rfc"></param>
        /// <param name="usuario"></param>
        /// <param name="db"></param>
        /// <returns></returns>
        internal static Core.DAL.SucursalUsuario CargaDatosSucursalUsuario(string rfc, string usuario, FenixDataClassesDataContext db)
        {
            return DET.SucursalUsuario.CargaDatosSucursalUsuario(rfc, usuario, db);
        }
    }
}
