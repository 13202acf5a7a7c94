namespace Core.DAL.CFDI
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class ComprobanteImpuestos
    {
        private ComprobanteImpuestosTraslado[] trasladosField;

        private decimal totalImpuestosTrasladadosField;

        private bool totalImpuestosTrasladadosFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Traslado", IsNullable = false)]
        public ComprobanteImpuestosTraslado[] Traslados
        {
            get { return this.trasladosField; }
            set { this.trasladosField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal totalImpuestosTrasladados
        {
            get { return this.totalImpuestosTrasladadosField; }
            set { this.totalImpuestosTrasladadosField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool totalImpuestosTrasladadosSpecified
        {
            get { return this.totalImpuestosTrasladadosFieldSpecified; }
            set { this.totalImpuestosTrasladadosFieldSpecified = value; }
        }
    }

#pragma warning restore 1591
}
