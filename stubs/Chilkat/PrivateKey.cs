// Stand-in for the Chilkat PrivateKey class (commercial library, not available here): loads an
// encrypted PKCS#8 key (the SAT .key file) with Portable.BouncyCastle and hands it out as the
// RSAKeyValue XML that Rsa.ImportPrivateKey takes.
using System.Security.Cryptography;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace Chilkat
{
    public class PrivateKey
    {
        private string xml;

        /// <summary>
        /// Descifra la llave PKCS#8 (DER) con la contraseña. Regresa false si la contraseña no la
        /// descifra o los datos no son una llave RSA.
        /// </summary>
        public bool LoadPkcs8Encrypted(byte[] data, string password)
        {
            try
            {
                RsaPrivateCrtKeyParameters llave = (RsaPrivateCrtKeyParameters)PrivateKeyFactory.DecryptKey(password.ToCharArray(), data);
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.ImportParameters(DotNetUtilities.ToRSAParameters(llave));
                    xml = rsa.ToXmlString(true);
                }
                return true;
            }
            catch
            {
                xml = null;
                return false;
            }
        }

        /// <summary>
        /// La llave cargada como XML RSAKeyValue; null si no hay llave cargada.
        /// </summary>
        public string GetXml()
        {
            return xml;
        }
    }
}
