/*
 * Renders a diagnostic page that queries the real-time statistics service over a new WCF channel
 * and writes the service's status, last reset, clock offset, stack dumps and data-analyser
 * registrations into panels as literal HTML. It also lets the user request a reset of those
 * statistics. Access is controlled by two app settings that the static constructor reads once and
 * every request shares: the page must be enabled, and a non-local request is refused unless remote
 * use is allowed. Each handler opens its own channel through CreateRealtimeProxy and hands it to
 * DestroyRealtimeProxy afterwards. PreRender raises the request thread's priority and Unload
 * restores it, so the two run as a pair.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using Galdevia.Sbcc.RealTimeStatsDataService.RealTimeStatServiceInterface;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using DataAnalyzerRegistration = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.DataAnalyzerRegistration;
using LastStatsReset = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.LastStatsReset;
using ServiceTimeReference = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.ServiceTimeReference;
namespace Galdevia.SBCC.WebClient.FrontEnd
{
    [CLSCompliant(false)]

    public partial class DebugRTCE : Page
    {
        /// <summary>
        /// Controls bound from the page markup: PanelDebug is hidden when access is refused, the
        /// other panels receive literal HTML in PreRender, and LabelFailure shows exception text.
        /// </summary>
        protected HtmlForm form1;
        protected Panel PanelError;
        protected Label LabelFailure;
        protected Panel PanelDebug;
        protected Panel StatusPanel;
        protected Panel LicensePanel;
        protected Panel ConfigPanel;
        protected Panel LastResetPanel;
        protected Button ButtonReset;
        protected Panel TimeOffsetPanel;
        protected Panel StackPanel;
        protected Panel DAPanel;

        #region "Constants and Statics"

        /// <summary>
        /// Endpoint used when the RealtimeWebServiceHostedAddress app setting is absent.
        /// </summary>
        private const string m_defaultEndpointUrl = "http://localhost:8135/GaldeviaSbccRTSvc/Service";
        /// <summary>
        /// Both flags are assigned once per application domain by the static constructor; m_enabled
        /// defaults to true and m_allowRemote to false when their settings are absent.
        /// </summary>
        private static readonly bool m_enabled;
        private static readonly bool m_allowRemote;

        #endregion

        #region Constructors & Destructors

        /// <summary>
        /// bool.Parse throws on a value it rejects, such as "yes". The error is logged and
        /// reported, and any flag not yet assigned keeps its default, so a bad DebugWebPageEnabled
        /// leaves the page enabled with remote access off.
        /// </summary>
        static DebugRTCE()
        {
            m_enabled = true;

            try
            {
                if (ConfigurationManager.AppSettings["DebugWebPageEnabled"] != null)
                {
                    m_enabled = bool.Parse(ConfigurationManager.AppSettings["DebugWebPageEnabled"]);
                }

                if (ConfigurationManager.AppSettings["DebugWebPageAllowRemote"] != null)
                {
                    m_allowRemote = bool.Parse(ConfigurationManager.AppSettings["DebugWebPageAllowRemote"]);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportErrorChild(ex);
            }
        }
       
        #endregion

        /// <summary>
        /// Created at the start of each PreRender and reset in Unload; it stays null on a request
        /// where PreRender never ran, and the catch in Unload absorbs the resulting exception.
        /// </summary>
        private ThreadPrioritySetter m_threadPriority;

        
        #region Event Handlers

        /// <summary>
        /// Handles the PreInit event of the page.
        /// </summary>
        /// <param name="e">
        /// The <see cref="EventArgs"/> instance containing the event data.
        /// </param>
        protected override void OnPreInit(EventArgs e)
        {
            // PreRender and Unload are wired here by hand, so the diagnostic queries run in
            // PreRender, after a postback event such as the reset click, and the page shows the
            // state after the reset.
            base.OnPreInit(e);
            PreRender += Page_PreRender;
            Unload += Page_Unload;
        }

        /// <summary>
        /// Reports the real-time service's state (status, last reset, its clock against this machine's, its
        /// stack dumps, the data analysers registered with it) to a local request, or to any when remote use is
        /// allowed, as the reset button does. A failure is shown in the error panel.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            // Raised before the access check, so a refused request still gets a setter for Unload
            // to reset.
            m_threadPriority = new ThreadPrioritySetter(System.Threading.ThreadPriority.Highest);
            // Refused when the page is disabled, or when the request is not local and remote use
            // is off; for example, enabled true, allowRemote false and a request from another host
            // hides the output.
            if (!m_enabled || (!m_allowRemote && !Request.IsLocal))
            {
                PanelDebug.Visible = false;
                return;
            }

            try
            {
                IRealTimeStatServiceInterface proxy = CreateRealtimeProxy();
                try
                {
                    // Each proxy call is a separate round trip on the same channel; if one throws,
                    // the panels already filled keep their content and the failure label receives
                    // the exception.
                    StatusPanel.Controls.Add(new LiteralControl(
                        "<b>Configuration Initialized</b> = " + proxy.ConfigurationInitialized() +
                        "<br/><b>Up Time</b> = " + proxy.DiagnosticsGetUpTime() +
                        "<br/><b>Cache Status</b> = " + proxy.GetCacheStatus().currentCacheStatus + "<br/>"));

                    LastStatsReset reset = proxy.GetLastResetTime();
                    LastResetPanel.Controls.Add(new LiteralControl(
                        "<b>Last Reset</b> = " + reset.ResetDate + " (" + reset.ResetType + ", user " + reset.UserId + ")<br/>"));

                    ServiceTimeReference serverTime = proxy.GetServerTimeReference();
                    // The offset is the server's UTC minus this machine's UTC as a TimeSpan, and
                    // it includes the call's latency; for example, server 10:00:05 and local
                    // 10:00:00 give 00:00:05, meaning the service clock is ahead.
                    TimeOffsetPanel.Controls.Add(new LiteralControl(
                        "<b>Server Time (UTC)</b> = " + serverTime.ServerUTCTime +
                        "<br/><b>Offset from this machine</b> = " + (serverTime.ServerUTCTime - DateTime.UtcNow) + "<br/>"));

                    // Dumps are fetched one by one, by index from 0 to count minus one, and each
                    // is HTML-encoded so markup inside a trace renders as text.
                    int stackDumps = proxy.GetStackDumpCount();
                    StackPanel.Controls.Add(new LiteralControl("<b>Stack Dumps</b> = " + stackDumps + "<br/>"));
                    for (int i = 0; i < stackDumps; i++)
                    {
                        StackPanel.Controls.Add(new LiteralControl("<pre>" + System.Web.HttpUtility.HtmlEncode(proxy.GetStackDumpItem(i)) + "</pre>"));
                    }

                    // One line per registration; an empty list leaves the panel blank.
                    foreach (DataAnalyzerRegistration registration in proxy.GetDataAnalyzerRegistrations())
                    {
                        DAPanel.Controls.Add(new LiteralControl(
                            "<b>" + System.Web.HttpUtility.HtmlEncode(registration.daInstanceName) + "</b> = " + registration.ipAdresss +
                            ", switch " + registration.switchIdentifier + " (" + registration.switchIpAdresss + "), registered " +
                            registration.registrationTime + "<br/>"));
                    }
                }
                finally
                {
                    // The object from CreateChannel also implements IClientChannel; this finally
                    // block closes it even when one of the calls above failed.
                    var disposable = proxy as IClientChannel;
                    if (disposable != null)
                    {
                        DestroyRealtimeProxy(disposable);
                    }
                }
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes into the failure label.
                LabelFailure.Text = "Internal Failure: " + ex.ToString();
            }
        }

        /// <summary>
        /// Handles the Unload event of the page.
        /// </summary>
        /// <param name="sender">
        /// The source of the event.
        /// </param>
        /// <param name="e">
        /// The <see cref="System.EventArgs"/> instance containing the event data.
        /// </param>
        protected void Page_Unload(object sender, EventArgs e)
        {
            try
            {
                // Restores the priority raised in PreRender; any exception is discarded so the
                // unload continues.
                m_threadPriority.Reset();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Event Handlers

        protected void ButtonReset_Click(object sender, EventArgs e)
        {
            // Same access rule as PreRender; a refused request returns without any message.
            if (!m_enabled || (!m_allowRemote && !Request.IsLocal))
            {
                return;
            }

            try
            {
                IRealTimeStatServiceInterface proxy = CreateRealtimeProxy();

           
                // Requests the reset; PreRender of this same request then queries the state after
                // it.
                proxy.ResetStats(0);
         
                // A failure while closing is reported with its own prefix, so it can be told apart
                // from a failure of the reset call.
                var disposable = proxy as IClientChannel;
                if (disposable != null)
                {
                    try
                    {
                        DestroyRealtimeProxy(disposable);
                    }
                    catch (Exception ex)
                    {
                        LabelFailure.Text = "Internal Failure (Close): " + ex.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                LabelFailure.Text = "Internal Failure: " + ex.ToString();
            }
        }

        /// <summary>
        /// Opens the proxy.
        /// </summary>
        /// <returns></returns>
        private static IRealTimeStatServiceInterface CreateRealtimeProxy()
        {
            // The app setting, when present, overrides the default endpoint.
            string endpointUrl;
            if (ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"] != null)
            {
                endpointUrl = ConfigurationManager.AppSettings["RealtimeWebServiceHostedAddress"];
            }
            else
            {
                endpointUrl = m_defaultEndpointUrl;
            }
            var ea = new EndpointAddress(endpointUrl);
            // Message size and buffer limits are raised to int.MaxValue so large replies, such as
            // many stack dumps or registrations, are not rejected.
            var myBinding = new BasicHttpBinding();
            myBinding.MaxReceivedMessageSize = int.MaxValue;
            myBinding.MaxBufferSize = int.MaxValue;
            myBinding.MaxBufferPoolSize = int.MaxValue;
            var factory = new ChannelFactory<IRealTimeStatServiceInterface>(myBinding, ea);

            // Each operation's data-contract serializer is also allowed an object graph of up to
            // int.MaxValue items.
            foreach (var op in factory.Endpoint.Contract.Operations)
            {
                var dataContractBehavior =
                    op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>()
                    as System.ServiceModel.Description.DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }

            var xmlReaderQuotas = XmlDictionaryReaderQuotas.Max;
            myBinding.ReaderQuotas = xmlReaderQuotas;
            // A new factory is built on every call and only the channel is returned.
            return factory.CreateChannel();
        }

        /// <summary>
        /// Disposes the proxy.
        /// </summary>
        /// <param name="dispose">The dispose.</param>
        private static void DestroyRealtimeProxy(IClientChannel dispose)
        {
            try
            {
                // Close throws on a faulted channel, so a faulted one is aborted instead; a
                // channel already closed is left alone, and Dispose runs in every case.
                if (dispose.State == CommunicationState.Faulted)
                {
                    dispose.Abort();
                }
                else if (dispose.State != CommunicationState.Closed)
                {
                    dispose.Close();
                }
            }
            finally
            {
                dispose.Dispose();
            }
        }
        #endregion
    }
}
