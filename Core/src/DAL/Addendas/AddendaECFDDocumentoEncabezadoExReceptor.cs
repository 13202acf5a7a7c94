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
    public class AddendaECFDDocumentoEncabezadoExReceptor {
        
        private string rFCRecepField;
        
        private string nmbRecepField;
        
        private string cdgGLNRecepField;
        
        private AddendaECFDDocumentoEncabezadoExReceptorCodigoExReceptor[] codigoExReceptorField;
        
        private string cdgSucursalField;
        
        private string sucursalField;
        
        private string contactoField;
        
        private UbicacionType domFiscalRcpField;
        
        private UbicacionType lugarRecepField;
        
        private AddendaECFDDocumentoEncabezadoExReceptorContactoReceptor[] contactoReceptorField;
        
        /// <remarks/>
        public string RFCRecep {
            get {
                return this.rFCRecepField;
            }
            set {
                this.rFCRecepField = value;
            }
        }
        
        /// <remarks/>
        public string NmbRecep {
            get {
                return this.nmbRecepField;
            }
            set {
                this.nmbRecepField = value;
            }
        }
        
        /// <remarks/>
        public string CdgGLNRecep {
            get {
                return this.cdgGLNRecepField;
            }
            set {
                this.cdgGLNRecepField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CodigoExReceptor")]
        public AddendaECFDDocumentoEncabezadoExReceptorCodigoExReceptor[] CodigoExReceptor {
            get {
                return this.codigoExReceptorField;
            }
            set {
                this.codigoExReceptorField = value;
            }
        }
        
        /// <remarks/>
        public string CdgSucursal {
            get {
                return this.cdgSucursalField;
            }
            set {
                this.cdgSucursalField = value;
            }
        }
        
        /// <remarks/>
        public string Sucursal {
            get {
                return this.sucursalField;
            }
            set {
                this.sucursalField = value;
            }
        }

        /// <remarks/>
        public string Contacto {
            get {
                return this.contactoField;
            }
            set {
                this.contactoField = value;
            }
        }

        /// <remarks/>
        public UbicacionType DomFiscalRcp {
            get {
                return this.domFiscalRcpField;
            }
            set {
                this.domFiscalRcpField = value;
            }
        }

        /// <remarks/>
        public UbicacionType LugarRecep {
            get {
                return this.lugarRecepField;
            }
            set {
                this.lugarRecepField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactoReceptor")]
        public AddendaECFDDocumentoEncabezadoExReceptorContactoReceptor[] ContactoReceptor {
            get {
                return this.contactoReceptorField;
            }
            set {
                this.contactoReceptorField = value;
            }
        }
    }
}
