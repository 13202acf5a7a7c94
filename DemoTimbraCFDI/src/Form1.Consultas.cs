/*
 * Button and checkbox handlers of the main form run CFDI status queries, list pending requests,
 * list related CFDIs and report stamp counts. Each query handler builds its own connector with
 * ambienteProductivo and three false flags and sets credentials from usuarioIntegrador. It then
 * reads trimmed text box values, calls a single query method and shows either the formatted result
 * or the result's Descripcion in a message box. No connector or result is kept between clicks. The
 * two CheckedChanged handlers only switch which input boxes are editable, and Dispose releases the
 * designer components.
 */
namespace DemoTimbraCFDI {
    using System;
    using Microsoft.VisualBasic.CompilerServices;

    public partial class Form1 : System.Windows.Forms.Form {

        /// <summary>
        /// Queries a CFDI's status through one of two paths chosen by chkConsultaExterno.
        /// Unchecked, only the UUID is sent. Checked, the UUID is sent with both RFCs and a parsed
        /// total.
        /// </summary>
        private void btnConsultaEstatusSat_Click(System.Object sender, System.EventArgs e) {
            // ' REQUIERE REFERENCIA A ZALROLOR TIMBRA CFDI
            if (!chkConsultaExterno.Checked) {
                // ' Consulta Interna
                Zalrolor.TimbraCFDI33.Conector objConsulta = new Zalrolor.TimbraCFDI33.Conector(ambienteProductivo, false, false, false);
                // Credentials go on the newly built connector before its query, because each click
                // creates a fresh connector and none is stored on the form.
                objConsulta.EstableceCredenciales(usuarioIntegrador);
                string rfcEmisor = txtrfcEmisorConsultaEstatus.Text.Trim();
                string folioUUID = txtfolioUUIDConsultaEstatus.Text.Trim();
                Zalrolor.TimbraCFDI.ResultadoConsultaEstatusSAT objEstatus;
                // The result object carries its own Exitoso flag, so failures come back as data to
                // inspect rather than being thrown here.
                objEstatus = objConsulta.ConsultaEstatusSAT(folioUUID);
                if (objEstatus.Exitoso) {
                    System.Windows.Forms.MessageBox.Show("Consulta Exitosa: Estado: " + objEstatus.EstadoCancelacion + " \\r\\n " + objEstatus.Xml);
                    //  ' Los siguientes valores pueden en valores en nulo si la consulta NO fue exitosa, revisar propiedad .Exitoso 
                    string codigoEstatus = objEstatus.CodigoEstatusSat;
                    string eFOS = objEstatus.EFOSSat;
                    string estado = objEstatus.EstadoSat;
                    string estatusCancelacion = objEstatus.EstatusCancelacionSat;
                    string xml = objEstatus.Xml;
                }
                else {
                    // On failure the service's Descripcion text is the only thing shown to the
                    // user.
                    System.Windows.Forms.MessageBox.Show(objEstatus.Descripcion);
                }
            }
            else {
                // ' Consulta del CFDI externo, algún otro cliente de Zalrolor.
                Zalrolor.TimbraCFDI33.Conector objCliente = new Zalrolor.TimbraCFDI33.Conector(ambienteProductivo, false, false, false);
                objCliente.EstableceCredenciales(usuarioIntegrador);
                string folioUUID = txtfolioUUIDConsultaEstatus.Text.Trim();
                string rfcEmisor = txtrfcEmisorConsultaEstatus.Text.Trim();
                string rfcReceptor = txtRFCReceptorConsultaExterno.Text.Trim();
                // An empty or non-numeric total is reported and ends the query here, before any
                // service call. Parsing uses the current culture, and so does the round trip back to
                // decimal below.
                decimal _TotalDecimal;
                if (!decimal.TryParse(txtTotalCFDIConsultaExterno.Text.Trim(), out _TotalDecimal)) {
                    System.Windows.Forms.MessageBox.Show("Total del CFDI inválido.");
                    return;
                }
                string _Total = Conversions.ToString(_TotalDecimal);
                Zalrolor.TimbraCFDI.ResultadoConsultaEstatusSATExterno objEstatus;
                // The total reaches the service as a decimal, so a value such as 1500.50 typed in
                // the box arrives as a number rather than as the box's text.
                objEstatus = objCliente.ConsultaEstatusSATExterno(folioUUID, rfcEmisor, rfcReceptor, Conversions.ToDecimal(_Total));
                if (objEstatus.Exitoso) {
                    System.Windows.Forms.MessageBox.Show("Consulta Exitosa: Estado: " + objEstatus.EstadoCancelacion + " \\r\\n " + objEstatus.Xml);
                    //  ' Los siguientes valores pueden en valores en nulo si la consulta NO fue exitosa, revisar propiedad .Exitoso 
                    string codigoEstatus = objEstatus.CodigoEstatusSat;
                    string eFOS = objEstatus.EFOSSat;
                    string estado = objEstatus.EstadoSat;
                    string estatusCancelacion = objEstatus.EstatusCancelacionSat;
                    string xml = objEstatus.Xml;
                }
                else {
                    System.Windows.Forms.MessageBox.Show(objEstatus.Descripcion);
                }
            }
        }

