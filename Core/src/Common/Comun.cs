/*
 * Reports the client IP of the current ASP.NET request, preferring the X-Forwarded-For header over
 * the connection's own address.
 */
using System.Web;

namespace Core.Common
{
    public class Comun
    {
        /// <summary>
        /// Obtiene la dirección ip de la maquina que realiza la petición.
        /// </summary>
        /// <returns></returns>
        public static string GetIp()
        {
            try
            {
                string hostAddress = string.Empty;
                // The header is returned whole, so behind several proxies it can hold a
                // comma-separated list. With neither value the result is empty; with no
                // HttpContext.Current the access throws and the loopback address is returned.
                if (HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"] != null)
                {
                    hostAddress = HttpContext.Current.Request.ServerVariables["HTTP_X_FORWARDED_FOR"].ToString();
                }
                else if (HttpContext.Current.Request.UserHostAddress.Length != 0)
                {
                    hostAddress = HttpContext.Current.Request.UserHostAddress;
                }
                return hostAddress;
            }
            catch
            {
                return "127.0.0.1";
            }
        }
    }
}
