using System;

using Galdevia.SBCC.Foundation;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
  /// <summary>
  /// Decodes an area code, optionally followed by the exchange, into a region by reading a
  /// reverse-phone lookup page through the proxy. It keeps its own static cache, separate from
  /// NADPDecoder's.
  /// </summary>
  public class NADPEnhancedDecoder : ISpecialDecoder
  {
    /// <summary>
    /// NANP_SITE_TIMEOUT_MS Timeout when requesting information from Enhanced NANP site.
    /// </summary>
    private const int NANP_SITE_TIMEOUT_MS = 10000;  //// Don't use AJAXMethodCall.DEFAULT_TIMEOUT_MILLISECONDS because we don't want to wait if the site is slow or unresponsive; this number is random and subject to tunings, however.

    /// <summary>
    /// CACHE_FILENAME Used to save the local cache for NANP up-lookups
    /// </summary>
    private const string CACHE_FILENAME = "NADPEnhDecoderCache.xml";

    /// <summary>
    /// This is the query to the NANPA Enhanced site formatted with an NANP number to look up
    /// </summary>
    private static readonly string NANP_SITE_URL_QUERY = "?url=http://usreversephone.com/?num={0}" 
                                                       + "&timeoutMs=" + NANP_SITE_TIMEOUT_MS;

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
    static NADPEnhancedDecoder()
    {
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
    /// Decode returns the region pertaining to the NANP number or null of nothing is known.
    /// This decoder uses extrapolations visible to the Enhanced NANP site.
    /// </summary>
    /// <param name="areaCode">NANP area code, optionally followed by the exchange, to consult</param>
    /// <param name="useCache">whether the cache may be consulted and updated</param>
    /// <returns>geographic location specifier</returns>
    public string Decode(string areaCode, bool useCache)
    {
      string nadpAreaInfo = null;

      // Keys are the caller's full string, so "212" and "212555" are cached separately.
      if (CLIDecoder.DecodingCachingEnabled && useCache && m_decodeCache.ContainsKey(areaCode))
      {
        nadpAreaInfo = m_decodeCache[areaCode];
      }
      else
      {
        string nanpQueryNumber;

        // With six or more digits the query becomes "212-555" from "212555", and everything after
        // the first three digits follows the dash. With four or five digits only the area code is
        // sent.
        if (areaCode.Length >= 6)
        {
          nanpQueryNumber = areaCode.Substring(0, 3) + "-" + areaCode.Substring(3);
        }
        else if (areaCode.Length >= 3)
        {
          nanpQueryNumber = areaCode.Substring(0, 3);
        }
        else
        {
          // Inputs shorter than three characters return null without a request or a cache entry.
          return null;
        }

        string queryUrl;
        if (!string.IsNullOrEmpty(CLIDecoder.WebProxyURL))
        {
          // The query number fills the {0} placeholder inside the proxied url.
          queryUrl = CLIDecoder.WebProxyURL + string.Format(NANP_SITE_URL_QUERY, nanpQueryNumber);
        }
        else
        {
          queryUrl = "http://localhost/CallMappingApplication.Web/WebProxy.aspx" + string.Format(NANP_SITE_URL_QUERY, nanpQueryNumber);
        }

        string result = AJAXMethodCall.PerformHTTPGet(queryUrl);
        if (!result.StartsWith("WEBPROXY_FAILURE: "))
        {
          // "is in or around" must be tried first. "is in" is a prefix of it and would match the
          // same text.
          int offset = result.IndexOf("is in or around");
          if (-1 != offset)
          {
            string region = result.Substring(offset + "is in or around".Length);
            offset = region.IndexOf("<b>");
            if (-1 != offset)
            {
              region = region.Substring(offset + "<b>".Length);
              offset = region.IndexOf("</b>");
              if (-1 != offset)
              {
                // This form is taken as-is between the bold tags, without trimming.
                nadpAreaInfo = region.Substring(0, offset);
              }
            }
          }
          else
          {
            offset = result.IndexOf("is in");
            if (-1 != offset)
            {
              string region = result.Substring(offset + "is in".Length);
              offset = region.IndexOf("<b>");
              if (-1 != offset)
              {
                region = region.Substring(offset + "<b>".Length);
                offset = region.IndexOf("</b>");
                if (-1 != offset)
                {
                  region = region.Substring(0, offset);   //// this is the thing we hav been looking for: the region in which the number resides
                  //// normalize result any whitespace out or anything in parentheses.
                  offset = region.IndexOf("(");
                  // In the "is in" form anything from a parenthesis onward is dropped.
                  // "Dallas, TX (x)" gives "Dallas, TX"; without "(" the whole region is used,
                  // trimmed.
                  if (-1 != offset)
                  {
                    nadpAreaInfo = region.Substring(0, offset);
                    nadpAreaInfo = nadpAreaInfo.Trim();
                  }
                  else
                  {
                    nadpAreaInfo = region.Trim();
                  }
                }
              }
            }
          }

          if (CLIDecoder.DecodingCachingEnabled)
          {
            // A null result is cached as well, so it is not queried again while cached.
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
      // The cache is saved only when this session added entries.
      if (CLIDecoder.DecodingCachingEnabled && m_decodeCacheUpdated)  //// only write to local storage if there are updates to store.
      {
        IsolatedStoragePersister storage = new IsolatedStoragePersister("CCRCallMappingApplication_");
        storage.SaveXML(CACHE_FILENAME, typeof(SerializableDictionary<string, string>), m_decodeCache);
      }
    }
  }
}
