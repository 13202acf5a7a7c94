/*
 * Runs a sample session against the Facade opened on the connection string given as the first
 * argument. It inserts a package under a time-based key and checks that it exists, then writes a
 * console log entry and reads back the newest one. Finally it clears the log, prints the count
 * that remains and removes the package; the facade is disposed in finally whether the steps finish
 * or throw.
 */
using System;
using System.Linq;
using Core.BL;
using Core.DAL;

namespace Core.Example
{
    /// <summary>
    /// Ejemplo de uso de la biblioteca: abre la Facade sobre la cadena de conexion recibida
    /// y ejecuta algunas de sus llamadas de principio a fin.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // With no argument it prints usage and returns 2 before any facade is created.
            if (args.Length < 1)
            {
                Console.WriteLine("Uso: Example.exe \"<cadena de conexion>\"");
                return 2;
            }
            Facade facade = new Facade(args[0]);
            try
            {
                // At 14:05:09 this gives "EJ140509", so two runs within the same second build the
                // same key.
                string idPaquete = "EJ" + DateTime.Now.ToString("HHmmss");
                CatPaquete paquete = new CatPaquete
                {
                    IDPaquete = idPaquete,
                    Descripcion = "Paquete de ejemplo",
                    Distribuidor = "",
                    EsPremium = false,
                    NumTimbres = 100,
                    PrecioPaquete = 250m,
                    PrecioTimbre = 2.5m,
                    FechaModificacion = DateTime.Now
                };
                Console.WriteLine("InsertaPaquete({0}): {1}", idPaquete, facade.InsertaPaquete(paquete));
                Console.WriteLine("ExistePaquete({0}): {1}", idPaquete, facade.ExistePaquete(idPaquete));

                facade.InsertaLogConsola("Ejemplo ejecutado", 1, 7, "EJ", "XAXX010101000");
                // First throws if the log comes back empty.
                LogConsola ultimo = facade.ObtieneLogConsola().OrderByDescending(l => l.Fecha).First();
                Console.WriteLine("Ultimo registro de la consola: {0} (folio {1}, serie {2})", ultimo.Descripcion, ultimo.Folio, ultimo.Serie);

                facade.BorraLogConsola();
                facade.Clean();
                Console.WriteLine("Registros en la consola tras borrar: {0}", facade.ObtieneLogConsola().Count());
                Console.WriteLine("RemuevePaquete({0}): {1}", idPaquete, facade.RemuevePaquete(idPaquete));
                // Exit code 0 is reached only when every step completes; an exception leaves Main
                // after Dispose runs.
                return 0;
            }
            finally
            {
                facade.Dispose();
            }
        }
    }
}
