namespace Core.DAL.CFD
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/2")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.sat.gob.mx/cfd/2", IsNullable = false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class Comprobante
    {
        private ComprobanteEmisor emisorField;

        private ComprobanteReceptor receptorField;

        private string versionField;

        private string serieField;

        private string folioField;

        private System.DateTime fechaField;

        private string selloField;

        private string noAprobacionField;

        private string anoAprobacionField;

        private string noCertificadoField;

        private string certificadoField;

        private decimal totalField;

        public Comprobante()
        {
            this.versionField = "2.2";
        }

        /// <remarks/>
        public ComprobanteEmisor Emisor
        {
            get { return this.emisorField; }
            set { this.emisorField = value; }
        }

        /// <remarks/>
        public ComprobanteReceptor Receptor
        {
            get { return this.receptorField; }
            set { this.receptorField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string serie
        {
            get { return this.serieField; }
            set { this.serieField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string folio
        {
            get { return this.folioField; }
            set { this.folioField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime fecha
        {
            get { return this.fechaField; }
            set { this.fechaField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string sello
        {
            get { return this.selloField; }
            set { this.selloField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string noAprobacion
        {
            get { return this.noAprobacionField; }
            set { this.noAprobacionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(DataType = "integer")]
        public string anoAprobacion
        {
            get { return this.anoAprobacionField; }
            set { this.anoAprobacionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string noCertificado
        {
            get { return this.noCertificadoField; }
            set { this.noCertificadoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string certificado
        {
            get { return this.certificadoField; }
            set { this.certificadoField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal total
        {
            get { return this.totalField; }
            set { this.totalField = value; }
        }
    }

#pragma warning restore 1591
}
