// Message contracts of the CSTA integration service client (the form of the CSTAIntegrationService interface),
// written from the operations of 028 ICSTAIntegrationServiceContract.
namespace Galdevia.SBCC.WebClient.ServiceAgents.cstaIntegrationService {

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitializeRequest {
        /// <summary>
        /// Because IsWrapped is false, this single member is the whole SOAP body, written as an
        /// Initialize element in the service namespace. That element name and namespace are what
        /// the service matches on, so both must stay in step with the service contract.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="Initialize", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public InitializeRequestBody Body;
        /// <summary>
        /// The parameterless constructor is used by the serialiser and leaves Body null; a caller
        /// building a request must set Body before sending.
        /// </summary>
        public InitializeRequest() { }
        public InitializeRequest(InitializeRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class InitializeRequestBody {
        /// <summary>
        /// EmitDefaultValue=false means a null string is left out of the XML instead of being sent
        /// as nil. Order fixes the sequence hostname, username, password, which the receiving side
        /// reads in that order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string hostname;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string username;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string password;
        public InitializeRequestBody() { }
        /// <summary>
        /// The arguments map one to one onto the three fields; passing null for any of them leaves
        /// that element out of the message.
        /// </summary>
        public InitializeRequestBody(string hostname, string username, string password) {
            this.hostname = hostname;
            this.username = username;
            this.password = password;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InitializeResponse {
        /// <summary>
        /// The reply body element is InitializeResponse in the same namespace; it is unwrapped in
        /// the same way as the request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InitializeResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public InitializeResponseBody Body;
        public InitializeResponse() { }
        public InitializeResponse(InitializeResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class InitializeResponseBody {
        /// <summary>
        /// EmitDefaultValue is not set here, so a false result is written rather than omitted; if
        /// the element is absent on receipt, the field keeps false and looks the same as an
        /// explicit false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool InitializeResult;
        public InitializeResponseBody() { }
        public InitializeResponseBody(bool InitializeResult) {
            this.InitializeResult = InitializeResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginAgentRequest {
        /// <summary>
        /// The LoginAgent body follows the same unwrapped pattern: a single body element named
        /// after the operation.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginAgent", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public LoginAgentRequestBody Body;
        public LoginAgentRequest() { }
        public LoginAgentRequest(LoginAgentRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class LoginAgentRequestBody {
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string extensionNumber;
        /// <summary>
        /// The bool is always serialised, including false, so one operation carries both values of
        /// login while extensionNumber alone may be omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool login;
        public LoginAgentRequestBody() { }
        public LoginAgentRequestBody(string extensionNumber, bool login) {
            this.extensionNumber = extensionNumber;
            this.login = login;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LoginAgentResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LoginAgentResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public LoginAgentResponseBody Body;
        public LoginAgentResponse() { }
        public LoginAgentResponse(LoginAgentResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class LoginAgentResponseBody {
        /// <summary>
        /// This body has no members, so the reply carries only an empty LoginAgentResponse element.
        /// Success shows only as the call returning without a fault exception.
        /// </summary>
        public LoginAgentResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class HuntGroupEnableAgentRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HuntGroupEnableAgent", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public HuntGroupEnableAgentRequestBody Body;
        public HuntGroupEnableAgentRequest() { }
        public HuntGroupEnableAgentRequest(HuntGroupEnableAgentRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class HuntGroupEnableAgentRequestBody {
        /// <summary>
        /// Both strings are dropped when null, while enable is always written; a request with a
        /// null queueName still reaches the service with just extensionNumber and enable.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string extensionNumber;
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string queueName;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public bool enable;
        public HuntGroupEnableAgentRequestBody() { }
        public HuntGroupEnableAgentRequestBody(string extensionNumber, string queueName, bool enable) {
            this.extensionNumber = extensionNumber;
            this.queueName = queueName;
            this.enable = enable;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class HuntGroupEnableAgentResponse {
        /// <summary>
        /// The response body is empty as well, so the service returns nothing beyond completing the
        /// call.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="HuntGroupEnableAgentResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public HuntGroupEnableAgentResponseBody Body;
        public HuntGroupEnableAgentResponse() { }
        public HuntGroupEnableAgentResponse(HuntGroupEnableAgentResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class HuntGroupEnableAgentResponseBody {
        public HuntGroupEnableAgentResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetDoNotDisturbAgentRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDoNotDisturbAgent", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public SetDoNotDisturbAgentRequestBody Body;
        public SetDoNotDisturbAgentRequest() { }
        public SetDoNotDisturbAgentRequest(SetDoNotDisturbAgentRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SetDoNotDisturbAgentRequestBody {
        /// <summary>
        /// The layout matches LoginAgentRequestBody: a string that may be omitted, followed by a
        /// bool that is always sent at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string extensionNumber;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool doNotDisturb;
        public SetDoNotDisturbAgentRequestBody() { }
        public SetDoNotDisturbAgentRequestBody(string extensionNumber, bool doNotDisturb) {
            this.extensionNumber = extensionNumber;
            this.doNotDisturb = doNotDisturb;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetDoNotDisturbAgentResponse {
        /// <summary>
        /// The response carries no data; like the other empty bodies, it only confirms that the
        /// operation completed.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetDoNotDisturbAgentResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public SetDoNotDisturbAgentResponseBody Body;
        public SetDoNotDisturbAgentResponse() { }
        public SetDoNotDisturbAgentResponse(SetDoNotDisturbAgentResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SetDoNotDisturbAgentResponseBody {
        public SetDoNotDisturbAgentResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DropCallRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DropCall", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DropCallRequestBody Body;
        public DropCallRequest() { }
        public DropCallRequest(DropCallRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DropCallRequestBody {
        /// <summary>
        /// extensionNumber is the only member, so a null value leaves the DropCall element with no
        /// children.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string extensionNumber;
        public DropCallRequestBody() { }
        public DropCallRequestBody(string extensionNumber) {
            this.extensionNumber = extensionNumber;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DropCallResponse {
        /// <summary>
        /// The empty reply body follows the same pattern as the other operations that return
        /// nothing.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DropCallResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DropCallResponseBody Body;
        public DropCallResponse() { }
        public DropCallResponse(DropCallResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DropCallResponseBody {
        public DropCallResponseBody() { }
    }

    public partial class CSTAIntegrationServiceClient : System.ServiceModel.ClientBase<CSTAIntegrationService>, CSTAIntegrationService {
        /// <summary>
        /// The parameterless constructor takes its binding and address from the application
        /// configuration's endpoint for the contract. The other overload takes both from the caller
        /// and needs no configuration entry.
        /// </summary>
        public CSTAIntegrationServiceClient() { }
        public CSTAIntegrationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// Each operation passes the request object unchanged to ClientBase's Channel, which is
        /// created on first use and reused afterwards. Communication errors and service faults
        /// surface as exceptions, and whoever creates the client remains responsible for closing or
        /// aborting it.
        /// </summary>
        public InitializeResponse Initialize(InitializeRequest request) { return base.Channel.Initialize(request); }
        public LoginAgentResponse LoginAgent(LoginAgentRequest request) { return base.Channel.LoginAgent(request); }
        public HuntGroupEnableAgentResponse HuntGroupEnableAgent(HuntGroupEnableAgentRequest request) { return base.Channel.HuntGroupEnableAgent(request); }
        public SetDoNotDisturbAgentResponse SetDoNotDisturbAgent(SetDoNotDisturbAgentRequest request) { return base.Channel.SetDoNotDisturbAgent(request); }
        /// <summary>
        /// The request and response types above pair one to one with these five methods, so adding
        /// an operation means adding both message pairs and a forwarding method here.
        /// </summary>
        public DropCallResponse DropCall(DropCallRequest request) { return base.Channel.DropCall(request); }
    }
}
