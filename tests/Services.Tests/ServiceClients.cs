/*
 * Provides hand-written SOAP client proxies for the management, historical reporting, printer
 * discovery and CSTA integration services. ServiceClient configures each client once in its
 * constructor: the endpoint, a WSE policy, a UsernameToken that sends the password hashed, and a
 * session header. Each operation method is tagged with its SOAPAction and namespace and passes its
 * own name and arguments to Invoke. Invoke finds the method by that name to learn how to serialize
 * the call, and Call unwraps the first result. Only ManagementClient's operations send the session
 * header.
 */
using System.Collections.Generic;
using System.Data;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ServiceContracts;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security.Tokens;

namespace Services.Tests
{
    /// <summary>
    /// SOAP clients of the services, made as the web client's agents make theirs: a WSE client protocol with the
    /// "usernameTokenPolicy" and a hashed UsernameToken, and the browser session id in the CustomSOAPHeader.
    /// </summary>
    public abstract class ServiceClient : WebServicesClientProtocol
    {
        /// <summary>
        /// Prefixes every SOAPAction and names the request and response namespaces, so it must
        /// equal the namespace the services declare.
        /// </summary>
        public const string Ns = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10";

        /// <summary>
        /// This must be public, because SoapHeader("Session") refers to it by name. It is sent only
        /// on methods that carry that attribute.
        /// </summary>
        public CustomSOAPHeader Session;

        protected ServiceClient(string url, string username, string password, string sessionId)
        {
            Url = url;
            // WSE looks the policy up by this name in its policy configuration, so that name must
            // exist there.
            SetPolicy("usernameTokenPolicy");
            // SendHashed sends a digest built with a nonce and timestamp instead of the password
            // text, so the service must hold the plain password to verify it.
            SetClientCredential(new UsernameToken(username, password, PasswordOption.SendHashed));
            // The header value is CustomHeaderName followed directly by the session id; session id
            // s1 gives that name with s1 appended.
            Session = new CustomSOAPHeader(CustomSOAPHeader.CustomHeaderName + sessionId);
        }

        /// <summary>
        /// Invoke returns the response's return value and out parameters as an array. With none,
        /// default(T) comes back (null, 0 or false); otherwise the first element is cast, and a
        /// type mismatch throws InvalidCastException.
        /// </summary>
        protected T Call<T>(string operation, params object[] arguments)
        {
            // The operation string must equal the calling method's name, because Invoke finds the
            // proxy method and its SoapDocumentMethod attribute by that name.
            object[] results = Invoke(operation, arguments);
            return results.Length == 0 ? default(T) : (T)results[0];
        }
    }

    [WebServiceBinding(Name = "ManagementService", Namespace = Ns)]
    public class ManagementClient : ServiceClient
    {
        public ManagementClient(string url, string username, string password, string sessionId)
            : base(url, username, password, sessionId) { }

        /// <summary>
        /// Every ManagementClient operation sends the Session header, so all calls on one instance
        /// carry the same session id.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/IsSuperAdminCreated", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public IsSuperAdminCreatedServiceResponse IsSuperAdminCreated() { return Call<IsSuperAdminCreatedServiceResponse>("IsSuperAdminCreated"); }

        /// <summary>
        /// The tests read LicensedUserRole and DeniedRole from the returned user; wrong credentials
        /// end in a SoapHeaderException.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/GetLoginRoles", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public UserBase GetLoginRoles() { return Call<UserBase>("GetLoginRoles"); }

        /// <summary>
        /// The flag is passed to the service unchanged as the single wrapped parameter.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/ListAllSupervisors", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<Supervisor> ListAllSupervisors(bool populateLoggedIn) { return Call<List<Supervisor>>("ListAllSupervisors", populateLoggedIn); }

        /// <summary>
        /// A duplicate login is reported in the response's result code, not as a fault.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/CreateSupervisor", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SupervisorResponse CreateSupervisor(Supervisor supervisorToBeCreated) { return Call<SupervisorResponse>("CreateSupervisor", supervisorToBeCreated); }

        /// <summary>
        /// The supervisor itself is in SupervisorDetails, which still comes back after deletion
        /// with DestroyDate set.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/GetSupervisor", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public GetSupervisorServiceResponse GetSupervisor(int supervisorId) { return Call<GetSupervisorServiceResponse>("GetSupervisor", supervisorId); }

