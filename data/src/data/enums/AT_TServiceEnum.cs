namespace data.enums
{

	/// <summary> Implementation of the AT&amp;T service enumeration that perform the task of
	/// holding the attributes and the behaviour for that enumeration value.
	/// </summary>
	
	public class AT_TServiceEnum : SSIEnum
	{
		/// <summary>
		/// ILDS, 11, is the highest code.
		/// </summary>
		public override int getLastValue()
		{
			return ILDS;
		}
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Codes start at 1; index 0 of the text array is "Invalid".
		/// </summary>
		public const int CALL_BY_CALL = 1;
		public const int SDN = 2;
		public const int MEGACOM_WATS = 3;
		public const int MEGACOM_800 = 4;
		public const int WATS = 5;
		public const int ACCUNET = 6;
		public const int PRIVATE_LINE = 7;
		public const int MULTIQUEST = 8;
		public const int ETN = 9;
		public const int I800 = 10;
		/// <summary>
		/// The array has twelve entries for codes 0 to 11, so adding a code means extending both.
		/// </summary>
		public const int ILDS = 11;
		
		/// <summary> Holds the set of string representations available.
		/// </summary>
		private static readonly string[] stringRepresentation = new string[]{"Invalid", "CallByCall", "SDN", "MegacomWats", "Megacom800", "Wats", "Accunet", "PrivateLine", "Multiquest", "ETN", "I800", "ILDS"};
		
		
		/// <summary> Default Constructor.
		/// </summary>
		public AT_TServiceEnum()
		{
		}
		
		/// <summary> Value Constructor. Constructs an instance of the
		/// <code>AT_TServiceType</code> enumeration class using the supplied value.
		/// </summary>
		/// <param name="value">The <code>Cardinal</code> value to use to initalise the
		/// <code>AT_TServiceType</code> obect.
		/// </param>
		public AT_TServiceEnum(basictypes.Cardinal value):base(value)
		{
		}
	}
}
