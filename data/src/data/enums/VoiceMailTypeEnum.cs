/*
 * Labels voicemail system kinds as codes 0 to 10, each constant equal to its label's position,
 * with 0 for "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class VoiceMailTypeEnum:SSIEnum
	{
		public VoiceMailTypeEnum()
		{
		}

		public VoiceMailTypeEnum(Cardinal value):base(value)
		{
		}

		/// <summary>
		/// The order fixes the codes: GROUP (5) reads "Group", and CALL_PILOT (10), the last code
		/// getLastValue returns, reads "CallPilot".
		/// </summary>
		private static readonly System.String[] stringRepresentation = new System.String[]{"Invalid", "Embedded", "VoiceMailLite", "VoiceMailPro", "Audix", "Group", "Centralized", "MMOverSIP", "AAMOverSIP", "Essential", "CallPilot"};
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int EMBEDDED = 1;
		public const int VOICE_MAIL_LITE = 2;
		public const int VOICE_MAIL_PRO = 3;
		public const int AUDIX = 4;
		public const int GROUP = 5;
		public const int CENTRALIZED = 6;
		/// <summary>
		/// Codes 7 and 8 read "MMOverSIP" and "AAMOverSIP".
		/// </summary>
		public const int MM_OVER_SIP = 7;
		public const int AAM_OVER_SIP = 8;
		public const int ESSENTIAL = 9;
		public const int CALL_PILOT = 10;
		
		public override int getLastValue()
		{
			return CALL_PILOT;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
