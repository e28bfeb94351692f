namespace data.enums
{
	
	/// <summary> Implementation of the alarm type enumeration that perform the task of
	/// holding the attributes and the behaviour for that enumeration value.
	/// </summary>
	public class AlarmTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_CALL_QOS_ALARM = 5;
		public const int ID_CONFIG_ALARM = 6;
		public const int ID_LINK_ALARM = 4;
		public const int ID_SECURITY_ALARM = 7;
		public const int ID_SERVICE_ALARM = 2;
		public const int ID_TRUNK_ALARM = 3;

		/// <summary>
		/// CALL_QOS_ALARM, 5, is the highest code.
		/// </summary>
		public override int getLastValue()
		{
			return CALL_QOS_ALARM;
		}
		/// <summary>
		/// Entries are indexed by code, so index 5 gives "Call QoS".
		/// </summary>
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/// <summary> Constant for serialization</summary>
		private const long serialVersionUID = 1L;
		
		/// <summary> Enumerator for alarm type invalid alarm</summary>
		public const int TYPE_INVALID = 0;
		
		/// <summary> Enumerator for configuration alarm</summary>
		public const int CONFIGURATION_ALARM = 1;
		
		/// <summary> Enumerator for service alarm</summary>
		public const int SERVICE_ALARM = 2;
		
		/// <summary> Enumerator for trunk alarm</summary>
		public const int TRUNK_ALARM = 3;
		
		/// <summary> Enumerator for Link alarm</summary>
		public const int LINK_ALARM = 4;
		
		// Optional for alarm types supported by platform
		
		/// <summary> Enumerator for call QoS alarm</summary>
		public const int CALL_QOS_ALARM = 5;
		// Optional
		
		/// <summary> Holds the set of string representations available.</summary>
		private static readonly string[] stringRepresentation = new string[]{"Invalid", "Configuration", "Service", "Trunk", "Link", "Call QoS"};
		
		
		/// <summary> Default Constructor.
		/// </summary>
		public AlarmTypeEnum()
		{
		}
		
		/// <summary> Value Constructor. Constructs an instance of the
		/// <code>AlarmType</code> enumerationclass using the supplied value.
		/// </summary>
		/// <param name="type">The <code>Cardinal</code> value to use to initalise the
		/// <code>AlarmType</code> obect.
		/// </param>
		public AlarmTypeEnum(basictypes.Cardinal type):base(type)
		{
		}
	}
}
