/*
 * Implements a Java Reader on top of a .NET StreamReader, building it either from a .NET Stream
 * with an optional Encoding, or from a Java InputStream converted by JSharpConv.ToStream plus an
 * encoding name resolved by JSharpUtil.GetEncoding.
 */
using System;
using System.IO;
using System.Text;
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;

namespace jp.sysavo.jsharp.io
{
    public class InputStreamReader : Reader
    {
        [JavaFlags(0x4)]
        public StreamReader textReader;
        public InputStreamReader(System.IO.Stream reader)
        {
            textReader = new StreamReader(reader);
        }

        public InputStreamReader(System.IO.Stream reader, Encoding encoding)
        {
            textReader = new StreamReader(reader, encoding);
        }

        public InputStreamReader(InputStream @in) : this(JSharpConv.ToStream(@in))
        {
        }

        [JavaThrownExceptions("1;java/io/UnsupportedEncodingException;")]
        public InputStreamReader(InputStream @in, String enc) : this(JSharpConv.ToStream(@in), JSharpUtil.GetEncoding(enc))
        {
        }
        
        public virtual String getEncoding()
        {
            // StreamReader may switch CurrentEncoding after its first read when it finds a byte
            // order mark, so the name returned before reading can differ from the one returned
            // after.
            return textReader.CurrentEncoding.WebName;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public override bool ready()
        {
            // Reports true whenever textReader is set, without checking for buffered input.
            if (textReader == null)
                throw new java.io.IOException("Closed.");
            return true;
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
