// Stand-in for the Chilkat Rsa class (commercial library, not available here). UnlockComponent is
// the vendor's licence check: no licence can be had, so it always refuses and the component stays
// locked; SignStringENC, which the licence guards, then fails (returns null) as the locked vendor
// component does. The signing itself is done with .NET's RSA.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Chilkat
{
    public class Rsa
    {
        private string llaveXml;

        /// <summary>
        /// Solo una licencia concedida desbloquearía el componente, y nunca se concede.
        /// </summary>
        private readonly bool desbloqueado = false;

        public bool LittleEndian { get; set; }

        public string Charset { get; set; }

        public string EncodingMode { get; set; }

        /// <summary>
        /// Verificación de la licencia del proveedor: siempre la rechaza.
        /// </summary>
        public bool UnlockComponent(string unlockCode)
        {
            return false;
        }

        /// <summary>
        /// Toma la llave privada en XML RSAKeyValue. Regresa false si el XML no es una llave.
        /// </summary>
        public bool ImportPrivateKey(string xmlKey)
        {
            try
            {
                using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
                {
                    rsa.FromXmlString(xmlKey);
                }
                llaveXml = xmlKey;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Firma el texto (codificado con Charset) con el hash indicado ("sha-1", "sha256"...) y
        /// regresa la firma en EncodingMode ("base64" o "hex"). Regresa null si el componente no
        /// está desbloqueado o no hay llave.
        /// </summary>
        public string SignStringENC(string str, string hashAlg)
        {
            if (!desbloqueado || llaveXml == null)
            {
                return null;
            }
            using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider())
            {
                rsa.FromXmlString(llaveXml);
                byte[] firma = rsa.SignData(Encoding.GetEncoding(Charset).GetBytes(str), hashAlg.Replace("-", "").ToUpperInvariant());
                if (LittleEndian)
                {
                    Array.Reverse(firma);
                }
                return EncodingMode == "base64" ? Convert.ToBase64String(firma) : BitConverter.ToString(firma).Replace("-", "");
            }
        }
    }
}
