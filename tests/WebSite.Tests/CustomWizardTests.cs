using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>The custom report wizard: an Agents table walked to Finish as the browser does it (the buttons' script
    /// posts their ids; a field dragged to the selected panel reaches the page's MoveWidgit page method), then saved and
    /// listed on the custom reports page.</summary>
    [Collection("site")]
    public class CustomWizardTests
    {
        private const string Page = "/Supervisor/HistoricalReports/CustomWizard.aspx";

        private static void Click(Browser browser, string button, params string[] fields)
        {
            string[] post = new string[fields.Length + 2];
            post[0] = "__EVENTTARGET";
            post[1] = button;
            fields.CopyTo(post, 2);
            browser.Post(post);
        }

        [Fact]
        public void AgentsReportIsWalkedToFinishAndListed()
        {
            Browser admin = PageTests.LogOnAdministrator();
            admin.Get(Page + "?i=-1");
            string title = "wst-wizard-" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            Click(admin, "StartNextButton", PageText.Input(admin, "$TextBoxTitle"), title);
            Assert.Contains("value=\"Agents\"", admin.Html);
            Click(admin, "StepNextButton");

            string widget = Regex.Match(admin.Html, "id=\"([^\"]*_PanelWidget_1)\"").Groups[1].Value;
            string panel = Regex.Match(admin.Html, "id=\"([^\"]*_RightPanel)\"").Groups[1].Value;
            admin.CallPageMethod(Page + "/MoveWidgit", "{\"key\":\"" + admin.Fields()[PageText.Input(admin, "$TextBoxMoveKey")] + "\",\"objectIndex\":0,"
                + "\"containerId\":\"" + panel + "\",\"itemId\":\"" + widget + "\",\"position\":0,\"panelIndex\":1,\"random\":1}");
            Click(admin, "StepNextButton");
            Click(admin, "StepFinishButton");

            Assert.EndsWith("/CustomReports.aspx?i=0", admin.Url);
            Assert.Contains(">" + title + "<", admin.Html);
        }
    }
}
