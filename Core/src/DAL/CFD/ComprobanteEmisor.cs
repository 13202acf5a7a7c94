namespace Core.DAL.CFD
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/2")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class ComprobanteEmisor
    {
        private string rfcField;

        private string nombreField;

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
