/*
 * Lists the reasons a system restarted as constants from UNKNWON (0) to SOFTWARE_UPGRADE (5), each
 * with a display name at the same position.
 */
using data.basictypes;

namespace data.enums
{
	public class RestartReasonEnum:SSIEnum
	{	
		private const long serialVersionUID = 1L;

		public const int
			UNKNWON 				= 0,
			USER_INITIATED			= 1,
			NEW_CONFIGURATION		= 2,
			ABNORMAL_TERMINATION	= 3,
			NORMAL_POWERUP			= 4,
			SOFTWARE_UPGRADE		= 5;

		/// <summary>
		/// Nothing in this class assigns this field; the constructor parameter of the same name is
		/// passed to the base constructor instead.
		/// </summary>
		public Cardinal reason;

		/// <summary>
		/// Instance field, indexed by value: NORMAL_POWERUP (4) reads Normal powerup.
		/// </summary>
		private string[] stringRepresentation={ "Invalid",
												"User initiated",
												"New configuration",
												"Abnormal termination",
												"Normal powerup",
												"Software Upgrade"};
		public RestartReasonEnum():base()
		{

		}

		public RestartReasonEnum(Cardinal reason):base(reason)
		{

		}

		public override int getLastValue()
		{
			return SOFTWARE_UPGRADE;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
