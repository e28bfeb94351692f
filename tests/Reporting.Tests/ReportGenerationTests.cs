using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Xunit;

// One class at a time: Mono 6.8 can crash when test threads load the same assemblies at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Reporting.Tests
{
    /// <summary>001: the wizard's path, ReportGenerator adding a statistics table to a template and ReportParser reading it back.</summary>
    public class ReportGenerationTests
    {
        private const string Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";

        internal static string WriteTemplate()
        {
            string path = Path.Combine(Path.GetTempPath(), "rpt-" + System.Guid.NewGuid() + ".rdl");
            File.WriteAllText(path,
                "<Report xmlns=\"" + Rdl + "\"><DataSources /><DataSets /><ReportSections><ReportSection>" +
                "<Body><Height>1in</Height></Body><Width>6.5in</Width><Page><PageHeight>11in</PageHeight><PageWidth>8.5in</PageWidth></Page>" +
                "</ReportSection></ReportSections></Report>");
            return path;
        }

        internal static void AddAgentTable(string path, params string[] fields)
        {
            var dataSetFields = new Dictionary<string, List<ReportGenerator.DataFieldValue>>
            {
                { "Agents", new List<ReportGenerator.DataFieldValue>
                    {
                        new ReportGenerator.DataFieldValue("Agent Name", "s12", null),
                        new ReportGenerator.DataFieldValue("Calls Answered", "c11", null),
                        new ReportGenerator.DataFieldValue("Calls Lost", "c12", null),
                    } }
            };
            var derived = new Dictionary<string, List<ReportGenerator.FieldValue>> { { "Agents", new List<ReportGenerator.FieldValue>() } };
            var filters = new Dictionary<string, List<ReportGenerator.FieldValue>> { { "Agents", new List<ReportGenerator.FieldValue>() } };
            var queries = new Dictionary<string, XElement>
            {
                { "Agents", new XElement(XNamespace.Get(Rdl) + "Query", new XElement(XNamespace.Get(Rdl) + "DataSourceName", "CCR"), new XElement(XNamespace.Get(Rdl) + "CommandText", "Agents")) }
            };
            using (var generator = new ReportGenerator(path, dataSetFields, derived, filters, queries))
            {
                double height;
                generator.AddTable("AgentTable", 6, 0.5, 0, "Agents", fields.ToList(), ReportGenerator.NO_FILTER,
                    ReportGenerator.NO_GROUPING, 0, false, false, false, ReportGenerator.DEFAULT_SORT, ReportGenerator.NO_SORT, SortDirection.Ascending,
                    SortDirection.Ascending, new List<string>(), new List<string>(), new List<string>(), new List<bool>(),
                    new List<bool>(), false, false, 0, string.Empty, string.Empty,
                    false, "#ffffff", "#000000", "#cccccc", "#000000", false,
                    "Agents", "No agents", out height);
                Assert.True(generator.IsDirty);
            }
        }

        [Fact]
        public void GeneratedTableIsReadBackByTheParser()
        {
            string path = WriteTemplate();
            try
            {
                AddAgentTable(path, "Agent Name", "Calls Answered");

                var parser = new ReportParser(path);
                Assert.True(parser.Valid);
                Assert.Equal(new[] { "Agents" }, parser.GetDataSetsReferenced());
                Assert.Equal(new[] { "Agents" }, parser.GetDataSetsPresent());
                IList<string> referenced = parser.GetDataFieldsReferenced();
                Assert.Contains("s12", referenced);
                Assert.Contains("c11", referenced);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
