/*
 * Numbers the call-control message types from ALERTING (1) to UNSUPPORTED_TYPE (33). Display names
 * are kept in a static table whose position 0 reads Invalid, though no constant is declared for 0.
 * The overrides report UNSUPPORTED_TYPE as the last value and hand out the table.
 */
using System;
using data.basictypes;

namespace data.enums
{
	public class Q931MessageTypeEnum:SSIEnum
	{ 
		private const long serialVersionUID = 1L;


		/// <summary>
		/// Values run without gaps from 1. This keeps each constant equal to its name's position in
		/// the table: DISCONNECT (15) reads Disconnect. CONEGSTION_CONTROL (21) reads
		/// CongestionControl.
		/// </summary>
		public const int		
									ALERTING = 1,
									CALL_PROCEEDING = 2,
									CONNECT = 3,
									CONNECT_ACK = 4,
									PROGRESS = 5,
									SETUP = 6,
									SETUP_ACK = 7,
									RESUME = 8,
									RESUME_ACK = 9,
									RESUME_REJ = 10,
									SUSPEND = 11,
									SUSPEND_ACK = 12,
									SUSPEND_REJ = 13,
									USER_INFORMATION = 14,
									DISCONNECT = 15,
									RELEASE = 16,
									RELEASE_COMPLETE = 17,
									RESTART = 18,
									RESTART_ACK = 19,
									SEGMENT = 20,
									CONEGSTION_CONTROL = 21,
									INFORMATION = 22,
									FACILITY = 23,
									NOTIFY = 24,
									STATUS = 25,
									STATUS_ENQUIRY = 26,
									HOLD = 27,
									HOLD_ACK = 28,
									HOLD_REJ = 29,
									RETRIEVE = 30,
									RETRIEVE_ACK = 31,
									RETRIEVE_REJ = 32,
									UNSUPPORTED_TYPE = 33;
									
		/// <summary>
		/// There are 34 entries: Invalid at 0 plus one per constant from 1 to 33. A new message
		/// type needs its name appended at the matching position.
		/// </summary>
		private static readonly string[] stringRepresentation={"Invalid","Alerting",
													"CallProceeding",
													"Connect",
													"ConnectAck",
													"Progress",
													"Setup",
													"SetupAck",
													"Resume",
													"ResumeAck",
													"ResumeRej",
													"Suspend",
													"SuspendAck",
													"SuspendRej",
													"UserInformation",
													"Disconnect",
													"Release",
													"ReleaseComplete",
													"Restart",
													"RestartAck",
													"Segment",
													"CongestionControl",
													"Information",
													"Facility",
													"Notify",
													"Status",
													"StatusEnquiry",
													"Hold",
													"HoldAck",
													"HoldRej",
													"Retrieve",
													"RetrieveAck",
													"RetrieveRej",
													"UnsupportedType"};


		public Q931MessageTypeEnum():base()
		{
		}

		public Q931MessageTypeEnum(Cardinal value):base(value)
		{
		}

		public override int getLastValue()
		{
			// UNSUPPORTED_TYPE (33) is the highest value and the last table entry.
			return UNSUPPORTED_TYPE;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
