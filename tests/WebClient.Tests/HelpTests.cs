/*
 * Builds a throwaway ASP.NET site on port 9851 with a generic handler that calls
 * ContextHelpManager, plus help folders for en-US and de-DE. Only en-US holds a help page. Each
 * test instance rebuilds the site in its constructor, starts it through scripts/site.sh and stops
 * and deletes it in Dispose. Because the site folder uses the same temp-path naming as
 * Services.StartSite, Services.StopSite can stop it by port alone. The test then asks the handler
 * for help links and content over HTTP and compares the plain-text replies.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace WebClient.Tests
{
    /// <summary>
    /// The web client's context help (035 ContextHelpManager, the help manager the pages call) in an ASP.NET
    /// application of its own on port 9851: help links by page id and culture, and help content read for a
    /// culture, falling back to the base one (en-US).
    /// </summary>
    public class HelpTests : IDisposable
    {
        private const int Port = 9851;
        /// <summary>
        /// The folder name matches the pattern that Services.StopSite rebuilds from the port, so
        /// the two must stay in step.
        /// </summary>
        private readonly string m_site = Path.Combine(Path.GetTempPath(), "webclient-tests-site-" + Port);

        /// <summary>
        /// The handler's source is written into the site and compiled by ASP.NET. It sets the UI
        /// culture from the culture query value. It answers job=url with the help link for id and
        /// any other job with the loaded content of file. A missing or invalid culture makes the
        /// CultureInfo constructor throw.
        /// </summary>
        private const string Handler = @"<%@ WebHandler Language=""C#"" Class=""Help"" %>
using System.Globalization;
using System.Threading;
using System.Web;
using Galdevia.SBCC.WebClient.BusinessLogic;

public class Help : IHttpHandler
{
    public bool IsReusable { get { return false; } }

    public void ProcessRequest(HttpContext context)
    {
        HttpRequest q = context.Request;
        context.Response.ContentType = ""text/plain"";
        Thread.CurrentThread.CurrentUICulture = new CultureInfo(q[""culture""]);
        string root = context.Server.MapPath(""~"");
        if (q[""job""] == ""url"")
            context.Response.Write(ContextHelpManager.GetContextHelpUrl(root, int.Parse(q[""id""])));
        else
            context.Response.Write(ContextHelpManager.LoadHelpFile(root, q[""file""], q[""culture""], true));
    }
}
";

        public HelpTests()
        {
            // Removes anything an earlier run left behind, so the copies below don't fail on
            // existing files.
            if (Directory.Exists(m_site)) Directory.Delete(m_site, true);
            Directory.CreateDirectory(Path.Combine(m_site, "bin"));
            Directory.CreateDirectory(Path.Combine(m_site, "Help", "en-US"));
            // The de-DE folder stays empty. Its presence alone is what makes de-DE get a link of
            // its own while its content still comes from en-US.
            Directory.CreateDirectory(Path.Combine(m_site, "Help", "de-DE"));
            // The test's own DLLs, the web client's BusinessLogic among them, become the site's
            // bin, so the handler can reference ContextHelpManager.
            foreach (string file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
            {
                if (file.EndsWith(".dll")) File.Copy(file, Path.Combine(m_site, "bin", Path.GetFileName(file)));
            }
            // The netstandard facade is taken from beside the running framework's core library and
            // overwrites any copy already there.
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "Facades", "netstandard.dll"), Path.Combine(m_site, "bin", "netstandard.dll"), true);
            File.WriteAllText(Path.Combine(m_site, "Help.ashx"), Handler);
            File.WriteAllText(Path.Combine(m_site, "Web.sitemap"),
                "<siteMap xmlns=\"http://schemas.microsoft.com/AspNet/SiteMap-File-1.0\"><siteMapNode url=\"~/default.aspx\" title=\"Home\" /></siteMap>");
            // The HelpFile setting "help.htm" is the page name that appears in the expected help
            // links.
            File.WriteAllText(Path.Combine(m_site, "web.config"),
                "<configuration><appSettings><add key=\"HelpFile\" value=\"help.htm\" /></appSettings><system.web>" +
                "<compilation debug=\"true\" targetFramework=\"4.5\"><assemblies><add assembly=\"System.Core, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089\" /></assemblies></compilation>" +
                "<authentication mode=\"Forms\"><forms loginUrl=\"Login.aspx\" defaultUrl=\"default.aspx\" /></authentication>" +
                "<customErrors mode=\"Off\" /></system.web></configuration>");
            // Only en-US gets wizard.htm. Its upper-case BODY tag, its class attribute and its
            // relative image test how the body is cut out and how image paths are rewritten.
            File.WriteAllText(Path.Combine(m_site, "Help", "en-US", "wizard.htm"),
                "<html><head><title>Wizard</title></head><BODY class=\"topic\"><img src=\"wizard.gif\" alt=\"\">Choose the statistics.</body></html>");

            // Both output streams are read to their end before waiting, and a non-zero exit throws
            // with that output, so a failed start reports the script's own messages.
            ProcessStartInfo start = new ProcessStartInfo("bash", "scripts/site.sh '" + m_site + "' " + Port)
            {
                WorkingDirectory = Services.Root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            using (Process process = Process.Start(start))
            {
                string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0) throw new InvalidOperationException(output);
            }
        }

        public void Dispose()
        {
            // Stops the server before the folder it serves is deleted.
            Services.StopSite(Port);
            Directory.Delete(m_site, true);
        }

        private static string Get(string query)
        {
            using (System.Net.WebClient client = new System.Net.WebClient())
            {
                // query is passed unescaped, so callers must hand in values that are already valid
                // in a URL.
                return client.DownloadString("http://127.0.0.1:" + Port + "/Help.ashx?" + query);
            }
        }

        [Fact]
        public void HelpLinksAndContentFallBackToTheBaseCulture()
        {
            // a culture with its own help folder gets its own page, any other the base culture's
            Assert.Equal("/Help/de-DE/help.htm?12002", Get("job=url&id=12002&culture=de-DE"));
            // fr-FR has no folder, so the link falls back to en-US with the same id-as-query form.
            Assert.Equal("/Help/en-US/help.htm?12022", Get("job=url&id=12022&culture=fr-FR"));

            // content missing for the culture comes from en-US, cut to its body, with images pointed at the help folder
            Assert.Equal("<img src=\"/Help/en-US/wizard.gif\" alt=\"\">Choose the statistics.", Get("job=load&file=wizard.htm&culture=fr-FR"));
        }
    }
}
