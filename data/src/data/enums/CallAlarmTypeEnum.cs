namespace data.enums
{
	
	/// <summary> Implementation of the call alarm type enumeration that perform the task
	/// of holding the attributes and the behaviour for that enumeration value.
	/// </summary>
	public class CallAlarmTypeEnum : SSIEnum
	{
		/// <summary>
		/// FNE_NO_MATCH, 3, is the highest code.
		/// </summary>
		public override int getLastValue()
		{
			return FNE_NO_MATCH;
		}
		/// <summary>
		/// Entries are indexed by code, so 1 gives "NetworkInterconnectFailed".
		/// </summary>
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/// <summary> Constant for serialization</summary>
		private const long serialVersionUID = 1L;
		
		/// <summary> Enumerator for call alarm type invalid alarm</summary>
		public const int TYPE_INVALID = 0;
		
		/// <summary> Enumerator for network interconnect failure</summary>
		public const int NETWORK_INTERCONNECT = 1;
		
		/// <summary> Enumerator for DTMF receiver assignment failure</summary>
		public const int DTMF_RECEIVER = 2;
		
		/// <summary> Enumerator for FNE no match alarm</summary>
		public const int FNE_NO_MATCH = 3;
		
		/// <summary> Holds the set of string representations available.</summary>
		private static readonly string[] stringRepresentation = new string[]{"Invalid", "NetworkInterconnectFailed", "DTMFReceiverAssignmentFailed", "FNENoMatchedUser"};
		
		
		/// <summary> Default Constructor.
		/// </summary>
		public CallAlarmTypeEnum()
		{
		}
		
		/// <summary> Value Constructor. Constructs an instance of the
		/// <code>CallAlarmType</code> enumerationclass using the supplied value.
		/// </summary>
		/// <param name="value">The <code>Cardinal</code> value to use to initalise the
		/// <code>CallAlarmType</code> obect.
		/// </param>
		public CallAlarmTypeEnum(basictypes.Cardinal value):base(value)
		{
		}
	}
}
