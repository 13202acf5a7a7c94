/*
 * Reads a licence file whose path comes from the registry value "Lic", checks it with an
 * Infralution EncryptedLicenseProvider and the embedded parameters, and exposes the feature flags
 * packed into the licence's ProductInfo text. All the work happens in the constructor, and the
 * properties only return fields set there. When no licence is found, or ProductInfo is empty, they
 * keep their defaults: 0 RFCs, every flag false and a null addenda list. The decoded licence sits
 * in a static field that every new instance overwrites.
 */
using Core.Common;
using Infralution.Licensing.Forms;
using System;
using System.IO;

namespace Core.BL.BE
{
    public class Licenciamiento
    {
        int cantidadrfcs = 0;
        bool capturamanual = false;
        bool recepcion = false;
        bool portal = false;
        bool banner = false;
        bool procesoconsola = false;
        bool tienelicencia = false;
        /// <summary>
        /// Stays null unless a licence with non-empty ProductInfo was read.
        /// </summary>
        private string[] listaAddendas;

        /// <summary>
        /// A static initializer runs once per type, so this path is fixed at first use, while the
        /// constructor reads the registry again for the folder check.
        /// </summary>
        private static string _ubicacionLicencia = RegistroWindows.LeerRegistro("Lic");

        /// <summary>
        /// Shared by all instances; the last constructor to run decides its value.
        /// </summary>
        private static EncryptedLicense _licencia;

        /// <summary>
        /// Cantidad de RFCs permitidos en la licencia
        /// </summary>
        public int CantidadRFCs { get { return cantidadrfcs; } }

        /// <summary>
        /// Capturar manualmente CFDIs
        /// </summary>
        public bool CapturaManual { get { return capturamanual; } }

        /// <summary>
        /// Procesoconsola de CFDIs
        /// </summary>
        public bool ProcesoConsola { get { return procesoconsola; } }

        /// <summary>
        /// Recepcion de CFDIs desde ERP
        /// </summary>
        public bool Recepcion { get { return recepcion; } }

        /// <summary>
        /// Administración de información en portal
        /// </summary>
        public bool Portal { get { return portal; } }

        /// <summary>
        /// Muestra el baner de IntegraCFDI durante uso de programa
        /// </summary>
        public bool Banner { get { return banner; } }

        /// <summary>
        /// Si registro tiene registro de licencia
        /// </summary>
        public bool TieneLicencia { get { return tienelicencia; } }

        /// <summary>
        /// Addenda names from the seventh dash-separated ProductInfo field, split on '/'.
        /// </summary>
        public string[] ListaAddendas { get { return listaAddendas; } }

        public Licenciamiento()
        {
            // Creates the licence file's folder before its path is handed to the provider.
            if (!Directory.Exists(Path.GetDirectoryName(RegistroWindows.LeerRegistro("Lic"))))
                Directory.CreateDirectory(Path.GetDirectoryName(RegistroWindows.LeerRegistro("Lic")));

            // Verification parameters the provider needs to validate the licence; they must stay
            // exactly as given or licences will not validate.
            string strLic = "<EncryptedLicenseParameters>\r\n" +
              "	  <ProductName>IntegraCFDI</ProductName>\r\n" +
              "	  <RSAKeyValue>\r\n" +
              "	    <Modulus>qPZGEMgrJ0HTEdZO1Okn8eT7dtFkDO24NSRtGqg8/R2FH5CY0wPq3wNGStIzRs/qdMY3mFV6maa4AwK5vUSushwSnxTOWKV/NDeD1d5EO5Gk/VRvrK7ZJnzi4LMuObqKZrLi3PIeBl6beUYZY+M+qpmi65PKCjrjq7PPp1n8IrE=</Modulus>\r\n" +
              "	    <Exponent>AQAB</Exponent>\r\n" +
              "	  </RSAKeyValue>\r\n" +
              "	  <DesignSignature>mPenDWX+3hN9rGEtuuDShxSMj9v6IFO+m2pWVcVTQTKA/ShebAuCa+ukbMlhbA5SRZRAym63E4pU0cn87szrxC3AxUSMYAPVw1bPgJh0aHJ8jd0+JaLTLoYvhqMPeUSllNEsoBHNflgak/Cje/zl6IYO6xxx3UWc8D27Obuj1ZI=</DesignSignature>\r\n" +
              "	  <RuntimeSignature>E63ELsuT5LH0A5kfkyebMFrbIfgCPmHWtWWtovC95oec0ZFOeAvHHpoTaLwiVjV2gbh786AwYWG5uyq+5essiiYWIXlP4/JZRpY9KXon4cbKwDlCE9Mgo8nBkRDznZcKH4yf29JUnNU6zhEfZqAsE/G/FhrKy6ffGUvFe1NydTI=</RuntimeSignature>\r\n" +
              "	  <KeyStrength>7</KeyStrength>\r\n" +
              "	</EncryptedLicenseParameters>";

            EncryptedLicenseProvider prov = new EncryptedLicenseProvider();
            // The as-cast yields null for any result that is not an EncryptedLicense, and a null
            // leaves every feature at its default.
            _licencia = prov.GetLicense(strLic, _ubicacionLicencia) as EncryptedLicense;

            if (_licencia != null)
            {
                tienelicencia = true;
                string productinfo = _licencia.ProductInfo;
                // ProductInfo needs seven dash-separated fields: RFC count, five 0/1 flags
                // (CapturaManual, ProcesoConsola, Recepcion, Portal, Banner) and the addenda list.
                // For example, "5-1-0-1-1-0-A/B" gives 5 RFCs, manual capture, reception and
                // portal on, console and banner off, and addenda ["A","B"]. With fewer fields,
                // GetValue throws IndexOutOfRangeException.
                if (productinfo != string.Empty)
                {
                    //<CantidadRFCS>-<CapturaManual(0/1)>-<ProcesoEnLineaDescargaMasiva(0/1)>
                    string[] licenseparams;
                    licenseparams = productinfo.Split(new Char[] { '-' });

                    // Convert.ToInt16 throws on non-numeric text or values outside the short
                    // range; the result is widened to int.
                    cantidadrfcs = Convert.ToInt16(licenseparams.GetValue(0).ToString().Trim());
                    // Only the exact trimmed text "1" enables a flag; "0", "true" or anything else
                    // leaves it false.
                    capturamanual = (licenseparams.GetValue(1).ToString().Trim() == "1" ? true : false);
                    procesoconsola = (licenseparams.GetValue(2).ToString().Trim() == "1" ? true : false);
                    recepcion = (licenseparams.GetValue(3).ToString().Trim() == "1" ? true : false);
                    portal = (licenseparams.GetValue(4).ToString().Trim() == "1" ? true : false);
                    banner = (licenseparams.GetValue(5).ToString().Trim() == "1" ? true : false);
                    string addendas = licenseparams.GetValue(6).ToString().Trim();

                    // An empty addenda field still yields a one-element array holding an empty
                    // string.
                    listaAddendas = addendas.Split(new Char[] { '/' });
                }
            }
        }
    }
}
