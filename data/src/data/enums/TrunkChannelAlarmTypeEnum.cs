using System;
using data.basictypes;
namespace data.enums
{
	/// <summary>
	/// Trunk channel alarm. There is no constant for 0, but index 0 still shows "Invalid", so real
	/// codes start at 1.
	/// </summary>
	public class TrunkChannelAlarmTypeEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_ALARM_ANALOGUE_CHANNEL_NO_ANNOUNCEMENT = 7;
		public const int ID_ALARM_ANALOGUE_CHANNEL_NO_ANSWER = 8;
		public const int ID_ALARM_CHANNEL_NO_IOCALL = 9;
		public const int ID_ALARM_DDI_LIMIT = 10;
		public const int ID_ALARM_DUPLICATE_LINE_DDI_MAPPING = 11;
		public const int ID_ALARM_DUPLICATE_VMPROAUTO_ROUTE = 12;

		public TrunkChannelAlarmTypeEnum()
		{
		}

		public TrunkChannelAlarmTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// Index i names code i, for example NO_ROUTE = 5 shows "NoRoute".
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "SeizeFailure", "IncomingCallOutgoingTrunk", "CLINotDelivered", "DDIIncomplete", "NoRoute", "RouteToNoVM"};
		private const long serialVersionUID = 1L;
		public const int SEIZE_FAILURE = 1;
		public const int INCOMING_CALL_OUTGOING_TRUNK = 2;
		public const int CLI_NOT_DELIVERED = 3;
		public const int DDI_INCOMPLETE = 4;
		public const int NO_ROUTE = 5;
		public const int ROUTE_TO_NO_VM = 6;
		
		/// <summary>
		/// The valid range is 1 to ROUTE_TO_NO_VM = 6.
		/// </summary>
		public override int getLastValue()
		{
			return ROUTE_TO_NO_VM;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
