/*
 * Defines three attributes that an assembly can carry, each holding strings given at declaration:
 * a full name, a namespace paired with its prefix, and an XSD value. None of them validates or
 * transforms input; each property hands back exactly what the constructor or setter stored.
 */
using System;

namespace Core.Addendas
{
    /// <summary>
    /// AllowMultiple lets one assembly declare this several times, one per name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true,
    Inherited = false)]
    public class NombreBinarioAttribute : Attribute
    {
        private string _nombreCompleto;

        public NombreBinarioAttribute(string nombreCompleto)
        {
            _nombreCompleto = nombreCompleto;
        }

        public string NombreCompleto
        {
            get
            {
                return _nombreCompleto;
            }
            set
            {
                _nombreCompleto = value;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true,
    Inherited = false)]
    public class XmlNsAddendaAttribute : Attribute
    {
        private string _nsAddenda;
        private string _prefijoAddenda;

       /// <summary>
       /// The prefix comes first and the namespace second, the reverse of the field order, so
       /// swapped arguments compile silently.
       /// </summary>
       public XmlNsAddendaAttribute(string strPrefijo, string nombreNamespace)
        {
            _nsAddenda = nombreNamespace;
            _prefijoAddenda = strPrefijo;
        }
    
        public string NSAddenda
        {
            get
            {
                return _nsAddenda;
            }
            set
            {
                _nsAddenda = value;
            }
        }

        public string PrefijoAddenda
        {
            get
            {
                return _prefijoAddenda;
            }
            set
            {
                _prefijoAddenda = value;
            }
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true,
    Inherited = false)]
    public class XsdAddendaAttribute : Attribute
    {
        private string _xmlXsdAdd;

        /// <summary>
        /// The string is stored as given, with no check for null or empty.
        /// </summary>
        public XsdAddendaAttribute(string xsdAttrib)
        {
            _xmlXsdAdd = xsdAttrib;
        }

        public string XmlXsdAdd
        {
            get
            {
                return _xmlXsdAdd;
            }
            set
            {
                _xmlXsdAdd = value;
            }
        }

    }
    
}
