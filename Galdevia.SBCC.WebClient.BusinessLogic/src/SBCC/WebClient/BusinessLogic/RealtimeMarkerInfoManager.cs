/*
 * Reads two timing values from the application settings once, in the static constructor, and
 * exposes them as read-only properties. The defaults are 2000 ms between updates and 8000 ms
 * before the first update. A setting that is present but not an integer makes Int32.Parse throw,
 * and the error is logged and rethrown. That makes the type initializer fail, so every later use
 * of the class throws TypeInitializationException.
 */
#region Using directives
using System;
using System.Configuration;
using System.Diagnostics;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

using Galdevia.SBCC.Diagnostics;


using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.DashboardHelper;

#endregion

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class RealtimeMarkerInfoManager
    {
        static readonly int m_updateIntervalMs;
        static readonly int m_initialDelayMs;

        static RealtimeMarkerInfoManager()
        {
            m_updateIntervalMs = 2000; //default
            m_initialDelayMs = 8000;//default

            try
            {
                // Only a missing key keeps the default; an empty or non-numeric value still
                // reaches Int32.Parse and throws.
                if (System.Configuration.ConfigurationManager.AppSettings["RealtimeMarkerInfoUpdateIntervalMs"] != null)
                {
                    m_updateIntervalMs = Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["RealtimeMarkerInfoUpdateIntervalMs"]);
                }

                if (System.Configuration.ConfigurationManager.AppSettings["RealtimeMarkerInfoInitialUpdateDelayMs"] != null)
                {
                    m_initialDelayMs = Int32.Parse(System.Configuration.ConfigurationManager.AppSettings["RealtimeMarkerInfoInitialUpdateDelayMs"]);
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Milliseconds between updates, fixed for the process lifetime once the static constructor
        /// has run.
        /// </summary>
        public static int UpdateIntervalMs
        {
            get
            {
                return m_updateIntervalMs;
            }
        }

        public static int InitialDelayMs
        {
            get
            {
                return m_initialDelayMs;
            }
        }
    }
}
