namespace Core.DAL.Addendas
{
    using System.ComponentModel;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public class PolizaType {
        
        private PolizaTypeTipo tipoField;
        
        private string numeroField;
        
        private string iNCField;
        
        private string incNroSerieField;
        
        private PolizaTypeTpoCliente tpoClienteField;
        
        private string nroReporteField;
        
        private string nroSintField;
        
        private string nroExpField;
        
        private string nmbContField;
        
        private string cdgContField;
        
        private string direccionContField;
        
        private string nmbAsegField;
        
        private string cdgAsegField;
        
        private string direccionAsegField;
        
        private string nmbAfectField;
        
        private string cdgAfectField;
        
        private string direccionAfectField;
        
        private System.DateTime vigDesdeField;
        
        private bool vigDesdeFieldSpecified;
        
        private System.DateTime vigHastaField;
        
        private bool vigHastaFieldSpecified;
        
        public PolizaType() {
            this.tpoClienteField = PolizaTypeTpoCliente.Item0;
        }
        
        /// <remarks/>
        public PolizaTypeTipo Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        /// <remarks/>
        public string INC {
            get {
                return this.iNCField;
            }
            set {
                this.iNCField = value;
            }
        }
        
        /// <remarks/>
        public string IncNroSerie {
            get {
                return this.incNroSerieField;
            }
            set {
                this.incNroSerieField = value;
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(PolizaTypeTpoCliente.Item0)]
        public PolizaTypeTpoCliente TpoCliente {
            get {
                return this.tpoClienteField;
            }
            set {
                this.tpoClienteField = value;
            }
        }
        
        /// <remarks/>
        public string NroReporte {
            get {
                return this.nroReporteField;
            }
            set {
                this.nroReporteField = value;
            }
        }
        
        /// <remarks/>
        public string NroSint {
            get {
                return this.nroSintField;
            }
            set {
                this.nroSintField = value;
            }
        }
        
        /// <remarks/>
        public string NroExp {
            get {
                return this.nroExpField;
            }
            set {
                this.nroExpField = value;
            }
        }
        
        /// <remarks/>
        public string NmbCont {
            get {
                return this.nmbContField;
            }
            set {
                this.nmbContField = value;
            }
        }
        
        /// <remarks/>
        public string CdgCont {
            get {
                return this.cdgContField;
            }
            set {
                this.cdgContField = value;
            }
        }
        
        /// <remarks/>
        public string DireccionCont {
            get {
                return this.direccionContField;
            }
            set {
                this.direccionContField = value;
            }
        }
        
        /// <remarks/>
        public string NmbAseg {
            get {
                return this.nmbAsegField;
            }
            set {
                this.nmbAsegField = value;
            }
        }
        
        /// <remarks/>
        public string CdgAseg {
            get {
                return this.cdgAsegField;
            }
            set {
                this.cdgAsegField = value;
            }
        }
        
        /// <remarks/>
        public string DireccionAseg {
            get {
                return this.direccionAsegField;
            }
            set {
                this.direccionAsegField = value;
            }
        }
        
        /// <remarks/>
        public string NmbAfect {
            get {
                return this.nmbAfectField;
            }
            set {
                this.nmbAfectField = value;
            }
        }
        
        /// <remarks/>
        public string CdgAfect {
            get {
                return this.cdgAfectField;
            }
            set {
                this.cdgAfectField = value;
            }
        }
        
        /// <remarks/>
        public string DireccionAfect {
            get {
                return this.direccionAfectField;
            }
            set {
                this.direccionAfectField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime VigDesde {
            get {
                return this.vigDesdeField;
            }
            set {
                this.vigDesdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VigDesdeSpecified {
            get {
                return this.vigDesdeFieldSpecified;
            }
            set {
                this.vigDesdeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime VigHasta {
            get {
                return this.vigHastaField;
            }
            set {
                this.vigHastaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool VigHastaSpecified {
            get {
                return this.vigHastaFieldSpecified;
            }
            set {
                this.vigHastaFieldSpecified = value;
            }
        }
    }
}
