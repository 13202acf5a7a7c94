// Stand-in for the maker's stamping SDK (Zalrolor.TimbraCFDI33 / TimbraCFDI40 connectors) and the PAC
// stamping service behind it, which can't be had here: each call is done locally by Servicio.
using System.Xml;
using Zalrolor.TimbraCFDI;

namespace Zalrolor.TimbraCFDI33
{
    public class Conector
    {
        public enum AceptaRechazaCFDIType { Aceptar, Rechazar }

        readonly Servicio servicio;

        /// <summary>Every environment shares the stand-in's one folder; the test one also knows the SAT test issuer.</summary>
        public Conector(bool ambienteProductivo, bool opcion2, bool opcion3, bool opcion4) { servicio = new Servicio(ambienteProductivo); }

        public void EstableceCredenciales(string usuarioIntegrador) { servicio.EstableceCredenciales(usuarioIntegrador); }

        public ResultadoRegistro RegistraEmisor(string rfc, string rutaCertificado, string rutaLlave, string password)
        {
            return servicio.RegistraEmisor(rfc, rutaCertificado, rutaLlave, password);
        }

        public ResultadoAsignaTimbres AsignaTimbresEmisor(string rfc, short numeroTimbres) { return servicio.AsignaTimbresEmisor(rfc, numeroTimbres); }

        public ResultadoConsulta ObtieneCFDI(string rfcEmisor, string folioFiscal) { return servicio.Obtiene(rfcEmisor, folioFiscal, false); }

        public ResultadoConsulta ObtieneRetencion(string rfcEmisor, string folioFiscal) { return servicio.Obtiene(rfcEmisor, folioFiscal, true); }

        /// <summary>A 3.3 cancellation carries no motive; it is sent as 02 (document with errors, no relation).</summary>
        public ResultadoCancelacion CancelaCFDI(string rfc, string folioFiscal)
        {
            return servicio.Cancela<ResultadoCancelacion>(rfc, folioFiscal, "02", "", "CFDI");
        }

        public ResultadoAceptaRechazaCFDI AceptaRechazaCFDI(string rfcReceptor, string folioFiscal, AceptaRechazaCFDIType accion)
        {
            return servicio.AceptaRechaza(rfcReceptor, folioFiscal, accion == AceptaRechazaCFDIType.Aceptar);
        }

        public ResultadoConsultaEstatusSAT ConsultaEstatusSAT(string folioUUID)
        {
            return servicio.Estatus<ResultadoConsultaEstatusSAT>(folioUUID, false);
        }

        public ResultadoConsultaEstatusSATExterno ConsultaEstatusSATExterno(string folioUUID, string rfcEmisor, string rfcReceptor, decimal total)
        {
            return servicio.Estatus<ResultadoConsultaEstatusSATExterno>(folioUUID, true, rfcEmisor, rfcReceptor, total);
        }

        public ResultadoConsultaPeticionesPendientesCFDI ConsultaPeticionesPendientesCFDI(string rfcReceptor)
        {
            return servicio.PeticionesPendientes(rfcReceptor);
        }
    }
}

namespace Zalrolor.TimbraCFDI40
{
    public class Conector
    {
        readonly Servicio servicio;

        /// <summary>Every environment shares the stand-in's one folder; the test one also knows the SAT test issuer.</summary>
        public Conector(bool ambienteProductivo, bool opcion2, bool opcion3, bool opcion4) { servicio = new Servicio(ambienteProductivo); }

        public void EstableceCredenciales(string usuarioIntegrador) { servicio.EstableceCredenciales(usuarioIntegrador); }

        public ResultadoTimbre TimbraCFDI(Comprobante comprobante)
        {
            return servicio.Timbra(() => Servicio.Serializa(comprobante, "cfdi", Servicio.NsCfdi40, "http://www.sat.gob.mx/sitio_internet/cfd/4/cfdv40.xsd"), false);
        }

        public ResultadoTimbre TimbraCFDI(string rutaArchivoXml)
        {
            return servicio.Timbra(() =>
            {
                var doc = new XmlDocument();
                doc.Load(rutaArchivoXml);
                return doc;
            }, false);
        }

        public ResultadoTimbre TimbraRetencion(Retenciones retenciones)
        {
            return servicio.Timbra(() => Servicio.Serializa(retenciones, "retenciones", Servicio.NsRetenciones, "http://www.sat.gob.mx/esquemas/retencionpago/2/retencionpagov2.xsd"), true);
        }

        public ResultadoCancelacionAck CancelaCFDIAckExterno40(string rfcEmisor, string folioFiscal, string rfcReceptor, decimal total, string motivo, string folioSustitucion)
        {
            return servicio.Cancela<ResultadoCancelacionAck>(rfcEmisor, folioFiscal, motivo, folioSustitucion, "CFDI", true, rfcReceptor, total);
        }

        public ResultadoCancelacionAck CancelaCFDIAck40(string rfcEmisor, string folioFiscal, string motivo, string folioSustitucion)
        {
            return servicio.Cancela<ResultadoCancelacionAck>(rfcEmisor, folioFiscal, motivo, folioSustitucion, "CFDI");
        }

        public ResultadoCancelacion CancelaCFDI40(string rfcEmisor, string folioFiscal, string motivo, string folioSustitucion)
        {
            return servicio.Cancela<ResultadoCancelacion>(rfcEmisor, folioFiscal, motivo, folioSustitucion, "CFDI");
        }

        public ResultadoCancelacion CancelaRetencion40(string rfcEmisor, string folioFiscal, string motivo, string folioSustitucion)
        {
            return servicio.Cancela<ResultadoCancelacion>(rfcEmisor, folioFiscal, motivo, folioSustitucion, "Retencion");
        }

        public ResultadoConsultaCFDIsRelacionados ConsultaCFDIsRelacionados(string folioUUID, string rfcEmisor)
        {
            return servicio.Relacionados(folioUUID, rfcEmisor);
        }

        public ResultadoConsultaTimbres ObtieneTimbresDisponibles(string rfcEmisor) { return servicio.ObtieneTimbresDisponibles(rfcEmisor); }
    }
}