        /// <summary>
        /// Returns the same response type as creation, so success is read from
        /// CreateSupervisorResponse.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/UpdateSupervisor", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SupervisorResponse UpdateSupervisor(Supervisor supervisorToBeUpdated) { return Call<SupervisorResponse>("UpdateSupervisor", supervisorToBeUpdated); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/DeleteSupervisor", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResponseBase DeleteSupervisor(Supervisor supervisorToBeDeleted) { return Call<ServiceResponseBase>("DeleteSupervisor", supervisorToBeDeleted); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/ListAllCSRs", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<CSR> ListAllCSRs() { return Call<List<CSR>>("ListAllCSRs"); }

        /// <summary>
        /// Takes the user id and returns the agent directly, without a response wrapper.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/GetCSR", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public CSR GetCSR(int userId) { return Call<CSR>("GetCSR", userId); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/UpdateCSR", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public CSRResponse UpdateCSR(CSR userToBeUpdated) { return Call<CSRResponse>("UpdateCSR", userToBeUpdated); }

        /// <summary>
        /// Needs a licensed role; an unlicensed session gets a SoapException.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/GetHuntGroups", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<HuntGroup> GetHuntGroups() { return Call<List<HuntGroup>>("GetHuntGroups"); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/GetHuntGroupsSupervisor", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<HuntGroup> GetHuntGroupsSupervisor(int supervisorId) { return Call<List<HuntGroup>>("GetHuntGroupsSupervisor", supervisorId); }

        /// <summary>
        /// Arguments are serialized in this order, supervisor then hunt group, so the order must
        /// match the service's parameters; the delete call below keeps the same order.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/CreateHuntGroupSupervisor", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResponseBase CreateHuntGroupSupervisor(int supervisorId, int huntGroupId) { return Call<ServiceResponseBase>("CreateHuntGroupSupervisor", supervisorId, huntGroupId); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/DeleteHuntGroupSupervisor", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResponseBase DeleteHuntGroupSupervisor(int supervisorId, int huntGroupId) { return Call<ServiceResponseBase>("DeleteHuntGroupSupervisor", supervisorId, huntGroupId); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/CreateSupervisorView", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public SupervisorViewResponse CreateSupervisorView(SupervisorView supervisorView) { return Call<SupervisorViewResponse>("CreateSupervisorView", supervisorView); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/GetSupervisorViews", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<SupervisorView> GetSupervisorViews(int supervisorId) { return Call<List<SupervisorView>>("GetSupervisorViews", supervisorId); }

        /// <summary>
        /// A duplicate username comes back as UsernameInUse in the response rather than as a fault.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/CreateWallboardUser", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WallboardUserResponse CreateWallboardUser(WallboardUser wallboardUserToBeCreated) { return Call<WallboardUserResponse>("CreateWallboardUser", wallboardUserToBeCreated); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/ListAllWallboardUsers", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<UserBase> ListAllWallboardUsers() { return Call<List<UserBase>>("ListAllWallboardUsers"); }

        /// <summary>
        /// Identifies the user by UserId; deleting a user who is already gone ends in a
        /// SoapException.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/DeleteWallboardUser", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ServiceResponseBase DeleteWallboardUser(WallboardUser wallboardToBeDeleted) { return Call<ServiceResponseBase>("DeleteWallboardUser", wallboardToBeDeleted); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/ListAllWallboards", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<WallboardDefinition> ListAllWallboards(bool populateLoggedIn) { return Call<List<WallboardDefinition>>("ListAllWallboards", populateLoggedIn); }

        /// <summary>
        /// Through Call&lt;int&gt;, an empty response would yield 0 rather than an id.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/WallboardMessageAdd", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int WallboardMessageAdd(WallboardMessage message) { return Call<int>("WallboardMessageAdd", message); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/WallboardMessageGet", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public WallboardMessage WallboardMessageGet(int messageId) { return Call<WallboardMessage>("WallboardMessageGet", messageId); }

        /// <summary>
        /// Void operations call Invoke directly and ignore the empty result array.
        /// </summary>
        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/WallboardMessageUpdate", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void WallboardMessageUpdate(WallboardMessage message) { Invoke("WallboardMessageUpdate", new object[] { message }); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/WallboardMessageDelete", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void WallboardMessageDelete(int messageId) { Invoke("WallboardMessageDelete", new object[] { messageId }); }

