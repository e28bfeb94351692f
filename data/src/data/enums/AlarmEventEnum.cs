namespace data.enums
{


	/// <summary> Implementation of the Alarm event type enumeration that perform
	/// the task of holding the attributes and the behaviour for that
	/// enumeration value.
	/// </summary>
	
	public class AlarmEventEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_CLEAR_EVENT = 4;
		public const int ID_DATA_CHANGE_EVENT = 5;

		/// <summary>
		/// ALARM_CLEARED is the highest code, 3.
		/// </summary>
		public override int getLastValue()
		{
			return ALARM_CLEARED;
		}
		/// <summary>
		/// Entries are indexed by code: entry 0 is "Invalid" and entry 3 is "Alarm cleared".
		/// </summary>
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/// <summary> Constant for serialization</summary>
		private const long serialVersionUID = 1L;
		
		/// <summary> Enumerator for alarm event type invalid alarm event</summary>
		public const int TYPE_INVALID = 0;
		
		/// <summary> Enumerator for alarm event type alarm occurred</summary>
		public const int ALARM_OCCURRED = 1;
		
		/// <summary> Enumerator for alarm event type alarm ceased</summary>
		public const int ALARM_CEASED = 2;
		
		/// <summary> Enumerator for alarm event type alarm cleared</summary>
		public const int ALARM_CLEARED = 3;
		
		/// <summary> Holds the set of string representations available.</summary>
		private static readonly string[] stringRepresentation = new string[]{"Invalid", "Alarm occurred", "Alarm ceased", "Alarm cleared"};
		
		
		/// <summary> Default Constructor.
		/// </summary>
		public AlarmEventEnum()
		{
		}
		
		/// <summary> Value Constructor. Constructs an instance of the
		/// <code>AlarmEvent</code> enumeration class using the supplied value.
		/// </summary>
		/// <param name="type">The <code>Cardinal</code> value to use to initalise the
		/// <code>AlarmEvent</code> obect.
		/// </param>
		public AlarmEventEnum(basictypes.Cardinal type):base(type)
		{
		}
		
		/// <summary> Value Constructor. Constructs an instance of the
		/// <code>AlarmEvent</code> enumeration class using the supplied integer
		/// value.
		/// </summary>
		/// <param name="value">The integer value to use to initialise the
		/// <code>AlarmEvent</code> enumeration object.
		/// </param>
		public AlarmEventEnum(int value):base(value)
		{
		}
	}
}
