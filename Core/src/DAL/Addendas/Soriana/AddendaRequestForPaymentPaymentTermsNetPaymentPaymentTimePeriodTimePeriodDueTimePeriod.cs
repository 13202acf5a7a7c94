namespace Core.DAL.Addendas.Soriana
{
#pragma warning disable 1591

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    [System.Runtime.InteropServices.ComVisibleAttribute(true)]
    public enum AddendaRequestForPaymentPaymentTermsNetPaymentPaymentTimePeriodTimePeriodDueTimePeriod
    {
        /// <remarks/>
        DAYS
    }

#pragma warning restore 1591
}
