/*
 * Names the 16 card command values from 0 (Invalid) to 15 (ShutdownEVM). SSIEnum reads the name by
 * indexing the array with the value, so each constant must stay equal to the position of its name.
 */
using System;
using data.basictypes;
namespace data.enums
{
	
	/// <summary> Enum to represent the underlying values in the CardCommandInProgressType </summary>
	
	
	public class CardCommandInProgressTypeEnum:SSIEnum
	{
		public CardCommandInProgressTypeEnum():base()
		{
		}
		public CardCommandInProgressTypeEnum(Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// Reads the last constant, so adding a later command means updating this method, the
			// constant and the array together.
			return SHUTDOWN_EVM;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/* Enumeration Constants */
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Index 0 of the array, which is also shown for any value outside 1 to 15; NONE (1) is a
		/// valid value of its own.
		/// </summary>
		public const int TYPE_INVALID = 0;
		public const int NONE = 1;
		public const int BACKUP = 2;
		public const int RESTORE = 3;
		public const int UPGRADE_SLOT1 = 4;
		public const int UPGRADE_SLOT2 = 5;
		public const int COPY_SLOT1 = 6;
		public const int COPY_SLOT2 = 7;
		public const int STARTUP_SLOT1 = 8;
		public const int STARTUP_SLOT2 = 9;
		public const int SHUTDOWN_SLOT1 = 10;
		public const int SHUTDOWN_SLOT2 = 11;
		public const int FORMAT_SLOT1 = 12;
		public const int FORMAT_SLOT2 = 13;
		public const int STARTUP_EVM = 14;
		public const int SHUTDOWN_EVM = 15;
		
		/* String representations of Enumerations */ 
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "None", "Backup", "Restore", "UpgradeSlot1", "UpgradeSlot2", "CopySlot1", "CopySlot2", "StartupSlot1", "StartupSlot2", "ShutdownSlot1", "ShutdownSlot2", "FormatSlot1", "FormatSlot2", "StartupEVM", "ShutdownEVM"};
	}
}
