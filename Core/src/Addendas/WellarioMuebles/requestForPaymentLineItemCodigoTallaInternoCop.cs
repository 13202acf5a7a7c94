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
    public class requestForPaymentLineItemCodigoTallaInternoCop
    {
        private string codigoField;
        private string tallaField;

        [XmlElement(DataType = "integer")]
        public string codigo
        {
            get
            {
                return codigoField;
            }
            set
            {
                codigoField = value;
            }
        }

        [XmlElement(DataType = "integer")]
        public string talla
        {
            get
            {
                return tallaField;
            }
            set
            {
                tallaField = value;
            }
        }
    }
}
