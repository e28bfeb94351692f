// Stand-in for the J# runtime (vjslib): java.util types used by the data package, on .NET types.
namespace java.util
{
    using System.Collections;

    /// <summary>A point in time as milliseconds since 1970-01-01 UTC.</summary>
    [System.Serializable]
    public class Date
    {
        private long millis;

        public Date()
        {
            millis = java.lang.System.currentTimeMillis();
        }

        public Date(long millis)
        {
            this.millis = millis;
        }

        public virtual long getTime() { return millis; }

        public virtual void setTime(long time) { millis = time; }

        public virtual bool before(Date when) { return millis < when.millis; }

        private System.DateTime Local() { return ToUtc().ToLocalTime(); }

        private void SetLocal(System.DateTime t)
        {
            millis = (long)(System.DateTime.SpecifyKind(t, System.DateTimeKind.Local).ToUniversalTime() - new System.DateTime(1970, 1, 1)).TotalMilliseconds;
        }

        /// <summary>The year less 1900 (local time).</summary>
        public virtual int getYear() { return Local().Year - 1900; }

        /// <summary>The month, 0 = January (local time).</summary>
        public virtual int getMonth() { return Local().Month - 1; }

        /// <summary>The day of the month (local time).</summary>
        public virtual int getDate() { return Local().Day; }

        public virtual int getHours() { return Local().Hour; }

        public virtual int getMinutes() { return Local().Minute; }

        public virtual int getSeconds() { return Local().Second; }

        /// <summary>Sets the day of the month; days past the month's end roll into the next month.</summary>
        public virtual void setDate(int day) { System.DateTime t = Local(); SetLocal(t.AddDays(day - t.Day)); }

        /// <summary>Sets the month (0 = January); the day rolls over when the month is shorter.</summary>
        public virtual void setMonth(int month) { System.DateTime t = Local(); SetLocal(t.AddDays(1 - t.Day).AddMonths(month - (t.Month - 1)).AddDays(t.Day - 1)); }

        /// <summary>Sets the year as years since 1900.</summary>
        public virtual void setYear(int year) { System.DateTime t = Local(); SetLocal(t.AddYears(year + 1900 - t.Year)); }

        public virtual object Clone() { return MemberwiseClone(); }

        public virtual object clone() { return MemberwiseClone(); }

        /// <summary>Object.clone of a Date: a copy holding the same time.</summary>
        public new virtual object MemberwiseClone() { return base.MemberwiseClone(); }

        /// <summary>The time in GMT, as "d MMM yyyy HH:mm:ss GMT".</summary>
        public virtual string toGMTString()
        {
            return ToUtc().ToString("d MMM yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + " GMT";
        }

        public virtual bool after(Date when) { return millis > when.millis; }

        public override bool Equals(object obj)
        {
            return obj is Date && ((Date)obj).millis == millis;
        }

        public override int GetHashCode()
        {
            return millis.GetHashCode();
        }

        internal System.DateTime ToUtc()
        {
            return new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc).AddMilliseconds(millis);
        }

