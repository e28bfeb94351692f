using System;

namespace views.util
{
	/// <summary>
	/// A measured value with the scale, number format and prefix/suffix it is shown with, e.g. a
	/// jitter of 3700 at scale .001 with one fraction digit and " ms" shows as "3.7 ms".
	/// </summary>
	public class FormattedValue : IComparable
	{
		private readonly double value;
		private readonly java.text.NumberFormat format;
		private readonly string prefix;
		private readonly string suffix;

		public FormattedValue(data.basictypes.Cardinal value, double scale, java.text.NumberFormat format)
			: this(value, scale, format, null, null)
		{
		}

		/// <summary>A value not received (null) shows as an empty text.</summary>
		public FormattedValue(data.basictypes.Cardinal value, double scale, java.text.NumberFormat format, string prefix, string suffix)
		{
			this.value = value == null ? double.NaN : value.getValue() * scale;
			this.format = format;
			this.prefix = prefix;
			this.suffix = suffix;
		}

		public virtual double getValue() { return value; }

		public virtual int CompareTo(object o)
		{
			FormattedValue other = o as FormattedValue;
			return other == null ? 1 : value.CompareTo(other.value);
		}

		public override string ToString()
		{
			if (double.IsNaN(value))
			{
				return "";
			}
			string text = format != null ? format.format(value) : value.ToString(System.Globalization.CultureInfo.InvariantCulture);
			return (prefix ?? "") + text + (suffix ?? "");
		}
	}
}
