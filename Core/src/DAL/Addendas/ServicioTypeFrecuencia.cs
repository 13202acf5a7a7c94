namespace Core.DAL.Addendas
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum ServicioTypeFrecuencia
    {
        /// <remarks/>
        DIARIA,

        /// <remarks/>
        SEMANAL,

        /// <remarks/>
        MENSUAL,

        /// <remarks/>
        ANUAL
    }

#pragma warning restore 1591
}
