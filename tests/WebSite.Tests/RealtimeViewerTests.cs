using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace WebSite.Tests
{
    /// <summary>The administrator arranging a supervisor's view (the supervisors list's Views link): the statistic lists
    /// show the statistics by their resource texts, and statistics dropped into the view head its grids by those texts.</summary>
    [Collection("site")]
    public class RealtimeViewerTests
    {
        private static string[] Texts(string html, string pattern)
        {
            return Regex.Matches(html, pattern, RegexOptions.Singleline).Cast<Match>()
                .Select(m => WebUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value, "<[^>]*>", "")).Trim()).ToArray();
        }

        private static string[] Headers(string html, string grid)
        {
            return Texts(Regex.Match(html, "id=\"[^\"]*" + grid + "\".*?</tr>", RegexOptions.Singleline).Value, "<th[^>]*>(.*?)</th>");
        }

        [Fact]
        public void StatisticsShowByTheirResourceTextsInTheListsAndInTheView()
        {
            int supervisorId, agentId;
            string supervisor = TestDatabase.CreateUser("wst-sup-", "pw", TestDatabase.SupervisorRole, out supervisorId);
            TestDatabase.CreateUser("wst-agent-", "pw", TestDatabase.AgentRole, out agentId); // a row of the agents grid
            TestDatabase.Scalar("INSERT INTO tblSupervisorView (SupervisorId, Name, HasTotal) VALUES (@p0, 'Queues', true)", supervisorId);
            Browser admin = PageTests.LogOnAdministrator();
            admin.Get("/Management/Supervisors/SupervisorsSummary.aspx");
            PageTests.SupervisorCommand(admin, supervisor, "Views");

            Assert.DoesNotContain("UNDEFINED", admin.Html);
            string[] queueList = Texts(admin.Html, "DataListHuntGroupStatistics_[^\"]*_LabelStatisticName_\\d+\"[^>]*>(.*?)</span>");
            string[] agentList = Texts(admin.Html, "DataListAgentStatistics_[^\"]*_LabelStatisticName_\\d+\"[^>]*>(.*?)</span>");
            string callsWaiting = PageText.Resource("DB1_Calls_Waiting"), callShare = PageText.Resource("DB1_Agents_Call_Share");
            Assert.Contains(callsWaiting, queueList);
            Assert.Contains(callShare, agentList);

            // each dropped on the view as its script posts it (the item's list, index and id, the grid's size and place, the drop point)
            string item = PageText.Input(admin, "TextBoxDragDropItem"), location = PageText.Input(admin, "TextBoxDragDropLocation");
            foreach (string dropped in new[] { "DataListHuntGroupStatistics_" + System.Array.IndexOf(queueList, callsWaiting) + "_13",
                "DataListAgentStatistics_" + System.Array.IndexOf(agentList, callShare) + "_29" })
            {
                admin.Post("__EVENTTARGET", item.Replace("TextBoxDragDropItem", "LinkDragDrop"), "__EVENTARGUMENT", "",
                    item, dropped, location, "600_200_10_100_20_150");
            }
            // the System row chosen: the agents grid shows all agents
            string selected = PageText.Input(admin, "TextBoxSelectedItem");
            admin.Post("__EVENTTARGET", selected.Replace("TextBoxSelectedItem", "LinkMainSelect"), "__EVENTARGUMENT", "", selected, "0");

            Assert.Contains(callsWaiting, Headers(admin.Html, "MainGridView"));
            Assert.Contains(callShare, Headers(admin.Html, "AgentGridView"));
            Assert.DoesNotContain("UNDEFINED", admin.Html);
        }
    }
}
