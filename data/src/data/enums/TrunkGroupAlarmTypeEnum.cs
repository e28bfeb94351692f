using System;
using data.basictypes;

namespace data.enums
{
	/// <summary>
	/// Trunk group alarm. Codes index stringRepresentation, with 0 shown as "Invalid".
	/// </summary>
	public class TrunkGroupAlarmTypeEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_ALARM_NO_RTP_PORTS = 9;
		public const int ID_ALARM_RTP_RESPONSE_TIMEOUT = 10;

		public TrunkGroupAlarmTypeEnum()
		{
		}

		public TrunkGroupAlarmTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// Nine entries. SCN_INVALID_CONNECTION = 8 is the last.
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "LOS", "OOS", "Red Alarm", "Blue Alarm", "Yellow Alarm", "IP Connect Fail", "PRI No Licence Available", "SCN Invalid Connection"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int LOS = 1;
		public const int OOS = 2;
		public const int RED_ALARM = 3;
		public const int BLUE_ALARM = 4;
		public const int YELLOW_ALARM = 5;
		public const int IP_CONNECT_FAIL = 6;
		public const int PRI_NO_LICENCE_AVAILABLE = 7;
		public const int SCN_INVALID_CONNECTION = 8;
		
		/// <summary>
		/// Raise this when a new alarm is appended to the array.
		/// </summary>
		public override int getLastValue()
		{
			return SCN_INVALID_CONNECTION;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
