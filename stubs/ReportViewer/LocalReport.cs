// Stand-in for Microsoft.Reporting.WebForms (ReportViewer, local processing): a plain renderer. It does not
// lay out the RDL's report items: it renders the report's title, its parameters and the rows of each data
// source bound to it into a file of the asked format (PDF: a text PDF; Word and Excel: an HTML document that
// both open; IMAGE/TIFF: one text image per page; HTML for the web control).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Microsoft.Reporting.WebForms
{
    public enum Severity { Error, Warning }

    public enum PageCountMode { Estimate, Actual }

    public enum ZoomMode { Percent, PageWidth, FullPage }

    public enum ProcessingMode { Local, Remote }

    public enum InteractivityPostBackMode { AlwaysSynchronous, SynchronousOnDrillthrough, AlwaysAsynchronous }

    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public sealed class Warning
    {
        internal Warning(Severity severity, string message, string objectName, string objectType)
        {
            Severity = severity;
            Message = message;
            ObjectName = objectName;
            ObjectType = objectType;
        }

        public Severity Severity { get; private set; }
        public string Message { get; private set; }
        public string ObjectName { get; private set; }
        public string ObjectType { get; private set; }
    }

    public sealed class ReportDataSource
    {
        public ReportDataSource(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    public sealed class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public sealed class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; set; }
        public List<string> Values { get; private set; }
    }

    /// <summary>An output format; m_isVisible is the flag that callers switch on for hidden formats.</summary>
    public sealed class RenderingExtension
    {
        private bool m_isVisible;

        internal RenderingExtension(string name, bool visible)
        {
            Name = name;
            m_isVisible = visible;
        }

        public string Name { get; private set; }
        public bool Visible { get { return m_isVisible; } }
    }

    public sealed class ReportPageSettings
    {
        internal ReportPageSettings(PaperSize paperSize, Margins margins, bool isLandscape)
        {
            PaperSize = paperSize;
            Margins = margins;
            IsLandscape = isLandscape;
        }

        public PaperSize PaperSize { get; private set; }
        public Margins Margins { get; private set; }
        public bool IsLandscape { get; private set; }
    }

    public sealed class LocalReport : IDisposable
    {
        private readonly ReportDataSourceCollection m_dataSources = new ReportDataSourceCollection();
        private readonly Dictionary<string, ReportParameter> m_parameters = new Dictionary<string, ReportParameter>();
        private readonly RenderingExtension[] m_extensions =
        {
            new RenderingExtension("Excel", true), new RenderingExtension("PDF", true),
            new RenderingExtension("Word", true), new RenderingExtension("IMAGE", false)
        };

        public string ReportPath { get; set; }
        public string DisplayName { get; set; }
        public bool EnableHyperlinks { get; set; }
        public bool EnableExternalImages { get; set; }
        public bool ShowDetailedSubreportMessages { get; set; }

        public ReportDataSourceCollection DataSources
        {
            get { return m_dataSources; }
        }

        /// <summary>True once a definition file is set and exists.</summary>
        public bool IsReadyForRendering
        {
            get { return !string.IsNullOrEmpty(ReportPath) && File.Exists(ReportPath); }
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                // Any name is stored, even one the definition does not declare, whereas
                // ReportViewer rejects a parameter that the report does not define with an
                // exception.
                m_parameters[parameter.Name] = parameter;
            }
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        public RenderingExtension[] ListRenderingExtensions()
        {
            return m_extensions;
        }

        /// <summary>
        /// This is empty in this stub; ReportViewer's LocalReport applies this permission set to
        /// the sandboxed app domain in which report expressions run.
        /// </summary>
        public void SetBasePermissionsForSandboxAppDomain(System.Security.PermissionSet permissions)
        {
        }

        /// <summary>
        /// This is also empty here, whereas the library grants full trust in that sandbox to the
        /// named assembly.
        /// </summary>
        public void AddFullTrustModuleInSandboxAppDomain(System.Security.Policy.StrongName assemblyName)
        {
        }

        public ReportPageSettings GetDefaultPageSettings()
        {
            // This is always an A4 portrait page with half-inch margins, whatever the definition
            // says; ReportViewer reads the page size and margins from the report definition.
            return new ReportPageSettings(new PaperSize("A4", 827, 1169), new Margins(50, 50, 50, 50), false);
        }

        public void Refresh()
        {
        }

        public void Dispose()
        {
        }

        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding, out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            // deviceInfo is ignored in both Render overloads, while ReportViewer reads settings
            // such as the output format and page range from it.
            List<string> lines = BuildLines(out warnings);
            encoding = null;
            streams = new string[0];
            switch ((format ?? string.Empty).ToUpperInvariant())
            {
                case "PDF":
                    mimeType = "application/pdf";
                    fileNameExtension = "pdf";
                    return TextDocuments.Pdf(lines);
                case "EXCEL":
                    mimeType = "application/vnd.ms-excel";
                    fileNameExtension = "xls";
                    return Encoding.UTF8.GetBytes("<html><body>" + RenderHtml() + "</body></html>");
                case "WORD":
                    mimeType = "application/msword";
                    fileNameExtension = "doc";
                    return Encoding.UTF8.GetBytes("<html><body>" + RenderHtml() + "</body></html>");
                case "IMAGE":
                case "TIFF":
                    mimeType = "image/tiff";
                    fileNameExtension = "tif";
                    return TextDocuments.Image(lines);
                case "HTML":
                    mimeType = "text/html";
                    fileNameExtension = "html";
                    return Encoding.UTF8.GetBytes(RenderHtml());
                default:
                    throw new ArgumentException("The rendering extension '" + format + "' is not supported.", "format");
            }
        }

        /// <summary>Renders each page as an image into a stream that the callback supplies.</summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            string mimeType, encoding, extension;
            string[] streams;
            byte[] page = Render(format, deviceInfo, out mimeType, out encoding, out extension, out streams, out warnings);
            // The callback is called once and gets the whole output, while ReportViewer asks it
            // for one stream per rendered page or resource.
            Stream stream = createStream(DisplayName ?? "page", extension, null, mimeType, true);
            stream.Write(page, 0, page.Length);
        }

        /// <summary>The report as an HTML fragment: title, parameters and one table per data source.</summary>
        internal string RenderHtml()
        {
            Warning[] warnings;
            StringBuilder html = new StringBuilder();
            html.Append("<div class=\"report\"><h1>").Append(Encode(Title)).Append("</h1>");
            if (m_parameters.Count > 0)
            {
                html.Append("<table class=\"parameters\">");
                foreach (ReportParameter parameter in m_parameters.Values)
                {
                    html.Append("<tr><th>").Append(Encode(parameter.Name)).Append("</th><td>")
                        .Append(Encode(string.Join(", ", parameter.Values))).Append("</td></tr>");
                }
                html.Append("</table>");
            }
            foreach (KeyValuePair<string, DataTable> source in Tables(out warnings))
            {
                html.Append("<h2>").Append(Encode(source.Key)).Append("</h2><table border=\"1\"><tr>");
                foreach (DataColumn column in source.Value.Columns)
                {
                    html.Append("<th>").Append(Encode(column.ColumnName)).Append("</th>");
                }
                html.Append("</tr>");
                foreach (DataRow row in source.Value.Rows)
                {
                    html.Append("<tr>");
                    foreach (object item in row.ItemArray)
                    {
                        html.Append("<td>").Append(Encode(Convert.ToString(item))).Append("</td>");
                    }
                    html.Append("</tr>");
                }
                html.Append("</table>");
            }
            return html.Append("</div>").ToString();
        }

        private string Title
        {
            get { return string.IsNullOrEmpty(DisplayName) ? Path.GetFileNameWithoutExtension(ReportPath ?? "Report") : DisplayName; }
        }

        private List<string> BuildLines(out Warning[] warnings)
        {
            List<string> lines = new List<string> { Title, string.Empty };
            foreach (ReportParameter parameter in m_parameters.Values)
            {
                lines.Add(parameter.Name + ": " + string.Join(", ", parameter.Values));
            }
            foreach (KeyValuePair<string, DataTable> source in Tables(out warnings))
            {
                lines.Add(string.Empty);
                lines.Add(source.Key);
                lines.Add(string.Join(" | ", source.Value.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in source.Value.Rows)
                {
                    lines.Add(string.Join(" | ", row.ItemArray.Select(v => Convert.ToString(v))));
                }
            }
            return lines;
        }

        /// <summary>
        /// The data sources that the definition's DataSets name, in its order; a data set with no source bound
        /// gives an error warning, as does a missing definition.
        /// </summary>
        private List<KeyValuePair<string, DataTable>> Tables(out Warning[] warnings)
        {
            if (!IsReadyForRendering)
            {
                throw new InvalidOperationException("The report definition for report '" + Title + "' has not been specified");
            }
            List<Warning> found = new List<Warning>();
            List<KeyValuePair<string, DataTable>> tables = new List<KeyValuePair<string, DataTable>>();
            XDocument definition = XDocument.Load(ReportPath);
            foreach (XElement dataSet in definition.Descendants().Where(e => e.Name.LocalName == "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                ReportDataSource source = m_dataSources.FirstOrDefault(s => s.Name == name);
                if (source == null)
                {
                    // A data set left without a source becomes a warning and the render goes on;
                    // ReportViewer fails the render with an exception carrying this same message.
                    found.Add(new Warning(Severity.Error, "A data source instance has not been supplied for the data source '" + name + "'.", name, "DataSet"));
                    continue;
                }
                tables.Add(new KeyValuePair<string, DataTable>(name, AsTable(source.Value)));
            }
            warnings = found.ToArray();
            return tables;
        }

        private static DataTable AsTable(object value)
        {
            DataTable table = value as DataTable;
            if (table != null)
            {
                return table;
            }
            table = new DataTable();
            System.Collections.IEnumerable items = value as System.Collections.IEnumerable;
            if (items == null)
            {
                return table;
            }
            foreach (object item in items)
            {
                System.Reflection.PropertyInfo[] properties = item.GetType().GetProperties();
                if (table.Columns.Count == 0)
                {
                    foreach (System.Reflection.PropertyInfo property in properties)
                    {
                        table.Columns.Add(property.Name, typeof(string));
                    }
                }
                // Every property becomes a string column, so values lose their types, unlike
                // ReportViewer, which gives its expressions the business objects' property values
                // as they are.
                table.Rows.Add(properties.Select(p => (object)Convert.ToString(p.GetValue(item, null))).ToArray());
            }
            return table;
        }

        private static string Encode(string text)
        {
            return System.Net.WebUtility.HtmlEncode(text ?? string.Empty);
        }
    }
}
