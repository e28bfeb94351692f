/*
 * Adapts a .NET Stream to the Java InputStream API: read pulls one byte at a time from the wrapped
 * stream and close closes it. Selected .NET exceptions are rethrown as java.io.IOException. The
 * stream sits in a public field, also readable through dotNetStream.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;

namespace jp.sysavo.jsharp.io
{

    /// <summary>
    /// Java InputStream over a .NET Stream, turning .NET stream exceptions into
    /// java.io.IOException.
    /// </summary>
    public class JavaInputStream : InputStream
    {
        [JavaFlags(0x4)]
        public System.IO.Stream fxStream;
        public JavaInputStream(System.IO.Stream fxStream)
        {
            this.fxStream = fxStream;
        }

        public System.IO.Stream dotNetStream
        {
            [JavaFlags(0x11)]
            get
            {
                return fxStream;
            }

        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override int read()
        {
            // Only these three exception types are translated; any other exception from ReadByte
            // propagates unchanged.
            try
            {
                // ReadByte already returns -1 at end of stream, which matches the Java contract,
                // so no mapping is needed.
                return fxStream.ReadByte();
            }
            catch (System.NotSupportedException e)
            {
                System.NotSupportedException t2 = e;
                // Only the message text is carried over; the original .NET exception is not
                // attached as a cause.
                throw new IOException(t2.Message);
            }
            catch (System.ObjectDisposedException e)
            {
                System.ObjectDisposedException t3 = e;
                throw new IOException(t3.Message);
            }
            catch (System.IO.IOException e)
            {
                System.IO.IOException t4 = e;
                throw new IOException(t4.Message);
            }
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void close()
        {
            try
            {
                // Only ObjectDisposedException is translated; other exceptions from Close pass
                // through unchanged.
                fxStream.Close();
            }
            catch (System.ObjectDisposedException e)
            {
                System.ObjectDisposedException t = e;
                throw new IOException(t.Message);
            }
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public override Object MemberwiseClone()
        {
// The value from ObjectImpl.clone is not used; the returned copy comes from the base memberwise
// copy, so the clone shares the same fxStream reference as the original.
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
