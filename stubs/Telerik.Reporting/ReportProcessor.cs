// Stand-in for Telerik Reporting's processing engine (commercial, not available here). Its
// renderer writes a one-page PDF with the report's parameters and the public properties of its
// data source as text lines; printing draws the same lines through System.Drawing's PrintDocument
// on the printer named in the PrinterSettings (here a queue of the private CUPS that
// scripts/database.sh starts) and fails as printing to a missing printer does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Telerik.Reporting.Processing
{
    public class RenderingResult
    {
        public byte[] DocumentBytes { get; set; }

        public string MimeType { get; set; }
    }

    public class ReportProcessor
    {
        /// <summary>
        /// Líneas de 11 puntos que caben en la página carta entre los márgenes.
        /// </summary>
        private const int LineasPorPagina = 65;

        /// <summary>
        /// Genera el reporte en el formato pedido; solo "PDF" existe en el sustituto.
        /// </summary>
        public RenderingResult RenderReport(string format, ReportSource reportSource, Hashtable deviceInfo)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Formato de reporte no disponible: " + format);
            }

            return new RenderingResult { DocumentBytes = EscribePdf(Lineas(((InstanceReportSource)reportSource).ReportDocument)), MimeType = "application/pdf" };
        }

        /// <summary>
        /// Imprime en la impresora de printerSettings las líneas que RenderReport escribe en el PDF,
        /// con el nombre del reporte como nombre del documento; falla si la impresora no existe.
        /// </summary>
        public void PrintReport(ReportSource reportSource, PrinterSettings printerSettings)
        {
            if (!printerSettings.IsValid)
            {
                throw new InvalidPrinterException(printerSettings);
            }
            Report reporte = ((InstanceReportSource)reportSource).ReportDocument;
            List<string> lineas = Lineas(reporte);
            using (PrintDocument documento = new PrintDocument())
            using (Font letra = new Font("Helvetica", 9))
            {
                documento.PrinterSettings = printerSettings;
                documento.DocumentName = reporte.GetType().Name;
                documento.PrintPage += (sender, e) =>
                {
                    PonTitulo(printerSettings, documento.DocumentName);
                    e.Graphics.PageUnit = GraphicsUnit.Point;
                    for (int i = 0; i < lineas.Count && i < LineasPorPagina; i++)
                    {
                        e.Graphics.DrawString(lineas[i], letra, Brushes.Black, 40, 31 + 11 * i);
                    }
                };
                documento.Print();
            }
        }

        /// <summary>
        /// La impresión de Mono en Unix guarda DocumentName en una copia de su registro del trabajo
        /// y CUPS lo recibe como "Untitled"; esto lo pone en el registro mismo (en .NET no hay tal
        /// registro y no hace nada).
        /// </summary>
        private static void PonTitulo(PrinterSettings impresora, string titulo)
        {
            Type servicios = typeof(PrintDocument).Assembly.GetType("System.Drawing.Printing.PrintingServicesUnix");
            FieldInfo campo = servicios == null ? null : servicios.GetField("doc_info", BindingFlags.NonPublic | BindingFlags.Static);
            Hashtable trabajos = campo == null ? null : campo.GetValue(null) as Hashtable;
            if (trabajos == null)
            {
                return;
            }
            foreach (object trabajo in trabajos.Values)
            {
                if (trabajo.GetType().GetField("settings").GetValue(trabajo) == impresora)
                {
                    trabajo.GetType().GetField("title").SetValue(trabajo, titulo);
                }
            }
        }

        /// <summary>
        /// El nombre del reporte, sus parámetros y los datos, una línea cada uno.
        /// </summary>
        private static List<string> Lineas(Report reporte)
        {
            List<string> lineas = new List<string>();
            lineas.Add(reporte.GetType().Name);
            foreach (ReportParameter parametro in reporte.ReportParameters)
            {
                lineas.Add(parametro.Name + ": " + Convert.ToString(parametro.Value, CultureInfo.InvariantCulture));
            }
            if (reporte.DataSource != null)
            {
                AgregaDatos(lineas, reporte.DataSource, reporte.DataSource.GetType().Assembly, "", 0);
            }
            return lineas;
        }

        /// <summary>
        /// Agrega una línea por propiedad pública con valor de los datos y baja a los objetos y
        /// listas anidados del mismo modelo de datos, hasta llenar la página.
        /// </summary>
        private static void AgregaDatos(List<string> lineas, object datos, Assembly modelo, string sangria, int nivel)
        {
            if (nivel > 5)
            {
                return;
            }
            foreach (PropertyInfo propiedad in datos.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (propiedad.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                object valor = propiedad.GetValue(datos, null);
                if (valor == null || lineas.Count >= LineasPorPagina)
                {
                    continue;
                }
                if (EsSimple(valor))
                {
                    lineas.Add(sangria + propiedad.Name + ": " + Convert.ToString(valor, CultureInfo.InvariantCulture));
                }
                else if (valor is IEnumerable)
                {
                    foreach (object elemento in (IEnumerable)valor)
                    {
                        if (elemento != null && elemento.GetType().Assembly == modelo && lineas.Count < LineasPorPagina)
                        {
                            lineas.Add(sangria + propiedad.Name);
                            AgregaDatos(lineas, elemento, modelo, sangria + "    ", nivel + 1);
                        }
                    }
                }
                else if (valor.GetType().Assembly == modelo)
                {
                    lineas.Add(sangria + propiedad.Name);
                    AgregaDatos(lineas, valor, modelo, sangria + "    ", nivel + 1);
                }
            }
        }

        private static bool EsSimple(object valor)
        {
            return valor is string || valor is DateTime || valor is decimal || valor.GetType().IsPrimitive || valor.GetType().IsEnum;
        }

        /// <summary>
        /// PDF 1.4 de una página carta con las líneas en Helvetica de 9 puntos (WinAnsiEncoding).
        /// </summary>
        private static byte[] EscribePdf(List<string> lineas)
        {
            Encoding ansi = Encoding.GetEncoding(1252);
            StringBuilder texto = new StringBuilder("BT /F1 9 Tf 11 TL 40 752 Td\n");
            for (int i = 0; i < lineas.Count && i < LineasPorPagina; i++)
            {
                texto.Append('(').Append(lineas[i].Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ")).Append(") Tj T*\n");
            }
            texto.Append("ET");
            byte[] contenido = ansi.GetBytes(texto.ToString());

            string[] objetos =
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                null
            };

            using (MemoryStream pdf = new MemoryStream())
            {
                long[] posiciones = new long[objetos.Length];
                Escribe(pdf, ansi, "%PDF-1.4\n");
                for (int i = 0; i < objetos.Length; i++)
                {
                    posiciones[i] = pdf.Position;
                    if (objetos[i] != null)
                    {
                        Escribe(pdf, ansi, (i + 1) + " 0 obj\n" + objetos[i] + "\nendobj\n");
                    }
                    else
                    {
                        Escribe(pdf, ansi, (i + 1) + " 0 obj\n<< /Length " + contenido.Length + " >>\nstream\n");
                        pdf.Write(contenido, 0, contenido.Length);
                        Escribe(pdf, ansi, "\nendstream\nendobj\n");
                    }
                }
                long xref = pdf.Position;
                StringBuilder tabla = new StringBuilder("xref\n0 " + (objetos.Length + 1) + "\n0000000000 65535 f \n");
                foreach (long posicion in posiciones)
                {
                    tabla.Append(posicion.ToString("D10")).Append(" 00000 n \n");
                }
                tabla.Append("trailer\n<< /Size " + (objetos.Length + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                Escribe(pdf, ansi, tabla.ToString());
                return pdf.ToArray();
            }
        }

        private static void Escribe(Stream destino, Encoding codificacion, string texto)
        {
            byte[] bytes = codificacion.GetBytes(texto);
            destino.Write(bytes, 0, bytes.Length);
        }
    }
}
