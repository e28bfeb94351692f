using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace WebSite.Tests
{
    /// <summary>What a page shows: the site's string resources (App_GlobalResources/Resources.resx, which the pages read
    /// through LocalizationHelper) and the text of a label or validator the page displays.</summary>
    internal static class PageText
    {
        internal static string Resource(string name)
        {
            string resx = Path.Combine(Site.Root, "Galdevia.SBCC.WebClient.FrontEnd", "web", "App_GlobalResources", "Resources.resx");
            return XDocument.Load(resx).Root.Elements("data").Single(d => (string)d.Attribute("name") == name).Element("value").Value;
        }

        /// <summary>The text of the span whose id ends with the given id, or null when the page does not show it (not
        /// rendered, or a validator hidden as valid).</summary>
        internal static string Shown(string html, string id)
        {
            Match span = Regex.Match(html, "<span id=\"[^\"]*_" + id + "\"([^>]*)>(.*?)</span>", RegexOptions.Singleline);
            if (!span.Success || span.Groups[1].Value.Contains("visibility:hidden") || span.Groups[1].Value.Contains("display:none")) return null;
            return System.Net.WebUtility.HtmlDecode(span.Groups[2].Value);
        }

        /// <summary>The name of the page's input whose name ends with the given suffix (controls in templates get
        /// their container's generated names).</summary>
        internal static string Input(Browser browser, string suffix)
        {
            return Regex.Match(browser.Html, "name=\"([^\"]*" + Regex.Escape(suffix) + ")\"").Groups[1].Value;
        }
    }
}
