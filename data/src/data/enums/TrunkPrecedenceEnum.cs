/*
 * Typed SSIEnum ranking a trunk as PRIMARY (1) or SECONDARY (2); no constant is declared for 0,
 * but its name slot reads "Invalid".
 */
namespace data.enums
{
	public class TrunkPrecedenceEnum : SSIEnum
	{
		public const int PRIMARY = 1;
		public const int SECONDARY = 2;
		private const long serialVersionUID = 1L;
		private static readonly string[] stringRepresentation;

		static TrunkPrecedenceEnum()
		{
			// Three slots cover values 0 to 2, with SECONDARY, the value getLastValue returns, at
			// the last index.
			int count = 3;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "Primary";
			names[2] = "Secondary";
			stringRepresentation = names;
		}

		public TrunkPrecedenceEnum()
		{
		}

		public TrunkPrecedenceEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return SECONDARY;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
