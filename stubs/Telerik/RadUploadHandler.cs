// Stand-in for Telerik's RadUploadHandler (the server side of the Silverlight RadUpload control): an HTTP
// handler that stores a file sent in one or more chunks. Request form fields of this stand-in:
//   TargetFolder (folder relative to the handler's URL), TargetPhysicalFolder (absolute folder, optional),
//   FileName, Position (byte offset of the chunk; 0 = a new file), Final ("1" on the last chunk),
//   the chunk itself as the first posted file, or as the form field Data (Base64).
// The answer is JSON: {"Success":true,"FileName":...} plus GetAssociatedData's entries on the final chunk,
// or {"Success":false,"Message":...} when the handler throws.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.Script.Serialization;

namespace Telerik.Windows
{
    public class RadUploadHandler : IHttpHandler
    {
        private HttpContext m_context;
        private string m_filePath;

        public bool IsReusable
        {
            get { return false; }
        }

        public bool OverwriteExistingFiles { get; set; }

        public HttpContext Context
        {
            get { return m_context; }
        }

        public HttpRequest Request
        {
            get { return m_context.Request; }
        }

        public HttpResponse Response
        {
            get { return m_context.Response; }
        }

        public string TargetFolder
        {
            get { return Request.Form["TargetFolder"] ?? string.Empty; }
        }

        public string TargetPhysicalFolder
        {
            get { return Request.Form["TargetPhysicalFolder"] ?? string.Empty; }
        }

        public void ProcessRequest(HttpContext context)
        {
            m_context = context;
            Dictionary<string, object> result = new Dictionary<string, object>();
            try
            {
                ProcessStream();
                result["Success"] = true;
                result["FileName"] = Path.GetFileName(m_filePath);
                if (IsFinalUploadRequest())
                {
                    foreach (KeyValuePair<string, object> item in GetAssociatedData())
                    {
                        result[item.Key] = item.Value;
                    }
                }
            }
            catch (Exception ex)
            {
                result.Clear();
                result["Success"] = false;
                result["Message"] = ex.Message;
            }
            context.Response.ContentType = "application/json";
            context.Response.Write(new JavaScriptSerializer().Serialize(result));
        }

        /// <summary>The first chunk of a file.</summary>
        public bool IsNewFileRequest()
        {
            return ChunkPosition() == 0;
        }

        /// <summary>The last chunk of a file.</summary>
        public bool IsFinalUploadRequest()
        {
            return Request.Form["Final"] == "1";
        }

        /// <summary>The physical path the file of the request is written to.</summary>
        public virtual string GetFilePath(string fileName)
        {
            string folder = !string.IsNullOrEmpty(TargetPhysicalFolder)
                ? TargetPhysicalFolder
                : Path.Combine(Path.GetDirectoryName(Context.Server.MapPath(Request.Path)), TargetFolder);
            return Path.Combine(folder, Path.GetFileName(fileName));
        }

        /// <summary>Data returned to the client with the final chunk.</summary>
        public virtual Dictionary<string, object> GetAssociatedData()
        {
            return new Dictionary<string, object>();
        }

        /// <summary>Writes the chunk of the request at its position in the file.</summary>
        public virtual void ProcessStream()
        {
            string fileName = Request.Form["FileName"];
            if (string.IsNullOrEmpty(fileName))
            {
                throw new InvalidOperationException("No file name in the upload request");
            }
            m_filePath = GetFilePath(fileName);
            long position = ChunkPosition();
            if (position == 0 && File.Exists(m_filePath) && !OverwriteExistingFiles)
            {
                throw new IOException("The file exists already: " + Path.GetFileName(m_filePath));
            }
            byte[] data = ReadChunk();
            using (FileStream file = new FileStream(m_filePath, position == 0 ? FileMode.Create : FileMode.OpenOrCreate, FileAccess.Write))
            {
                file.Seek(position, SeekOrigin.Begin);
                file.Write(data, 0, data.Length);
            }
        }

        private long ChunkPosition()
        {
            string position = Request.Form["Position"];
            return string.IsNullOrEmpty(position) ? 0 : long.Parse(position);
        }

        private byte[] ReadChunk()
        {
            if (Request.Files.Count > 0)
            {
                using (MemoryStream buffer = new MemoryStream())
                {
                    Request.Files[0].InputStream.CopyTo(buffer);
                    return buffer.ToArray();
                }
            }
            string data = Request.Form["Data"];
            return string.IsNullOrEmpty(data) ? new byte[0] : Convert.FromBase64String(data);
        }
    }
}
