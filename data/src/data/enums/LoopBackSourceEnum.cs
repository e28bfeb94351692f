/*
 * Typed SSIEnum for where a loopback was started from, with values 1 to 4 plus slot 0 named
 * "Invalid"; it also has an int constructor and a static accessor to the same name table.
 */
namespace data.enums
{
	public class LoopBackSourceEnum : SSIEnum
	{
		public const int LoopBackSourceBOM = 3;
		public const int LoopBackSourceInband = 4;
		public const int LoopBackSourceMan = 2;
		public const int LoopBackSourceNone = 1;
		private const long serialVersionUID = 1L;
		private static readonly string[] stringRepresentation;

		static LoopBackSourceEnum()
		{
			int count = 5;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "None";
			names[2] = "Manual";
			names[3] = "esf_dl";
			names[4] = "Inband";
			stringRepresentation = names;
		}

		public LoopBackSourceEnum()
		{
		}

		public LoopBackSourceEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		/// <summary>
		/// Passes nothing to a base constructor: the implicit parameterless base constructor runs
		/// first, and the int is then stored through setValue.
		/// </summary>
		public LoopBackSourceEnum(int value)
		{
			setValue(value);
		}

		public override int getLastValue()
		{
			return LoopBackSourceInband;
		}

		/// <summary>
		/// Static twin of getStringRepresentations that returns the same shared array without
		/// needing an instance.
		/// </summary>
		public static string[] getsStringRepresentations()
		{
			return stringRepresentation;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