        public override string ToString()
        {
            // Java's Date.toString also prints the time zone between the time and the year; this
            // stub leaves it out.
            return ToUtc().ToLocalTime().ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class TimeZone
    {
        internal readonly System.TimeSpan offset;
        internal readonly bool local;

        private TimeZone(System.TimeSpan offset, bool local)
        {
            this.offset = offset;
            this.local = local;
        }

        /// <summary>"GMT", "UTC" or "GMT+hh:mm"; any other id is GMT, as in Java.</summary>
        public static TimeZone getTimeZone(string id)
        {
            System.TimeSpan span = System.TimeSpan.Zero;
            if (id != null && id.StartsWith("GMT") && id.Length > 3)
            {
                // The rest is read as a .NET TimeSpan, so "GMT+5" means five days where Java reads
                // hours, and region ids such as "Europe/Paris" give GMT here where Java resolves
                // them.
                System.TimeSpan.TryParse(id.Substring(4), out span);
                if (id[3] == '-')
                {
                    span = span.Negate();
                }
            }
            return new TimeZone(span, false);
        }

        public static TimeZone getDefault()
        {
            return new TimeZone(System.TimeZoneInfo.Local.BaseUtcOffset, true);
        }

        internal System.DateTime ToZone(Date date)
        {
            System.DateTime utc = date.ToUtc();
            return local ? utc.ToLocalTime() : utc.Add(offset);
        }

        internal long FromZone(System.DateTime time)
        {
            System.DateTime utc = local ? System.DateTime.SpecifyKind(time, System.DateTimeKind.Local).ToUniversalTime() : time.Subtract(offset);
            return (long)(utc - new System.DateTime(1970, 1, 1)).TotalMilliseconds;
        }
    }

    /// <summary>A lenient Gregorian calendar in the local time zone.</summary>
    public class Calendar
    {
        public const int YEAR = 1, MONTH = 2, DAY_OF_MONTH = 5, HOUR_OF_DAY = 11, MINUTE = 12, SECOND = 13, MILLISECOND = 14;

        private long millis;
        private TimeZone zone = TimeZone.getDefault();

        public static Calendar getInstance()
        {
            Calendar c = new Calendar();
            c.millis = java.lang.System.currentTimeMillis();
            return c;
        }

        public virtual void setTime(Date date) { millis = date.getTime(); }

        /// <summary>Clears all fields: the calendar then stands at 1970-01-01 00:00:00.000 of its zone.</summary>
        public virtual void clear() { millis = zone.FromZone(new System.DateTime(1970, 1, 1)); }

        /// <summary>Sets the date and time (month 0 = January), keeping the milliseconds.</summary>
        public virtual void set(int year, int month, int day, int hour, int minute, int second)
        {
            int ms = get(MILLISECOND);
            millis = zone.FromZone(new System.DateTime(year, 1, 1).AddMonths(month).AddDays(day - 1).AddHours(hour).AddMinutes(minute).AddSeconds(second).AddMilliseconds(ms));
        }

        public virtual Date getTime() { return new Date(millis); }

        /// <summary>
        /// The zone only affects later calls: an instant already fixed by clear or set stays as it
        /// is, whereas Java recomputes still-pending fields in the new zone.
        /// </summary>
        public virtual void setTimeZone(TimeZone zone) { this.zone = zone; }

        public virtual int get(int field)
        {
            System.DateTime t = zone.ToZone(new Date(millis));
            switch (field)
            {
                case YEAR: return t.Year;
                case MONTH: return t.Month - 1;
                case DAY_OF_MONTH: return t.Day;
                case HOUR_OF_DAY: return t.Hour;
                case MINUTE: return t.Minute;
                case SECOND: return t.Second;
                case MILLISECOND: return t.Millisecond;
                // Java also answers other fields, such as DAY_OF_WEEK; here every field but these
                // seven throws.
                default: throw new java.lang.IllegalArgumentException("field " + field);
            }
        }

        /// <summary>Sets one field; values outside its range roll over into the next fields.</summary>
        public virtual void set(int field, int value)
        {
            System.DateTime t = zone.ToZone(new Date(millis));
            int old = get(field);
            switch (field)
            {
                // AddMonths and AddYears clamp the day (31 January plus one month gives 28
                // February), whereas Java's lenient set rolls over into March.
                case YEAR: t = t.AddYears(value - old); break;
                case MONTH: t = t.AddMonths(value - old); break;
                case DAY_OF_MONTH: t = t.AddDays(value - old); break;
                case HOUR_OF_DAY: t = t.AddHours(value - old); break;
                case MINUTE: t = t.AddMinutes(value - old); break;
                case SECOND: t = t.AddSeconds(value - old); break;
                case MILLISECOND: t = t.AddMilliseconds(value - old); break;
                default: throw new java.lang.IllegalArgumentException("field " + field);
            }
            millis = zone.FromZone(t);
        }
    }

    public interface Iterator
    {
        bool hasNext();

        object next();

        void remove();
    }

    public interface Collection : IEnumerable
    {
        Iterator iterator();

        int size();

        bool isEmpty();

        object[] toArray();

        object[] toArray(object[] a);
    }

    public interface Set : Collection { }

    public interface Map
    {
        object get(object key);

        object put(object key, object value);

        object remove(object key);

        bool containsKey(object key);

        int size();

        bool isEmpty();

        Collection values();

        Set keySet();
    }

    public interface SortedMap : Map { }

    /// <summary>An iterator over an IList that can remove the element last returned.</summary>
    internal class ListIterator : Iterator
    {
        private readonly IList list;
        private int cursor;
        private int last = -1;

        internal ListIterator(IList list)
        {
            this.list = list;
        }

        public bool hasNext() { return cursor < list.Count; }

        public object next()
        {
            if (cursor >= list.Count)
            {
                // Java throws NoSuchElementException here; this iterator is also not fail-fast, so
                // changing the list during iteration raises no ConcurrentModificationException.
                throw new System.InvalidOperationException("no such element");
            }
            last = cursor;
            return list[cursor++];
        }

        public void remove()
        {
            if (last < 0)
            {
                throw new java.lang.IllegalStateException();
            }
            list.RemoveAt(last);
            cursor = last;
            last = -1;
        }
    }

    [System.Serializable]
    public class Vector : System.Collections.ArrayList, Collection
    {
        public virtual Iterator iterator() { return new ListIterator(this); }

        public virtual int size() { return Count; }

        public virtual bool isEmpty() { return Count == 0; }

        public virtual object[] toArray() { return ToArray(); }

        /// <summary>Copies into the given array when it is large enough, else into a new one of its type.</summary>
        public virtual object[] toArray(object[] a)
        {
            lock (this)
            {
                if (a.Length < Count)
                {
                    a = (object[])System.Array.CreateInstance(a.GetType().GetElementType(), Count);
                }
                // When the array is longer, Java's Vector sets the slot after the last element to
                // null; this stub leaves that slot unchanged.
                CopyTo(a, 0);
                return a;
            }
        }

        /// <summary>
        /// Unlike Java's Vector, whose methods are all synchronized, add, get, contains, clear,
        /// size and iterator take no lock here.
        /// </summary>
        public virtual bool add(object o) { Add(o); return true; }

        public virtual object get(int index) { return this[index]; }

        public virtual bool contains(object o) { return Contains(o); }

        public virtual void clear() { Clear(); }

        public Vector() { }

        public Vector(ICollection c) : base(c) { }

        public virtual void addElement(object o) { lock (this) { Add(o); } }

        public virtual void add(int index, object o) { lock (this) { Insert(index, o); } }

        public virtual object elementAt(int index) { return this[index]; }

        public virtual void removeElementAt(int index) { lock (this) { RemoveAt(index); } }

        public virtual void removeAllElements() { lock (this) { Clear(); } }

        public virtual bool removeElement(object o)
        {
            lock (this)
            {
                int i = IndexOf(o);
                if (i < 0)
                {
                    return false;
                }
                RemoveAt(i);
                return true;
            }
        }
    }

    /// <summary>A resource bundle whose contents are an array of key/value pairs.</summary>
    public abstract class ListResourceBundle
    {
        private Hashtable table;

        public abstract object[][] getContents();

        public virtual object getObject(string key)
        {
            lock (this)
            {
                if (table == null)
                {
                    table = new Hashtable();
                    foreach (object[] pair in getContents())
                    {
                        table[pair[0]] = pair[1];
                    }
                }
            }
            object value = table[key];
            if (value == null)
            {
                // Java throws MissingResourceException here, after also searching a parent bundle;
                // this stub has no parent.
                throw new System.Collections.Generic.KeyNotFoundException("Can't find resource for key " + key);
            }
            return value;
        }

        public virtual string getString(string key)
        {
            return (string)getObject(key);
        }
    }
}
