namespace Core.DAL.Addendas
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public class AreaType {
        
        private AreaTypeIdArea idAreaField;
        
        private string idRevisionField;
        
        /// <remarks/>
        public AreaTypeIdArea IdArea {
            get {
                return this.idAreaField;
            }
            set {
                this.idAreaField = value;
            }
        }
        
        /// <remarks/>
        public string IdRevision {
            get {
                return this.idRevisionField;
            }
            set {
                this.idRevisionField = value;
            }
        }
    }
}
