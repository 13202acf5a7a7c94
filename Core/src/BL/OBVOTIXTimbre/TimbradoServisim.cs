// Stands for the Servisim stamping service, which can't be had here: the same requests go to the local
// stamping stand-in, through TimbradoZalrolor.
namespace Core.BL.OBVOTIXTimbre
{
    public class TimbradoServisim
    {
        private readonly TimbradoZalrolor timbrado = new TimbradoZalrolor(false);

        public RespuestaTimbre TimbraXML(string xml, string clave)
        {
            return timbrado.TimbraXML(xml, clave);
        }

        /// <summary>
        /// Regresa solo el XML del comprobante timbrado.
        /// </summary>
        public string ObtieneComprobante(string rfc, string uuid)
        {
            return timbrado.ObtieneComprobante(rfc, uuid).Xml;
        }

        public RespuestaTimbre CancelaComprobante(string rfc, string uuid)
        {
            return timbrado.CancelaComprobante(rfc, uuid);
        }

        public bool RegistraEmisor(string rfc, string certificado, string llave, string password)
        {
            string resultado;
            return timbrado.RegistraEmisor(rfc, certificado, llave, password, out resultado);
        }
    }
}
