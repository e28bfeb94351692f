/*
 * Typed SSIEnum for SRTP and SRTCP security failures, with values 0 to 6, each named with its
 * constant's own spelling at the matching array index.
 */
namespace data.enums
{
	public class SecuritySRTPTypeEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int SRTCP_ENC_FAILURE = 6;
		public const int SRTCP_PCKT_AUTH_FAILURE = 4;
		public const int SRTCP_REPLAY_ATTACK = 2;
		public const int SRTP_ENC_FAILURE = 5;
		public const int SRTP_PCKT_AUTH_FAILURE = 3;
		public const int SRTP_REPLAY_ATTACK = 1;
		public const int TYPE_INVALID = 0;

		public SecuritySRTPTypeEnum()
		{
		}

		public SecuritySRTPTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			// 6 is SRTCP_ENC_FAILURE, the largest constant.
			return 6;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// The order follows value rather than declaration: SRTP and SRTCP cases alternate, with
		/// odd values for SRTP and even values for SRTCP.
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "SRTP_REPLAY_ATTACK", "SRTCP_REPLAY_ATTACK", "SRTP_PCKT_AUTH_FAILURE", "SRTCP_PCKT_AUTH_FAILURE", "SRTP_ENC_FAILURE", "SRTCP_ENC_FAILURE"};
	}
}
