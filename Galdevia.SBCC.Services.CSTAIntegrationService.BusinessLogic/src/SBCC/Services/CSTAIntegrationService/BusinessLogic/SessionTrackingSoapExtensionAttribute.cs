using System;
using System.Web.Services.Protocols;

namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic
{
    /// <summary>
    /// Applies the SessionTrackingSoapExtension to a web method; WSTransferResourceCreated is the resource
    /// address the method's WS-Transfer "Create" response carries.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public sealed class SessionTrackingSoapExtensionAttribute : SoapExtensionAttribute
    {
        private int m_priority;

        public string WSTransferResourceCreated { get; set; }

        public override Type ExtensionType
        {
            get { return typeof(SessionTrackingSoapExtension); }
        }

        public override int Priority
        {
            get { return m_priority; }
            set { m_priority = value; }
        }
    }
}
