/*
 * Implements a Java Writer over a .NET StreamWriter, built either from a .NET Stream with an
 * optional Encoding, or from a Java OutputStream converted by JSharpConv.ToStream plus an encoding
 * name resolved by JSharpUtil.GetEncoding.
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

    public class OutputStreamWriter : Writer
    {
        [JavaFlags(0x4)]
        public StreamWriter textWriter;
        public OutputStreamWriter(Stream stream)
        {
            // Without an explicit encoding, StreamWriter writes UTF-8 with no byte order mark, so
            // getEncoding reports utf-8.
            textWriter = new StreamWriter(stream);
        }

        public OutputStreamWriter(Stream stream, Encoding encoding)
        {
            textWriter = new StreamWriter(stream, encoding);
        }

        [JavaThrownExceptions("1;java/io/UnsupportedEncodingException;")]
        public OutputStreamWriter(OutputStream @out, String enc) : this(JSharpConv.ToStream(@out), JSharpUtil.GetEncoding(enc))
        {
        }
        
        public OutputStreamWriter(OutputStream @out) : this(JSharpConv.ToStream(@out))
        {
        }

        public virtual String getEncoding()
        {
            // WebName gives the registered web name, for example utf-8, rather than a Java
            // encoding name such as UTF8.
            return textWriter.Encoding.WebName;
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
