using System;
using System.Collections.Generic;
using System.Windows.Browser;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// Helper functions to decode queue information encoded into statistics queries.
    /// </summary>
    public static class Queue
    {
        public const int INVALID_QUEUE_ID = -1;

        /// <summary>
        /// Computed hunt groups all have ID = 0
        /// </summary>
        public const int SYSTEM_HGID = 0;


        private const string HIDE_NAME = "Non Hunt Group";

        
        //
        // Utility for subscribing messages values are placed into hgname
        // field. This call can be used to translate whichever queue ID it is
        // into its HG name.
        //
        public static string GetName(int queueId, string queueName)
        {
            // A name carried in the message wins, and it arrives HTML-encoded.
            if (!String.IsNullOrEmpty(queueName))
            {
                return HttpUtility.HtmlDecode(queueName);
            }

            HuntGroup hg = StatisticUpdateManager.GetQueue(queueId);
            if (hg != null)
            {
                return hg.Name;
            }
            else
            {
                // In disconnected demo mode an unknown queue gives an empty name instead of null.
                if (DebugTools.DEMO_DISCONNECTED_MODE) return String.Empty;
                return null;
            }
        }


        public static string GetName(string queueName)
        {
            return HttpUtility.HtmlDecode(queueName);
        }
        

        /// <summary>
        /// Filter away queues that shouldn't be shown in the Wallboard
        /// </summary>
        public static List<HuntGroup> FilterQueues(List<HuntGroup> queues)
        {
            List<HuntGroup> filteredQueues = new List<HuntGroup>();
            foreach (HuntGroup q in queues)
            {
                if (!q.Name.Equals(HIDE_NAME))
                {
                    filteredQueues.Add(q);
                }
            }
            return filteredQueues;
        }
    }
}
