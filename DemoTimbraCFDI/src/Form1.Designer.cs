namespace DemoTimbraCFDI
{
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Form1 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        // Campos de respaldo de las propiedades de Form1.ControlesTimbrado.cs y Form1.ControlesConsultas.cs.
        private Panel _Panel1;
        private TabControl _TabControl1;
        private TabPage _TabPage1;
        private OpenFileDialog _ofdComprobante;
        private TabPage _TabPage3;
        private TabPage _TabPage5;
        private TabPage _TabPage6;
        private TabPage _TabPage7;
        private TabPage _TabPage8;
        private TabPage _TabPage9;
        private TabPage _TabPage10;
        private TabPage _TabPage11;
        private TabPage _TabPage14;
        private TabPage _TabPage16;
        private TabPage _TabPage17;
        private TabPage _TabPage18;
        private TabPage _TabPage19;
        private TextBox _TextBox1;
        private GroupBox _GroupBox3;
        private Label _label6;
        private TextBox _textBox2;
        private Button _btnRegistraEmisorWebService;
        private GroupBox _groupBox16;
        private Label _label9;
        private Label _label8;
        private TextBox _textBox3;
        private TextBox _txtRfcEmisorAsignaTimbresEmisor;
        private TextBox _txtNoTimbresAsignaTimbresEmisor;
        private Button _btnAsignaTimbresEmisor;
        private GroupBox _groupBox20;
        private TextBox _textBox5;
        private Button _btnTimbraCfdi40Archivo;
        private GroupBox _groupBox18;
        private TextBox _textBox4;
        private Button _btnTimbraCfdi40Entidad;
        private GroupBox _groupBox8;
        private TextBox _textBox6;
        private Button _btnTimbraRetencion;
        private GroupBox _groupBox19;
        private TextBox _txtTotalCFDICancelaExterno;
        private TextBox _txtRFCReceptorCancelaExterno;
        private Label _Label5;
        private Label _Label7;
        private CheckBox _chkCancelaCFDIExterno;
        private Label _Label10;
        private CheckBox _chkCancelaCFDIConAcuseSAT;
        private Label _Label12;
        private Label _label24;
        private Label _label23;
        private Label _label18;
        private Label _label17;
        private TextBox _textBox7;
        private TextBox _txtUUIDSustitucion;
        private ComboBox _cmbMotivo;
        private TextBox _txtRfcEmisorCancelacion40;
        private TextBox _txtFolioFiscalCancelacion40;
        private Label _label65;
        private Button _btnCancelaCFDI40;
        private Label _label66;
        private GroupBox _GroupBox1;
        private Label _Label1;
        private Label _label4;
        private TextBox _textBox8;
        private TextBox _txtRfcEmisorConsulta;
        private TextBox _txtFolioFiscalConsulta;
        private Button _btnObtieneCFDI;
        private GroupBox _GroupBox2;
        private TextBox _txtTotalCFDIConsultaExterno;
        private TextBox _txtRFCReceptorConsultaExterno;
        private Label _Label2;
        private Label _Label3;
        private CheckBox _chkConsultaExterno;
        private Label _Label11;
        private Label _Label13;
        private Label _Label14;
        private TextBox _textBox13;
        private TextBox _txtrfcEmisorConsultaEstatus;
        private TextBox _txtfolioUUIDConsultaEstatus;
        private Button _btnConsultaEstatusSat;
        private GroupBox _groupBox12;
        private TextBox _txtUUIDSustitucionRetencion;
        private ComboBox _cmbMotivoRetencion;
        private Label _Label15;
        private Label _Label16;
        private Label _Label21;
        private Label _Label22;
        private TextBox _textBox9;
        private TextBox _txtrfcEmisorCancelaRetencion;
        private TextBox _txtfolioUUIDCancelaRetencion;
        private Button _btnCancelaRetencion;
        private GroupBox _groupBox17;
        private Label _label26;
        private Label _label25;
        private Label _Label33;
        private TextBox _textBox12;
        private ComboBox _cmbAccion;
        private TextBox _txtRfcReceptorAceptaRechazaCfdi;
        private TextBox _txtFolioFiscalAceptaRechazaCfdi;
        private Button _btnAceptaRechazaCFDI;
        private GroupBox _groupBox9;
        private Label _Label27;
        private Label _Label28;
        private TextBox _textBox10;
        private TextBox _txtRfcEmisorConsultaRetencion;
        private TextBox _txtFolioFiscalConsultaRetencion;
        private Button _btnObtieneRetencion;
        private GroupBox _groupBox7;
        private Label _Label29;
        private TextBox _textBox11;
        private TextBox _txtRFCTimbresDisp;
        private Button _btnObtieneTimbresDisponibles;
        private GroupBox _groupBox6;
        private Label _label32;
        private TextBox _textBox14;
        private TextBox _txtRFCReceptor;
        private Button _btnConsultPeticiones;
        private GroupBox _groupBox15;
        private Label _Label30;
        private Label _label34;
        private TextBox _textBox15;
        private TextBox _txtRfcEmisorConsultaCfdiRelacionado;
        private TextBox _txtFolioFiscalConsultaCfdiRelacionado;
        private Button _btnConsultaCfdiRelacionado;
        private Label _Label19;
        private Label _Label20;
        private Label _Label31;
        private PictureBox _PictureBox1;

        /// <summary>
        /// Crea los controles a través de sus propiedades, cuyos setters conectan los manejadores.
        /// </summary>
        private void InitializeComponent()
        {
            this.Panel1 = new Panel();
            this.TabControl1 = new TabControl();
            this.TabPage1 = new TabPage();
            this.ofdComprobante = new OpenFileDialog();
            this.TabPage3 = new TabPage();
            this.TabPage5 = new TabPage();
            this.TabPage6 = new TabPage();
            this.TabPage7 = new TabPage();
            this.TabPage8 = new TabPage();
            this.TabPage9 = new TabPage();
            this.TabPage10 = new TabPage();
            this.TabPage11 = new TabPage();
            this.TabPage14 = new TabPage();
            this.TabPage16 = new TabPage();
            this.TabPage17 = new TabPage();
            this.TabPage18 = new TabPage();
            this.TabPage19 = new TabPage();
            this.TextBox1 = new TextBox();
            this.GroupBox3 = new GroupBox();
            this.label6 = new Label();
            this.textBox2 = new TextBox();
            this.btnRegistraEmisorWebService = new Button();
            this.groupBox16 = new GroupBox();
            this.label9 = new Label();
            this.label8 = new Label();
            this.textBox3 = new TextBox();
            this.txtRfcEmisorAsignaTimbresEmisor = new TextBox();
            this.txtNoTimbresAsignaTimbresEmisor = new TextBox();
            this.btnAsignaTimbresEmisor = new Button();
            this.groupBox20 = new GroupBox();
            this.textBox5 = new TextBox();
            this.btnTimbraCfdi40Archivo = new Button();
            this.groupBox18 = new GroupBox();
            this.textBox4 = new TextBox();
            this.btnTimbraCfdi40Entidad = new Button();
            this.groupBox8 = new GroupBox();
            this.textBox6 = new TextBox();
            this.btnTimbraRetencion = new Button();
            this.groupBox19 = new GroupBox();
            this.txtTotalCFDICancelaExterno = new TextBox();
            this.txtRFCReceptorCancelaExterno = new TextBox();
            this.Label5 = new Label();
            this.Label7 = new Label();
            this.chkCancelaCFDIExterno = new CheckBox();
            this.Label10 = new Label();
            this.chkCancelaCFDIConAcuseSAT = new CheckBox();
            this.Label12 = new Label();
            this.label24 = new Label();
            this.label23 = new Label();
            this.label18 = new Label();
            this.label17 = new Label();
            this.textBox7 = new TextBox();
            this.txtUUIDSustitucion = new TextBox();
            this.cmbMotivo = new ComboBox();
            this.txtRfcEmisorCancelacion40 = new TextBox();
            this.txtFolioFiscalCancelacion40 = new TextBox();
            this.label65 = new Label();
            this.btnCancelaCFDI40 = new Button();
            this.label66 = new Label();
            this.GroupBox1 = new GroupBox();
            this.Label1 = new Label();
            this.label4 = new Label();
            this.textBox8 = new TextBox();
            this.txtRfcEmisorConsulta = new TextBox();
            this.txtFolioFiscalConsulta = new TextBox();
            this.btnObtieneCFDI = new Button();
            this.GroupBox2 = new GroupBox();
            this.txtTotalCFDIConsultaExterno = new TextBox();
            this.txtRFCReceptorConsultaExterno = new TextBox();
            this.Label2 = new Label();
            this.Label3 = new Label();
            this.chkConsultaExterno = new CheckBox();
            this.Label11 = new Label();
            this.Label13 = new Label();
            this.Label14 = new Label();
            this.textBox13 = new TextBox();
            this.txtrfcEmisorConsultaEstatus = new TextBox();
            this.txtfolioUUIDConsultaEstatus = new TextBox();
            this.btnConsultaEstatusSat = new Button();
            this.groupBox12 = new GroupBox();
            this.txtUUIDSustitucionRetencion = new TextBox();
            this.cmbMotivoRetencion = new ComboBox();
            this.Label15 = new Label();
            this.Label16 = new Label();
            this.Label21 = new Label();
            this.Label22 = new Label();
            this.textBox9 = new TextBox();
            this.txtrfcEmisorCancelaRetencion = new TextBox();
            this.txtfolioUUIDCancelaRetencion = new TextBox();
            this.btnCancelaRetencion = new Button();
            this.groupBox17 = new GroupBox();
            this.label26 = new Label();
            this.label25 = new Label();
            this.Label33 = new Label();
            this.textBox12 = new TextBox();
            this.cmbAccion = new ComboBox();
            this.txtRfcReceptorAceptaRechazaCfdi = new TextBox();
            this.txtFolioFiscalAceptaRechazaCfdi = new TextBox();
            this.btnAceptaRechazaCFDI = new Button();
            this.groupBox9 = new GroupBox();
            this.Label27 = new Label();
            this.Label28 = new Label();
            this.textBox10 = new TextBox();
            this.txtRfcEmisorConsultaRetencion = new TextBox();
            this.txtFolioFiscalConsultaRetencion = new TextBox();
            this.btnObtieneRetencion = new Button();
            this.groupBox7 = new GroupBox();
            this.Label29 = new Label();
            this.textBox11 = new TextBox();
            this.txtRFCTimbresDisp = new TextBox();
            this.btnObtieneTimbresDisponibles = new Button();
            this.groupBox6 = new GroupBox();
            this.label32 = new Label();
            this.textBox14 = new TextBox();
            this.txtRFCReceptor = new TextBox();
            this.btnConsultPeticiones = new Button();
            this.groupBox15 = new GroupBox();
            this.Label30 = new Label();
            this.label34 = new Label();
            this.textBox15 = new TextBox();
            this.txtRfcEmisorConsultaCfdiRelacionado = new TextBox();
            this.txtFolioFiscalConsultaCfdiRelacionado = new TextBox();
            this.btnConsultaCfdiRelacionado = new Button();
            this.Label19 = new Label();
            this.Label20 = new Label();
            this.Label31 = new Label();
            this.PictureBox1 = new PictureBox();
            this.Panel1.SuspendLayout();
            this.TabControl1.SuspendLayout();
            this.SuspendLayout();
            //
            // Encabezado
            //
            this.Panel1.Dock = DockStyle.Top;
            this.Panel1.Height = 64;
            this.PictureBox1.Image = SystemIcons.Information.ToBitmap();
            this.PictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            Ubica(this.Panel1, this.PictureBox1, 10, 8, 48, null);
            this.PictureBox1.Height = 48;
            Ubica(this.Panel1, this.Label19, 70, 8, 400, "Demo de timbrado CFDI 4.0 y Retenciones 2.0");
            this.Label19.Font = new Font(this.Font, FontStyle.Bold);
            Ubica(this.Panel1, this.Label20, 70, 34, 400, "Ambiente de pruebas. Los archivos se guardan en C:\\");
            Ubica(this.Panel1, this.Label31, 480, 8, 150, "RFC del emisor de prueba:");
            this.TextBox1.ReadOnly = true;
            Ubica(this.Panel1, this.TextBox1, 480, 32, 150, "FUNK671228PH6");
            //
            // Pestañas: una por operación
            //
            this.TabControl1.Dock = DockStyle.Fill;
            this.TabControl1.Multiline = true;
            // Every label shows at the form's size: Mono keeps the tab that overflows the first row in
            // that row and narrows it to the edge, which this padding leaves room for.
            this.TabControl1.SizeMode = TabSizeMode.FillToRight;
            this.TabControl1.Padding = new Point(24, 3);
            this.TabControl1.TabPages.AddRange(new TabPage[] {
                this.TabPage1, this.TabPage3, this.TabPage5, this.TabPage6, this.TabPage7, this.TabPage8, this.TabPage9,
                this.TabPage10, this.TabPage11, this.TabPage14, this.TabPage16, this.TabPage17, this.TabPage18, this.TabPage19});
            //
            // Registrar emisor
            //
            Pestana(this.TabPage1, this.GroupBox3, this.textBox2, "Registrar emisor",
                "Registra o actualiza el emisor con el certificado (publicCer.cer), la llave (publicKey.key) y la contraseña de la carpeta ArchivosPrueba del emisor.");
            Fila(this.GroupBox3, 0, this.label6, "Emisor: FUNK671228PH6", null);
            Boton(this.GroupBox3, 1, this.btnRegistraEmisorWebService, "Registrar emisor");
            //
            // Asignar timbres
            //
            Pestana(this.TabPage3, this.groupBox16, this.textBox3, "Asignar timbres",
                "Asigna al RFC emisor el número de timbres indicado.");
            Fila(this.groupBox16, 0, this.label9, "RFC Emisor:", this.txtRfcEmisorAsignaTimbresEmisor);
            Fila(this.groupBox16, 1, this.label8, "No. de timbres:", this.txtNoTimbresAsignaTimbresEmisor);
            Boton(this.groupBox16, 2, this.btnAsignaTimbresEmisor, "Asignar timbres");
            //
            // Timbrar CFDI 4.0 desde archivo
            //
            Pestana(this.TabPage5, this.groupBox20, this.textBox5, "Timbrar XML 4.0",
                "Selecciona un archivo XML de CFDI 4.0, lo timbra y guarda el XML timbrado y el código bidimensional en C:\\.");
            Boton(this.groupBox20, 0, this.btnTimbraCfdi40Archivo, "Seleccionar XML y timbrar");
            this.ofdComprobante.Filter = "Archivos XML (*.xml)|*.xml";
            this.ofdComprobante.Title = "Seleccione el comprobante a timbrar";
            //
            // Timbrar CFDI 4.0 construido en código
            //
            Pestana(this.TabPage6, this.groupBox18, this.textBox4, "Timbrar CFDI 4.0",
                "Arma en código una factura 4.0 con complemento de comercio exterior 1.1, la timbra y guarda el XML y el código bidimensional en C:\\.");
            Boton(this.groupBox18, 0, this.btnTimbraCfdi40Entidad, "Timbrar CFDI 4.0");
            //
            // Timbrar retención
            //
            Pestana(this.TabPage7, this.groupBox8, this.textBox6, "Timbrar retención",
                "Arma en código una retención 2.0, la timbra y guarda el XML y el código bidimensional en C:\\.");
            Boton(this.groupBox8, 0, this.btnTimbraRetencion, "Timbrar retención");
            //
            // Cancelar CFDI 4.0
            //
            Pestana(this.TabPage8, this.groupBox19, this.textBox7, "Cancelar CFDI 4.0",
                "Cancela un CFDI 4.0. Marque Acuse SAT para obtener el acuse, o Externo para un CFDI de otro cliente (requiere RFC receptor y total).");
            Fila(this.groupBox19, 0, this.label18, "RFC Emisor:", this.txtRfcEmisorCancelacion40);
            Fila(this.groupBox19, 1, this.label17, "Folio fiscal:", this.txtFolioFiscalCancelacion40);
            this.cmbMotivo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMotivo.Items.AddRange(new object[] { "01", "02", "03", "04" });
            this.cmbMotivo.SelectedIndex = 1;
            Fila(this.groupBox19, 2, this.label23, "Motivo:", this.cmbMotivo);
            Fila(this.groupBox19, 3, this.label24, "Folio fiscal que sustituye:", this.txtUUIDSustitucion);
            Fila(this.groupBox19, 4, this.Label12, "Con acuse del SAT:", this.chkCancelaCFDIConAcuseSAT);
            this.chkCancelaCFDIConAcuseSAT.Text = "Acuse SAT";
            Fila(this.groupBox19, 5, this.Label10, "CFDI externo:", this.chkCancelaCFDIExterno);
            this.chkCancelaCFDIExterno.Text = "Externo";
            this.txtRFCReceptorCancelaExterno.ReadOnly = true;
            Fila(this.groupBox19, 6, this.Label5, "RFC Receptor:", this.txtRFCReceptorCancelaExterno);
            this.txtTotalCFDICancelaExterno.ReadOnly = true;
            Fila(this.groupBox19, 7, this.Label7, "Total del CFDI:", this.txtTotalCFDICancelaExterno);
            Boton(this.groupBox19, 8, this.btnCancelaCFDI40, "Cancelar CFDI");
            Ubica(this.groupBox19, this.label65, 530, 147, 160, "01 Con relación, 02 Sin relación, 03 No se realizó, 04 Factura global");
            this.label65.Height = 60;
            Ubica(this.groupBox19, this.label66, 530, 267, 160, "El RFC receptor y el total sólo aplican a CFDI externos");
            this.label66.Height = 60;
            //
            // Obtener CFDI
            //
            Pestana(this.TabPage9, this.GroupBox1, this.textBox8, "Obtener CFDI",
                "Obtiene un CFDI timbrado por RFC emisor y folio fiscal, y guarda su XML y código bidimensional en C:\\.");
            Fila(this.GroupBox1, 0, this.Label1, "RFC Emisor:", this.txtRfcEmisorConsulta);
            Fila(this.GroupBox1, 1, this.label4, "Folio fiscal:", this.txtFolioFiscalConsulta);
            Boton(this.GroupBox1, 2, this.btnObtieneCFDI, "Obtener CFDI");
            //
            // Estatus SAT
            //
            Pestana(this.TabPage10, this.GroupBox2, this.textBox13, "Estatus SAT",
                "Consulta el estatus en el SAT de un CFDI propio, o de uno externo con RFC receptor y total.");
            Fila(this.GroupBox2, 0, this.Label13, "RFC Emisor:", this.txtrfcEmisorConsultaEstatus);
            Fila(this.GroupBox2, 1, this.Label14, "Folio fiscal:", this.txtfolioUUIDConsultaEstatus);
            Fila(this.GroupBox2, 2, this.Label11, "CFDI externo:", this.chkConsultaExterno);
            this.chkConsultaExterno.Text = "Externo";
            this.txtRFCReceptorConsultaExterno.ReadOnly = true;
            Fila(this.GroupBox2, 3, this.Label2, "RFC Receptor:", this.txtRFCReceptorConsultaExterno);
            this.txtTotalCFDIConsultaExterno.ReadOnly = true;
            Fila(this.GroupBox2, 4, this.Label3, "Total del CFDI:", this.txtTotalCFDIConsultaExterno);
            Boton(this.GroupBox2, 5, this.btnConsultaEstatusSat, "Consultar estatus");
            //
            // Cancelar retención
            //
            Pestana(this.TabPage11, this.groupBox12, this.textBox9, "Cancelar retención",
                "Cancela una retención con el motivo y el folio fiscal que la sustituye indicados aquí.");
            Fila(this.groupBox12, 0, this.Label21, "RFC Emisor:", this.txtrfcEmisorCancelaRetencion);
            Fila(this.groupBox12, 1, this.Label22, "Folio fiscal:", this.txtfolioUUIDCancelaRetencion);
            this.cmbMotivoRetencion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMotivoRetencion.Items.AddRange(new object[] { "01", "02", "03", "04" });
            this.cmbMotivoRetencion.SelectedIndex = 1;
            Fila(this.groupBox12, 2, this.Label16, "Motivo:", this.cmbMotivoRetencion);
            Fila(this.groupBox12, 3, this.Label15, "Folio fiscal que sustituye:", this.txtUUIDSustitucionRetencion);
            Boton(this.groupBox12, 4, this.btnCancelaRetencion, "Cancelar retención");
            //
            // Aceptar o rechazar una cancelación
            //
            Pestana(this.TabPage14, this.groupBox17, this.textBox12, "Aceptar / Rechazar",
                "Acepta o rechaza, como receptor, una solicitud de cancelación de un CFDI.");
            Fila(this.groupBox17, 0, this.label25, "RFC Receptor:", this.txtRfcReceptorAceptaRechazaCfdi);
            Fila(this.groupBox17, 1, this.Label33, "Folio fiscal:", this.txtFolioFiscalAceptaRechazaCfdi);
            this.cmbAccion.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAccion.Items.AddRange(new object[] { "Aceptar", "Rechazar" });
            this.cmbAccion.SelectedIndex = 0;
            Fila(this.groupBox17, 2, this.label26, "Acción:", this.cmbAccion);
            Boton(this.groupBox17, 3, this.btnAceptaRechazaCFDI, "Enviar respuesta");
            //
            // Obtener retención
            //
            Pestana(this.TabPage16, this.groupBox9, this.textBox10, "Obtener retención",
                "Obtiene una retención timbrada por RFC emisor y folio fiscal, y guarda su XML y código bidimensional en C:\\.");
            Fila(this.groupBox9, 0, this.Label27, "RFC Emisor:", this.txtRfcEmisorConsultaRetencion);
            Fila(this.groupBox9, 1, this.Label28, "Folio fiscal:", this.txtFolioFiscalConsultaRetencion);
            Boton(this.groupBox9, 2, this.btnObtieneRetencion, "Obtener retención");
            //
            // Timbres disponibles
            //
            Pestana(this.TabPage17, this.groupBox7, this.textBox11, "Timbres disponibles",
                "Consulta los timbres asignados, consumidos y disponibles de un RFC emisor.");
            Fila(this.groupBox7, 0, this.Label29, "RFC Emisor:", this.txtRFCTimbresDisp);
            Boton(this.groupBox7, 1, this.btnObtieneTimbresDisponibles, "Consultar timbres");
            //
            // Peticiones pendientes
            //
            Pestana(this.TabPage18, this.groupBox6, this.textBox14, "Peticiones pendientes",
                "Lista las solicitudes de cancelación pendientes de respuesta de un RFC receptor.");
            Fila(this.groupBox6, 0, this.label32, "RFC Receptor:", this.txtRFCReceptor);
            Boton(this.groupBox6, 1, this.btnConsultPeticiones, "Consultar peticiones");
            //
            // CFDI relacionados
            //
            Pestana(this.TabPage19, this.groupBox15, this.textBox15, "CFDI relacionados",
                "Consulta los CFDI padres e hijos relacionados con un folio fiscal.");
            Fila(this.groupBox15, 0, this.Label30, "RFC Emisor:", this.txtRfcEmisorConsultaCfdiRelacionado);
            Fila(this.groupBox15, 1, this.label34, "Folio fiscal:", this.txtFolioFiscalConsultaCfdiRelacionado);
            Boton(this.groupBox15, 2, this.btnConsultaCfdiRelacionado, "Consultar relacionados");
            //
            // Form1
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(720, 520);
            this.Controls.Add(this.TabControl1);
            this.Controls.Add(this.Panel1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Demo Timbra CFDI";
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.TabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Coloca un control en su contenedor con la posición, el ancho y el texto indicados.
        /// </summary>
        private static void Ubica(Control padre, Control control, int x, int y, int ancho, string texto)
        {
            control.Location = new Point(x, y);
            control.Width = ancho;
            if (texto != null)
                control.Text = texto;
            control.TabIndex = padre.Controls.Count;
            padre.Controls.Add(control);
        }

        /// <summary>
        /// Llena una pestaña con su grupo y el texto que describe la operación.
        /// </summary>
        private static void Pestana(TabPage pagina, GroupBox grupo, TextBox descripcion, string titulo, string texto)
        {
            pagina.Text = titulo;
            pagina.Padding = new Padding(6);
            pagina.Controls.Add(grupo);
            grupo.Dock = DockStyle.Fill;
            grupo.Text = titulo;
            descripcion.Multiline = true;
            descripcion.ReadOnly = true;
            Ubica(grupo, descripcion, 15, 22, 670, texto);
            descripcion.Height = 40;
        }

        /// <summary>
        /// Coloca en la fila indicada una etiqueta y, si se da, el campo que describe.
        /// </summary>
        private static void Fila(GroupBox grupo, int fila, Label etiqueta, string texto, Control campo)
        {
            int y = 75 + fila * 30;
            Ubica(grupo, etiqueta, 15, y + 3, campo == null ? 500 : 180, texto);
            if (campo != null)
                Ubica(grupo, campo, 200, y, 320, null);
        }

        /// <summary>
        /// Coloca el botón de la operación debajo de sus campos.
        /// </summary>
        private static void Boton(GroupBox grupo, int fila, Button boton, string texto)
        {
            Ubica(grupo, boton, 200, 75 + fila * 30 + 5, 200, texto);
            boton.Height = 28;
        }
    }
}
