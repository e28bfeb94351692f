using System;
using data.basictypes;
namespace data.enums
{
	
/// <summary> Enum to represent the underlying values in the ApplicationsCardAlarmType </summary>
	
	
	public class ApplicationsCardAlarmTypeEnum:SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_APPERR_CARD_RESET = 11;
		public const int ID_APPERR_CPU_EXCEPTIONS_OCCURRED = 12;
		public const int ID_APPERR_DATABASE_CORRUPTION = 13;
		public const int ID_APPERR_EVENT_LOGGER_FAILED = 14;
		public const int ID_APPERR_FAILED_OPERATION = 15;
		public const int ID_APPERR_INVALID_CONFIGURATION = 16;
		public const int ID_APPERR_IO_THREAD_RESTART = 17;
		public const int ID_APPERR_IO_THREAD_STOPPED = 18;
		public const int ID_APPERR_MOH_FILE_CORRUPTED = 19;
		public const int ID_APPERR_OPERATING_SYSTEM_FAILURE = 20;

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
			int length = CHARGE_FAILURE + 1;
			System.String[] names = new System.String[length];
			names[0] = "Invalid";
			names[1] = "NoLicense";
			names[2] = "SoftwareMode";
			names[3] = "ExcessCard";
			names[4] = "HeartbeatFailure";
			names[5] = "PowerFailure";
			names[6] = "InternalEror";
			names[7] = "RTCFailure";
			names[8] = "BIOSError";
			names[9] = "FanFailure";
			names[CHARGE_FAILURE] = "ChargeFailure";
			stringRepresentation = names;
		}
	}
}
