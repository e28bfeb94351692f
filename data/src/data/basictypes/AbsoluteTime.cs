using System;
using Galdevia.Sbcc.EventLogging;

namespace data.basictypes
{
	/// <summary> This class extends <code>java.util.Date</code> by providing format and parsing
	/// function for the absolute time definition defined by the switch standard.
	/// 
	/// <p>Conforms to CCITT Recommendation X.208 for absolute
	/// time. Consists of nine decimal digits, pairwise with the following
	/// meaning: year, month, day, hour, minute, second, time zone indicator,
	/// time zone minute value, time zone second value. Time zone values should
	/// be ignored if time zone indicator is set to zero.</p>
	/// 
	/// <p>Example: 910724161830000 = 24. July 1991 16.18.30
	/// with time zone equal to zero (UTC).</p>
	/// 
	/// <p><b>Note:</b> Time offset is not supported and setting the offset
	/// will be ignored.</p>
	/// </summary>
	[Serializable]
	public class AbsoluteTime:java.util.Date 
	{
		private const long serialVersionUID = 1L;

		/// <summary> Creates and initializes a DateTime object with current date and time.
		/// 
		/// </summary>
		public AbsoluteTime():base()
		{
		}
		/// <summary> Creates and initializes a DateTime object using byte array retrieved
		/// from an SSI message.
		/// 
		/// </summary>
		/// <param name="bits">BitArray to include bit field of time info.
		/// </param>
		public AbsoluteTime(BitArray bits):base()
		{
			this.decode(bits);
		}
		/// <summary>
		/// Adds the other date's milliseconds since the epoch, so the argument acts as a duration.
		/// </summary>
		virtual public void add(java.util.Date time)
		{
			this.setTime(this.getTime() + time.getTime());
		}
		virtual public void add(long millis)
		{
			this.setTime(this.getTime() + millis);
		}
		/// <summary> Decodes the data from the given byte array retrieved
		/// from an SSI message.
		/// 
		/// </summary>
		/// <param name="bits">BitArray to include bit field of time info.
		/// </param>
		/// <returns> the length of decoding bytes from the given byte array.
		/// </returns>
		public virtual int decode(BitArray bits)
		{
			// One Cardinal is reused for all eight fields, read in wire order: year, month, day,
			// hour, minute, second, zone indicator, zone value. Each decode advances through bits,
			// and its return is added to len.
			Cardinal value = new Cardinal();
			int len = value.decode(bits);
			// Year arrives as an offset from 1900 and month as 1..12, while Calendar months start
			// at 0. E.g. 91, 7, 24, 16, 18, 30 gives 24 July 1991 16:18:30, with month index 6.
			int year = value.getIntValue() + 1900;
			len += value.decode(bits);
			int month = value.getIntValue() + - 1;
			len += value.decode(bits);
			int day = value.getIntValue();
			len += value.decode(bits);
			int hour = value.getIntValue();
			len += value.decode(bits);
			int min = value.getIntValue();
			len += value.decode(bits);
			int sec = value.getIntValue();
			// time zone
			len += value.decode(bits);
			int tz = value.getIntValue();
			len += value.decode(bits);
			int tz_val = value.getIntValue();
			if (tz == 0)
			{
				// ignore tz_val
				try
				{
					// getInstance uses the default time zone, so the fields are read as local
					// time. clear() also zeroes the milliseconds, which set() leaves at the
					// current value.
					java.util.Calendar cal = java.util.Calendar.getInstance();
					
					cal.clear();
					cal.set(year, month, day, hour, min, sec);
					this.setTime(cal.getTime().getTime());
				}
				catch (System.Exception e)
				{
                    // On any failure this object keeps its previous time, which after the BitArray
                    // constructor is the creation time.
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Invalid absolute time format: year=" + year + ", month=" + month + ", day=" + day + ", hour=" + hour + "minute=" + min + ", second=" + sec + "time zone indicator=" + tz + ", time zone value=" + tz_val);
				}
				return len;
			}
			else
			{
                // A nonzero indicator leaves the time unchanged. All eight fields were still
                // consumed, so len still lets the caller move past them.
                TraceLogger.LogSevereWarning("Time zone indicator is not supported yet.");
				return len;
			}
		}

