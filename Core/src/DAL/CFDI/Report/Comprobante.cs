namespace Core.DAL.CFDI.Report
{
#pragma warning disable 1591

    /// <summary>
    /// The stored CFDI 3.2 read back for printing (the report designs bind to its members by name):
    /// the same document as Core.DAL.CFDI.Comprobante.
    /// </summary>
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute("ComprobanteReporte", Namespace = "http://www.sat.gob.mx/cfd/3")]
    [System.Xml.Serialization.XmlRootAttribute("Comprobante", Namespace = "http://www.sat.gob.mx/cfd/3", IsNullable = false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class Comprobante : Core.DAL.CFDI.Comprobante
    {
    }
#pragma warning restore 1591
}