        [SoapHeader("Session")]
        [SoapDocumentMethod(Ns + "/WallboardMessageGetAll", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<WallboardMessage> WallboardMessageGetAll() { return Call<List<WallboardMessage>>("WallboardMessageGetAll"); }
    }

    /// <summary>
    /// No method here carries SoapHeader, so the fixed session id given to the base is set but
    /// never sent.
    /// </summary>
    [WebServiceBinding(Name = "HistoricalReportingService", Namespace = Ns)]
    public class HistoricalReportingClient : ServiceClient
    {
        public HistoricalReportingClient(string url, string username, string password)
            : base(url, username, password, "historical") { }

        /// <summary>
        /// The tests read the returned tables by name: StandardReports and SavedReports.
        /// </summary>
        [SoapDocumentMethod(Ns + "/ListReports", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet ListReports(int userId) { return Call<DataSet>("ListReports", userId); }

        [SoapDocumentMethod(Ns + "/SaveReportParameters", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int SaveReportParameters(ReportSavedParameters reportSavedParameters) { return Call<int>("SaveReportParameters", reportSavedParameters); }

        /// <summary>
        /// The caller's user id is sent along; a user other than the owner gets no usable set back.
        /// </summary>
        [SoapDocumentMethod(Ns + "/LoadSavedReportParameterSet", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public ReportSavedParameters LoadSavedReportParameterSet(int reportParameterId, int userId) { return Call<ReportSavedParameters>("LoadSavedReportParameterSet", reportParameterId, userId); }

        [SoapDocumentMethod(Ns + "/InitializeReportFileContent", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string InitializeReportFileContent() { return Call<string>("InitializeReportFileContent"); }

        /// <summary>
        /// Three arguments, serialized in this order; the report comes back as raw bytes.
        /// </summary>
        [SoapDocumentMethod(Ns + "/GetReportFileContent", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public byte[] GetReportFileContent(ReportSavedParameters reportParameterObject, string connectionId, int priority) { return Call<byte[]>("GetReportFileContent", reportParameterObject, connectionId, priority); }
    }

    [WebServiceBinding(Name = "PrinterDiscoveryService", Namespace = Ns)]
    public class PrinterDiscoveryClient : ServiceClient
    {
        /// <summary>
        /// Like the reporting client, this client sends no session header; the tests authenticate
        /// with the service's own account.
        /// </summary>
        public PrinterDiscoveryClient(string url, string username, string password)
            : base(url, username, password, "printer") { }

        /// <summary>
        /// Returns printer names; the tests compare only the count with the locally installed
        /// printers.
        /// </summary>
        [SoapDocumentMethod(Ns + "/FindPrinters", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public List<string> FindPrinters() { return Call<List<string>>("FindPrinters"); }

        /// <summary>
        /// A fault raised by the service surfaces here as a SoapException, since there is no result
        /// to return.
        /// </summary>
        [SoapDocumentMethod(Ns + "/CreateSchedulerTask", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void CreateSchedulerTask(ScheduleTask scheduleTask) { Invoke("CreateSchedulerTask", new object[] { scheduleTask }); }
    }

    [WebServiceBinding(Name = "CSTAIntegrationService", Namespace = Ns)]
    public class CSTAIntegrationClient : ServiceClient
    {
        /// <summary>
        /// Follows the same pattern; its operations send no session header either.
        /// </summary>
        public CSTAIntegrationClient(string url, string username, string password)
            : base(url, username, password, "csta") { }

        /// <summary>
        /// The host and credentials in the body are separate from the UsernameToken used to reach
        /// the service, and the service answers with a bool.
        /// </summary>
        [SoapDocumentMethod(Ns + "/Initialize", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool Initialize(string hostname, string username, string password) { return Call<bool>("Initialize", hostname, username, password); }

        [SoapDocumentMethod(Ns + "/LoginAgent", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void LoginAgent(string extensionNumber, bool login) { Invoke("LoginAgent", new object[] { extensionNumber, login }); }

        /// <summary>
        /// Three arguments in this order: the extension, the queue name and the enable flag.
        /// </summary>
        [SoapDocumentMethod(Ns + "/HuntGroupEnableAgent", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void HuntGroupEnableAgent(string extensionNumber, string queueName, bool enable) { Invoke("HuntGroupEnableAgent", new object[] { extensionNumber, queueName, enable }); }

        [SoapDocumentMethod(Ns + "/SetDoNotDisturbAgent", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void SetDoNotDisturbAgent(string extensionNumber, bool doNotDisturb) { Invoke("SetDoNotDisturbAgent", new object[] { extensionNumber, doNotDisturb }); }
    }
}
