/*
 * Holds one related-retention entry, a relation type and a UUID, which XmlSerializer writes as
 * attributes of the element rather than as child elements.
 */
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Core.DAL.RETENCIONES.Report
{
#pragma warning disable 1591

    /// <remarks/>
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class RetencionesCfdiRetenRelacionados
    {

        private c_TipoRelacion tipoRelacionField;

        /// <summary>
        /// The UUID is kept as a plain string, and neither the getter nor the setter checks its
        /// format.
        /// </summary>
        private string uUIDField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public c_TipoRelacion TipoRelacion
        {
            get
            {
                return this.tipoRelacionField;
            }
            set
            {
                this.tipoRelacionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string UUID
        {
            get
            {
                return this.uUIDField;
            }
            set
            {
                this.uUIDField = value;
            }
        }
    }

#pragma warning restore 1591
}
