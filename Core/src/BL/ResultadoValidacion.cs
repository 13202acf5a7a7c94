/*
 * Holds the result of each check in a CFDI validation as a string and derives overall validity
 * from those results according to the document version.
 */
namespace Core.BL
{
    public class ResultadoValidacion
    {
        /// <summary>
        /// A check passes only when its string is exactly "Valido", compared case-sensitively.
        /// Version "3.2" needs the certificate, both seal checks, the names check and schema
        /// validation. Version "2.2" needs certificate, single seal, names, folio and schema. Any
        /// other version, such as "3.3", gives false. A null _version, or a null in a required
        /// field, throws on Equals.
        /// </summary>
        public bool esValido
        {
            get
            {
                //Validacion Version V3.2
                if (_version.Equals("3.2"))
                {
                    if (_validacionCert.Equals("Valido") && _validacionSellos.Equals("Valido") && schemaValidation && _validacionSello.Equals("Valido") && _validacionNames.Equals("Valido"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                //Validacion Version V2.2
                else if (_version.Equals("2.2"))
                {
                    if (_validacionCert.Equals("Valido") && schemaValidation && _validacionSello.Equals("Valido") && _validacionNames.Equals("Valido") && _validacionFolio.Equals("Valido"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        public string _version
        {
            get;
            set;
        }
        public string _validacionCert
        {
            get;
            set;
        }
        public string _validacionSellos
        {
            get;
            set;
        }
        public string _validacionSello
        {
            get;
            set;
        }
        public string _validacionNames
        {
            get;
            set;
        }
        public string _validacionFolio
        {
            get;
            set;
        }
        public bool schemaValidation
        {
            get;
            set;
        }
        public string schemaMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Every string check starts empty, so it fails until set to "Valido". schemaValidation
        /// starts true, so schema only fails when a caller sets it to false.
        /// </summary>
        public ResultadoValidacion(string version)
        {
            _version = version;
            _validacionCert = string.Empty;
            _validacionSellos = string.Empty;
            _validacionSello = string.Empty;
            _validacionNames = string.Empty;
            _validacionFolio = string.Empty;
            schemaValidation = true;
            schemaMessage = string.Empty;
        }
    }
}
