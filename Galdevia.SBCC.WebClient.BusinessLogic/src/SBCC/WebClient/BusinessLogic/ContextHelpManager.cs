using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using System.Threading;
using System.Configuration;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  /// <summary>
  /// Business logic wrapper around context help operations
  /// </summary>
  public static class ContextHelpManager
  {
    /// <summary>
    /// Loads the contents of a specific help content file by first checking
    /// for the content within the current UI culture and falling back to the
    /// base (en-US) if it not
    /// </summary>
    /// <param name="filePath"></param>
    /// <returns></returns>
    public static string LoadHelpFile(string webBasePath, string filePath, string culture, bool stripToBody=false)
    {
      string helpContents;

      try
      {
        // Check parameters
        if (filePath == null)
          throw new ArgumentNullException("filePath", "File path must be non-null");

        if (webBasePath == null)
          throw new ArgumentNullException("webBasePath", "Web base path must be non-null");

        // An empty culture falls back to the current UI culture, translated from a neutral form
        // before it is used as a folder name.
        if (String.IsNullOrEmpty(culture))
          culture = LocalizationHelper.TranslateNeutralCulture(Thread.CurrentThread.CurrentUICulture);

        // Read file from localized directory or fall back to base if the content does not exist
        if (!LoadHelpFileForCulture(webBasePath, filePath, culture, out helpContents))
          LoadHelpFileForCulture(webBasePath, filePath, m_baseCulture, out helpContents);

        // Strip to the body contents if expected
        if (stripToBody && !String.IsNullOrEmpty(helpContents))
        {
          // The search runs on a lower-cased copy so that <BODY> also matches, while the original
          // casing is kept for the returned text. Both strings are cut at the same offsets to keep
          // their indexes aligned, which holds only if lower-casing keeps the length.
          string lowerCase = helpContents.ToLower();
          string workingValue = helpContents;
          int index = lowerCase.IndexOf("<body");

          if (-1 != index)
          {
            workingValue = workingValue.Substring(index);
            lowerCase = lowerCase.Substring(index);
            index = workingValue.IndexOf(">");

            if (-1 != index)
            {
              // For example, "<body class=x>Hi</body>" gives "Hi". If either tag is missing, the
              // contents are returned unstripped.
              workingValue = workingValue.Substring(index + ">".Length);
              lowerCase = lowerCase.Substring(index + ">".Length);
              index = lowerCase.IndexOf("</body>");

              if (-1 != index)
                helpContents = workingValue.Substring(0, index);
            }
          }
        }
      }
      catch (Exception ex)
      {
        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
        throw;
      }

      return (helpContents);
    }

    /// <summary>
    /// Gets the URL for context help for the application based on the current culture
    /// and default help page, plus an optional help page id parameter
    /// </summary>
    /// <returns></returns>
    public static Uri GetContextHelpUrl(string webBasePath, int helpPageId)
    {
      try
      {
        if (webBasePath == null)
          throw new ArgumentNullException("webBasePath", "Web base path must be non-null");

        string culture = LocalizationHelper.TranslateNeutralCulture(Thread.CurrentThread.CurrentUICulture);
        string parent = Path.Combine(webBasePath, m_helpContentsFolder);
        parent = Path.Combine(parent, culture);

        // Falls back to the base culture folder when no help folder exists for the UI culture. For
        // example, page id 5 gives "Help/en-US/help.htm?5".
        if (Directory.Exists(parent))
          return (SiteMapHelper.CreateSitePath(new Uri("Help/" + culture.ToString() + '/' + m_contextHelpPage + "?" + helpPageId.ToString(), UriKind.Relative)));
        else
          return (SiteMapHelper.CreateSitePath(new Uri("Help/" + m_baseCulture + '/' + m_contextHelpPage + "?" + helpPageId.ToString(), UriKind.Relative)));
      }
      catch (Exception ex)
      {
        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
        throw;
      }
    }

    /// <summary>
    /// Gets the URL for context help for the application based on the current culture
    /// and default help page
    /// </summary>
    /// <returns></returns>
    public static Uri GetContextHelpUrl(string webBasePath)
    {
      try
      {
        if (webBasePath == null)
          throw new ArgumentNullException("webBasePath", "Web base path must be non-null");

        string culture = LocalizationHelper.TranslateNeutralCulture(Thread.CurrentThread.CurrentUICulture);
        string parent = Path.Combine(webBasePath, m_helpContentsFolder);
        parent = Path.Combine(parent, culture);

        if (Directory.Exists(parent))
          return (SiteMapHelper.CreateSitePath(new Uri("Help/" + culture.ToString() + '/' + m_contextHelpPage, UriKind.Relative)));
        else
          return (SiteMapHelper.CreateSitePath(new Uri("Help/" + m_baseCulture + '/' + m_contextHelpPage, UriKind.Relative)));
      }
      catch (Exception ex)
      {
        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
        throw;
      }
    }

    #region Private methods

    /// <summary>
    /// Loads a help content file from a specific culture
    /// </summary>
    /// <param name="webBasePath"></param>
    /// <param name="filePath"></param>
    /// <param name="culture"></param>
    /// <param name="helpContents"></param>
    /// <returns></returns>
    private static bool LoadHelpFileForCulture(string webBasePath, string filePath, string culture, out string helpContents)
    {
      bool filesFound = false;
      helpContents = String.Empty;

      // Can we recall the help that is stored within the cache? If so, we don't need to reload and translate it
      object cachedContent = SimpleCacheManager<string, string>.Instance.GetItem(webBasePath + m_cacheDelimiter + filePath + m_cacheDelimiter + culture);

      if (cachedContent == null)
      {
        // Read help from file. The final format should have any URL within attributes expressed
        // as relative to the 'Help' Web folder
        string fileName = Path.Combine(webBasePath, m_helpContentsFolder);
        fileName = Path.Combine(fileName, culture);
        fileName = Path.Combine(fileName, filePath);

        if (File.Exists(fileName))
        {
          // URLs are adjusted before caching, so cached text is already rewritten and is never
          // adjusted a second time.
          using (StreamReader reader = File.OpenText(fileName))
          {
            helpContents = reader.ReadToEnd();
            AdjustURLs(ref helpContents, culture);
            reader.Close();
          }

          filesFound = true;

          // Add the help file contents into the cache
          SimpleCacheManager<string, string>.Instance.AddItem(webBasePath + m_cacheDelimiter + filePath + m_cacheDelimiter + culture, helpContents);
        }
        else
          LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Warning, "Missing help content file", "Filename", filePath);
      }
      else
      {
        helpContents = (cachedContent as string);
        filesFound = true;
      }

      return (filesFound);
    }

    /// <summary>
    /// Iterates around <img> tags within the help contents replacing the URL with
    /// the correct culture path
    /// </summary>
    /// <param name="helpContents"></param>
    private static void AdjustURLs(ref string helpContents, string culture)
    {
      bool done = false;

      // The matches are rescanned after every single replacement, because each edit shifts the
      // indexes of later matches. The loop ends only when no src is left without the culture
      // folder, and a rewritten src always contains that folder.
      while (!done)
      {
        done = true;

        // Iterate all <img> tags within the references and adjust the URL correctly for the culture
        MatchCollection matches = Regex.Matches(helpContents, "<img (.*?)>", RegexOptions.IgnoreCase);

        foreach (Match match in matches)
        {
          Match submatch = Regex.Match(match.Value, "src=\"(.*?)\"", RegexOptions.IgnoreCase);

          if ((submatch.Success) && (!submatch.Value.ToLower().Contains(m_helpContentsFolder.ToLower() + '/' + culture.ToLower())))
          {
            // submatch.Value is src="x"; Substring(5) drops src=", and the length minus 6 also
            // drops the closing quote, leaving x. The site root page in the root node URL is then
            // replaced with Help/culture/x.
            string newLocation = m_rootNodeUrl.Replace(m_siteMapRootPage, m_helpContentsFolder + '/' + culture + '/' + submatch.Value.Substring(5).Substring(0, submatch.Value.Length - 6));
            string newHelpContents = helpContents.Substring(0, match.Index + submatch.Index);
            newHelpContents += "src=\"" + newLocation + '\"';
            newHelpContents += helpContents.Substring(match.Index + submatch.Index + submatch.Length);
            helpContents = newHelpContents;
            done = false;
            break;
          }
        }
      }
    }

    #endregion

    #region Private constants

    private const string m_helpContentsFolder = "Help";
    private const string m_cacheDelimiter = "_";
    private const string m_baseCulture = "en-US";
    private const string m_defaultContextHelpPage = "help.htm";

    #endregion

    /// <summary>
    /// Static class constructor
    /// </summary>
    static ContextHelpManager()
    {
      // The default help page is set before the try block, so it holds even when the HelpFile
      // setting is absent.
      m_contextHelpPage = m_defaultContextHelpPage;

      try
      {
        // Read the sitemap root page
        m_siteMapRootPage = Path.GetFileName(FormsAuthentication.DefaultUrl);

        // Read the sitemap root element URL
        m_rootNodeUrl = SiteMap.RootNode.Url;

        // Read configuration items from app config
        if (ConfigurationManager.AppSettings["HelpFile"] != null)
          m_contextHelpPage = ConfigurationManager.AppSettings["HelpFile"];
      }
      catch (Exception ex)
      {
        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
        throw;
      }
    }

    #region Private static configuration items

    private static readonly string m_siteMapRootPage = null;
    private static readonly string m_rootNodeUrl = null;
    private static readonly string m_contextHelpPage;

    #endregion
  }
}
