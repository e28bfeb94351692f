/*
 * Declares the SOAP contract of the CSTA Integration Service as an interface with five operations
 * that take extension numbers, a queue name and flags; only Initialize returns a value. The
 * interface holds no state. The attributes bind it to WS-I Basic Profile 1.1 and set each
 * operation's wire names: the SOAPAction is the service namespace plus '/' and the MessageName, so
 * editing an attribute string breaks clients built from the published WSDL.
 */
using System;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    /// <summary>
    /// Service Contract for access to the CSTA Integration Service
    /// </summary>
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1, EmitConformanceClaims = true, Name = "CSTAIntegrationService")]
    [WebService(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name = "CSTAIntegrationService", Description = "Galdevia SBCC CSTA Integration Service")]
    public interface ICSTAIntegrationServiceContract
    {
        /// <summary>
        /// Initialize is the only operation in this contract with a result, and its bool travels
        /// back inside the wrapped response element.
        /// </summary>
        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/Initialize", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [WebMethod(MessageName = "Initialize")]
        bool Initialize(string hostname, string username, string password);
        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/LoginAgent", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [WebMethod(MessageName = "LoginAgent")]
        void LoginAgent(string extensionNumber, bool login);
        /// <summary>
        /// In a wrapped document message the parameters become child elements named after them, so
        /// renaming extensionNumber, queueName or enable changes what clients must send.
        /// </summary>
        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/HuntGroupEnableAgent", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [WebMethod(MessageName = "HuntGroupEnableAgent")]
        void HuntGroupEnableAgent(string extensionNumber, string queueName, bool enable);
        /// <summary>
        /// The attribute order here differs from the other operations but has no effect, because C#
        /// attributes are unordered.
        /// </summary>
        [WebMethod(MessageName = "SetDoNotDisturbAgent")]
        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/SetDoNotDisturbAgent", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        void SetDoNotDisturbAgent(string extensionNumber, bool doNotDisturb);
        /// <summary>
        /// OneWay is not set, so a void operation still returns an empty response that the caller
        /// waits for.
        /// </summary>
        [SoapDocumentMethod(Action = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10/DropCall", ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Default)]
        [WebMethod(MessageName = "DropCall")]
        void DropCall(string extensionNumber);
    }
}
