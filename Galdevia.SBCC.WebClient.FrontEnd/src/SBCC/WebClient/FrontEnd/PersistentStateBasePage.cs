using System;
using System.Collections;
using System.Web;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// A page whose own state (its ViewState entries: sort order, selections) survives a visit to another page:
    /// RedirectSavingPageState keeps it in the session under the page's path, RedirectToSavedPage brings the user
    /// back to the page with that state restored.
    /// </summary>
    public abstract class PersistentStateBasePage : BasePage
    {
        private const string m_restoreParameter = "restoreState";
        private const string m_sessionKeyPrefix = "PersistentPageState:";

        /// <summary>
        /// Keeps this page's state in the session and redirects to url.
        /// </summary>
        public void RedirectSavingPageState(string url)
        {
            Hashtable saved = new Hashtable();
            foreach (string key in ViewState.Keys)
            {
                saved[key] = ViewState[key];
            }
            Session[StateKey(Request.AppRelativeCurrentExecutionFilePath)] = saved;
            Response.Redirect(url, false);
        }

        /// <summary>
        /// Redirects to the page at url; with restoreState, the page takes back the state it saved when it was left.
        /// </summary>
        public static void RedirectToSavedPage(string url, bool restoreState, HttpRequest request, HttpResponse response)
        {
            if (restoreState)
            {
                url += (url.Contains("?") ? "&" : "?") + m_restoreParameter + "=1";
            }
            response.Redirect(url, false);
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!IsPostBack && Request.QueryString[m_restoreParameter] == "1" && null != Session)
            {
                Hashtable saved = Session[StateKey(Request.AppRelativeCurrentExecutionFilePath)] as Hashtable;
                if (null != saved)
                {
                    foreach (DictionaryEntry entry in saved)
                    {
                        ViewState[(string)entry.Key] = entry.Value;
                    }
                }
            }
            base.OnLoad(e);
        }

        private static string StateKey(string appRelativePath)
        {
            return m_sessionKeyPrefix + appRelativePath.ToLowerInvariant();
        }
    }
}
