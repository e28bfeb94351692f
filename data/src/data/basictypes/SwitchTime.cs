using prop;
using System;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using com.ms.vjsharp.lang;
using java.lang;
using java.text;
using java.util;
using data.basictypes;

namespace data.basictypes

{
	using StringImpl = com.ms.vjsharp.lang.StringImpl;


	/// <summary>
	/// Required for estimating the switch time
	/// </summary>
	[Serializable]
	public class SwitchTime : Date
	{
		/// <summary>
		/// The serial version UID for this class.
		/// </summary>
		private const long serialVersionUID = 1L;


		/// <summary>
		/// General Date formatter to convert local time
		/// </summary>
		private static DateFormat dateFormatter;

		/// <summary>
		/// Date formatter for hh:mm:ss
		/// </summary>
		private static SimpleDateFormat df;


		static SwitchTime()
		{
			df = new SimpleDateFormat("HH:mm:ss");
			dateFormatter = null;
		}

		/// <summary>
		/// constructor
		/// </summary>
		public SwitchTime()
		{
			((DateFormat) df).setTimeZone(java.util.TimeZone.getTimeZone("GMT"));

			// The formatter is static, so every construction replaces the one shared by all
			// instances. It is set to GMT so an offset is shown without the local zone shift.
			dateFormatter = DateFormat.getDateTimeInstance(DateFormat.MEDIUM, DateFormat.LONG);
			dateFormatter.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="bits"> to displaces the timestamp </param>
		public SwitchTime(BitArray bits)
		{
			decode(bits);

			((DateFormat) df).setTimeZone(java.util.TimeZone.getTimeZone("GMT"));

			dateFormatter = DateFormat.getDateTimeInstance(DateFormat.MEDIUM, DateFormat.LONG);
			dateFormatter.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
		}

		/// <summary>
		/// constructor
		/// </summary>
		/// <param name="millis"> offset of switch on timestamp in milliseconds </param>
		/// <seealso cref= java.util.Date#Date(long) </seealso>
		public SwitchTime(long millis) : base(millis)
		{
			((DateFormat) df).setTimeZone(java.util.TimeZone.getTimeZone("GMT"));

			dateFormatter = DateFormat.getDateTimeInstance(DateFormat.MEDIUM, DateFormat.LONG);
			dateFormatter.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
		}

		/// <summary>
		/// increase the timestamp for this switch time object
		/// </summary>
		/// <param name="time"> increment index </param>
		public virtual void add(Date time)
		{
			long curr = this.getTime();
			long incr = time.getTime();
			// Adds the raw millisecond values. The argument is read as an offset, not as a point
			// in time.
			this.setTime(curr + incr);
		}

		/// <summary>
		/// increase the timestamp for this switch time object
		/// </summary>
		/// <param name="millis"> increment index </param>
		public virtual void add(long millis)
		{
			long curr = this.getTime();
			this.setTime(curr + millis);
		}

		/// <summary>
		/// decode the transmitted switch time
		/// </summary>
		/// <param name="bits"> array to displaces the timestamp </param>
		/// <returns> the number of the displaced bits </returns>
		public virtual int decode(BitArray bits)
		{
			long val = 0;

			int incr = 0;
			if (!bits.getBit(0))
			{
				// A clear flag bit means the short form: a 23-bit offset in bits 1-23, 24 bits in
				// total.
				val = bits.getLongValue(1, 23);
				incr = 24;
				this.setTime(val);
			}
			else
			{
				val = bits.getLongValue(2, 42);
				incr = 43;
				// The long form stores the value minus 8388608, so it continues where the 23-bit
				// short form stops. A raw 0 here decodes to 8388608 ms.
				this.setTime(val + 8388608);
			}
			// Consumes the decoded field so the next field starts at bit 0 of the array.
			bits.deleteFirstBits(incr);
			return incr;
		}

		/// <summary>
		/// encode the transmitted switch time
		/// </summary>
		/// <param name="bits"> array to add the timestamp </param>
		/// <returns> the length of the added timestamp </returns>
		public virtual int encode(BitArray bits)
		{
			int lenbit = 0;
			long millis = this.getTime();

			// Serialized Timestamp
			if (millis < 8388608) // Flag Bit 0 - channel offset Bit 1-23
			{
				lenbit = 24;
				bits.addIntValueToEnd(0, 1);
				bits.addLongValueToEnd(millis, lenbit - 1);
				return lenbit;
			}
			else // 2 Flag Bits 	Bit 0-1 - channel offset Bit 2-42
			{
				lenbit = 43;
				// Two flag bits valued 2 set bit 0, which decode reads as the long-form marker.
				bits.addIntValueToEnd(2, 2);
				// The stored value is offset by 2^23 to match the addition in decode.
				bits.addLongValueToEnd(millis - 8388608, lenbit - 2);
				return lenbit;
			}
		}

		/// <summary>
		/// returns the (first) character used as separator
		/// in the selected locale (for 23:23:23 only) </summary>
		/// <returns> Character as separator for hh & mm & ss </returns>
		public virtual string getTimeSeparator()
		{
			// Get time format (used e.g for HH:mm)
			string format = DateFormat.getTimeInstance(DateFormat.SHORT).format(this);

			for (int i = 0; i < format.Length; i++)
			{
				// Returns the first non-digit of the locale's short time, such as the ':' in
				// "14:05".
				if (!java.lang.Character.isDigit(format[i]))
				{
					return (new System.Text.StringBuilder()).Append("").Append(format[i]).ToString();
				}
			}
			// Fallback when the formatted time contains only digits.
			return ":"; // nothing found
		}

		/// <summary>
		/// Makes a copy of this object </summary>
		/// <returns> a copy of this instance </returns>
		public override object MemberwiseClone()
		{
			// The default constructor resets the shared formatters as a side effect.
			SwitchTime clone = new SwitchTime();
			clone.setTime(this.getTime());
			clone.setDate(this.getDate());
			return clone;
		}

		/// <summary>
		/// Reduces the the timestamp for this switch time object.
		/// </summary>
		/// <param name="millis"> timestamp to reduce </param>
		public virtual void sub(long millis)
		{
			long curr = this.getTime();
			this.setTime(curr - millis);
		}

		/// <summary>
		/// Returns a string object representing this Date's
		/// timestamp in locale specific format.
		/// </summary>
		/// <returns> a string of date and time. </returns>
		public override string ToString()
		{
			return dateFormatter.format(this);
		}

		/// <summary>
		/// Returns the time in format hh:mm:ss, preceded by the number of days
		/// if it spans at least one day
		/// </summary>
		public virtual string toStringTime()
		{
			StringBuilder ret = new StringBuilder();
			try
			{
				long time = this.getTime();

				if (time < 0)
				{
					// Negative offsets are written as "- " followed by the magnitude.
					ret.Append("- ");
					time = java.lang.Math.abs(time);
				}

				// Whole hours, truncated. The time-of-day part below is formatted in GMT and wraps
				// at 24h, so days are written separately.
				int hours = (int)(time / 1000L / 60L / 60L);
				// From 48h the day count is written with key SwitchTime.8. From 24h to 47h a fixed
				// "1" is written with key SwitchTime.10. Example: 90000000 ms gives "1 <day>
				// 01:00:00".
				if (hours >= 48)
				{
					ret.Append(hours / 24);
					ret.Append(' ');
					ret.Append(DataProp.getString("SwitchTime.8"));
					ret.Append(' ');
				}
				else if (hours >= 24)
				{
					ret.Append("1 ");
					ret.Append(DataProp.getString("SwitchTime.10"));
					ret.Append(' ');
				}
				ret.Append(((DateFormat) df).format(new Date(time)));
			}
			catch (System.Exception ex)
			{
				TraceLogger.LogException(ex);
				TraceLogger.LogWarning(ex.ToString());
			}

			return ret.ToString();
		}

		/// <summary>
		/// returns the calls time as StringBuffer (ONLY hours)
		/// </summary>
		public virtual string toStringTimeOnlyHours()
		{

			StringBuilder sb = new StringBuilder();
			try
			{
				long t = this.getTime() / 1000L;

				DecimalFormat decfo = new DecimalFormat("00");

				string ts = getTimeSeparator();
				// Hours are not wrapped at 24. Example: 90061000 ms gives t=90061 and "25:01:01",
				// using the locale separator. Milliseconds are truncated.
				sb.Append(t / 3600);
				sb.Append(ts);
				sb.Append(decfo.format((t / 60) % 60));
				sb.Append(ts);
				sb.Append(decfo.format(t % 60));
			}
			catch (System.Exception ex)
			{
				TraceLogger.LogException(ex);
				TraceLogger.LogWarning(ex.ToString());
			}

			return sb.ToString();
		}

		/// <summary>
		/// Returns the time in format hh:mm - but not in local ordering
		/// </summary>
		public virtual string toStringTimeShort()
		{
			DateFormat df = DateFormat.getTimeInstance(DateFormat.SHORT);
			df.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
			SimpleDateFormat sdf = null;
			try
			{
				sdf = (SimpleDateFormat) df;
			}
			catch (ClassCastException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning(e.ToString());
			}
			// Keeps the HH then mm order whatever the locale order is, and only takes the
			// separator from the locale.
			sdf.applyLocalizedPattern("HH" + getTimeSeparator() + "mm");
			return df.format(this);
		}

		/// <summary>
		/// Returns the time in short locale format (not GMT)
		/// </summary>
		public virtual string toStringTimeShortAbsolut()
		{
			// Not set to GMT, so the local zone shift applies.
			return DateFormat.getTimeInstance(DateFormat.SHORT).format(this);
		}
	}



}
