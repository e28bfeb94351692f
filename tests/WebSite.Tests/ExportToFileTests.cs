using System.IO;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>Download/ExportToFile.aspx by path: a report in the custom reports folder is sent; another file of the
    /// site is not.</summary>
    [Collection("site")]
    public class ExportToFileTests
    {
        [Fact]
        public void OnlyAFileOfTheCustomReportsFolderIsSentByItsPath()
        {
            // the site's copy (see Site), where the custom report pages keep a user's reports
            string folder = Path.Combine(Path.GetTempPath(), "website-tests-site-" + Site.SitePort, "supervisor", "historicalreports", "custom", "wst-export");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Report.rpt"), "report content");
            try
            {
                Browser admin = PageTests.LogOnAdministrator();

                admin.Get("/Download/ExportToFile.aspx?filepath=~/supervisor/historicalreports/custom/wst-export/Report.rpt&filename=Report.rpt");
                Assert.Equal("report content", admin.Html);

                admin.Get("/Download/ExportToFile.aspx?filepath=~/Login.aspx&filename=Login.aspx");
                Assert.Contains("/ErrorReporting/DisplayError.aspx", admin.Url);
                Assert.DoesNotContain("<%@ Page", admin.Html);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
