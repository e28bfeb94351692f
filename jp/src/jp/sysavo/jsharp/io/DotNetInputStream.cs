/*
 * Presents a Java InputStream as a read-only, forward-only .NET Stream so .NET APIs can consume
 * it. Read forwards to istrm.read and turns the Java end-of-stream marker and IOException into
 * their .NET forms, and Close closes the wrapped stream. Every seeking, length, position and
 * writing member throws NotSupportedException, and the Can* properties report a readable,
 * non-seekable, non-writable stream.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;

namespace jp.sysavo.jsharp.io
{
    public class DotNetInputStream : System.IO.Stream
    {
        [JavaFlags(0x4)]
        public InputStream istrm;

        public DotNetInputStream(InputStream istrm)
        {
            this.istrm = istrm;
        }

        public virtual InputStream JavaStream
        {
            get
            {
                return istrm;
            }

        }
        public override bool CanRead
        {
            get
            {
                return true;
            }

        }
        public override bool CanSeek
        {
            get
            {
                return false;
            }

        }
        public override bool CanWrite
        {
            get
            {
                return false;
            }

        }
        public override long Length
        {
            get
            {
                throw new System.NotSupportedException();
            }

        }
        public override long Position
        {
            get
            {
                throw new System.NotSupportedException();
            }

            set
            {
                throw new System.NotSupportedException();
            }

        }
        public override void Flush()
        {
        }

        [JavaThrownExceptions("1;System/IO/IOException;")]
        public override int Read(byte[] buffer, int offset, int count)
        {
            int i;
            try
            {
                // The runtime lets byte[] be viewed as sbyte[] through object, so the Java read
                // fills the caller's buffer in place with no copy. Java returns -1 at end of
                // stream while Stream.Read signals it with 0, so -1 becomes 0; a drained stream
                // therefore yields 0 and a loop like while (Read(...) > 0) stops.
                i = istrm.read((sbyte[])(object)buffer, offset, count);
                if (i == -1)
                    i = 0;
            }
            catch (IOException e)
            {
                IOException t = e;
                // Only the message carries over; the Java exception is not attached as an inner
                // exception.
                throw new System.IO.IOException(t.Message);
            }
            return i;
        }

        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            throw new System.NotSupportedException();
        }

        public override void SetLength(long value)
        {
            throw new System.NotSupportedException();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            throw new System.NotSupportedException();
        }
        
        [JavaThrownExceptions("1;System/ObjectDisposedException;")]
        public override void Close()
        {
            try
            {
                istrm.close();
            }
            catch (IOException e)
            {
                IOException t = e;
                throw new System.ObjectDisposedException(t.getMessage());
            }
        }
        
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public virtual Object MemberwiseClone()
        {
ObjectImpl.clone(this);
return base.MemberwiseClone();
        }
        
        [JavaFlags(0x408001)]
        public override String ToString()
        {
return ObjectImpl.jloToString(this);
        }

    }
}
