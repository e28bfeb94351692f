/*
 * Wraps one shared realtime calculation service agent behind static methods for statistics,
 * alarms, switch registration and server time. The static constructor reads an optional chunk size
 * from application settings, builds the factory and takes a single agent from it. Every later call
 * uses that agent until Close disposes it. RequestStats splits large request lists into
 * chunk-sized service calls and joins the results. ResetStats runs on a background thread and
 * records its failure in ResetException instead of throwing. The remaining methods check their
 * argument, where there is one, and pass the call straight to the agent.
 */
#region Using directives

using System;
using System.Configuration;
using System.Collections.Generic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.Sbcc.WebClient.ServiceAgents;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

#endregion

namespace Galdevia.SBCC.WebClient.BusinessLogic
{

    /// <summary>
    /// Centralizes all real-time calculation service operations since different services use it.
    /// </summary>
    public static class RealtimeCalculationManager
    {
        #region Private const members

        /// <summary>
        /// Used when no chunk size is configured. With it, count / -1 is never positive, so
        /// RequestStats always sends the whole list in one call.
        /// </summary>
        private const int m_defaultRequestStatsChunk = -1;

        #endregion

        #region Private static data members

        private static readonly ServiceAgentFactory m_serviceAgentFactory;
        private static RealtimeCalculationServiceAgent m_serviceAgent;
        /// <summary>
        /// Set only by a failed ResetStats run and never cleared in this class, so it keeps the
        /// latest failure even after later resets succeed.
        /// </summary>
        private static Exception m_resetException;
        /// <summary>
        /// Readonly, but still assignable in the static constructor, which replaces the default
        /// when the setting is present.
        /// </summary>
        private static readonly int m_requestStatsChunk = m_defaultRequestStatsChunk;

        #endregion

        #region Implementation

