using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Core.Addendas.WellarioMuebles
{
    [Serializable()]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [XmlType(AnonymousType = true, Namespace = "http://www.fact.com.mx/schema/wellario")]
    [ComVisible(true)]
    public enum requestForPaymentLineItemAllowanceChargeAllowanceChargeType
    {
        ALLOWANCE_GLOBAL,
        CHARGE_GLOBAL
    }
}
