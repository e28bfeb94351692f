/*
 * Answers Java Calendar.getActualMaximum queries. Month and year lengths come from a shared .NET
 * calendar, the other supported fields return fixed limits, and any other field throws
 * UnsupportedOperationException.
 */
using System;
using com.ms.vjsharp.cor;

namespace java.util {
	public abstract class JSharpUtil_Calendar
	{
		static System.Globalization.Calendar gcal;
		JSharpUtil_Calendar() {
		}
		public static int getActualMaximum(Calendar calendar, int field)
		{
			DateTime a = jp.sysavo.jsharp.JSharpConv.ToDateTime(calendar);
			switch (field)
			{
			case Calendar.DAY_OF_MONTH:
				// Java months count from 0 and .NET months from 1. So MONTH 1 (February) is passed
				// as month 2, giving 28 or 29 days depending on the year.
				return gcal.GetDaysInMonth(calendar.get(Calendar.YEAR), calendar.get(Calendar.MONTH) + 1);
			case Calendar.DAY_OF_YEAR:
				return gcal.GetDaysInYear(calendar.get(Calendar.YEAR));
			case Calendar.WEEK_OF_YEAR:
				return 53;
			case Calendar.MONTH:
				return 11;
			case Calendar.DAY_OF_WEEK:
				return 7;
			case Calendar.HOUR:	// 12 hours mode
			case Calendar.HOUR_OF_DAY : // 24 hours
				return 23;
			case Calendar.MINUTE:
			case Calendar.SECOND:
				return 59;
			case Calendar.MILLISECOND:
				return 999;
			}
			throw new java.lang.UnsupportedOperationException();
		}
		/*** Member hiding (from parent: Object) ***/
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone() {
			// Runs the Java-side clone step, declared to throw CloneNotSupportedException, before
			// the shallow copy is made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
		[JavaFlags(4227073)]
		public override System.String ToString() {
			return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
		} //ToString
	}
}
