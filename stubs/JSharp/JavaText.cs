// Stand-in for the J# runtime (vjslib): java.text formats used by the data package, on .NET formatting.
namespace java.text
{
    using java.util;

    public class DateFormat
    {
        public const int FULL = 0, LONG = 1, MEDIUM = 2, SHORT = 3;

        protected string pattern;
        protected TimeZone zone = TimeZone.getDefault();

        protected DateFormat(string pattern)
        {
            this.pattern = pattern;
        }

        private static string DatePattern(int style)
        {
            // The patterns are fixed and ignore the locale, and FULL and LONG give the same
            // pattern; Java's FULL date also names the weekday.
            return style == SHORT ? "dd/MM/yy" : style == MEDIUM ? "dd-MMM-yyyy" : "dd MMMM yyyy";
        }

        private static string TimePattern(int style)
        {
            return style == SHORT ? "HH:mm" : style == MEDIUM ? "HH:mm:ss" : "HH:mm:ss 'GMT'zzz";
        }

        public static DateFormat getDateTimeInstance(int dateStyle, int timeStyle)
        {
            return new SimpleDateFormat(DatePattern(dateStyle) + " " + TimePattern(timeStyle), true);
        }

        public static DateFormat getDateInstance(int style)
        {
            return new SimpleDateFormat(DatePattern(style), true);
        }

        public static DateFormat getTimeInstance(int style)
        {
            return new SimpleDateFormat(TimePattern(style), true);
        }

        public static DateFormat getDateInstance()
        {
            return getDateInstance(MEDIUM);
        }

        public static DateFormat getTimeInstance()
        {
            return getTimeInstance(MEDIUM);
        }

        public virtual void setTimeZone(TimeZone zone)
        {
            this.zone = zone;
        }

        public virtual string format(Date date)
        {
            System.DateTime t = zone.ToZone(date);
            string p = pattern;
            if (!zone.local)
            {
                // .NET's zzz reads the machine zone: write the zone's own offset instead.
                System.TimeSpan o = zone.offset;
                p = p.Replace("zzz", "'" + (o < System.TimeSpan.Zero ? "-" : "+") + o.ToString("hh\\:mm") + "'");
            }
            return t.ToString(p, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Java date patterns as far as .NET shares them (y M d H m s S).</summary>
    public class SimpleDateFormat : DateFormat
    {
        public SimpleDateFormat(string pattern) : base(ToNet(pattern)) { }

        internal SimpleDateFormat(string pattern, bool net) : base(pattern) { }

        private static string ToNet(string javaPattern)
        {
            // Only S, a and E are translated, even inside quotes; other letters go through as .NET
            // reads them, so Java's z (zone name) becomes .NET's hour offset.
            return javaPattern.Replace("S", "f").Replace("a", "tt").Replace("E", "ddd");
        }

        public virtual string toPattern() { return pattern; }

        public virtual void applyPattern(string javaPattern) { pattern = ToNet(javaPattern); }

        public virtual void applyLocalizedPattern(string javaPattern) { applyPattern(javaPattern); }
    }

    /// <summary>Decimal patterns of '0' and '#' digits, e.g. "00" writes 5 as "05".</summary>
    public class DecimalFormat : NumberFormat
    {
        private readonly string pattern;

        public DecimalFormat(string pattern) : base(false)
        {
            this.pattern = pattern;
        }

        public override string format(double value)
        {
            return value.ToString(pattern, System.Globalization.CultureInfo.InvariantCulture);
        }

        public override string format(long value)
        {
            return value.ToString(pattern, System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class NumberFormat
    {
        private readonly bool percent;
        private int maximumFractionDigits = 3;

        protected NumberFormat(bool percent)
        {
            this.percent = percent;
            if (percent)
            {
                maximumFractionDigits = 0;
            }
        }

        public static NumberFormat getPercentInstance()
        {
            return new NumberFormat(true);
        }

        public static NumberFormat getNumberInstance()
        {
            return new NumberFormat(false);
        }

        public virtual void setMaximumFractionDigits(int digits)
        {
            maximumFractionDigits = digits;
        }

        public virtual string format(double value)
        {
            if (percent)
            {
                value *= 100;
            }
            string f = "#,##0." + new string('#', maximumFractionDigits);
            // .NET custom formats round a midpoint away from zero, while Java's NumberFormat
            // rounds it half-even, so 0.0125 with 3 digits may differ.
            return value.ToString(f.TrimEnd('.'), System.Globalization.CultureInfo.InvariantCulture) + (percent ? "%" : "");
        }

        public virtual string format(long value)
        {
            return format((double)value);
        }
    }
}
