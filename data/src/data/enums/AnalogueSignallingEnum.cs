/*
 * SSIEnum subclass for analogue signalling values 1 to 9, each paired with its text.
 */
namespace data.enums
{
	public class AnalogueSignallingEnum : SSIEnum
	{
		public const int LOOPSTART = 1;
		public const int LOOPSTART_CLI = 2;
		public const int GROUNDSTART = 3;
		public const int E_MTIE = 4;
		public const int E_MDID = 5;
		public const int E_MSW56 = 6;
		public const int DID = 7;
		public const int CLEAR_64 = 8;
		public const int OUT_OF_SERVICE = 9;
		
		private const long serialVersionUID = 1L;
		/// <summary>
		/// Entry 0 is "Invalid", so index n holds the text for constant n, e.g. GROUNDSTART = 3
		/// gives "Groundstart".
		/// </summary>
		private static readonly string[] stringRepresentation = new string[]{"Invalid", "Loopstart", "LoopstartCLI", "Groundstart", "E&Mtie", "E&MDID", "E&MSw56", "Did", "Clear64", "OutOfService"};
		
		public AnalogueSignallingEnum()
		{
		}
		
		public AnalogueSignallingEnum(basictypes.Cardinal value):base(value)
		{
		}
		
		public override int getLastValue()
		{
			// The highest constant, and also the last index of the string table.
			return OUT_OF_SERVICE;
		}
		
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
