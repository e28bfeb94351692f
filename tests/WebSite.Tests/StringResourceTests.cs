using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// The site's string resources (App_GlobalResources/Resources.resx) hold the names the pages read: the historical
    /// report tabs ("&lt;tblReport title&gt;_SHORT") and the language list's name of the site's language (CULTURE_LOCAL_NAME).
    /// </summary>
    [Collection("site")]
    public class StringResourceTests
    {
        [Fact]
        public void HistoricalReportsPageNamesTheEightStandardReports()
        {
            Browser admin = PageTests.LogOnAdministrator();
            admin.Get("/Supervisor/HistoricalReports/HistoricalReports.aspx");

            Assert.EndsWith("/Supervisor/HistoricalReports/HistoricalReports.aspx", admin.Url);
            // one tab a report, its short name broken into two lines at the first space
            foreach (string tab in new[] { "Call<br/>Details", "Call<br/>Summary", "Customer<br/>Service", "Trace", "Alarms", "Graph",
                "Voicemail", "Agent<br/>Timecard" })
            {
                Assert.Contains(">" + tab + "</span>", admin.Html);
            }
            Assert.DoesNotContain("UNDEFINED", admin.Html);
        }

        [Fact]
        public void LanguageListOffersTheSiteLanguage()
        {
            Browser browser = new Browser();
            browser.OpenLogonPage();

            Match list = Regex.Match(browser.Html, "<select[^>]*DropDownLanguage.*?</select>", RegexOptions.Singleline);
            Assert.Contains("value=\"en-US\">English (United States)</option>", list.Value);
        }
    }
}
