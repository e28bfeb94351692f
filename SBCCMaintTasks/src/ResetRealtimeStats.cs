/*
 * Asks the real-time statistics service to reset its statistics over a basic HTTP WCF channel. The
 * address comes from the RealtimeWebServiceHostedAddress setting, or from a local default when
 * that setting is missing. After the call, the channel is aborted if faulted and closed otherwise;
 * a failure while closing is only logged as a warning. Any other failure is logged as an error and
 * rethrown to Program.Main.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Galdevia.SBCC.Diagnostics;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;

namespace SBCCMaintTasks
{
    static class ResetRealtimeStats
    {
        private const string m_defaultEndpointUrl = "http://localhost:8135/GaldeviaSbccRTSvc/Service";
        /// <summary>
        /// Passed to ResetStats as the user id.
        /// </summary>
        private const int m_automaticResetUserId = 0;

        internal static void Reset()
        {
            try
            {
                string realtimeHost;

                // get service address from config
                if (ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"] != null)
                {
                    realtimeHost = ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"];
                }
                else
                {
                    realtimeHost = m_defaultEndpointUrl;
                }

                // A malformed address throws here and is handled by the outer catch.
                EndpointAddress endpointAddress = new EndpointAddress(realtimeHost);
                BasicHttpBinding binding = new BasicHttpBinding();

                IRealTimeStatServiceInterface channel = ChannelFactory<IRealTimeStatServiceInterface>.CreateChannel(binding, endpointAddress);

                // reset stats
                channel.ResetStats(m_automaticResetUserId);

                // try close client
                IClientChannel proxy = channel as IClientChannel;
                if (proxy != null)
                {
                    try
                    {
                        // Calling Close on a faulted channel throws, so a faulted channel is
                        // aborted instead.
                        if (proxy.State == CommunicationState.Faulted)
                        {
                            proxy.Abort();
                        }
                        else if (proxy.State != CommunicationState.Closed)
                        {
                            proxy.Close();
                        }
                    }
                    catch (Exception e)
                    {
                        Program.WriteEventLogEntry("ResetRealtimeStats task failed (Close), Exception:" + e.ToString(), EventLogEntryType.Warning);
                    }
                    // Runs after the close attempt even if that attempt threw, because its
                    // exception is caught just above.
                    proxy.Dispose();
                }
            }
            catch (Exception e)
            {
                Program.WriteEventLogEntry("ResetRealtimeStats task failed, Exception:" + e.ToString(), EventLogEntryType.Error);
                throw;
            }
        }
    }
}
