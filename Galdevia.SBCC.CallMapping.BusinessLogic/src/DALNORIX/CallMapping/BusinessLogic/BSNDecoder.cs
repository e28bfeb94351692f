/*
 * Resolves a telephone area code to a locality string by posting a search through a web proxy to
 * an external directory page and pulling cells out of the returned HTML table. Results are kept in
 * a static dictionary shared by every instance, which is loaded once from isolated storage when
 * the class is first used. Decode adds new entries and sets a dirty flag. SaveCache writes the
 * dictionary back only when that flag is set and caching is enabled, so callers must call
 * SaveCache for new lookups to persist.
 */
using System;
using Galdevia.SBCC.Foundation;
using System.Windows.Browser;

namespace Galdevia.SBCC.CallMapping.BusinessLogic
{
    public class BSNDecoder : ISpecialDecoder
    {
        #region Constants
        /// <summary>
        /// Passed to the proxy as its request timeout, so 10000 ms puts "&amp;timeoutMs=10000" in
        /// the query.
        /// </summary>
        private const int BSN_SITE_TIMEOUT_MS = 10000;
        #endregion
        #region Data Members
        /// <summary>
        /// Built once in the static constructor as a query suffix naming the page the proxy should
        /// post to and how long it should wait; Decode appends the postdata parameter to it.
        /// </summary>
        private static readonly string BSN_SITE_URL_QUERY;
        private const string CACHE_FILENAME = "BSNDecoderCache.xml";
        /// <summary>
        /// Replaced in the static constructor by the loaded dictionary, or by a fresh empty one
        /// when loading returns null or throws, so it is never null afterwards.
        /// </summary>
        private static readonly SerializableDictionary<string, string> m_decodeCache = new SerializableDictionary<string, string>();
        /// <summary>
        /// Becomes true once Decode adds an entry, and SaveCache uses it to skip writing when
        /// nothing changed; it is not cleared after a save.
        /// </summary>
        private static bool m_decodeCacheUpdated = false;
        #endregion

        #region Constructors
        static BSNDecoder()
        {
            BSN_SITE_URL_QUERY = "?url=http://www.bsnl.co.in/stdsearch.php&timeoutMs=" + BSN_SITE_TIMEOUT_MS.ToString();                        
            try
            {
                // SaveCache uses the same key prefix and file name, so this reads back what an
                // earlier session saved.
                IsolatedStoragePersister isolatedStoragePersister = new IsolatedStoragePersister("CCRCallMappingApplication_");
                m_decodeCache = isolatedStoragePersister.LoadXML(CACHE_FILENAME, typeof(SerializableDictionary<string, string>)) as SerializableDictionary<string, string>;
                if (m_decodeCache == null)
                {
                    m_decodeCache = new SerializableDictionary<string, string>();
                }
            }
            catch (Exception)
            {
                m_decodeCache = new SerializableDictionary<string, string>();
            }
        }
        #endregion

        #region ISpecialDecoder Members

