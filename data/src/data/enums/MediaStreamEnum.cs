/*
 * Typed SSIEnum for the media stream protocol, either RTP (1) or SRTP (2), with 0 named "Invalid".
 */
namespace data.enums
{
	public class MediaStreamEnum : SSIEnum
	{
		public const int MEDIASTREAM_RTP = 1;
		public const int MEDIASTREAM_SRTP = 2;
		private const long serialVersionUID = 1L;
		public const int TYPE_INVALID = 0;
		private static readonly string[] stringRepresentation;

		static MediaStreamEnum()
		{
			// Three slots, one for each value 0 to 2; a third protocol would need count raised and
			// getLastValue moved to the new value.
			int count = 3;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "RTP";
			names[2] = "SRTP";
			stringRepresentation = names;
		}

		public MediaStreamEnum()
		{
		}

		public MediaStreamEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return MEDIASTREAM_SRTP;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
