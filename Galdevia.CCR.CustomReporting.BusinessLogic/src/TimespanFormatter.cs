/*
 * Converts between TimeSpan values and report text, and formats DateTime values, using format
 * strings read once from application settings. Format writes spans of a day or more as a
 * zero-padded day count, a culture-specific day letter and a colon, followed by the time of day.
 * Parse accepts plain TimeSpan text and falls back to that day-prefixed form.
 */
namespace Galdevia.CCR.CustomReporting.BusinessLogic {
	using System;
	using System.Configuration;
	using System.Globalization;
	
	public static class TimespanFormatter {
		private const string TIMESPAN_FORMAT_DEFAULT = @"hh\:mm\:ss";
		private const string TIMESPAN_DAYS_FORMAT_DEFAULT = "00";
		private const string DATETIME_FORMAT_DEFAULT = "G";

		private static readonly string m_timespanFormat;
		private static readonly string m_timespanDaysFormat;
		private static readonly string m_datetimeFormat;
		
		/// <summary>
		/// Each setting replaces its default only when the key exists; the values then stay fixed
		/// for the life of the application domain.
		/// </summary>
		static TimespanFormatter() {
			m_timespanFormat = TIMESPAN_FORMAT_DEFAULT;
			m_timespanDaysFormat = TIMESPAN_DAYS_FORMAT_DEFAULT;
			m_datetimeFormat = DATETIME_FORMAT_DEFAULT;

			if (ConfigurationManager.AppSettings["TimeSpanFormat"] != null) {
				m_timespanFormat = ConfigurationManager.AppSettings["TimeSpanFormat"];
			}

			if (ConfigurationManager.AppSettings["TimeSpanDaysFormat"] != null) {
				m_timespanDaysFormat = ConfigurationManager.AppSettings["TimeSpanDaysFormat"];
			}

			if (ConfigurationManager.AppSettings["DateTimeFormat"] != null) {
				m_datetimeFormat = ConfigurationManager.AppSettings["DateTimeFormat"];
			}
		}

		public static TimeSpan Parse(string text, CultureInfo culture = null) {
			TimeSpan parsedResult;
			bool parseResult = culture == null ? TimeSpan.TryParse(text, out parsedResult) : TimeSpan.TryParse(text, culture, out parsedResult);

			if (!parseResult) {
				// Fallback for text such as "2d:05:30:00": the days part "2d" loses its last
				// character, giving 2 days plus 05:30:00. Text with no colon makes Substring
				// throw, and a non-numeric day count makes int.Parse throw.
				int firstDelimeterPosition = text.IndexOf(":");
				string daysString = text.Substring(0, firstDelimeterPosition);
				int days = int.Parse(daysString.Substring(0, daysString.Length - 1));

				string restOfstring = text.Substring(firstDelimeterPosition + 1);
				parseResult = culture == null ? TimeSpan.TryParse(restOfstring, out parsedResult) : TimeSpan.TryParse(restOfstring, culture, out parsedResult);

				if (parseResult) {
					return TimeSpan.FromDays(days) + parsedResult;
				}
				throw new ArgumentException("Invalid time span to parse");
			}

			return parsedResult; 
		}

		public static string Format(TimeSpan timespan, CultureInfo culture) {
			// Negative spans are shown as zero.
			if (timespan.TotalSeconds < 0) {
				timespan = TimeSpan.Zero;
			}

			string result;
			// With default settings, 1 day 2:03:04 in en-US becomes "01d:02:03:04". Culture is
			// read only here, so a null culture fails only for spans of a day or more.
			if (timespan.Days > 0) {
				result = timespan.Days.ToString(m_timespanDaysFormat);
				timespan = timespan.Subtract(TimeSpan.FromDays(timespan.Days));

				switch (culture.Name.ToLower()) {
					case "de-de":
						result += "T:";
						break;
					case "fr-fr":
						result += "J:";
						break;
					case "es-es":
					case "pt-br":
						result += "D:";
						break;
					case "it-it":
						result += "G:";
						break;
					case "ru-ru":
						result += "Д:";
						break;
					default:
						result += "d:";
						break;
				}

				result += timespan.ToString(m_timespanFormat);
			} else {
				result = timespan.ToString(m_timespanFormat);
			}

			return result;
		}

		public static string Format(DateTime datetime, CultureInfo culture) {
			return datetime.ToString(m_datetimeFormat, culture);
		}
	}
}
