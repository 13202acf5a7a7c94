// Stands for the Ecodex stamping service, which can't be had here: the same requests go to the local
// stamping stand-in, through TimbradoZalrolor.
using System;

namespace Core.BL.OBVOTIXTimbre
{
    public class TimbradoECodex
    {
        private readonly TimbradoZalrolor timbrado = new TimbradoZalrolor(false);

        /// <summary>
        /// Este servicio no recibe clave de peticion; se genera una.
        /// </summary>
        public RespuestaTimbre TimbraXML(string rfc, string xml)
        {
            return timbrado.TimbraXML(xml, rfc + Guid.NewGuid().ToString("N"));
        }

        public RespuestaTimbre CancelaCFDI(string rfc, string uuid)
        {
            return timbrado.CancelaComprobante(rfc, uuid);
        }
    }
}
