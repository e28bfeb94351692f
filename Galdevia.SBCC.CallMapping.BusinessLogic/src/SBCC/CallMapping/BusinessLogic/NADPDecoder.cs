using System;

using Galdevia.SBCC.Foundation;

using System.Windows.Browser;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
  /// <summary>
  /// <c>NADPDecoder</c> decodes NANP area codes into geographic location specifiers with help from a
  /// web site.
  /// </summary>
  public class NADPDecoder : ISpecialDecoder
  {
    /// <summary>
    /// NANP_SITE_TIMEOUT_MS Timeout when requesting information from site.
    /// </summary>
    private const int NANP_SITE_TIMEOUT_MS = 10000;

    /// <summary>
    /// CACHE_FILENAME Used to save the local cache for NANP up-lookups
    /// </summary>
    private const string CACHE_FILENAME = "NADPDecoderCache.xml";

    /// <summary>
    /// This is the query to the NANP site, followed by a timeout in milliseconds.
    /// </summary>
    private static readonly string NANP_SITE_URL_QUERY = "?url=http://www.nanpa.com/nas/public/npa_city_query_step2.do?method=displayData" +
                                                         "&timeoutMs=" + NANP_SITE_TIMEOUT_MS;
    /// <summary>
    /// This caches the decoding of NANP NPA information so we don't have the perform the network I/O when we already have the information.
    /// </summary>
    static readonly SerializableDictionary<string, string> m_decodeCache = new SerializableDictionary<string, string>();
    /// <summary>
    /// This flag remembers whether we updated the cache; of so, when the object is saved to the local cache, we'll store it back to LSS.
    /// </summary>
    private static bool m_decodeCacheUpdated = false;

    /// <summary>
    /// Static constructor to create the cache and load it off disk if possible.
    /// </summary>
    static NADPDecoder()
    {
      // The cache is static, so every decoder instance shares one copy, loaded once per session. A
      // missing or unreadable cache file yields an empty cache instead of failing type
      // initialisation.
      try
      {
        IsolatedStoragePersister storage = new IsolatedStoragePersister("CCRCallMappingApplication_");
        m_decodeCache = storage.LoadXML(CACHE_FILENAME, typeof(SerializableDictionary<string, string>)) as SerializableDictionary<string, string>;
        if (null == m_decodeCache)
        {
          m_decodeCache = new SerializableDictionary<string, string>();
        }
      }
      catch (Exception)
      {
        m_decodeCache = new SerializableDictionary<string, string>();
      }
    }

    /// <summary>
    /// Decode returns the city, state pertaining to the NANP area code or null of nothing is known.
    /// </summary>
    /// <param name="areaCode">NANP area code to consult</param>
    /// <param name="useCache">whether the cache may be consulted and updated</param>
    /// <returns>geographic location specifier</returns>
    public string Decode(string areaCode, bool useCache)
    {
      string nadpAreaInfo = null;

      // The cache is read only when caching is globally enabled and the caller allows it.
      // Otherwise the site is always queried.
      if (CLIDecoder.DecodingCachingEnabled && useCache && m_decodeCache.ContainsKey(areaCode))
      {
        nadpAreaInfo = m_decodeCache[areaCode];
      }
      else
      {
        // Only the NPA id field is filled, so the site searches by area code alone.
        string postData = "cityToNpaModel.city=&cityToNpaModel.stateAbbr=&cityToNpaModel.nasNpaId=" + areaCode;
        string queryUrl;
        if (!string.IsNullOrEmpty(CLIDecoder.WebProxyURL))
        {
          // The proxy receives the target url, its timeout and the URL-encoded form data as query
          // parameters.
          queryUrl = CLIDecoder.WebProxyURL + NANP_SITE_URL_QUERY + "&postdata=" + HttpUtility.UrlEncode(postData);
        }
        else
        {
          queryUrl = "http://localhost/CallMappingApplication.Web/WebProxy.aspx" + NANP_SITE_URL_QUERY + "&postdata=" + HttpUtility.UrlEncode(postData);
        }

        string serverResponse = AJAXMethodCall.PerformHTTPGet(queryUrl);
        // The proxy marks failures with this prefix. Then nothing is cached and null is returned.
        if (!serverResponse.StartsWith("WEBPROXY_FAILURE: "))
        {
          //// the city is in the first column and the state in the third column of the result row.
          string remaining = serverResponse;
          // Column 0 is located by its width marker and later columns by any "<td". After skipping
          // to the end of each opening tag, cells 0 and 2 are read. For example, cells
          // "Springfield", "x", "IL" give "Springfield, IL". If any cell is missing the result is
          // null, even when the city was already read.
          int offset = serverResponse.IndexOf("<td width=\"35%\">");
          for (int column = 0; column <= 2; column++)
          {
            if (-1 == offset)
            {
              nadpAreaInfo = null;
              break;
            }
            remaining = remaining.Substring(offset);
            offset = remaining.IndexOf(">");
            if (-1 == offset)
            {
              nadpAreaInfo = null;
              break;
            }
            remaining = remaining.Substring(offset + ">".Length);
            if (0 == column || 2 == column)
            {
              offset = remaining.IndexOf("</td>");
              if (-1 == offset)
              {
                nadpAreaInfo = null;
                break;
              }
              string cell = remaining.Substring(0, offset).Trim();
              nadpAreaInfo = (0 == column) ? cell : nadpAreaInfo + ", " + cell;
            }
            offset = remaining.IndexOf("<td");
          }

          if (CLIDecoder.DecodingCachingEnabled)
          {
            // A null parse result is cached too. Later lookups of that code then return null from
            // the cache without a request.
            if (useCache && !m_decodeCache.ContainsKey(areaCode)) //// only write to the cache if it doesn't already have that information.
            {
              m_decodeCache.Add(areaCode, nadpAreaInfo);
              m_decodeCacheUpdated = true;
            }
          }
        }
      }

      return nadpAreaInfo;
    }

    /// <summary>
    /// SaveCache causes the cache to be saved to local storage ready for the next session to load.
    /// </summary>
    public void SaveCache()
    {
      // The cache is written back only if this session added entries.
      if (CLIDecoder.DecodingCachingEnabled && m_decodeCacheUpdated)  //// only write to local storage if there are updates to store.
      {
        IsolatedStoragePersister storage = new IsolatedStoragePersister("CCRCallMappingApplication_");
        storage.SaveXML(CACHE_FILENAME, typeof(SerializableDictionary<string, string>), m_decodeCache);
      }
    }
  }
}
