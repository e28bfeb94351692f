using System;
using System.IO;
using System.Security;
using System.Web;
using System.Web.SessionState;

namespace WebClient.Tests
{
    /// <summary>
    /// An ASP.NET request with a session, as the pages have it when they call the managers (SessionState keeps
    /// the user's agents in the session).
    /// </summary>
    internal static class RequestContext
    {
        internal static void Begin()
        {
            HttpContext context = new HttpContext(new HttpRequest("Default.aspx", "http://127.0.0.1/Default.aspx", string.Empty),
                new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer(Guid.NewGuid().ToString("N"),
                new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = context;
        }

        internal static SecureString Secure(string text)
        {
            SecureString secure = new SecureString();
            foreach (char c in text) secure.AppendChar(c);
            secure.MakeReadOnly();
            return secure;
        }
    }
}