        public string Decode(string areaCode, bool useCache) 
        {
            string resultLocality = null;
            // A cache hit needs global caching on, the caller's useCache and an existing key; a
            // key stored with a null value returns null without a request.
            if (CLIDecoder.DecodingCachingEnabled &&
                useCache &&
                m_decodeCache.ContainsKey(areaCode))
            {
                resultLocality = (string)m_decodeCache[areaCode];
            }
            else
            {
                // The area code goes into the form body as is, and the whole body is URL-encoded
                // once so it travels as a single postdata value; area code 20 gives a body holding
                // searchkey=20.
                string decodeCurencyPairsPostData = "choice=citycode&searchkey=" + areaCode + "&match=Starting+With&submit=Search&flag=y";
                string url;
                // Uses the configured proxy when one is set, otherwise a proxy page on the local
                // host.
                if (!string.IsNullOrEmpty(CLIDecoder.WebProxyURL))
                {
                    url = CLIDecoder.WebProxyURL + BSN_SITE_URL_QUERY + "&postdata=" + HttpUtility.UrlEncode(decodeCurencyPairsPostData);
                }
                else
                {
                    url = "http://localhost/CallMappingApplication.Web/WebProxy.aspx" + BSN_SITE_URL_QUERY + "&postdata=" + HttpUtility.UrlEncode(decodeCurencyPairsPostData);
                }
                string result = AJAXMethodCall.PerformHTTPGet(url);
                // A response starting with the proxy's failure marker leaves the result null and
                // adds nothing to the cache.
                if (!result.StartsWith("WEBPROXY_FAILURE: "))
                {
                    //
                    // First discard all of the data before the "<table width=75%"
                    // Then step through the cells that follow, one "<td" at a time
                    // The fifth cell holds the City/Town value, e.g. New Delhi Local, from which we trim " Local"
                    // The sixth cell holds the STD Exchange for this city, e.g. INDETH, which is appended after a comma
                    //

                    string remaining = result;
                    int index = result.IndexOf("<table width=75%");
                    // Pass 0 starts at the table tag, and each later pass starts at the next "<td"
                    // found after the previous pass's tag, so passes 4 and 5 read the fourth and
                    // fifth "<td" after the table. Any missing marker sets the result to null and
                    // stops the loop, even if pass 4 already filled it.
                    for (int cell = 0; cell <= 5; cell++)
                    {
                        if (-1 == index)
                        {
                            resultLocality = null;
                            break;
                        }
                        remaining = remaining.Substring(index);
                        const string tagEnd = ">";
                        index = remaining.IndexOf(tagEnd);
                        if (-1 == index)
                        {
                            resultLocality = null;
                            break;
                        }
                        remaining = remaining.Substring(index + tagEnd.Length);
                        const string tagDataEnd = "</td>";
                        if (-1 == remaining.IndexOf(tagDataEnd))
                        {
                            resultLocality = null;
                            break;
                        }
                        // The cell text is taken after the next '>' that follows the cell's
                        // opening tag, so it begins after the first tag nested inside the cell.
                        index = remaining.IndexOf(tagEnd);
                        if (-1 == index)
                        {
                            resultLocality = null;
                            break;
                        }
                        string cellData = remaining.Substring(index + tagEnd.Length);
                        if (4 == cell)
                        {
                            int tagDataEndIndex = cellData.IndexOf(tagDataEnd);
                            if (-1 == tagDataEndIndex)
                            {
                                resultLocality = null;
                                break;
                            }
                            resultLocality = cellData.Substring(0, tagDataEndIndex);
                            const string localSuffix = " LOCAL";
                            // Matching on an upper-cased copy finds " Local" in any letter case,
                            // and the index found there cuts it from the original text, so "Pune
                            // Local" gives "Pune".
                            int localIndex = resultLocality.ToUpper().IndexOf(localSuffix);
                            if (-1 != localIndex)
                            {
                                resultLocality = resultLocality.Substring(0, localIndex) + resultLocality.Substring(localIndex + localSuffix.Length);
                            }
                        }
                        else if (5 == cell)
                        {
                            int tagDataEndIndex = cellData.IndexOf(tagDataEnd);
                            if (-1 != tagDataEndIndex)
                            {
                                // Joins the exchange to the locality, so "Pune" and "ABC" give
                                // "Pune, ABC".
                                resultLocality = resultLocality + ", " + cellData.Substring(0, tagDataEndIndex);
                            }
                            else
                            {
                                resultLocality = null;
                                break;
                            }
                        }
                        index = remaining.IndexOf("<td");
                    }

                    // A response that reached the parser is cached even when it produced null, so
                    // later cached lookups of that code return null without a request; an existing
                    // key is never overwritten, and results fetched with useCache false are not
                    // stored.
                    if (CLIDecoder.DecodingCachingEnabled)
                    {
                        if (useCache &&
                            !m_decodeCache.ContainsKey(areaCode))
                        {
                            m_decodeCache.Add(areaCode, resultLocality);
                            m_decodeCacheUpdated = true;
                        }
                    }
                }
            }
            return resultLocality;
        }

        /// <summary>
        /// Call after lookups to persist new entries; it does nothing when caching is off or
        /// nothing was added, and exceptions from saving are not caught here.
        /// </summary>
        public void SaveCache()
        {
            if (CLIDecoder.DecodingCachingEnabled &&
                m_decodeCacheUpdated)
            {
                IsolatedStoragePersister isolatedStoragePersister = new IsolatedStoragePersister("CCRCallMappingApplication_");
                isolatedStoragePersister.SaveXML(CACHE_FILENAME, typeof(SerializableDictionary<string, string>), m_decodeCache);
            }
        }
        #endregion
    }
}
