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
    public class AddendaECFDDocumentoEncabezadoExEmisor {
        
        private string rFCEmisorField;
        
        private string nmbEmisorField;
        
        private string cdgGLNEmisorField;
        
        private AddendaECFDDocumentoEncabezadoExEmisorCodigoExEmisor[] codigoExEmisorField;
        
        private string cdgSucursalField;
        
        private string sucursalField;
        
        private string cdgVendedorField;
        
        private UbicacionFiscalType domFiscalField;
        
        private UbicacionType lugarExpedField;
        
        private AddendaECFDDocumentoEncabezadoExEmisorContactoEmisor[] contactoEmisorField;
        
        /// <remarks/>
        public string RFCEmisor {
            get {
                return this.rFCEmisorField;
            }
            set {
                this.rFCEmisorField = value;
            }
        }
        
        /// <remarks/>
        public string NmbEmisor {
            get {
                return this.nmbEmisorField;
            }
            set {
                this.nmbEmisorField = value;
            }
        }
        
        /// <remarks/>
        public string CdgGLNEmisor {
            get {
                return this.cdgGLNEmisorField;
            }
            set {
                this.cdgGLNEmisorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("CodigoExEmisor")]
        public AddendaECFDDocumentoEncabezadoExEmisorCodigoExEmisor[] CodigoExEmisor {
            get {
                return this.codigoExEmisorField;
            }
            set {
                this.codigoExEmisorField = value;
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
        public string CdgVendedor {
            get {
                return this.cdgVendedorField;
            }
            set {
                this.cdgVendedorField = value;
            }
        }
        
        /// <remarks/>
        public UbicacionFiscalType DomFiscal {
            get {
                return this.domFiscalField;
            }
            set {
                this.domFiscalField = value;
            }
        }
        
        /// <remarks/>
        public UbicacionType LugarExped {
            get {
                return this.lugarExpedField;
            }
            set {
                this.lugarExpedField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ContactoEmisor")]
        public AddendaECFDDocumentoEncabezadoExEmisorContactoEmisor[] ContactoEmisor {
            get {
                return this.contactoEmisorField;
            }
            set {
                this.contactoEmisorField = value;
            }
        }
    }
}
