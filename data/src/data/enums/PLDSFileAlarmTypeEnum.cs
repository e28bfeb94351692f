namespace data.enums
{
	/// <summary>
	/// File and server alarm codes from 1 to 9, with 0 meaning invalid.
	/// </summary>
	public class PLDSFileAlarmTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_CHECKSUM_FAIL = 10;
		public const int ID_CHECKSUM_LOCALLY_MODIFIED = 11;
		public const int ID_INVALID_CONTENT = 12;
		public const int ID_INVALID_FORMAT = 13;
		public const int ID_INVALID_MOUNT = 14;
		public const int ID_MOUNT_FAIL = 15;
		public const int ID_NFS_MOUNT = 16;
		public const int ID_OPEN_FAIL = 17;
		public const int ID_TEMPORAL_CONSISTENCY_FAIL = 18;

		public const int INVALID_HOST_ID = 6;
		public const int INVALID_NAME = 4;
		public const int INVALID_SIGNATURE = 3;
		public const int INVALID_VERSION = 5;
		public const int NO_TAGS = 2;
		public const int NOT_FOUND = 1;
		private const long serialVersionUID = 1L;
		public const int SERVER_INVALID_PRODUCT_VERSION = 9;
		public const int SERVER_NO_PRODUCT_LICENCE = 8;
		public const int SERVER_NOT_RESPONDING = 7;
		public const int TYPE_INVALID = 0;

		public PLDSFileAlarmTypeEnum()
		{
		}

		public PLDSFileAlarmTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			// Literal 9 equals SERVER_INVALID_PRODUCT_VERSION, and the array holds ten names,
			// indexes 0 to 9.
			return 9;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// Position equals code. For example, 7 gives "ServerNotResponding". Display spellings are
		/// kept exactly as listed.
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "NotFound", "NoTags", "InvalidSignature", "InvalidName", "InvalidVersion", "InvalidHosID", "ServerNotResponding", "ServerNoProductLicence", "ServerInvalidProductVersion"};
	}
}
