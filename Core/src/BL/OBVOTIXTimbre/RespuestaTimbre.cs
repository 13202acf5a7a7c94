using System.Drawing;

namespace Core.BL.OBVOTIXTimbre
{
    /// <summary>
    /// Respuesta del servicio de timbrado. Numero "0" y TipoExcepcion "True" indican exito; en otro caso
    /// Descripcion trae el motivo.
    /// </summary>
    public class RespuestaTimbre
    {
        public string Numero { get; set; }
        public string Descripcion { get; set; }
        public string TipoExcepcion { get; set; }
        public string Xml { get; set; }
        public string CadenaTimbre { get; set; }
        public Bitmap CodigoQr { get; set; }
    }
}
