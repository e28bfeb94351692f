// Stand-in for the J# runtime (vjslib): java.io and java.net types used by the data package, on .NET files and sockets.
namespace java.io
{
    public class IOException : java.lang.Exception
    {
        public IOException() { }

        public IOException(string message) : base(message) { }
    }

    public class InterruptedIOException : IOException
    {
        public InterruptedIOException() { }

        public InterruptedIOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    /// <summary>A file path; nothing is opened until a reader asks for it.</summary>
    public class File
    {
        private readonly string path;

        public File(string path)
        {
            this.path = path;
        }

        public File(string parent, string child)
        {
            path = parent == null ? child : System.IO.Path.Combine(parent, child);
        }

        public virtual string getName() { return System.IO.Path.GetFileName(path); }

        public virtual string getPath() { return path; }

        public virtual string getAbsolutePath() { return System.IO.Path.GetFullPath(path); }

        public virtual string getParent() { return System.IO.Path.GetDirectoryName(path); }

        /// <summary>
        /// Returns 0 for a missing file, as Java does.
        /// </summary>
        public virtual long length() { return System.IO.File.Exists(path) ? new System.IO.FileInfo(path).Length : 0L; }

        public virtual bool delete()
        {
            try
            {
                // Only plain files are deleted here; a directory always gives false, while Java's
                // File.delete also removes an empty directory.
                if (!System.IO.File.Exists(path))
                {
                    return false;
                }
                System.IO.File.Delete(path);
                return true;
            }
            catch (System.UnauthorizedAccessException e)
            {
                // A denied delete throws SecurityException here, while Java's File.delete returns
                // false for such a filesystem failure.
                throw new java.lang.SecurityException(e.Message);
            }
            catch (System.IO.IOException)
            {
                return false;
            }
        }

        public override string ToString() { return path; }
    }

    public class InputStream
    {
        private readonly System.IO.Stream stream;

        public InputStream(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        /// <summary>Reads what is available into the buffer; -1 at the end of the stream.</summary>
        public virtual int read(sbyte[] buffer)
        {
            return read(buffer, 0, buffer.Length);
        }

        public virtual int read(sbyte[] buffer, int offset, int length)
        {
            byte[] b = new byte[length];
            int n;
            try
            {
                n = stream.Read(b, 0, length);
            }
            catch (System.IO.IOException e)
            {
                System.Net.Sockets.SocketException se = e.InnerException as System.Net.Sockets.SocketException;
                // A receive timeout: .NET reports TimedOut, Mono WouldBlock.
                if (se != null && (se.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut || se.SocketErrorCode == System.Net.Sockets.SocketError.WouldBlock))
                {
                    // Java throws SocketTimeoutException here, a subclass of
                    // InterruptedIOException; this stub throws the base class.
                    throw new InterruptedIOException("Read timed out");
                }
                throw new IOException(e.Message);
            }
            catch (System.ObjectDisposedException e)
            {
                throw new IOException(e.Message);
            }
            // A zero-length request also returns -1 here, while Java returns 0 when length is 0.
            if (n <= 0)
            {
                return -1;
            }
            System.Buffer.BlockCopy(b, 0, buffer, offset, n);
            return n;
        }

        public virtual void close() { stream.Close(); }
    }

    public class OutputStream
    {
        private readonly System.IO.Stream stream;

        public OutputStream(System.IO.Stream stream)
        {
            this.stream = stream;
        }

        public virtual void write(sbyte[] buffer, int offset, int length)
        {
            byte[] b = new byte[length];
            System.Buffer.BlockCopy(buffer, offset, b, 0, length);
            try
            {
                stream.Write(b, 0, length);
            }
            catch (System.Exception e)
            {
                throw new IOException(e.Message);
            }
        }

        public virtual void flush()
        {
            try
            {
                stream.Flush();
            }
            catch (System.Exception e)
            {
                throw new IOException(e.Message);
            }
        }

        public virtual void close() { stream.Close(); }
    }
}

namespace java.net
{
    public class SocketException : java.io.IOException
    {
        public SocketException(string message) : base(message) { }
    }

    /// <summary>A connected TCP client socket.</summary>
    public class Socket
    {
        private readonly System.Net.Sockets.TcpClient client;
        private System.Net.Sockets.NetworkStream stream;

        public Socket(string host, int port)
        {
            try
            {
                client = new System.Net.Sockets.TcpClient();
                client.Connect(host, port);
            }
            catch (System.Net.Sockets.SocketException e)
            {
                throw new SocketException(e.Message);
            }
        }

        private System.Net.Sockets.NetworkStream Stream
        {
            get { return stream ?? (stream = client.GetStream()); }
        }

        public virtual void setSoTimeout(int timeout)
        {
            client.ReceiveTimeout = timeout;
        }

        public virtual void setTcpNoDelay(bool on)
        {
            client.NoDelay = on;
        }

        public virtual java.io.InputStream getInputStream() { return new java.io.InputStream(Stream); }

        public virtual java.io.OutputStream getOutputStream() { return new java.io.OutputStream(Stream); }

        public virtual void close()
        {
            client.Close();
        }
    }
}
