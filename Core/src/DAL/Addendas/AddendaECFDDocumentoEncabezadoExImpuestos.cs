namespace Core.DAL.Addendas
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public class AddendaECFDDocumentoEncabezadoExImpuestos
    {
    }

#pragma warning restore 1591
}
