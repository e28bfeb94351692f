/*
 * Labels what a voicemail port is used for as codes 0 to 3, each constant equal to its label's
 * position, with 0 for "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class VMPortUsageEnum:SSIEnum
	{
		public VMPortUsageEnum()
		{
		}

		public VMPortUsageEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// RECORDING (2) reads "Recording", and ANNOUNCEMENT (3) is the last entry and the code
		/// getLastValue returns.
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "Voicemail", "Recording", "Announcement"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int VOICEMAIL = 1;
		public const int RECORDING = 2;
		public const int ANNOUNCEMENT = 3;
		
		public override int getLastValue()
		{
			return ANNOUNCEMENT;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
