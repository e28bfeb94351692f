/*
 * Typed SSIEnum for a transport protocol, which is TCP (1), UDP (2) or TLS (3), with 0 as invalid.
 */
namespace data.enums
{
	public class TransportProtocolEnum : SSIEnum
	{
		private const long serialVersionUID = 1L;
		public const int TCP = 1;
		public const int TLS = 3;
		public const int TYPE_INVALID = 0;
		public const int UDP = 2;
		private static readonly string[] stringRepresentation;

		static TransportProtocolEnum()
		{
			// Four slots; each protocol's name sits at its constant's value, so TLS, the value
			// getLastValue returns, is at index 3.
			int count = 4;
			string[] names = new string[count];
			names[0] = "Invalid";
			names[1] = "TCP";
			names[2] = "UDP";
			names[3] = "TLS";
			stringRepresentation = names;
		}

		public TransportProtocolEnum()
		{
		}

		public TransportProtocolEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return TLS;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}
	}
}
