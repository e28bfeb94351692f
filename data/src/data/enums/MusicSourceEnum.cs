/*
 * Typed SSIEnum for the source of music, with values 1 to 4 named at matching indices of a table
 * that the static constructor builds once.
 */
namespace data.enums
{
	public class MusicSourceEnum : SSIEnum
	{
		public const int EXTERNAL = 2;
		public const int EXTN_PORT = 4;
		public const int FILE = 1;
		private const long serialVersionUID = 1L;
		public const int TONE = 3;
		private static readonly string[] stringRepresentation;

		static MusicSourceEnum()
		{
			int count = 5;
			string[] names = new string[count];
			names[0] = "Invalid";
			// FILE (1) is displayed as "Internal", not "File".
			names[1] = "Internal";
			names[2] = "External";
			names[3] = "Tone";
			names[4] = "ExtensionPort";
			stringRepresentation = names;
		}

		public MusicSourceEnum()
		{
		}

		public MusicSourceEnum(data.basictypes.Cardinal type) : base(type)
		{
		}

		public override int getLastValue()
		{
			return EXTN_PORT;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
