/*
 * Reads and writes named NTFS alternate data streams of a file as UTF-8 text. It opens the path
 * file:stream with kernel32 CreateFile and does one synchronous ReadFile or WriteFile. Read sizes
 * its buffer from GetFileSize and throws StreamNotFoundException when the stream can't be opened,
 * while Write replaces the stream's whole content. Each call opens and closes its own handle, so
 * calls share no state. StreamNotFoundException keeps the stream name and builds the message
 * callers see.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.Win32.SafeHandles;
using System.ComponentModel;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public static class NTFSFile
    {
        // constants as defined at the Windows API documentation
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint GENERIC_READ = 0x80000000;
        /// <summary>
        /// While Read holds its handle, others may read the stream but not write it. Write's handle
        /// lets others write but not read.
        /// </summary>
        private const uint FILE_SHARE_READ = 0x00000001;
        private const uint FILE_SHARE_WRITE = 0x00000002;
        /// <summary>
        /// CREATE_ALWAYS makes Write truncate an existing stream, so shorter new text leaves no
        /// tail of the old text. OPEN_EXISTING makes Read fail rather than create an empty stream.
        /// </summary>
        private const uint CREATE_ALWAYS = 2;
        private const uint OPEN_EXISTING = 3;

        [DllImport("kernel32", SetLastError = true)]
        static extern uint GetFileSize(SafeHandle hFile, IntPtr lpFileSizeHigh);

        [DllImport("kernel32", SetLastError = true)]
        static extern bool ReadFile(SafeFileHandle hFile, [Out] Byte[] lpBuffer,
           uint nNumberOfBytesToRead, out uint lpNumberOfBytesRead,
           IntPtr lpOverlapped);

        [DllImport("kernel32", SetLastError = true)]
        static extern SafeFileHandle CreateFile(
             String lpFileName, uint dwDesiredAccess,
             uint dwShareMode, IntPtr SecurityAttributes,
             uint dwCreationDisposition, uint dwFlagsAndAttributes,
             IntPtr hTemplateFile);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool WriteFile(SafeFileHandle hFile,
           byte[] lpBuffer, uint nNumberOfBytesToWrite,
           out uint lpNumberOfBytesWritten,
           [In] ref NativeOverlapped lpOverlapped);

        public static string Read(string file, string stream)
        {
            // The colon joins host file and stream name, e.g. report.pdf and IPOCCR_ReportTitle
            // open report.pdf:IPOCCR_ReportTitle.
            SafeFileHandle handle = CreateFile(file + ":" + stream,
                 GENERIC_READ, FILE_SHARE_READ, IntPtr.Zero,
                 OPEN_EXISTING, 0, IntPtr.Zero);
            if (!handle.IsInvalid)
            {
                // With no high-word pointer, only the low 32 bits of the size come back. An empty
                // stream gives a zero-length buffer and an empty string.
                uint size = GetFileSize(handle, IntPtr.Zero);
                byte[] buffer = new byte[size];
                uint bytesRead;
                bool success = ReadFile(handle, buffer, size, out bytesRead, IntPtr.Zero);
                // The handle is closed before the result is checked, so it is released on both the
                // success and the failure path.
                handle.Close();
                if (!success)
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                else
                    return Encoding.UTF8.GetString(buffer);
            }
            else
            {
                // Every open failure ends here, whether the host file or only the stream is
                // missing, and the Win32 error code is not passed on.
                throw new StreamNotFoundException(file, stream);
            }
        }

        public static void Write(string data, string file, string stream)
        {
            byte[] buffer = Encoding.UTF8.GetBytes(data);
            SafeFileHandle handle = CreateFile(file + ":" + stream,
                 GENERIC_WRITE, FILE_SHARE_WRITE, IntPtr.Zero,
                 CREATE_ALWAYS, 0, IntPtr.Zero);
            if (!handle.IsInvalid)
            {
                // A zeroed overlapped structure gives offset 0. The handle has no overlapped flag,
                // so the write is synchronous and starts at the beginning of the stream.
                NativeOverlapped no = new NativeOverlapped();
                uint bytesWritten;
                bool success = WriteFile(handle, buffer,
                     (uint)buffer.Length, out bytesWritten, ref no);
                handle.Close();
                if (!success)
                    throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            else
                throw new Win32Exception(Marshal.GetLastWin32Error());
        }
    }

    /// <summary>
    /// Reports a missing stream. FileName holds the host file, and Stream holds the stream name. It is the core's
    /// StreamNotFoundException too, which the web client's callers catch.
    /// </summary>
    public class StreamNotFoundException : Galdevia.SBCC.Core.StreamNotFoundException
    {
        private readonly string m_stream = string.Empty;

        public StreamNotFoundException(string file, string stream)
            : base(file, stream)
        {
            m_stream = stream;
        }

        public string Stream
        {
            get { return m_stream; }
        }

        public override string Message
        {
            // E.g. stream IPOCCR_ReportTitle in report.pdf gives: Stream "IPOCCR_ReportTitle" not
            // found in "report.pdf".
            get { return "Stream \"" + m_stream + "\" not found in \"" + FileName + "\""; }
        }
    }
}
