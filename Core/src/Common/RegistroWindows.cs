using Microsoft.Win32;

namespace Core.Common
{
    public class RegistroWindows
    {
        /// <summary>
        /// Lee un valor de la llave de la aplicación, HKEY_LOCAL_MACHINE\SOFTWARE\IntegraCFDI.
        /// Regresa null si la llave o el valor no existen.
        /// </summary>
        public static string LeerRegistro(string valor)
        {
            using (RegistryKey llave = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\IntegraCFDI"))
            {
                return llave == null ? null : llave.GetValue(valor) as string;
            }
        }
    }
}
