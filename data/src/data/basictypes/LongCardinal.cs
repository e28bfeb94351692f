using System;
using com.ms.vjsharp.lang;
namespace data.basictypes
{
	
	/// <summary> A cardinal value that is encoded in 24 or 43 bits depending on its size. </summary>
	[Serializable()]public class LongCardinal : System.ICloneable, System.IComparable
	{
		
		/// <summary> The underlying value. </summary>
		public long value;
		
		public LongCardinal()
		{
			value = 0;
		}
		public LongCardinal(BitArray bits)
		{
			value = 0;
			decode(bits);
		}
		public LongCardinal(long value)
		{
			this.value = 0;
			this.value = value;
		}
		
		/// <summary> Clone supplied object and return the clone.
		/// 
		/// </summary>
		public virtual System.Object Clone()
		{
			
			try
			{
				return this.MemberwiseClone();
			}
			catch (System.Exception t)
			{
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(t);
				// Logs the failure and returns null instead of throwing.
				return null;
			}
		}
		
		/// <summary> Compare this to the supplied Object, the result indicates if this
		/// object should be placed before or after the supplied object.
		/// That is it returns either a -1, 0 or 1 to indicate whether this obj
		/// is less than, equal to or greater than the supplied object.
		/// If the supplied object is not comparable to this object then 0 is returned.
		/// </summary>
		/// <returns> -1 if this obj is less than/before supplied object,
		/// 0 if this object is equal to/or not comparable to the supplied object.
		/// 1 if this obj is greater than/after supplied object or the supplied object is null.
		/// </returns>
		public virtual int CompareTo(System.Object o)
		{
			if (o == null)
			{
				return 1;
			}
			else if (o is LongCardinal)
			{
				long other = ((LongCardinal) o).value;
				return value < other?- 1:(value == other?0:1);
			}
			else
			{
				return 0;
			}
		}
		
		/// <summary> Decode the supplied bit array into an BasicType value. 
		/// 
		/// </summary>
		/// <param name="bits">the bit array to be decoded
		/// </param>
		/// <returns> the number of bits decoded
		/// </returns>
		public virtual int decode(BitArray bits)
		{
			value = 0;
			int bitsDecoded = 0;
			
			// A leading 0 bit selects the short 24-bit form, and a leading 1 selects the long
			// 43-bit form.
			if (!bits.getBit(0))
			{
				// 0 start means that next 23 bits represent the value
				value = bits.getLongValue(1, 23);
				bitsDecoded = 24;
			}
			else
			{
				// 1 start: the bits after the 2 bit prefix represent the value - 0x800000
				value = bits.getLongValue(2, 42) + 8388608L;
				bitsDecoded = 43;
			}
			
			// Consumes the decoded bits from the caller's array, so repeated decodes read
			// consecutive fields.
			bits.deleteFirstBits(bitsDecoded);
			return bitsDecoded;
		}
		
		/// <summary> Encode value as a bit array and append to the supplied BitArray object.
		/// 
		/// </summary>
		/// <returns> int the number of bits used by this value when encoded
		/// </returns>
		public virtual int encode(BitArray bits)
		{
			int length = 0;
			
			// Values below 2^23 fit in 23 bits after a single 0 bit. Example: 100 is written as 0
			// followed by 100 in 23 bits, 24 bits in total.
			if (value < 8388608L)
			{
				length = 24;
				bits.addIntValueToEnd(0, 1);
				bits.addLongValueToEnd(value, length - 1);
				return length;
			}
			else
			{
				length = 43;
				// Writes the prefix 10 and then value minus 2^23. Example: 8388608 becomes 10
				// followed by 41 zero bits, 43 bits in total.
				bits.addIntValueToEnd(2, 2);
				bits.addLongValueToEnd(value - 8388608L, length - 2);
				return length;
			}
		}
		
		/// <summary> Accessor function for field value.
		/// 
		/// </summary>
		/// <returns> the underlying value
		/// </returns>
		public virtual long getValue()
		{
			return value;
		}
		
		/// <summary> Creates and returns a shallow copy of this object.
		/// 
		/// </summary>
		/// <returns> a clone of this instance, or null if cloning is not supported.
		/// </returns>
		public new System.Object MemberwiseClone()
		{
			try
			{
				ObjectImpl.clone(this);
				return base.MemberwiseClone();
			}
			catch (java.lang.CloneNotSupportedException)
			{
				return null;
			}
		}
		
		/// <summary> Sets the underlying value.
		/// 
		/// </summary>
		/// <param name="value">the new value
		/// </param>
		public virtual void  setValue(long value)
		{
			this.value = value;
		}
		
		/// <summary> Returns the underlying value as a decimal string.
		/// 
		/// </summary>
		/// <returns> a string representation of the object.
		/// </returns>
		public override System.String ToString()
		{
			return new System.Text.StringBuilder("").Append(value).ToString();
		}
		
		private const long serialVersionUID = 1L;
	}
}
