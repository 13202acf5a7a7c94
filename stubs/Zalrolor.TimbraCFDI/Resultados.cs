// Stand-in for the maker's stamping SDK (Zalrolor.TimbraCFDI) and the PAC stamping service behind it,
// which can't be had here: the result types its connectors return and its XML helper.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Zalrolor.TimbraCFDI
{
    public class Resultado
    {
        public bool Exitoso { get; set; }
        public string Descripcion { get; set; }
    }

    public class ResultadoRegistro : Resultado { }

    public class ResultadoAsignaTimbres : Resultado { }

    public class ResultadoAceptaRechazaCFDI : Resultado { }

    public class ResultadoConsulta : Resultado
    {
        internal string xml;
        public string FolioUUID { get; set; }
        public string No_Certificado { get; set; }
        public string No_Certificado_SAT { get; set; }
        public string FechaCertificacion { get; set; }
        public string SelloCFDI { get; set; }
        public string SelloSAT { get; set; }
        public string CadenaTimbre { get; set; }
        public byte[] CodigoBidimensional { get; set; }

        public bool GuardaXml(string carpeta, string nombreArchivo)
        {
            return Guarda(carpeta, nombreArchivo, ".xml", xml == null ? null : new UTF8Encoding(false).GetBytes(xml));
        }

        public bool GuardaCodigoBidimensional(string carpeta, string nombreArchivo)
        {
            return Guarda(carpeta, nombreArchivo, ".png", CodigoBidimensional);
        }

        static bool Guarda(string carpeta, string nombreArchivo, string extension, byte[] contenido)
        {
            try
            {
                if (contenido == null || string.IsNullOrWhiteSpace(nombreArchivo)) return false;
                if (Path.GetExtension(nombreArchivo) == "") nombreArchivo += extension;
                string archivo = Path.Combine(carpeta, nombreArchivo);
                Directory.CreateDirectory(Path.GetDirectoryName(archivo));
                File.WriteAllBytes(archivo, contenido);
                return true;
            }
            catch (System.Exception)
            {
                return false;
            }
        }
    }

    public class ResultadoTimbre : ResultadoConsulta
    {
        public string Xml { get { return xml; } set { xml = value; } }
        public string Detalle { get; set; }
        public string DescripcionInterna { get; set; }
    }

    public class ResultadoCancelacion : Resultado
    {
        public string NumeroError { get; set; }
    }

    public class ResultadoCancelacionAck : ResultadoCancelacion
    {
        public string Xml { get; set; }
    }

    public class ResultadoConsultaEstatusSAT : Resultado
    {
        public string CodigoEstatusSat { get; set; }
        public string EstadoSat { get; set; }
        public string EstadoCancelacion { get; set; }
        public string EstatusCancelacionSat { get; set; }
        public string EFOSSat { get; set; }
        public string Xml { get; set; }
    }

    public class ResultadoConsultaEstatusSATExterno : ResultadoConsultaEstatusSAT { }

    public class ResultadoConsultaPeticionesPendientesCFDI : Resultado
    {
        public string[] Peticiones { get; set; } = new string[0];
    }

    public class CFDIRelacionado
    {
        public string Uuid { get; set; }
        public string RfcEmisor { get; set; }
    }

    public class ResultadoConsultaCFDIsRelacionados : Resultado
    {
        public List<CFDIRelacionado> Padres { get; set; } = new List<CFDIRelacionado>();
        public List<CFDIRelacionado> Hijos { get; set; } = new List<CFDIRelacionado>();
    }

    public class ResultadoConsultaTimbres : Resultado
    {
        public int Asignados { get; set; }
        public int Consumidos { get; set; }
        public int Disponibles { get; set; }
    }

    public static class XMLUtilerias
    {
        /// <summary>XmlSerializer output of the object, with the given prefixes, as UTF-8 text.</summary>
        public static string SerializaObjeto(object objeto, System.Type tipo, XmlSerializerNamespaces namespaces)
        {
            using (var escritor = new EscritorUtf8())
            {
                new XmlSerializer(tipo).Serialize(escritor, objeto, namespaces);
                return escritor.ToString();
            }
        }

        class EscritorUtf8 : StringWriter
        {
            public override Encoding Encoding { get { return new UTF8Encoding(false); } }
        }
    }
}
