/*
 * Typed SSIEnum for SSL server kinds with a single real value, AVG (1); the static constructor
 * builds the two-entry name table covering 0 and 1.
 */
namespace data.enums
{
	public class SSLServerTypeEnum : SSIEnum
	{
		public const int AVG = 1;
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		private static readonly string[] stringRepresentation;

		static SSLServerTypeEnum()
		{
			int count = 2;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "AVG";
			stringRepresentation = names;
		}

		public SSLServerTypeEnum()
		{
		}

		public SSLServerTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return AVG;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
