using System;

namespace Core.Common.ExceptionHandlers
{
    /// <summary>
    /// Error de la lógica de negocio cuyo mensaje va dirigido al usuario.
    /// </summary>
    [Serializable]
    public class BusinessLogicCustomException : Exception
    {
        public BusinessLogicCustomException(string message)
            : base(message)
        {
        }
    }
}
