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
    public class requestForPaymentTotalAllowanceCharge
    {
        private requestForPaymentTotalAllowanceChargeSpecialServicesType specialServicesTypeField;

        private bool specialServicesTypeFieldSpecified;

        private decimal amountField;
        private requestForPaymentTotalAllowanceChargeAllowanceOrChargeType allowanceOrChargeTypeField;

        public requestForPaymentTotalAllowanceChargeSpecialServicesType specialServicesType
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

        [XmlIgnore()]
        public bool specialServicesTypeSpecified
        {
            get
            {
                return specialServicesTypeFieldSpecified;
            }
            set
            {
                specialServicesTypeFieldSpecified = value;
            }
        }

        public decimal Amount
        {
            get
            {
                return amountField;
            }
            set
            {
                amountField = value;
            }
        }

        [XmlAttribute()]
        public requestForPaymentTotalAllowanceChargeAllowanceOrChargeType allowanceOrChargeType
        {
            get
            {
                return allowanceOrChargeTypeField;
            }
            set
            {
                allowanceOrChargeTypeField = value;
            }
        }
    }
}
