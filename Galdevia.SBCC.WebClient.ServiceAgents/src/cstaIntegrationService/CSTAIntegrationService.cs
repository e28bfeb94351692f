namespace Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService {

    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ConfigurationName="cstaIntegrationService.CSTAIntegrationService")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface CSTAIntegrationService {
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Initialize", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.InitializeResponse Initialize(Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.InitializeRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/LoginAgent", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.LoginAgentResponse LoginAgent(Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.LoginAgentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/HuntGroupEnableAgent", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.HuntGroupEnableAgentResponse HuntGroupEnableAgent(Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.HuntGroupEnableAgentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetDoNotDisturbAgent", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.SetDoNotDisturbAgentResponse SetDoNotDisturbAgent(Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.SetDoNotDisturbAgentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DropCall", ReplyAction="*")]
        Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.DropCallResponse DropCall(Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService.DropCallRequest request);
    }
}
