namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    
    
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
        ///<para>Occurs when the GetStackDumpItem operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetStackDumpItemCompletedEventArgs> GetStackDumpItemCompleted;
        
        /// <summary>
        ///<para>Occurs when the GetCacheStatus operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetCacheStatusCompletedEventArgs> GetCacheStatusCompleted;
        
        /// <summary>
        ///<para>Occurs when the SetCallPurgeTime operation completes.</para>
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SetCallPurgeTimeCompleted;
        
        /// <summary>
        ///<para>Occurs when the ResetVolatileStats operation completes.</para>
        /// </summary>
        public event System.EventHandler<ResetVolatileStatsCompletedEventArgs> ResetVolatileStatsCompleted;
        
        /// <summary>
        ///<para>Occurs when the ReleaseLicence operation completes.</para>
        /// </summary>
        public event System.EventHandler<ReleaseLicenceCompletedEventArgs> ReleaseLicenceCompleted;
        
        /// <summary>
        ///<para>Occurs when the ConsumeLicence operation completes.</para>
        /// </summary>
        public event System.EventHandler<ConsumeLicenceCompletedEventArgs> ConsumeLicenceCompleted;
        
        /// <summary>
        ///<para>Occurs when the LicenceCount operation completes.</para>
        /// </summary>
        public event System.EventHandler<LicenceCountCompletedEventArgs> LicenceCountCompleted;
        
        /// <summary>
        ///<para>Occurs when the LicenceTotal operation completes.</para>
        /// </summary>
        public event System.EventHandler<LicenceTotalCompletedEventArgs> LicenceTotalCompleted;
        
        /// <summary>
        ///<para>Occurs when the GetSwitchCache operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetSwitchCacheCompletedEventArgs> GetSwitchCacheCompleted;
        
        /// <summary>
        ///<para>Occurs when the GetAgentCache operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetAgentCacheCompletedEventArgs> GetAgentCacheCompleted;
        
        /// <summary>
        ///<para>Occurs when the GetHuntGroupCache operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetHuntGroupCacheCompletedEventArgs> GetHuntGroupCacheCompleted;
        
        /// <summary>
        ///<para>Occurs when the GetHuntGroupMembershipCache operation completes.</para>
        /// </summary>
        public event System.EventHandler<GetHuntGroupMembershipCacheCompletedEventArgs> GetHuntGroupMembershipCacheCompleted;
    }
}
