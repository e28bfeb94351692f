/*
 * Wraps an extension type code in a Cardinal field and maps it to a label. ToString treats code 0
 * and anything outside 1 to 3 as "Invalid", and Equals lets the object be compared with a plain
 * int.
 */
using System;
using data.basictypes;
namespace data.enums
{
	[Serializable]
	public class StarExtnTypeEnum:SSIEnum
	{
		/// <summary>
		/// Starts at code 0, so a new instance prints "Invalid".
		/// </summary>
		public StarExtnTypeEnum()
		{
			extnType = new Cardinal(0);
		}

		public StarExtnTypeEnum(Cardinal type)
		{
			this.setExtnType(type);
		}

		public virtual Cardinal getExtnType()
		{
			return extnType;
		}
		
		
		public override System.String ToString()
		{
			int type = extnType.getIntValue();
			// For example 2 prints "DSPhones", while 4 or -1 print "Invalid".
			if (type <= UNKNWON_TYPE || type >= MAX_TYPE)
			{
				return stringRepresentation[UNKNWON_TYPE];
			}
			return stringRepresentation[type];
		}
		
		/// <summary>
		/// Stores the reference as given; a null Cardinal would make ToString and the int form of
		/// Equals throw when they call getIntValue.
		/// </summary>
		public virtual void  setExtnType(Cardinal extnType)
		{
			this.extnType = extnType;
		}
		
		public virtual void  setExtnType(int extnType)
		{
			this.extnType = new Cardinal(extnType);
		}

		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "POTPhones", "DSPhones", "DTPhones"};
		
		private const long serialVersionUID = 1L;
		
		public const int UNKNWON_TYPE = 0;
		public const int POTPHONES = 1;
		public const int DSPHONES = 2;
		public const int DTPHONES = 3;
		public const int MAX_TYPE = 4;
		public Cardinal extnType;
		
		public  override bool Equals(System.Object obj)
		{
			if (obj is int)
			{
				return extnType.getIntValue() == (int) obj;
			}
			else
			{
				return base.Equals(obj);
			}
		}
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		
		public override int getLastValue()
		{
			return MAX_TYPE;
		}
		
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
