// Stand-in for the J# runtime (vjslib): com.ms.vjsharp.lang helpers through which J# code reaches
// java.lang.Object and java.lang.String behaviour on .NET objects and strings.
namespace com.ms.vjsharp.lang
{
    using System.Text;

    public static class ObjectImpl
    {
        public static java.lang.Class getClass(object o)
        {
            if (o == null)
            {
                throw new System.NullReferenceException();
            }
            return java.lang.Class.FromType(o.GetType());
        }

        /// <summary>Object.toString: the class name and the hash code in hex.</summary>
        public static string jloToString(object o)
        {
            return getClass(o).getName() + "@" + o.GetHashCode().ToString("x");
        }

        /// <summary>Object.clone: only objects that are ICloneable (Java's Cloneable) may be cloned.</summary>
        public static object clone(object o)
        {
            if (!(o is System.ICloneable))
            {
                throw new java.lang.CloneNotSupportedException();
            }
            // Java returns a new shallow copy; this stub returns the same object.
            return o;
        }

        public static void wait(object o)
        {
            try
            {
                System.Threading.Monitor.Wait(o);
            }
            catch (System.Threading.ThreadInterruptedException)
            {
                throw new java.lang.InterruptedException();
            }
        }

        public static void wait(object o, long millis)
        {
            try
            {
                // Java's wait(0) waits with no time limit; here a zero timeout returns at once.
                System.Threading.Monitor.Wait(o, System.TimeSpan.FromMilliseconds(millis));
            }
            catch (System.Threading.ThreadInterruptedException)
            {
                throw new java.lang.InterruptedException();
            }
        }

        public static void notify(object o)
        {
            System.Threading.Monitor.Pulse(o);
        }

    }

    public static class StringImpl
    {
        private static Encoding GetEncoding(string name)
        {
            switch ((name ?? "").ToUpperInvariant().Replace("-", "").Replace("_", ""))
            {
                case "UTF8": return new UTF8Encoding(false);
                case "ASCII":
                case "USASCII": return Encoding.ASCII;
                case "ISO88591":
                case "8859_1":
                case "LATIN1": return Encoding.GetEncoding(28591);
                case "UTF16BE":
                case "UNICODEBIG": return Encoding.BigEndianUnicode;
                // Other names go to .NET, so "UTF-16" gives little-endian bytes without a
                // byte-order mark, whereas Java writes big-endian bytes after FE FF.
                default: return Encoding.GetEncoding(name);
            }
        }

        /// <summary>The string's bytes in the named Java charset; "UnicodeBig" starts with the byte-order mark FE FF.</summary>
        public static sbyte[] getBytes(string s, string encoding)
        {
            Encoding e = GetEncoding(encoding);
            byte[] bytes = e.GetBytes(s ?? "");
            if (string.Equals(encoding, "UnicodeBig", System.StringComparison.OrdinalIgnoreCase))
            {
                byte[] withMark = new byte[bytes.Length + 2];
                withMark[0] = 0xFE;
                withMark[1] = 0xFF;
                System.Buffer.BlockCopy(bytes, 0, withMark, 2, bytes.Length);
                bytes = withMark;
            }
            return ToSigned(bytes);
        }

        public static sbyte[] getBytes(string s)
        {
            return getBytes(s, "UTF8");
        }

        internal static sbyte[] ToSigned(byte[] b)
        {
            sbyte[] r = new sbyte[b.Length];
            System.Buffer.BlockCopy(b, 0, r, 0, b.Length);
            return r;
        }

        internal static byte[] ToUnsigned(sbyte[] b, int offset, int count)
        {
            byte[] r = new byte[count];
            System.Buffer.BlockCopy(b, offset, r, 0, count);
            return r;
        }

        /// <summary>A string of the bytes as ISO-8859-1 characters (Java's String(byte[], int, int) on a Latin-1 platform).</summary>
        public static string createString(sbyte[] bytes, int offset, int count)
        {
            return createString(bytes, offset, count, "ISO8859_1");
        }

        public static string createString(char[] chars, int offset, int count)
        {
            return new string(chars, offset, count);
        }

        public static string createString(sbyte[] bytes, int offset, int count, string encoding)
        {
            return GetEncoding(encoding).GetString(ToUnsigned(bytes, offset, count));
        }

        public static string createString(sbyte[] bytes, string encoding)
        {
            return createString(bytes, 0, bytes.Length, encoding);
        }

        /// <summary>
        /// Java's toUpperCase maps "ß" to "SS" and follows the default locale; ToUpperInvariant
        /// does neither.
        /// </summary>
        public static string toUpperCase(string s) { return s.ToUpperInvariant(); }

        public static int length(string s) { return s.Length; }

        public static bool equalsIgnoreCase(string s, string other)
        {
            return other != null && string.Equals(s, other, System.StringComparison.OrdinalIgnoreCase);
        }
    }
}
