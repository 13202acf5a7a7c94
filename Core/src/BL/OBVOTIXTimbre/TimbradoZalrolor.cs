using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Xml;
using Zalrolor.TimbraCFDI;

namespace Core.BL.OBVOTIXTimbre
{
    /// <summary>
    /// Cliente del servicio de timbrado Zalrolor, a traves de su SDK (Zalrolor.TimbraCFDI33 / TimbraCFDI40).
    /// El usuario integrador se lee del appSetting UsuarioIntegrador; con isEncrypted se envia cifrado.
    /// </summary>
    public class TimbradoZalrolor
    {
        private readonly string usuarioIntegrador;

        public TimbradoZalrolor(bool isEncrypted)
        {
            string usuario = ConfigurationManager.AppSettings["UsuarioIntegrador"];
            usuarioIntegrador = isEncrypted ? Core.Common.Criptografia.Encripta(usuario) : usuario;
        }

        /// <summary>
        /// Timbra el XML del comprobante; la clave de la peticion nombra el archivo que se entrega al SDK.
        /// </summary>
        public RespuestaTimbre TimbraXML(string xml, string clave)
        {
            string archivo = Path.Combine(Path.GetTempPath(), clave + ".xml");
            XmlDocument documento = new XmlDocument();
            documento.LoadXml(xml);
            documento.Save(archivo);
            ResultadoTimbre resultado;
            try
            {
                Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(Productivo(), false, false, false);
                conector.EstableceCredenciales(usuarioIntegrador);
                resultado = conector.TimbraCFDI(archivo);
            }
            finally
            {
                File.Delete(archivo);
            }

            RespuestaTimbre respuesta = Respuesta(resultado.Exitoso, resultado.Exitoso ? "0" : "1", resultado.Descripcion);
            if (resultado.Exitoso)
            {
                respuesta.Xml = resultado.Xml;
                respuesta.CadenaTimbre = resultado.CadenaTimbre;
                respuesta.CodigoQr = new Bitmap(new MemoryStream(resultado.CodigoBidimensional));
            }
            return respuesta;
        }

        /// <summary>
        /// Recupera un comprobante timbrado con su cadena del timbre y su codigo QR.
        /// </summary>
        public RespuestaTimbre ObtieneComprobante(string rfc, string uuid)
        {
            ResultadoConsulta resultado = Conector33().ObtieneCFDI(rfc, uuid);
            RespuestaTimbre respuesta = Respuesta(resultado.Exitoso, resultado.Exitoso ? "0" : "1", resultado.Descripcion);
            if (resultado.Exitoso)
            {
                string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                resultado.GuardaXml(carpeta, "cfdi.xml");
                respuesta.Xml = File.ReadAllText(Path.Combine(carpeta, "cfdi.xml"));
                Directory.Delete(carpeta, true);
                respuesta.CadenaTimbre = resultado.CadenaTimbre;
                respuesta.CodigoQr = new Bitmap(new MemoryStream(resultado.CodigoBidimensional));
            }
            return respuesta;
        }

        public RespuestaTimbre CancelaComprobante(string rfc, string uuid)
        {
            ResultadoCancelacion resultado = Conector33().CancelaCFDI(rfc, uuid);
            return Respuesta(resultado.Exitoso, resultado.NumeroError, resultado.Descripcion);
        }

        /// <summary>
        /// Registra el emisor con su certificado y su llave privada (contenido de los archivos en base 64).
        /// </summary>
        public bool RegistraEmisor(string rfc, string certificado, string llave, string password, out string resultado)
        {
            string carpeta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(carpeta);
            try
            {
                File.WriteAllBytes(Path.Combine(carpeta, "certificado.cer"), Convert.FromBase64String(certificado));
                File.WriteAllBytes(Path.Combine(carpeta, "llave.key"), Convert.FromBase64String(llave));
                ResultadoRegistro registro = Conector33().RegistraEmisor(rfc, Path.Combine(carpeta, "certificado.cer"), Path.Combine(carpeta, "llave.key"), password);
                resultado = registro.Descripcion;
                return registro.Exitoso;
            }
            finally
            {
                Directory.Delete(carpeta, true);
            }
        }

        // Como en DAL33.DE.DataMethods: solo el usuario integrador de pruebas trabaja fuera del ambiente productivo.
        private bool Productivo()
        {
            return !"mvpNUXmQfK8=".Equals(usuarioIntegrador);
        }

        private Zalrolor.TimbraCFDI33.Conector Conector33()
        {
            Zalrolor.TimbraCFDI33.Conector conector = new Zalrolor.TimbraCFDI33.Conector(Productivo(), false, false, false);
            conector.EstableceCredenciales(usuarioIntegrador);
            return conector;
        }

        private static RespuestaTimbre Respuesta(bool exitoso, string numero, string descripcion)
        {
            return new RespuestaTimbre { Numero = numero, Descripcion = descripcion, TipoExcepcion = exitoso.ToString() };
        }
    }
}
