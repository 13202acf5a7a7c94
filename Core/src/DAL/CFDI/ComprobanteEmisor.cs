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
    public class ComprobanteEmisor
    {
        private t_UbicacionFiscal domicilioFiscalField;

        private t_Ubicacion expedidoEnField;

        private ComprobanteEmisorRegimenFiscal[] regimenFiscalField;

        private string rfcField;

        private string nombreField;

        /// <remarks/>
        public t_UbicacionFiscal DomicilioFiscal
        {
            get { return this.domicilioFiscalField; }
            set { this.domicilioFiscalField = value; }
        }

        /// <remarks/>
        public t_Ubicacion ExpedidoEn
        {
            get { return this.expedidoEnField; }
            set { this.expedidoEnField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("RegimenFiscal")]
        public ComprobanteEmisorRegimenFiscal[] RegimenFiscal
        {
            get { return this.regimenFiscalField; }
            set { this.regimenFiscalField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rfc
        {
            get { return this.rfcField; }
            set { this.rfcField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string nombre
        {
            get { return this.nombreField; }
            set { this.nombreField = value; }
        }
    }

#pragma warning restore 1591
}
