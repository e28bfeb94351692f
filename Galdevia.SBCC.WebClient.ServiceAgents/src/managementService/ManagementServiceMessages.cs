// Message contracts of the management service client: generated from the WSDL of the 024 service
// (ManagementService.asmx?wsdl) in the form of the ManagementService interface in Reference.cs.
namespace Galdevia.SBCC.WebClient.ServiceAgents.managementService {

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLoginRolesRequest {
        /// <summary>
        /// With IsWrapped=false, the Body member is itself the SOAP body element. The Name given
        /// here, not the field name Body, sets that element: GetLoginRoles in the contract
        /// namespace. Every request and response class in this file repeats this layout, with one
        /// Body member named after the operation, or the operation plus Response, wrapping a
        /// data-contract class.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLoginRoles", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetLoginRolesRequestBody Body;
        /// <summary>
        /// The parameterless constructor leaves Body null until a caller assigns it. The other
        /// constructor stores the given body by reference, so the state of that object when the
        /// call is made is what goes out.
        /// </summary>
        public GetLoginRolesRequest() { }
        public GetLoginRolesRequest(GetLoginRolesRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetLoginRolesRequestBody {
        /// <summary>
        /// GetLoginRolesRequestBody has no data members, so the request carries an empty
        /// GetLoginRoles element and no values.
        /// </summary>
        public GetLoginRolesRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLoginRolesResponse {
        /// <summary>
        /// The reply's body element has to be GetLoginRolesResponse in the contract namespace for
        /// the client to read it into this class.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLoginRolesResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetLoginRolesResponseBody Body;
        public GetLoginRolesResponse() { }
        public GetLoginRolesResponse(GetLoginRolesResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetLoginRolesResponseBody {
        /// <summary>
        /// EmitDefaultValue=false on a reference member means a null UserBase is left out of the
        /// XML rather than written as nil. On reading, a reply that has no GetLoginRolesResult
        /// element leaves the field null, so callers check for null before using it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public UserBase GetLoginRolesResult;
        public GetLoginRolesResponseBody() { }
        /// <summary>
        /// Stores the given UserBase as the result. Passing null gives a body whose result element
        /// will be left out when serialized.
        /// </summary>
        public GetLoginRolesResponseBody(UserBase GetLoginRolesResult) {
            this.GetLoginRolesResult = GetLoginRolesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RecoverSessionRequest {
        /// <summary>
        /// The RecoverSession request has the same unwrapped shape, and its body element is named
        /// RecoverSession.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RecoverSession", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public RecoverSessionRequestBody Body;
        public RecoverSessionRequest() { }
        public RecoverSessionRequest(RecoverSessionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class RecoverSessionRequestBody {
        /// <summary>
        /// existingSessionId is a string with EmitDefaultValue=false. A null id is left out of the
        /// message entirely, while an empty string is not the default value and is still written as
        /// an empty existingSessionId element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string existingSessionId;
        public RecoverSessionRequestBody() { }
        /// <summary>
        /// The single constructor argument becomes the only data member of the body.
        /// </summary>
        public RecoverSessionRequestBody(string existingSessionId) {
            this.existingSessionId = existingSessionId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class RecoverSessionResponse {
        /// <summary>
        /// The reply is read from a RecoverSessionResponse element. Its body holds the result under
        /// the name RecoverSessionResult, following the XResponse and XResult pattern used by every
        /// operation in this file.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="RecoverSessionResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public RecoverSessionResponseBody Body;
        public RecoverSessionResponse() { }
        public RecoverSessionResponse(RecoverSessionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class RecoverSessionResponseBody {
        /// <summary>
        /// RecoverSession returns the same UserBase type as GetLoginRoles. A missing element again
        /// deserializes to null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public UserBase RecoverSessionResult;
        public RecoverSessionResponseBody() { }
        public RecoverSessionResponseBody(UserBase RecoverSessionResult) {
            this.RecoverSessionResult = RecoverSessionResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ForceLogoutRequest {
        /// <summary>
        /// The ForceLogout request body element is named ForceLogout.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ForceLogout", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ForceLogoutRequestBody Body;
        public ForceLogoutRequest() { }
        public ForceLogoutRequest(ForceLogoutRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ForceLogoutRequestBody {
        /// <summary>
        /// sessionId is the only value sent. When it is null, the ForceLogout element goes out
        /// empty because the member is left out.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string sessionId;
        public ForceLogoutRequestBody() { }
        public ForceLogoutRequestBody(string sessionId) {
            this.sessionId = sessionId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ForceLogoutResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ForceLogoutResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ForceLogoutResponseBody Body;
        public ForceLogoutResponse() { }
        public ForceLogoutResponse(ForceLogoutResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ForceLogoutResponseBody {
        /// <summary>
        /// ForceLogoutResponseBody has no members, so a successful reply is just an empty
        /// ForceLogoutResponse element. A failure can show up only as an exception from the client
        /// call, such as a FaultException for a SOAP fault.
        /// </summary>
        public ForceLogoutResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateSuperAdminRequest {
        /// <summary>
        /// The CreateSuperAdmin request wraps one SuperAdmin object.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateSuperAdmin", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateSuperAdminRequestBody Body;
        public CreateSuperAdminRequest() { }
        public CreateSuperAdminRequest(CreateSuperAdminRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateSuperAdminRequestBody {
        /// <summary>
        /// adminToBeCreated is the whole payload. When it is null it is left out, and the
        /// CreateSuperAdmin element is sent empty.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SuperAdmin adminToBeCreated;
        public CreateSuperAdminRequestBody() { }
        /// <summary>
        /// Stores the SuperAdmin reference without copying it, so later changes to that object
        /// before the call still reach the message.
        /// </summary>
        public CreateSuperAdminRequestBody(SuperAdmin adminToBeCreated) {
            this.adminToBeCreated = adminToBeCreated;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateSuperAdminResponse {
        /// <summary>
        /// The reply element CreateSuperAdminResponse carries a SuperAdminResponse rather than the
        /// SuperAdmin that was sent.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateSuperAdminResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateSuperAdminResponseBody Body;
        public CreateSuperAdminResponse() { }
        public CreateSuperAdminResponse(CreateSuperAdminResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateSuperAdminResponseBody {
        /// <summary>
        /// CreateSuperAdminResult is null whenever the reply leaves the element out, because the
        /// member is optional under EmitDefaultValue=false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SuperAdminResponse CreateSuperAdminResult;
        public CreateSuperAdminResponseBody() { }
        public CreateSuperAdminResponseBody(SuperAdminResponse CreateSuperAdminResult) {
            this.CreateSuperAdminResult = CreateSuperAdminResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSuperAdminRequest {
        /// <summary>
        /// UpdateSuperAdmin mirrors CreateSuperAdmin: the same SuperAdmin type goes in under a
        /// different member name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSuperAdmin", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSuperAdminRequestBody Body;
        public UpdateSuperAdminRequest() { }
        public UpdateSuperAdminRequest(UpdateSuperAdminRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSuperAdminRequestBody {
        /// <summary>
        /// The element is named adminToBeUpdated, after the field, because DataMember sets no Name.
        /// Renaming the field would change the XML element and break the match with the service.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SuperAdmin adminToBeUpdated;
        public UpdateSuperAdminRequestBody() { }
        public UpdateSuperAdminRequestBody(SuperAdmin adminToBeUpdated) {
            this.adminToBeUpdated = adminToBeUpdated;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSuperAdminResponse {
        /// <summary>
        /// The reply element is UpdateSuperAdminResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSuperAdminResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSuperAdminResponseBody Body;
        public UpdateSuperAdminResponse() { }
        public UpdateSuperAdminResponse(UpdateSuperAdminResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSuperAdminResponseBody {
        /// <summary>
        /// The result uses the same SuperAdminResponse type as CreateSuperAdminResult, so one piece
        /// of handling code can read both replies.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SuperAdminResponse UpdateSuperAdminResult;
        public UpdateSuperAdminResponseBody() { }
        public UpdateSuperAdminResponseBody(SuperAdminResponse UpdateSuperAdminResult) {
            this.UpdateSuperAdminResult = UpdateSuperAdminResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSuperAdminRequest {
        /// <summary>
        /// The GetSuperAdmin request body element is named GetSuperAdmin.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSuperAdmin", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSuperAdminRequestBody Body;
        public GetSuperAdminRequest() { }
        public GetSuperAdminRequest(GetSuperAdminRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSuperAdminRequestBody {
        /// <summary>
        /// The body has no members, so nothing selects which admin comes back. The request is only
        /// the empty GetSuperAdmin element.
        /// </summary>
        public GetSuperAdminRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSuperAdminResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSuperAdminResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSuperAdminResponseBody Body;
        public GetSuperAdminResponse() { }
        public GetSuperAdminResponse(GetSuperAdminResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSuperAdminResponseBody {
        /// <summary>
        /// The result type here is GetSuperAdminServiceResponse, not SuperAdmin or
        /// SuperAdminResponse. Callers reach it through response.Body.GetSuperAdminResult.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GetSuperAdminServiceResponse GetSuperAdminResult;
        public GetSuperAdminResponseBody() { }
        public GetSuperAdminResponseBody(GetSuperAdminServiceResponse GetSuperAdminResult) {
            this.GetSuperAdminResult = GetSuperAdminResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsSuperAdminCreatedRequest {
        /// <summary>
        /// The IsSuperAdminCreated request, like GetSuperAdmin, sends no values.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsSuperAdminCreated", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public IsSuperAdminCreatedRequestBody Body;
        public IsSuperAdminCreatedRequest() { }
        public IsSuperAdminCreatedRequest(IsSuperAdminCreatedRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class IsSuperAdminCreatedRequestBody {
        /// <summary>
        /// The request body is empty.
        /// </summary>
        public IsSuperAdminCreatedRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsSuperAdminCreatedResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsSuperAdminCreatedResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public IsSuperAdminCreatedResponseBody Body;
        public IsSuperAdminCreatedResponse() { }
        public IsSuperAdminCreatedResponse(IsSuperAdminCreatedResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class IsSuperAdminCreatedResponseBody {
        /// <summary>
        /// The answer comes as an IsSuperAdminCreatedServiceResponse object, not a bare bool, and
        /// is null when the reply omits it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IsSuperAdminCreatedServiceResponse IsSuperAdminCreatedResult;
        public IsSuperAdminCreatedResponseBody() { }
        public IsSuperAdminCreatedResponseBody(IsSuperAdminCreatedServiceResponse IsSuperAdminCreatedResult) {
            this.IsSuperAdminCreatedResult = IsSuperAdminCreatedResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllSupervisorsRequest {
        /// <summary>
        /// The ListAllSupervisors request body element carries one flag.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllSupervisors", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllSupervisorsRequestBody Body;
        public ListAllSupervisorsRequest() { }
        public ListAllSupervisorsRequest(ListAllSupervisorsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllSupervisorsRequestBody {
        /// <summary>
        /// populateLoggedIn keeps EmitDefaultValue at true, unlike the reference members. false is
        /// therefore still written as a populateLoggedIn element holding false, so the reply is
        /// always built from an explicit value.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool populateLoggedIn;
        public ListAllSupervisorsRequestBody() { }
        /// <summary>
        /// The constructor sets the flag. A body made with the parameterless constructor sends
        /// false.
        /// </summary>
        public ListAllSupervisorsRequestBody(bool populateLoggedIn) {
            this.populateLoggedIn = populateLoggedIn;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllSupervisorsResponse {
        /// <summary>
        /// The reply element is ListAllSupervisorsResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllSupervisorsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllSupervisorsResponseBody Body;
        public ListAllSupervisorsResponse() { }
        public ListAllSupervisorsResponse(ListAllSupervisorsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllSupervisorsResponseBody {
        /// <summary>
        /// A null Supervisor array is left out of the XML, while an empty array is written as an
        /// empty element. After reading, a missing element gives null and an empty one gives a
        /// zero-length array, so callers test for both.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Supervisor[] ListAllSupervisorsResult;
        public ListAllSupervisorsResponseBody() { }
        public ListAllSupervisorsResponseBody(Supervisor[] ListAllSupervisorsResult) {
            this.ListAllSupervisorsResult = ListAllSupervisorsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateSupervisorRequest {
        /// <summary>
        /// The CreateSupervisor request body element wraps one Supervisor.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateSupervisorRequestBody Body;
        public CreateSupervisorRequest() { }
        public CreateSupervisorRequest(CreateSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateSupervisorRequestBody {
        /// <summary>
        /// supervisorToBeCreated is left out when null, which sends an empty CreateSupervisor
        /// element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Supervisor supervisorToBeCreated;
        public CreateSupervisorRequestBody() { }
        public CreateSupervisorRequestBody(Supervisor supervisorToBeCreated) {
            this.supervisorToBeCreated = supervisorToBeCreated;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateSupervisorResponseBody Body;
        public CreateSupervisorResponse() { }
        public CreateSupervisorResponse(CreateSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateSupervisorResponseBody {
        /// <summary>
        /// The result is a SupervisorResponse, the same type that UpdateSupervisor returns.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupervisorResponse CreateSupervisorResult;
        public CreateSupervisorResponseBody() { }
        public CreateSupervisorResponseBody(SupervisorResponse CreateSupervisorResult) {
            this.CreateSupervisorResult = CreateSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSupervisorRequest {
        /// <summary>
        /// UpdateSupervisor has the same request shape as CreateSupervisor, differing only in the
        /// element and member names.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSupervisorRequestBody Body;
        public UpdateSupervisorRequest() { }
        public UpdateSupervisorRequest(UpdateSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSupervisorRequestBody {
        /// <summary>
        /// The element name supervisorToBeUpdated comes from the field name, so the field has to
        /// keep exactly this spelling.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Supervisor supervisorToBeUpdated;
        public UpdateSupervisorRequestBody() { }
        public UpdateSupervisorRequestBody(Supervisor supervisorToBeUpdated) {
            this.supervisorToBeUpdated = supervisorToBeUpdated;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSupervisorResponseBody Body;
        public UpdateSupervisorResponse() { }
        public UpdateSupervisorResponse(UpdateSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSupervisorResponseBody {
        /// <summary>
        /// The result is null when the reply leaves out UpdateSupervisorResult.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupervisorResponse UpdateSupervisorResult;
        public UpdateSupervisorResponseBody() { }
        public UpdateSupervisorResponseBody(SupervisorResponse UpdateSupervisorResult) {
            this.UpdateSupervisorResult = UpdateSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteSupervisorRequest {
        /// <summary>
        /// DeleteSupervisor sends a whole Supervisor object, not just an id.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteSupervisorRequestBody Body;
        public DeleteSupervisorRequest() { }
        public DeleteSupervisorRequest(DeleteSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteSupervisorRequestBody {
        /// <summary>
        /// supervisorToBeDeleted is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Supervisor supervisorToBeDeleted;
        public DeleteSupervisorRequestBody() { }
        public DeleteSupervisorRequestBody(Supervisor supervisorToBeDeleted) {
            this.supervisorToBeDeleted = supervisorToBeDeleted;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteSupervisorResponseBody Body;
        public DeleteSupervisorResponse() { }
        public DeleteSupervisorResponse(DeleteSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteSupervisorResponseBody {
        /// <summary>
        /// The reply carries only a ServiceResponseBase. The delete, password, trunk-group,
        /// hunt-group, stat and wallboard-user operations below share this result type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase DeleteSupervisorResult;
        public DeleteSupervisorResponseBody() { }
        public DeleteSupervisorResponseBody(ServiceResponseBase DeleteSupervisorResult) {
            this.DeleteSupervisorResult = DeleteSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupervisorRequest {
        /// <summary>
        /// The GetSupervisor request body element is named GetSupervisor.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSupervisorRequestBody Body;
        public GetSupervisorRequest() { }
        public GetSupervisorRequest(GetSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSupervisorRequestBody {
        /// <summary>
        /// supervisorId is an int with EmitDefaultValue at true, so it is always sent. An id of 0
        /// travels as a supervisorId element holding 0, not as a missing element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        public GetSupervisorRequestBody() { }
        /// <summary>
        /// Every int-keyed request body in this file takes its ids through a constructor like this
        /// one, in the same order as their Order values.
        /// </summary>
        public GetSupervisorRequestBody(int supervisorId) {
            this.supervisorId = supervisorId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSupervisorResponseBody Body;
        public GetSupervisorResponse() { }
        public GetSupervisorResponse(GetSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSupervisorResponseBody {
        /// <summary>
        /// The result is a GetSupervisorServiceResponse rather than a Supervisor. It is null when
        /// the element is absent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GetSupervisorServiceResponse GetSupervisorResult;
        public GetSupervisorResponseBody() { }
        public GetSupervisorResponseBody(GetSupervisorServiceResponse GetSupervisorResult) {
            this.GetSupervisorResult = GetSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ChangePasswordRequest {
        /// <summary>
        /// The ChangePassword request body element is named ChangePassword.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChangePassword", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ChangePasswordRequestBody Body;
        public ChangePasswordRequest() { }
        public ChangePasswordRequest(ChangePasswordRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ChangePasswordRequestBody {
        /// <summary>
        /// newPassword is the only value carried. When it is null it is left out, while an empty
        /// string is written as an empty element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string newPassword;
        public ChangePasswordRequestBody() { }
        public ChangePasswordRequestBody(string newPassword) {
            this.newPassword = newPassword;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ChangePasswordResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ChangePasswordResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ChangePasswordResponseBody Body;
        public ChangePasswordResponse() { }
        public ChangePasswordResponse(ChangePasswordResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ChangePasswordResponseBody {
        /// <summary>
        /// The reply result is a ServiceResponseBase and is null when it is omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase ChangePasswordResult;
        public ChangePasswordResponseBody() { }
        public ChangePasswordResponseBody(ServiceResponseBase ChangePasswordResult) {
            this.ChangePasswordResult = ChangePasswordResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResetPasswordRequest {
        /// <summary>
        /// The ResetPassword request body element carries three values.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ResetPassword", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ResetPasswordRequestBody Body;
        public ResetPasswordRequest() { }
        public ResetPasswordRequest(ResetPasswordRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ResetPasswordRequestBody {
        /// <summary>
        /// emailAddress is written first, at Order 0, and is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string emailAddress;
        /// <summary>
        /// newPassword follows at Order 1 and is also left out when null. With both strings null,
        /// only resetOption remains in the body.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string newPassword;
        /// <summary>
        /// resetOption keeps EmitDefaultValue at true, so the enum value is always written,
        /// including the one that maps to zero.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public ResetPasswordOption resetOption;
        public ResetPasswordRequestBody() { }
        /// <summary>
        /// The argument order matches the Order values 0, 1, 2, which makes it easy to check
        /// against the element order on the wire.
        /// </summary>
        public ResetPasswordRequestBody(string emailAddress, string newPassword, ResetPasswordOption resetOption) {
            this.emailAddress = emailAddress;
            this.newPassword = newPassword;
            this.resetOption = resetOption;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ResetPasswordResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ResetPasswordResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ResetPasswordResponseBody Body;
        public ResetPasswordResponse() { }
        public ResetPasswordResponse(ResetPasswordResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ResetPasswordResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase result.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase ResetPasswordResult;
        public ResetPasswordResponseBody() { }
        public ResetPasswordResponseBody(ServiceResponseBase ResetPasswordResult) {
            this.ResetPasswordResult = ResetPasswordResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllSwitchesRequest {
        /// <summary>
        /// The ListAllSwitches request body element is named ListAllSwitches.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllSwitches", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllSwitchesRequestBody Body;
        public ListAllSwitchesRequest() { }
        public ListAllSwitchesRequest(ListAllSwitchesRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllSwitchesRequestBody {
        /// <summary>
        /// The body is empty, so the request sends no filter.
        /// </summary>
        public ListAllSwitchesRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllSwitchesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllSwitchesResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllSwitchesResponseBody Body;
        public ListAllSwitchesResponse() { }
        public ListAllSwitchesResponse(ListAllSwitchesResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllSwitchesResponseBody {
        /// <summary>
        /// Despite the list-style name, the result is a single GetSwitchResponse object, not an
        /// array, and it is null when the reply omits it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public GetSwitchResponse ListAllSwitchesResult;
        public ListAllSwitchesResponseBody() { }
        public ListAllSwitchesResponseBody(GetSwitchResponse ListAllSwitchesResult) {
            this.ListAllSwitchesResult = ListAllSwitchesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSwitchRequest {
        /// <summary>
        /// The UpdateSwitch request wraps one Switch under the member switchObj.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSwitch", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSwitchRequestBody Body;
        public UpdateSwitchRequest() { }
        public UpdateSwitchRequest(UpdateSwitchRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSwitchRequestBody {
        /// <summary>
        /// switchObj is left out when null. UpdateSwitchLocation below uses the same member name
        /// and type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Switch switchObj;
        public UpdateSwitchRequestBody() { }
        public UpdateSwitchRequestBody(Switch switchObj) {
            this.switchObj = switchObj;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSwitchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSwitchResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSwitchResponseBody Body;
        public UpdateSwitchResponse() { }
        public UpdateSwitchResponse(UpdateSwitchResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSwitchResponseBody {
        /// <summary>
        /// The UpdateSwitch reply is an empty UpdateSwitchResponse element, so it returns no data.
        /// Errors come back only as exceptions from the call.
        /// </summary>
        public UpdateSwitchResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSwitchLocationRequest {
        /// <summary>
        /// UpdateSwitchLocation sends the same Switch payload as UpdateSwitch, but under the
        /// UpdateSwitchLocation element. Which operation runs is decided by the message, not by the
        /// payload.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSwitchLocation", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSwitchLocationRequestBody Body;
        public UpdateSwitchLocationRequest() { }
        public UpdateSwitchLocationRequest(UpdateSwitchLocationRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSwitchLocationRequestBody {
        /// <summary>
        /// The member name matches UpdateSwitch's, so the same Switch object can be passed to
        /// either call.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Switch switchObj;
        public UpdateSwitchLocationRequestBody() { }
        public UpdateSwitchLocationRequestBody(Switch switchObj) {
            this.switchObj = switchObj;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSwitchLocationResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSwitchLocationResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSwitchLocationResponseBody Body;
        public UpdateSwitchLocationResponse() { }
        public UpdateSwitchLocationResponse(UpdateSwitchLocationResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSwitchLocationResponseBody {
        /// <summary>
        /// The UpdateSwitchLocation reply is an empty body, just like UpdateSwitch's.
        /// </summary>
        public UpdateSwitchLocationResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHuntGroupsRequest {
        /// <summary>
        /// The GetHuntGroups request body element is named GetHuntGroups.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHuntGroups", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetHuntGroupsRequestBody Body;
        public GetHuntGroupsRequest() { }
        public GetHuntGroupsRequest(GetHuntGroupsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetHuntGroupsRequestBody {
        /// <summary>
        /// The body is empty, so there is no supervisor or view filter. Compare
        /// GetHuntGroupsSupervisor and GetHuntGroupsView.
        /// </summary>
        public GetHuntGroupsRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHuntGroupsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHuntGroupsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetHuntGroupsResponseBody Body;
        public GetHuntGroupsResponse() { }
        public GetHuntGroupsResponse(GetHuntGroupsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetHuntGroupsResponseBody {
        /// <summary>
        /// The result is a HuntGroup array. A missing element gives null, and an empty element
        /// gives a zero-length array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public HuntGroup[] GetHuntGroupsResult;
        public GetHuntGroupsResponseBody() { }
        public GetHuntGroupsResponseBody(HuntGroup[] GetHuntGroupsResult) {
            this.GetHuntGroupsResult = GetHuntGroupsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllHuntGroupStatesRequest {
        /// <summary>
        /// The ListAllHuntGroupStates request body element is named ListAllHuntGroupStates.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllHuntGroupStates", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllHuntGroupStatesRequestBody Body;
        public ListAllHuntGroupStatesRequest() { }
        public ListAllHuntGroupStatesRequest(ListAllHuntGroupStatesRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllHuntGroupStatesRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public ListAllHuntGroupStatesRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllHuntGroupStatesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllHuntGroupStatesResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllHuntGroupStatesResponseBody Body;
        public ListAllHuntGroupStatesResponse() { }
        public ListAllHuntGroupStatesResponse(ListAllHuntGroupStatesResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllHuntGroupStatesResponseBody {
        /// <summary>
        /// The result is a HuntGroupState array, with the same null and empty handling as the other
        /// array results.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public HuntGroupState[] ListAllHuntGroupStatesResult;
        public ListAllHuntGroupStatesResponseBody() { }
        public ListAllHuntGroupStatesResponseBody(HuntGroupState[] ListAllHuntGroupStatesResult) {
            this.ListAllHuntGroupStatesResult = ListAllHuntGroupStatesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTrunkGroupsRequest {
        /// <summary>
        /// The GetTrunkGroups request body element is named GetTrunkGroups.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTrunkGroups", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetTrunkGroupsRequestBody Body;
        public GetTrunkGroupsRequest() { }
        public GetTrunkGroupsRequest(GetTrunkGroupsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetTrunkGroupsRequestBody {
        /// <summary>
        /// The body is empty, so the request sends no supervisor filter, unlike
        /// GetTrunkGroupsSupervisor.
        /// </summary>
        public GetTrunkGroupsRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTrunkGroupsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTrunkGroupsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetTrunkGroupsResponseBody Body;
        public GetTrunkGroupsResponse() { }
        public GetTrunkGroupsResponse(GetTrunkGroupsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetTrunkGroupsResponseBody {
        /// <summary>
        /// The result is a TrunkGroup array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public TrunkGroup[] GetTrunkGroupsResult;
        public GetTrunkGroupsResponseBody() { }
        public GetTrunkGroupsResponseBody(TrunkGroup[] GetTrunkGroupsResult) {
            this.GetTrunkGroupsResult = GetTrunkGroupsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTrunkGroupsSupervisorRequest {
        /// <summary>
        /// The GetTrunkGroupsSupervisor request body element is named GetTrunkGroupsSupervisor.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTrunkGroupsSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetTrunkGroupsSupervisorRequestBody Body;
        public GetTrunkGroupsSupervisorRequest() { }
        public GetTrunkGroupsSupervisorRequest(GetTrunkGroupsSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetTrunkGroupsSupervisorRequestBody {
        /// <summary>
        /// supervisorId is always written. Sending 0 puts an explicit 0 in the message.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        public GetTrunkGroupsSupervisorRequestBody() { }
        public GetTrunkGroupsSupervisorRequestBody(int supervisorId) {
            this.supervisorId = supervisorId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetTrunkGroupsSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetTrunkGroupsSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetTrunkGroupsSupervisorResponseBody Body;
        public GetTrunkGroupsSupervisorResponse() { }
        public GetTrunkGroupsSupervisorResponse(GetTrunkGroupsSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetTrunkGroupsSupervisorResponseBody {
        /// <summary>
        /// The result is a TrunkGroup array, the same type GetTrunkGroups returns.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public TrunkGroup[] GetTrunkGroupsSupervisorResult;
        public GetTrunkGroupsSupervisorResponseBody() { }
        public GetTrunkGroupsSupervisorResponseBody(TrunkGroup[] GetTrunkGroupsSupervisorResult) {
            this.GetTrunkGroupsSupervisorResult = GetTrunkGroupsSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateTrunkGroupSupervisorRequest {
        /// <summary>
        /// The CreateTrunkGroupSupervisor request body element carries two ids.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateTrunkGroupSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateTrunkGroupSupervisorRequestBody Body;
        public CreateTrunkGroupSupervisorRequest() { }
        public CreateTrunkGroupSupervisorRequest(CreateTrunkGroupSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateTrunkGroupSupervisorRequestBody {
        /// <summary>
        /// supervisorId comes first, at Order 0, and is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        /// <summary>
        /// trunkGroupId follows at Order 1 and is always written as well, so a pair like (5, 0)
        /// sends both elements with the 0 included.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int trunkGroupId;
        public CreateTrunkGroupSupervisorRequestBody() { }
        /// <summary>
        /// The parameters are supervisorId then trunkGroupId. Both are ints, so swapping the
        /// arguments compiles and sends the two ids in each other's places.
        /// </summary>
        public CreateTrunkGroupSupervisorRequestBody(int supervisorId, int trunkGroupId) {
            this.supervisorId = supervisorId;
            this.trunkGroupId = trunkGroupId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateTrunkGroupSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateTrunkGroupSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateTrunkGroupSupervisorResponseBody Body;
        public CreateTrunkGroupSupervisorResponse() { }
        public CreateTrunkGroupSupervisorResponse(CreateTrunkGroupSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateTrunkGroupSupervisorResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase CreateTrunkGroupSupervisorResult;
        public CreateTrunkGroupSupervisorResponseBody() { }
        public CreateTrunkGroupSupervisorResponseBody(ServiceResponseBase CreateTrunkGroupSupervisorResult) {
            this.CreateTrunkGroupSupervisorResult = CreateTrunkGroupSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteTrunkGroupSupervisorRequest {
        /// <summary>
        /// DeleteTrunkGroupSupervisor sends the same pair of ids as CreateTrunkGroupSupervisor,
        /// under the DeleteTrunkGroupSupervisor element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteTrunkGroupSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteTrunkGroupSupervisorRequestBody Body;
        public DeleteTrunkGroupSupervisorRequest() { }
        public DeleteTrunkGroupSupervisorRequest(DeleteTrunkGroupSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteTrunkGroupSupervisorRequestBody {
        /// <summary>
        /// supervisorId is sent first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        /// <summary>
        /// trunkGroupId is sent second.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int trunkGroupId;
        public DeleteTrunkGroupSupervisorRequestBody() { }
        /// <summary>
        /// As with the create call, both arguments are ints, so swapping them compiles.
        /// </summary>
        public DeleteTrunkGroupSupervisorRequestBody(int supervisorId, int trunkGroupId) {
            this.supervisorId = supervisorId;
            this.trunkGroupId = trunkGroupId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteTrunkGroupSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteTrunkGroupSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteTrunkGroupSupervisorResponseBody Body;
        public DeleteTrunkGroupSupervisorResponse() { }
        public DeleteTrunkGroupSupervisorResponse(DeleteTrunkGroupSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteTrunkGroupSupervisorResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase DeleteTrunkGroupSupervisorResult;
        public DeleteTrunkGroupSupervisorResponseBody() { }
        public DeleteTrunkGroupSupervisorResponseBody(ServiceResponseBase DeleteTrunkGroupSupervisorResult) {
            this.DeleteTrunkGroupSupervisorResult = DeleteTrunkGroupSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHuntGroupsSupervisorRequest {
        /// <summary>
        /// The GetHuntGroupsSupervisor request body element is named GetHuntGroupsSupervisor.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHuntGroupsSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetHuntGroupsSupervisorRequestBody Body;
        public GetHuntGroupsSupervisorRequest() { }
        public GetHuntGroupsSupervisorRequest(GetHuntGroupsSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetHuntGroupsSupervisorRequestBody {
        /// <summary>
        /// supervisorId is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        public GetHuntGroupsSupervisorRequestBody() { }
        public GetHuntGroupsSupervisorRequestBody(int supervisorId) {
            this.supervisorId = supervisorId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHuntGroupsSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHuntGroupsSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetHuntGroupsSupervisorResponseBody Body;
        public GetHuntGroupsSupervisorResponse() { }
        public GetHuntGroupsSupervisorResponse(GetHuntGroupsSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetHuntGroupsSupervisorResponseBody {
        /// <summary>
        /// The result is a HuntGroup array, the same type as GetHuntGroups, GetHuntGroupsView and
        /// GetHuntGroupsForCSR.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public HuntGroup[] GetHuntGroupsSupervisorResult;
        public GetHuntGroupsSupervisorResponseBody() { }
        public GetHuntGroupsSupervisorResponseBody(HuntGroup[] GetHuntGroupsSupervisorResult) {
            this.GetHuntGroupsSupervisorResult = GetHuntGroupsSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateHuntGroupSupervisorRequest {
        /// <summary>
        /// The CreateHuntGroupSupervisor request pairs a supervisor with a hunt group.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateHuntGroupSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateHuntGroupSupervisorRequestBody Body;
        public CreateHuntGroupSupervisorRequest() { }
        public CreateHuntGroupSupervisorRequest(CreateHuntGroupSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateHuntGroupSupervisorRequestBody {
        /// <summary>
        /// supervisorId is at Order 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        /// <summary>
        /// huntGroupId is at Order 1. Both ints are always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int huntGroupId;
        public CreateHuntGroupSupervisorRequestBody() { }
        /// <summary>
        /// The argument order is supervisorId then huntGroupId. Both are ints, so the compiler
        /// cannot catch a swap.
        /// </summary>
        public CreateHuntGroupSupervisorRequestBody(int supervisorId, int huntGroupId) {
            this.supervisorId = supervisorId;
            this.huntGroupId = huntGroupId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateHuntGroupSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateHuntGroupSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateHuntGroupSupervisorResponseBody Body;
        public CreateHuntGroupSupervisorResponse() { }
        public CreateHuntGroupSupervisorResponse(CreateHuntGroupSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateHuntGroupSupervisorResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase CreateHuntGroupSupervisorResult;
        public CreateHuntGroupSupervisorResponseBody() { }
        public CreateHuntGroupSupervisorResponseBody(ServiceResponseBase CreateHuntGroupSupervisorResult) {
            this.CreateHuntGroupSupervisorResult = CreateHuntGroupSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteHuntGroupSupervisorRequest {
        /// <summary>
        /// DeleteHuntGroupSupervisor uses the same two-id body as the create call, under its own
        /// element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteHuntGroupSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteHuntGroupSupervisorRequestBody Body;
        public DeleteHuntGroupSupervisorRequest() { }
        public DeleteHuntGroupSupervisorRequest(DeleteHuntGroupSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteHuntGroupSupervisorRequestBody {
        /// <summary>
        /// supervisorId is sent first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        /// <summary>
        /// huntGroupId is sent second.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int huntGroupId;
        public DeleteHuntGroupSupervisorRequestBody() { }
        public DeleteHuntGroupSupervisorRequestBody(int supervisorId, int huntGroupId) {
            this.supervisorId = supervisorId;
            this.huntGroupId = huntGroupId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteHuntGroupSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteHuntGroupSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteHuntGroupSupervisorResponseBody Body;
        public DeleteHuntGroupSupervisorResponse() { }
        public DeleteHuntGroupSupervisorResponse(DeleteHuntGroupSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteHuntGroupSupervisorResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase DeleteHuntGroupSupervisorResult;
        public DeleteHuntGroupSupervisorResponseBody() { }
        public DeleteHuntGroupSupervisorResponseBody(ServiceResponseBase DeleteHuntGroupSupervisorResult) {
            this.DeleteHuntGroupSupervisorResult = DeleteHuntGroupSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHuntGroupsViewRequest {
        /// <summary>
        /// The GetHuntGroupsView request body element is named GetHuntGroupsView.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHuntGroupsView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetHuntGroupsViewRequestBody Body;
        public GetHuntGroupsViewRequest() { }
        public GetHuntGroupsViewRequest(GetHuntGroupsViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetHuntGroupsViewRequestBody {
        /// <summary>
        /// viewId is the only value and is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        public GetHuntGroupsViewRequestBody() { }
        public GetHuntGroupsViewRequestBody(int viewId) {
            this.viewId = viewId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHuntGroupsViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHuntGroupsViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetHuntGroupsViewResponseBody Body;
        public GetHuntGroupsViewResponse() { }
        public GetHuntGroupsViewResponse(GetHuntGroupsViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetHuntGroupsViewResponseBody {
        /// <summary>
        /// The result is a HuntGroup array, with null and empty-array handling as for the other
        /// arrays.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public HuntGroup[] GetHuntGroupsViewResult;
        public GetHuntGroupsViewResponseBody() { }
        public GetHuntGroupsViewResponseBody(HuntGroup[] GetHuntGroupsViewResult) {
            this.GetHuntGroupsViewResult = GetHuntGroupsViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateSupervisorViewRequest {
        /// <summary>
        /// The CreateSupervisorView request wraps one SupervisorView.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateSupervisorView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateSupervisorViewRequestBody Body;
        public CreateSupervisorViewRequest() { }
        public CreateSupervisorViewRequest(CreateSupervisorViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateSupervisorViewRequestBody {
        /// <summary>
        /// supervisorView is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupervisorView supervisorView;
        public CreateSupervisorViewRequestBody() { }
        public CreateSupervisorViewRequestBody(SupervisorView supervisorView) {
            this.supervisorView = supervisorView;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateSupervisorViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateSupervisorViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateSupervisorViewResponseBody Body;
        public CreateSupervisorViewResponse() { }
        public CreateSupervisorViewResponse(CreateSupervisorViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateSupervisorViewResponseBody {
        /// <summary>
        /// The result is a SupervisorViewResponse, the same type as the UpdateSupervisorView and
        /// UpdateSupervisorViewSettings results.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupervisorViewResponse CreateSupervisorViewResult;
        public CreateSupervisorViewResponseBody() { }
        public CreateSupervisorViewResponseBody(SupervisorViewResponse CreateSupervisorViewResult) {
            this.CreateSupervisorViewResult = CreateSupervisorViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSupervisorViewRequest {
        /// <summary>
        /// UpdateSupervisorView sends the same SupervisorView payload under the
        /// UpdateSupervisorView element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSupervisorView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSupervisorViewRequestBody Body;
        public UpdateSupervisorViewRequest() { }
        public UpdateSupervisorViewRequest(UpdateSupervisorViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSupervisorViewRequestBody {
        /// <summary>
        /// The member name supervisorView matches CreateSupervisorView's.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupervisorView supervisorView;
        public UpdateSupervisorViewRequestBody() { }
        public UpdateSupervisorViewRequestBody(SupervisorView supervisorView) {
            this.supervisorView = supervisorView;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSupervisorViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSupervisorViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSupervisorViewResponseBody Body;
        public UpdateSupervisorViewResponse() { }
        public UpdateSupervisorViewResponse(UpdateSupervisorViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSupervisorViewResponseBody {
        /// <summary>
        /// The reply result is null when omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupervisorViewResponse UpdateSupervisorViewResult;
        public UpdateSupervisorViewResponseBody() { }
        public UpdateSupervisorViewResponseBody(SupervisorViewResponse UpdateSupervisorViewResult) {
            this.UpdateSupervisorViewResult = UpdateSupervisorViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupervisorViewsRequest {
        /// <summary>
        /// The GetSupervisorViews request body element is named GetSupervisorViews.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSupervisorViews", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSupervisorViewsRequestBody Body;
        public GetSupervisorViewsRequest() { }
        public GetSupervisorViewsRequest(GetSupervisorViewsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSupervisorViewsRequestBody {
        /// <summary>
        /// supervisorId is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        public GetSupervisorViewsRequestBody() { }
        public GetSupervisorViewsRequestBody(int supervisorId) {
            this.supervisorId = supervisorId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupervisorViewsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSupervisorViewsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSupervisorViewsResponseBody Body;
        public GetSupervisorViewsResponse() { }
        public GetSupervisorViewsResponse(GetSupervisorViewsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSupervisorViewsResponseBody {
        /// <summary>
        /// The result is a SupervisorView array, the same element type that the create and update
        /// calls send.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupervisorView[] GetSupervisorViewsResult;
        public GetSupervisorViewsResponseBody() { }
        public GetSupervisorViewsResponseBody(SupervisorView[] GetSupervisorViewsResult) {
            this.GetSupervisorViewsResult = GetSupervisorViewsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupervisorViewSettingsRequest {
        /// <summary>
        /// The GetSupervisorViewSettings request body element is named GetSupervisorViewSettings.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSupervisorViewSettings", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSupervisorViewSettingsRequestBody Body;
        public GetSupervisorViewSettingsRequest() { }
        public GetSupervisorViewSettingsRequest(GetSupervisorViewSettingsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSupervisorViewSettingsRequestBody {
        /// <summary>
        /// viewId is the only value and is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        public GetSupervisorViewSettingsRequestBody() { }
        public GetSupervisorViewSettingsRequestBody(int viewId) {
            this.viewId = viewId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSupervisorViewSettingsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSupervisorViewSettingsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSupervisorViewSettingsResponseBody Body;
        public GetSupervisorViewSettingsResponse() { }
        public GetSupervisorViewSettingsResponse(GetSupervisorViewSettingsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSupervisorViewSettingsResponseBody {
        /// <summary>
        /// The result is a ViewSettings object, the same type UpdateSupervisorViewSettings sends
        /// back, so a fetched object can be changed and resent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ViewSettings GetSupervisorViewSettingsResult;
        public GetSupervisorViewSettingsResponseBody() { }
        public GetSupervisorViewSettingsResponseBody(ViewSettings GetSupervisorViewSettingsResult) {
            this.GetSupervisorViewSettingsResult = GetSupervisorViewSettingsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSupervisorViewSettingsRequest {
        /// <summary>
        /// The UpdateSupervisorViewSettings request wraps one ViewSettings.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSupervisorViewSettings", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSupervisorViewSettingsRequestBody Body;
        public UpdateSupervisorViewSettingsRequest() { }
        public UpdateSupervisorViewSettingsRequest(UpdateSupervisorViewSettingsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSupervisorViewSettingsRequestBody {
        /// <summary>
        /// viewSettings is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ViewSettings viewSettings;
        public UpdateSupervisorViewSettingsRequestBody() { }
        public UpdateSupervisorViewSettingsRequestBody(ViewSettings viewSettings) {
            this.viewSettings = viewSettings;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateSupervisorViewSettingsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateSupervisorViewSettingsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateSupervisorViewSettingsResponseBody Body;
        public UpdateSupervisorViewSettingsResponse() { }
        public UpdateSupervisorViewSettingsResponse(UpdateSupervisorViewSettingsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateSupervisorViewSettingsResponseBody {
        /// <summary>
        /// This settings update returns a SupervisorViewResponse, the same type as the view create
        /// and update calls, not a settings-specific type.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupervisorViewResponse UpdateSupervisorViewSettingsResult;
        public UpdateSupervisorViewSettingsResponseBody() { }
        public UpdateSupervisorViewSettingsResponseBody(SupervisorViewResponse UpdateSupervisorViewSettingsResult) {
            this.UpdateSupervisorViewSettingsResult = UpdateSupervisorViewSettingsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateHuntGroupViewRequest {
        /// <summary>
        /// The CreateHuntGroupView request body element carries three ints.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateHuntGroupView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateHuntGroupViewRequestBody Body;
        public CreateHuntGroupViewRequest() { }
        public CreateHuntGroupViewRequest(CreateHuntGroupViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateHuntGroupViewRequestBody {
        /// <summary>
        /// viewId is at Order 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        /// <summary>
        /// huntGroupId is at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int huntGroupId;
        /// <summary>
        /// sortOrder is at Order 2. All three are always written, so a sortOrder of 0 is sent
        /// explicitly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int sortOrder;
        public CreateHuntGroupViewRequestBody() { }
        /// <summary>
        /// The arguments follow the Order of the members: view, hunt group, then sort position. All
        /// are ints, so a misordered call still compiles.
        /// </summary>
        public CreateHuntGroupViewRequestBody(int viewId, int huntGroupId, int sortOrder) {
            this.viewId = viewId;
            this.huntGroupId = huntGroupId;
            this.sortOrder = sortOrder;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateHuntGroupViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateHuntGroupViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateHuntGroupViewResponseBody Body;
        public CreateHuntGroupViewResponse() { }
        public CreateHuntGroupViewResponse(CreateHuntGroupViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateHuntGroupViewResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase CreateHuntGroupViewResult;
        public CreateHuntGroupViewResponseBody() { }
        public CreateHuntGroupViewResponseBody(ServiceResponseBase CreateHuntGroupViewResult) {
            this.CreateHuntGroupViewResult = CreateHuntGroupViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateHuntGroupViewRequest {
        /// <summary>
        /// UpdateHuntGroupView has the same three-int body as CreateHuntGroupView, under its own
        /// element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateHuntGroupView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateHuntGroupViewRequestBody Body;
        public UpdateHuntGroupViewRequest() { }
        public UpdateHuntGroupViewRequest(UpdateHuntGroupViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateHuntGroupViewRequestBody {
        /// <summary>
        /// viewId is sent first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int huntGroupId;
        /// <summary>
        /// sortOrder is sent last.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int sortOrder;
        public UpdateHuntGroupViewRequestBody() { }
        /// <summary>
        /// The argument order matches CreateHuntGroupViewRequestBody, so one set of values can feed
        /// either call.
        /// </summary>
        public UpdateHuntGroupViewRequestBody(int viewId, int huntGroupId, int sortOrder) {
            this.viewId = viewId;
            this.huntGroupId = huntGroupId;
            this.sortOrder = sortOrder;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateHuntGroupViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateHuntGroupViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateHuntGroupViewResponseBody Body;
        public UpdateHuntGroupViewResponse() { }
        public UpdateHuntGroupViewResponse(UpdateHuntGroupViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateHuntGroupViewResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase UpdateHuntGroupViewResult;
        public UpdateHuntGroupViewResponseBody() { }
        public UpdateHuntGroupViewResponseBody(ServiceResponseBase UpdateHuntGroupViewResult) {
            this.UpdateHuntGroupViewResult = UpdateHuntGroupViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteHuntGroupViewRequest {
        /// <summary>
        /// DeleteHuntGroupView sends only the view and hunt group, with no sortOrder.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteHuntGroupView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteHuntGroupViewRequestBody Body;
        public DeleteHuntGroupViewRequest() { }
        public DeleteHuntGroupViewRequest(DeleteHuntGroupViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteHuntGroupViewRequestBody {
        /// <summary>
        /// viewId is at Order 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        /// <summary>
        /// huntGroupId is at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int huntGroupId;
        public DeleteHuntGroupViewRequestBody() { }
        /// <summary>
        /// Both ints are always written.
        /// </summary>
        public DeleteHuntGroupViewRequestBody(int viewId, int huntGroupId) {
            this.viewId = viewId;
            this.huntGroupId = huntGroupId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteHuntGroupViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteHuntGroupViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteHuntGroupViewResponseBody Body;
        public DeleteHuntGroupViewResponse() { }
        public DeleteHuntGroupViewResponse(DeleteHuntGroupViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteHuntGroupViewResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase DeleteHuntGroupViewResult;
        public DeleteHuntGroupViewResponseBody() { }
        public DeleteHuntGroupViewResponseBody(ServiceResponseBase DeleteHuntGroupViewResult) {
            this.DeleteHuntGroupViewResult = DeleteHuntGroupViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatLookupViewRequest {
        /// <summary>
        /// The GetStatLookupView request body element carries a view id and a component number.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatLookupView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetStatLookupViewRequestBody Body;
        public GetStatLookupViewRequest() { }
        public GetStatLookupViewRequest(GetStatLookupViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetStatLookupViewRequestBody {
        /// <summary>
        /// viewId is at Order 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        /// <summary>
        /// viewComponent is an int at Order 1. The body carries it as a plain number, with no range
        /// check.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int viewComponent;
        public GetStatLookupViewRequestBody() { }
        /// <summary>
        /// The arguments are in viewId, viewComponent order.
        /// </summary>
        public GetStatLookupViewRequestBody(int viewId, int viewComponent) {
            this.viewId = viewId;
            this.viewComponent = viewComponent;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatLookupViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatLookupViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetStatLookupViewResponseBody Body;
        public GetStatLookupViewResponse() { }
        public GetStatLookupViewResponse(GetStatLookupViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetStatLookupViewResponseBody {
        /// <summary>
        /// The result is a StatLookup array, the same element type that GetStatLookup returns.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public StatLookup[] GetStatLookupViewResult;
        public GetStatLookupViewResponseBody() { }
        public GetStatLookupViewResponseBody(StatLookup[] GetStatLookupViewResult) {
            this.GetStatLookupViewResult = GetStatLookupViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateStatLookupViewRequest {
        /// <summary>
        /// The CreateStatLookupView request body element carries four ints.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateStatLookupView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateStatLookupViewRequestBody Body;
        public CreateStatLookupViewRequest() { }
        public CreateStatLookupViewRequest(CreateStatLookupViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateStatLookupViewRequestBody {
        /// <summary>
        /// viewId is at Order 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        /// <summary>
        /// viewComponent is at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int viewComponent;
        /// <summary>
        /// statId is at Order 2.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int statId;
        /// <summary>
        /// sortOrder is at Order 3. All four ints are always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int sortOrder;
        public CreateStatLookupViewRequestBody() { }
        /// <summary>
        /// The parameter order matches the Order values. Because all four are ints, passing statId
        /// and sortOrder the wrong way round still compiles.
        /// </summary>
        public CreateStatLookupViewRequestBody(int viewId, int viewComponent, int statId, int sortOrder) {
            this.viewId = viewId;
            this.viewComponent = viewComponent;
            this.statId = statId;
            this.sortOrder = sortOrder;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateStatLookupViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateStatLookupViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateStatLookupViewResponseBody Body;
        public CreateStatLookupViewResponse() { }
        public CreateStatLookupViewResponse(CreateStatLookupViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateStatLookupViewResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase CreateStatLookupViewResult;
        public CreateStatLookupViewResponseBody() { }
        public CreateStatLookupViewResponseBody(ServiceResponseBase CreateStatLookupViewResult) {
            this.CreateStatLookupViewResult = CreateStatLookupViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateStatLookupViewRequest {
        /// <summary>
        /// UpdateStatLookupView carries the same four ints as CreateStatLookupView, under its own
        /// element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateStatLookupView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateStatLookupViewRequestBody Body;
        public UpdateStatLookupViewRequest() { }
        public UpdateStatLookupViewRequest(UpdateStatLookupViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateStatLookupViewRequestBody {
        /// <summary>
        /// viewId is sent first.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int viewComponent;
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int statId;
        /// <summary>
        /// sortOrder is sent last, at Order 3.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int sortOrder;
        public UpdateStatLookupViewRequestBody() { }
        /// <summary>
        /// The argument order is the same as in CreateStatLookupViewRequestBody.
        /// </summary>
        public UpdateStatLookupViewRequestBody(int viewId, int viewComponent, int statId, int sortOrder) {
            this.viewId = viewId;
            this.viewComponent = viewComponent;
            this.statId = statId;
            this.sortOrder = sortOrder;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateStatLookupViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateStatLookupViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateStatLookupViewResponseBody Body;
        public UpdateStatLookupViewResponse() { }
        public UpdateStatLookupViewResponse(UpdateStatLookupViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateStatLookupViewResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase UpdateStatLookupViewResult;
        public UpdateStatLookupViewResponseBody() { }
        public UpdateStatLookupViewResponseBody(ServiceResponseBase UpdateStatLookupViewResult) {
            this.UpdateStatLookupViewResult = UpdateStatLookupViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteStatLookupViewRequest {
        /// <summary>
        /// DeleteStatLookupView drops sortOrder and keeps the three keys.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteStatLookupView", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteStatLookupViewRequestBody Body;
        public DeleteStatLookupViewRequest() { }
        public DeleteStatLookupViewRequest(DeleteStatLookupViewRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteStatLookupViewRequestBody {
        /// <summary>
        /// viewId is at Order 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        /// <summary>
        /// viewComponent is at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int viewComponent;
        /// <summary>
        /// statId is at Order 2.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int statId;
        public DeleteStatLookupViewRequestBody() { }
        /// <summary>
        /// The three ints are sent in viewId, viewComponent, statId order.
        /// </summary>
        public DeleteStatLookupViewRequestBody(int viewId, int viewComponent, int statId) {
            this.viewId = viewId;
            this.viewComponent = viewComponent;
            this.statId = statId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteStatLookupViewResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteStatLookupViewResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteStatLookupViewResponseBody Body;
        public DeleteStatLookupViewResponse() { }
        public DeleteStatLookupViewResponse(DeleteStatLookupViewResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteStatLookupViewResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase DeleteStatLookupViewResult;
        public DeleteStatLookupViewResponseBody() { }
        public DeleteStatLookupViewResponseBody(ServiceResponseBase DeleteStatLookupViewResult) {
            this.DeleteStatLookupViewResult = DeleteStatLookupViewResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatLookupRequest {
        /// <summary>
        /// The GetStatLookup request body element is named GetStatLookup.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatLookup", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetStatLookupRequestBody Body;
        public GetStatLookupRequest() { }
        public GetStatLookupRequest(GetStatLookupRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetStatLookupRequestBody {
        /// <summary>
        /// The body is empty. Unlike GetStatLookupView, the request takes no view or component key.
        /// </summary>
        public GetStatLookupRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatLookupResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatLookupResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetStatLookupResponseBody Body;
        public GetStatLookupResponse() { }
        public GetStatLookupResponse(GetStatLookupResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetStatLookupResponseBody {
        /// <summary>
        /// The result is a StatLookup array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public StatLookup[] GetStatLookupResult;
        public GetStatLookupResponseBody() { }
        public GetStatLookupResponseBody(StatLookup[] GetStatLookupResult) {
            this.GetStatLookupResult = GetStatLookupResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateStatParameterRequest {
        /// <summary>
        /// The CreateStatParameter request wraps one StatParameter.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateStatParameter", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateStatParameterRequestBody Body;
        public CreateStatParameterRequest() { }
        public CreateStatParameterRequest(CreateStatParameterRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateStatParameterRequestBody {
        /// <summary>
        /// parameter is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public StatParameter parameter;
        public CreateStatParameterRequestBody() { }
        public CreateStatParameterRequestBody(StatParameter parameter) {
            this.parameter = parameter;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateStatParameterResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateStatParameterResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateStatParameterResponseBody Body;
        public CreateStatParameterResponse() { }
        public CreateStatParameterResponse(CreateStatParameterResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateStatParameterResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase CreateStatParameterResult;
        public CreateStatParameterResponseBody() { }
        public CreateStatParameterResponseBody(ServiceResponseBase CreateStatParameterResult) {
            this.CreateStatParameterResult = CreateStatParameterResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateStatParameterRequest {
        /// <summary>
        /// UpdateStatParameter sends the same StatParameter payload under the UpdateStatParameter
        /// element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateStatParameter", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateStatParameterRequestBody Body;
        public UpdateStatParameterRequest() { }
        public UpdateStatParameterRequest(UpdateStatParameterRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateStatParameterRequestBody {
        /// <summary>
        /// The member name parameter matches CreateStatParameter's.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public StatParameter parameter;
        public UpdateStatParameterRequestBody() { }
        public UpdateStatParameterRequestBody(StatParameter parameter) {
            this.parameter = parameter;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateStatParameterResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateStatParameterResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateStatParameterResponseBody Body;
        public UpdateStatParameterResponse() { }
        public UpdateStatParameterResponse(UpdateStatParameterResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateStatParameterResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase UpdateStatParameterResult;
        public UpdateStatParameterResponseBody() { }
        public UpdateStatParameterResponseBody(ServiceResponseBase UpdateStatParameterResult) {
            this.UpdateStatParameterResult = UpdateStatParameterResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatParametersRequest {
        /// <summary>
        /// The GetStatParameters request is keyed by the same three ints as DeleteStatLookupView.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatParameters", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetStatParametersRequestBody Body;
        public GetStatParametersRequest() { }
        public GetStatParametersRequest(GetStatParametersRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetStatParametersRequestBody {
        /// <summary>
        /// viewId is at Order 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int viewId;
        /// <summary>
        /// viewComponent is at Order 1.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public int viewComponent;
        /// <summary>
        /// statId is at Order 2.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=2)]
        public int statId;
        public GetStatParametersRequestBody() { }
        /// <summary>
        /// The arguments are in viewId, viewComponent, statId order.
        /// </summary>
        public GetStatParametersRequestBody(int viewId, int viewComponent, int statId) {
            this.viewId = viewId;
            this.viewComponent = viewComponent;
            this.statId = statId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetStatParametersResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetStatParametersResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetStatParametersResponseBody Body;
        public GetStatParametersResponse() { }
        public GetStatParametersResponse(GetStatParametersResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetStatParametersResponseBody {
        /// <summary>
        /// The result is a StatParameter array, the same element type sent by CreateStatParameter
        /// and UpdateStatParameter.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public StatParameter[] GetStatParametersResult;
        public GetStatParametersResponseBody() { }
        public GetStatParametersResponseBody(StatParameter[] GetStatParametersResult) {
            this.GetStatParametersResult = GetStatParametersResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllCSRsRequest {
        /// <summary>
        /// The ListAllCSRs request body element is named ListAllCSRs.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllCSRs", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllCSRsRequestBody Body;
        public ListAllCSRsRequest() { }
        public ListAllCSRsRequest(ListAllCSRsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllCSRsRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public ListAllCSRsRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllCSRsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllCSRsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllCSRsResponseBody Body;
        public ListAllCSRsResponse() { }
        public ListAllCSRsResponse(ListAllCSRsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllCSRsResponseBody {
        /// <summary>
        /// The result is a CSR array. A missing element gives null, and an empty element gives a
        /// zero-length array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CSR[] ListAllCSRsResult;
        public ListAllCSRsResponseBody() { }
        public ListAllCSRsResponseBody(CSR[] ListAllCSRsResult) {
            this.ListAllCSRsResult = ListAllCSRsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllQueueCSRsRequest {
        /// <summary>
        /// The ListAllQueueCSRs request body element is named ListAllQueueCSRs.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllQueueCSRs", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllQueueCSRsRequestBody Body;
        public ListAllQueueCSRsRequest() { }
        public ListAllQueueCSRsRequest(ListAllQueueCSRsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllQueueCSRsRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public ListAllQueueCSRsRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllQueueCSRsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllQueueCSRsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllQueueCSRsResponseBody Body;
        public ListAllQueueCSRsResponse() { }
        public ListAllQueueCSRsResponse(ListAllQueueCSRsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllQueueCSRsResponseBody {
        /// <summary>
        /// The result is also a CSR array, just like ListAllCSRs.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CSR[] ListAllQueueCSRsResult;
        public ListAllQueueCSRsResponseBody() { }
        public ListAllQueueCSRsResponseBody(CSR[] ListAllQueueCSRsResult) {
            this.ListAllQueueCSRsResult = ListAllQueueCSRsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCSRsInHuntGroupRequest {
        /// <summary>
        /// The GetCSRsInHuntGroup request body element is named GetCSRsInHuntGroup.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCSRsInHuntGroup", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetCSRsInHuntGroupRequestBody Body;
        public GetCSRsInHuntGroupRequest() { }
        public GetCSRsInHuntGroupRequest(GetCSRsInHuntGroupRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetCSRsInHuntGroupRequestBody {
        /// <summary>
        /// huntGroupId is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int huntGroupId;
        public GetCSRsInHuntGroupRequestBody() { }
        public GetCSRsInHuntGroupRequestBody(int huntGroupId) {
            this.huntGroupId = huntGroupId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCSRsInHuntGroupResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCSRsInHuntGroupResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetCSRsInHuntGroupResponseBody Body;
        public GetCSRsInHuntGroupResponse() { }
        public GetCSRsInHuntGroupResponse(GetCSRsInHuntGroupResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetCSRsInHuntGroupResponseBody {
        /// <summary>
        /// The result is a CSR array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CSR[] GetCSRsInHuntGroupResult;
        public GetCSRsInHuntGroupResponseBody() { }
        public GetCSRsInHuntGroupResponseBody(CSR[] GetCSRsInHuntGroupResult) {
            this.GetCSRsInHuntGroupResult = GetCSRsInHuntGroupResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHuntGroupsForCSRRequest {
        /// <summary>
        /// The GetHuntGroupsForCSR request body element is named GetHuntGroupsForCSR.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHuntGroupsForCSR", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetHuntGroupsForCSRRequestBody Body;
        public GetHuntGroupsForCSRRequest() { }
        public GetHuntGroupsForCSRRequest(GetHuntGroupsForCSRRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetHuntGroupsForCSRRequestBody {
        /// <summary>
        /// The key here is named userId, not csrId, and that is the element name on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int userId;
        public GetHuntGroupsForCSRRequestBody() { }
        public GetHuntGroupsForCSRRequestBody(int userId) {
            this.userId = userId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetHuntGroupsForCSRResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetHuntGroupsForCSRResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetHuntGroupsForCSRResponseBody Body;
        public GetHuntGroupsForCSRResponse() { }
        public GetHuntGroupsForCSRResponse(GetHuntGroupsForCSRResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetHuntGroupsForCSRResponseBody {
        /// <summary>
        /// The result is a HuntGroup array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public HuntGroup[] GetHuntGroupsForCSRResult;
        public GetHuntGroupsForCSRResponseBody() { }
        public GetHuntGroupsForCSRResponseBody(HuntGroup[] GetHuntGroupsForCSRResult) {
            this.GetHuntGroupsForCSRResult = GetHuntGroupsForCSRResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllCSRActivitiesRequest {
        /// <summary>
        /// The ListAllCSRActivities request body element is named ListAllCSRActivities.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllCSRActivities", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllCSRActivitiesRequestBody Body;
        public ListAllCSRActivitiesRequest() { }
        public ListAllCSRActivitiesRequest(ListAllCSRActivitiesRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllCSRActivitiesRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public ListAllCSRActivitiesRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllCSRActivitiesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllCSRActivitiesResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllCSRActivitiesResponseBody Body;
        public ListAllCSRActivitiesResponse() { }
        public ListAllCSRActivitiesResponse(ListAllCSRActivitiesResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllCSRActivitiesResponseBody {
        /// <summary>
        /// The result is an Activity array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public Activity[] ListAllCSRActivitiesResult;
        public ListAllCSRActivitiesResponseBody() { }
        public ListAllCSRActivitiesResponseBody(Activity[] ListAllCSRActivitiesResult) {
            this.ListAllCSRActivitiesResult = ListAllCSRActivitiesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCSRRequest {
        /// <summary>
        /// The GetCSR request body element is named GetCSR.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCSR", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetCSRRequestBody Body;
        public GetCSRRequest() { }
        public GetCSRRequest(GetCSRRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetCSRRequestBody {
        /// <summary>
        /// userId is always written. The same member name is used in GetHuntGroupsForCSR.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int userId;
        public GetCSRRequestBody() { }
        public GetCSRRequestBody(int userId) {
            this.userId = userId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetCSRResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetCSRResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetCSRResponseBody Body;
        public GetCSRResponse() { }
        public GetCSRResponse(GetCSRResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetCSRResponseBody {
        /// <summary>
        /// The result is a single CSR and is null when the reply omits it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CSR GetCSRResult;
        public GetCSRResponseBody() { }
        public GetCSRResponseBody(CSR GetCSRResult) {
            this.GetCSRResult = GetCSRResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCSRRequest {
        /// <summary>
        /// The UpdateCSR request wraps one CSR under the member userToBeUpdated.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCSR", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateCSRRequestBody Body;
        public UpdateCSRRequest() { }
        public UpdateCSRRequest(UpdateCSRRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateCSRRequestBody {
        /// <summary>
        /// userToBeUpdated is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CSR userToBeUpdated;
        public UpdateCSRRequestBody() { }
        public UpdateCSRRequestBody(CSR userToBeUpdated) {
            this.userToBeUpdated = userToBeUpdated;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateCSRResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateCSRResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateCSRResponseBody Body;
        public UpdateCSRResponse() { }
        public UpdateCSRResponse(UpdateCSRResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateCSRResponseBody {
        /// <summary>
        /// The result is a CSRResponse, not the CSR that was sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public CSRResponse UpdateCSRResult;
        public UpdateCSRResponseBody() { }
        public UpdateCSRResponseBody(CSRResponse UpdateCSRResult) {
            this.UpdateCSRResult = UpdateCSRResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMonitoringAlarmsRequest {
        /// <summary>
        /// The GetMonitoringAlarms request body element is named GetMonitoringAlarms.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMonitoringAlarms", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetMonitoringAlarmsRequestBody Body;
        public GetMonitoringAlarmsRequest() { }
        public GetMonitoringAlarmsRequest(GetMonitoringAlarmsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetMonitoringAlarmsRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public GetMonitoringAlarmsRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMonitoringAlarmsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMonitoringAlarmsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetMonitoringAlarmsResponseBody Body;
        public GetMonitoringAlarmsResponse() { }
        public GetMonitoringAlarmsResponse(GetMonitoringAlarmsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetMonitoringAlarmsResponseBody {
        /// <summary>
        /// The result is a MonitorAlarm array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public MonitorAlarm[] GetMonitoringAlarmsResult;
        public GetMonitoringAlarmsResponseBody() { }
        public GetMonitoringAlarmsResponseBody(MonitorAlarm[] GetMonitoringAlarmsResult) {
            this.GetMonitoringAlarmsResult = GetMonitoringAlarmsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSchemaVersionRequest {
        /// <summary>
        /// The GetSchemaVersion request body element is named GetSchemaVersion.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSchemaVersion", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSchemaVersionRequestBody Body;
        public GetSchemaVersionRequest() { }
        public GetSchemaVersionRequest(GetSchemaVersionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSchemaVersionRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public GetSchemaVersionRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSchemaVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSchemaVersionResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSchemaVersionResponseBody Body;
        public GetSchemaVersionResponse() { }
        public GetSchemaVersionResponse(GetSchemaVersionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSchemaVersionResponseBody {
        /// <summary>
        /// The result is a plain string. A missing element gives null, while an empty element gives
        /// an empty string, so callers can tell the two apart.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetSchemaVersionResult;
        public GetSchemaVersionResponseBody() { }
        public GetSchemaVersionResponseBody(string GetSchemaVersionResult) {
            this.GetSchemaVersionResult = GetSchemaVersionResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDatabaseVersionRequest {
        /// <summary>
        /// The GetDatabaseVersion request body element is named GetDatabaseVersion.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDatabaseVersion", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetDatabaseVersionRequestBody Body;
        public GetDatabaseVersionRequest() { }
        public GetDatabaseVersionRequest(GetDatabaseVersionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetDatabaseVersionRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public GetDatabaseVersionRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDatabaseVersionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDatabaseVersionResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetDatabaseVersionResponseBody Body;
        public GetDatabaseVersionResponse() { }
        public GetDatabaseVersionResponse(GetDatabaseVersionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetDatabaseVersionResponseBody {
        /// <summary>
        /// The result is a string, with the same null and empty distinction as
        /// GetSchemaVersionResult.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetDatabaseVersionResult;
        public GetDatabaseVersionResponseBody() { }
        public GetDatabaseVersionResponseBody(string GetDatabaseVersionResult) {
            this.GetDatabaseVersionResult = GetDatabaseVersionResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSystemSettingRequest {
        /// <summary>
        /// The GetSystemSetting request body element is named GetSystemSetting.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSystemSetting", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSystemSettingRequestBody Body;
        public GetSystemSettingRequest() { }
        public GetSystemSettingRequest(GetSystemSettingRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSystemSettingRequestBody {
        /// <summary>
        /// name is left out when null, which sends an empty GetSystemSetting element. An empty
        /// string is still written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string name;
        public GetSystemSettingRequestBody() { }
        public GetSystemSettingRequestBody(string name) {
            this.name = name;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSystemSettingResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSystemSettingResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSystemSettingResponseBody Body;
        public GetSystemSettingResponse() { }
        public GetSystemSettingResponse(GetSystemSettingResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSystemSettingResponseBody {
        /// <summary>
        /// The setting value comes back as a string and is null when the reply omits it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetSystemSettingResult;
        public GetSystemSettingResponseBody() { }
        public GetSystemSettingResponseBody(string GetSystemSettingResult) {
            this.GetSystemSettingResult = GetSystemSettingResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetSystemSettingRequest {
        /// <summary>
        /// The SetSystemSetting request body element carries a name and a value.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetSystemSetting", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public SetSystemSettingRequestBody Body;
        public SetSystemSettingRequest() { }
        public SetSystemSettingRequest(SetSystemSettingRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SetSystemSettingRequestBody {
        /// <summary>
        /// name is at Order 0 and is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string name;
        /// <summary>
        /// value is at Order 1 and is left out when null. A null value is therefore
        /// indistinguishable on the wire from a request that never set it, while an empty string is
        /// sent as an empty element.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string value;
        public SetSystemSettingRequestBody() { }
        /// <summary>
        /// The arguments are in name, value order, and both are strings, so a swap compiles.
        /// </summary>
        public SetSystemSettingRequestBody(string name, string value) {
            this.name = name;
            this.value = value;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetSystemSettingResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetSystemSettingResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public SetSystemSettingResponseBody Body;
        public SetSystemSettingResponse() { }
        public SetSystemSettingResponse(SetSystemSettingResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class SetSystemSettingResponseBody {
        /// <summary>
        /// The SetSystemSetting reply is an empty body.
        /// </summary>
        public SetSystemSettingResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSystemSettingsRequest {
        /// <summary>
        /// The GetSystemSettings request body element is named GetSystemSettings.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSystemSettings", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSystemSettingsRequestBody Body;
        public GetSystemSettingsRequest() { }
        public GetSystemSettingsRequest(GetSystemSettingsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSystemSettingsRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public GetSystemSettingsRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSystemSettingsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSystemSettingsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetSystemSettingsResponseBody Body;
        public GetSystemSettingsResponse() { }
        public GetSystemSettingsResponse(GetSystemSettingsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetSystemSettingsResponseBody {
        /// <summary>
        /// The result is a SystemSetting array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SystemSetting[] GetSystemSettingsResult;
        public GetSystemSettingsResponseBody() { }
        public GetSystemSettingsResponseBody(SystemSetting[] GetSystemSettingsResult) {
            this.GetSystemSettingsResult = GetSystemSettingsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllWallboardsRequest {
        /// <summary>
        /// The ListAllWallboards request body element carries one flag.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllWallboards", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllWallboardsRequestBody Body;
        public ListAllWallboardsRequest() { }
        public ListAllWallboardsRequest(ListAllWallboardsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllWallboardsRequestBody {
        /// <summary>
        /// populateLoggedIn is always written, so false is sent explicitly. This is the same member
        /// as in ListAllSupervisorsRequestBody.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool populateLoggedIn;
        public ListAllWallboardsRequestBody() { }
        public ListAllWallboardsRequestBody(bool populateLoggedIn) {
            this.populateLoggedIn = populateLoggedIn;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllWallboardsResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllWallboardsResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllWallboardsResponseBody Body;
        public ListAllWallboardsResponse() { }
        public ListAllWallboardsResponse(ListAllWallboardsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllWallboardsResponseBody {
        /// <summary>
        /// The result is a WallboardDefinition array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardDefinition[] ListAllWallboardsResult;
        public ListAllWallboardsResponseBody() { }
        public ListAllWallboardsResponseBody(WallboardDefinition[] ListAllWallboardsResult) {
            this.ListAllWallboardsResult = ListAllWallboardsResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWallboardsForSupervisorRequest {
        /// <summary>
        /// The GetWallboardsForSupervisor request body element is named GetWallboardsForSupervisor.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWallboardsForSupervisor", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetWallboardsForSupervisorRequestBody Body;
        public GetWallboardsForSupervisorRequest() { }
        public GetWallboardsForSupervisorRequest(GetWallboardsForSupervisorRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetWallboardsForSupervisorRequestBody {
        /// <summary>
        /// supervisorId is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        public GetWallboardsForSupervisorRequestBody() { }
        public GetWallboardsForSupervisorRequestBody(int supervisorId) {
            this.supervisorId = supervisorId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWallboardsForSupervisorResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWallboardsForSupervisorResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetWallboardsForSupervisorResponseBody Body;
        public GetWallboardsForSupervisorResponse() { }
        public GetWallboardsForSupervisorResponse(GetWallboardsForSupervisorResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetWallboardsForSupervisorResponseBody {
        /// <summary>
        /// The result is a WallboardDefinition array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardDefinition[] GetWallboardsForSupervisorResult;
        public GetWallboardsForSupervisorResponseBody() { }
        public GetWallboardsForSupervisorResponseBody(WallboardDefinition[] GetWallboardsForSupervisorResult) {
            this.GetWallboardsForSupervisorResult = GetWallboardsForSupervisorResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWallboardDefinitionRequest {
        /// <summary>
        /// The GetWallboardDefinition request body element is named GetWallboardDefinition.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWallboardDefinition", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetWallboardDefinitionRequestBody Body;
        public GetWallboardDefinitionRequest() { }
        public GetWallboardDefinitionRequest(GetWallboardDefinitionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetWallboardDefinitionRequestBody {
        /// <summary>
        /// wallboardId is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int wallboardId;
        public GetWallboardDefinitionRequestBody() { }
        public GetWallboardDefinitionRequestBody(int wallboardId) {
            this.wallboardId = wallboardId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWallboardDefinitionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWallboardDefinitionResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetWallboardDefinitionResponseBody Body;
        public GetWallboardDefinitionResponse() { }
        public GetWallboardDefinitionResponse(GetWallboardDefinitionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetWallboardDefinitionResponseBody {
        /// <summary>
        /// The result is a single WallboardDefinition, null when omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardDefinition GetWallboardDefinitionResult;
        public GetWallboardDefinitionResponseBody() { }
        public GetWallboardDefinitionResponseBody(WallboardDefinition GetWallboardDefinitionResult) {
            this.GetWallboardDefinitionResult = GetWallboardDefinitionResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateWallboardDefinitionRequest {
        /// <summary>
        /// The UpdateWallboardDefinition request body element carries the definition and a flag.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateWallboardDefinition", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateWallboardDefinitionRequestBody Body;
        public UpdateWallboardDefinitionRequest() { }
        public UpdateWallboardDefinitionRequest(UpdateWallboardDefinitionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateWallboardDefinitionRequestBody {
        /// <summary>
        /// wallboardDefinition is at Order 0 and is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardDefinition wallboardDefinition;
        /// <summary>
        /// updateXMLDefinition is a bool at Order 1 that is always written, so false goes out
        /// explicitly even when the definition is null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public bool updateXMLDefinition;
        public UpdateWallboardDefinitionRequestBody() { }
        /// <summary>
        /// The constructor takes the definition first and the flag second, in the same order as the
        /// members.
        /// </summary>
        public UpdateWallboardDefinitionRequestBody(WallboardDefinition wallboardDefinition, bool updateXMLDefinition) {
            this.wallboardDefinition = wallboardDefinition;
            this.updateXMLDefinition = updateXMLDefinition;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateWallboardDefinitionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateWallboardDefinitionResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateWallboardDefinitionResponseBody Body;
        public UpdateWallboardDefinitionResponse() { }
        public UpdateWallboardDefinitionResponse(UpdateWallboardDefinitionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateWallboardDefinitionResponseBody {
        /// <summary>
        /// The UpdateWallboardDefinition reply is an empty body.
        /// </summary>
        public UpdateWallboardDefinitionResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateWallboardDefinitionRequest {
        /// <summary>
        /// The CreateWallboardDefinition request wraps one WallboardDefinition.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateWallboardDefinition", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateWallboardDefinitionRequestBody Body;
        public CreateWallboardDefinitionRequest() { }
        public CreateWallboardDefinitionRequest(CreateWallboardDefinitionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateWallboardDefinitionRequestBody {
        /// <summary>
        /// wallboardDefinition is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardDefinition wallboardDefinition;
        public CreateWallboardDefinitionRequestBody() { }
        public CreateWallboardDefinitionRequestBody(WallboardDefinition wallboardDefinition) {
            this.wallboardDefinition = wallboardDefinition;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateWallboardDefinitionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateWallboardDefinitionResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateWallboardDefinitionResponseBody Body;
        public CreateWallboardDefinitionResponse() { }
        public CreateWallboardDefinitionResponse(CreateWallboardDefinitionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateWallboardDefinitionResponseBody {
        /// <summary>
        /// The reply returns a WallboardDefinition, the same type that was sent. The returned
        /// object is a new instance read from the reply, not the one passed in.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardDefinition CreateWallboardDefinitionResult;
        public CreateWallboardDefinitionResponseBody() { }
        public CreateWallboardDefinitionResponseBody(WallboardDefinition CreateWallboardDefinitionResult) {
            this.CreateWallboardDefinitionResult = CreateWallboardDefinitionResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateWallboardUserRequest {
        /// <summary>
        /// The CreateWallboardUser request wraps one WallboardUser.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateWallboardUser", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateWallboardUserRequestBody Body;
        public CreateWallboardUserRequest() { }
        public CreateWallboardUserRequest(CreateWallboardUserRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateWallboardUserRequestBody {
        /// <summary>
        /// wallboardUserToBeCreated is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardUser wallboardUserToBeCreated;
        public CreateWallboardUserRequestBody() { }
        public CreateWallboardUserRequestBody(WallboardUser wallboardUserToBeCreated) {
            this.wallboardUserToBeCreated = wallboardUserToBeCreated;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CreateWallboardUserResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CreateWallboardUserResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public CreateWallboardUserResponseBody Body;
        public CreateWallboardUserResponse() { }
        public CreateWallboardUserResponse(CreateWallboardUserResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class CreateWallboardUserResponseBody {
        /// <summary>
        /// The result is a WallboardUserResponse.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardUserResponse CreateWallboardUserResult;
        public CreateWallboardUserResponseBody() { }
        public CreateWallboardUserResponseBody(WallboardUserResponse CreateWallboardUserResult) {
            this.CreateWallboardUserResult = CreateWallboardUserResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsWallboardUserCreatedRequest {
        /// <summary>
        /// The IsWallboardUserCreated request body element is named IsWallboardUserCreated.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsWallboardUserCreated", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public IsWallboardUserCreatedRequestBody Body;
        public IsWallboardUserCreatedRequest() { }
        public IsWallboardUserCreatedRequest(IsWallboardUserCreatedRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class IsWallboardUserCreatedRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public IsWallboardUserCreatedRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class IsWallboardUserCreatedResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="IsWallboardUserCreatedResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public IsWallboardUserCreatedResponseBody Body;
        public IsWallboardUserCreatedResponse() { }
        public IsWallboardUserCreatedResponse(IsWallboardUserCreatedResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class IsWallboardUserCreatedResponseBody {
        /// <summary>
        /// The answer comes as an IsWallboardUserCreatedServiceResponse object, matching the
        /// IsSuperAdminCreated pattern.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public IsWallboardUserCreatedServiceResponse IsWallboardUserCreatedResult;
        public IsWallboardUserCreatedResponseBody() { }
        public IsWallboardUserCreatedResponseBody(IsWallboardUserCreatedServiceResponse IsWallboardUserCreatedResult) {
            this.IsWallboardUserCreatedResult = IsWallboardUserCreatedResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteWallboardUserRequest {
        /// <summary>
        /// The DeleteWallboardUser request sends a whole WallboardUser.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteWallboardUser", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteWallboardUserRequestBody Body;
        public DeleteWallboardUserRequest() { }
        public DeleteWallboardUserRequest(DeleteWallboardUserRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteWallboardUserRequestBody {
        /// <summary>
        /// The member is named wallboardToBeDeleted even though it holds a WallboardUser, and that
        /// name is what appears on the wire.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardUser wallboardToBeDeleted;
        public DeleteWallboardUserRequestBody() { }
        public DeleteWallboardUserRequestBody(WallboardUser wallboardToBeDeleted) {
            this.wallboardToBeDeleted = wallboardToBeDeleted;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteWallboardUserResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteWallboardUserResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public DeleteWallboardUserResponseBody Body;
        public DeleteWallboardUserResponse() { }
        public DeleteWallboardUserResponse(DeleteWallboardUserResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class DeleteWallboardUserResponseBody {
        /// <summary>
        /// The reply carries a ServiceResponseBase.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public ServiceResponseBase DeleteWallboardUserResult;
        public DeleteWallboardUserResponseBody() { }
        public DeleteWallboardUserResponseBody(ServiceResponseBase DeleteWallboardUserResult) {
            this.DeleteWallboardUserResult = DeleteWallboardUserResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllWallboardUsersRequest {
        /// <summary>
        /// The ListAllWallboardUsers request body element is named ListAllWallboardUsers.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllWallboardUsers", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllWallboardUsersRequestBody Body;
        public ListAllWallboardUsersRequest() { }
        public ListAllWallboardUsersRequest(ListAllWallboardUsersRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllWallboardUsersRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public ListAllWallboardUsersRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ListAllWallboardUsersResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ListAllWallboardUsersResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public ListAllWallboardUsersResponseBody Body;
        public ListAllWallboardUsersResponse() { }
        public ListAllWallboardUsersResponse(ListAllWallboardUsersResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class ListAllWallboardUsersResponseBody {
        /// <summary>
        /// The result is a UserBase array, not WallboardUser, and it is null when omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public UserBase[] ListAllWallboardUsersResult;
        public ListAllWallboardUsersResponseBody() { }
        public ListAllWallboardUsersResponseBody(UserBase[] ListAllWallboardUsersResult) {
            this.ListAllWallboardUsersResult = ListAllWallboardUsersResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWallboardUserByUniqueIDRequest {
        /// <summary>
        /// The GetWallboardUserByUniqueID request body element is named GetWallboardUserByUniqueID.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWallboardUserByUniqueID", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetWallboardUserByUniqueIDRequestBody Body;
        public GetWallboardUserByUniqueIDRequest() { }
        public GetWallboardUserByUniqueIDRequest(GetWallboardUserByUniqueIDRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetWallboardUserByUniqueIDRequestBody {
        /// <summary>
        /// uniqueID is a string key that is left out when null. An empty string is still sent.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string uniqueID;
        public GetWallboardUserByUniqueIDRequestBody() { }
        public GetWallboardUserByUniqueIDRequestBody(string uniqueID) {
            this.uniqueID = uniqueID;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetWallboardUserByUniqueIDResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetWallboardUserByUniqueIDResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetWallboardUserByUniqueIDResponseBody Body;
        public GetWallboardUserByUniqueIDResponse() { }
        public GetWallboardUserByUniqueIDResponse(GetWallboardUserByUniqueIDResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetWallboardUserByUniqueIDResponseBody {
        /// <summary>
        /// The result is a single UserBase, null when the reply omits it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public UserBase GetWallboardUserByUniqueIDResult;
        public GetWallboardUserByUniqueIDResponseBody() { }
        public GetWallboardUserByUniqueIDResponseBody(UserBase GetWallboardUserByUniqueIDResult) {
            this.GetWallboardUserByUniqueIDResult = GetWallboardUserByUniqueIDResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WallboardMessageAddRequest {
        /// <summary>
        /// The WallboardMessageAdd request wraps one WallboardMessage.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WallboardMessageAdd", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public WallboardMessageAddRequestBody Body;
        public WallboardMessageAddRequest() { }
        public WallboardMessageAddRequest(WallboardMessageAddRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessageAddRequestBody {
        /// <summary>
        /// message is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardMessage message;
        public WallboardMessageAddRequestBody() { }
        public WallboardMessageAddRequestBody(WallboardMessage message) {
            this.message = message;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WallboardMessageAddResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WallboardMessageAddResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public WallboardMessageAddResponseBody Body;
        public WallboardMessageAddResponse() { }
        public WallboardMessageAddResponse(WallboardMessageAddResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessageAddResponseBody {
        /// <summary>
        /// WallboardMessageAddResult is an int with EmitDefaultValue at true. A reply without the
        /// element leaves it at 0, which cannot be told apart from a returned 0.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int WallboardMessageAddResult;
        public WallboardMessageAddResponseBody() { }
        public WallboardMessageAddResponseBody(int WallboardMessageAddResult) {
            this.WallboardMessageAddResult = WallboardMessageAddResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WallboardMessageUpdateRequest {
        /// <summary>
        /// WallboardMessageUpdate sends the same WallboardMessage payload under its own element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WallboardMessageUpdate", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public WallboardMessageUpdateRequestBody Body;
        public WallboardMessageUpdateRequest() { }
        public WallboardMessageUpdateRequest(WallboardMessageUpdateRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessageUpdateRequestBody {
        /// <summary>
        /// The member name message matches WallboardMessageAdd's.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardMessage message;
        public WallboardMessageUpdateRequestBody() { }
        public WallboardMessageUpdateRequestBody(WallboardMessage message) {
            this.message = message;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WallboardMessageUpdateResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WallboardMessageUpdateResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public WallboardMessageUpdateResponseBody Body;
        public WallboardMessageUpdateResponse() { }
        public WallboardMessageUpdateResponse(WallboardMessageUpdateResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessageUpdateResponseBody {
        /// <summary>
        /// The WallboardMessageUpdate reply is an empty body.
        /// </summary>
        public WallboardMessageUpdateResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WallboardMessageGetRequest {
        /// <summary>
        /// The WallboardMessageGet request body element is named WallboardMessageGet.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WallboardMessageGet", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public WallboardMessageGetRequestBody Body;
        public WallboardMessageGetRequest() { }
        public WallboardMessageGetRequest(WallboardMessageGetRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessageGetRequestBody {
        /// <summary>
        /// messageId is always written, and the same int is what WallboardMessageDelete takes
        /// directly.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int messageId;
        public WallboardMessageGetRequestBody() { }
        public WallboardMessageGetRequestBody(int messageId) {
            this.messageId = messageId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WallboardMessageGetResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WallboardMessageGetResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public WallboardMessageGetResponseBody Body;
        public WallboardMessageGetResponse() { }
        public WallboardMessageGetResponse(WallboardMessageGetResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessageGetResponseBody {
        /// <summary>
        /// The result is a single WallboardMessage, null when omitted.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardMessage WallboardMessageGetResult;
        public WallboardMessageGetResponseBody() { }
        public WallboardMessageGetResponseBody(WallboardMessage WallboardMessageGetResult) {
            this.WallboardMessageGetResult = WallboardMessageGetResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WallboardMessageGetAllRequest {
        /// <summary>
        /// The WallboardMessageGetAll request body element is named WallboardMessageGetAll.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WallboardMessageGetAll", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public WallboardMessageGetAllRequestBody Body;
        public WallboardMessageGetAllRequest() { }
        public WallboardMessageGetAllRequest(WallboardMessageGetAllRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessageGetAllRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public WallboardMessageGetAllRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class WallboardMessageGetAllResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="WallboardMessageGetAllResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public WallboardMessageGetAllResponseBody Body;
        public WallboardMessageGetAllResponse() { }
        public WallboardMessageGetAllResponse(WallboardMessageGetAllResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class WallboardMessageGetAllResponseBody {
        /// <summary>
        /// The result is a WallboardMessage array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public WallboardMessage[] WallboardMessageGetAllResult;
        public WallboardMessageGetAllResponseBody() { }
        public WallboardMessageGetAllResponseBody(WallboardMessage[] WallboardMessageGetAllResult) {
            this.WallboardMessageGetAllResult = WallboardMessageGetAllResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDashboardPanesRequest {
        /// <summary>
        /// The GetDashboardPanes request body element is named GetDashboardPanes.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDashboardPanes", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetDashboardPanesRequestBody Body;
        public GetDashboardPanesRequest() { }
        public GetDashboardPanesRequest(GetDashboardPanesRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetDashboardPanesRequestBody {
        /// <summary>
        /// supervisorId is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        public GetDashboardPanesRequestBody() { }
        public GetDashboardPanesRequestBody(int supervisorId) {
            this.supervisorId = supervisorId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDashboardPanesResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDashboardPanesResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetDashboardPanesResponseBody Body;
        public GetDashboardPanesResponse() { }
        public GetDashboardPanesResponse(GetDashboardPanesResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetDashboardPanesResponseBody {
        /// <summary>
        /// The result is a DashboardPane array.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public DashboardPane[] GetDashboardPanesResult;
        public GetDashboardPanesResponseBody() { }
        public GetDashboardPanesResponseBody(DashboardPane[] GetDashboardPanesResult) {
            this.GetDashboardPanesResult = GetDashboardPanesResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateDashboardPaneRequest {
        /// <summary>
        /// The UpdateDashboardPane request wraps one DashboardPane.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateDashboardPane", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateDashboardPaneRequestBody Body;
        public UpdateDashboardPaneRequest() { }
        public UpdateDashboardPaneRequest(UpdateDashboardPaneRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateDashboardPaneRequestBody {
        /// <summary>
        /// pane is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public DashboardPane pane;
        public UpdateDashboardPaneRequestBody() { }
        public UpdateDashboardPaneRequestBody(DashboardPane pane) {
            this.pane = pane;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateDashboardPaneResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateDashboardPaneResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateDashboardPaneResponseBody Body;
        public UpdateDashboardPaneResponse() { }
        public UpdateDashboardPaneResponse(UpdateDashboardPaneResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateDashboardPaneResponseBody {
        /// <summary>
        /// The UpdateDashboardPane reply is an empty body.
        /// </summary>
        public UpdateDashboardPaneResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDashboardGoalRequest {
        /// <summary>
        /// The GetDashboardGoal request body element is named GetDashboardGoal.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDashboardGoal", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetDashboardGoalRequestBody Body;
        public GetDashboardGoalRequest() { }
        public GetDashboardGoalRequest(GetDashboardGoalRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetDashboardGoalRequestBody {
        /// <summary>
        /// supervisorId is always written.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public int supervisorId;
        public GetDashboardGoalRequestBody() { }
        public GetDashboardGoalRequestBody(int supervisorId) {
            this.supervisorId = supervisorId;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDashboardGoalResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDashboardGoalResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetDashboardGoalResponseBody Body;
        public GetDashboardGoalResponse() { }
        public GetDashboardGoalResponse(GetDashboardGoalResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetDashboardGoalResponseBody {
        /// <summary>
        /// The result is a single DashboardGoal, null when omitted, and it is the same type that
        /// UpdateDashboardGoal sends.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public DashboardGoal GetDashboardGoalResult;
        public GetDashboardGoalResponseBody() { }
        public GetDashboardGoalResponseBody(DashboardGoal GetDashboardGoalResult) {
            this.GetDashboardGoalResult = GetDashboardGoalResult;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateDashboardGoalRequest {
        /// <summary>
        /// The UpdateDashboardGoal request wraps one DashboardGoal.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateDashboardGoal", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateDashboardGoalRequestBody Body;
        public UpdateDashboardGoalRequest() { }
        public UpdateDashboardGoalRequest(UpdateDashboardGoalRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateDashboardGoalRequestBody {
        /// <summary>
        /// goal is left out when null.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public DashboardGoal goal;
        public UpdateDashboardGoalRequestBody() { }
        public UpdateDashboardGoalRequestBody(DashboardGoal goal) {
            this.goal = goal;
        }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateDashboardGoalResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateDashboardGoalResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public UpdateDashboardGoalResponseBody Body;
        public UpdateDashboardGoalResponse() { }
        public UpdateDashboardGoalResponse(UpdateDashboardGoalResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class UpdateDashboardGoalResponseBody {
        /// <summary>
        /// The UpdateDashboardGoal reply is an empty body.
        /// </summary>
        public UpdateDashboardGoalResponseBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLastExceptionRequest {
        /// <summary>
        /// The GetLastException request body element is named GetLastException.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastException", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetLastExceptionRequestBody Body;
        public GetLastExceptionRequest() { }
        public GetLastExceptionRequest(GetLastExceptionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetLastExceptionRequestBody {
        /// <summary>
        /// The body is empty.
        /// </summary>
        public GetLastExceptionRequestBody() { }
    }

    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetLastExceptionResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetLastExceptionResponse", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Order=0)]
        public GetLastExceptionResponseBody Body;
        public GetLastExceptionResponse() { }
        public GetLastExceptionResponse(GetLastExceptionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public partial class GetLastExceptionResponseBody {
        /// <summary>
        /// The result is a string, null when the reply omits it.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string GetLastExceptionResult;
        public GetLastExceptionResponseBody() { }
        public GetLastExceptionResponseBody(string GetLastExceptionResult) {
            this.GetLastExceptionResult = GetLastExceptionResult;
        }
    }

    /// <summary>
    /// Joins the ManagementService contract with IClientChannel. A ChannelFactory for this
    /// interface therefore yields one object that can make the calls and also be opened, closed or
    /// aborted. ConfigurationName is the name an endpoint in configuration uses to refer to this
    /// contract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", ConfigurationName="managementService.ManagementService")]
    public interface ManagementServiceChannel : ManagementService, System.ServiceModel.IClientChannel { }

    public partial class ManagementServiceClient : System.ServiceModel.ClientBase<ManagementService>, ManagementService {
        /// <summary>
        /// The parameterless constructor takes binding and address from the endpoint in
        /// configuration for the ManagementService contract. ClientBase throws
        /// InvalidOperationException when no such endpoint exists, or when there is more than one
        /// and none is chosen.
        /// </summary>
        public ManagementServiceClient() { }
        /// <summary>
        /// This constructor takes the binding and address directly, so no configuration entry is
        /// needed.
        /// </summary>
        public ManagementServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        /// <summary>
        /// Every method in this class has the same shape: it passes the request to base.Channel and
        /// returns what the channel returns. The first call opens the channel. Errors come through
        /// as CommunicationException, TimeoutException or FaultException, and a client whose
        /// channel has faulted has to be aborted and replaced rather than reused.
        /// </summary>
        public GetLoginRolesResponse GetLoginRoles(GetLoginRolesRequest request) {
            // The caller gets the whole response message, so the result is read as
            // response.Body.GetLoginRolesResult, which may be null.
            return base.Channel.GetLoginRoles(request);
        }

        public RecoverSessionResponse RecoverSession(RecoverSessionRequest request) {
            // A null request or Body is passed on to the channel unchanged, since no check happens
            // here.
            return base.Channel.RecoverSession(request);
        }

        /// <summary>
        /// Logout takes no request object and returns nothing, so it has no message class in this
        /// file.
        /// </summary>
        public void Logout() {
            base.Channel.Logout();
        }

        public ForceLogoutResponse ForceLogout(ForceLogoutRequest request) {
            // ForceLogout's reply body has no members, so the returned response only confirms that
            // the call came back without an exception.
            return base.Channel.ForceLogout(request);
        }

        public CreateSuperAdminResponse CreateSuperAdmin(CreateSuperAdminRequest request) {
            return base.Channel.CreateSuperAdmin(request);
        }

        public UpdateSuperAdminResponse UpdateSuperAdmin(UpdateSuperAdminRequest request) {
            return base.Channel.UpdateSuperAdmin(request);
        }

        public GetSuperAdminResponse GetSuperAdmin(GetSuperAdminRequest request) {
            return base.Channel.GetSuperAdmin(request);
        }

        public IsSuperAdminCreatedResponse IsSuperAdminCreated(IsSuperAdminCreatedRequest request) {
            return base.Channel.IsSuperAdminCreated(request);
        }

        public ListAllSupervisorsResponse ListAllSupervisors(ListAllSupervisorsRequest request) {
            // The supervisor list is response.Body.ListAllSupervisorsResult, which may be null or
            // empty.
            return base.Channel.ListAllSupervisors(request);
        }

        public CreateSupervisorResponse CreateSupervisor(CreateSupervisorRequest request) {
            return base.Channel.CreateSupervisor(request);
        }

        public UpdateSupervisorResponse UpdateSupervisor(UpdateSupervisorRequest request) {
            return base.Channel.UpdateSupervisor(request);
        }

        public DeleteSupervisorResponse DeleteSupervisor(DeleteSupervisorRequest request) {
            // The delete outcome is only the ServiceResponseBase in
            // response.Body.DeleteSupervisorResult.
            return base.Channel.DeleteSupervisor(request);
        }

        public GetSupervisorResponse GetSupervisor(GetSupervisorRequest request) {
            return base.Channel.GetSupervisor(request);
        }

        /// <summary>
        /// SupervisorKeepAlive, like Logout, sends no request body class and returns void.
        /// </summary>
        public void SupervisorKeepAlive() {
            base.Channel.SupervisorKeepAlive();
        }

        public ChangePasswordResponse ChangePassword(ChangePasswordRequest request) {
            return base.Channel.ChangePassword(request);
        }

        public ResetPasswordResponse ResetPassword(ResetPasswordRequest request) {
            return base.Channel.ResetPassword(request);
        }

        public ListAllSwitchesResponse ListAllSwitches(ListAllSwitchesRequest request) {
            // The returned Body holds one GetSwitchResponse, not an array.
            return base.Channel.ListAllSwitches(request);
        }

        /// <summary>
        /// DeleteSwitch takes the switch id as a plain int argument instead of a request message,
        /// and it returns nothing.
        /// </summary>
        public void DeleteSwitch(int switchId) {
            base.Channel.DeleteSwitch(switchId);
        }

        public UpdateSwitchResponse UpdateSwitch(UpdateSwitchRequest request) {
            // The response's Body has no members, so there is nothing to read beyond the call
            // returning.
            return base.Channel.UpdateSwitch(request);
        }

        public UpdateSwitchLocationResponse UpdateSwitchLocation(UpdateSwitchLocationRequest request) {
            // This goes through the same Switch payload path as UpdateSwitch, but to a separate
            // operation.
            return base.Channel.UpdateSwitchLocation(request);
        }

        public GetHuntGroupsResponse GetHuntGroups(GetHuntGroupsRequest request) {
            return base.Channel.GetHuntGroups(request);
        }

        public ListAllHuntGroupStatesResponse ListAllHuntGroupStates(ListAllHuntGroupStatesRequest request) {
            return base.Channel.ListAllHuntGroupStates(request);
        }

        public GetTrunkGroupsResponse GetTrunkGroups(GetTrunkGroupsRequest request) {
            return base.Channel.GetTrunkGroups(request);
        }

        public GetTrunkGroupsSupervisorResponse GetTrunkGroupsSupervisor(GetTrunkGroupsSupervisorRequest request) {
            return base.Channel.GetTrunkGroupsSupervisor(request);
        }

        public CreateTrunkGroupSupervisorResponse CreateTrunkGroupSupervisor(CreateTrunkGroupSupervisorRequest request) {
            // The two ids travel inside the request's Body, and both are always written even when
            // 0.
            return base.Channel.CreateTrunkGroupSupervisor(request);
        }

        public DeleteTrunkGroupSupervisorResponse DeleteTrunkGroupSupervisor(DeleteTrunkGroupSupervisorRequest request) {
            return base.Channel.DeleteTrunkGroupSupervisor(request);
        }

        public GetHuntGroupsSupervisorResponse GetHuntGroupsSupervisor(GetHuntGroupsSupervisorRequest request) {
            return base.Channel.GetHuntGroupsSupervisor(request);
        }

        public CreateHuntGroupSupervisorResponse CreateHuntGroupSupervisor(CreateHuntGroupSupervisorRequest request) {
            return base.Channel.CreateHuntGroupSupervisor(request);
        }

        public DeleteHuntGroupSupervisorResponse DeleteHuntGroupSupervisor(DeleteHuntGroupSupervisorRequest request) {
            return base.Channel.DeleteHuntGroupSupervisor(request);
        }

        public GetHuntGroupsViewResponse GetHuntGroupsView(GetHuntGroupsViewRequest request) {
            return base.Channel.GetHuntGroupsView(request);
        }

        public CreateSupervisorViewResponse CreateSupervisorView(CreateSupervisorViewRequest request) {
            // The view create, update and settings-update calls all return a
            // SupervisorViewResponse in their Body.
            return base.Channel.CreateSupervisorView(request);
        }

        public UpdateSupervisorViewResponse UpdateSupervisorView(UpdateSupervisorViewRequest request) {
            return base.Channel.UpdateSupervisorView(request);
        }

        public GetSupervisorViewsResponse GetSupervisorViews(GetSupervisorViewsRequest request) {
            return base.Channel.GetSupervisorViews(request);
        }

        public GetSupervisorViewSettingsResponse GetSupervisorViewSettings(GetSupervisorViewSettingsRequest request) {
            return base.Channel.GetSupervisorViewSettings(request);
        }

        public UpdateSupervisorViewSettingsResponse UpdateSupervisorViewSettings(UpdateSupervisorViewSettingsRequest request) {
            return base.Channel.UpdateSupervisorViewSettings(request);
        }

        public CreateHuntGroupViewResponse CreateHuntGroupView(CreateHuntGroupViewRequest request) {
            return base.Channel.CreateHuntGroupView(request);
        }

        public UpdateHuntGroupViewResponse UpdateHuntGroupView(UpdateHuntGroupViewRequest request) {
            return base.Channel.UpdateHuntGroupView(request);
        }

        public DeleteHuntGroupViewResponse DeleteHuntGroupView(DeleteHuntGroupViewRequest request) {
            return base.Channel.DeleteHuntGroupView(request);
        }

        public GetStatLookupViewResponse GetStatLookupView(GetStatLookupViewRequest request) {
            return base.Channel.GetStatLookupView(request);
        }

        public CreateStatLookupViewResponse CreateStatLookupView(CreateStatLookupViewRequest request) {
            // The request Body carries four ints that the caller set through its constructor.
            return base.Channel.CreateStatLookupView(request);
        }

        public UpdateStatLookupViewResponse UpdateStatLookupView(UpdateStatLookupViewRequest request) {
            return base.Channel.UpdateStatLookupView(request);
        }

        public DeleteStatLookupViewResponse DeleteStatLookupView(DeleteStatLookupViewRequest request) {
            return base.Channel.DeleteStatLookupView(request);
        }

        public GetStatLookupResponse GetStatLookup(GetStatLookupRequest request) {
            return base.Channel.GetStatLookup(request);
        }

        public CreateStatParameterResponse CreateStatParameter(CreateStatParameterRequest request) {
            return base.Channel.CreateStatParameter(request);
        }

        public UpdateStatParameterResponse UpdateStatParameter(UpdateStatParameterRequest request) {
            return base.Channel.UpdateStatParameter(request);
        }

        public GetStatParametersResponse GetStatParameters(GetStatParametersRequest request) {
            return base.Channel.GetStatParameters(request);
        }

        public ListAllCSRsResponse ListAllCSRs(ListAllCSRsRequest request) {
            return base.Channel.ListAllCSRs(request);
        }

        public ListAllQueueCSRsResponse ListAllQueueCSRs(ListAllQueueCSRsRequest request) {
            return base.Channel.ListAllQueueCSRs(request);
        }

        public GetCSRsInHuntGroupResponse GetCSRsInHuntGroup(GetCSRsInHuntGroupRequest request) {
            return base.Channel.GetCSRsInHuntGroup(request);
        }

        public GetHuntGroupsForCSRResponse GetHuntGroupsForCSR(GetHuntGroupsForCSRRequest request) {
            return base.Channel.GetHuntGroupsForCSR(request);
        }

        public ListAllCSRActivitiesResponse ListAllCSRActivities(ListAllCSRActivitiesRequest request) {
            return base.Channel.ListAllCSRActivities(request);
        }

        public GetCSRResponse GetCSR(GetCSRRequest request) {
            return base.Channel.GetCSR(request);
        }

        public UpdateCSRResponse UpdateCSR(UpdateCSRRequest request) {
            // The result is response.Body.UpdateCSRResult, a CSRResponse.
            return base.Channel.UpdateCSR(request);
        }

        public GetMonitoringAlarmsResponse GetMonitoringAlarms(GetMonitoringAlarmsRequest request) {
            return base.Channel.GetMonitoringAlarms(request);
        }

        public GetSchemaVersionResponse GetSchemaVersion(GetSchemaVersionRequest request) {
            return base.Channel.GetSchemaVersion(request);
        }

        public GetDatabaseVersionResponse GetDatabaseVersion(GetDatabaseVersionRequest request) {
            return base.Channel.GetDatabaseVersion(request);
        }

        public GetSystemSettingResponse GetSystemSetting(GetSystemSettingRequest request) {
            // A missing setting and an empty one come back differently: null for a missing
            // element, an empty string for an empty one.
            return base.Channel.GetSystemSetting(request);
        }

        public SetSystemSettingResponse SetSystemSetting(SetSystemSettingRequest request) {
            // The reply body is empty.
            return base.Channel.SetSystemSetting(request);
        }

        public GetSystemSettingsResponse GetSystemSettings(GetSystemSettingsRequest request) {
            return base.Channel.GetSystemSettings(request);
        }

        public ListAllWallboardsResponse ListAllWallboards(ListAllWallboardsRequest request) {
            return base.Channel.ListAllWallboards(request);
        }

        public GetWallboardsForSupervisorResponse GetWallboardsForSupervisor(GetWallboardsForSupervisorRequest request) {
            return base.Channel.GetWallboardsForSupervisor(request);
        }

        public GetWallboardDefinitionResponse GetWallboardDefinition(GetWallboardDefinitionRequest request) {
            return base.Channel.GetWallboardDefinition(request);
        }

        public UpdateWallboardDefinitionResponse UpdateWallboardDefinition(UpdateWallboardDefinitionRequest request) {
            // The updateXMLDefinition flag in the request is always sent alongside the definition.
            return base.Channel.UpdateWallboardDefinition(request);
        }

        public CreateWallboardDefinitionResponse CreateWallboardDefinition(CreateWallboardDefinitionRequest request) {
            // The returned Body holds a WallboardDefinition read from the reply, a separate object
            // from the one passed in.
            return base.Channel.CreateWallboardDefinition(request);
        }

        /// <summary>
        /// IsWallboardLocked takes a plain int and returns a plain bool, with no message classes
        /// around them.
        /// </summary>
        public bool IsWallboardLocked(int wallboardId) {
            return base.Channel.IsWallboardLocked(wallboardId);
        }

        /// <summary>
        /// WallboardKeepAlive takes the wallboard id directly and returns nothing.
        /// </summary>
        public void WallboardKeepAlive(int wallboardId) {
            base.Channel.WallboardKeepAlive(wallboardId);
        }

        public CreateWallboardUserResponse CreateWallboardUser(CreateWallboardUserRequest request) {
            return base.Channel.CreateWallboardUser(request);
        }

        public IsWallboardUserCreatedResponse IsWallboardUserCreated(IsWallboardUserCreatedRequest request) {
            return base.Channel.IsWallboardUserCreated(request);
        }

        public DeleteWallboardUserResponse DeleteWallboardUser(DeleteWallboardUserRequest request) {
            return base.Channel.DeleteWallboardUser(request);
        }

        public ListAllWallboardUsersResponse ListAllWallboardUsers(ListAllWallboardUsersRequest request) {
            return base.Channel.ListAllWallboardUsers(request);
        }

        public GetWallboardUserByUniqueIDResponse GetWallboardUserByUniqueID(GetWallboardUserByUniqueIDRequest request) {
            return base.Channel.GetWallboardUserByUniqueID(request);
        }

        public WallboardMessageAddResponse WallboardMessageAdd(WallboardMessageAddRequest request) {
            // The new message's int result is in response.Body.WallboardMessageAddResult. It is 0
            // both when the reply returns 0 and when it omits the element.
            return base.Channel.WallboardMessageAdd(request);
        }

        public WallboardMessageUpdateResponse WallboardMessageUpdate(WallboardMessageUpdateRequest request) {
            return base.Channel.WallboardMessageUpdate(request);
        }

        public WallboardMessageGetResponse WallboardMessageGet(WallboardMessageGetRequest request) {
            return base.Channel.WallboardMessageGet(request);
        }

        public WallboardMessageGetAllResponse WallboardMessageGetAll(WallboardMessageGetAllRequest request) {
            return base.Channel.WallboardMessageGetAll(request);
        }

        /// <summary>
        /// WallboardMessageDelete takes the message id as a plain int and returns void.
        /// WallboardMessageGet takes the same id inside its request body.
        /// </summary>
        public void WallboardMessageDelete(int messageId) {
            base.Channel.WallboardMessageDelete(messageId);
        }

        public GetDashboardPanesResponse GetDashboardPanes(GetDashboardPanesRequest request) {
            return base.Channel.GetDashboardPanes(request);
        }

        public UpdateDashboardPaneResponse UpdateDashboardPane(UpdateDashboardPaneRequest request) {
            return base.Channel.UpdateDashboardPane(request);
        }

        public GetDashboardGoalResponse GetDashboardGoal(GetDashboardGoalRequest request) {
            return base.Channel.GetDashboardGoal(request);
        }

        public UpdateDashboardGoalResponse UpdateDashboardGoal(UpdateDashboardGoalRequest request) {
            return base.Channel.UpdateDashboardGoal(request);
        }

        public GetLastExceptionResponse GetLastException(GetLastExceptionRequest request) {
            // The text is in response.Body.GetLastExceptionResult, which may be null.
            return base.Channel.GetLastException(request);
        }

        /// <summary>
        /// Restart takes no arguments and returns void. It goes through the same channel as every
        /// other call, so it fails the same way when the channel is faulted.
        /// </summary>
        public void Restart() {
            base.Channel.Restart();
        }

    }
}
