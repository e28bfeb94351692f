/*
 * Labels switch access and maintenance actions as codes 0 to 14, and each constant equals the
 * position of its label, with 0 for "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class SwitchAccessTypeEnum:SSIEnum
	{
		public SwitchAccessTypeEnum()
		{
		}
		public SwitchAccessTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// Codes and labels must stay in step: REBOOT (5) reads "Reboot" and COLDSTART (9) reads
		/// "Coldstart". Adding an action means appending here, adding a constant and raising
		/// getLastValue.
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "WriteMerge", "WriteImmedReboot", "WriteRebootWhenFree", "WriteTimedReboot", "Reboot", "SoftwareUpgrade", "ConfigErased", "WarmStart", "Coldstart", "ReadPassword", "SecurityLogin", "ServiceAccess", "SecurityErased", "SystemShutdown"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int WRITE_MERGE = 1;
		public const int WRITE_IMMED_REBOOT = 2;
		public const int WRITE_REBOOT_WHEN_FREE = 3;
		public const int WRITE_TIMED_REBOOT = 4;
		public const int REBOOT = 5;
		public const int SOFTWARE_UPGRADE = 6;
		public const int CONFIG_ERASED = 7;
		public const int WARM_START = 8;
		public const int COLDSTART = 9;
		public const int READ_PASSWORD = 10;
		public const int SECURITY_LOGIN = 11;
		public const int SERVICE_ACCESS = 12;
		public const int SECURITY_ERASED = 13;
		public const int SYSTEM_SHUTDOWN = 14;
		
		
		
		/// <summary>
		/// SYSTEM_SHUTDOWN (14) is the top code.
		/// </summary>
		public override int getLastValue()
		{
			return SYSTEM_SHUTDOWN;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
