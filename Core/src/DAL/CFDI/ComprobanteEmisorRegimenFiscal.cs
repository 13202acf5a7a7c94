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
    public class ComprobanteEmisorRegimenFiscal
    {
        private string regimenField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Regimen
        {
            get { return this.regimenField; }
            set { this.regimenField = value; }
        }
    }

#pragma warning restore 1591
}
