// Stand-in for CrystalDecisions.CrystalReports.Engine (Crystal Reports): a plain report document. A report file
// of this stand-in is XML:
//   <Report Name="" Title="" Subject="">
//     <Parameter Name="@ToDate" Kind="DateTimeParameter" />   <Formula Name="">text</Formula>
//     <Text Name="">text</Text>   <Table Name="">(a DataTable written with its schema)</Table>
//     <Subreport Name=""><Report>...</Report></Subreport>
//   </Report>
// Load reads one; export as CrystalReport writes it back with its data and parameter values; the other export
// formats render the title, the parameters and the tables' rows (PDF: text pages; Word/RTF: RTF; Excel: an HTML
// table; HTML40: a page in a folder named after the report file; Xml; CSV; Text).
// PrintToPrinter prints the Text rendering on the named printer (System.Drawing.Printing); no printer, no print.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class SummaryInfo
    {
        public string ReportTitle { get; set; }
        public string ReportSubject { get; set; }
    }

    public class FormulaFieldDefinition
    {
        public string Name { get; internal set; }
        public string Text { get; set; }
    }

    public class ParameterFieldDefinition
    {
        internal ParameterValues CurrentValues = new ParameterValues();

        public string Name { get; internal set; }
        public ParameterValueKind ParameterValueKind { get; internal set; }
        public bool EnableNullValue { get; set; }

        public void ApplyCurrentValues(ParameterValues values)
        {
            CurrentValues = new ParameterValues();
            CurrentValues.AddRange(values);
        }

        /// <summary>The value shown for the parameter: the last discrete value applied.</summary>
        internal string Display
        {
            get
            {
                ParameterDiscreteValue value = CurrentValues.OfType<ParameterDiscreteValue>().LastOrDefault();
                return value == null ? string.Empty : Convert.ToString(value.Value);
            }
        }
    }

    public class FormulaFieldDefinitions : List<FormulaFieldDefinition>
    {
    }

    public class ParameterFieldDefinitions : List<ParameterFieldDefinition>
    {
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions m_formulas = new FormulaFieldDefinitions();
        private readonly ParameterFieldDefinitions m_parameters = new ParameterFieldDefinitions();

        public FormulaFieldDefinitions FormulaFields { get { return m_formulas; } }
        public ParameterFieldDefinitions ParameterFields { get { return m_parameters; } }
    }

    public abstract class ReportObject : IDisposable
    {
        public string Name { get; internal set; }
        public abstract ReportObjectKind Kind { get; }

        public void Dispose()
        {
        }
    }

    public class TextObject : ReportObject
    {
        public string Text { get; set; }
        public override ReportObjectKind Kind { get { return ReportObjectKind.TextObject; } }
    }

    public class SubreportObject : ReportObject
    {
        internal ReportDocument Owner;

        public string SubreportName { get; internal set; }
        public override ReportObjectKind Kind { get { return ReportObjectKind.SubreportObject; } }

        public ReportDocument OpenSubreport(string subreportName)
        {
            return Owner.OpenSubreport(subreportName);
        }
    }

    public class ReportObjects : List<ReportObject>
    {
    }

    public class ReportDefinition
    {
        private readonly ReportObjects m_objects = new ReportObjects();

        public ReportObjects ReportObjects { get { return m_objects; } }
    }

    public class Table
    {
        public string Name { get; internal set; }
        internal DataTable Data { get; set; }

        public void SetDataSource(DataTable table)
        {
            Data = table.Copy();
            Data.TableName = Name;
        }
    }

    public class Tables : List<Table>
    {
    }

    public class Database
    {
        private readonly Tables m_tables = new Tables();

        public Tables Tables { get { return m_tables; } }
    }

    public class Subreports : List<ReportDocument>
    {
    }

    public class ReportDocument : IDisposable
    {
        private SummaryInfo m_summaryInfo = new SummaryInfo();
        private DataDefinition m_dataDefinition = new DataDefinition();
        private ReportDefinition m_reportDefinition = new ReportDefinition();
        private Database m_database = new Database();
        private Subreports m_subreports = new Subreports();
        private readonly ExportOptions m_exportOptions = new ExportOptions();

        public string Name { get; private set; }
        public string FilePath { get; private set; }
        public bool IsLoaded { get; private set; }
        public SummaryInfo SummaryInfo { get { return m_summaryInfo; } }
        public DataDefinition DataDefinition { get { return m_dataDefinition; } }
        public ReportDefinition ReportDefinition { get { return m_reportDefinition; } }
        public Database Database { get { return m_database; } }
        public Subreports Subreports { get { return m_subreports; } }
        public ExportOptions ExportOptions { get { return m_exportOptions; } }

        public void Load(string filename)
        {
            Load(filename, OpenReportMethod.OpenReportByDefault);
        }

        /// <summary>
        /// openMethod is ignored here; in Crystal Reports it chooses between opening the report
        /// file the default way and opening a temporary copy of it.
        /// </summary>
        public void Load(string filename, OpenReportMethod openMethod)
        {
            XElement report = XDocument.Load(filename).Root;
            Read(report);
            FilePath = filename;
            IsLoaded = true;
        }

        public ReportDocument OpenSubreport(string subreportName)
        {
            ReportDocument subreport = m_subreports.FirstOrDefault(s => s.Name == subreportName);
            if (subreport == null)
            {
                throw new ArgumentException("Invalid subreport name '" + subreportName + "'.", "subreportName");
            }
            return subreport;
        }

        /// <summary>Binds the table to the report's first table.</summary>
        public void SetDataSource(DataTable table)
        {
            if (m_database.Tables.Count == 0)
            {
                m_database.Tables.Add(new Table { Name = string.IsNullOrEmpty(table.TableName) ? "Table" : table.TableName });
            }
            m_database.Tables[0].SetDataSource(table);
        }

        /// <summary>Exports as ExportOptions says: to its DiskFileDestinationOptions file.</summary>
        public void Export()
        {
            CheckLoaded();
            DiskFileDestinationOptions destination = m_exportOptions.DestinationOptions as DiskFileDestinationOptions;
            if (m_exportOptions.ExportDestinationType != ExportDestinationType.DiskFile || destination == null || string.IsNullOrEmpty(destination.DiskFileName))
            {
                throw new InvalidOperationException("Invalid export destination options.");
            }
            string path = destination.DiskFileName;
            HTMLFormatOptions html = m_exportOptions.FormatOptions as HTMLFormatOptions;
            if (m_exportOptions.ExportFormatType == ExportFormatType.HTML40 && html != null)
            {
                string folder = Path.Combine(html.HTMLBaseFolderName ?? Path.GetDirectoryName(path),
                    Path.GetFileNameWithoutExtension(FilePath.Split('\\', '/').Last()));
                Directory.CreateDirectory(folder);
                path = Path.Combine(folder, html.HTMLFileName ?? Path.GetFileName(path));
            }
            File.WriteAllBytes(path, Render(m_exportOptions.ExportFormatType, m_exportOptions.FormatOptions));
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            CheckLoaded();
            File.WriteAllBytes(fileName, Render(formatType, null));
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            CheckLoaded();
            return new MemoryStream(Render(formatType, null));
        }

        public PrintOptions PrintOptions { get; } = new PrintOptions();

        /// <summary>
        /// collated, startPageN and endPageN are ignored, so every page is printed in each copy;
        /// Crystal Reports prints only pages startPageN to endPageN unless both are 0.
        /// </summary>
        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            System.Drawing.Printing.PrinterSettings printerSettings = new System.Drawing.Printing.PrinterSettings();
            printerSettings.PrinterName = PrintOptions.PrinterName;
            printerSettings.Copies = (short)nCopies;
            PrintToPrinter(printerSettings, new System.Drawing.Printing.PageSettings(printerSettings), false, null);
        }

        /// <summary>
        /// Prints the report's text rendering (the Text export) on the printer, one line of text per line.
        /// </summary>
        public void PrintToPrinter(System.Drawing.Printing.PrinterSettings printerSettings, System.Drawing.Printing.PageSettings pageSettings,
            bool reformatReportPageSettings, PrintLayoutSettings layoutSettings)
        {
            // reformatReportPageSettings and layoutSettings are ignored here, and Crystal Reports
            // uses them to fit the report to the page settings; lines wider than the page are not
            // wrapped.
            CheckLoaded();
            if (!printerSettings.IsValid)
            {
                throw new System.Drawing.Printing.InvalidPrinterException(printerSettings);
            }
            string[] lines = Encoding.UTF8.GetString(Render(ExportFormatType.Text, null)).Split('\n');
            int next = 0;
            using (System.Drawing.Printing.PrintDocument document = new System.Drawing.Printing.PrintDocument())
            using (System.Drawing.Font font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9))
            {
                document.PrinterSettings = printerSettings;
                document.DefaultPageSettings = pageSettings;
                document.PrintPage += (sender, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Length && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++].TrimEnd('\r'), font, System.Drawing.Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                document.Print();
            }
        }

        public void Close()
        {
            // Close only marks the document as not loaded and keeps its definitions and data,
            // whereas Crystal Reports unloads the report.
            IsLoaded = false;
        }

        public void Dispose()
        {
            Close();
        }

        private void CheckLoaded()
        {
            if (!IsLoaded)
            {
                throw new InvalidOperationException("Load report failed.");
            }
        }

        private void Read(XElement report)
        {
            Name = (string)report.Attribute("Name") ?? string.Empty;
            m_summaryInfo = new SummaryInfo { ReportTitle = (string)report.Attribute("Title"), ReportSubject = (string)report.Attribute("Subject") };
            m_dataDefinition = new DataDefinition();
            m_reportDefinition = new ReportDefinition();
            m_database = new Database();
            m_subreports = new Subreports();
            IsLoaded = true;
            foreach (XElement element in report.Elements())
            {
                string name = (string)element.Attribute("Name");
                switch (element.Name.LocalName)
                {
                    case "Parameter":
                        ParameterFieldDefinition parameter = new ParameterFieldDefinition
                        {
                            Name = name,
                            ParameterValueKind = (ParameterValueKind)Enum.Parse(typeof(ParameterValueKind), (string)element.Attribute("Kind") ?? "StringParameter")
                        };
                        if (element.Attribute("Value") != null)
                        {
                            parameter.CurrentValues.Add(new ParameterDiscreteValue { Value = (string)element.Attribute("Value") });
                        }
                        m_dataDefinition.ParameterFields.Add(parameter);
                        break;
                    case "Formula":
                        m_dataDefinition.FormulaFields.Add(new FormulaFieldDefinition { Name = name, Text = element.Value });
                        break;
                    case "Text":
                        m_reportDefinition.ReportObjects.Add(new TextObject { Name = name, Text = element.Value });
                        break;
                    case "Table":
                        Table table = new Table { Name = name };
                        XElement data = element.Elements().FirstOrDefault();
                        if (data != null)
                        {
                            table.Data = new DataTable();
                            using (XmlReader reader = data.CreateReader())
                            {
                                table.Data.ReadXml(reader);
                            }
                        }
                        m_database.Tables.Add(table);
                        break;
                    case "Subreport":
                        ReportDocument subreport = new ReportDocument();
                        subreport.Read(element.Element("Report"));
                        subreport.Name = name;
                        m_subreports.Add(subreport);
                        m_reportDefinition.ReportObjects.Add(new SubreportObject { Name = name, SubreportName = name, Owner = this });
                        break;
                }
            }
        }

        private XElement Write()
        {
            XElement report = new XElement("Report", new XAttribute("Name", Name ?? string.Empty),
                new XAttribute("Title", m_summaryInfo.ReportTitle ?? string.Empty), new XAttribute("Subject", m_summaryInfo.ReportSubject ?? string.Empty));
            foreach (ParameterFieldDefinition parameter in m_dataDefinition.ParameterFields)
            {
                report.Add(new XElement("Parameter", new XAttribute("Name", parameter.Name), new XAttribute("Kind", parameter.ParameterValueKind),
                    new XAttribute("Value", parameter.Display)));
            }
            foreach (FormulaFieldDefinition formula in m_dataDefinition.FormulaFields)
            {
                report.Add(new XElement("Formula", new XAttribute("Name", formula.Name), formula.Text));
            }
            foreach (TextObject text in m_reportDefinition.ReportObjects.OfType<TextObject>())
            {
                report.Add(new XElement("Text", new XAttribute("Name", text.Name), text.Text));
            }
            foreach (Table table in m_database.Tables)
            {
                XElement element = new XElement("Table", new XAttribute("Name", table.Name));
                if (table.Data != null)
                {
                    StringWriter writer = new StringWriter();
                    table.Data.WriteXml(writer, XmlWriteMode.WriteSchema);
                    element.Add(XElement.Parse(writer.ToString()));
                }
                report.Add(element);
            }
            foreach (ReportDocument subreport in m_subreports)
            {
                report.Add(new XElement("Subreport", new XAttribute("Name", subreport.Name), subreport.Write()));
            }
            return report;
        }

        /// <summary>The tables with data, the report's own first, then each subreport's.</summary>
        private IEnumerable<DataTable> AllTables()
        {
            return m_database.Tables.Where(t => t.Data != null).Select(t => t.Data)
                .Concat(m_subreports.SelectMany(s => s.AllTables()));
        }

        private List<string> Lines(string separator)
        {
            List<string> lines = new List<string> { m_summaryInfo.ReportTitle ?? Name };
            if (!string.IsNullOrEmpty(m_summaryInfo.ReportSubject) && m_summaryInfo.ReportSubject != m_summaryInfo.ReportTitle)
            {
                lines.Add(m_summaryInfo.ReportSubject);
            }
            foreach (ParameterFieldDefinition parameter in m_dataDefinition.ParameterFields)
            {
                lines.Add(parameter.Name + ": " + parameter.Display);
            }
            foreach (DataTable table in AllTables())
            {
                lines.Add(string.Empty);
                lines.Add(string.Join(separator, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows)
                {
                    lines.Add(string.Join(separator, row.ItemArray.Select(v => Convert.ToString(v))));
                }
            }
            return lines;
        }

        private byte[] Render(ExportFormatType format, object formatOptions)
        {
            switch (format)
            {
                case ExportFormatType.CrystalReport:
                    return Encoding.UTF8.GetBytes(new XDocument(Write()).ToString());
                case ExportFormatType.PortableDocFormat:
                    return Microsoft.Reporting.WebForms.TextDocuments.Pdf(Lines(" | "));
                case ExportFormatType.Text:
                case ExportFormatType.TabSeperatedText:
                    return Encoding.UTF8.GetBytes(string.Join(Environment.NewLine, Lines(format == ExportFormatType.Text ? " " : "\t")));
                case ExportFormatType.CharacterSeparatedValues:
                    CharacterSeparatedValuesFormatOptions csv = formatOptions as CharacterSeparatedValuesFormatOptions;
                    return Encoding.UTF8.GetBytes(Csv(csv == null ? "," : csv.SeparatorText));
                case ExportFormatType.Xml:
                    DataSet set = new DataSet(string.IsNullOrEmpty(Name) ? "Report" : Name);
                    foreach (DataTable table in AllTables())
                    {
                        DataTable copy = table.Copy();
                        copy.TableName = table.TableName + (set.Tables.Contains(table.TableName) ? set.Tables.Count.ToString() : string.Empty);
                        set.Tables.Add(copy);
                    }
                    StringWriter xml = new StringWriter();
                    set.WriteXml(xml);
                    return Encoding.UTF8.GetBytes(xml.ToString());
                case ExportFormatType.RichText:
                case ExportFormatType.WordForWindows:
                case ExportFormatType.EditableRTF:
                    StringBuilder rtf = new StringBuilder(@"{\rtf1\ansi{\fonttbl{\f0 Courier New;}}\f0\fs18 ");
                    foreach (string line in Lines("\t"))
                    {
                        rtf.Append(line.Replace(@"\", @"\\").Replace("{", @"\{").Replace("}", @"\}").Replace("\t", @"\tab ")).Append(@"\par ");
                    }
                    return Encoding.UTF8.GetBytes(rtf.Append('}').ToString());
                case ExportFormatType.Excel:
                case ExportFormatType.ExcelRecord:
                case ExportFormatType.HTML32:
                case ExportFormatType.HTML40:
                    StringBuilder html = new StringBuilder("<html><body><h1>").Append(Encode(m_summaryInfo.ReportTitle ?? Name)).Append("</h1>");
                    foreach (ParameterFieldDefinition parameter in m_dataDefinition.ParameterFields)
                    {
                        html.Append("<p>").Append(Encode(parameter.Name + ": " + parameter.Display)).Append("</p>");
                    }
                    foreach (DataTable table in AllTables())
                    {
                        html.Append("<table border=\"1\"><tr>");
                        foreach (DataColumn column in table.Columns)
                        {
                            html.Append("<th>").Append(Encode(column.ColumnName)).Append("</th>");
                        }
                        html.Append("</tr>");
                        foreach (DataRow row in table.Rows)
                        {
                            html.Append("<tr>").Append(string.Concat(row.ItemArray.Select(v => "<td>" + Encode(Convert.ToString(v)) + "</td>"))).Append("</tr>");
                        }
                        html.Append("</table>");
                    }
                    return Encoding.UTF8.GetBytes(html.Append("</body></html>").ToString());
                default:
                    throw new ArgumentException("Unsupported export format " + format + ".", "format");
            }
        }

        private string Csv(string separator)
        {
            StringBuilder csv = new StringBuilder();
            foreach (DataTable table in AllTables())
            {
                csv.AppendLine(string.Join(separator, table.Columns.Cast<DataColumn>().Select(c => Quote(c.ColumnName))));
                foreach (DataRow row in table.Rows)
                {
                    csv.AppendLine(string.Join(separator, row.ItemArray.Select(v => Quote(Convert.ToString(v)))));
                }
            }
            return csv.ToString();
        }

        private static string Quote(string value)
        {
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        private static string Encode(string text)
        {
            return System.Net.WebUtility.HtmlEncode(text ?? string.Empty);
        }
    }
}
