namespace Core.DAL.Addendas
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public class ServicioType {
        
        private ServicioTypeTipo tipoField;
        
        private string numeroServicioField;
        
        private string nroExpField;
        
        private string mandanteField;
        
        private string ejecutorField;
        
        private ServicioTypeFrecuencia frecuenciaField;
        
        private bool frecuenciaFieldSpecified;
        
        private string duracionField;
        
        private string origenField;
        
        private string destinoField;
        
        private System.DateTime periodoDesdeField;
        
        private bool periodoDesdeFieldSpecified;
        
        private System.DateTime periodoHastaField;
        
        private bool periodoHastaFieldSpecified;
        
        private string razonServField;
        
        /// <remarks/>
        public ServicioTypeTipo Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroServicio {
            get {
                return this.numeroServicioField;
            }
            set {
                this.numeroServicioField = value;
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
        public string Mandante {
            get {
                return this.mandanteField;
            }
            set {
                this.mandanteField = value;
            }
        }
        
        /// <remarks/>
        public string Ejecutor {
            get {
                return this.ejecutorField;
            }
            set {
                this.ejecutorField = value;
            }
        }
        
        /// <remarks/>
        public ServicioTypeFrecuencia Frecuencia {
            get {
                return this.frecuenciaField;
            }
            set {
                this.frecuenciaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FrecuenciaSpecified {
            get {
                return this.frecuenciaFieldSpecified;
            }
            set {
                this.frecuenciaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string Duracion {
            get {
                return this.duracionField;
            }
            set {
                this.duracionField = value;
            }
        }
        
        /// <remarks/>
        public string Origen {
            get {
                return this.origenField;
            }
            set {
                this.origenField = value;
            }
        }
        
        /// <remarks/>
        public string Destino {
            get {
                return this.destinoField;
            }
            set {
                this.destinoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PeriodoDesde {
            get {
                return this.periodoDesdeField;
            }
            set {
                this.periodoDesdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodoDesdeSpecified {
            get {
                return this.periodoDesdeFieldSpecified;
            }
            set {
                this.periodoDesdeFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime PeriodoHasta {
            get {
                return this.periodoHastaField;
            }
            set {
                this.periodoHastaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PeriodoHastaSpecified {
            get {
                return this.periodoHastaFieldSpecified;
            }
            set {
                this.periodoHastaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string RazonServ {
            get {
                return this.razonServField;
            }
            set {
                this.razonServField = value;
            }
        }
    }
}
