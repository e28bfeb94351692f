namespace data.enums
{

	/// <summary> Implementation of the call category enumeration that perform
	/// the task of holding the attributes and the behaviour for that
	/// enumeration value.
	/// </summary>
	
	public class CallCategoryEnum : SSIEnum
	{
		/// <summary>
		/// INCOMING_ABANDONED, 3, is the highest code.
		/// </summary>
		public override int getLastValue()
		{
			return INCOMING_ABANDONED;
		}
		/// <summary>
		/// Entries are indexed by code, so 2 gives "Incoming".
		/// </summary>
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/// <summary> Constant for serialization</summary>
		private const long serialVersionUID = 1L;
		
		/// <summary> Enumerator for outgoing calls</summary>
		public const int OUTGOING = 1;
		
		/// <summary> Enumerator for incoming answered calls</summary>
		public const int INCOMING_ANSWERED = 2;
		
		/// <summary> Enumerator for incoming abandoned calls</summary>
		public const int INCOMING_ABANDONED = 3;
		
		
		/// <summary> Holds the set of string representations available.</summary>
		private static readonly string[] stringRepresentation = new string[]{"Invalid", "Outgoing", "Incoming", "Incoming Abandoned"};
		
		
		/// <summary> Default Constructor.
		/// </summary>
		public CallCategoryEnum()
		{
		}
		
		/// <summary> Value Constructor. Constructs an instance of the
		/// <code>CallCategory</code> enumeration class using the supplied value.
		/// </summary>
		/// <param name="value">The <code>Cardinal</code> value to use to initalise the
		/// <code>CallCategory</code> obect.
		/// </param>
		public CallCategoryEnum(basictypes.Cardinal value):base(value)
		{
		}
	}
}
