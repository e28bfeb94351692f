/*
 * Builds relative site URLs by taking the URL of the site map root node and swapping in a given
 * page name for the default page's file name. That file name is read once, in the static
 * constructor, from the forms authentication default URL. Errors in either step are logged and
 * rethrown.
 */
using System;
using System.Diagnostics;
using System.Web;
using Galdevia.SBCC.Diagnostics;
using System.IO;
using System.Web.Security;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class SiteMapHelper
    {
        private static readonly string m_siteMapRootPage;

        static SiteMapHelper()
        {
            try
            {
                // Keeps only the file name, e.g. "~/Default.aspx" gives "Default.aspx".
                m_siteMapRootPage = Path.GetFileName(FormsAuthentication.DefaultUrl);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        public static Uri CreateSitePath(Uri partialUrl)
        {
            try
            {
                if (null == partialUrl)
                {
                    throw new ArgumentNullException("partialUrl", "Url must be non-null");
                }

                string urlPath = System.Web.SiteMap.RootNode.Url;
                // Every occurrence is replaced, e.g. root "/app/Default.aspx" and partial
                // "Printers.aspx" give "/app/Printers.aspx"; if the root URL lacks the default
                // page name, it is returned unchanged.
                string finalPath = urlPath.Replace(m_siteMapRootPage, partialUrl.ToString());

                return new Uri(finalPath, UriKind.Relative);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }
    }
}
