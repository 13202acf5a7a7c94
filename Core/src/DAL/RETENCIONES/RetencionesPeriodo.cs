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
    public class RetencionesPeriodo
    {
        private int mesIniField;

        private int mesFinField;

        private int ejercField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MesIni
        {
            get { return this.mesIniField; }
            set { this.mesIniField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int MesFin
        {
            get { return this.mesFinField; }
            set { this.mesFinField = value; }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int Ejerc
        {
            get { return this.ejercField; }
            set { this.ejercField = value; }
        }
    }

#pragma warning restore 1591
}
