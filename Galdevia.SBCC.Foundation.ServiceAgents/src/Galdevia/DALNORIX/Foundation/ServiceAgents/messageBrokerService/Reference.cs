namespace Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService {
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="messageBrokerService.MessageService", CallbackContract=typeof(Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService.MessageServiceCallback))]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface MessageService {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true, Action="http://tempuri.org/MessageService/SendToService")]
        System.IAsyncResult BeginSendToService(Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService.DuplexMessage msg, System.AsyncCallback callback, object asyncState);
        
        void EndSendToService(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public interface MessageServiceCallback {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://tempuri.org/MessageService/SendToClient")]
        void SendToClient(Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService.DuplexMessage msg);
    }
}
