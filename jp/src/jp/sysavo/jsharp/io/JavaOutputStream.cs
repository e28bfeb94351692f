/*
 * Implements a Java OutputStream over a .NET Stream held in fxStream, the reverse direction of
 * DotNetOutputStream. Each write, flush and close calls the matching Stream member and rethrows
 * .NET failures as the exceptions Java callers expect: mostly java.io.IOException with the
 * original message, and IndexOutOfBoundsException for bad offsets or lengths.
 */
using System;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;

namespace jp.sysavo.jsharp.io
{

    public class JavaOutputStream : OutputStream
    {
        [JavaFlags(0x4)]
        public System.IO.Stream fxStream;
        public JavaOutputStream(System.IO.Stream fxStream)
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
        public override void write(int b)
        {
            try
            {
                // Only the low 8 bits of b are written, as Java's write(int) requires; in the
                // default unchecked context both 0x1FF and -1 become 0xFF.
                fxStream.WriteByte((byte)b);
            }
            catch (System.IO.IOException e)
            {
                System.IO.IOException t = e;
                throw new java.io.IOException(t.Message);
            }
            catch (System.NotSupportedException e)
            {
                System.NotSupportedException t2 = e;
                throw new java.io.IOException(t2.Message);
            }
            catch (System.ObjectDisposedException e)
            {
                System.ObjectDisposedException t3 = e;
                throw new java.io.IOException(t3.Message);
            }
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void write(sbyte[] b, int off, int len)
        {
            // Checked before the try, so a null array raises the Java NullPointerException rather
            // than a translated .NET exception.
            if (b == null)
                throw new java.lang.NullPointerException();
            try
            {
                // Catch order matters: ArgumentOutOfRangeException derives from ArgumentException,
                // so it is listed first. Both become IndexOutOfBoundsException, for example off 5
                // and len 10 on an 8-byte array when the stream validates its arguments.
                fxStream.Write((byte[])(object)b, off, len);
            }
            catch (System.ArgumentOutOfRangeException e)
            {
                System.ArgumentOutOfRangeException t = e;
                throw new IndexOutOfBoundsException(t.Message);
            }
            catch (System.ArgumentException e)
            {
                System.ArgumentException t2 = e;
                throw new IndexOutOfBoundsException(t2.Message);
            }
            catch (System.IO.IOException e)
            {
                System.IO.IOException t3 = e;
                throw new java.io.IOException(t3.Message);
            }
            catch (System.NotSupportedException e)
            {
                System.NotSupportedException t4 = e;
                throw new java.io.IOException(t4.Message);
            }
            catch (System.ObjectDisposedException e)
            {
                System.ObjectDisposedException t5 = e;
                throw new java.io.IOException(t5.Message);
            }
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void flush()
        {
            try
            {
                // Only IOException is translated here; other exceptions from Flush propagate
                // unchanged.
                fxStream.Flush();
            }
            catch (System.IO.IOException e)
            {
                System.IO.IOException t = e;
                throw new java.io.IOException(t.Message);
            }
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override void close()
        {
            try
            {
                // Only ObjectDisposedException is translated; other exceptions from Close
                // propagate unchanged.
                fxStream.Close();
            }
            catch (System.ObjectDisposedException e)
            {
                System.ObjectDisposedException t = e;
                throw new java.io.IOException(t.Message);
            }
        }

        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;"), JavaFlags(0x408005)]
        public override Object MemberwiseClone()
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
