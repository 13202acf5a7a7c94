namespace Core.DAL.Addendas
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public class AddendaECFDDocumentoEncabezadoExEmisorCodigoExEmisor {
        
        private string tpoCdgIntEmisorField;
        
        private string cdgIntEmisorField;
        
        /// <remarks/>
        public string TpoCdgIntEmisor {
            get {
                return this.tpoCdgIntEmisorField;
            }
            set {
                this.tpoCdgIntEmisorField = value;
            }
        }
        
        /// <remarks/>
        public string CdgIntEmisor {
            get {
                return this.cdgIntEmisorField;
            }
            set {
                this.cdgIntEmisorField = value;
            }
        }
    }
}
