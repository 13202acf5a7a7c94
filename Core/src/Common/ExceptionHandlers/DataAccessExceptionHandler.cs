using System;
using Core.Common.Log;

namespace Core.Common.ExceptionHandlers
{
    /// <summary>
    /// Política de errores de la capa de acceso a datos.
    /// </summary>
    public class DataAccessExceptionHandler
    {
        /// <summary>
        /// Registra la excepción en la bitácora y la marca como registrada, para que la lógica de
        /// negocio no la vuelva a registrar. Regresa true (el llamador debe relanzarla): la capa de
        /// datos no decide, el error siempre sube a la lógica de negocio.
        /// </summary>
        public static bool HandleException(ref Exception ex)
        {
            Logging.Error("Acceso a datos", ex);
            ex.Data[BusinessLogicExceptionHandler.Registrada] = true;
            return true;
        }
    }
}
