/*
 * Typed SSIEnum for the causes of SSL VPN alarms. The ranged values run from 0 to 12 and are named
 * by a table that the static constructor fills before the class is first used, and getLastValue
 * reports SERVER_REPORTED_ERROR (12) as the top. The ID_ constants start at 14, so no constant in
 * this class has the value 13.
 */
namespace data.enums
{
	public class SSLVPNAlarmTypeEnum : SSIEnum
	{
		// Constants of this type that the data objects name beside those above (values after
		// the highest one above, or the value of the constant of the same name without prefix).
		public const int ID_CERTIFICATE_EXPIRED = 14;
		public const int ID_CERTIFICATE_INVALID = 15;
		public const int ID_CONFIGURATION_ERROR = 16;
		public const int ID_DEFAULT_PASSWORD_DETECTED = 17;
		public const int ID_EMERGENCY_TRANSIT_RESOURCE_FAILED = 18;
		public const int ID_INSUFFICIENT_RESOURCE = 19;
		public const int ID_LICENCE_EXPIRED = 20;
		public const int ID_LICENCE_INVALID = 21;
		public const int ID_MAXIMUM_USERS_REACHED = 22;
		public const int ID_NO_LICENCE = 23;
		public const int ID_PASSWORD_EXPIRED = 24;
		public const int ID_WEAK_PASSWORD_DETECTED = 25;

		/// <summary>
		/// These constants are listed alphabetically rather than by value; the name table below
		/// gives their value order.
		/// </summary>
		public const int AUTHENTICATION_FAILURE = 10;
		public const int DNS_RESOLUTION_FAILURE = 8;
		public const int DUPLICATE_IP_ADDRESS = 9;
		public const int FAILED_TLS_NEGOTIATION = 3;
		public const int FAILED_TLS_RENEGOTIATION = 4;
		public const int HEARTBEAT_FAILURE = 7;
		public const int INTERNAL_ERROR = 6;
		public const int INVALID = 0;
		public const int LACK_OF_RESOURCES = 5;
		public const int NETWORK_DISCONNECTION = 2;
		public const int PLANNED_MAINTENANCE = 1;
		private const long serialVersionUID = 1L;
		public const int SERVER_REPORTED_ERROR = 12;
		public const int STACK_PROTOCOL_ERROR = 11;
		private static readonly string[] stringRepresentation;

		static SSLVPNAlarmTypeEnum()
		{
			// Thirteen slots, indices 0 to 12, one for each ranged value.
			int count = 13;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "PlannedMaintenance";
			names[2] = "NetworkDisconnection";
			names[3] = "FailedTLSNegotiation";
			names[4] = "FailedTLSRenegotiation";
			names[5] = "LackOfResources";
			names[6] = "InternalError";
			names[7] = "HeartbeatFailure";
			names[8] = "DNSResolutionFailure";
			names[9] = "DuplicateIPAddress";
			// Indices 10 to 12 are written through their constants, whose values match the slot
			// positions, so changing those constants' values would move these names with them.
			names[AUTHENTICATION_FAILURE] = "AuthenticationFailure";
			names[STACK_PROTOCOL_ERROR] = "StackProtocolError";
			names[SERVER_REPORTED_ERROR] = "ServerReportedError";
			stringRepresentation = names;
		}

		public SSLVPNAlarmTypeEnum()
		{
		}

		public SSLVPNAlarmTypeEnum(data.basictypes.Cardinal type) : base(type)
		{
		}

		public override int getLastValue()
		{
			return SERVER_REPORTED_ERROR;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
