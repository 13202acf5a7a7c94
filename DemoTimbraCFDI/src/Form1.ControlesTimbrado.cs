/*
 * Exposes the form's controls for the timbrado demo (panels, tabs, group boxes, labels, text
 * boxes, a combo box, check boxes, buttons and a file dialog) as properties over private backing
 * fields that this partial class reads and writes. Most properties just get and set their field.
 * Those for the clickable buttons, the file dialog and the CheckBox wired to
 * checkBox1_CheckedChanged also move the form's event handler from the old control to the new one
 * whenever the property is assigned. Code that builds the form must therefore assign through these
 * properties, not the raw fields, or the handlers are never attached.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Zalrolor;

namespace DemoTimbraCFDI
{
	public partial class Form1 : System.Windows.Forms.Form
	{

		#region " Windows Form Designer generated code "

		/// <summary>
		/// Plain pass-through property: the getter returns _Panel1 and the setter stores the value
		/// with no side effects. Being internal virtual, a subclass of Form1 may override it, and
		/// code in this partial class that reads Panel1 then gets the override.
		/// </summary>
		internal virtual System.Windows.Forms.Panel Panel1 {
			get {
				return _Panel1;
			}
			set {
				_Panel1 = value;
			}
		}
		internal virtual System.Windows.Forms.TabControl TabControl1 {
			get {
				return _TabControl1;
			}
			set {
				_TabControl1 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage1 {
			get {
				return _TabPage1;
			}
			set {
				_TabPage1 = value;
			}
		}
		/// <summary>
		/// Unlike the plain properties, assigning this dialog also moves the FileOk subscription,
		/// so ofdComprobante_FileOk runs for whichever dialog instance is currently stored and for
		/// no earlier one.
		/// </summary>
		internal virtual System.Windows.Forms.OpenFileDialog ofdComprobante {
			get {
				return _ofdComprobante;
			}
			set {
				// A delegate created from the same method on the same object compares equal to one
				// created earlier, so this fresh delegate can remove the subscription added by a
				// previous assignment.
				System.ComponentModel.CancelEventHandler value_FileOk = ofdComprobante_FileOk;
				// Detach from the outgoing dialog first; otherwise a replaced dialog would keep a
				// reference to this form and could still raise FileOk into ofdComprobante_FileOk.
				if (_ofdComprobante != null)
				{
					_ofdComprobante.FileOk -= value_FileOk;
				}
				// The field is updated between the two null checks so the first check sees the old
				// instance and the second sees the new one.
				_ofdComprobante = value;
				// Assigning null leaves the property empty with no handler attached. Re-assigning
				// the same dialog is harmless: the -= above removes its one subscription and the
				// += below adds it back, leaving exactly one.
				if (_ofdComprobante != null)
				{
					_ofdComprobante.FileOk += value_FileOk;
				}
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage3 {
			get {
				return _TabPage3;
			}
			set {
				_TabPage3 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage5 {
			get {
				return _TabPage5;
			}
			set {
				_TabPage5 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage6 {
			get {
				return _TabPage6;
			}
			set {
				_TabPage6 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage7 {
			get {
				return _TabPage7;
			}
			set {
				_TabPage7 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage8 {
			get {
				return _TabPage8;
			}
			set {
				_TabPage8 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage9 {
			get {
				return _TabPage9;
			}
			set {
				_TabPage9 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage10 {
			get {
				return _TabPage10;
			}
			set {
				_TabPage10 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage11 {
			get {
				return _TabPage11;
			}
			set {
				_TabPage11 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage14 {
			get {
				return _TabPage14;
			}
			set {
				_TabPage14 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage16 {
			get {
				return _TabPage16;
			}
			set {
				_TabPage16 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage17 {
			get {
				return _TabPage17;
			}
			set {
				_TabPage17 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage18 {
			get {
				return _TabPage18;
			}
			set {
				_TabPage18 = value;
			}
		}
		internal virtual System.Windows.Forms.TabPage TabPage19 {
			get {
				return _TabPage19;
			}
			set {
				_TabPage19 = value;
			}
		}
		internal virtual System.Windows.Forms.TextBox TextBox1 {
			get {
				return _TextBox1;
			}
			set {
				_TextBox1 = value;
			}
		}
		internal virtual System.Windows.Forms.GroupBox GroupBox3 {
			get {
				return _GroupBox3;
			}
			set {
				_GroupBox3 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label6 {
			get {
				return _label6;
			}
			set {
				_label6 = value;
			}
		}
		/// <summary>
		/// Private and non-virtual, unlike most of its neighbours, so only Form1's own code can
		/// reach it and no subclass can override it; it has no event wiring.
		/// </summary>
		private System.Windows.Forms.TextBox textBox2 {
			get {
				return _textBox2;
			}
			set {
				_textBox2 = value;
			}
		}
		/// <summary>
		/// Setter applies the same detach, store, attach sequence as ofdComprobante, binding Click
		/// to btnRegistraEmisorWebService_Click. Example: set it to button A, then to button B. A
		/// loses the handler, B gains it, and clicking A no longer runs the method.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnRegistraEmisorWebService {
			get {
				return _btnRegistraEmisorWebService;
			}
			set {
				// The handler is looked up on this form instance, so the wiring ties the button to
				// this Form1 and not to any other copy of the form.
				System.EventHandler value_Click = this.btnRegistraEmisorWebService_Click;
				if (_btnRegistraEmisorWebService != null) {
					_btnRegistraEmisorWebService.Click -= value_Click;
				}
				_btnRegistraEmisorWebService = value;
				if (_btnRegistraEmisorWebService != null) {
					_btnRegistraEmisorWebService.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox groupBox16 {
			get {
				return _groupBox16;
			}
			set {
				_groupBox16 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label9 {
			get {
				return _label9;
			}
			set {
				_label9 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label8 {
			get {
				return _label8;
			}
			set {
				_label8 = value;
			}
		}
		private System.Windows.Forms.TextBox textBox3 {
			get {
				return _textBox3;
			}
			set {
				_textBox3 = value;
			}
		}
		/// <summary>
		/// Plain storage for the text box named for the emisor RFC; nothing here validates or
		/// reacts to its text.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox txtRfcEmisorAsignaTimbresEmisor {
			get {
				return _txtRfcEmisorAsignaTimbresEmisor;
			}
			set {
				_txtRfcEmisorAsignaTimbresEmisor = value;
			}
		}
		/// <summary>
		/// Holds the text box named for the stamp count. Its Text is a string and this property
		/// does no numeric parsing or range checking.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox txtNoTimbresAsignaTimbresEmisor {
			get {
				return _txtNoTimbresAsignaTimbresEmisor;
			}
			set {
				_txtNoTimbresAsignaTimbresEmisor = value;
			}
		}
		/// <summary>
		/// Binds Click to btnAsignaTimbresEmisor_Click. Because the subscription lives on the
		/// control, replacing the button without going through this setter would leave the new
		/// button inert.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnAsignaTimbresEmisor {
			get {
				return _btnAsignaTimbresEmisor;
			}
			set {
				System.EventHandler value_Click = this.btnAsignaTimbresEmisor_Click;
				if (_btnAsignaTimbresEmisor != null) {
					_btnAsignaTimbresEmisor.Click -= value_Click;
				}
				_btnAsignaTimbresEmisor = value;
				if (_btnAsignaTimbresEmisor != null) {
					_btnAsignaTimbresEmisor.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox groupBox20 {
			get {
				return _groupBox20;
			}
			set {
				_groupBox20 = value;
			}
		}
		private System.Windows.Forms.TextBox textBox5 {
			get {
				return _textBox5;
			}
			set {
				_textBox5 = value;
			}
		}
		/// <summary>
		/// Binds Click to btnTimbraCfdi40Archivo_Click with the detach-then-attach pattern, so at
		/// most one subscription from this property is active per assignment.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnTimbraCfdi40Archivo {
			get {
				return _btnTimbraCfdi40Archivo;
			}
			set {
				System.EventHandler value_Click = this.btnTimbraCfdi40Archivo_Click;
				if (_btnTimbraCfdi40Archivo != null) {
					_btnTimbraCfdi40Archivo.Click -= value_Click;
				}
				_btnTimbraCfdi40Archivo = value;
				if (_btnTimbraCfdi40Archivo != null) {
					_btnTimbraCfdi40Archivo.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox groupBox18 {
			get {
				return _groupBox18;
			}
			set {
				_groupBox18 = value;
			}
		}
		private System.Windows.Forms.TextBox textBox4 {
			get {
				return _textBox4;
			}
			set {
				_textBox4 = value;
			}
		}
		/// <summary>
		/// Binds Click to btnTimbraCfdi40Entidad_Click; assigning null detaches the handler from
		/// the current button and leaves nothing subscribed.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnTimbraCfdi40Entidad {
			get {
				return _btnTimbraCfdi40Entidad;
			}
			set {
				System.EventHandler value_Click = this.btnTimbraCfdi40Entidad_Click;
				if (_btnTimbraCfdi40Entidad != null) {
					_btnTimbraCfdi40Entidad.Click -= value_Click;
				}
				_btnTimbraCfdi40Entidad = value;
				if (_btnTimbraCfdi40Entidad != null) {
					_btnTimbraCfdi40Entidad.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox groupBox8 {
			get {
				return _groupBox8;
			}
			set {
				_groupBox8 = value;
			}
		}
		private System.Windows.Forms.TextBox textBox6 {
			get {
				return _textBox6;
			}
			set {
				_textBox6 = value;
			}
		}
		/// <summary>
		/// Binds Click to btnTimbraRetencion_Click using the same sequence as the other button
		/// properties.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnTimbraRetencion {
			get {
				return _btnTimbraRetencion;
			}
			set {
				System.EventHandler value_Click = this.btnTimbraRetencion_Click;
				if (_btnTimbraRetencion != null) {
					_btnTimbraRetencion.Click -= value_Click;
				}
				_btnTimbraRetencion = value;
				if (_btnTimbraRetencion != null) {
					_btnTimbraRetencion.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox groupBox19 {
			get {
				return _groupBox19;
			}
			set {
				_groupBox19 = value;
			}
		}
		/// <summary>
		/// Plain storage for the text box named for the CFDI total; any parsing of its text happens
		/// outside these accessors.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox txtTotalCFDICancelaExterno {
			get {
				return _txtTotalCFDICancelaExterno;
			}
			set {
				_txtTotalCFDICancelaExterno = value;
			}
		}
		internal virtual System.Windows.Forms.TextBox txtRFCReceptorCancelaExterno {
			get {
				return _txtRFCReceptorCancelaExterno;
			}
			set {
				_txtRFCReceptorCancelaExterno = value;
			}
		}
		internal virtual System.Windows.Forms.Label Label5 {
			get {
				return _Label5;
			}
			set {
				_Label5 = value;
			}
		}
		internal virtual System.Windows.Forms.Label Label7 {
			get {
				return _Label7;
			}
			set {
				_Label7 = value;
			}
		}
		/// <summary>
		/// Private, yet its setter still rewires an event: CheckedChanged on whichever CheckBox is
		/// stored is routed to checkBox1_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.CheckBox chkCancelaCFDIExterno {
			get {
				return _chkCancelaCFDIExterno;
			}
			set {
				// CheckedChanged, not Click, is subscribed here, so the handler fires on every
				// change of Checked, including changes made from code and not only by the user.
				System.EventHandler value_CheckedChanged = this.checkBox1_CheckedChanged;
				if (_chkCancelaCFDIExterno != null) {
					_chkCancelaCFDIExterno.CheckedChanged -= value_CheckedChanged;
				}
				_chkCancelaCFDIExterno = value;
				if (_chkCancelaCFDIExterno != null) {
					_chkCancelaCFDIExterno.CheckedChanged += value_CheckedChanged;
				}
			}
		}
		internal virtual System.Windows.Forms.Label Label10 {
			get {
				return _Label10;
			}
			set {
				_Label10 = value;
			}
		}
		/// <summary>
		/// Unlike the CheckBox above, this one has no handler wired by its setter; its state can
		/// only be read by other code.
		/// </summary>
		private System.Windows.Forms.CheckBox chkCancelaCFDIConAcuseSAT {
			get {
				return _chkCancelaCFDIConAcuseSAT;
			}
			set {
				_chkCancelaCFDIConAcuseSAT = value;
			}
		}
		internal virtual System.Windows.Forms.Label Label12 {
			get {
				return _Label12;
			}
			set {
				_Label12 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label24 {
			get {
				return _label24;
			}
			set {
				_label24 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label23 {
			get {
				return _label23;
			}
			set {
				_label23 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label18 {
			get {
				return _label18;
			}
			set {
				_label18 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label17 {
			get {
				return _label17;
			}
			set {
				_label17 = value;
			}
		}
		private System.Windows.Forms.TextBox textBox7 {
			get {
				return _textBox7;
			}
			set {
				_textBox7 = value;
			}
		}
		/// <summary>
		/// Plain storage for the text box named for the substitution UUID; the getter returns
		/// whatever was last assigned, which may be null.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox txtUUIDSustitucion {
			get {
				return _txtUUIDSustitucion;
			}
			set {
				_txtUUIDSustitucion = value;
			}
		}
		/// <summary>
		/// Private ComboBox with plain storage; its items and selection are not managed by these
		/// accessors.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbMotivo {
			get {
				return _cmbMotivo;
			}
			set {
				_cmbMotivo = value;
			}
		}
		/// <summary>
		/// Plain storage for the text box named for the emisor RFC in the cancellation section.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox txtRfcEmisorCancelacion40 {
			get {
				return _txtRfcEmisorCancelacion40;
			}
			set {
				_txtRfcEmisorCancelacion40 = value;
			}
		}
		internal virtual System.Windows.Forms.TextBox txtFolioFiscalCancelacion40 {
			get {
				return _txtFolioFiscalCancelacion40;
			}
			set {
				_txtFolioFiscalCancelacion40 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label65 {
			get {
				return _label65;
			}
			set {
				_label65 = value;
			}
		}
		/// <summary>
		/// Binds Click to btnCancelaCFDI40_Click with the same detach-then-attach sequence as the
		/// other buttons.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnCancelaCFDI40 {
			get {
				return _btnCancelaCFDI40;
			}
			set {
				System.EventHandler value_Click = this.btnCancelaCFDI40_Click;
				if (_btnCancelaCFDI40 != null) {
					_btnCancelaCFDI40.Click -= value_Click;
				}
				_btnCancelaCFDI40 = value;
				if (_btnCancelaCFDI40 != null) {
					_btnCancelaCFDI40.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.Label label66 {
			get {
				return _label66;
			}
			set {
				_label66 = value;
			}
		}
		internal virtual System.Windows.Forms.GroupBox GroupBox1 {
			get {
				return _GroupBox1;
			}
			set {
				_GroupBox1 = value;
			}
		}
		internal virtual System.Windows.Forms.Label Label1 {
			get {
				return _Label1;
			}
			set {
				_Label1 = value;
			}
		}
		internal virtual System.Windows.Forms.Label label4 {
			get {
				return _label4;
			}
			set {
				_label4 = value;
			}
		}
		private System.Windows.Forms.TextBox textBox8 {
			get {
				return _textBox8;
			}
			set {
				_textBox8 = value;
			}
		}
		/// <summary>
		/// Plain storage for the text box named for the emisor RFC in the query section.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox txtRfcEmisorConsulta {
			get {
				return _txtRfcEmisorConsulta;
			}
			set {
				_txtRfcEmisorConsulta = value;
			}
		}
		internal virtual System.Windows.Forms.TextBox txtFolioFiscalConsulta {
			get {
				return _txtFolioFiscalConsulta;
			}
			set {
				_txtFolioFiscalConsulta = value;
			}
		}
		/// <summary>
		/// Binds Click to btnObtieneCFDI_Click; re-assigning the same button leaves exactly one
		/// subscription, as with the dialog above.
		/// </summary>
		internal virtual System.Windows.Forms.Button btnObtieneCFDI {
			get {
				return _btnObtieneCFDI;
			}
			set {
				System.EventHandler value_Click = this.btnObtieneCFDI_Click;
				if (_btnObtieneCFDI != null) {
					_btnObtieneCFDI.Click -= value_Click;
				}
				_btnObtieneCFDI = value;
				if (_btnObtieneCFDI != null) {
					_btnObtieneCFDI.Click += value_Click;
				}
			}
		}
		internal virtual System.Windows.Forms.GroupBox GroupBox2 {
			get {
				return _GroupBox2;
			}
			set {
				_GroupBox2 = value;
			}
		}
		/// <summary>
		/// Plain storage for the text box named for the CFDI total in the query section.
		/// </summary>
		internal virtual System.Windows.Forms.TextBox txtTotalCFDIConsultaExterno {
			get {
				return _txtTotalCFDIConsultaExterno;
			}
			set {
				_txtTotalCFDIConsultaExterno = value;
			}
		}
		internal virtual System.Windows.Forms.TextBox txtRFCReceptorConsultaExterno {
			get {
				return _txtRFCReceptorConsultaExterno;
			}
			set {
				_txtRFCReceptorConsultaExterno = value;
			}
		}
		internal virtual System.Windows.Forms.Label Label2 {
			get {
				return _Label2;
			}
			set {
				_Label2 = value;
			}
		}
		/// <summary>
		/// Plain pass-through property, like every other one here that does not wire an event.
		/// </summary>
		internal virtual System.Windows.Forms.Label Label3 {
			get {
				return _Label3;
			}
			set {
				_Label3 = value;
			}
		}
		#endregion

	}
}
