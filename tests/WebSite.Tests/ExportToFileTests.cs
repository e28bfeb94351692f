using System;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>Download/ExportToFile.aspx by path: a report in the custom reports folder is sent; another file of the
    /// site is not. By key: the file registered under it is sent once.</summary>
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

        [Fact]
        public void AFileIsSentByItsKeyOnce()
        {
            // the custom reports page registers the base report archive of the site's copy for download by key
            string archive = Path.Combine(Path.GetTempPath(), "website-tests-site-" + Site.SitePort, "Supervisor", "HistoricalReports", "RDL", "CCR Base and Sample Custom Reports.zip");
            File.WriteAllText(archive, "base reports");
            try
            {
                Browser admin = PageTests.LogOnAdministrator();
                admin.Get("/Supervisor/HistoricalReports/CustomReports.aspx");
                string link = new Uri(WebUtility.HtmlDecode(Regex.Match(admin.Html, "href=\"([^\"]*filekey=[^\"]*)\"").Groups[1].Value)).PathAndQuery;

                admin.Get(link);
                Assert.Equal("base reports", admin.Html);

                admin.Get(link);
                Assert.Contains("/ErrorReporting/DisplayError.aspx", admin.Url);
            }
            finally
            {
                File.Delete(archive);
            }
        }
    }
}
