// Client types of the historical reporting service that the generated interface names and no file held:
// the typed DataSets (the service's own ones from 018, under the client's names) and the
// GetReportFileContent message contract.
namespace Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService {

    [System.Serializable]
    [System.Xml.Serialization.XmlRoot("ReportList")]
    public class ReportList : Galdevia.SBCC.Services.BusinessLogic.Entities.ReportList {
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlRoot("ReportParameters")]
    public class ReportParameters : Galdevia.SBCC.Services.BusinessLogic.Entities.ReportParameters {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReportFileContent", WrapperNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsWrapped=true)]
    public partial class GetReportFileContentRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ReportSavedParameters reportParameterObject;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=1)]
        public string connectionId;
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=2)]
        public int priority;
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetReportFileContentResponse", WrapperNamespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsWrapped=true)]
    public partial class GetReportFileContentResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetReportFileContentResult;
    }
}
