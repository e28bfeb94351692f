/*
 * Sends a server file to the browser as an attachment, found either by a path inside the custom
 * reports folder or by a one-time key handed out by RegisterFileForDownload. Keys live in a static
 * dictionary shared by all requests and guarded by one lock object. Page_Load, wired up in
 * OnPreInit, resolves the path, DownloadFile writes the headers and streams the file, and the
 * response is then ended.
 */
using System;
using System.Web;
using System.Web.UI;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using System.Collections.Generic;
using System.Threading;
using System.IO;
using System.Diagnostics;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class ExportToFile : Page
    {
        /// <summary>
        /// Maps a GUID key to a physical file path; being static, it lasts for the life of the
        /// application domain, and an entry is removed only when its key is looked up.
        /// </summary>
        private static readonly Dictionary<string, string> m_registeredFiles = new Dictionary<string, string>();
        /// <summary>
        /// Every access to m_registeredFiles locks this object, because requests run on different
        /// threads.
        /// </summary>
        private static readonly object m_syncRegisteredFiles = new object();

        #region Page events
        protected override void OnPreInit(EventArgs e)
        {
            base.OnPreInit(e);

            // Wire up event(s) to specific handler(s)
            Load += new EventHandler(Page_Load);
        }

        /// <summary>
        /// When both filepath and filekey are present, filepath wins; contentType and filename come
        /// from the query string in either branch.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                if (Request.QueryString["filepath"] != null)
                {
                    // MapPath turns the virtual path into a physical one and GetFullPath
                    // normalizes it, so the folder check compares full physical paths.
                    String filepath = Path.GetFullPath(Server.MapPath(Request.QueryString["filepath"]));
                    
                    // Only a file inside the custom reports folder, where the pages that link here keep
                    // the reports they export, is sent.
                    if (filepath.StartsWith(Server.MapPath(CustomReports.CustomReportsFolderName), StringComparison.OrdinalIgnoreCase) && File.Exists(filepath))
                    {
                        string contentType = Request.QueryString["contentType"];
                        string filename = Request.QueryString["filename"];
                        DownloadFile(filepath, filename, contentType);
                        LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ExportToFile succeeded", "Filename", Request.QueryString["filename"]);
                        // Response.End stops the request by throwing ThreadAbortException, which
                        // the catch below lets pass without logging it as an error.
                        Response.End();
                    }
                    else
                    {
                        WebController.ReportError("Invalid file path was provided to download by path");
                    }
                }
                else if (Request.QueryString["filekey"] != null)
                {
                    string filekey = Request.QueryString["filekey"];
                    lock (m_syncRegisteredFiles)
                    {
                        if (m_registeredFiles.ContainsKey(filekey))
                        {
                            string filepath = m_registeredFiles[Request.QueryString["filekey"]];
                            // The key is removed before the file is checked, so it is spent even
                            // when the file is missing, and a second request with it gets the
                            // invalid-key error.
                            m_registeredFiles.Remove(filekey);
                            if (File.Exists(filepath))
                            {
                                string contentType = Request.QueryString["contentType"];
                                string filename = Request.QueryString["filename"];

                                DownloadFile(filepath, filename, contentType);
                                LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "ExportToFile succeeded", "Filename", Request.QueryString["filename"]);
                                Response.End();
                            }
                            else
                            {
                                WebController.ReportError("Invalid file path was provided to download by key");
                            }
                        }
                        else
                        {
                            WebController.ReportError("Invalid file key was provided to export");
                        }
                    }
                }
                else
                {
                    WebController.ReportError("No file content was provided to export");
                }
            }
            catch (Exception ex)
            {
                if (!(ex is ThreadAbortException))
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    WebController.ReportError(ex);
                }
            }
        }
        #endregion

        #region public methods
        public static string RegisterFileForDownload(string filePath)
        {
            // A new GUID gives a key that is hard to guess and in practice unique, so Add does not
            // meet a duplicate.
            string resourceKey = Guid.NewGuid().ToString();
            lock (m_syncRegisteredFiles)
            {
                m_registeredFiles.Add(resourceKey, filePath);
            }
            return resourceKey;
        }
        #endregion

        #region private methods
        private void DownloadFile(String filePath, string filename, string contentType)
        {
            //for cache clear
            Response.ClearContent();

            if (filename != null)
            {
                // Without a filename the body is still marked as an attachment, and the browser
                // chooses the name.
                Response.AddHeader("content-disposition", "attachment; filename=\"" + filename + "\"");
            }
            else
            {
                Response.AddHeader("content-disposition", "attachment;");
            }

            // An empty charset keeps a charset off the Content-Type header; when contentType is
            // null the page's default type is left in place.
            Response.Charset = string.Empty;
            if (contentType != null)
            {
                Response.ContentType = contentType;
            }

            // These directives, with expiry times set one minute in the past, tell browsers and
            // proxies not to store or reuse the file.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Cache.SetNoStore();
            Response.Cache.SetExpires(System.DateTime.UtcNow.AddMinutes(-1));
            Response.Cache.SetRevalidation(HttpCacheRevalidation.AllCaches);
            Response.Cache.AppendCacheExtension("proxy-revalidate, max-age=0");

            Response.AddHeader("Pragma", "no-cache"); // Makes it working for HTTP/1.0
            Response.Expires = -1;
            Response.CacheControl = "no-cache";
            Response.Cache.SetMaxAge(new TimeSpan(0));
            Response.Cache.SetProxyMaxAge(new TimeSpan(0));
            Response.ExpiresAbsolute = System.DateTime.UtcNow.AddMinutes(-1);
            
            // The length comes from the file size on disk; TransmitFile sends the file without
            // buffering it in memory, and Flush pushes it out before the caller ends the response.
            Response.AddHeader("Content-Length", new System.IO.FileInfo(filePath).Length.ToString());
            Response.TransmitFile(filePath);
            Response.Flush();
        }
        #endregion
    }
}
