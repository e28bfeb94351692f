/*
 * Runs the custom report wizard's writer over a minimal RDL report written into a per-test temp
 * folder. It then reads the result back in two ways: through the custom reporting parser, which
 * checks datasets, fields and page size, and through WizardGenerator.Recover, which rebuilds the
 * wizard's settings. The three tests cover a fresh report with a logo, a report with content of
 * its own that gets wizard objects placed below it, and a wizard report regenerated with one item
 * fewer. xUnit makes a new instance for each test, so each test gets its own folder, which Dispose
 * deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI.WebControls;
using System.Xml.Linq;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Xunit;

namespace WebClient.Tests
{
    /// <summary>
    /// The custom report wizard's writer (035 WizardGenerator) as the wizard pages call it: a report generated
    /// from a base template is read by the custom reporting parser and recovered into the wizard.
    /// </summary>
    public class WizardGeneratorTests : IDisposable
    {
        /// <summary>
        /// The RDL 2010 report definition namespace, used both to write the template and to query
        /// the generated XML.
        /// </summary>
        private const string Rdl = "http://schemas.microsoft.com/sqlserver/reporting/2010/01/reportdefinition";
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid());

        public WizardGeneratorTests()
        {
            Directory.CreateDirectory(m_folder);
        }

        public void Dispose()
        {
            Directory.Delete(m_folder, true);
        }

        /// <summary>
        /// Each call writes a new report under a GUID name. It has one data source, no datasets, a
        /// 1in body and an A4-sized portrait page of 8.27 by 11.69 inches.
        /// </summary>
        private string CopyTemplate()
        {
            string path = Path.Combine(m_folder, Guid.NewGuid() + ".rdl");
            File.WriteAllText(path,
                "<Report xmlns=\"" + Rdl + "\"><DataSources><DataSource Name=\"CCR\"><ConnectionProperties><DataProvider>SQL</DataProvider>" +
                "<ConnectString /></ConnectionProperties></DataSource></DataSources><DataSets /><ReportSections><ReportSection>" +
                "<Body><Height>1in</Height></Body><Width>7.27in</Width><Page><PageHeight>11.69in</PageHeight><PageWidth>8.27in</PageWidth></Page>" +
                "</ReportSection></ReportSections></Report>");
            return path;
        }

        /// <summary>
        /// One table on the Agents dataset with the given fields. It is filtered on presented
        /// calls, sorted descending on Calls Answered with no second sort and no grouping, and has
        /// one Sum summary below the table. Every test builds its items from this, so changing it
        /// affects all three.
        /// </summary>
        private static WizardResultItem AgentTable(string subTitle, params string[] fields)
        {
            return new WizardResultItem
            {
                Type = WizardResultItem.WizardType.Table,
                Dataset = "Agents",
                SubTitle = subTitle,
                TableFields = fields.ToList(),
                TableGroupingField = ReportGenerator.NO_GROUPING,
                TableFilterField = "Agents Presented Calls",
                TableSortField1 = "Calls Answered",
                TableSortDirection1 = SortDirection.Descending,
                TableSortField2 = ReportGenerator.NO_SORT,
                TableSummaryFields = new List<WizardResultItem.WizardSummaryField>
                {
                    new WizardResultItem.WizardSummaryField
                    {
                        CaptionText = "Answered", Field = "Calls Answered", Function = WizardResultItem.WizardAggregateFunction.Sum,
                        Location = WizardResultItem.WizardSummaryField.WizardSummaryLocation.BelowTable
                    }
                },
                TableCheckerboard = true
            };
        }

        [Fact]
        public void GeneratedReportIsParsedAndRecoveredIntoTheWizard()
        {
            string report = CopyTemplate();
            string logo = Path.Combine(m_folder, "upload.png");
            // Any small file works as the upload: Recover must hand back a file with these exact
            // bytes.
            File.WriteAllBytes(logo, new byte[] { 137, 80, 78, 71, 1, 2, 3 });
            WizardResult result = new WizardResult
            {
                Layout = WizardResult.WizardLayout.One_Item, Size = WizardResult.WizardSize.Letter, Shape = WizardResult.WizardShape.Landscape,
                Language = "en-US", Title = "Agent calls", TitleColour = "#000000",
                LogoImageFileName = "company.png", LogoImageUploadedFileName = logo, LogoImagePosition = WizardResult.WizardImagePosition.Right,
                Items = new List<WizardResultItem> { AgentTable("Answered by agent", "Agent Name", "Calls Answered", "Calls Not Answered") }
            };

            WizardGenerator.Generate(result, report, WizardGenerator.TableWizardStep.Step3, true);

            ReportParser parser = new ReportParser(report);
            Assert.True(parser.Valid);
            Assert.True(parser.IsWizardCreated);
            Assert.Equal(new[] { "Agents" }, parser.GetDataSetsReferenced());
            IList<string> fields = parser.GetDataFieldsReferenced();
            Assert.Contains("s12", fields);
            Assert.Contains("c14", fields);
            double width, height;
            parser.GetPrintPageSize(out width, out height);
            // Letter in landscape is checked as 11 by 8.5 inches, to two decimal places.
            Assert.Equal(11, width, 2);
            Assert.Equal(8.5, height, 2);

            int level;
            bool addTitle;
            string images = Path.Combine(m_folder, "CustomLogos");
            // Recover writes the logo held in the report into the images folder under the session
            // id.
            WizardResult recovered = WizardGenerator.Recover(report, images, "session1", out level, out addTitle);
            Assert.Equal((int)WizardGenerator.LevelSwitch.AllLevels, level);
            Assert.True(addTitle);
            Assert.Equal("Agent calls", recovered.Title);
            Assert.Equal(WizardResult.WizardShape.Landscape, recovered.Shape);
            WizardResultItem item = Assert.Single(recovered.Items);
            Assert.Equal(new[] { "Agent Name", "Calls Answered", "Calls Not Answered" }, item.TableFields);
            Assert.Equal("Agents Presented Calls", item.TableFilterField);
            // A summary generated below the table is recovered with the Footer location, not with
            // the BelowTable location it was given.
            Assert.Equal(WizardResultItem.WizardSummaryField.WizardSummaryLocation.Footer, Assert.Single(item.TableSummaryFields).Location);
            // the logo comes back as the session's upload, with the image the report holds
            Assert.Equal("session1.png", recovered.LogoImageFileName);
            Assert.Equal(File.ReadAllBytes(logo), File.ReadAllBytes(recovered.LogoImageUploadedFileName));
        }

        [Fact]
        public void AnUploadedReportKeepsItsPageAndGetsTheObjectsBelowItsContent()
        {
            string report = CopyTemplate();
            // The body's height becomes 2in, so the report has content that the generated objects
            // must be placed below.
            File.WriteAllText(report, File.ReadAllText(report).Replace("<Height>1in</Height>", "<Height>2in</Height>"));
            WizardResult result = new WizardResult
            {
                Layout = WizardResult.WizardLayout.One_Item, Size = WizardResult.WizardSize.Legal, Shape = WizardResult.WizardShape.Landscape,
                Title = "Uploaded", LogoImageFileName = string.Empty, LogoImageUploadedFileName = string.Empty,
                Items = new List<WizardResultItem> { AgentTable(null, "Agent Name", "Calls Lost") }
            };

            WizardGenerator.Generate(result, report, (int)WizardGenerator.LevelSwitch.FirstLevelOnly, false, true, false, true);

            ReportParser parser = new ReportParser(report);
            Assert.True(parser.IsWizardCreated);
            double width, height;
            parser.GetPrintPageSize(out width, out height);
            // The template's page width of 8.27 inches stays, although the result asks for Legal
            // in landscape.
            Assert.Equal(8.27, width, 2);
            XNamespace rdl = Rdl;
            XElement items = XDocument.Load(report).Descendants(rdl + "ReportItems").Single();
            // The table starts at the 2in height of the existing body.
            Assert.Equal("2.00in", items.Element(rdl + "Tablix").Element(rdl + "Top").Value);
            // No text box is added, so neither a title nor a subtitle is written for this report.
            Assert.Empty(items.Elements(rdl + "Textbox"));

            int level;
            bool addTitle;
            WizardGenerator.Recover(report, Path.Combine(m_folder, "CustomLogos"), "session3", out level, out addTitle);
            Assert.False(addTitle);
        }

        [Fact]
        public void RegeneratingAWizardReportReplacesItsObjects()
        {
            string report = CopyTemplate();
            WizardResult result = new WizardResult
            {
                Layout = WizardResult.WizardLayout.Two_Items_Horizontal, Title = "Two tables", TitleColour = "#000000",
                LogoImageFileName = string.Empty, LogoImageUploadedFileName = string.Empty,
                Items = new List<WizardResultItem> { AgentTable("First", "Agent Name", "Calls Lost"), AgentTable("Second", "Agent Name", "Calls Refused") }
            };
            // The first run writes two tables and their subtitles into the template.
            WizardGenerator.Generate(result, report, (int)WizardGenerator.LevelSwitch.FirstLevelOnly, false, false, false, true);

            // the wizard reopens the saved report with one table left and finishes with the update flags
            result.Items.RemoveAt(1);
            // The second run takes its wizard-created flag from the parser, as the wizard does
            // when it reopens a saved report.
            WizardGenerator.Generate(result, report, (int)WizardGenerator.LevelSwitch.FirstLevelOnly, false, true, new ReportParser(report).IsWizardCreated, true);

            XNamespace rdl = Rdl;
            XElement items = XDocument.Load(report).Descendants(rdl + "ReportItems").Single();
            // Only the first table is left, so the second table's objects were removed and not
            // kept beside the new ones.
            Assert.Equal(new[] { "Table_Object_0" }, items.Elements(rdl + "Tablix").Select(t => (string)t.Attribute("Name")));
            Assert.Equal(new[] { "TextBox_Title", "TextBox_SubTitle_0" }, items.Elements(rdl + "Textbox").Select(t => (string)t.Attribute("Name")));
            Assert.DoesNotContain("c16", new ReportParser(report).GetDataFieldsReferenced());

            int level;
            bool addTitle;
            WizardResult recovered = WizardGenerator.Recover(report, Path.Combine(m_folder, "CustomLogos"), "session2", out level, out addTitle);
            // The level passed to Generate is the one that Recover reads back.
            Assert.Equal((int)WizardGenerator.LevelSwitch.FirstLevelOnly, level);
            Assert.Equal(new[] { "Agent Name", "Calls Lost" }, Assert.Single(recovered.Items).TableFields);
        }
    }
}
