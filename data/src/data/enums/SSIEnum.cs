using System;
using com.ms.vjsharp.lang;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Base class for all OM enumeration types. This class holds the
	/// underlying value and maps it to its String representation.
	/// 
	/// </summary>
	
	[Serializable()]public abstract class SSIEnum
	{
        /// <summary>
        /// Must equal the highest constant and be one less than the string array length, or
        /// ToString indexes past the end.
        /// </summary>
        public abstract int getLastValue();

        /// <summary>Directory entry kinds the plug-in compares entries with (DirectoryEntryTypeEnum values).</summary>
        public const int USER = DirectoryEntryTypeEnum.USER;
        public const int HUNT_GRP = DirectoryEntryTypeEnum.HUNT_GROUP;
        /// <summary>
        /// Entry 0 is the "Invalid" text, and entry n is the text for value n.
        /// </summary>
        public abstract System.String[] getStringRepresentations();
		static SSIEnum()
		{
		}
		
		/// <summary> Default constructor </summary>
		public SSIEnum()
		{
			// Starts at INVALID without going through setValue, so no warning is logged.
			value = new Cardinal(0);
		}
		
		/// <summary> Constructor that sets the enum to the supplied value.
		/// A value outside the range of defined values is logged as a warning.
		/// 
		/// </summary>
		/// <param name="value">the enum value
		/// </param>
		public SSIEnum(Cardinal value)
		{
			// setValue calls the virtual getLastValue during base construction, so overrides must
			// not depend on subclass instance fields.
			setValue(value);
		}
		
		/// <summary> Constructor that sets the enum to the supplied value.
		/// 
		/// </summary>
		/// <param name="value">the enum value
		/// </param>
		public SSIEnum(System.Int32 value)
		{
			setValue(value);
		}
		
		/// <summary> Simplifies testing enum values by providing a one step check
		/// and avoids the need to cast int to Cardinal
		/// </summary>
		public virtual bool equals(int value)
		{
			// The stored value must not be null.
			return this.value.getIntValue() == value;
		}
		
		/// <seealso cref="java.lang.Object.hashCode">
		/// </seealso>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		/// <seealso cref="java.lang.Object.equals">
		/// </seealso>
		public override bool Equals(System.Object obj)
		{
			if ((System.Object) this == obj)
				return true;

			if (obj == null)
				return false;

			// A bare Cardinal is compared with the stored value directly.
			if (obj is Cardinal)
				return this.value.Equals(obj);

			// A plain number (the enum classes' int constants) is compared with the value, as equals(int) does.
			if (obj is int)
				return equals((int)obj);
			
			// obj must be of this enum's class or a subclass of it.
			return ObjectImpl.getClass(this).isAssignableFrom(ObjectImpl.getClass(obj)) && value.Equals(((SSIEnum) obj).getValue());
		}

        /// <summary> Return the CardinalValue associated with this Enum object.
        /// 
        /// </summary>
        /// <returns>
        /// </returns>
        public virtual Cardinal getValue()
        {
            return value;
        }

        public static void reloadBundle()
        {
        }
		
		/// <summary> Sets the underlying value and logs a warning if it is unknown or invalid.
		/// 
		/// </summary>
		/// <param name="value">a <code>Cardinal</code> value
		/// </param>
		public virtual void  setValue(Cardinal value)
		{
			// The value is stored even when it is out of range or null. Only a warning is logged.
			this.value = value;
			if (value != null)
			{
				// Zero, anything above getLastValue and Cardinal's special marker values all count
				// as invalid.
				if (value.getIntValue() <= 0 || 
					value.getIntValue() > getLastValue() || 
					value.isAll() || 
					value.isEnd() || 
					value.isEscape() || 
					value.isNoSuchField() || 
					value.isInvalidHMAC())
				{
					System.String className;
					try
					{
						className = ObjectImpl.getClass(this).getName();
					}
					catch (System.Exception t)
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogException(t);
						// Logs with an empty class name rather than losing the warning.
						className = "";
					}
					
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknown or invalid " + className + " value: " + value.getIntValue());
				}
			}
		}
		
		/// <summary> Sets the underlying value.
		/// 
		/// </summary>
		/// <param name="value">the enum value
		/// </param>
		public virtual void  setValue(int value)
		{
			setValue(new Cardinal((long) value));
		}
		
		/// <summary> Method to return the value currently associated with this enum, i.e. the 
		/// String representation of the value. If the value is null, then null should be retured.
		/// If the value is not in range then "Invalid" should be returned.
		/// 
		/// </summary>
		/// <returns> the value currently associated with this enum
		/// </returns>
		public virtual System.String toLocalizedString()
		{
			if (value == null)
			{
				return null;
			}
			// Returns the same text as ToString, so a null value yields null.
			System.String toString = ToString();
			
			return toString;
		}
		
		/// <summary> Utility function to return the locate specific String representation of the value of the enum
		/// object supplied as an argument. If the object is null then an empty string is returned.
		/// 
		/// </summary>
		/// <returns> the String describing the value of the supplied enum object (for the current
		/// Locale), an empty string if obj is null
		/// </returns>
		public static System.String toLocalizedString(SSIEnum obj)
		{
			return (obj != null)?obj.toLocalizedString():"";
		}
		
		/// <summary> Accessor method to return the String representation of this enumeration value.
		/// Values outside the defined range are represented by the first entry ("Invalid").
		/// 
		/// </summary>
		/// <returns> a description of this object
		/// </returns>
		public override System.String ToString()
		{
			if (value == null)
			{
				return null;
			}
			
			int enumValue = value.getIntValue();
			
			// Out-of-range values fall back to entry 0.
			if ((enumValue <= 0) || (enumValue > getLastValue()))
			{
				// Return "Invalid"
				return getStringRepresentations()[0];
			}
			else
			{
				return getStringRepresentations()[enumValue];
			}
		}
		
		
		/// <summary> Enumeration constants </summary>
		public const int INVALID = 0;
		
		private Cardinal value;
	}
}
