// Stand-in for the J# runtime (vjslib): java.lang types used by the data package, on .NET types.
namespace java.lang
{
    using global::System.Collections.Generic;

    public interface Runnable
    {
        void run();
    }

    /// <summary>The runtime type of an object, named as Java names it (nested types after '$').</summary>
    public class Class
    {
        private static readonly Dictionary<global::System.Type, Class> classes = new Dictionary<global::System.Type, Class>();
        private readonly global::System.Type type;

        private Class(global::System.Type type)
        {
            this.type = type;
        }

        public static Class FromType(global::System.Type type)
        {
            lock (classes)
            {
                Class c;
                if (!classes.TryGetValue(type, out c))
                {
                    c = new Class(type);
                    classes[type] = c;
                }
                return c;
            }
        }

        public virtual bool isAssignableFrom(Class other)
        {
            return type.IsAssignableFrom(other.type);
        }

        public virtual string getName()
        {
            return type.FullName.Replace('+', '$');
        }

        public override string ToString()
        {
            return (type.IsInterface ? "interface " : "class ") + getName();
        }
    }

    public class Throwable : global::System.Exception
    {
        public Throwable() { }

        public Throwable(string message) : base(message) { }

        public Throwable(string message, global::System.Exception cause) : base(message, cause) { }

        /// <summary>
        /// With no message given, this returns .NET's generated default text, while Java's
        /// getMessage returns null.
        /// </summary>
        public virtual string getMessage()
        {
            return base.Message;
        }

        public virtual string getLocalizedMessage()
        {
            return getMessage();
        }

        public override string Message
        {
            get { return getMessage(); }
        }

        public virtual void printStackTrace()
        {
            global::System.Console.Error.WriteLine(ToString());
        }
    }

    public class Exception : Throwable
    {
        public Exception() { }

        public Exception(string message) : base(message) { }
    }

    public class Error : Throwable
    {
        public Error() { }

        public Error(string message) : base(message) { }
    }

    public class ThreadDeath : Error { }

    public class RuntimeException : Exception
    {
        public RuntimeException() { }

        public RuntimeException(string message) : base(message) { }
    }

    public class InterruptedException : Exception
    {
        public InterruptedException() { }

        public InterruptedException(string message) : base(message) { }
    }

