namespace Core.DAL.Addendas
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum ECFDCodeType
    {
        /// <remarks/>
        FACTURA,

        /// <remarks/>
        NOTA_CREDITO,

        /// <remarks/>
        NOTA_DEBITO
    }

#pragma warning restore 1591
}
