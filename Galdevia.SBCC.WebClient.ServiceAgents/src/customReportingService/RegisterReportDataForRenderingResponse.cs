namespace Galdevia.SBCC.WebClient.ServiceAgents.customReportingService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegisterReportDataForRenderingResponse", WrapperNamespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", IsWrapped=true)]
    public class RegisterReportDataForRenderingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=0)]
        public string RegisterReportDataForRenderingResult;
        
        public RegisterReportDataForRenderingResponse() {
        }
        
        public RegisterReportDataForRenderingResponse(string RegisterReportDataForRenderingResult) {
            this.RegisterReportDataForRenderingResult = RegisterReportDataForRenderingResult;
        }
    }
}
