using System;
using Core.Common.Log;

namespace Core.Common.ExceptionHandlers
{
    /// <summary>
    /// Política de errores de la lógica de negocio.
    /// </summary>
    public class BusinessLogicExceptionHandler
    {
        /// <summary>
        /// Llave en Exception.Data de las excepciones que ya están en la bitácora.
        /// </summary>
        internal const string Registrada = "Core.Common.ExceptionHandlers.Registrada";

        /// <summary>
        /// Registra la excepción en la bitácora, salvo que la capa de datos ya lo haya hecho, y
        /// regresa true (el llamador debe relanzarla) para que el error, o el mensaje de una
        /// BusinessLogicCustomException, llegue a quien llamó a la fachada.
        /// </summary>
        public static bool HandleException(ref Exception ex)
        {
            if (!ex.Data.Contains(Registrada))
            {
                Logging.Error("Lógica de negocio", ex);
                ex.Data[Registrada] = true;
            }
            return true;
        }
    }
}
