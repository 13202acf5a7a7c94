namespace Core.DAL.RETENCIONES
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1", IsNullable = false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class Retenciones
    {
        private RetencionesEmisor emisorField;

        private RetencionesReceptor receptorField;

        private RetencionesPeriodo periodoField;

        private RetencionesTotales totalesField;

        private string versionField;

        private string folioIntField;

        private string selloField;

        private string numCertField;

        private string certField;

        private System.DateTime fechaExpField;

        private string cveRetencField;

        private string descRetencField;

        public Retenciones()
        {
            this.versionField = "1.0";
        }

        /// <remarks/>
        public RetencionesEmisor Emisor
        {
            get { return this.emisorField; }
            set { this.emisorField = value; }
        }

        /// <remarks/>
        public RetencionesReceptor Receptor
        {
            get { return this.receptorField; }
            set { this.receptorField = value; }
        }

        /// <remarks/>
        public RetencionesPeriodo Periodo
        {
            get { return this.periodoField; }
            set { this.periodoField = value; }
        }

        /// <remarks/>
        public RetencionesTotales Totales
        {
            get { return this.totalesField; }
            set { this.totalesField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Version
        {
            get { return this.versionField; }
            set { this.versionField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string FolioInt
        {
            get { return this.folioIntField; }
            set { this.folioIntField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Sello
        {
            get { return this.selloField; }
            set { this.selloField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NumCert
        {
            get { return this.numCertField; }
            set { this.numCertField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Cert
        {
            get { return this.certField; }
            set { this.certField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime FechaExp
        {
            get { return this.fechaExpField; }
            set { this.fechaExpField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string CveRetenc
        {
            get { return this.cveRetencField; }
            set { this.cveRetencField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string DescRetenc
        {
            get { return this.descRetencField; }
            set { this.descRetencField = value; }
        }
    }

#pragma warning restore 1591
}
