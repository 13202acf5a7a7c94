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
    public class AddendaECFDDocumentoEncabezado {
        
        private AddendaECFDDocumentoEncabezadoIdDoc idDocField;
        
        private AddendaECFDDocumentoEncabezadoExEmisor exEmisorField;
        
        private AddendaECFDDocumentoEncabezadoExReceptor exReceptorField;
        
        private AddendaECFDDocumentoEncabezadoTotales totalesField;
        
        private AddendaECFDDocumentoEncabezadoExImpuestos[] exImpuestosField;
        
        private AddendaECFDDocumentoEncabezadoExRetenciones[] exRetencionesField;
        
        private AddendaECFDDocumentoEncabezadoAduana aduanaField;
        
        private PolizaType polizaField;
        
        private ServicioType servicioField;
        
        private AddendaECFDDocumentoEncabezadoVehiculo vehiculoField;
       
        /// <remarks/>
        public AddendaECFDDocumentoEncabezadoIdDoc IdDoc {
            get {
                return this.idDocField;
            }
            set {
                this.idDocField = value;
            }
        }
        
        /// <remarks/>
        public AddendaECFDDocumentoEncabezadoExEmisor ExEmisor {
            get {
                return this.exEmisorField;
            }
            set {
                this.exEmisorField = value;
            }
        }
        
        /// <remarks/>
        public AddendaECFDDocumentoEncabezadoExReceptor ExReceptor {
            get {
                return this.exReceptorField;
            }
            set {
                this.exReceptorField = value;
            }
        }
        
        /// <remarks/>
        public AddendaECFDDocumentoEncabezadoTotales Totales {
            get {
                return this.totalesField;
            }
            set {
                this.totalesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExImpuestos")]
        public AddendaECFDDocumentoEncabezadoExImpuestos[] ExImpuestos {
            get {
                return this.exImpuestosField;
            }
            set {
                this.exImpuestosField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ExRetenciones")]
        public AddendaECFDDocumentoEncabezadoExRetenciones[] ExRetenciones {
            get {
                return this.exRetencionesField;
            }
            set {
                this.exRetencionesField = value;
            }
        }
        
        /// <remarks/>
        public AddendaECFDDocumentoEncabezadoAduana Aduana {
            get {
                return this.aduanaField;
            }
            set {
                this.aduanaField = value;
            }
        }
        
        /// <remarks/>
        public PolizaType Poliza {
            get {
                return this.polizaField;
            }
            set {
                this.polizaField = value;
            }
        }
        
        /// <remarks/>
        public ServicioType Servicio {
            get {
                return this.servicioField;
            }
            set {
                this.servicioField = value;
            }
        }
        
        /// <remarks/>
        public AddendaECFDDocumentoEncabezadoVehiculo Vehiculo {
            get {
                return this.vehiculoField;
            }
            set {
                this.vehiculoField = value;
            }
        }
    }
}
