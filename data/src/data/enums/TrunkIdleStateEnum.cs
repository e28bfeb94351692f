using System;
using data.basictypes;

namespace data.enums
{
	/// <summary>
	/// Idle state of a trunk. There is no constant for 0, which displays as "Invalid".
	/// </summary>
	public class TrunkIdleStateEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int PRE_ALERTING = 6;

		public TrunkIdleStateEnum()
		{
		}
		public TrunkIdleStateEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// Index i names code i, for example CONNECTED_WAN = 4 shows "ConnectedWAN".
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "Normal", "Clearing", "OutOfService", "ConnectedWAN", "Prealerting"};
		private const long serialVersionUID = 1L;
		public const int NORMAL = 1;
		public const int CLEARING = 2;
		public const int OUT_OF_SERVICE = 3;
		public const int CONNECTED_WAN = 4;
		public const int PREALERTING = 5;
		
		/// <summary>
		/// The highest code is PREALERTING = 5.
		/// </summary>
		public override int getLastValue()
		{
			return PREALERTING;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
