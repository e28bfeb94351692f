/*
 * Relays a GET or form-encoded POST described in the query string to one of a fixed set of http or
 * https hosts, and returns the remote body as plain text. Page_Load is wired in OnPreInit. It
 * checks the url parameter, builds the WebRequest, reads and UTF-8 decodes the response, and ends
 * the response itself. An invalid url or any error is reported through SendFailureResponse as a
 * text body starting with WEBPROXY_FAILURE, so callers tell failures apart by that prefix.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.IO;
using System.Text;
using System.Net;
using System.Threading;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class WebProxy : System.Web.UI.Page
    {
        /// <summary>
        /// Bytes read per call from the remote stream; a character may span two reads, which the
        /// stateful decoder below handles.
        /// </summary>
        private const int READ_BUFFER_SIZE = 8192;

        // The look-up services the call map's decoders and geocoders reach through this page; no other host is fetched.
        private static readonly string[] m_allowedHosts = { "www.bsnl.co.in", "www.nanpa.com", "usreversephone.com", "api.geonames.org", "where.yahooapis.com" };

        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Subscribes Page_Load to the Load event so the proxy logic runs when the page reaches
            // its Load stage.
            this.Load += new EventHandler(Page_Load); 
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                string url = Request.QueryString["url"];
                string postdata = Request.QueryString["postdata"];
                string timeout = Request.QueryString["timeoutMs"];

                Uri target;

                // All four checks must pass. A relative or malformed url, a scheme such as ftp, or
                // a host not listed exactly as written leads to the "Invalid Parameters" failure.
                if (!String.IsNullOrEmpty(url) &&
                    Uri.TryCreate(url, UriKind.Absolute, out target) &&
                    (target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps) &&
                    m_allowedHosts.Contains(target.Host))
                {
                    WebRequest wr = WebRequest.Create(target);

                    wr.Proxy = WebProxyConfiguration.SystemProxy;

                    if (!String.IsNullOrEmpty(postdata))
                    {
                        wr.Method = "POST";
                        wr.ContentType = "application/x-www-form-urlencoded";

                        // ContentLength is the UTF-8 byte count, not the string length: "q=é" is 3
                        // chars but 4 bytes. It is set before GetRequestStream because the header
                        // cannot change once the body is being written.
                        wr.ContentLength = Encoding.UTF8.GetByteCount(postdata);

                        var stream = wr.GetRequestStream();

                        byte[] bytePostData = Encoding.UTF8.GetBytes(postdata);

                        stream.Write(bytePostData, 0, bytePostData.Length);

                        stream.Close();
                    }
                    else
                    {
                        wr.Method = "GET";
                    }

                    if (timeout != null)
                    {
                        // The value is in milliseconds. A non-numeric or empty value makes
                        // int.Parse throw, and the catch below sends its message as a failure.
                        // Without the parameter, the request keeps its default timeout.
                        wr.Timeout = int.Parse(timeout);
                    }

                    WebResponse re = wr.GetResponse();

                    if (re != null)
                    {
                        using (re)
                        {
                            using (var sr = re.GetResponseStream())
                            {
                                if (sr != null)
                                {
                                    int count;
                                    byte[] data = new byte[READ_BUFFER_SIZE];
                                    StringBuilder r = new StringBuilder();
                                    // One Decoder is kept across reads so a multi-byte character
                                    // split at the buffer edge is completed by the next read. For
                                    // example, two of its three bytes may end one 8192-byte read.
                                    Decoder decoder = Encoding.UTF8.GetDecoder();

                                    do
                                    {
                                        count = sr.Read(data, 0, data.Length);

                                        if (0 != count)
                                        {
                                            char[] part = new char[decoder.GetCharCount(data, 0, count)];
                                            int charCount = decoder.GetChars(data, 0, count, part, 0);

                                            r.Append(part, 0, charCount);
                                        }
                                    } while (count > 0);

                                    sr.Close();

                                    // Clear drops any buffered page output so the body holds only
                                    // the remote text. End then stops the request by throwing
                                    // ThreadAbortException, which the catch below does not turn
                                    // into a failure message.
                                    Response.Clear();
                                    Response.ContentType = "text/plain";
                                    Response.AddHeader("X-Content-Type-Options", "nosniff");
                                    Response.Write(r.ToString());
                                    Response.Flush();
                                    Response.End();
                                }
                            }

                            re.Close();
                        }
                    }
                }
                else
                {
                    this.SendFailureResponse("Invalid Parameters");
                }
            }
            catch (Exception ex)
            {
                // A WebException that carries an HTTP response gives a message like "ProtocolError
                // - 404, Not Found". One without a response, such as a timeout, gives only the
                // status name, for example "Timeout".
                if (ex is WebException)
                {
                    WebException webEx = ex as WebException;
                    HttpWebResponse webResp = webEx.Response as HttpWebResponse;
                    if (webResp != null)
                    {
                        this.SendFailureResponse(webEx.Status.ToString() + " - " + ((int)webResp.StatusCode) + ", " + webResp.StatusDescription);
                    }
                    else
                    {
                        this.SendFailureResponse(webEx.Status.ToString());
                    }
                }
                else if (!(ex is ThreadAbortException))
                {
                    this.SendFailureResponse(ex.Message);
                }
            }
        }

        /// <summary>
        /// Makes "WEBPROXY_FAILURE: " plus the reason the whole plain-text body and ends the
        /// response. The ThreadAbortException from End is expected and left alone; any other error
        /// is rethrown to the caller.
        /// </summary>
        private void SendFailureResponse(string reason)
        {
            try
            {
                Response.Clear();
                Response.ContentType = "text/plain";
                Response.AddHeader("X-Content-Type-Options", "nosniff");
                Response.Write("WEBPROXY_FAILURE: ");
                Response.Write(reason);
                Response.Flush();
                Response.End();
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    throw;
                }
            }
        }
    }
}
