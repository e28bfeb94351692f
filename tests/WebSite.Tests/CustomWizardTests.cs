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

        /// <summary>Drags the first field to the selected (right-hand) list.</summary>
        private static void MoveFirstField(Browser browser)
        {
            string widget = Regex.Match(browser.Html, "id=\"([^\"]*_PanelWidget_1)\"").Groups[1].Value;
            string panel = Regex.Match(browser.Html, "id=\"([^\"]*_RightPanel)\"").Groups[1].Value;
            browser.CallPageMethod(Page + "/MoveWidgit", "{\"key\":\"" + browser.Fields()[PageText.Input(browser, "$TextBoxMoveKey")] + "\",\"objectIndex\":0,"
                + "\"containerId\":\"" + panel + "\",\"itemId\":\"" + widget + "\",\"position\":0,\"panelIndex\":1,\"random\":1}");
        }

        /// <summary>Finish opens the report list on the saved report: its index among the titles (the other test's
        /// report may sort before it).</summary>
        private static void AssertListed(Browser admin, string title)
        {
            Assert.Matches(@"/CustomReports\.aspx\?i=[01]$", admin.Url);
            Assert.Contains(">" + title + "<", admin.Html);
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

            MoveFirstField(admin);
            Click(admin, "StepNextButton");
            Click(admin, "StepFinishButton");

            AssertListed(admin, title);
        }

        /// <summary>Advanced mode: the summary grid's new row is updated (on that postback the pager row, rebuilt from its
        /// template, no longer gets the view state of FullGridPager's drop-downs), the styling step opens, Finish lists it.</summary>
        [Fact]
        public void AdvancedSummaryRowIsUpdatedAndReportListed()
        {
            Browser admin = PageTests.LogOnAdministrator();
            admin.Get(Page + "?i=-1");
            string box = PageText.Input(admin, "$CheckBoxSimpleMode");
            Click(admin, box, box, "on");
            string title = "wst-wizard-" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            Click(admin, "StartNextButton", PageText.Input(admin, "$TextBoxTitle"), title, box, "on");
            Click(admin, "StepNextButton");
            Click(admin, "StepNextButton");
            MoveFirstField(admin);
            Click(admin, "StepNextButton");
            Click(admin, "", PageText.Input(admin, "$ButtonInsert"), "New");
            Click(admin, Regex.Match(admin.Html, "__doPostBack\\(&#39;([^&]*LinkUpdate)&#39;").Groups[1].Value);
            Assert.Contains("_GridSummaryRow0_LabelCaption", admin.Html);
            Click(admin, "StepNextButton");
            Assert.Contains("_PanelTableStyling", admin.Html);
            Click(admin, "StepNextButton");
            Click(admin, "StepFinishButton");

            AssertListed(admin, title);
        }
    }
}
