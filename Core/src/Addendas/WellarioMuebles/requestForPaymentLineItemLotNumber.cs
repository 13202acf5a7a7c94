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
    public class requestForPaymentLineItemLotNumber
    {
        private DateTime productionDateField;

        private bool productionDateFieldSpecified;

        private string valueField;

        [XmlAttribute(DataType = "date")]
        public DateTime productionDate
        {
            get
            {
                return productionDateField;
            }
            set
            {
                productionDateField = value;
            }
        }

        [XmlIgnore()]
        public bool productionDateSpecified
        {
            get
            {
                return productionDateFieldSpecified;
            }
            set
            {
                productionDateFieldSpecified = value;
            }
        }

        [XmlText()]
        public string Value
        {
            get
            {
                return valueField;
            }
            set
            {
                valueField = value;
            }
        }
    }
}