        /// <summary>
        /// The RealtimeCalculationManager class constructor used only to intialize the m_serviceAgentFactory member
        /// </summary>
        static RealtimeCalculationManager()
        {
            try
            {
                if (ConfigurationManager.AppSettings["RealtimeRequestStatisticsChunkSize"] != null)
                {
                    // A non-numeric setting makes int.Parse throw. The error is logged and
                    // rethrown, which leaves the class unusable for the rest of the application
                    // domain.
                    m_requestStatsChunk = int.Parse(ConfigurationManager.AppSettings["RealtimeRequestStatisticsChunkSize"]);
                }

                m_serviceAgentFactory = new ServiceAgentFactory();
                // This one agent is shared by every caller and every thread that uses the class.
                m_serviceAgent = m_serviceAgentFactory.RealtimeCalculationServiceAgent;
            }
            catch (Exception eX)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, eX.ToString());
                throw;
            }
        }

        /// <summary>
        /// CLoses the agent
        /// </summary>
        public static void Close()
        {
            if (m_serviceAgent != null)
            {
                m_serviceAgent.Dispose();
                // After this, m_serviceAgent is null and nothing in the class recreates it, so
                // Close must be the last call. A second Close does nothing.
                m_serviceAgent = null;

            }
        }

        /// <summary>
        /// Returns last exception during a stat reset operation
        /// </summary>
        public static Exception ResetException
        {
            get { return m_resetException; }
        }

        /// <summary>
        /// Request stat results
        /// </summary>
        /// <param name="request">List of stat requests</param>
        /// <returns>List of stat results</returns>
        public static List<StatResult> RequestStats(List<StatRequest> request)
        {
            if (null == request || request.Count == 0)
            {
                throw new ArgumentException("Request list must be non-null and non-empty", "request");
            }

            int count = request.Count;
            // Number of full chunks. A quotient of zero or less, from a list smaller than one
            // chunk or from the -1 default, means a single call.
            int totalIter = count / m_requestStatsChunk;
            if (totalIter > 0)
            {
                List<StatResult> ret = new List<StatResult>();
                // Example: 12 requests with a chunk of 5 give totalIter 2, so the loop runs for i
                // = 0, 1 and 2. It sends ranges (0,5), (5,5) and (10,2), because at i = 2 start +
                // 5 exceeds 12 and the remainder 12 - 10 = 2 is used.
                for (int i = 0; i <= totalIter; i++)
                {
                    int start = i * m_requestStatsChunk;
                    int chunk;
                    if (start + m_requestStatsChunk > count)
                    {
                        chunk = count - i * m_requestStatsChunk;
                    }
                    else
                    {
                        chunk = m_requestStatsChunk;
                    }
                    // Each chunk's results are appended after those of the earlier chunks.
                    List<StatResult> subResult = m_serviceAgent.RequestStats(request.GetRange(start, chunk));
                    ret.AddRange(subResult);
                }

                return ret;
            }

            return m_serviceAgent.RequestStats(request);
        }

        /// <summary>
        /// Resets stats
        /// </summary>
        /// <param name="userId">User requesting the reset</param>
        public static void ResetStats(int userId)
        {

            // The reset runs on a background thread, so this method returns before the service is
            // called. Callers learn of a failure only through ResetException.
            System.Threading.ThreadStart handler = delegate
            {
                try
                {
                    m_serviceAgent.ResetStats(userId);
                }
                catch (Exception eX)
                {
                    // Suppress this type of exception, probably it will mean the service is not running.
                    if (!(eX is System.Threading.ThreadAbortException))
                    {
                        // An aborted thread is not recorded. Every other failure is stored, traced
                        // and written to the event log.
                        m_resetException = eX;
                        LoggingManager.Instance.AddEntry(TraceEventType.Error, eX.ToString());
                        EventLogger.LogNonResource(EventLogger.EventLogSource.WebService, EventLogEntryType.Error, eX.ToString());
                    }
                }
                return;
            };
            System.Threading.Thread handlerThread = new System.Threading.Thread(handler) { Name = "ResetStatsThread", IsBackground = true };
            handlerThread.Start();
        }

        /// <summary>
        /// Gets last stat reset time
        /// </summary>
        /// <returns>The last stat reset time</returns>
        public static LastStatsReset GetLastResetTime()
        {
            return m_serviceAgent.GetLastResetTime();
        }

        /// <summary>
        /// Retrieves the congestion status of all known IP trunks on the system.
        /// </summary>
        /// <returns>
        /// A <see cref="List{T}"/> containing <see cref="Int32"/> objects which indicate the congestion status of all known IP trunks on the system. Values can be
        /// <para></para><see cref="Int32.MinValue"/> - No alarm is active for the trunk.
        /// <para></para>0 - Trunk is NOT congested.
        /// <para></para>1 - Trunk is congested.
        /// </returns>
        public static List<int> GetLineCongestionStatus()
        {
            return m_serviceAgent.GetLineCongestionStatus();
        }

        /// <summary>
        /// Used to add a new alarm
        /// </summary>
        /// <param name="request">The add alarm request</param>
        /// <returns>Alarm id of the newly added alarm</returns>
        public static int AddAlarm(AddAlarmRequest request)
        {
            if (null == request)
            {
                throw new ArgumentNullException("request", "Add alarm request must be non-null");
            }

            return m_serviceAgent.AddAlarm(request);
        }

        /// <summary>
        /// Used to delete an alarm
        /// </summary>
        /// <param name="request">The delete alarm request</param>
        public static void DeleteAlarm(DeleteAlarmRequest request)
        {
            if (null == request)
            {
                throw new ArgumentNullException("request", "Delete alarm request must be non-null");
            }
            m_serviceAgent.DeleteAlarm(request);
        }

        /// <summary>
        /// Same null check and forwarding as the DeleteAlarmRequest overload, for the
        /// RemoveAlarmRequestEx request type.
        /// </summary>
        public static void DeleteAlarm(RemoveAlarmRequestEx request)
        {
            if (null == request)
            {
                throw new ArgumentNullException("request", "Delete alarm request must be non-null");
            }
            m_serviceAgent.DeleteAlarm(request);
        }

        /// <summary>
        /// Used to get a list of current alarms
        /// </summary>
        /// <returns>A list of current alarms</returns>
        public static List<AddAlarmRequest> GetAlarms()
        {
            return m_serviceAgent.GetAlarms();
        }

        /// <summary>
        /// Get a list of Data-Analyzer registrations
        /// </summary>
        /// <returns></returns>
        public static List<DataAnalyzerRegistration> GetDataAnalyzerRegistrations()
        {
            // Copies the agent's result into a new List, so callers get that type whatever
            // collection the agent returns.
            return new List<DataAnalyzerRegistration>(m_serviceAgent.GetDataAnalyzerRegistrations());
        }

        /// <summary>
        /// Registers/unregister a switch for monitoring
        /// </summary>
        /// <param name="switchManagementRequest">The switch manage request containing switch detail</param>
        /// <returns>True on success</returns>
        public static bool ManageSwitchRegistration(ModifySwitchManagementRequest switchManagementRequest)
        {
            return m_serviceAgent.ManageSwitchRegistration(switchManagementRequest);
        }

        public static void AddHuntGroupToASA(int huntGroupId, int viewId)
        {
            // Forwards both ids to the agent unchanged; nothing is validated here.
            m_serviceAgent.AddHuntGroupToASA(huntGroupId, viewId);
        }

        /// <summary>
        /// Sets ASA thresholds
        /// </summary>
        /// <param name="thresholdValues">The threshold values</param>
        /// <returns>True on success</returns>
        public static bool SetASAThreshold(ThresholdSecondsValue thresholdValues)
        {

            if (null == thresholdValues)
            {
                throw new ArgumentNullException("thresholdValues", "Threshold values must be non-null");
            }

            return m_serviceAgent.SetASAThreshold(thresholdValues);
        }

        /// <summary>
        /// Retrieves the time on the server hosting RealtimeCalculationService
        /// </summary>
        /// <returns>The time details on the service</returns>
        public static ServiceTimeReference GetServerTimeReference()
        {
            return m_serviceAgent.GetServerTimeReference();
        }

        #endregion
    }

}
