// Stand-in for Telerik Reporting (commercial report engine, not available here): the report
// document, its parameters and the report source that ReportProcessor renders. Report designs
// derive from Report and declare their parameters with ReportParameters.Add.
using System;
using System.Collections.ObjectModel;

namespace Telerik.Reporting
{
    public class Report : IDisposable
    {
        private readonly ReportParameterCollection reportParameters = new ReportParameterCollection();

        public ReportParameterCollection ReportParameters
        {
            get { return reportParameters; }
        }

        public object DataSource { get; set; }

        /// <summary>
        /// El sustituto no tiene recursos que liberar.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class ReportParameter
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportParameterCollection : Collection<ReportParameter>
    {
        /// <summary>
        /// El parámetro con ese nombre, o null si el diseño no lo declara.
        /// </summary>
        public ReportParameter this[string name]
        {
            get
            {
                foreach (ReportParameter parametro in this)
                {
                    if (parametro.Name == name)
                    {
                        return parametro;
                    }
                }
                return null;
            }
        }
    }

    public abstract class ReportSource
    {
    }

    public class InstanceReportSource : ReportSource
    {
        public Report ReportDocument { get; set; }
    }
}
