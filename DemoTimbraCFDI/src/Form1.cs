/*
 * Demonstrates CFDI operations from a Windows form: each button handler takes its inputs from form
 * controls or from sample values written in code, makes one connector call, and reports the
 * returned result object in message boxes. Invoice stamping builds the invoice in memory. It
 * serializes a foreign-trade complement to an XmlElement and attaches it before sending. The file
 * variant passes a path picked in an open-file dialog, and the dialog's FileOk event does the
 * work. Successful stamping and retrieval write the XML and the two-dimensional code to the root
 * of drive C and expose the stamp fields. The handlers share no state beyond the three fields
 * below, and none has to run before another.
 */
namespace DemoTimbraCFDI
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using Core.Common.IO;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.IO;
    using Zalrolor.TimbraCFDI40;
    using System.Xml;
    using System.Xml.Serialization;

    public partial class Form1 : System.Windows.Forms.Form
    {

        /// <summary>
        /// Passed as the first constructor argument of every connector the handlers create. The
        /// other three boolean arguments are always false, so this field is the only connector
        /// setting the form varies.
        /// </summary>
        private Boolean ambienteProductivo = false;
        /// <summary>
        /// Read only by the registration handler, to build the certificate and key paths. The other
        /// handlers declare a local rfcEmisor read from a text box, which hides this field inside
        /// them.
        /// </summary>
        private string rfcEmisor = "FUNK671228PH6";
        /// <summary>
        /// Given to EstableceCredenciales on each new connector right after construction, before
        /// any service call is made.
        /// </summary>
        private string usuarioIntegrador = "USUARIO_INTEGRADOR_PLACEHOLDER";

 

        public Form1()
        {
            // Must run before any handler reads a control, since it creates the text boxes, combo
            // boxes and the open-file dialog that the handlers use.
            InitializeComponent();
        }

        /// <summary>
        /// Registers or updates the emitter held in the rfcEmisor field. It sends the paths of the
        /// emitter's certificate and key files together with the key password in one call.
        /// </summary>
        private void btnRegistraEmisorWebService_Click(object sender, EventArgs e)
        {

            // Every handler builds a fresh connector from ambienteProductivo and
            // usuarioIntegrador, so changing those fields switches all operations at once.
            // Registration, stamp assignment, retrieval and accept/reject use the TimbraCFDI33
            // connector, while stamping and cancellation use TimbraCFDI40. All results share the
            // Zalrolor.TimbraCFDI types.
            Zalrolor.TimbraCFDI33.Conector conector = new Zalrolor.TimbraCFDI33.Conector(ambienteProductivo, false, false, false);
            conector.EstableceCredenciales(usuarioIntegrador);

            // Both paths are relative to the executable's folder. With StartupPath C:\App, the
            // certificate is read from C:\App\ArchivosPrueba\<RFC>\publicCer.cer, so each emitter
            // needs its own subfolder holding both files.
            string path= System.Windows.Forms.Application.StartupPath+ "\\ArchivosPrueba\\" + rfcEmisor + "\\publicCer.cer";
            string path2= System.Windows.Forms.Application.StartupPath+"\\ArchivosPrueba\\" + rfcEmisor + "\\publicKey.key";

            // The key file's password, sent in the same registration call as the two paths.
            string password = "CONTRASENA_LLAVE_PLACEHOLDER";

            Zalrolor.TimbraCFDI.ResultadoRegistro registroEmisor = conector.RegistraEmisor(rfcEmisor, path, path2, password);
            // Exitoso selects the branch. On failure, Descripcion carries the service's message,
            // which is shown unchanged.
            if (registroEmisor.Exitoso)
                MessageBox.Show("El Emisor fue registrado/actualizado correctamente");
            else
            {
                MessageBox.Show(registroEmisor.Descripcion);
            }
        }

        /// <summary>
        /// Assigns stamps to the emitter whose RFC is typed in the form, not to the one in the
        /// rfcEmisor field.
        /// </summary>
        private void btnAsignaTimbresEmisor_Click(object sender, EventArgs e)
        {
            Zalrolor.TimbraCFDI33.Conector conector = new Zalrolor.TimbraCFDI33.Conector(ambienteProductivo, false, false, false);
            conector.EstableceCredenciales(usuarioIntegrador);
            string rfcEmisor = this.txtRfcEmisorAsignaTimbresEmisor.Text.Trim();
            // Convert.ToInt16 throws a FormatException on empty or non-numeric text and an
            // OverflowException outside -32768 to 32767, so no call is made in those cases. Input
            // 500 requests 500 stamps.
            Int16 numeroTimbres = Convert.ToInt16(this.txtNoTimbresAsignaTimbresEmisor.Text.Trim());
            Zalrolor.TimbraCFDI.ResultadoAsignaTimbres resultadoAsignacion = conector.AsignaTimbresEmisor(rfcEmisor,
                numeroTimbres);
            if (resultadoAsignacion.Exitoso)
            {
                // On success, the service's Descripcion is appended to the confirmation text
                // instead of being shown alone.
                MessageBox.Show("Asignación correcta:" + resultadoAsignacion.Descripcion);
            }
            else
            {
                MessageBox.Show(resultadoAsignacion.Descripcion);
            }
        }

        /// <summary>
        /// Builds a version 4.0 income invoice in memory, attaches a foreign-trade 1.1 complement,
        /// and stamps the object itself rather than a file.
        /// </summary>
        private void btnTimbraCfdi40Entidad_Click(object sender, EventArgs e)
        {

            Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(this.ambienteProductivo, false, false, false);

            conector.EstableceCredenciales(this.usuarioIntegrador);

            Zalrolor.TimbraCFDI40.Comprobante Comprobante = new Zalrolor.TimbraCFDI40.Comprobante();
            Comprobante.Serie = "CFDI4CRP";
            Comprobante.Folio = "1";
            Comprobante.Version = "4.0";
            // Fecha takes the local clock at build time, so every run produces a different issue
            // date.
            Comprobante.Fecha = DateTime.Now;
            Comprobante.TipoDeComprobante = "I";
            // Total equals SubTotal at 0.01 because the one concept filled in is worth 0.01, has
            // ObjetoImp 01, and no tax nodes are built.
            Comprobante.Total = 0.01m;
            Comprobante.SubTotal = 0.01m;
            Comprobante.LugarExpedicion = "53100";
            Comprobante.Moneda = "USD";
            Comprobante.Exportacion = "02";
            Comprobante.MetodoPago = "PPD";
            // Each *Specified flag follows the XmlSerializer convention: its optional value is
            // written only while the flag is true. Setting a value without its flag therefore
            // leaves that value out of the XML.
            Comprobante.MetodoPagoSpecified = true;
            Comprobante.FormaPagoSpecified = true;
            Comprobante.FormaPago = "99";
            Comprobante.TipoCambioSpecified = true;
            // The same 17.9305 rate is repeated as the complement's TipoCambioUSD. TotalUSD there
            // equals Total here because Moneda is already USD.
            Comprobante.TipoCambio = 17.9305m;

            // This emitter travels only inside the invoice object and is independent of the
            // rfcEmisor field used for registration.
            Comprobante.Emisor = new ComprobanteEmisor();
            Comprobante.Emisor.Rfc = "IIA040805DZ4";
            Comprobante.Emisor.Nombre = "INDISTRIA ILUMINADORA DE ALMACENES";
            Comprobante.Emisor.RegimenFiscal = "601";

            Comprobante.Receptor = new ComprobanteReceptor();
            Comprobante.Receptor.Rfc = "XEXX010101000";
            Comprobante.Receptor.Nombre = "EJEMPLO IMPORTADORA LLC";
            Comprobante.Receptor.DomicilioFiscalReceptor = "53100";
            Comprobante.Receptor.RegimenFiscalReceptor = "616";
            Comprobante.Receptor.UsoCFDI = "CP01";
            // NumRegIdTrib is repeated in the complement's Receptor and Destinatario, and the
            // receptor country appears again in their addresses. A change here needs the same
            // change there.
            Comprobante.Receptor.NumRegIdTrib = "842790292";
            Comprobante.Receptor.ResidenciaFiscal = "USA";
            Comprobante.Receptor.ResidenciaFiscalSpecified = true;


            Comprobante.Conceptos = new ComprobanteConcepto[2];
            Comprobante.Conceptos[0] = new ComprobanteConcepto();
            Comprobante.Conceptos[0].Cantidad = 1;
            Comprobante.Conceptos[0].Unidad = "PIEZA";
            Comprobante.Conceptos[0].ClaveUnidad = "H87";
            Comprobante.Conceptos[0].Descripcion = "1-245488-000-00 175876 ART-0912PER TIENDA EJEMPLO";
            Comprobante.Conceptos[0].ValorUnitario = 0.01m;
            Comprobante.Conceptos[0].Importe = 0.01m;
            Comprobante.Conceptos[0].ClaveProdServ = "31371001";
            Comprobante.Conceptos[0].ObjetoImp = "01";
            // This NoIdentificacion is repeated in the complement's Mercancias entry. The two
            // matching values tie the goods line to this concept.
            Comprobante.Conceptos[0].NoIdentificacion = "F06-SON-0026-000";

            
            // The complement type lives in the TimbraCFDI33 namespace. It joins the 4.0 invoice
            // only as serialized XML further down, so no 4.0 type refers to it.
            Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExterior cce = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExterior();
            cce.Version = "1.1";
            cce.TipoOperacion = "2";
            cce.ClaveDePedimento = "A1";
            cce.ClaveDePedimentoSpecified = true;
            cce.CertificadoOrigenSpecified = true;
            // Because the flag is true, CertificadoOrigen 0 is written out explicitly instead of
            // being left out. Subdivision 0 below behaves the same way.
            cce.CertificadoOrigen = 0;
            cce.IncotermSpecified = true;
            cce.Incoterm = "DDP";
            cce.SubdivisionSpecified = true;
            cce.Subdivision = 0;
            cce.TipoCambioUSDSpecified = true;
            cce.TipoCambioUSD = 17.9305m;
            cce.TotalUSDSpecified = true;
            // TotalUSD 0.01 matches the invoice Total and the ValorDolares of the goods line.
            cce.TotalUSD = 0.01m;



            cce.Emisor = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorEmisor();
            cce.Emisor.Domicilio = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorEmisorDomicilio();
            cce.Emisor.Domicilio.Calle = "AV. EJEMPLO";
            cce.Emisor.Domicilio.NumeroExterior = "114";
            cce.Emisor.Domicilio.NumeroInterior = "MOD. II";
            // Colonia and Municipio are written only because their Specified flags are set. The
            // order of value and flag does not matter, since both are plain properties set before
            // serialization.
            cce.Emisor.Domicilio.Colonia = "2501";
            cce.Emisor.Domicilio.ColoniaSpecified = true;
            cce.Emisor.Domicilio.Referencia = "20.000000,-100.00000";
            cce.Emisor.Domicilio.Municipio = "014";
            cce.Emisor.Domicilio.MunicipioSpecified = true;
            cce.Emisor.Domicilio.Estado = "QUE";
            cce.Emisor.Domicilio.Pais = "MEX";
            cce.Emisor.Domicilio.CodigoPostal = "76215";

            
            cce.Receptor = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorReceptor();
            cce.Receptor.NumRegIdTrib = "842790292";
            cce.Receptor.Domicilio = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorReceptorDomicilio();
            cce.Receptor.Domicilio.Calle = "100 EXAMPLE ROAD, SUITE 1";
            cce.Receptor.Domicilio.Estado = "FL";
            cce.Receptor.Domicilio.Pais = "USA";
            cce.Receptor.Domicilio.CodigoPostal = "33431";

            cce.Destinatario = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorDestinatario[2 - 1 + 1];
            cce.Destinatario[0] = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorDestinatario();
            cce.Destinatario[0].Nombre = "EJEMPLO IMPORTADORA, LLC";
            cce.Destinatario[0].NumRegIdTrib = "842790292";
            cce.Destinatario[0].Domicilio = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorDestinatarioDomicilio[2 - 1 + 1];
            cce.Destinatario[0].Domicilio[0] = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorDestinatarioDomicilio();
            cce.Destinatario[0].Domicilio[0].Calle = "200 EXAMPLE DRIVE";
            cce.Destinatario[0].Domicilio[0].Estado = "NC";
            cce.Destinatario[0].Domicilio[0].Pais = "USA";
            cce.Destinatario[0].Domicilio[0].CodigoPostal = "27537";


            cce.Mercancias = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorMercancia[2 - 1 + 1];
            cce.Mercancias[0] = new Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExteriorMercancia();
            cce.Mercancias[0].NoIdentificacion = "F06-SON-0026-000";
            cce.Mercancias[0].FraccionArancelaria = "7308909901";
            cce.Mercancias[0].FraccionArancelariaSpecified = true;
            cce.Mercancias[0].CantidadAduanaSpecified = true;
            // CantidadAduana 0.15 times ValorUnitarioAduana 0.07 gives 0.0105, which at two
            // decimals is the 0.01 given below as ValorDolares.
            cce.Mercancias[0].CantidadAduana = 0.15m;
            cce.Mercancias[0].UnidadAduanaSpecified = true;
            cce.Mercancias[0].UnidadAduana = "01";
            cce.Mercancias[0].ValorUnitarioAduanaSpecified = true;
            cce.Mercancias[0].ValorUnitarioAduana = 0.07m;
            cce.Mercancias[0].ValorDolares = 0.01m;

            // Complemento.Any takes raw XmlElement nodes, so the typed complement has to be turned
            // into elements before it can be attached.
            List<XmlElement> xmlElements = new List<XmlElement>();

            // Create a namespace to qualify the child element.
            XmlSerializerNamespaces childNameSpaces = new XmlSerializerNamespaces();

            // Give the namespace a prefix.
            childNameSpaces.Add("cce11", "http://www.sat.gob.mx/ComercioExterior11");

            // SerializaObjeto returns the complement as XML text using the cce11 prefix. The text
            // is parsed into a document so its root element can be handed over as a node.
            string complemento = Zalrolor.TimbraCFDI.XMLUtilerias.SerializaObjeto(cce, typeof(Zalrolor.TimbraCFDI33.Complementos.ComercioExterior11.ComercioExterior), childNameSpaces);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(complemento);

            Comprobante.ComercioExterior11Specified = true;

            // Only the root element is added, so the whole cce11 tree becomes a single entry of
            // Complemento.Any.
            xmlElements.Add(doc.DocumentElement);
            Comprobante.Complemento = new ComprobanteComplemento();
            Comprobante.Complemento.Any = xmlElements.ToArray();


            //Xml De Prueba
            string xml;
            // Serializes the finished invoice to a string before stamping, which gives the XML
            // text the object maps to. The stamping call below still receives the object, not this
            // string.
            using (var sww = new System.IO.StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Zalrolor.TimbraCFDI40.Comprobante));

                Object[] invokeGenericParams0 = new object[] { sww, Comprobante };
                bool[] flagsParam0 = { false, true };
                // LateCall invokes Serialize by name, with the writer and the invoice as its
                // arguments. The flags array marks which arguments may be copied back after the
                // call, and only slot 1, the invoice, is marked.
                object invokeVar0 = NewLateBinding.LateCall(serializer, null, "Serialize", invokeGenericParams0, null, null, flagsParam0, true);
                // Runs only while flag 1 is still true after the call, and assigns back whatever
                // object is in slot 1 of the argument array, converted to the invoice type.
                if (flagsParam0[1] == true)
                    Comprobante = (Zalrolor.TimbraCFDI40.Comprobante)Conversions.ChangeType(invokeGenericParams0[1], typeof(Zalrolor.TimbraCFDI40.Comprobante));
                // Because the writer is a plain StringWriter, whose encoding is UTF-16, the XML
                // declaration in this text names utf-16.
                xml = sww.ToString();
            }


            // The connector receives the object itself. The file handler calls the same method
            // name with a path string instead.
            Zalrolor.TimbraCFDI.ResultadoTimbre resultado= conector.TimbraCFDI(Comprobante);
           

            if (resultado.Exitoso)
            {
                //Guardado de Archivos
                if (resultado.GuardaXml(@"C:/", "Ejemplo_Factura_nombre"))
                    MessageBox.Show("El xml fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el comprobante");
                }


                if (resultado.GuardaCodigoBidimensional(@"C:/", "Ejemplo_Factura_nombre"))
                    MessageBox.Show("El código bidimensional fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el código bidimensional");
                }

                //Obtenemos Variables de respuesta
                string uuid = resultado.FolioUUID;
                string No_Certificado = resultado.No_Certificado;
                string No_Certificado_SAT = resultado.No_Certificado_SAT;
                string fechaTimbrado = resultado.FechaCertificacion;
                string selloCFD = resultado.SelloCFDI;
                string selloSAT = resultado.SelloSAT;
                string TimbreFiscal = resultado.CadenaTimbre;
                byte[] cbb = resultado.CodigoBidimensional;
                MessageBox.Show("Timbrado Exitoso");
            }
            else
            {
                // On failure, four result fields are joined with spaces, including resultado.Xml,
                // so the message can be long.
                MessageBox.Show(resultado.Descripcion + " " + resultado.Xml + " " + resultado.Detalle + " " + resultado.DescripcionInterna);
            }
        }

        private void btnTimbraCfdi40Archivo_Click(object sender, EventArgs e)
        {
            // Only opens the dialog; its return value is not checked. Stamping runs in the FileOk
            // handler, which fires only when a file is accepted, so Cancel does nothing.
            ofdComprobante.ShowDialog();
        }

        /// <summary>
        /// FileOk fires before the dialog closes, so the message boxes appear over the still-open
        /// dialog. e.Cancel is never set, so the dialog closes after stamping whatever the outcome.
        /// </summary>
        private void ofdComprobante_FileOk(object sender, CancelEventArgs e)
        {
            Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(this.ambienteProductivo, false, false, false);
            conector.EstableceCredenciales(this.usuarioIntegrador);

            string rutaArchivo = this.ofdComprobante.FileName;
            // The path is passed as it is, so the file's XML is stamped without being loaded into
            // objects here.
            Zalrolor.TimbraCFDI.ResultadoTimbre resultado = conector.TimbraCFDI(rutaArchivo);
            if (resultado.Exitoso)
            {
                //Guardado de Archivos
                if (resultado.GuardaXml(@"C:\", "nombre_xml"))
                    MessageBox.Show("El xml fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el comprobante");
                }

                if (resultado.GuardaCodigoBidimensional(@"C:\", "nombre_codigo_bidimensional"))
                    MessageBox.Show("El código bidimensional fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el código bidimensional");
                }

                //Obtenemos Variables de respuesta
                string uuid = resultado.FolioUUID;
                string No_Certificado = resultado.No_Certificado;
                string No_Certificado_SAT = resultado.No_Certificado_SAT;
                string No_Certificado_SAT2 = resultado.No_Certificado_SAT;
                string selloCFD = resultado.SelloCFDI;
                string selloSAT = resultado.SelloSAT;
                string TimbreFiscal = resultado.CadenaTimbre;
                byte[] cbb = resultado.CodigoBidimensional;
                MessageBox.Show("Timbrado Exitoso");
            }
            else
            {
                MessageBox.Show(resultado.Descripcion);
            }
        }

        /// <summary>
        /// Builds a Retenciones 2.0 document for a national receptor covering months 01 to 12 and
        /// stamps it through TimbraRetencion on the 4.0 connector.
        /// </summary>
        private void btnTimbraRetencion_Click(object sender, EventArgs e)
        {
            Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(this.ambienteProductivo, false, false, false);
            conector.EstableceCredenciales(this.usuarioIntegrador);

            //Datos para Retenciones 2.0           
            Zalrolor.TimbraCFDI40.Retenciones retenciones = new Zalrolor.TimbraCFDI40.Retenciones();
            short consecutivo = 0;
            retenciones.Version = "2.0";
            retenciones.FechaExp = DateTime.Now;
            retenciones.CveRetenc = Zalrolor.TimbraCFDI40.c_CveRetenc.Item01084201;
            retenciones.LugarExpRetenc = "29960";

            //Datos del emisor
            retenciones.Emisor = new Zalrolor.TimbraCFDI40.RetencionesEmisor();
            retenciones.Emisor.RfcE = "IIA040805DZ4";
            retenciones.Emisor.NomDenRazSocE = "INDISTRIA ILUMINADORA DE ALMACENES";
            retenciones.Emisor.RegimenFiscalE = Zalrolor.TimbraCFDI40.c_RegimenFiscal.Item601;

            //Datos del receptor
            Zalrolor.TimbraCFDI40.RetencionesReceptorNacional retencionReceptorNacional = new Zalrolor.TimbraCFDI40.RetencionesReceptorNacional();
            retenciones.Receptor = new Zalrolor.TimbraCFDI40.RetencionesReceptor();
            retenciones.Receptor.NacionalidadR = Zalrolor.TimbraCFDI40.RetencionesReceptorNacionalidadR.Nacional;
            retencionReceptorNacional.RfcR = "AEMV690902NM5";
            retencionReceptorNacional.NomDenRazSocR = "MARIA EJEMPLO PRUEBA";
            retencionReceptorNacional.DomicilioFiscalR = "11950";
            // NacionalidadR is set to Nacional, and the matching RetencionesReceptorNacional
            // object goes into Item. The receptor's RFC, name and fiscal address live only in that
            // object.
            retenciones.Receptor.Item = retencionReceptorNacional;

            //Periodo
            retenciones.Periodo = new Zalrolor.TimbraCFDI40.RetencionesPeriodo();
            retenciones.Periodo.MesIni = Zalrolor.TimbraCFDI40.c_Periodo.Item01;
            retenciones.Periodo.MesFin = Zalrolor.TimbraCFDI40.c_Periodo.Item12;
            // Ejercicio is left at default(c_Ejercicio), the value 0 of the enum, rather than a
            // chosen year.
            retenciones.Periodo.Ejercicio = default(Zalrolor.TimbraCFDI40.c_Ejercicio);

            //Totales
            retenciones.Totales = new Zalrolor.TimbraCFDI40.RetencionesTotales();
            // MontoTotOperacion 8705.00 equals MontoTotGrav 8705.00 plus MontoTotExent 0.00.
            // MontoTotRet 705.00 equals the MontoRet of the retained-tax entry filled in below.
            retenciones.Totales.MontoTotOperacion = 8705.00m;
            retenciones.Totales.MontoTotGrav = 8705.00m;
            retenciones.Totales.MontoTotExent = 0.00m;
            retenciones.Totales.MontoTotRet = 705.00m;
            retenciones.Totales.UtilidadBimestral = 0.00m;
            // With both flags true, UtilidadBimestral and ISRCorrespondiente are written as
            // explicit 0.00 values instead of being left out.
            retenciones.Totales.UtilidadBimestralSpecified = true;
            retenciones.Totales.ISRCorrespondiente = 0.00m;
            retenciones.Totales.ISRCorrespondienteSpecified = true;

            //Retenido

            retenciones.Totales.ImpRetenidos = new Zalrolor.TimbraCFDI40.RetencionesTotalesImpRetenidos[2];
            retenciones.Totales.ImpRetenidos[0] = new Zalrolor.TimbraCFDI40.RetencionesTotalesImpRetenidos();
            retenciones.Totales.ImpRetenidos[0].BaseRet = 0.00m;
            // BaseRet 0.00 is written explicitly because of its flag, while the amount retained on
            // that entry is 705.00.
            retenciones.Totales.ImpRetenidos[0].BaseRetSpecified = true;
            retenciones.Totales.ImpRetenidos[0].ImpuestoRet = Zalrolor.TimbraCFDI40.c_Impuesto.Item001;
            retenciones.Totales.ImpRetenidos[0].ImpuestoRetSpecified = true;
            retenciones.Totales.ImpRetenidos[0].MontoRet = 705.00m;
            retenciones.Totales.ImpRetenidos[0].TipoPagoRet = Zalrolor.TimbraCFDI40.c_TipoPagoRet.Item04;


            //Xml De Prueba
            string xml;
            using (var sww = new Core.Common.IO.Utf8StringWriter())
            {
                XmlSerializer serializer = new XmlSerializer(typeof(Zalrolor.TimbraCFDI40.Retenciones));

                Object[] invokeGenericParams0 = new object[] { sww, retenciones };
                bool[] flagsParam0 = { false, true };
                // Uses the same late-bound serialization as the invoice handler, with the
                // retention object in slot 1 of the argument array.
                object invokeVar0 = NewLateBinding.LateCall(serializer, null, "Serialize", invokeGenericParams0, null, null, flagsParam0, true);
                if (flagsParam0[1] == true)
                    retenciones = (Zalrolor.TimbraCFDI40.Retenciones)Conversions.ChangeType(invokeGenericParams0[1], typeof(Zalrolor.TimbraCFDI40.Retenciones));
                xml = sww.ToString();
            }


            // The object goes to TimbraRetencion, not TimbraCFDI. The result has the same
            // ResultadoTimbre type, so saving and reading fields work as for invoices.
            Zalrolor.TimbraCFDI.ResultadoTimbre resultado = conector.TimbraRetencion(retenciones);

            if (resultado.Exitoso)
            {
                //Guardado de Archivos
                if (resultado.GuardaXml(@"C:/", "nombre_retencion"))
                    MessageBox.Show("El xml fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el comprobante");
                }

                if (resultado.GuardaCodigoBidimensional(@"C:/", "nombre_codigo_bidimensional"))
                    MessageBox.Show("El código bidimensional fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el código bidimensional");
                }

                //Obtenemos Variables de respuesta
                string uuid = resultado.FolioUUID;
                string No_Certificado = resultado.No_Certificado;
                string No_Certificado_SAT = resultado.No_Certificado_SAT;
                string fechaTimbrado = resultado.FechaCertificacion;
                string selloCFD = resultado.SelloCFDI;
                string selloSAT = resultado.SelloSAT;
                string TimbreFiscal = resultado.CadenaTimbre;

                MessageBox.Show("Timbrado Exitoso");
            }
            else
            {
                MessageBox.Show(resultado.Descripcion);
            }

        }

        /// <summary>
        /// Fetches an already stamped CFDI by the emitter RFC and folio fiscal typed in the form,
        /// through the 3.3 connector, then saves its XML and code as the stamping handlers do.
        /// </summary>
        private void btnObtieneCFDI_Click(object sender, EventArgs e)
        {

            Zalrolor.TimbraCFDI33.Conector conector = new Zalrolor.TimbraCFDI33.Conector(this.ambienteProductivo, false, false, false);
            conector.EstableceCredenciales(this.usuarioIntegrador);

            string rfcEmisor = this.txtRfcEmisorConsulta.Text.Trim();
            string folioFiscal = this.txtFolioFiscalConsulta.Text.Trim();
            Zalrolor.TimbraCFDI.ResultadoConsulta resultado = conector.ObtieneCFDI(rfcEmisor, folioFiscal);

            // On success, two confirmation boxes appear, one before the result fields are read and
            // one after.
            if (resultado.Exitoso)
            {
                //Guardado de Archivos
                if (resultado.GuardaXml(@"C:/", "nombre_xml"))
                    MessageBox.Show("El xml fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el comprobante");
                }

                if (resultado.GuardaCodigoBidimensional(@"C:/", "nombre_codigo_bidimensional"))
                    MessageBox.Show("El código bidimensional fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el código bidimensional");
                }

                MessageBox.Show("Consulta exitosa");

                //Obtenemos Variables de respuesta
                string uuid = resultado.FolioUUID;
                string No_Certificado = resultado.No_Certificado;
                string No_Certificado_SAT = resultado.No_Certificado_SAT;
                string fechaTimbrado = resultado.FechaCertificacion;
                string selloCFD = resultado.SelloCFDI;
                string selloSAT = resultado.SelloSAT;
                string TimbreFiscal = resultado.CadenaTimbre;
                byte[] cbb = resultado.CodigoBidimensional;
                MessageBox.Show("Consulta Exitoso");
            }
            else
            {
                MessageBox.Show(resultado.Descripcion);
            }
        }

        /// <summary>
        /// Same flow as the CFDI lookup, but it calls ObtieneRetencion with its own pair of text
        /// boxes.
        /// </summary>
        private void btnObtieneRetencion_Click(object sender, EventArgs e)
        {
            Zalrolor.TimbraCFDI33.Conector conector = new Zalrolor.TimbraCFDI33.Conector(this.ambienteProductivo, false, false, false);
            conector.EstableceCredenciales (this.usuarioIntegrador);

            string rfcEmisor = this.txtRfcEmisorConsultaRetencion.Text.Trim();
            string folioFiscal = this.txtFolioFiscalConsultaRetencion.Text.Trim();

            Zalrolor.TimbraCFDI.ResultadoConsulta resultado = conector.ObtieneRetencion(rfcEmisor, folioFiscal);

            if (resultado.Exitoso)
            {
                //Guardado de Archivos
                if (resultado.GuardaXml(@"C:/", "nombre_xml"))
                    MessageBox.Show("El xml fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el comprobante");
                }

                if (resultado.GuardaCodigoBidimensional(@"C:/", "nombre_codigo_bidimensional"))
                    MessageBox.Show("El código bidimensional fue guardado correctamente");
                else
                {
                    MessageBox.Show("Ocurrió un error al guardar el código bidimensional");
                }

                //Obtenemos Variables de respuesta
                string uuid = resultado.FolioUUID;
                string No_Certificado = resultado.No_Certificado;
                string No_Certificado_SAT = resultado.No_Certificado_SAT;
                string fechaTimbrado = resultado.FechaCertificacion;
                string selloCFD = resultado.SelloCFDI;
                string selloSAT = resultado.SelloSAT;
                string TimbreFiscal = resultado.CadenaTimbre;
                byte[] cbb = resultado.CodigoBidimensional;
                MessageBox.Show("Consulta exitosa");
            }
            else
            {
                MessageBox.Show(resultado.Descripcion);
            }
        }

        /// <summary>
        /// Chooses one of three cancellation calls using two check boxes. The external option wins
        /// when both are checked, then the acknowledgment option, and otherwise the plain
        /// cancellation runs.
        /// </summary>
        private void btnCancelaCFDI40_Click(object sender, EventArgs e)
        {
            if (chkCancelaCFDIExterno.Checked)
            {
                Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(this.ambienteProductivo, false, false, false);
                conector.EstableceCredenciales(this.usuarioIntegrador);

                string rfcEmisor = this.txtRfcEmisorCancelacion40.Text.Trim();
                string folioFiscal = this.txtFolioFiscalCancelacion40.Text.Trim();
                // The receptor RFC and the total are read only in this branch, because only the
                // external cancellation takes them.
                string receptor = this.txtRFCReceptorCancelaExterno.Text.Trim();
                // Empty or non-numeric text is reported and ends the cancellation here. The value is
                // parsed with the current culture, turned back into a string and parsed again at the
                // call. Decimal keeps its scale, so "10.50" stays 10.50 through the round trip.
                decimal total;
                if (!decimal.TryParse(this.txtTotalCFDICancelaExterno.Text.Trim(), out total))
                {
                    MessageBox.Show("Total del CFDI inválido.");
                    return;
                }
                string totalCFDI = total.ToString();
                // Convert.ToString returns an empty string when cmbMotivo has no selection, so
                // motivo is empty rather than null.
                string motivo = Convert.ToString(cmbMotivo.SelectedItem);
                string uuidSustitucion = this.txtUUIDSustitucion.Text.Trim();

                // Motive 01 is the only motive checked for a substitution UUID. Every motive
                // passes uuidSustitucion as typed, empty or not.
                if (motivo == "01")
                {
                    if (uuidSustitucion == "")
                        MessageBox.Show("Cuando el Motivo de cancelación es 01, se debe registrar el folio fiscal a sustituir");
                }
                // The external call also sends the receptor RFC and the total, which the other two
                // cancellation calls do not take.
                Zalrolor.TimbraCFDI.ResultadoCancelacionAck resultado = conector.CancelaCFDIAckExterno40(rfcEmisor,
                        folioFiscal,
                        receptor,
                        Convert.ToDecimal(totalCFDI),
                        motivo,
                        uuidSustitucion);

                if (resultado.Exitoso)
                {
                    MessageBox.Show("Cancelación exitosa " + resultado.Descripcion);
                    // Only this branch reads the acknowledgment XML from the result.
                    string xmlAcuse = resultado.Xml;
                }
                else
                {
                    MessageBox.Show(resultado.Descripcion);
                }
            }
            else
            {
                // Reached only when the external box is unchecked. CancelaCFDIAck40 returns the
                // same ResultadoCancelacionAck type as the external call.
                if (chkCancelaCFDIConAcuseSAT.Checked)
                {
                    Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(this.ambienteProductivo, false, false, false);
                    conector.EstableceCredenciales(this.usuarioIntegrador);

                    string rfcEmisor = this.txtRfcEmisorCancelacion40.Text.Trim();
                    string folioFiscal = this.txtFolioFiscalCancelacion40.Text.Trim();
                    string motivo = Convert.ToString(cmbMotivo.SelectedItem);
                    string uuidSustitucion = this.txtUUIDSustitucion.Text.Trim();

                    if (motivo == "01")
                    {
                        if (uuidSustitucion == "")
                            MessageBox.Show("Cuando el Motivo de cancelación es 01, se debe registrar el folio fiscal a sustituir");
                    }
                    Zalrolor.TimbraCFDI.ResultadoCancelacionAck resultado = conector.CancelaCFDIAck40(rfcEmisor,
                        folioFiscal,
                        motivo,
                        uuidSustitucion);

                    if (resultado.Exitoso)
                        MessageBox.Show("Cancelación exitosa " + resultado.Descripcion);
                    else
                    {
                        MessageBox.Show(resultado.Descripcion);
                    }
                }
                else
                {
                    Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(this.ambienteProductivo, false, false, false);
                    conector.EstableceCredenciales(this.usuarioIntegrador);

                    string rfcEmisor = this.txtRfcEmisorCancelacion40.Text.Trim();
                    string folioFiscal = this.txtFolioFiscalCancelacion40.Text.Trim();
                    string motivo = Convert.ToString(cmbMotivo.SelectedItem);
                    string uuidSustitucion = this.txtUUIDSustitucion.Text.Trim();

                    if (motivo == "01")
                    {
                        if (uuidSustitucion == "")
                            MessageBox.Show("Cuando el Motivo de cancelación es 01, se debe registrar el folio fiscal a sustituir");
                    }
                    // The plain cancellation returns ResultadoCancelacion, the type without the
                    // Ack suffix, which is checked only for Exitoso and Descripcion.
                    Zalrolor.TimbraCFDI.ResultadoCancelacion resultado = conector.CancelaCFDI40(rfcEmisor,
                        folioFiscal,
                        motivo,
                        uuidSustitucion);

                    if (resultado.Exitoso)
                        MessageBox.Show("Cancelación exitosa " + resultado.Descripcion);
                    else
                    {
                        MessageBox.Show(resultado.Descripcion);
                    }
                }
            }
            // Clears the inputs after whichever branch ran. SelectedIndex -1 leaves the motive
            // with no selection. The early return on an invalid total skips this clearing, so the
            // typed values stay for correction.
            txtRfcEmisorCancelacion40.Clear();
            txtFolioFiscalCancelacion40.Clear();
            cmbMotivo.SelectedIndex = -1;
            txtUUIDSustitucion.Clear();
            txtRFCReceptorCancelaExterno.Clear();
            txtTotalCFDICancelaExterno.Clear();
        }

        /// <summary>
        /// Cancels a retention receipt with the motive and substitution folio of its own tab.
        /// </summary>
        private void btnCancelaRetencion_Click(object sender, EventArgs e)
        {
            Zalrolor.TimbraCFDI40.Conector conector = new Zalrolor.TimbraCFDI40.Conector(this.ambienteProductivo, false, false, false);
            conector.EstableceCredenciales(this.usuarioIntegrador);

            string rfcEmisor = this.txtrfcEmisorCancelaRetencion.Text.Trim();
            string folioFiscal = this.txtfolioUUIDCancelaRetencion.Text.Trim();
            // SelectedItem.ToString() throws a NullReferenceException when no motive is selected,
            // unlike the Convert.ToString used in the CFDI cancellation.
            string motivo = cmbMotivoRetencion.SelectedItem.ToString();
            string uuidSustitucion = this.txtUUIDSustitucionRetencion.Text.Trim();

            if (motivo == "01")
            {
                if (uuidSustitucion == "")
                    MessageBox.Show("Cuando el Motivo de cancelación es 01, se debe registrar el folio fiscal a sustituir");
            }
            // Unlike the CFDI cancellation, this handler leaves its inputs in place after the
            // call.
            Zalrolor.TimbraCFDI.ResultadoCancelacion resultado = conector.CancelaRetencion40(rfcEmisor,
                folioFiscal,
                motivo,
                uuidSustitucion);

            if (resultado.Exitoso)
                MessageBox.Show("Cancelación exitosa " + resultado.Descripcion);
            else
            {
                MessageBox.Show(resultado.Descripcion);
            }

        }

        /// <summary>
        /// Sends the receptor's accept or reject answer for a CFDI through the 3.3 connector.
        /// </summary>
        private void btnAceptaRechazaCFDI_Click(object sender, EventArgs e)
        {
            Zalrolor.TimbraCFDI33.Conector conector = new Zalrolor.TimbraCFDI33.Conector(this.ambienteProductivo, false, false, false);
            conector.EstableceCredenciales(this.usuarioIntegrador);

            string rfcReceptor = this.txtRfcReceptorAceptaRechazaCfdi.Text.Trim();
            string folioFiscal = this.txtFolioFiscalAceptaRechazaCfdi.Text.Trim();
            string accion = this.cmbAccion.Text.Trim();
            // Starts at the enum's default, the value 0. Only the exact, case-sensitive texts
            // Aceptar and Rechazar replace it, so any other text in cmbAccion sends that default.
            Zalrolor.TimbraCFDI33.Conector.AceptaRechazaCFDIType aceptaRechaza = default(Zalrolor.TimbraCFDI33.Conector.AceptaRechazaCFDIType);
            if (this.cmbAccion.Text.Equals("Aceptar"))
                aceptaRechaza = Zalrolor.TimbraCFDI33.Conector.AceptaRechazaCFDIType.Aceptar;
            if (this.cmbAccion.Text.Equals("Rechazar"))
                aceptaRechaza = Zalrolor.TimbraCFDI33.Conector.AceptaRechazaCFDIType.Rechazar;

            Zalrolor.TimbraCFDI.ResultadoAceptaRechazaCFDI resultado = conector.AceptaRechazaCFDI(rfcReceptor,
                folioFiscal,
                aceptaRechaza);

            if (resultado.Exitoso)
                MessageBox.Show("Resultado: " + resultado.Descripcion);
            else
            {
                MessageBox.Show(resultado.Descripcion);
            }
        }
    }
}
