// Stand-in for Silverlight's System.Windows.Browser.HtmlPage (the hosting web page: its window, document, plug-in
// element and the objects the page's script may call) and ScriptableMemberAttribute. Plain, as no browser hosts the
// application here: the window keeps the addresses it was sent to and the scripts it was given (Eval answers null),
// the page keeps the registered scriptable objects by name.
using System;
using System.Collections.Generic;

namespace System.Windows.Browser
{
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Event)]
    public sealed class ScriptableMemberAttribute : Attribute
    {
    }

    public class HtmlPopupWindowOptions
    {
    }

    public class HtmlWindow
    {
        private readonly List<string> m_log = new List<string>();

        /// <summary>What the window was asked to do, in order ("navigate &lt;uri&gt; &lt;target&gt;", "eval &lt;script&gt;", "alert &lt;text&gt;").</summary>
        public IList<string> Log
        {
            get { return m_log; }
        }

        public void Navigate(Uri navigateToUri)
        {
            Navigate(navigateToUri, "_self");
        }

        public void Navigate(Uri navigateToUri, string target)
        {
            m_log.Add("navigate " + navigateToUri + " " + target);
        }

        public object Eval(string code)
        {
            m_log.Add("eval " + code);
            return null;
        }

        public void Alert(string alertText)
        {
            m_log.Add("alert " + alertText);
        }
    }

    public class HtmlDocument
    {
        public Uri DocumentUri { get; set; }
    }

    public class HtmlElement
    {
        public string Id { get; set; }
    }

    public class BrowserInformation
    {
        public string UserAgent { get; set; }
    }

    public static class HtmlPage
    {
        private static readonly Dictionary<string, object> s_scriptableObjects = new Dictionary<string, object>();
        private static readonly HtmlWindow s_window = new HtmlWindow();
        private static readonly HtmlDocument s_document = new HtmlDocument { DocumentUri = new Uri("about:blank") };
        private static readonly HtmlElement s_plugin = new HtmlElement { Id = "silverlightControl" };
        private static readonly BrowserInformation s_browser = new BrowserInformation { UserAgent = string.Empty };

        public static HtmlWindow Window { get { return s_window; } }
        public static HtmlDocument Document { get { return s_document; } }
        public static HtmlElement Plugin { get { return s_plugin; } }
        public static BrowserInformation BrowserInformation { get { return s_browser; } }
        public static bool IsPopupWindowAllowed { get { return false; } }

        public static HtmlWindow PopupWindow(Uri navigateToUri, string target, HtmlPopupWindowOptions options)
        {
            s_window.Log.Add("popup " + navigateToUri + " " + target);
            return null;
        }

        /// <summary>Makes the object's [ScriptableMember] members callable by the page's script as Content.&lt;name&gt;.</summary>
        public static void RegisterScriptableObject(string scriptKey, object instance)
        {
            s_scriptableObjects[scriptKey] = instance;
        }

        /// <summary>The object registered under scriptKey (what the page's script reaches as Content.&lt;name&gt;), or null.</summary>
        public static object GetScriptableObject(string scriptKey)
        {
            object instance;
            return s_scriptableObjects.TryGetValue(scriptKey, out instance) ? instance : null;
        }
    }
}
