/*
 * Presents a Java OutputStream as a write-only, forward-only .NET Stream. Write and Flush forward
 * to ostrm, Close closes it, and Read, Seek, SetLength, Length and Position all throw
 * NotSupportedException. Java IOExceptions from Write become System.IO.IOException and those from
 * Close become ObjectDisposedException, carrying only the message, while Flush lets them propagate
 * unchanged.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;

namespace jp.sysavo.jsharp.io
{

    public class DotNetOutputStream : System.IO.Stream
    {
        [JavaFlags(0x4)]
        public OutputStream ostrm;
        public DotNetOutputStream(OutputStream ostrm)
        {
            this.ostrm = ostrm;
        }

        public virtual OutputStream JavaStream
        {
            get
            {
                return ostrm;
            }

        }
        public override bool CanRead
        {
            get
            {
                return false;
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
                return true;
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

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void Flush()
        {
            // No translation here, so a java.io.IOException reaches .NET callers as is, unlike in
            // Write.
            ostrm.flush();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            throw new System.NotSupportedException();
        }
        
        public override long Seek(long offset, System.IO.SeekOrigin origin)
        {
            throw new System.NotSupportedException();
        }
        
        public override void SetLength(long value)
        {
            throw new System.NotSupportedException();
        }

        [JavaThrownExceptions("1;System/IO/IOException;")]
        public override void Write(byte[] buffer, int offset, int count)
        {
            try
            {
                // The byte[] reaches the Java write as sbyte[] through an object cast that reuses
                // the same array; offset and count pass through unchanged, so range checks are
                // left to the Java stream.
                ostrm.write((sbyte[])(object)buffer, offset, count);
            }
            catch (IOException e)
            {
                IOException t = e;
                throw new System.IO.IOException(t.getMessage());
            }
        }
        
        [JavaThrownExceptions("1;System/ObjectDisposedException;")]
        public override void Close()
        {
            try
            {
                ostrm.close();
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
// ObjectImpl.clone runs first; the shallow copy is only made and returned if that call completes
// without throwing, and the copy shares ostrm with the original.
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
