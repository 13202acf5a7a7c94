namespace Core.DAL.RETENCIONES
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/1")]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum RetencionesTotalesImpRetenidosTipoPagoRet
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pago definitivo")]
        Pagodefinitivo,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Pago provisional")]
        Pagoprovisional
    }

#pragma warning restore 1591
}