		/// <summary> Encodes the time in this <tt>DateTime</tt>
		/// object into the bit array.
		/// 
		/// </summary>
		/// <param name="bits">BitArray to include bit field of time info.
		/// </param>
		/// <returns> the length of encoding bytes from this object
		/// into the given byte array.
		/// </returns>
		public virtual int encode(BitArray bits)
		{
			Cardinal value = new Cardinal(0L);
			int len = 0;
            java.util.Calendar cal = java.util.Calendar.getInstance();
			
			cal.setTime(this);
			// Inverse of decode, using local-time fields: 2005 is written as 105, and Calendar
			// month 0 is written as 1.
			value.setValue(cal.get(java.util.Calendar.YEAR) - 1900);
			len = value.encode(bits);
			value.setValue(cal.get(java.util.Calendar.MONTH) + 1);
			len += value.encode(bits);
			value.setValue(cal.get(java.util.Calendar.DAY_OF_MONTH));
			len += value.encode(bits);
			value.setValue(cal.get(java.util.Calendar.HOUR_OF_DAY));
			len += value.encode(bits);
			value.setValue(cal.get(java.util.Calendar.MINUTE));
			len += value.encode(bits);
			value.setValue(cal.get(java.util.Calendar.SECOND));
			len += value.encode(bits);
			// The same zero is written twice, once for the zone indicator and once for the zone
			// value.
			value.setValue(0L);
			// time zone 0 for GMT.
			len += value.encode(bits);
			// time zone is set to 0 always. regarding to the spec
			len += value.encode(bits);
			return len;
		}
		public override System.Object MemberwiseClone()
		{
			// Builds a new instance, so the copy's time changes independently of this one.
			AbsoluteTime time = new AbsoluteTime();
            time.setTime(getTime());
            time.setDate(getDate());
            return time;
		}

		/// <summary> Widens every year field of the given format's pattern to four digits.
		/// 
		/// </summary>
		/// <param name="df">the format to patch.
		/// </param>
		/// <returns> the same format object.
		/// </returns>
        public static java.text.DateFormat patchTo4DigitYear(java.text.DateFormat df)
        {
            try
            {
                // Other DateFormat kinds have no pattern to edit and are returned unchanged.
                if (!(df is java.text.SimpleDateFormat))
                    return df;

                java.text.SimpleDateFormat sf = (java.text.SimpleDateFormat) df;
                System.Text.StringBuilder newPattern = new System.Text.StringBuilder();
                char[] pattern = sf.toPattern().ToCharArray();
                bool inQuote = false;
                int yearCounter = 0;

                foreach (char c in pattern)
                {
                    // Quoted literal text is skipped. A doubled '' toggles twice and leaves the
                    // state as it was.
                    if (c == '\'')
                        inQuote = !inQuote;
                    if (c == 'y' && !inQuote)
                    {
                        yearCounter++;
                    }
                    else
                    {
                        // A run of one to three y is padded to four before the next character is
                        // appended, e.g. "M/d/yy h:mm" becomes "M/d/yyyy h:mm". Runs of four or
                        // more stay as they are.
                        while (yearCounter > 0 && yearCounter < 4)
                        {
                            newPattern.Append('y');
                            yearCounter++;
                        }
                        yearCounter = 0;
                    }
                    newPattern.Append(c);
                }

                // Pads a run of y that ends the pattern, which the loop never closes.
                while (yearCounter > 0 && yearCounter < 4)
                {
                    newPattern.Append('y');
                    yearCounter++;
                }

                // Changes the passed format in place. On failure the exception is logged and df is
                // returned unpatched.
                sf.applyPattern(newPattern.ToString());
            }
            catch (Exception e)
            {
                TraceLogger.LogException(e);
                TraceLogger.LogWarning(e.ToString());
            }
            return df;
        }

		/// <summary> Method subtract.
		/// 
		/// </summary>
		/// <param name="time">the date whose time is subtracted from this one.
		/// </param>
		public virtual void  subtract(java.util.Date time)
		{
			setTime(this.getTime() - time.getTime());
		}
		
		/// <summary> Method subtract.
		/// 
		/// </summary>
		/// <param name="millis">the time in milliseconds to subtract.
		/// </param>
		public virtual void  subtract(System.Int64 millis)
		{
            this.setTime(this.getTime() - millis);
		}
		
		public override System.String toGMTString()
		{
            // Fixed to GMT whatever the default zone is; the wording still follows the default
            // locale.
            java.text.DateFormat df = java.text.DateFormat.getDateTimeInstance(java.text.DateFormat.MEDIUM, java.text.DateFormat.LONG);
            df.setTimeZone(java.util.TimeZone.getTimeZone("GMT"));
            return df.format(this);
		}
		
		public override System.String ToString()
		{
			return toStringDateTime();
		}
		
		public virtual System.String toStringDate()
		{
            return AbsoluteTime.patchTo4DigitYear(java.text.DateFormat.getDateInstance(java.text.DateFormat.SHORT)).format(this);
		}
		virtual public System.String toStringDateTime()
		{
			return AbsoluteTime.patchTo4DigitYear(java.text.DateFormat.getDateTimeInstance(java.text.DateFormat.SHORT, java.text.DateFormat.MEDIUM)).format(this);
		}
		
		virtual public System.String toStringLongDateTime()
		{
            // A fixed pattern, so the output ignores the locale but still uses the default time
            // zone.
            java.text.DateFormat df = new java.text.SimpleDateFormat("dd/MM/yyyy HH:mm:ss");
            return df.format(this);
		}
		
		virtual public System.String toStringTime()
		{
            // A time-only format has no year, so it is not passed through patchTo4DigitYear.
            return java.text.DateFormat.getTimeInstance(java.text.DateFormat.MEDIUM).format(this);
		}
	}
}
