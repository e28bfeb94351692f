/*
 * Typed SSIEnum naming the SD card registers CID to SSR as values 1 to 5; index 0 of the name
 * table is "Invalid", though no constant names 0.
 */
namespace data.enums
{
	public class SDCardRegisterTypeEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int CID = 1;
		public const int CSD = 2;
		public const int SCR = 3;
		public const int OCR = 4;
		public const int SSR = 5;

		public SDCardRegisterTypeEnum()
		{
		}

		public SDCardRegisterTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return SSR;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		private static readonly string[] stringRepresentation = {"Invalid", "CID", "CSD", "SCR", "OCR", "SSR"};
	}
}
