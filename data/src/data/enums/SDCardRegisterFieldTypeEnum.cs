namespace data.enums
{
	/// <summary>
	/// SD register field codes from 1 to 7. No constant names 0, but slot 0 holds "Invalid".
	/// </summary>
	public class SDCardRegisterFieldTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int FILE_FORMAT = 8;
		public const int FILE_FORMAT_GROUP = 9;
		public const int MANUFACTURING_DATE = 10;
		public const int PRODUCT_NAME_LOW_BYTE = 11;

		private const long serialVersionUID = 1L;
		public const int CID_MID = 1;
		public const int CID_OID = 2;
		public const int CID_PNM = 3;
		public const int CID_PSN = 4;
		public const int CID_MTD = 5;
		public const int SCR_SD_SPEC = 6;
		public const int SSR_SPEED_CLASS = 7;

		public SDCardRegisterFieldTypeEnum()
		{
		}

		public SDCardRegisterFieldTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return SSR_SPEED_CLASS;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Position equals code. Names read as register:field. For example, 7 gives
		/// "SSR:SPEED_CLASS".
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "CID:MID", "CID:OID", "CID:PNM", "CID:PSN", "CID:MTD", "SCR:SD_SPEC", "SSR:SPEED_CLASS"};
	}
}
