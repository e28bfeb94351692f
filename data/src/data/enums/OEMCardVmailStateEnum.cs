namespace data.enums
{
	/// <summary>
	/// Voicemail card modes from 1 to 4, with 0 meaning invalid.
	/// </summary>
	public class OEMCardVmailStateEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int STATIC_AND_DYNAMIC = 5;

		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		public const int NOT_APPLICABLE = 1;
		public const int STATIC = 2;
		public const int DYNAMIC = 3;
		public const int STATIC_DYNAMIC = 4;

		public OEMCardVmailStateEnum()
		{
		}

		public OEMCardVmailStateEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return STATIC_DYNAMIC;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Position equals code. Slot 4 names the combined static and dynamic mode.
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "NotApplicable", "Static", "Dynamic", "StaticDynamic"};
	}
}