        /// <summary>
        /// Lists the pending requests for the receiver RFC typed in txtRFCReceptor, one line per
        /// UUID.
        /// </summary>
        private void btnConsultPeticiones_Click(System.Object sender, System.EventArgs e) {
            // ' REQUIERE REFERENCIA A ZALROLOR TIMBRA CFDI 
            Zalrolor.TimbraCFDI33.Conector objPeticion = new Zalrolor.TimbraCFDI33.Conector(ambienteProductivo, false, false, false);
            objPeticion.EstableceCredenciales(usuarioIntegrador);
            string rfcReceptor = txtRFCReceptor.Text.Trim();
            Zalrolor.TimbraCFDI.ResultadoConsultaPeticionesPendientesCFDI objPeticiones;
            objPeticiones = objPeticion.ConsultaPeticionesPendientesCFDI(rfcReceptor);
            // The message is built by plain concatenation. Two items A and B give "UUID: A\rUUID:
            // B\r".
            string peticionespendientes = "";
            if (objPeticiones.Exitoso) {
                // A successful query with an empty list shows no message at all, since only the
                // failure branch has an else.
                if (objPeticiones.Peticiones.Length > 0) {
                    var loopTo = objPeticiones.Peticiones.Length - 1;
                    for (int i = 0; i <= loopTo; i++) {
                        string item = objPeticiones.Peticiones[i];
                        peticionespendientes = peticionespendientes + "UUID: " + item + "\r";
                    }

                    System.Windows.Forms.MessageBox.Show(peticionespendientes);
                }
            }
            else {
                System.Windows.Forms.MessageBox.Show(objPeticiones.Descripcion);
            }
        }

        /// <summary>
        /// Shows the parent and child CFDIs related to one UUID and emitter RFC, using the version
        /// 4.0 connector rather than the 3.3 one used above.
        /// </summary>
        private void btnConsultaCfdiRelacionado_Click(System.Object sender, System.EventArgs e) {
            // ' REQUIERE REFERENCIA A ZALROLOR TIMBRA CFDI
            Zalrolor.TimbraCFDI40.Conector objCFDIRelacionado = new Zalrolor.TimbraCFDI40.Conector(ambienteProductivo, false, false, false);
            objCFDIRelacionado.EstableceCredenciales(usuarioIntegrador);
            string folioUUID = txtFolioFiscalConsultaCfdiRelacionado.Text.Trim();
            string rfcEmisor = txtRfcEmisorConsultaCfdiRelacionado.Text.Trim();
            Zalrolor.TimbraCFDI.ResultadoConsultaCFDIsRelacionados objCfdiRelacionados;
            objCfdiRelacionados = objCFDIRelacionado.ConsultaCFDIsRelacionados(folioUUID, rfcEmisor);
            // Both accumulators start as empty strings typed as object, so Operators.AddObject
            // concatenates onto them as strings.
            object cfdipadre = "";
            object cfdihijo = "";
            if (objCfdiRelacionados.Exitoso) {
                // If both collections are empty, nothing is displayed even though the query
                // succeeded.
                if (objCfdiRelacionados.Padres.Count > 0 || objCfdiRelacionados.Hijos.Count > 0) {
                    // Each child is appended once, whether or not there are parents.
                    foreach (object uUIDHijo in objCfdiRelacionados.Hijos) {
                        // Uuid is read by late binding, resolved by name at run time. An element
                        // without that property fails only when this loop runs.
                        cfdihijo = Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(cfdihijo, "Folios Relacionados: "), "\r"), "UUID: "), NewLateBinding.LateGet(uUIDHijo, null, "Uuid", new object[0], null, null, null)), "\r");
                    }

