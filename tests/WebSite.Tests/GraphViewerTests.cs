using System;
using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>
    /// The real-time graph viewer (a window per GUID): it opens, its Start is held by the hunt group's validator while no
    /// hunt group is chosen, and its engine page draws a hunt group's statistic from the real-time service as an image.
    /// </summary>
    [Collection("site")]
    public class GraphViewerTests
    {
        private static Browser OpenViewer(string guid)
        {
            Browser admin = PageTests.LogOnAdministrator();
            string page = "/Supervisor/RealtimeGraphs/GraphViewer.aspx?GUID=" + guid;
            admin.Get(page);
            Assert.True(admin.Url.EndsWith(page), page + " ended on " + admin.Url);
            return admin;
        }

        [Fact]
        public void GraphViewerOpensWithItsHuntGroups()
        {
            Browser admin = OpenViewer(Guid.NewGuid().ToString());

            Assert.Matches("<select name=\"RealtimeGraph1\\$drpHuntgroup\"[^>]*>\\s*<option value=\"-1\">[^<]*</option>\\s*<option value=\"\\d+\">", admin.Html);
        }

        [Fact]
        public void StartWithoutAHuntGroupShowsTheValidatorsMessage()
        {
            Browser admin = OpenViewer(Guid.NewGuid().ToString());

            string html = admin.Html;
            // the browser's validation (activated by the page's start-up script, which runs once the ParserErrorHandler it
            // names is loaded from ParserErrorHandler.js) finds the hunt group list at its placeholder, shows the message
            // and does not post
            Assert.Contains("<script type=\"text/javascript\" src=\"../../ParserErrorHandler.js\"></script>", html);
            Assert.Contains("function ParserErrorHandler(", admin.Get("/ParserErrorHandler.js"));
            Assert.Matches("RealtimeGraph1_valHuntgroup.initialvalue = \"-1\";\\s*RealtimeGraph1_valHuntgroup.controltovalidate = \"RealtimeGraph1_drpHuntgroup\";", html);
            Assert.Matches("<span id=\"RealtimeGraph1_valHuntgroup\"[^>]*>" + Regex.Escape(PageText.Resource("VALIDATION_MESSAGE_13")) + "</span>", html);
        }

        [Fact]
        public void EngineDrawsTheChosenStatisticAsAnImage()
        {
            int supervisorId;
            TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out supervisorId);
            int viewId = (int)TestDatabase.Scalar("INSERT INTO tblSupervisorView (SupervisorId, Name) VALUES (@p0, 'Graph') RETURNING ViewId", supervisorId);
            string guid = Guid.NewGuid().ToString();
            Browser admin = OpenViewer(guid);
            string huntGroup = Regex.Match(admin.Html, "drpHuntgroup\"[^>]*>\\s*<option value=\"-1\">[^<]*</option>\\s*<option value=\"(\\d+)\"").Groups[1].Value;

            // the image address Start gives: hunt group target (2), statistic 2 (answered calls), 1 hour's refresh, line graph
            admin.Get("/Supervisor/RealtimeGraphs/RealtimeGraphEngine.aspx?1&TargetId=" + huntGroup + "&ParentId=0&TargetType=2&StatId=2&Calls=1"
                + "&TargetName=Queue&StatName=Answered&Refresh=10000&Type=1&ViewId=" + viewId + "&Float=False&Percent=False&Timespan=False&GUID=" + guid);

            Assert.Equal("image/png", admin.ContentType);
            Assert.StartsWith("PNG", admin.Html.Substring(1));
        }
    }
}
