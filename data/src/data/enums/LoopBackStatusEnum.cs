/*
 * Typed SSIEnum for the current loopback mode, with values 1 to 4 and index 0 named "Invalid"; it
 * can be built from a Cardinal or a plain int.
 */
namespace data.enums
{
	public class LoopBackStatusEnum : SSIEnum
	{
		public const int LoopBackStatusLine = 3;
		public const int LoopBackStatusLine_Jitter = 4;
		public const int LoopBackStatusNone = 1;
		public const int LoopBackStatusPayload = 2;
		private const long serialVersionUID = 1L;
		private static readonly string[] stringRepresentation;

		static LoopBackStatusEnum()
		{
			int count = 5;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "None";
			names[2] = "Payload";
			names[3] = "Line";
			// Value 4, LoopBackStatusLine_Jitter, is shown as "Line Anti-Jitter" and is the value
			// getLastValue returns.
			names[4] = "Line Anti-Jitter";
			stringRepresentation = names;
		}

		public LoopBackStatusEnum()
		{
		}

		public LoopBackStatusEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public LoopBackStatusEnum(int value)
		{
			setValue(value);
		}

		public override int getLastValue()
		{
			return LoopBackStatusLine_Jitter;
		}

		/// <summary>
		/// Returns the same array object as the instance method, so the names can be read without
		/// creating an enum.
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
