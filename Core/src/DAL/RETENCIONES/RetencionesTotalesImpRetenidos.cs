namespace Core.DAL.RETENCIONES
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class RetencionesTotalesImpRetenidos
    {
        private decimal baseRetField;

        private bool baseRetFieldSpecified;

        private string impuestoField;

        private decimal montoRetField;

        private RetencionesTotalesImpRetenidosTipoPagoRet tipoPagoRetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal BaseRet
        {
            get { return this.baseRetField; }
            set { this.baseRetField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BaseRetSpecified
        {
            get { return this.baseRetFieldSpecified; }
            set { this.baseRetFieldSpecified = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Impuesto
        {
            get { return this.impuestoField; }
            set { this.impuestoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal montoRet
        {
            get { return this.montoRetField; }
            set { this.montoRetField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RetencionesTotalesImpRetenidosTipoPagoRet TipoPagoRet
        {
            get { return this.tipoPagoRetField; }
            set { this.tipoPagoRetField = value; }
        }
    }

#pragma warning restore 1591
}
