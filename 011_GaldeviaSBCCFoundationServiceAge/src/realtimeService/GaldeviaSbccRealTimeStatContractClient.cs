namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GaldeviaSbccRealTimeStatContractClient : System.ServiceModel.ClientBase<GaldeviaSbccRealTimeStatContract>, GaldeviaSbccRealTimeStatContract {
        
        public GaldeviaSbccRealTimeStatContractClient() {
        }
        
        public GaldeviaSbccRealTimeStatContractClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public GaldeviaSbccRealTimeStatContractClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GaldeviaSbccRealTimeStatContractClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public GaldeviaSbccRealTimeStatContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        ///<para>Gets or sets the client's cookie container used in the HTTP cookie protocol.</para>
        ///<value>The HTTP cookie container for the client.</value>  
        /// </summary>
        public System.Net.CookieContainer CookieContainer
        {
            get
            {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null))
                {
                    return httpCookieContainerManager.CookieContainer;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null))
                {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else
                {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        /// <summary>
        ///<para>Occurs when the GetDataAnalyzerRegistrations operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetDataAnalyzerRegistrationsCompletedEventArgs> GetDataAnalyzerRegistrationsCompleted
        {
            add { this.fi += value; }
            remove { this.fi -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the UnRegisterDataAnalyzerInstance operation completes.</para>
        /// </summary>
        public event System.EventHandler<UnRegisterDataAnalyzerInstanceCompletedEventArgs> UnRegisterDataAnalyzerInstanceCompleted
        {
            add { this.fj += value; }
            remove { this.fj -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the RefreshManagedSwitchList operation completes.</para>
        /// </summary>
        public event System.EventHandler<RefreshManagedSwitchListCompletedEventArgs> RefreshManagedSwitchListCompleted
        {
            add { this.fk += value; }
            remove { this.fk -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the ConfigurationInitialized operation completes.</para>
        /// </summary>
        public event System.EventHandler<ConfigurationInitializedCompletedEventArgs> ConfigurationInitializedCompleted
        {
            add { this.fl += value; }
            remove { this.fl -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the DiagnosticsGetUpTime operation completes.</para>
        /// </summary>
        public event System.EventHandler<DiagnosticsGetUpTimeCompletedEventArgs> DiagnosticsGetUpTimeCompleted
        {
            add { this.fm += value; }
            remove { this.fm -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetDiagnosticsRawAnsweredTotal operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetDiagnosticsRawAnsweredTotalCompletedEventArgs> GetDiagnosticsRawAnsweredTotalCompleted
        {
            add { this.fn += value; }
            remove { this.fn -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetQueueManagementCounters operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetQueueManagementCountersCompletedEventArgs> GetQueueManagementCountersCompleted
        {
            add { this.fo += value; }
            remove { this.fo -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetStackDumpCount operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetStackDumpCountCompletedEventArgs> GetStackDumpCountCompleted
        {
            add { this.fp += value; }
            remove { this.fp -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetStackDumpItem operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetStackDumpItemCompletedEventArgs> GetStackDumpItemCompleted
        {
            add { this.fq += value; }
            remove { this.fq -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetCacheStatus operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetCacheStatusCompletedEventArgs> GetCacheStatusCompleted
        {
            add { this.fr += value; }
            remove { this.fr -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the SetCallPurgeTime operation completes.</para>
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCallPurgeTimeCompleted
        {
            add { this.fs += value; }
            remove { this.fs -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the ResetVolatileStats operation completes.</para>
        /// </summary>
        public event System.EventHandler<ResetVolatileStatsCompletedEventArgs> ResetVolatileStatsCompleted
        {
            add { this.ft += value; }
            remove { this.ft -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the ReleaseLicence operation completes.</para>
        /// </summary>
        public event System.EventHandler<ReleaseLicenceCompletedEventArgs> ReleaseLicenceCompleted
        {
            add { this.fu += value; }
            remove { this.fu -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the ConsumeLicence operation completes.</para>
        /// </summary>
        public event System.EventHandler<ConsumeLicenceCompletedEventArgs> ConsumeLicenceCompleted
        {
            add { this.fv += value; }
            remove { this.fv -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the LicenceCount operation completes.</para>
        /// </summary>
        public event System.EventHandler<LicenceCountCompletedEventArgs> LicenceCountCompleted
        {
            add { this.fw += value; }
            remove { this.fw -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the LicenceTotal operation completes.</para>
        /// </summary>
        public event System.EventHandler<LicenceTotalCompletedEventArgs> LicenceTotalCompleted
        {
            add { this.fx += value; }
            remove { this.fx -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetSwitchCache operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetSwitchCacheCompletedEventArgs> GetSwitchCacheCompleted
        {
            add { this.fy += value; }
            remove { this.fy -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetAgentCache operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetAgentCacheCompletedEventArgs> GetAgentCacheCompleted
        {
            add { this.fz += value; }
            remove { this.fz -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetHuntGroupCache operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetHuntGroupCacheCompletedEventArgs> GetHuntGroupCacheCompleted
        {
            add { this.ga += value; }
            remove { this.ga -= value; }
        }
        
        /// <summary>
        ///<para>Occurs when the GetHuntGroupMembershipCache operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetHuntGroupMembershipCacheCompletedEventArgs> GetHuntGroupMembershipCacheCompleted
        {
            add { this.gb += value; }
            remove { this.gb -= value; }
        }
    }
}
