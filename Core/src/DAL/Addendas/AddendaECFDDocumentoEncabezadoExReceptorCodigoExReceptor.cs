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
    public class AddendaECFDDocumentoEncabezadoExReceptorCodigoExReceptor {
        
        private string tpoCdgIntRecepField;
        
        private string cdgIntRecepField;

        /// <remarks/>
        public string TpoCdgIntRecep {
            get {
                return this.tpoCdgIntRecepField;
            }
            set {
                this.tpoCdgIntRecepField = value;
            }
        }
        
        /// <remarks/>
        public string CdgIntRecep {
            get {
                return this.cdgIntRecepField;
            }
            set {
                this.cdgIntRecepField = value;
            }
        }
    }
}
