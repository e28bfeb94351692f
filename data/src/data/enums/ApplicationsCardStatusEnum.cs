/*
 * Names the ApplicationsCardStatus values from 0 (Invalid) to 7 (HeartbeatLost). SSIEnum.ToString
 * indexes the names array by the held value, and any value outside 1 to 7 falls back to entry 0.
 */
using System;
using data.basictypes;
namespace data.enums
{
	
/// <summary> Enum to represent the underlying values in the ApplicationsCardStatus </summary>
	
	
	public class ApplicationsCardStatusEnum:SSIEnum
	{
		public ApplicationsCardStatusEnum():base()
		{
		}
		public ApplicationsCardStatusEnum(Cardinal type):base(type)
		{
		}
		
		/// <summary>
		/// Must equal HEARTBEAT_LOST, because SSIEnum.ToString uses it as the highest index it
		/// reads from the names array.
		/// </summary>
		public override int getLastValue()
		{
			return 7;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/* Enumeration Constants */
		private const long serialVersionUID = 1L;
		
		public const int INVALID = 0;
		public const int SHUTDOWN = 1;
		public const int STARTING = 2;
		public const int RUNNING = 3;
		public const int SHUTTING_DOWN = 4;
		public const int BOOTING = 5;
		public const int BOOT_FAILED = 6;
		public const int HEARTBEAT_LOST = 7;
		
		/* String representations of Enumerations */ 
		private static readonly System.String[] stringRepresentation;
		static ApplicationsCardStatusEnum()
		{
			// Sized from the last constant (7 + 1 = 8), so every value from 0 to 7 has a slot; a
			// new constant needs this length and getLastValue raised together.
			int length = HEARTBEAT_LOST + 1;
			System.String[] names = new System.String[length];
			names[0] = "Invalid";
			names[1] = "Shutdown";
			names[2] = "Starting";
			names[3] = "Running";
			names[4] = "ShuttingDown";
			names[5] = "Booting";
			names[6] = "BootFailed";
			names[HEARTBEAT_LOST] = "HeartbeatLost";
			stringRepresentation = names;
		}
	}
}
