/*
 * Drives the demo window through its buttons, text boxes, combo boxes and check boxes, one
 * scenario per test, and checks the messages it shows and the XML files its handlers save.
 * Ventana.Corre runs the steps given as a lambda against the window and returns the messages
 * shown, in order, as a list, so assertions index into it. Each Timbra call adds four messages, of
 * which the last three are the save, QR and success messages. Documents are read back from fixed
 * relative paths, which tests delete first whenever the read must prove a fresh write. Xml40
 * writes the unstamped CFDI 4.0 that the from-file handler stamps.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DemoTimbraCFDI;
using Xunit;

namespace Tests.Demo
{
    /// <summary>
    /// Each job of the demo window, driven through its own controls and handlers (needs a display:
    /// run under xvfb-run, with MONO_IOMAP=all for the backslash paths of the register handler).
    /// </summary>
    [Collection("Demo")]
    public class Form1Tests
    {
        // Where the handlers save: the same paths they pass to GuardaXml.
        static readonly string Factura = Path.Combine(@"C:/", "Ejemplo_Factura_nombre.xml");
        static readonly string Retencion = Path.Combine(@"C:/", "nombre_retencion.xml");
        static readonly string Consulta = Path.Combine(@"C:/", "nombre_xml.xml");
        /// <summary>
        /// Same file name as Consulta but with a backslash root: this is where the from-file
        /// handler writes.
        /// </summary>
        static readonly string DeArchivo = Path.Combine(@"C:\", "nombre_xml.xml");
        /// <summary>
        /// The messages a successful XML save and QR save show, and the certificate number expected
        /// in documents stamped from code.
        /// </summary>
        const string Guardado = "El xml fue guardado correctamente", Qr = "El código bidimensional fue guardado correctamente", PruebasIIA = "30001000000500000002";

        [Fact]
        public void RegistraEmisorConElCertificadoDePrueba()
        {
            var mensajes = Ventana.Corre(f => f.Clic("btnRegistraEmisorWebService"));
            // A successful registration shows exactly one message.
            Assert.Equal(new[] { "El Emisor fue registrado/actualizado correctamente" }, mensajes);
        }

        [Fact]
        public void AsignaYConsultaTimbres()
        {
            string rfc = "EKU9003173C9";
            var mensajes = Ventana.Corre(f =>
            {
                // Assigns 7 stamps before asking, so the query reports 7 assigned, 0 consumed and
                // 7 available.
                f.AsignaTimbres(rfc, "7");
                f.Escribe("txtRFCTimbresDisp", rfc);
                f.Clic("btnObtieneTimbresDisponibles");
            });
            Assert.StartsWith("Asignación correcta:7 timbres asignados a " + rfc, mensajes[0]);
            // The lines are separated by carriage returns only.
            Assert.Equal("Asignados: 7\rConsumidos: 0\rDisponibles: 7", mensajes[1]);
        }

        [Fact]
        public void TimbraLaFactura40ArmadaEnCodigo()
        {
            var mensajes = Ventana.Corre(f => f.Timbra("btnTimbraCfdi40Entidad", Factura));
            // Index 0 is skipped: the three checked are the last of Timbra's four messages.
            Assert.Equal(new[] { Guardado, Qr, "Timbrado Exitoso" }, mensajes.GetRange(1, 3));
            string xml = File.ReadAllText(Factura);
            // The invoice built in code carries a foreign trade complement besides the stamp.
            Assert.Contains("cce11:ComercioExterior", xml);
            Assert.Contains("tfd:TimbreFiscalDigital", xml);
            // Sealed with the SAT test issuer's certificate that the stand-in's test environment keeps.
            Assert.Equal(PruebasIIA, Ventana.Sello(xml));
        }

        [Fact]
        public void TimbraUnXml40DesdeArchivo()
        {
            // A unique temporary file, so parallel or repeated runs do not share it.
            string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            Xml40(archivo, null);
            var mensajes = Ventana.Corre(f =>
            {
                // Registering the issuer and giving it one stamp come first; their two messages
                // are why the range below starts at index 2.
                f.Clic("btnRegistraEmisorWebService");
                f.AsignaTimbres("FUNK671228PH6", "1");
                // Deleted first, so reading it afterwards proves this run wrote it.
                File.Delete(DeArchivo);
                f.Clic("btnTimbraCfdi40Archivo");
            }, archivo);
            File.Delete(archivo);
            Assert.Equal(new[] { Guardado, Qr, "Timbrado Exitoso" }, mensajes.GetRange(2, 3));
            string xml = File.ReadAllText(DeArchivo);
            // Sealed with the test certificate that the register handler read.
            Assert.Equal("30001000000500000001", Ventana.Sello(xml));
            // A non-empty UUID shows the stamp was added.
            Assert.NotEmpty(Ventana.Uuid(xml));
        }

        [Fact]
        public void TimbraUnaRetencion()
        {
            var mensajes = Ventana.Corre(f => f.Timbra("btnTimbraRetencion", Retencion));
            Assert.Equal(new[] { Guardado, Qr, "Timbrado Exitoso" }, mensajes.GetRange(1, 3));
            string xml = File.ReadAllText(Retencion);
            // The saved withholding names its issuer in RfcE.
            Assert.Contains("RfcE=\"IIA040805DZ4\"", xml);
            Assert.Contains("tfd:TimbreFiscalDigital", xml);
            Assert.Equal(PruebasIIA, Ventana.Sello(xml));
        }

        [Theory]
        [InlineData("btnTimbraCfdi40Entidad", "txtRfcEmisorConsulta", "txtFolioFiscalConsulta", "btnObtieneCFDI")]
        [InlineData("btnTimbraRetencion", "txtRfcEmisorConsultaRetencion", "txtFolioFiscalConsultaRetencion", "btnObtieneRetencion")]
        public void RecuperaLoTimbrado(string timbra, string rfc, string folio, string obtiene)
        {
            string uuid = null;
            var mensajes = Ventana.Corre(f =>
            {
                // Withholdings are saved to Retencion and invoices to Factura; the returned UUID
                // is the one queried next.
                uuid = f.Timbra(timbra, timbra == "btnTimbraRetencion" ? Retencion : Factura);
                // Deleted first, so the query's save is what gets read.
                File.Delete(Consulta);
                f.Escribe(rfc, "IIA040805DZ4");
                f.Escribe(folio, uuid);
                f.Clic(obtiene);
            });
            // Timbra's four messages take indexes 0 to 3, so the query's save, QR and success
            // messages are at 4 to 6.
            Assert.Equal(new[] { Guardado, Qr, "Consulta exitosa" }, mensajes.GetRange(4, 3));
            // The queried document is the one just stamped.
            Assert.Equal(uuid, Ventana.Uuid(File.ReadAllText(Consulta)));
        }

        [Fact]
        public void CancelaFacturas40SencillaConAcuseYExterna()
        {
            var mensajes = Ventana.Corre(f =>
            {
                foreach (string modo in new[] { "sencilla", "acuse", "externa" })
                {
                    // The external case cancels a UUID never stamped, described only by the
                    // receiver and total filled below.
                    string uuid = modo == "externa" ? Guid.NewGuid().ToString() : f.Timbra("btnTimbraCfdi40Entidad", Factura);
                    // Each pass checks only its own mode's box.
                    f.Marca("chkCancelaCFDIConAcuseSAT", modo == "acuse");
                    f.Marca("chkCancelaCFDIExterno", modo == "externa");
                    f.Escribe("txtRfcEmisorCancelacion40", "IIA040805DZ4");
                    f.Escribe("txtFolioFiscalCancelacion40", uuid);
                    f.Escribe("cmbMotivo", "02");
                    f.Escribe("txtRFCReceptorCancelaExterno", "XEXX010101000");
                    f.Escribe("txtTotalCFDICancelaExterno", "0.01");
                    f.Clic("btnCancelaCFDI40");
                    // After each cancellation the handler empties the folio box and clears the
                    // motive selection.
                    Assert.Equal("", f.Control<TextBox>("txtFolioFiscalCancelacion40").Text);
                    Assert.Equal(-1, f.Control<ComboBox>("cmbMotivo").SelectedIndex);
                }
                // a second cancellation whose motive is not chosen again after the first cleared it
                f.Marca("chkCancelaCFDIExterno", false);
                f.Escribe("txtFolioFiscalCancelacion40", Guid.NewGuid().ToString());
                f.Clic("btnCancelaCFDI40");
                f.Marca("chkCancelaCFDIExterno", true);
                // an external CFDI whose total is left empty
                f.Escribe("txtFolioFiscalCancelacion40", Guid.NewGuid().ToString());
                f.Escribe("cmbMotivo", "02");
                f.Clic("btnCancelaCFDI40");
            });
            // Exactly the three loop cancellations succeed; the last two attempts give the two
            // messages checked next.
            Assert.Equal(3, mensajes.FindAll(m => m.StartsWith("Cancelación exitosa UUID ") && m.EndsWith(" cancelado")).Count);
            // The double space is where the empty motive would be.
            Assert.Equal("El motivo de cancelación  no es válido", mensajes[mensajes.Count - 2]);
            Assert.Equal("Total del CFDI inválido.", mensajes[mensajes.Count - 1]);
        }

        [Fact]
        public void CancelaUnaRetencion()
        {
            var mensajes = Ventana.Corre(f =>
            {
                string uuid = f.Timbra("btnTimbraRetencion", Retencion);
                // Right after an invoice cancellation, which clears its own tab; the withholding takes its own motive.
                f.Clic("btnCancelaCFDI40");
                // Motive 01 comes with the substitute UUID set on the next line.
                f.Escribe("cmbMotivoRetencion", "01");
                f.Escribe("txtUUIDSustitucionRetencion", Guid.NewGuid().ToString());
                f.Escribe("txtrfcEmisorCancelaRetencion", "IIA040805DZ4");
                f.Escribe("txtfolioUUIDCancelaRetencion", uuid);
                f.Clic("btnCancelaRetencion");
            });
            // Only the last message is checked, since the cleared invoice tab's own click also
            // adds one.
            Assert.Matches("^Cancelación exitosa UUID .+ cancelado$", mensajes[mensajes.Count - 1]);
        }

        [Fact]
        public void SolicitudesPendientesSeListanAceptanYRechazan()
        {
            // UUIDs in upper case, as the asserted messages show them.
            string receptor = "AEMV690902NM5", aceptada = Guid.NewGuid().ToString().ToUpper(), rechazada = Guid.NewGuid().ToString().ToUpper();
            var mensajes = Ventana.Corre(f =>
            {
                // External cancellations, since these folios were never stamped here; motive 03
                // with a receiver and a total of 5000 leaves each one pending.
                f.Marca("chkCancelaCFDIExterno", true);
                foreach (string uuid in new[] { aceptada, rechazada })
                {
                    f.Escribe("txtRfcEmisorCancelacion40", "FUNK671228PH6");
                    f.Escribe("txtFolioFiscalCancelacion40", uuid);
                    f.Escribe("cmbMotivo", "03");
                    f.Escribe("txtRFCReceptorCancelaExterno", receptor);
                    f.Escribe("txtTotalCFDICancelaExterno", "5000");
                    f.Clic("btnCancelaCFDI40");
                }
                f.Escribe("txtRFCReceptor", receptor);
                // Lists the receiver's pending requests; message 2 names both UUIDs, each followed
                // by \r.
                f.Clic("btnConsultPeticiones");
                f.Escribe("txtRfcReceptorAceptaRechazaCfdi", receptor);
                foreach (string accion in new[] { "Aceptar", "Rechazar" })
                {
                    // Accepts the first and rejects the second, giving messages 3 and 4.
                    f.Escribe("txtFolioFiscalAceptaRechazaCfdi", accion == "Aceptar" ? aceptada : rechazada);
                    f.Escribe("cmbAccion", accion);
                    f.Clic("btnAceptaRechazaCFDI");
                }
            });
            Assert.All(mensajes.GetRange(0, 2), m => Assert.Contains("en espera de la aceptación del receptor", m));
            Assert.Contains("UUID: " + aceptada + "\r", mensajes[2]);
            Assert.Contains("UUID: " + rechazada + "\r", mensajes[2]);
            Assert.Equal("Resultado: Cancelación aceptada: UUID " + aceptada + " cancelado", mensajes[3]);
            Assert.Equal("Resultado: Cancelación rechazada: UUID " + rechazada + " sigue vigente", mensajes[4]);
        }

        [Fact]
        public void ConsultaEstatusSatPropioYExterno()
        {
            var mensajes = Ventana.Corre(f =>
            {
                string uuid = f.Timbra("btnTimbraCfdi40Entidad", Factura);
                f.Escribe("txtrfcEmisorConsultaEstatus", "IIA040805DZ4");
                f.Escribe("txtfolioUUIDConsultaEstatus", uuid);
                // First query: the folio just stamped, with no receiver or total.
                f.Clic("btnConsultaEstatusSat");
                f.Marca("chkConsultaExterno", true);
                f.Escribe("txtRFCReceptorConsultaExterno", "XEXX010101000");
                f.Escribe("txtTotalCFDIConsultaExterno", "0.01");
                // Second query: the same folio as external, with receiver and total.
                f.Clic("btnConsultaEstatusSat");
                f.Escribe("txtTotalCFDIConsultaExterno", "");
                // Third query: external with an empty total, which is refused.
                f.Clic("btnConsultaEstatusSat");
            });
            // The first two of the last three messages; the checked text holds literal
            // backslash-r-backslash-n, not line breaks.
            Assert.All(mensajes.GetRange(mensajes.Count - 3, 2), m =>
                Assert.StartsWith("Consulta Exitosa: Estado: Cancelable sin aceptación \\r\\n <Acuse>", m));
            Assert.Contains("<Estado>Vigente</Estado>", mensajes[mensajes.Count - 2]);
            Assert.Equal("Total del CFDI inválido.", mensajes[mensajes.Count - 1]);
        }

        [Fact]
        public void ConsultaLosCfdiRelacionados()
        {
            string padre = null, hijo = null, archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            var mensajes = Ventana.Corre(f =>
            {
                hijo = f.Timbra("btnTimbraCfdi40Entidad", Factura);
                // The file relates to the child with relation type 04.
                Xml40(archivo, hijo);
                f.Clic("btnRegistraEmisorWebService");
                f.AsignaTimbres("FUNK671228PH6", "1");
                File.Delete(DeArchivo);
                f.Clic("btnTimbraCfdi40Archivo");
                // The parent's UUID is read from the file the from-file handler saved.
                padre = Ventana.Uuid(File.ReadAllText(DeArchivo));
                f.Escribe("txtRfcEmisorConsultaCfdiRelacionado", "IIA040805DZ4");
                f.Escribe("txtFolioFiscalConsultaCfdiRelacionado", hijo);
                f.Clic("btnConsultaCfdiRelacionado");
                // The parent names a child but is named by none.
                f.Escribe("txtRfcEmisorConsultaCfdiRelacionado", "FUNK671228PH6");
                f.Escribe("txtFolioFiscalConsultaCfdiRelacionado", padre);
                f.Clic("btnConsultaCfdiRelacionado");
            }, archivo);
            File.Delete(archivo);
            // The child's query names the parent that relates it, together with the parent's
            // issuer.
            Assert.Equal("RFC Emisor: FUNK671228PH6UUID " + padre + "\r\r", mensajes[mensajes.Count - 2]);
            // The parent's query lists the child under Folios Relacionados.
            Assert.Equal("\rFolios Relacionados: \rUUID: " + hijo + "\r", mensajes[mensajes.Count - 1]);
        }

        [Fact]
        public void Motivo01SinFolioQueSustituyeAvisa()
        {
            var mensajes = Ventana.Corre(f =>
            {
                f.Escribe("txtRfcEmisorCancelacion40", "IIA040805DZ4");
                f.Escribe("txtFolioFiscalCancelacion40", Guid.NewGuid().ToString());
                f.Escribe("cmbMotivo", "01");
                f.Clic("btnCancelaCFDI40");
            });
            // This check rejects the request before any other message, so its text is message 0.
            Assert.Equal("Cuando el Motivo de cancelación es 01, se debe registrar el folio fiscal a sustituir", mensajes[0]);
        }

        [Fact]
        public void LasCasillasDeExternoDesbloqueanYBloqueanSusCampos()
        {
            Ventana.Corre(f =>
            {
                // Checks and then clears both boxes. Each box unlocks its receiver and total
                // fields, and the acuse box follows the external-cancellation box.
                foreach (bool marcada in new[] { true, false })
                {
                    f.Marca("chkCancelaCFDIExterno", marcada);
                    f.Marca("chkConsultaExterno", marcada);
                    foreach (string campo in new[] { "txtRFCReceptorCancelaExterno", "txtTotalCFDICancelaExterno", "txtRFCReceptorConsultaExterno", "txtTotalCFDIConsultaExterno" })
                        Assert.Equal(!marcada, f.Control<TextBox>(campo).ReadOnly);
                    Assert.Equal(marcada, f.Control<CheckBox>("chkCancelaCFDIConAcuseSAT").Checked);
                }
            });
        }

        /// <summary>Writes an unstamped CFDI 4.0 of the test issuer, related to the given UUID if any.</summary>
        static void Xml40(string archivo, string relacionado)
        {
            // Relation type 04 ties the document to the given UUID; with null the element is left
            // out.
            string relacion = relacionado == null ? "" : "<cfdi:CfdiRelacionados TipoRelacion=\"04\"><cfdi:CfdiRelacionado UUID=\"" + relacionado + "\"/></cfdi:CfdiRelacionados>";
            // The current local time in CFDI's format, with no seal, certificate or stamp; those
            // appear only after the handler stamps the file.
            File.WriteAllText(archivo, "<cfdi:Comprobante xmlns:cfdi=\"http://www.sat.gob.mx/cfd/4\" Version=\"4.0\" Fecha=\"" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")
                + "\" SubTotal=\"100.00\" Moneda=\"MXN\" Total=\"100.00\" TipoDeComprobante=\"I\" Exportacion=\"01\" LugarExpedicion=\"53100\">" + relacion
                + "<cfdi:Emisor Rfc=\"FUNK671228PH6\" Nombre=\"EMISOR DE PRUEBA\" RegimenFiscal=\"612\"/>"
                + "<cfdi:Receptor Rfc=\"XAXX010101000\" Nombre=\"PUBLICO EN GENERAL\" DomicilioFiscalReceptor=\"53100\" RegimenFiscalReceptor=\"616\" UsoCFDI=\"S01\"/>"
                + "<cfdi:Conceptos><cfdi:Concepto ClaveProdServ=\"01010101\" Cantidad=\"1\" ClaveUnidad=\"H87\" Descripcion=\"Prueba\" ValorUnitario=\"100.00\" Importe=\"100.00\" ObjetoImp=\"01\"/></cfdi:Conceptos>"
                + "</cfdi:Comprobante>");
        }
    }
}
