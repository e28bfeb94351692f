/*
 * Reads and writes whole files as byte arrays, opening each with the caller's FileMode and
 * disposing the stream on exit.
 */
using System.IO;

namespace CCRCustomReportSchedulerTask
{
    public static class FileTransfer
    {
        public static byte[] ReadFile(string file, FileMode fileMode)
        {            
            // FileShare.ReadWrite lets the file open even while other processes hold it open for
            // reading or writing.
            using (FileStream sourceFile = File.Open(file, fileMode, FileAccess.Read, FileShare.ReadWrite))
            {
                byte[] content;
                content = new byte[sourceFile.Length];
                sourceFile.Read(content, 0, content.Length);
                sourceFile.Close();
                return content;
            }
        }
        public static void WriteFile(byte[] content, string path, FileMode mode)
        {
            // FileShare.Read lets others read but not write while the content is written.
            using (FileStream fileStream = File.Open(path, mode, FileAccess.Write, FileShare.Read))
            {
                fileStream.Write(content, 0, content.Length);
                fileStream.Close();
            }
        }
    }
}
