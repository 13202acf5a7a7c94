/*
 * Wraps each control of the form's query, cancellation and lookup panels in a property backed by
 * an underscore-prefixed field of the same partial class, so reads and writes of a control can go
 * through one accessor. Every setter carries MethodImplOptions.Synchronized, so an assignment runs
 * while holding the lock on the form instance; getters read the field without locking. For the one
 * check box and the seven buttons, the setter also moves the CheckedChanged or Click subscription
 * from the previous control to the new one, which connects user actions to the form's handler
 * methods. Assigning a backing field directly bypasses this wiring.
 */
namespace DemoTimbraCFDI;

using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Zalrolor.TimbraCFDI;

public partial class Form1 : Form
{
    /// <summary>
    /// Private and non-virtual, so no subclass can replace this setter, which keeps the
    /// CheckedChanged subscription in step with whichever check box is current.
    /// </summary>
    private CheckBox chkConsultaExterno
    {
        get
        {
            return this._chkConsultaExterno;
        }

        // Synchronized locks on the form instance for the whole setter, so two threads assigning
        // at once cannot interleave the detach, store and attach steps; the getter above takes no
        // lock and may see either value.
        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // A fresh delegate is built on every call, yet the -= below still removes the earlier
            // subscription, because delegates compare equal when their target and method match.
            EventHandler value_CheckedChanged = this.chkConsultaExterno_CheckedChanged;
            // On the first assignment the field is still null, so this check skips the detach that
            // would otherwise throw a NullReferenceException.
            if (this._chkConsultaExterno != null)
            {
                // Detaching before attaching keeps exactly one subscription when the same check
                // box is assigned twice: one removal and one addition, instead of two handlers
                // firing on each change.
                this._chkConsultaExterno.CheckedChanged -= value_CheckedChanged;
            }
            this._chkConsultaExterno = value;
            // When value is null nothing is attached, so the old check box stays detached and no
            // longer reaches chkConsultaExterno_CheckedChanged.
            if (this._chkConsultaExterno != null)
            {
                this._chkConsultaExterno.CheckedChanged += value_CheckedChanged;
            }
        }
    }

    /// <summary>
    /// Plain wrappers like this one only store the reference; the setter still locks the form
    /// instance even though a single field write happens inside it.
    /// </summary>
    internal virtual Label Label11
    {
        get
        {
            return this._Label11;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label11 = value;
        }
    }

    internal virtual Label Label13
    {
        get
        {
            return this._Label13;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label13 = value;
        }
    }

    internal virtual Label Label14
    {
        get
        {
            return this._Label14;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label14 = value;
        }
    }

    /// <summary>
    /// Private wrappers such as this one are reachable only inside Form1, while the internal
    /// virtual ones can be read, replaced or overridden from elsewhere in the assembly.
    /// </summary>
    private TextBox textBox13
    {
        get
        {
            return this._textBox13;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._textBox13 = value;
        }
    }

    /// <summary>
    /// This text box and the next share their ConsultaEstatus suffix with btnConsultaEstatusSat,
    /// whose Click subscription is managed further down.
    /// </summary>
    internal virtual TextBox txtrfcEmisorConsultaEstatus
    {
        get
        {
            return this._txtrfcEmisorConsultaEstatus;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtrfcEmisorConsultaEstatus = value;
        }
    }

    internal virtual TextBox txtfolioUUIDConsultaEstatus
    {
        get
        {
            return this._txtfolioUUIDConsultaEstatus;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtfolioUUIDConsultaEstatus = value;
        }
    }

    /// <summary>
    /// Internal virtual: a derived form that overrides this setter without calling the base version
    /// would store its button but never subscribe btnConsultaEstatusSat_Click to its Click event.
    /// </summary>
    internal virtual Button btnConsultaEstatusSat
    {
        get
        {
            return this._btnConsultaEstatusSat;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Same detach-then-attach sequence as the check box, so swapping in another button
            // moves the single Click subscription and the old button stops triggering
            // btnConsultaEstatusSat_Click.
            EventHandler value_Click = this.btnConsultaEstatusSat_Click;
            if (this._btnConsultaEstatusSat != null)
            {
                this._btnConsultaEstatusSat.Click -= value_Click;
            }
            this._btnConsultaEstatusSat = value;
            if (this._btnConsultaEstatusSat != null)
            {
                this._btnConsultaEstatusSat.Click += value_Click;
            }
        }
    }

    /// <summary>
    /// Group boxes are only stored here; the setter neither reparents nor moves the controls they
    /// contain.
    /// </summary>
    internal virtual GroupBox groupBox12
    {
        get
        {
            return this._groupBox12;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._groupBox12 = value;
        }
    }

    /// <summary>
    /// Shares the Retencion suffix with the cancellation fields that follow and with
    /// btnCancelaRetencion.
    /// </summary>
    internal virtual TextBox txtUUIDSustitucionRetencion
    {
        get
        {
            return this._txtUUIDSustitucionRetencion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtUUIDSustitucionRetencion = value;
        }
    }

    /// <summary>
    /// Only the combo box reference is stored; its item list and current selection are left as they
    /// are by this setter.
    /// </summary>
    private ComboBox cmbMotivoRetencion
    {
        get
        {
            return this._cmbMotivoRetencion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._cmbMotivoRetencion = value;
        }
    }

    internal virtual Label Label15
    {
        get
        {
            return this._Label15;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label15 = value;
        }
    }

    internal virtual Label Label16
    {
        get
        {
            return this._Label16;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label16 = value;
        }
    }

    internal virtual Label Label21
    {
        get
        {
            return this._Label21;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label21 = value;
        }
    }

    internal virtual Label Label22
    {
        get
        {
            return this._Label22;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label22 = value;
        }
    }

    private TextBox textBox9
    {
        get
        {
            return this._textBox9;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._textBox9 = value;
        }
    }

    /// <summary>
    /// This text box and txtfolioUUIDCancelaRetencion share their naming with btnCancelaRetencion,
    /// whose Click subscription is kept by the setter below.
    /// </summary>
    internal virtual TextBox txtrfcEmisorCancelaRetencion
    {
        get
        {
            return this._txtrfcEmisorCancelaRetencion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtrfcEmisorCancelaRetencion = value;
        }
    }

    internal virtual TextBox txtfolioUUIDCancelaRetencion
    {
        get
        {
            return this._txtfolioUUIDCancelaRetencion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtfolioUUIDCancelaRetencion = value;
        }
    }

    /// <summary>
    /// Like the other event-wired button wrappers, this setter is the only place in this code where
    /// btnCancelaRetencion_Click is attached to a button.
    /// </summary>
    internal virtual Button btnCancelaRetencion
    {
        get
        {
            return this._btnCancelaRetencion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Worked case: assigning button A, then B, then A again ends with only A subscribed,
            // once; B lost its subscription when A replaced it.
            EventHandler value_Click = this.btnCancelaRetencion_Click;
            if (this._btnCancelaRetencion != null)
            {
                this._btnCancelaRetencion.Click -= value_Click;
            }
            this._btnCancelaRetencion = value;
            if (this._btnCancelaRetencion != null)
            {
                this._btnCancelaRetencion.Click += value_Click;
            }
        }
    }

    /// <summary>
    /// Stored as is; nothing here changes which controls sit inside the group box.
    /// </summary>
    internal virtual GroupBox groupBox17
    {
        get
        {
            return this._groupBox17;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._groupBox17 = value;
        }
    }

    internal virtual Label label26
    {
        get
        {
            return this._label26;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._label26 = value;
        }
    }

    internal virtual Label label25
    {
        get
        {
            return this._label25;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._label25 = value;
        }
    }

    internal virtual Label Label33
    {
        get
        {
            return this._Label33;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label33 = value;
        }
    }

    private TextBox textBox12
    {
        get
        {
            return this._textBox12;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._textBox12 = value;
        }
    }

    /// <summary>
    /// Private and without event wiring, so changing this combo box's selection calls no handler
    /// through this property.
    /// </summary>
    private ComboBox cmbAccion
    {
        get
        {
            return this._cmbAccion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._cmbAccion = value;
        }
    }

    /// <summary>
    /// Belongs by name to the AceptaRechaza group with the next text box and btnAceptaRechazaCFDI.
    /// </summary>
    internal virtual TextBox txtRfcReceptorAceptaRechazaCfdi
    {
        get
        {
            return this._txtRfcReceptorAceptaRechazaCfdi;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtRfcReceptorAceptaRechazaCfdi = value;
        }
    }

    internal virtual TextBox txtFolioFiscalAceptaRechazaCfdi
    {
        get
        {
            return this._txtFolioFiscalAceptaRechazaCfdi;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtFolioFiscalAceptaRechazaCfdi = value;
        }
    }

    /// <summary>
    /// Virtual setter; an override that skips the base body leaves btnAceptaRechazaCFDI_Click
    /// unsubscribed.
    /// </summary>
    internal virtual Button btnAceptaRechazaCFDI
    {
        get
        {
            return this._btnAceptaRechazaCFDI;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Captured once per call so the same delegate value is used for both the removal from
            // the old button and the addition to the new one.
            EventHandler value_Click = this.btnAceptaRechazaCFDI_Click;
            if (this._btnAceptaRechazaCFDI != null)
            {
                this._btnAceptaRechazaCFDI.Click -= value_Click;
            }
            this._btnAceptaRechazaCFDI = value;
            if (this._btnAceptaRechazaCFDI != null)
            {
                this._btnAceptaRechazaCFDI.Click += value_Click;
            }
        }
    }

    internal virtual GroupBox groupBox9
    {
        get
        {
            return this._groupBox9;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._groupBox9 = value;
        }
    }

    internal virtual Label Label27
    {
        get
        {
            return this._Label27;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label27 = value;
        }
    }

    internal virtual Label Label28
    {
        get
        {
            return this._Label28;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label28 = value;
        }
    }

    private TextBox textBox10
    {
        get
        {
            return this._textBox10;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._textBox10 = value;
        }
    }

    /// <summary>
    /// This text box and txtFolioFiscalConsultaRetencion share their ConsultaRetencion naming with
    /// btnObtieneRetencion below.
    /// </summary>
    internal virtual TextBox txtRfcEmisorConsultaRetencion
    {
        get
        {
            return this._txtRfcEmisorConsultaRetencion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtRfcEmisorConsultaRetencion = value;
        }
    }

    internal virtual TextBox txtFolioFiscalConsultaRetencion
    {
        get
        {
            return this._txtFolioFiscalConsultaRetencion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtFolioFiscalConsultaRetencion = value;
        }
    }

    internal virtual Button btnObtieneRetencion
    {
        get
        {
            return this._btnObtieneRetencion;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Null checks on both sides mean assigning null simply detaches the current button,
            // and a later non-null assignment reattaches btnObtieneRetencion_Click.
            EventHandler value_Click = this.btnObtieneRetencion_Click;
            if (this._btnObtieneRetencion != null)
            {
                this._btnObtieneRetencion.Click -= value_Click;
            }
            this._btnObtieneRetencion = value;
            if (this._btnObtieneRetencion != null)
            {
                this._btnObtieneRetencion.Click += value_Click;
            }
        }
    }

    /// <summary>
    /// Private, unlike most group boxes here, so only Form1 can swap it.
    /// </summary>
    private GroupBox groupBox7
    {
        get
        {
            return this._groupBox7;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._groupBox7 = value;
        }
    }

    internal virtual Label Label29
    {
        get
        {
            return this._Label29;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label29 = value;
        }
    }

    private TextBox textBox11
    {
        get
        {
            return this._textBox11;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._textBox11 = value;
        }
    }

    /// <summary>
    /// Private, so only code inside Form1 can read or replace this text box.
    /// </summary>
    private TextBox txtRFCTimbresDisp
    {
        get
        {
            return this._txtRFCTimbresDisp;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtRFCTimbresDisp = value;
        }
    }

    /// <summary>
    /// Private and non-virtual, so no derived form can bypass the Click wiring this setter
    /// performs.
    /// </summary>
    private Button btnObtieneTimbresDisponibles
    {
        get
        {
            return this._btnObtieneTimbresDisponibles;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Reassigning the same button runs one removal and one addition, so
            // btnObtieneTimbresDisponibles_Click still fires once per click.
            EventHandler value_Click = this.btnObtieneTimbresDisponibles_Click;
            if (this._btnObtieneTimbresDisponibles != null)
            {
                this._btnObtieneTimbresDisponibles.Click -= value_Click;
            }
            this._btnObtieneTimbresDisponibles = value;
            if (this._btnObtieneTimbresDisponibles != null)
            {
                this._btnObtieneTimbresDisponibles.Click += value_Click;
            }
        }
    }

    private GroupBox groupBox6
    {
        get
        {
            return this._groupBox6;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._groupBox6 = value;
        }
    }

    internal virtual Label label32
    {
        get
        {
            return this._label32;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._label32 = value;
        }
    }

    private TextBox textBox14
    {
        get
        {
            return this._textBox14;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._textBox14 = value;
        }
    }

    /// <summary>
    /// Private text box grouped by name with btnConsultPeticiones rather than with the Receptor
    /// field of the AceptaRechaza group.
    /// </summary>
    private TextBox txtRFCReceptor
    {
        get
        {
            return this._txtRFCReceptor;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtRFCReceptor = value;
        }
    }

    /// <summary>
    /// Private like the timbres button, so the detach-and-attach steps below cannot be overridden.
    /// </summary>
    private Button btnConsultPeticiones
    {
        get
        {
            return this._btnConsultPeticiones;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // If the old field already holds the button being assigned, the handler is removed and
            // added back, leaving a single subscription.
            EventHandler value_Click = this.btnConsultPeticiones_Click;
            if (this._btnConsultPeticiones != null)
            {
                this._btnConsultPeticiones.Click -= value_Click;
            }
            this._btnConsultPeticiones = value;
            if (this._btnConsultPeticiones != null)
            {
                this._btnConsultPeticiones.Click += value_Click;
            }
        }
    }

    internal virtual GroupBox groupBox15
    {
        get
        {
            return this._groupBox15;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._groupBox15 = value;
        }
    }

    internal virtual Label Label30
    {
        get
        {
            return this._Label30;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label30 = value;
        }
    }

    internal virtual Label label34
    {
        get
        {
            return this._label34;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._label34 = value;
        }
    }

    private TextBox textBox15
    {
        get
        {
            return this._textBox15;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._textBox15 = value;
        }
    }

    /// <summary>
    /// This text box and txtFolioFiscalConsultaCfdiRelacionado share their naming with
    /// btnConsultaCfdiRelacionado below.
    /// </summary>
    internal virtual TextBox txtRfcEmisorConsultaCfdiRelacionado
    {
        get
        {
            return this._txtRfcEmisorConsultaCfdiRelacionado;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtRfcEmisorConsultaCfdiRelacionado = value;
        }
    }

    internal virtual TextBox txtFolioFiscalConsultaCfdiRelacionado
    {
        get
        {
            return this._txtFolioFiscalConsultaCfdiRelacionado;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._txtFolioFiscalConsultaCfdiRelacionado = value;
        }
    }

    /// <summary>
    /// Internal virtual, so a derived form can override it; the Click wiring only happens when this
    /// base setter runs.
    /// </summary>
    internal virtual Button btnConsultaCfdiRelacionado
    {
        get
        {
            return this._btnConsultaCfdiRelacionado;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            // Same order as the other buttons: unsubscribe the old control, store the new one,
            // then subscribe it, so an exception cannot leave two buttons subscribed at once.
            EventHandler value_Click = this.btnConsultaCfdiRelacionado_Click;
            if (this._btnConsultaCfdiRelacionado != null)
            {
                this._btnConsultaCfdiRelacionado.Click -= value_Click;
            }
            this._btnConsultaCfdiRelacionado = value;
            if (this._btnConsultaCfdiRelacionado != null)
            {
                this._btnConsultaCfdiRelacionado.Click += value_Click;
            }
        }
    }

    internal virtual Label Label19
    {
        get
        {
            return this._Label19;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label19 = value;
        }
    }

    internal virtual Label Label20
    {
        get
        {
            return this._Label20;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label20 = value;
        }
    }

    internal virtual Label Label31
    {
        get
        {
            return this._Label31;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._Label31 = value;
        }
    }

    /// <summary>
    /// Last of the plain wrappers; replacing the picture box only swaps the reference, without
    /// disposing the previous control or carrying over its image.
    /// </summary>
    internal virtual PictureBox PictureBox1
    {
        get
        {
            return this._PictureBox1;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            this._PictureBox1 = value;
        }
    }
}
