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
    public class requestForPaymentTax
    {
        private decimal taxPercentageField;
        private decimal taxAmountField;
        private requestForPaymentTaxTaxCategory taxCategoryField;
        private requestForPaymentTaxType typeField;

        private bool typeFieldSpecified;

        public decimal taxPercentage
        {
            get
            {
                return taxPercentageField;
            }
            set
            {
                taxPercentageField = value;
            }
        }

        public decimal taxAmount
        {
            get
            {
                return taxAmountField;
            }
            set
            {
                taxAmountField = value;
            }
        }

        public requestForPaymentTaxTaxCategory taxCategory
        {
            get
            {
                return taxCategoryField;
            }
            set
            {
                taxCategoryField = value;
            }
        }

        [XmlAttribute()]
        public requestForPaymentTaxType type
        {
            get
            {
                return typeField;
            }
            set
            {
                typeField = value;
            }
        }

        [XmlIgnore()]
        public bool typeSpecified
        {
            get
            {
                return typeFieldSpecified;
            }
            set
            {
                typeFieldSpecified = value;
            }
        }
    }
}
