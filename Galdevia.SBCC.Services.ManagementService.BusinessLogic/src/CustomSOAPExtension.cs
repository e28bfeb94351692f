using System;
using System.Security.Principal;

using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;

using System.Collections.Generic;

using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Security.Tokens;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Services.BusinessLogic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Services.ServiceContracts;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public sealed class CustomSOAPExtension : SoapExtension
    {
        public override object GetInitializer(LogicalMethodInfo methodInfo, SoapExtensionAttribute attribute)
        {
            return null;
        }

        public override object GetInitializer(Type webServiceType)
        {
            return null;
        }

        public override void Initialize(object initializer)
        {
        }

        public override void ProcessMessage(SoapMessage message)
        {
            try
            {
                SoapMessageStage stage;
                stage = message.Stage;

                // Runs once per incoming server request after its arguments are deserialised;
                // client-side messages of the same type are skipped by their type name.
                if (stage == SoapMessageStage.AfterDeserialize && ! ("System.Web.Services.Protocols.SoapClientMessage" == message.GetType().ToString()))
                {
                    //determine the service to be consumed
                    string action = message.Action;
                    // Actions flagged as service methods bypass the identity and licence checks
                    // below.
                    bool result = Galdevia.SBCC.Services.BusinessLogic.AuthenticationBusinessObject.IsServiceMethod(action);

                    if (!result)
                    {
                        //get the browser session id that was sent from the client
                        string browserSessionId = GetBrowserSessionId(message);

                        //at this point every service method invocation has spent authentication cycles
                        SecurityToken securityToken = RequestSoapContext.Current.IdentityToken;
                        // Reaching this point needs an identity token already set by the WSE
                        // security pipeline; without one the call is refused.
                        if (securityToken == null)
                        {
                            throw new ApplicationException("Could not get SecurityToken");
                        }

                        //complete the authentication process
                        string identityName = securityToken.Identity.Name.Trim();
                        AuthenticationBusinessObject authBo = new AuthenticationBusinessObject();
                        int userId;
                        List<string> roles = authBo.FinaliseAuthentication(browserSessionId, identityName, out userId);

                        //if the user has roles - i.e. has formal authentication
                        if (0 < roles.Count)
                        {
                            //create the generic identity and custom roles principal the service will use
                            GenericIdentity identity = new GenericIdentity(identityName);
                            CustomPrincipal principal = new CustomPrincipal(identity, roles.ToArray(), userId);

                            //add the session id to the web context so that the service has easy/quick access
                            HttpContext.Current.Items.Add("sessionId", browserSessionId);

                            //add the principal to the web context so that the service has the cached
                            //user information available, such as roles, identity, etc.
                            HttpContext.Current.User = principal;
                        }
                        else
                        {
                            //no licenses available for roles
                            throw new ManagementServiceException("No Licenses Available For Your Roles");
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Every failure is logged and then rethrown so the SOAP call still fails.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Attempts to get the browser session id from the soap request
        /// </summary>
        /// <param name="message">Soap Message</param>
        /// <returns>Browser Session Id Or null</returns>
        private static string GetBrowserSessionId(SoapMessage message)
        {
            string browserSessionId = null;

            foreach (SoapHeader header in message.Headers)
            {
                if (header is SoapUnknownHeader)
                {
                    SoapUnknownHeader sh = (SoapUnknownHeader)header;

                    if (sh.Element.Name.Equals(typeof(CustomSOAPHeader).Name))
                    {
                        string bSID = sh.Element.InnerText;

                        // The header text is expected to start with "BrowserSessionId="; that
                        // prefix is cut by length without being checked, so a shorter value makes
                        // Substring throw.
                        browserSessionId = bSID.Substring("BrowserSessionId=".Length);

                        break;
                    }
                }
            }
            // Returns null when no matching header is found; the first match wins.
            return browserSessionId;
        }
    }

    /// <summary>
    /// Placing this attribute on a web method makes that method run through CustomSOAPExtension.
    /// </summary>
    [AttributeUsageAttribute(AttributeTargets.Method)]
    public sealed class CustomSOAPExtensionAttribute : SoapExtensionAttribute
    {
        private int m_priority;

        public override Type ExtensionType
        {
            get { return typeof(CustomSOAPExtension); }
        }

        public override int Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }
    }
}
