using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Core.Addendas.WellarioMuebles
{
    [Serializable()]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.fact.com.mx/schema/wellario")]
    [ComVisible(true)]
    public class requestForPaymentLineItemAllowanceCharge
    {
        private requestForPaymentLineItemAllowanceChargeSpecialServicesType specialServicesTypeField;
        private requestForPaymentLineItemAllowanceChargeMonetaryAmountOrPercentage monetaryAmountOrPercentageField;
        private requestForPaymentLineItemAllowanceChargeAllowanceChargeType allowanceChargeTypeField;
        private requestForPaymentLineItemAllowanceChargeSettlementType settlementTypeField;

        private bool settlementTypeFieldSpecified;

        private string sequenceNumberField;

        public requestForPaymentLineItemAllowanceChargeSpecialServicesType specialServicesType
        {
            get
            {
                return specialServicesTypeField;
            }
            set
            {
                specialServicesTypeField = value;
            }
        }

        public requestForPaymentLineItemAllowanceChargeMonetaryAmountOrPercentage monetaryAmountOrPercentage
        {
            get
            {
                return monetaryAmountOrPercentageField;
            }
            set
            {
                monetaryAmountOrPercentageField = value;
            }
        }

        [XmlAttribute()]
        public requestForPaymentLineItemAllowanceChargeAllowanceChargeType allowanceChargeType
        {
            get
            {
                return allowanceChargeTypeField;
            }
            set
            {
                allowanceChargeTypeField = value;
            }
        }

        [XmlAttribute()]
        public requestForPaymentLineItemAllowanceChargeSettlementType settlementType
        {
            get
            {
                return settlementTypeField;
            }
            set
            {
                settlementTypeField = value;
            }
        }

        [XmlIgnore()]
        public bool settlementTypeSpecified
        {
            get
            {
                return settlementTypeFieldSpecified;
            }
            set
            {
                settlementTypeFieldSpecified = value;
            }
        }

        [XmlAttribute()]
        public string sequenceNumber
        {
            get
            {
                return sequenceNumberField;
            }
            set
            {
                sequenceNumberField = value;
            }
        }
    }
}
