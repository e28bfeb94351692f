using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

namespace SBCCWallboardMessageTaskScheduler.messageExchangeService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MessageExchangeClient : System.ServiceModel.ClientBase<IMessageExchange>, IMessageExchange {
        
        public MessageExchangeClient() {
        }
        
        public MessageExchangeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MessageExchangeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MessageExchangeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MessageExchangeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public void ScheduledMessage(Galdevia.SBCC.WallboardMessageBroker.DataContracts.WallboardMessage message) {
            base.Channel.ScheduledMessage(message);
        }
        
        public void SendInstantMessage(Galdevia.SBCC.WallboardMessageBroker.DataContracts.WallboardMessage message) {
            base.Channel.SendInstantMessage(message);
        }
        
        public void DisconnectWallboard(string sessionId) {
            base.Channel.DisconnectWallboard(sessionId);
        }
        
        public void InitialiseWallboard() {
            base.Channel.InitialiseWallboard();
        }
    }
}
