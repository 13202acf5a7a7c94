using System;
using System.Security.Cryptography;
using System.Text;

namespace Core.Common
{
    public class Sellos
    {
        /// <summary>
        /// Obtiene el sello (firma RSA con SHA-1, en base64, como piden el CFDI 3.2 y las
        /// retenciones 1.0) de la cadena original codificada en UTF-8. La llave es la privada del
        /// emisor ya descifrada, en el XML RSAKeyValue que guarda SucursalCertificado.KeySAT.
        /// </summary>
        public static string ObtenSello(string cadenaOriginal, string llave)
        {
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(llave);
                byte[] firma = rsa.SignData(Encoding.UTF8.GetBytes(cadenaOriginal), new SHA1CryptoServiceProvider());
                return Convert.ToBase64String(firma);
            }
        }
    }
}
