/*
 * Labels voicemail email modes as codes 0 to 4, each constant equal to its label's position, with
 * 0 for "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class VMEmailModeEnum:SSIEnum
	{
		public VMEmailModeEnum()
		{
		}
		public VMEmailModeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// OFF (1) is distinct from 0, so a mode that is switched off differs from an invalid one;
		/// FORWARD (4) is the last code.
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "Off", "Alert", "Copy", "Forward"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int OFF = 1;
		public const int ALERT = 2;
		public const int COPY = 3;
		public const int FORWARD = 4;
		
		public override int getLastValue()
		{
			return FORWARD;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
