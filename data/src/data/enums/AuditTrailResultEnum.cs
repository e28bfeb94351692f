namespace data.enums
{

	/// <summary> Implementation of the Audit Trail result type enumeration that perform
	/// the task of holding the attributes and the behaviour for that enumeration
	/// value.
	/// </summary>
	
	public class AuditTrailResultEnum : SSIEnum
	{
		/// <summary>
		/// SUCCESS, 3, is the highest code.
		/// </summary>
		public override int getLastValue()
		{
			return SUCCESS;
		}
		/// <summary>
		/// Entries are indexed by code, so 2 gives "SuccessWithErrors".
		/// </summary>
		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		/// <summary> Constant for serialization</summary>
		private const long serialVersionUID = 1L;
		
		/// <summary> Enumerator for Audit Trail result type invalid result</summary>
		public const int TYPE_INVALID = 0;
		
		/// <summary> Enumerator for Audit Trail result type failure</summary>
		public const int FAILURE = 1;
		
		/// <summary> Enumerator for Audit Trail result type success with errors</summary>
		public const int SUCCESS_WITH_ERRORS = 2;
		
		/// <summary> Enumerator for Audit Trail result type success</summary>
		public const int SUCCESS = 3;
		
		/// <summary> Holds the set of string representations available.</summary>
		private static readonly string[] stringRepresentation = new string[]{"Invalid", "Failure", "SuccessWithErrors", "Success"};
		
		
		/// <summary> Default Constructor.
		/// </summary>
		public AuditTrailResultEnum()
		{
		}
		
		/// <summary> Value Constructor. Constructs an instance of the
		/// <code>AuditTrailResult</code> enumeration class using the supplied value.
		/// </summary>
		/// <param name="value">The <code>Cardinal</code> value to use to initalise the
		/// <code>AuditTrailResult</code> obect.
		/// </param>
		public AuditTrailResultEnum(basictypes.Cardinal value):base(value)
		{
		}
	}
}
