/*
 * Wraps a territory variant code in a Cardinal field and labels it: 1 is "ROW" and 2 is "US", and
 * ToString gives "Invalid" for 0 or anything outside 1 to 2.
 */
using System;
using data.basictypes;

namespace data.enums
{
	[Serializable]
	public class TerritoryVariantEnum:SSIEnum
	{
		public TerritoryVariantEnum()
		{
			// A new instance holds code 0 and prints "Invalid".
			territoryVariant = new Cardinal(0);
		}
		public TerritoryVariantEnum(Cardinal variant)
		{
			this.territoryVariant = variant;
		}
		
		public virtual Cardinal getTerritoryVariant()
		{
			return territoryVariant;
		}
		
		/// <summary>
		/// Keeps the Cardinal as given; if it is null, ToString throws when it calls getIntValue.
		/// </summary>
		public virtual void  setTerritoryVariant(Cardinal territoryVariant)
		{
			this.territoryVariant = territoryVariant;
		}
		
		public virtual void  setTerritoryVariant(int territoryVariant)
		{
			this.territoryVariant = new Cardinal(territoryVariant);
		}
		
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "ROW", "US"};
		private const long serialVersionUID = 1L;
		public const int UNKNWON = 0;
		public const int ROW = 1;
		public const int US = 2;
		public const int MAX = 3;
		
		public Cardinal territoryVariant;
		
		public override System.String ToString()
		{
			int type = territoryVariant.getIntValue();
			// MAX (3) is an exclusive bound, so 3 prints "Invalid" just as 0 does.
			if (type <= UNKNWON || type >= MAX)
			{
				return stringRepresentation[UNKNWON];
			}
			return stringRepresentation[type];
		}
		
		public override int getLastValue()
		{
			return MAX;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