                    // Each parent adds a line of the form "RFC Emisor: <rfc>UUID <uuid>\r", with
                    // both values read by late binding.
                    foreach (object cfdiPadre in objCfdiRelacionados.Padres) {
                        cfdipadre = Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(Operators.AddObject(cfdipadre, "RFC Emisor: "), NewLateBinding.LateGet(cfdiPadre, null, "RfcEmisor", new object[0], null, null, null)), "UUID "), NewLateBinding.LateGet(cfdiPadre, null, "Uuid", new object[0], null, null, null)), "\r");
                    }

                    // The parents block comes first, then one "\r", then the children block.
                    System.Windows.Forms.MessageBox.Show(Conversions.ToString(Operators.AddObject(Operators.AddObject(cfdipadre, "\r"), cfdihijo)));
                }
            }
            else {
                System.Windows.Forms.MessageBox.Show(objCfdiRelacionados.Descripcion);
            }
        }

        /// <summary>
        /// Shows the assigned, consumed and available stamp counts for the RFC in
        /// txtRFCTimbresDisp, each on its own line.
        /// </summary>
        private void btnObtieneTimbresDisponibles_Click(System.Object sender, System.EventArgs e) {
            // ' REQUIERE REFERENCIA A ZALROLOR TIMBRA CFDI
            Zalrolor.TimbraCFDI40.Conector objConsultaTimbres = new Zalrolor.TimbraCFDI40.Conector(ambienteProductivo, false, false, false);
            objConsultaTimbres.EstableceCredenciales(usuarioIntegrador);
            string rfcEmisor = txtRFCTimbresDisp.Text.Trim();
            Zalrolor.TimbraCFDI.ResultadoConsultaTimbres obtieneTimbres;
            obtieneTimbres = objConsultaTimbres.ObtieneTimbresDisponibles(rfcEmisor);
            if (obtieneTimbres.Exitoso) {
                System.Windows.Forms.MessageBox.Show("Asignados: " + obtieneTimbres.Asignados + "\rConsumidos: " + obtieneTimbres.Consumidos + "\rDisponibles: " + obtieneTimbres.Disponibles);
            }
            else {
                System.Windows.Forms.MessageBox.Show(obtieneTimbres.Descripcion);
            }
        }

        /// <summary>
        /// Tied to chkCancelaCFDIExterno. Checking it makes the receiver RFC and total boxes for
        /// cancellation editable and forces chkCancelaCFDIConAcuseSAT on. Unchecking locks both
        /// boxes and clears that box.
        /// </summary>
        private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e) {
            if (chkCancelaCFDIExterno.Checked) {
                txtRFCReceptorCancelaExterno.ReadOnly = false;
                txtTotalCFDICancelaExterno.ReadOnly = false;
                // Setting Checked raises chkCancelaCFDIConAcuseSAT's own CheckedChanged event
                // whenever the value actually changes.
                chkCancelaCFDIConAcuseSAT.Checked = true;
            }
            else {
                txtRFCReceptorCancelaExterno.ReadOnly = true;
                txtTotalCFDICancelaExterno.ReadOnly = true;
                chkCancelaCFDIConAcuseSAT.Checked = false;
            }
        }

        /// <summary>
        /// Mirrors chkConsultaExterno: the receiver RFC and total boxes are editable only while the
        /// external query path in btnConsultaEstatusSat_Click is selected.
        /// </summary>
        private void chkConsultaExterno_CheckedChanged(System.Object sender, System.EventArgs e) {
            if (chkConsultaExterno.Checked) {
                txtRFCReceptorConsultaExterno.ReadOnly = false;
                txtTotalCFDIConsultaExterno.ReadOnly = false;
            }
            else {
                txtRFCReceptorConsultaExterno.ReadOnly = true;
                txtTotalCFDIConsultaExterno.ReadOnly = true;
            }
        }

        // Form overrides dispose to clean up the component list.
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                // components is null when the designer created no components, so the check keeps
                // Dispose from failing on such a form.
                if (disposing && (components != null)) {
                    components.Dispose();
                }
            }
            finally {
                // The finally block makes the base form dispose even if disposing the components
                // throws.
                base.Dispose(disposing);
            }
        }
    }
}
