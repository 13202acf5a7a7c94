namespace Core.DAL.Addendas
{
    using System;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    public class AddendaECFDDocumentoEncabezadoIdDoc {
        
        private string nroAprobField;
        
        private string anoAprobField;
        
        private ECFDCodeType tipoField;
        
        private string serieField;
        
        private long folioField;
        
        private AddendaECFDDocumentoEncabezadoIdDocEstado estadoField;
        
        private string numeroInternoField;
        
        private System.DateTime fechaEmisField;
        
        private AddendaECFDDocumentoEncabezadoIdDocIndServicio indServicioField;
        
        private bool indServicioFieldSpecified;
        
        private string tipoServicioField;
        
        private string formaPagoField;
        
        private string medioPagoField;
        
        private string condPagoField;
        
        private System.DateTime fechaCancelField;
        
        private bool fechaCancelFieldSpecified;
        
        private System.DateTime periodoDesdeField;
        
        private bool periodoDesdeFieldSpecified;
        
        private System.DateTime periodoHastaField;
        
        private bool periodoHastaFieldSpecified;
        
        private string termPagoCdgField;
        
        private string termPagoDiasField;
        
        private System.DateTime fechaVencField;
        
        private bool fechaVencFieldSpecified;
        
        private AreaType areaField;
        
        public AddendaECFDDocumentoEncabezadoIdDoc() {
            this.estadoField = AddendaECFDDocumentoEncabezadoIdDocEstado.ORIGINAL;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NroAprob {
            get {
                return this.nroAprobField;
            }
            set {
                this.nroAprobField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string AnoAprob {
            get {
                return this.anoAprobField;
            }
            set {
                this.anoAprobField = value;
            }
        }
        
        /// <remarks/>
        public ECFDCodeType Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        public string Serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        /// <remarks/>
        public long Folio {
            get {
                return this.folioField;
            }
            set {
                this.folioField = value;
            }
        }
        
        /// <remarks/>
        public AddendaECFDDocumentoEncabezadoIdDocEstado Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroInterno {
            get {
                return this.numeroInternoField;
            }
            set {
                this.numeroInternoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaEmis {
            get {
                return this.fechaEmisField;
            }
            set {
                this.fechaEmisField = value;
            }
        }
        
        /// <remarks/>
        public AddendaECFDDocumentoEncabezadoIdDocIndServicio IndServicio {
            get {
                return this.indServicioField;
            }
            set {
                this.indServicioField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IndServicioSpecified {
            get {
                return this.indServicioFieldSpecified;
            }
            set {
                this.indServicioFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public string TipoServicio {
            get {
                return this.tipoServicioField;
            }
            set {
                this.tipoServicioField = value;
            }
        }
        
        /// <remarks/>
        public string FormaPago {
            get {
                return this.formaPagoField;
            }
            set {
                this.formaPagoField = value;
            }
        }
        
        /// <remarks/>
        public string MedioPago {
            get {
                return this.medioPagoField;
            }
            set {
                this.medioPagoField = value;
            }
        }
        
        /// <remarks/>
        public string CondPago {
            get {
                return this.condPagoField;
            }
            set {
                this.condPagoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime FechaCancel {
            get {
                return this.fechaCancelField;
            }
            set {
                this.fechaCancelField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FechaCancelSpecified {
            get {
                return this.fechaCancelFieldSpecified;
            }
            set {
                this.fechaCancelFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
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
        public string TermPagoCdg {
            get {
                return this.termPagoCdgField;
            }
            set {
                this.termPagoCdgField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="positiveInteger")]
        public string TermPagoDias {
            get {
                return this.termPagoDiasField;
            }
            set {
                this.termPagoDiasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime FechaVenc {
            get {
                return this.fechaVencField;
            }
            set {
                this.fechaVencField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FechaVencSpecified {
            get {
                return this.fechaVencFieldSpecified;
            }
            set {
                this.fechaVencFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public AreaType Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }
    }
}
