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
    public class RetencionesReceptorExtranjero
    {
        private string numRegIdTribField;

        private string nomDenRazSocRField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NumRegIdTrib
        {
            get { return this.numRegIdTribField; }
            set { this.numRegIdTribField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string NomDenRazSocR
        {
            get { return this.nomDenRazSocRField; }
            set { this.nomDenRazSocRField = value; }
        }
    }

#pragma warning restore 1591
}
