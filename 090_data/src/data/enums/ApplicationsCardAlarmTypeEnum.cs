using System;
using data.basictypes;
namespace data.enums
{
	
/// <summary> Enum to represent the underlying values in the ApplicationsCardAlarmType </summary>
	
	
	public class ApplicationsCardAlarmTypeEnum:SSIEnum
	{
		public ApplicationsCardAlarmTypeEnum():base()
		{
		}
		public ApplicationsCardAlarmTypeEnum(Cardinal type):base(type)
		{
		}
		
		public override int getLastValue()
		{
			// Tied to CHARGE_FAILURE, so a new last constant also needs this return value and the
			// array size updated.
			return CHARGE_FAILURE;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/* Enumeration Constants */
		private const long serialVersionUID = 1L;
		
		public const int INVALID = 0;
		public const int NO_LICENCE = 1;
		public const int SOFTWARE_MODE = 2;
		public const int EXCESS_CARD = 3;
		public const int HEARTBEAT_FAILURE = 4;
		public const int POWER_FAILURE = 5;
		public const int INTERNAL_ERROR = 6;
		public const int RTC_FAILURE = 7;
		public const int BIOS_ERROR = 8;
		public const int FAN_FAILURE = 9;
		public const int CHARGE_FAILURE = 10;
		
		/* String representations of Enumerations */ 
		private static readonly System.String[] stringRepresentation;
		static ApplicationsCardAlarmTypeEnum()
		{
			// Sized CHARGE_FAILURE + 1 = 11, so every value from 0 to 10 has a slot.
			int tmpVar = CHARGE_FAILURE + 1;
			System.String[] tmpArray = new System.String[tmpVar];
			tmpArray[0] = "Invalid";
			tmpArray[1] = "NoLicense";
			tmpArray[2] = "SoftwareMode";
			tmpArray[3] = "ExcessCard";
			tmpArray[4] = "HeartbeatFailure";
			tmpArray[5] = "PowerFailure";
			tmpArray[6] = "InternalEror";
			tmpArray[7] = "RTCFailure";
			tmpArray[8] = "BIOSError";
			tmpArray[9] = "FanFailure";
			tmpArray[CHARGE_FAILURE] = "ChargeFailure";
			stringRepresentation = tmpArray;
		}
	}
}
