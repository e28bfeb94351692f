/*
 * Drives ReportGenerator the way the report wizard does. Each test writes a bare RDL template to a
 * temp file and has AddTable put an agents statistics table into it. The result is then read back
 * through ReportParser, through ReportGenerator.RecoverTable, or as raw text, and the file is
 * deleted in a finally block. The assembly attribute stops xUnit from running test classes at the
 * same time.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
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
        /// <summary>
        /// The 2010/01 RDL namespace, shared by the template's root and the query elements built in
        /// AgentGenerator so that they sit in one XML namespace.
        /// </summary>
        private const string Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";

        /// <summary>
        /// Writes a report with empty data sources and data sets and one section with an empty 1in
        /// body on an 8.5in by 11in page. BusinessRulesTests inserts items by replacing the exact
        /// text "&lt;Body&gt;&lt;Height&gt;", so that sequence has to stay.
        /// </summary>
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
            // Plain table: no grouping, zero grouping minutes and empty summary lists, so only the
            // named columns go in.
            AddAgentTable(path, ReportGenerator.NO_GROUPING, 0, false, new List<string>(), new List<string>(), new List<bool>(), new List<bool>(), fields);
        }

        private static ReportGenerator AgentGenerator(string path)
        {
            // Each DataFieldValue pairs a caption, which the tests pass to AddTable, with a field
            // code. The parser later reports the codes (s12, c11), while the day-grouping test
            // sees the caption turned into the field name Login_Time.
            var dataSetFields = new Dictionary<string, List<ReportGenerator.DataFieldValue>>
            {
                { "Agents", new List<ReportGenerator.DataFieldValue>
                    {
                        new ReportGenerator.DataFieldValue("Agent Name", "s12", null),
                        new ReportGenerator.DataFieldValue("Login Time", "d1", null),
                        new ReportGenerator.DataFieldValue("Calls Answered", "c11", null),
                        new ReportGenerator.DataFieldValue("Calls Lost", "c12", null),
                    } }
            };
            // Derived fields and filters are empty, but each dictionary is still keyed by the
            // Agents data set.
            var derived = new Dictionary<string, List<ReportGenerator.FieldValue>> { { "Agents", new List<ReportGenerator.FieldValue>() } };
            var filters = new Dictionary<string, List<ReportGenerator.FieldValue>> { { "Agents", new List<ReportGenerator.FieldValue>() } };
            // The query for the Agents data set: data source CCR, command text Agents.
            var queries = new Dictionary<string, XElement>
            {
                { "Agents", new XElement(XNamespace.Get(Rdl) + "Query", new XElement(XNamespace.Get(Rdl) + "DataSourceName", "CCR"), new XElement(XNamespace.Get(Rdl) + "CommandText", "Agents")) }
            };
            return new ReportGenerator(path, dataSetFields, derived, filters, queries);
        }

        private static void AddAgentTable(string path, string groupField, int groupMinutes, bool groupSafeConvert, List<string> summaryCaptions,
            List<string> summaryFields, List<bool> summaryGroups, List<bool> summaryTables, params string[] fields)
        {
            // The summary functions are built as one Sum per summary field, so all the summary
            // lists stay the same length.
            using (var generator = AgentGenerator(path))
            {
                double height;
                generator.AddTable("AgentTable", 6, 0.5, 0, "Agents", fields.ToList(), ReportGenerator.NO_FILTER,
                    groupField, groupMinutes, false, groupSafeConvert, false, ReportGenerator.DEFAULT_SORT, ReportGenerator.NO_SORT, SortDirection.Ascending,
                    SortDirection.Ascending, summaryCaptions, summaryFields, summaryFields.Select(x => "Sum").ToList(), summaryGroups,
                    summaryTables, false, false, 0, string.Empty, string.Empty,
                    false, "#ffffff", "#000000", "#cccccc", "#000000", false,
                    "Agents", "No agents", out height);
                // Checked before the using block disposes the generator: AddTable must have marked
                // the template as changed.
                Assert.True(generator.IsDirty);
            }
        }

        [Fact]
        public void GeneratedTableIsReadBackByTheParser()
        {
            string path = WriteTemplate();
            try
            {
                // Two of the four known captions become columns; Login Time and Calls Lost are
                // left out.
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

        [Fact]
        public void GroupedTableKeepsEachSummaryInItsOwnRowsAndItsWeekGroupingOnRecovery()
        {
            // Summaries not matched to columns: a group-only one goes to the group rows only and a
            // table-only one to the table rows only; a table grouped by week is read back so.
            string path = WriteTemplate();
            try
            {
                // 60 * 24 * 7 = 10080 minutes, a week. The summary lists are read by position:
                // GroupOnly sums Calls Answered in the group rows only, and TableOnly sums Calls
                // Lost in the table rows only.
                AddAgentTable(path, "Agent Name", 60 * 24 * 7, false, new List<string> { "GroupOnly", "TableOnly" }, new List<string> { "Calls Answered", "Calls Lost" },
                    new List<bool> { true, false }, new List<bool> { false, true }, "Agent Name", "Calls Answered", "Calls Lost");

                string rdl = File.ReadAllText(path);
                // One occurrence of each caption followed by "=" shows that each summary went into
                // one kind of row, not both.
                Assert.Single(Regex.Matches(rdl, "GroupOnly="));
                Assert.Single(Regex.Matches(rdl, "TableOnly="));

                using (var generator = AgentGenerator(path))
                {
                    double width, height, top, left;
                    string dataSet, filter, group, sortPrimary, sortSecondary, rowCountHeader, rowCountCaption, background, foreground, headerBackground, headerForeground, label, noRows;
                    List<string> fields, captions, summaryFields, functions;
                    List<bool> groups, tables;
                    int minutes;
                    bool expand, summaryOnly, fieldRowCount, summaryRowCount, checkboard;
                    SortDirection directionPrimary, directionSecondary;
                    generator.RecoverTable("AgentTable", out width, out height, out top, out left, out dataSet, out fields, out filter, out group, 0, out minutes,
                        out expand, out summaryOnly, out sortPrimary, out sortSecondary, out directionPrimary, out directionSecondary, out captions, out summaryFields,
                        out functions, out groups, out tables, out fieldRowCount, out summaryRowCount, out rowCountHeader, out rowCountCaption, out background,
                        out foreground, out headerBackground, out headerForeground, out checkboard, out label, out noRows);
                    Assert.Equal("Agent Name", group);
                    // The grouping field and its 10080 minutes come back, so week grouping
                    // survives the round trip.
                    Assert.Equal(60 * 24 * 7, minutes);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DayGroupingWithSafeConversionGroupsByTheDate()
        {
            string path = WriteTemplate();
            try
            {
                // 60 * 24 = 1440 minutes, a day, with safe conversion on.
                AddAgentTable(path, "Login Time", 60 * 24, true, new List<string>(), new List<string>(), new List<bool>(), new List<bool>(), "Agent Name", "Login Time");
                // The field goes through Code.FormatOptionalDateTime. A missing value groups as
                // Nothing and any other value as its DateValue, so all times on one day share a
                // group.
                Assert.Contains("<GroupExpression>=IIF(IsNothing(Code.FormatOptionalDateTime(Fields!Login_Time.Value)), Nothing, DateValue(Code.FormatOptionalDateTime(Fields!Login_Time.Value)))</GroupExpression>",
                    File.ReadAllText(path));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
