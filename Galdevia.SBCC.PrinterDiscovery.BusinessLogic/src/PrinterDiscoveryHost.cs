using System;
using System.Web;

namespace Galdevia.SBCC.PrinterDiscovery.BusinessLogic
{
    /// <summary>
    /// Hosts the printer discovery service at the address its clients use
    /// (soap.tcp://host:8140/SBCCPrinterDiscovery, HTTP underneath) and runs the web client invoker
    /// thread while the service is up.
    /// </summary>
    public class PrinterDiscoveryHost : HttpApplication
    {
        private const string m_servicePath = "/SBCCPrinterDiscovery";
        private const string m_serviceFile = "~/PrinterDiscoveryService.asmx";
        private static ClientInvoker m_clientInvoker;

        protected void Application_Start(object sender, EventArgs e)
        {
            m_clientInvoker = new ClientInvoker();
            m_clientInvoker.StartInvokeThread();
        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {
            if (String.Equals(Request.Path, m_servicePath, StringComparison.OrdinalIgnoreCase))
            {
                Context.RewritePath(m_serviceFile, String.Empty, Request.QueryString.ToString());
            }
        }

        protected void Application_End(object sender, EventArgs e)
        {
            if (m_clientInvoker != null)
            {
                m_clientInvoker.Dispose();
                m_clientInvoker = null;
            }
        }
    }
}
