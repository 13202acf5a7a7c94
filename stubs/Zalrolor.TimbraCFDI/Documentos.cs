// Stand-in for the maker's stamping SDK (Zalrolor.TimbraCFDI) and the PAC stamping service behind it,
// which can't be had here: the document classes its callers fill (CFDI 4.0, retenciones 2.0 and
// comercio exterior 1.1, with the SAT schemas' names and namespaces).
using System;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace Zalrolor.TimbraCFDI33
{
    /// <summary>A CFDI 3.3; callers only pass it along.</summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/3")]
    [XmlRoot(Namespace = "http://www.sat.gob.mx/cfd/3", IsNullable = false)]
    public class Comprobante { }
}

namespace Zalrolor.TimbraCFDI40
{
    /// <summary>
    /// Unlike the CFDI 4.0 schema, this class has no CfdiRelacionados, Impuestos, Descuento, Sello,
    /// NoCertificado or Certificado member. Serializing a Comprobante therefore never writes the
    /// ComprobanteCfdiRelacionados classes below, and reading one drops those parts.
    /// </summary>
    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/4")]
    [XmlRoot(Namespace = "http://www.sat.gob.mx/cfd/4", IsNullable = false)]
    public class Comprobante
    {
        public ComprobanteEmisor Emisor { get; set; }
        public ComprobanteReceptor Receptor { get; set; }
        [XmlArrayItem("Concepto", IsNullable = false)]
        public ComprobanteConcepto[] Conceptos { get; set; }
        public ComprobanteComplemento Complemento { get; set; }
        [XmlAttribute] public string Version { get; set; }
        [XmlAttribute] public string Serie { get; set; }
        [XmlAttribute] public string Folio { get; set; }
        [XmlIgnore] public DateTime Fecha { get; set; }
        /// <summary>Fecha as the SAT writes it (no time zone).</summary>
        [XmlAttribute("Fecha")]
        public string FechaSAT { get { return Fecha.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture); } set { Fecha = DateTime.Parse(value, CultureInfo.InvariantCulture); } }
        [XmlAttribute] public string FormaPago { get; set; }
        [XmlIgnore] public bool FormaPagoSpecified { get; set; }
        [XmlAttribute] public decimal SubTotal { get; set; }
        [XmlAttribute] public string Moneda { get; set; }
        [XmlAttribute] public decimal TipoCambio { get; set; }
        [XmlIgnore] public bool TipoCambioSpecified { get; set; }
        [XmlAttribute] public decimal Total { get; set; }
        [XmlAttribute] public string TipoDeComprobante { get; set; }
        [XmlAttribute] public string Exportacion { get; set; }
        [XmlAttribute] public string MetodoPago { get; set; }
        [XmlIgnore] public bool MetodoPagoSpecified { get; set; }
        [XmlAttribute] public string LugarExpedicion { get; set; }
        [XmlIgnore] public bool ComercioExterior11Specified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteCfdiRelacionados
    {
        [XmlElement("CfdiRelacionado")]
        public ComprobanteCfdiRelacionadosCfdiRelacionado[] CfdiRelacionado { get; set; }
        [XmlAttribute] public string TipoRelacion { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteCfdiRelacionadosCfdiRelacionado
    {
        [XmlAttribute] public string UUID { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteEmisor
    {
        [XmlAttribute] public string Rfc { get; set; }
        [XmlAttribute] public string Nombre { get; set; }
        [XmlAttribute] public string RegimenFiscal { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteReceptor
    {
        [XmlAttribute] public string Rfc { get; set; }
        [XmlAttribute] public string Nombre { get; set; }
        [XmlAttribute] public string DomicilioFiscalReceptor { get; set; }
        [XmlAttribute] public string ResidenciaFiscal { get; set; }
        [XmlIgnore] public bool ResidenciaFiscalSpecified { get; set; }
        [XmlAttribute] public string NumRegIdTrib { get; set; }
        [XmlAttribute] public string RegimenFiscalReceptor { get; set; }
        [XmlAttribute] public string UsoCFDI { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteConcepto
    {
        [XmlAttribute] public string ClaveProdServ { get; set; }
        [XmlAttribute] public string NoIdentificacion { get; set; }
        [XmlAttribute] public decimal Cantidad { get; set; }
        [XmlAttribute] public string ClaveUnidad { get; set; }
        [XmlAttribute] public string Unidad { get; set; }
        [XmlAttribute] public string Descripcion { get; set; }
        [XmlAttribute] public decimal ValorUnitario { get; set; }
        [XmlAttribute] public decimal Importe { get; set; }
        [XmlAttribute] public string ObjetoImp { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/cfd/4")]
    public class ComprobanteComplemento
    {
        [XmlAnyElement] public XmlElement[] Any { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    [XmlRoot(Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2", IsNullable = false)]
    public class Retenciones
    {
        public RetencionesEmisor Emisor { get; set; }
        public RetencionesReceptor Receptor { get; set; }
        public RetencionesPeriodo Periodo { get; set; }
        public RetencionesTotales Totales { get; set; }
        [XmlAttribute] public string Version { get; set; }
        [XmlIgnore] public DateTime FechaExp { get; set; }
        /// <summary>FechaExp as the SAT writes it (no time zone).</summary>
        [XmlAttribute("FechaExp")]
        public string FechaExpSAT { get { return FechaExp.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture); } set { FechaExp = DateTime.Parse(value, CultureInfo.InvariantCulture); } }
        [XmlAttribute] public string LugarExpRetenc { get; set; }
        [XmlAttribute] public c_CveRetenc CveRetenc { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    public class RetencionesEmisor
    {
        [XmlAttribute] public string RfcE { get; set; }
        [XmlAttribute] public string NomDenRazSocE { get; set; }
        [XmlAttribute] public c_RegimenFiscal RegimenFiscalE { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    public class RetencionesReceptor
    {
        /// <summary>
        /// Only the schema's Nacional choice is mapped here, not its Extranjero choice. An Item of
        /// any other type makes XmlSerializer throw when the document is serialized.
        /// </summary>
        [XmlElement("Nacional", typeof(RetencionesReceptorNacional))]
        public object Item { get; set; }
        [XmlAttribute] public RetencionesReceptorNacionalidadR NacionalidadR { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    public class RetencionesReceptorNacional
    {
        [XmlAttribute] public string RfcR { get; set; }
        [XmlAttribute] public string NomDenRazSocR { get; set; }
        [XmlAttribute] public string DomicilioFiscalR { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    public class RetencionesPeriodo
    {
        [XmlAttribute] public c_Periodo MesIni { get; set; }
        [XmlAttribute] public c_Periodo MesFin { get; set; }
        [XmlAttribute] public c_Ejercicio Ejercicio { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    public class RetencionesTotales
    {
        [XmlElement("ImpRetenidos")]
        public RetencionesTotalesImpRetenidos[] ImpRetenidos { get; set; }
        [XmlAttribute] public decimal MontoTotOperacion { get; set; }
        [XmlAttribute] public decimal MontoTotGrav { get; set; }
        [XmlAttribute] public decimal MontoTotExent { get; set; }
        [XmlAttribute] public decimal MontoTotRet { get; set; }
        [XmlAttribute] public decimal UtilidadBimestral { get; set; }
        [XmlIgnore] public bool UtilidadBimestralSpecified { get; set; }
        [XmlAttribute] public decimal ISRCorrespondiente { get; set; }
        [XmlIgnore] public bool ISRCorrespondienteSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/esquemas/retencionpago/2")]
    public class RetencionesTotalesImpRetenidos
    {
        [XmlAttribute] public decimal BaseRet { get; set; }
        [XmlIgnore] public bool BaseRetSpecified { get; set; }
        [XmlAttribute] public c_Impuesto ImpuestoRet { get; set; }
        [XmlIgnore] public bool ImpuestoRetSpecified { get; set; }
        [XmlAttribute] public decimal MontoRet { get; set; }
        [XmlAttribute] public c_TipoPagoRet TipoPagoRet { get; set; }
    }

    public enum RetencionesReceptorNacionalidadR { Nacional, Extranjero }

    /// <summary>
    /// The SAT catalog c_CveRetenc lists many retention keys, but this stub has only 01. Any other
    /// key in a retenciones document makes XmlSerializer throw when reading it.
    /// </summary>
    public enum c_CveRetenc { [XmlEnum("01")] Item01084201 }

    /// <summary>
    /// The SAT catalog c_RegimenFiscal has many more regimes than 601, but this stub knows only
    /// 601. Any other value can be neither set nor deserialized.
    /// </summary>
    public enum c_RegimenFiscal { [XmlEnum("601")] Item601 }

    public enum c_Periodo
    {
        [XmlEnum("01")] Item01, [XmlEnum("02")] Item02, [XmlEnum("03")] Item03, [XmlEnum("04")] Item04,
        [XmlEnum("05")] Item05, [XmlEnum("06")] Item06, [XmlEnum("07")] Item07, [XmlEnum("08")] Item08,
        [XmlEnum("09")] Item09, [XmlEnum("10")] Item10, [XmlEnum("11")] Item11, [XmlEnum("12")] Item12
    }

    /// <summary>
    /// The SAT catalog c_Ejercicio covers years after 2019 too, but here 2019 is the only fiscal
    /// year that can be written or read.
    /// </summary>
    public enum c_Ejercicio { [XmlEnum("2019")] Item2019 }

    /// <summary>
    /// The SAT catalog c_Impuesto also has 002 and 003, but this stub maps only 001.
    /// </summary>
    public enum c_Impuesto { [XmlEnum("001")] Item001 }

    /// <summary>
    /// The SAT catalog c_TipoPagoRet has other payment types besides 04, but this stub maps only
    /// 04.
    /// </summary>
    public enum c_TipoPagoRet { [XmlEnum("04")] Item04 }
}

namespace Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11
{
    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    [XmlRoot(Namespace = "http://www.sat.gob.mx/ComercioExterior11", IsNullable = false)]
    public class ComercioExterior
    {
        public ComercioExteriorEmisor Emisor { get; set; }
        public ComercioExteriorReceptor Receptor { get; set; }
        [XmlElement("Destinatario")]
        public ComercioExteriorDestinatario[] Destinatario { get; set; }
        [XmlArrayItem("Mercancia", IsNullable = false)]
        public ComercioExteriorMercancia[] Mercancias { get; set; }
        [XmlAttribute] public string Version { get; set; }
        [XmlAttribute] public string TipoOperacion { get; set; }
        [XmlAttribute] public string ClaveDePedimento { get; set; }
        [XmlIgnore] public bool ClaveDePedimentoSpecified { get; set; }
        [XmlAttribute] public int CertificadoOrigen { get; set; }
        [XmlIgnore] public bool CertificadoOrigenSpecified { get; set; }
        [XmlAttribute] public string Incoterm { get; set; }
        [XmlIgnore] public bool IncotermSpecified { get; set; }
        [XmlAttribute] public int Subdivision { get; set; }
        [XmlIgnore] public bool SubdivisionSpecified { get; set; }
        [XmlAttribute] public decimal TipoCambioUSD { get; set; }
        [XmlIgnore] public bool TipoCambioUSDSpecified { get; set; }
        [XmlAttribute] public decimal TotalUSD { get; set; }
        [XmlIgnore] public bool TotalUSDSpecified { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    public class ComercioExteriorEmisor
    {
        public ComercioExteriorEmisorDomicilio Domicilio { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    public class ComercioExteriorEmisorDomicilio
    {
        [XmlAttribute] public string Calle { get; set; }
        [XmlAttribute] public string NumeroExterior { get; set; }
        [XmlAttribute] public string NumeroInterior { get; set; }
        [XmlAttribute] public string Colonia { get; set; }
        [XmlIgnore] public bool ColoniaSpecified { get; set; }
        [XmlAttribute] public string Referencia { get; set; }
        [XmlAttribute] public string Municipio { get; set; }
        [XmlIgnore] public bool MunicipioSpecified { get; set; }
        [XmlAttribute] public string Estado { get; set; }
        [XmlAttribute] public string Pais { get; set; }
        [XmlAttribute] public string CodigoPostal { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    public class ComercioExteriorReceptor
    {
        public ComercioExteriorReceptorDomicilio Domicilio { get; set; }
        [XmlAttribute] public string NumRegIdTrib { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    public class ComercioExteriorReceptorDomicilio
    {
        [XmlAttribute] public string Calle { get; set; }
        [XmlAttribute] public string Estado { get; set; }
        [XmlAttribute] public string Pais { get; set; }
        [XmlAttribute] public string CodigoPostal { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    public class ComercioExteriorDestinatario
    {
        [XmlElement("Domicilio")]
        public ComercioExteriorDestinatarioDomicilio[] Domicilio { get; set; }
        [XmlAttribute] public string NumRegIdTrib { get; set; }
        [XmlAttribute] public string Nombre { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    public class ComercioExteriorDestinatarioDomicilio
    {
        [XmlAttribute] public string Calle { get; set; }
        [XmlAttribute] public string Estado { get; set; }
        [XmlAttribute] public string Pais { get; set; }
        [XmlAttribute] public string CodigoPostal { get; set; }
    }

    [XmlType(AnonymousType = true, Namespace = "http://www.sat.gob.mx/ComercioExterior11")]
    public class ComercioExteriorMercancia
    {
        [XmlAttribute] public string NoIdentificacion { get; set; }
        [XmlAttribute] public string FraccionArancelaria { get; set; }
        [XmlIgnore] public bool FraccionArancelariaSpecified { get; set; }
        [XmlAttribute] public decimal CantidadAduana { get; set; }
        [XmlIgnore] public bool CantidadAduanaSpecified { get; set; }
        [XmlAttribute] public string UnidadAduana { get; set; }
        [XmlIgnore] public bool UnidadAduanaSpecified { get; set; }
        [XmlAttribute] public decimal ValorUnitarioAduana { get; set; }
        [XmlIgnore] public bool ValorUnitarioAduanaSpecified { get; set; }
        [XmlAttribute] public decimal ValorDolares { get; set; }
    }
}
