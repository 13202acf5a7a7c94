/*
 * Uses the XmlSerializer attributes to read a whole stored withholding document, inherited fields
 * and extra elements alike, in one pass. XmlType is renamed because the base class already claims
 * the type name in the same namespace, while XmlRoot keeps the element name "Retenciones".
 */
namespace Core.DAL.RETENCIONES.Report
{
#pragma warning disable 1591

    /// <summary>
    /// The stored withholding document read back for printing: the same document as
    /// Core.DAL.RETENCIONES.Retenciones, plus the related documents, complement and addenda of
    /// this namespace.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("RetencionesReporte", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1")]
    [System.Xml.Serialization.XmlRootAttribute("Retenciones", Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1", IsNullable = false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class Retenciones : Core.DAL.RETENCIONES.Retenciones
    {
        /// <summary>
        /// An element missing from the XML leaves its field null, and null fields are omitted on
        /// output; these elements are written after the inherited ones.
        /// </summary>
        private RetencionesCfdiRetenRelacionados cfdiRetenRelacionadosField;

        private RetencionesComplemento complementoField;

        private RetencionesAddenda addendaField;

        /// <remarks/>
        public RetencionesCfdiRetenRelacionados CfdiRetenRelacionados
        {
            get { return this.cfdiRetenRelacionadosField; }
            set { this.cfdiRetenRelacionadosField = value; }
        }

        /// <remarks/>
        public RetencionesComplemento Complemento
        {
            get { return this.complementoField; }
            set { this.complementoField = value; }
        }

        /// <remarks/>
        public RetencionesAddenda Addenda
        {
            get { return this.addendaField; }
            set { this.addendaField = value; }
        }
    }
#pragma warning restore 1591
}
