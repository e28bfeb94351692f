/*
 * Supplies agent (CSR) data for the wallboard: GetNames fetches a queue's agents from
 * StatisticUpdateManager, GetName HTML-decodes a display name, and FilterAgents removes
 * placeholder entries before display.
 */
using System.Collections.Generic;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using System.Windows.Browser;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    public static class Agent
    {
        private const string HIDE_NAME = "Non Agent";

        public static List<CSR> GetNames(int queueId)
        {
            List<CSR> ret = new List<CSR>();
            ret = StatisticUpdateManager.GetAgent(queueId);
            return ret;
        }

        public static string GetName(string agentName)
        {
            return HttpUtility.HtmlDecode(agentName);
        }

        /// <summary>
        /// Builds a new list holding agents whose full name is set and differs, case-sensitively,
        /// from HIDE_NAME; agents with a null name are dropped too, and the input list is left
        /// unchanged.
        /// </summary>
        public static List<CSR> FilterAgents(List<CSR> agents)
        {
            List<CSR> filteredAgents = new List<CSR>();

            foreach (CSR agent in agents)
            {
                if (agent.AgentFullName != null && false == agent.AgentFullName.Equals(HIDE_NAME))
                {
                    filteredAgents.Add(agent);
                }
            }
            return filteredAgents;
        }

    }
}
