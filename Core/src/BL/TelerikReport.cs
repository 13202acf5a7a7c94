/*
 * Builds a Telerik report from a compiled design DLL chosen by name. It fills the report's
 * standard parameters and sets either an invoice or a withholding document as its data source,
 * then renders the report to PDF or prints it. Design assemblies are cached for the whole process,
 * so repeated reports from the same file reuse one load. Every render method works on the single
 * report instance built in the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using Core.DAL.CFDI.Report;
using System.Drawing.Printing;
using Core.DAL.RETENCIONES.Report;

namespace Core.BL
{
    public class TelerikReport
    {
        private Telerik.Reporting.Report reporte;

        /// <summary>
        /// The cache key is the full path plus the file's last-write time. Replacing a DLL
        /// therefore gives a new key and a fresh load, while the older entries stay in the
        /// dictionary. Keys are compared ignoring case.
        /// </summary>
        private static readonly Dictionary<string, Assembly> ensamblados = new Dictionary<string, Assembly>(StringComparer.OrdinalIgnoreCase);
        private static readonly object bloqueoEnsamblados = new object();

        private static Assembly CargarEnsamblado(string path)
        {
            var clave = Path.GetFullPath(path) + "|" + File.GetLastWriteTimeUtc(path).Ticks;
            // The lock covers lookup and insert together, so two threads asking for the same file
            // cannot both load it.
            lock (bloqueoEnsamblados)
            {
                Assembly ensamblado;
                if (!ensamblados.TryGetValue(clave, out ensamblado))
                {
                    ensamblado = Assembly.Load(File.ReadAllBytes(path));
                    ensamblados[clave] = ensamblado;
                }
                return ensamblado;
            }
        }

        public TelerikReport(string rfc, string idSucursal, string nombreReporte, string rutaDisenos, string rutaLogo, Comprobante comprobante, bool cancelada=false)
        {
            // The trimmed, lowercased name forms both the file name and the type name. For
            // example, " Factura" becomes factura.dll holding type factura.factura. GetType
            // returns null when no such type exists, and the constructor lookup then throws.
            nombreReporte = nombreReporte.Trim();
            var nombreTipo = nombreReporte.ToLower() + "." + nombreReporte.ToLower();
            var path = Path.Combine(rutaDisenos, nombreReporte.ToLower() + ".dll");
            // Loading from bytes rather than from the path leaves the DLL file unlocked; each
            // version of the file is loaded once and then reused.
            var ensamblado = CargarEnsamblado(path);
            var tipoReporte = ensamblado.GetType(nombreTipo);
            var constructorReporte = tipoReporte.GetConstructor(System.Type.EmptyTypes);
            reporte = (Telerik.Reporting.Report)constructorReporte.Invoke(new object[] { });
            // The design must declare the parameters RFC, IDSUCURSAL, RUTALOGO and CANCELACION,
            // because all four are set by name.
            reporte.ReportParameters["RFC"].Value = rfc;
            reporte.ReportParameters["IDSUCURSAL"].Value = idSucursal;
            reporte.ReportParameters["RUTALOGO"].Value = rutaLogo;
            reporte.ReportParameters["CANCELACION"].Value = cancelada;
            reporte.DataSource = comprobante;

        }

        public TelerikReport(string rfc, string idSucursal, string nombreReporte, string rutaDisenos, string rutaLogo, Retenciones retencionesReport, bool cancelada = false)
        {
            nombreReporte = nombreReporte.Trim();
            var nombreTipo = nombreReporte.ToLower() + "." + nombreReporte.ToLower();
            var path = Path.Combine(rutaDisenos, nombreReporte.ToLower() + ".dll");
            // Same loading and parameter setup as the invoice constructor; only the data source
            // type differs.
            var ensamblado = CargarEnsamblado(path);
            var tipoReporte = ensamblado.GetType(nombreTipo);
            var constructorReporte = tipoReporte.GetConstructor(System.Type.EmptyTypes);
            reporte = (Telerik.Reporting.Report)constructorReporte.Invoke(new object[] { });
            reporte.ReportParameters["RFC"].Value = rfc;
            reporte.ReportParameters["IDSUCURSAL"].Value = idSucursal;
            reporte.ReportParameters["RUTALOGO"].Value = rutaLogo;
            reporte.ReportParameters["CANCELACION"].Value = cancelada;
            reporte.DataSource = retencionesReport;

        }

        /// <summary>
        /// Renders to PDF, discards the result and returns the same report object that the
        /// constructor built.
        /// </summary>
        public Telerik.Reporting.Report GetReport()
        {
            var reportProcessor = new ReportProcessor();
            InstanceReportSource instanceReportSource = new InstanceReportSource();
            instanceReportSource.ReportDocument = reporte;
            RenderingResult result = reportProcessor.RenderReport("PDF", instanceReportSource, null);
            return reporte;
        }

        public byte[] GetBytes()
        {
            // The using block disposes the report once the bytes are returned. After that the
            // instance should not be rendered or printed again.
            using (reporte)
            {
                var reportProcessor = new ReportProcessor();
                InstanceReportSource instanceReportSource = new InstanceReportSource();
                instanceReportSource.ReportDocument = reporte;
                RenderingResult result = reportProcessor.RenderReport("PDF", instanceReportSource, null);
                result = reportProcessor.RenderReport("PDF", instanceReportSource, null);
                return result.DocumentBytes;
            }
        }
        
        /// <summary>
        /// Runs a full PDF rendering just to read its MIME type.
        /// </summary>
        public string GetMimeType()
        {
            var reportProcessor = new ReportProcessor();
            InstanceReportSource instanceReportSource = new InstanceReportSource();
            instanceReportSource.ReportDocument = reporte;
            RenderingResult result = reportProcessor.RenderReport("PDF", instanceReportSource, null);
            
            return result.MimeType;
        }

        public void Print(string nombreImpresora)
        {
            var reportProcessor = new ReportProcessor();
            InstanceReportSource instanceReportSource = new InstanceReportSource();
            instanceReportSource.ReportDocument = reporte;
            // Only the printer name is set; every other print setting keeps its default.
            PrinterSettings printerSettings = new PrinterSettings();
            printerSettings.PrinterName = nombreImpresora;
            RenderingResult result = reportProcessor.RenderReport("PDF", instanceReportSource, null);
            reportProcessor.PrintReport(instanceReportSource, printerSettings);
        }
    }
}
