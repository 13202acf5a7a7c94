namespace Core.DAL.Addendas
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum AddendaECFDDocumentoEncabezadoExReceptorContactoReceptorTipo
    {
        /// <remarks/>
        COMPRAS,

        /// <remarks/>
        PAGOS,

        /// <remarks/>
        ADMINISTRACION
    }

#pragma warning restore 1591
}