    public class CloneNotSupportedException : Exception { }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }

        public IllegalStateException(string message) : base(message) { }
    }

    public class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }

        public IllegalArgumentException(string message) : base(message) { }
    }

    public class SecurityException : RuntimeException
    {
        public SecurityException() { }

        public SecurityException(string message) : base(message) { }
    }

    public class ClassCastException : RuntimeException
    {
        public ClassCastException() { }

        public ClassCastException(string message) : base(message) { }
    }

    public class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }

        public UnsupportedOperationException(string message) : base(message) { }
    }

    public class IndexOutOfBoundsException : RuntimeException
    {
        public IndexOutOfBoundsException() { }

        public IndexOutOfBoundsException(string message) : base(message) { }
    }

    /// <summary>A Java thread on a .NET thread: interrupt wakes a sleep or wait with InterruptedException.</summary>
    public class Thread : Runnable
    {
        [global::System.ThreadStatic]
        private static Thread current;

        private readonly Runnable target;
        private readonly global::System.Threading.Thread thread;
        private volatile bool interruptedFlag;

        public Thread(Runnable target, string name)
        {
            this.target = target;
            thread = new global::System.Threading.Thread(Body);
            thread.Name = name;
            // Threads start as background (daemon) threads here, while Java threads are non-daemon
            // by default.
            thread.IsBackground = true;
        }

        public Thread(string name) : this(null, name) { }

        /// <summary>
        /// Every such thread is named "Thread", while Java numbers its default names.
        /// </summary>
        public Thread(Runnable target) : this(target, "Thread") { }

        private void Body()
        {
            current = this;
            // Any exception other than the two interruptions escapes the thread and ends the .NET
            // process; Java would pass it to the uncaught-exception handler and end only that
            // thread.
            try
            {
                run();
            }
            catch (global::System.Threading.ThreadInterruptedException)
            {
            }
            catch (InterruptedException)
            {
            }
        }

        public virtual void run()
        {
            if (target != null)
            {
                target.run();
            }
        }

        public virtual void start()
        {
            thread.Start();
        }

        public virtual void interrupt()
        {
            interruptedFlag = true;
            if (thread.IsAlive)
            {
                thread.Interrupt();
            }
        }

        public virtual bool isInterrupted()
        {
            return interruptedFlag;
        }

        public virtual bool isAlive()
        {
            return thread.IsAlive;
        }

        public virtual void join()
        {
            try
            {
                if (thread.ThreadState != global::System.Threading.ThreadState.Unstarted)
                {
                    thread.Join();
                }
            }
            catch (global::System.Threading.ThreadInterruptedException)
            {
                throw new InterruptedException();
            }
        }

        public virtual string getName()
        {
            return thread.Name;
        }

        public const int MIN_PRIORITY = 1, NORM_PRIORITY = 5, MAX_PRIORITY = 10;

        /// <summary>A daemon thread does not keep the process alive.</summary>
        public virtual void setDaemon(bool on)
        {
            thread.IsBackground = on;
        }

        /// <summary>Java priorities 1..10 onto the five .NET priorities.</summary>
        public virtual void setPriority(int priority)
        {
            // Out-of-range values are clamped here, while Java throws IllegalArgumentException.
            thread.Priority = priority <= 2 ? global::System.Threading.ThreadPriority.Lowest
                : priority <= 4 ? global::System.Threading.ThreadPriority.BelowNormal
                : priority <= 6 ? global::System.Threading.ThreadPriority.Normal
                : priority <= 8 ? global::System.Threading.ThreadPriority.AboveNormal
                : global::System.Threading.ThreadPriority.Highest;
        }

        /// <summary>Tests and clears the interrupt state of the calling thread.</summary>
        public static bool interrupted()
        {
            Thread t = current;
            // The flag is only known for threads started through this class, because current is
            // set in Body; Java reports it for any thread.
            if (t == null)
            {
                return false;
            }
            bool was = t.interruptedFlag;
            // Clearing the flag does not cancel a pending .NET Interrupt, so the next sleep or
            // join still throws, while in Java it would not.
            t.interruptedFlag = false;
            return was;
        }

        public static void sleep(long millis)
        {
            try
            {
                // A negative value throws ArgumentOutOfRangeException, except -1, which sleeps
                // forever; Java throws IllegalArgumentException for any negative value.
                global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromMilliseconds(millis));
            }
            catch (global::System.Threading.ThreadInterruptedException)
            {
                // The interrupted flag stays set after this throws, while Java clears the
                // interrupt status when it throws InterruptedException.
                throw new InterruptedException();
            }
        }
    }

    public class StringBuffer
    {
        private readonly global::System.Text.StringBuilder sb = new global::System.Text.StringBuilder();

        public StringBuffer() { }

        public StringBuffer(string s)
        {
            // A null string appends nothing here, while Java's StringBuffer(String) throws
            // NullPointerException.
            sb.Append(s);
        }

        public virtual StringBuffer append(string s) { sb.Append(s ?? "null"); return this; }

        public virtual StringBuffer append(object o) { sb.Append(o == null ? "null" : o.ToString()); return this; }

        public virtual StringBuffer append(int i) { sb.Append(i); return this; }

        public virtual StringBuffer append(long l) { sb.Append(l); return this; }

        public virtual StringBuffer append(char c) { sb.Append(c); return this; }

        public virtual StringBuffer append(bool b) { sb.Append(b ? "true" : "false"); return this; }

        public virtual int length() { return sb.Length; }

        public override string ToString() { return sb.ToString(); }
    }

    public static class System
    {
        private static readonly global::System.DateTime epoch = new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc);

        public static long currentTimeMillis()
        {
            return (long)(global::System.DateTime.UtcNow - epoch).TotalMilliseconds;
        }

        public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
        {
            // Bad ranges or types raise .NET argument and cast exceptions rather than Java's
            // IndexOutOfBoundsException or ArrayStoreException.
            global::System.Array.Copy((global::System.Array)src, srcPos, (global::System.Array)dest, destPos, length);
        }
    }

    /// <summary>A boxed int (keys and values of Java collections), convertible like a .NET number.</summary>
    [global::System.Serializable]
    public sealed class Integer : global::System.IConvertible, global::System.IComparable
    {
        public const int MAX_VALUE = int.MaxValue;
        public const int MIN_VALUE = int.MinValue;

        private readonly int value;

        public Integer(int value)
        {
            this.value = value;
        }

        public int intValue() { return value; }

        public override bool Equals(object obj) { return obj is Integer && ((Integer)obj).value == value; }

        public override int GetHashCode() { return value; }

        public override string ToString() { return toString(value); }

        public int CompareTo(object obj) { return value.CompareTo(((Integer)obj).value); }

        public static string toString(int i)
        {
            return i.ToString(global::System.Globalization.CultureInfo.InvariantCulture);
        }

        public static string toHexString(int i)
        {
            return i.ToString("x");
        }

        public static int parseInt(string s)
        {
            // Failures throw FormatException or OverflowException rather than
            // NumberFormatException, and surrounding whitespace is accepted, unlike Java.
            return int.Parse(s, global::System.Globalization.CultureInfo.InvariantCulture);
        }

        global::System.TypeCode global::System.IConvertible.GetTypeCode() { return global::System.TypeCode.Int32; }
        bool global::System.IConvertible.ToBoolean(global::System.IFormatProvider p) { return value != 0; }
        byte global::System.IConvertible.ToByte(global::System.IFormatProvider p) { return global::System.Convert.ToByte(value); }
        char global::System.IConvertible.ToChar(global::System.IFormatProvider p) { return global::System.Convert.ToChar(value); }
        global::System.DateTime global::System.IConvertible.ToDateTime(global::System.IFormatProvider p) { throw new global::System.InvalidCastException(); }
        decimal global::System.IConvertible.ToDecimal(global::System.IFormatProvider p) { return value; }
        double global::System.IConvertible.ToDouble(global::System.IFormatProvider p) { return value; }
        short global::System.IConvertible.ToInt16(global::System.IFormatProvider p) { return global::System.Convert.ToInt16(value); }
        int global::System.IConvertible.ToInt32(global::System.IFormatProvider p) { return value; }
        long global::System.IConvertible.ToInt64(global::System.IFormatProvider p) { return value; }
        sbyte global::System.IConvertible.ToSByte(global::System.IFormatProvider p) { return global::System.Convert.ToSByte(value); }
        float global::System.IConvertible.ToSingle(global::System.IFormatProvider p) { return value; }
        string global::System.IConvertible.ToString(global::System.IFormatProvider p) { return ToString(); }
        object global::System.IConvertible.ToType(global::System.Type t, global::System.IFormatProvider p) { return global::System.Convert.ChangeType(value, t, p); }
        ushort global::System.IConvertible.ToUInt16(global::System.IFormatProvider p) { return global::System.Convert.ToUInt16(value); }
        uint global::System.IConvertible.ToUInt32(global::System.IFormatProvider p) { return global::System.Convert.ToUInt32(value); }
        ulong global::System.IConvertible.ToUInt64(global::System.IFormatProvider p) { return global::System.Convert.ToUInt64(value); }
    }

    public static class Math
    {
        public static int max(int a, int b) { return global::System.Math.Max(a, b); }

        public static long max(long a, long b) { return global::System.Math.Max(a, b); }

        /// <summary>
        /// Math.Abs(int.MinValue) throws OverflowException here, while Java returns MIN_VALUE.
        /// </summary>
        public static int abs(int a) { return global::System.Math.Abs(a); }

        /// <summary>
        /// Math.Abs(long.MinValue) throws OverflowException here, while Java returns the same
        /// negative value.
        /// </summary>
        public static long abs(long a) { return global::System.Math.Abs(a); }
    }

    public static class Character
    {
        public static bool isDigit(char c) { return char.IsDigit(c); }
    }
}
