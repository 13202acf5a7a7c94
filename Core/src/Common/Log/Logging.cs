using System;
using System.Diagnostics;

namespace Core.Common.Log
{
    /// <summary>
    /// Bitácora de la aplicación: escribe en los listeners de Trace configurados (archivo, consola
    /// o visor de eventos según el .config de la aplicación).
    /// </summary>
    public class Logging
    {
        /// <summary>
        /// Registra una excepción con la capa en que ocurrió.
        /// </summary>
        public static void Error(string capa, Exception ex)
        {
            Trace.TraceError("{0:yyyy-MM-dd HH:mm:ss} [{1}] {2}", DateTime.Now, capa, ex);
        }
    }
}
