using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Core.Common
{
    public class XMLUtilerias
    {
        /// <summary>
        /// Serializa el objeto como XML en UTF-8 (sin BOM), con los prefijos de ns, y regresa el
        /// texto.
        /// </summary>
        public static string SerializaObjeto(object objeto, Type tipo, XmlSerializerNamespaces ns)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                XmlSerializer serializador = new XmlSerializer(tipo);
                XmlTextWriter escritor = new XmlTextWriter(ms, new UTF8Encoding(false));
                serializador.Serialize(escritor, objeto, ns);
                return Encoding.UTF8.GetString(ms.ToArray());
            }
        }
    }
}
