// Stand-in for Infralution Licensing (the product licence check, a commercial library not
// available here). Neither the vendor's key format nor a licence issued for this product can be
// had, so no licence is ever found valid: GetLicense always answers null and every licensed
// feature stays off.
namespace Infralution.Licensing.Forms
{
    public class EncryptedLicense
    {
        private EncryptedLicense()
        {
        }

        public string ProductInfo { get; private set; }
    }

    public class EncryptedLicenseProvider
    {
        /// <summary>
        /// Busca una licencia válida para los parámetros del producto en el archivo indicado.
        /// Nunca la encuentra, así que regresa null.
        /// </summary>
        public EncryptedLicense GetLicense(string licenseParameters, string licenseFile)
        {
            return null;
        }
    }
}
