using System;
using System.IO;
using System.Net;

namespace Galdevia.SBCC.Foundation
{
    /// <summary>
    /// Synchronous HTTP requests from the client application (the decoders' web proxy queries and the
    /// session end notification).
    /// </summary>
    public static class AJAXMethodCall
    {
        /// <summary>
        /// Time allowed for a request before it fails.
        /// </summary>
        public const int DEFAULT_TIMEOUT_MILLISECONDS = 30000;

        /// <summary>
        /// Performs an HTTP GET of url and returns the response body; a failed request throws.
        /// </summary>
        public static string PerformHTTPGet(string url)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "GET";
            request.Timeout = DEFAULT_TIMEOUT_MILLISECONDS;
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
