/*
 * Typed SSIEnum for TLS and certificate failures, with values 0 to 12. The constants are declared
 * alphabetically, but the name array lists each constant's own spelling in value order, so index n
 * names the constant whose value is n.
 */
namespace data.enums
{
	public class SecurityTLSTypeEnum : SSIEnum
	{
		public const int CERT_AUTH_KEY_BLOB_CORRUPT = 11;
		public const int CERT_EXPIRED = 4;
		public const int CERT_INVALID_CERT_POLICY = 8;
		public const int CERT_INVALID_INTERMEDIATE_CERTIFICATE = 7;
		public const int CERT_INVALID_KEYUSAGE = 10;
		public const int CERT_INVALID_PARENT_CERTIFICATE = 5;
		public const int CERT_INVALID_SIGNATURE = 6;
		public const int CERT_SELF_SIGNED = 12;
		private const long serialVersionUID = 1L;
		public const int SSL_CERT_VALIDATION_FAILED = 1;
		public const int SSL_FATAL_ALERT = 3;
		public const int SSL_INVALID_SIGNATURE = 9;
		public const int SSL_UNKNOWN_CERTIFICATE_AUTHORITY = 2;
		public const int TYPE_INVALID = 0;

		public SecurityTLSTypeEnum()
		{
		}

		public SecurityTLSTypeEnum(data.basictypes.Cardinal value) : base(value)
		{
		}

		public override int getLastValue()
		{
			return CERT_SELF_SIGNED;
		}

		public override string[] getStringRepresentations()
		{
			return stringRepresentation;
		}

		/// <summary>
		/// For example, index 9 is "SSL_INVALID_SIGNATURE", sitting between the certificate policy
		/// failure (8) and the key usage failure (10), which matches SSL_INVALID_SIGNATURE = 9.
		/// </summary>
		private static readonly string[] stringRepresentation = {"Invalid", "SSL_CERT_VALIDATION_FAILED", "SSL_UNKNOWN_CERTIFICATE_AUTHORITY", "SSL_FATAL_ALERT", "CERT_EXPIRED", "CERT_INVALID_PARENT_CERTIFICATE", "CERT_INVALID_SIGNATURE", "CERT_INVALID_INTERMEDIATE_CERTIFICATE", "CERT_INVALID_CERT_POLICY", "SSL_INVALID_SIGNATURE", "CERT_INVALID_KEYUSAGE", "CERT_AUTH_KEY_BLOB_CORRUPT", "CERT_SELF_SIGNED"};
	}
}
