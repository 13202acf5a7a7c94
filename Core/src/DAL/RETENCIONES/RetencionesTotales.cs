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
    public class RetencionesTotales
    {
        private RetencionesTotalesImpRetenidos[] impRetenidosField;

        private decimal montoTotOperacionField;

        private decimal montoTotGravField;

        private decimal montoTotExentField;

        private decimal montoTotRetField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ImpRetenidos")]
        public RetencionesTotalesImpRetenidos[] ImpRetenidos
        {
            get { return this.impRetenidosField; }
            set { this.impRetenidosField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal montoTotOperacion
        {
            get { return this.montoTotOperacionField; }
            set { this.montoTotOperacionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal montoTotGrav
        {
            get { return this.montoTotGravField; }
            set { this.montoTotGravField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal montoTotExent
        {
            get { return this.montoTotExentField; }
            set { this.montoTotExentField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal montoTotRet
        {
            get { return this.montoTotRetField; }
            set { this.montoTotRetField = value; }
        }
    }

#pragma warning restore 1591
}
