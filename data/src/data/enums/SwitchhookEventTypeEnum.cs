/*
 * Labels hook-switch events as codes 0 to 6, each constant equal to its label's position, with 0
 * for "Invalid".
 */
using System;
using data.basictypes;
namespace data.enums
{
	public class SwitchhookEventTypeEnum:SSIEnum
	{
		public SwitchhookEventTypeEnum()
		{
		}

		public SwitchhookEventTypeEnum(Cardinal value):base(value)
		{
		}
		/// <summary>
		/// Off-hook is split by device (3 handset, 4 headset, 5 speaker), and OFF (6) reads "Off"
		/// and is the last code.
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "On", "Flash", "Off Handset", "Off Headset", "Off Speaker", "Off"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int ON = 1;
		public const int FLASH = 2;
		public const int OFF_HANDSET = 3;
		public const int OFF_HEADSET = 4;
		public const int OFF_SPEAKER = 5;
		public const int OFF = 6;
		
		public override int getLastValue()
		{
			return OFF;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
