using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DemoTimbraCFDI;
using Xunit;

namespace Tests.Demo
{
    /// <summary>
    /// What the demo reads: a fresh state folder for the stamping stand-in, and the test certificate
    /// under Application.StartupPath, which under a test host is the host's folder, not the output folder.
    /// </summary>
    public sealed class Entorno : IDisposable
    {
        readonly string datos = Path.Combine(Path.GetTempPath(), "DemoTimbraCFDI-" + Guid.NewGuid().ToString("N")), copia, actual = Environment.CurrentDirectory;

        public Entorno()
        {
            Environment.SetEnvironmentVariable("TIMBRACFDI_DATA", datos);
            // Mono's file dialog reopens the folder it showed last (kept in ~/.mono), often the desktop,
            // and stops at a missing one: the desktop is a folder of this run.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Directory.CreateDirectory(datos).FullName);
            string origen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ArchivosPrueba"), destino = Path.Combine(Application.StartupPath, "ArchivosPrueba");
            if (Directory.Exists(destino))
                return;
            copia = destino;
            foreach (string archivo in Directory.GetFiles(origen, "*", SearchOption.AllDirectories))
            {
                string nuevo = destino + archivo.Substring(origen.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(nuevo));
                File.Copy(archivo, nuevo);
            }
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = actual;
            if (copia != null)
                Directory.Delete(copia, true);
            if (Directory.Exists(datos))
                Directory.Delete(datos, true);
        }
    }

    [CollectionDefinition("Demo", DisableParallelization = true)]
    public class ColeccionDemo : ICollectionFixture<Entorno> { }

    /// <summary>
    /// Runs Form1 shown in its own UI thread. A WinForms timer closes each message box (recording its
    /// text) and answers the open-file dialog with the given file, so no handler waits for a user.
    /// </summary>
    static class Ventana
    {
        const BindingFlags Miembros = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static List<string> Corre(Action<Form1> accion, string archivo = null)
        {
            var mensajes = new List<string>();
            Exception error = null;
            // The handlers' C:\ and C:/ folders are relative here: each run saves into a folder not made yet.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Environment.GetEnvironmentVariable("TIMBRACFDI_DATA"), Guid.NewGuid().ToString("N"))).FullName;
            var hilo = new Thread(() =>
            {
                try
                {
                    using (var form = new Form1())
                    using (var reloj = new System.Windows.Forms.Timer { Interval = 50 })
                    {
                        reloj.Tick += (s, e) => Atiende(form, mensajes, archivo);
                        form.Show();
                        Application.DoEvents();
                        reloj.Start();
                        accion(form);
                        reloj.Stop();
                        form.Close();
                    }
                }
                catch (Exception ex) { error = ex; }
            });
            hilo.IsBackground = true;
            hilo.SetApartmentState(ApartmentState.STA);
            hilo.Start();
            if (!hilo.Join(TimeSpan.FromSeconds(90)))
                throw new TimeoutException("Form1 no terminó; mensajes: " + string.Join(" | ", mensajes));
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
            return mensajes;
        }

        static void Atiende(Form1 form, List<string> mensajes, string archivo)
        {
            foreach (Form otra in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
            {
                FieldInfo texto = otra.GetType().GetField("msgbox_text", Miembros);
                if (texto != null)
                {
                    mensajes.Add((string)texto.GetValue(otra));
                    otra.Close();
                }
                else if (otra.Tag == null)
                {
                    // The open-file dialog: type the file name and press Open, after this tick returns.
                    otra.Tag = "atendida";
                    Control[] controles = Todos(otra).ToArray();
                    controles.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = archivo;
                    Button abrir = controles.OfType<Button>().First(b => b.Text == "Open");
                    otra.BeginInvoke(new Action(abrir.PerformClick));
                }
            }
        }

        static IEnumerable<Control> Todos(Control padre)
        {
            return padre.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Todos(c)));
        }

        public static T Control<T>(this Form1 form, string nombre)
        {
            return (T)typeof(Form1).GetProperty(nombre, Miembros).GetValue(form);
        }

        public static void Escribe(this Form1 form, string nombre, string texto)
        {
            var control = form.Control<Control>(nombre);
            if (control is ComboBox combo)
                combo.SelectedItem = texto;
            else
                control.Text = texto;
        }

        public static void Marca(this Form1 form, string nombre, bool marcada)
        {
            form.Control<CheckBox>(nombre).Checked = marcada;
        }

        /// <summary>Brings the button's tab to front by its whole label and clicks it, as a user would.</summary>
        public static void Clic(this Form1 form, string boton)
        {
            var control = form.Control<Button>(boton);
            Control pagina = control;
            while (!(pagina is TabPage))
                pagina = pagina.Parent;
            var pestanas = form.Control<TabControl>("TabControl1");
            pestanas.SelectedTab = (TabPage)pagina;
            Application.DoEvents();
            if (!control.CanSelect || pestanas.GetTabRect(pestanas.SelectedIndex).Width < TextRenderer.MeasureText(pagina.Text, pestanas.Font).Width)
                throw new InvalidOperationException(boton + " no se puede pulsar");
            control.PerformClick();
        }

        public static void AsignaTimbres(this Form1 form, string rfc, string timbres)
        {
            form.Escribe("txtRfcEmisorAsignaTimbresEmisor", rfc);
            form.Escribe("txtNoTimbresAsignaTimbresEmisor", timbres);
            form.Clic("btnAsignaTimbresEmisor");
        }

        /// <summary>Stamps with the given button and returns the UUID of the XML file the handler saved.</summary>
        public static string Timbra(this Form1 form, string boton, string archivoGuardado)
        {
            form.AsignaTimbres("IIA040805DZ4", "2");
            File.Delete(archivoGuardado);
            form.Clic(boton);
            return Uuid(File.ReadAllText(archivoGuardado));
        }

        /// <summary>
        /// Checks that the document's Sello verifies with its Certificado over its original string (every
        /// attribute value in document order, leaving out the seal, the certificate and the tax stamp)
        /// and returns its NoCertificado.
        /// </summary>
        public static string Sello(string xml)
        {
            XElement raiz = XElement.Parse(xml);
            var valores = raiz.DescendantsAndSelf().Where(e => e.Name.LocalName != "TimbreFiscalDigital").SelectMany(e => e.Attributes())
                .Where(a => !a.IsNamespaceDeclaration && a.Name.Namespace == XNamespace.None && !(a.Parent == raiz && (a.Name == "Sello" || a.Name == "Certificado")))
                .Select(a => Regex.Replace(a.Value.Trim(), @"\s+", " "));
            var cer = new X509Certificate2(Convert.FromBase64String((string)raiz.Attribute("Certificado")));
            Assert.True(cer.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes("||" + string.Join("|", valores) + "||"),
                Convert.FromBase64String((string)raiz.Attribute("Sello")), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            return (string)raiz.Attribute("NoCertificado");
        }

        public static string Uuid(string xml)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xml);
            return ((XmlElement)doc.GetElementsByTagName("TimbreFiscalDigital", "http://www.sat.gob.mx/TimbreFiscalDigital")[0]).GetAttribute("UUID");
        }
    }
}
