using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Serialization;

namespace Core.Addendas.Jaldenor
{
    [Serializable()]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true, Namespace = "http://tomcat.jaldenor.com.mx/cfd/schemagas")]
    [XmlRoot(Namespace = "http://tomcat.jaldenor.com.mx/cfd/schemagas", IsNullable = false)]
    [ComVisible(true)]
    public class TCGasolineras
    {
        private int idProveedorField;

        private string[] noValeField;

        private decimal operadorField;

        public int IdProveedor
        {
            get
            {
                return idProveedorField;
            }
            set
            {
                idProveedorField = value;
            }
        }

        [XmlElement("NoVale")]
        public string[] NoVale
        {
            get
            {
                return noValeField;
            }
            set
            {
                noValeField = value;
            }
        }

        public decimal Operador
        {
            get
            {
                return operadorField;
            }
            set
            {
                operadorField = value;
            }
        }
    }
}
