namespace Galdevia.SBCC.WebClient.ServiceAgents.customReportingService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="RegisterReportDataForRendering", WrapperNamespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", IsWrapped=true)]
    public class RegisterReportDataForRenderingRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] reportData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=1)]
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=2)]
        public Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=3)]
        public string exportedPath;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=4)]
        public int supervisorID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=5)]
        public string reportTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=6)]
        public string baseReportTitle;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.CCR.Services.ServiceContracts/2011/02", Order=7)]
        public bool autoSizeView;
        
        public RegisterReportDataForRenderingRequest() {
        }
        
        public RegisterReportDataForRenderingRequest(byte[] reportData, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters standardParameters, Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StatisticGroups statisticGroups, string exportedPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView) {
            this.reportData = reportData;
            this.standardParameters = standardParameters;
            this.statisticGroups = statisticGroups;
            this.exportedPath = exportedPath;
            this.supervisorID = supervisorID;
            this.reportTitle = reportTitle;
            this.baseReportTitle = baseReportTitle;
            this.autoSizeView = autoSizeView;
        }
    }
}
