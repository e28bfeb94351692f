using System;

namespace comm
{
	/// <summary> SSA (SystemStatusAccess) Protocol
	/// 
	/// The SSA (System Status Access) protocol is part of the Service Access
	/// Protocol (SAP), developed for
	/// SSA (SystemStatus) Release 2.0 and onwards.
	/// 
	/// Three main message parts making up a sequence may be distinguished,
	/// i.e. access request, challenge and response, and access ready or
	/// result.
	/// 
	/// 1.  Access request:
	/// 1 byte   2 bytes
	/// +--------+------------+
	/// MESSAGE_CODE   |    0x02|VERSION_CODE|
	/// +--------+------------+
	/// 
	/// 2.  Challenge:
	/// 1 byte   1 byte   4 bytes
	/// +--------+--------+--------+
	/// MESSAGE_CODE   |    0x03| STATUS |CHALLENGE|
	/// +--------+--------+--------+
	/// 
	/// 3.  Response:
	/// 1 byte   32 bytes
	/// +--------+================+
	/// MESSAGE_CODE   |    0x04|    RESPONSE    |
	/// +--------+================+
	/// 
	/// 4.  Access ready:
	/// 1 byte   1 byte  10 bytes  1 byte  10 bytes   1 byte
	/// +--------+------+==========+------+==========+------+
	/// MESSAGE_CODE   |    0x01|STATUS|SERVICE 1 |COOKIE|SERVICE 2 |COOKIE| etc.
	/// +--------+------+==========+------+==========+------+
	/// 
	/// 5.  Result:
	/// 1 byte   1 byte   4 bytes
	/// +--------+--------+--------+
	/// MESSAGE_CODE   |    0x05| STATUS |  CAUSE |
	/// +--------+--------+--------+
	/// 
	/// ------
	/// MESSAGE_CODE:  1 byte: specifies message type
	/// 0x01  Access ready
	/// 0x02  Access request
	/// 0x03  Challenge
	/// 0x04  Response
	/// 0x05  Result
	/// 
	/// VERSION_CODE:  2 bytes: specifies the version of the service the
	/// requestor expects.
	/// The version code is specified as an unsigned
	/// integer.
	/// The only version currently supported is
	/// "1".
	/// 
	/// STATUS:  1 byte: specifies status
	/// STATUS_SUCCEEDED   succeeded
	/// STATUS_FAILED      failed
	/// 
	/// CHALLENGE:  4 bytes: challenge sent to requestor
	/// 
	/// RESPONSE: 32 byte: response by requestor
	/// 
	/// SERVICE i: 1 byte: specifies service:
	/// SSI               SSI service
	/// SCRIPTING         (Scripting service)
	/// DIR_INFO          (Directory information service)
	/// 
	/// Service authentication cookie: 8 bytes: service cookie
	/// 
	/// CAUSE: 4 bytes: specifies cause in case STATUS = FAILED:
	/// ACCESS_DENIED        Access denied
	/// PASSWORD_EXPIRED      Password expired
	/// PASSWORD_AGING           Password aging
	/// ACCOUNT_AGING         Account aging
	/// 
	/// ACCOUNT_LOCKED         Account locked
	/// IN_USE         Device or resource in use
	/// IN_USE_LOCKED         Device or resource in use,
	/// and account locked
	/// LICENSE_EXCEEDED         License exceeded
	/// 
	/// NO_COMMON_CAPABILITY         No common capability
	/// INTERNAL_ERROR         Internal error in server
	/// 
	/// PROTOCOL_ERROR         Protocol error
	/// 
	/// FIRMWARE_UNLICENSED         Firmware unlicensed for R2
	/// </summary>
	public static class SAP
	{
		
		/// <summary> CHAR_ENCODING for String converter. Java String instance is made with
		/// UTF-16 but will be encoded with UTF-8 to be send via the socket.
		/// Since RFC2781 requires Unicode to be ecoded into UTF-16BE or UTF-16LE
		/// with optional byte order mark (0xfeff in UTF-16BE or 0xFFFE in UTF-16LE).
		/// </summary>
        public static readonly string CHAR_ENCODING;

		/// <summary> APPID for SessionPool.getSessionStatus() and
		/// SessionPool.getResult() to detect application of the server.
		/// APPID_SSA is used to detect System Status Access(SSA) services.
		/// </summary>
		public const sbyte APPID_IPOFFICE_MANAGER = 2;
		/// <summary>
		/// Each application id fits one signed byte. The five ids here are distinct and must stay
		/// so for applications to be told apart.
		/// </summary>
		public const sbyte APPID_PHONE_MANAGER = 5;
        public const sbyte APPID_SBCC = 8;
		public const sbyte APPID_SECURITY_MANAGER = 1;
		public const sbyte APPID_SSA = 3;
		public const sbyte APPID_UPGRADE_WIZARD = 4;
		
		/// <summary> SAP cause of access failure</summary>
		/// <summary> ACCESS_DENIED Access denied
		/// </summary>
		public const int CAUSE_ACCESS_DENIED = 100;
		/// <summary> ACCOUNT_AGING Account aging: account will cease
		/// functioning within 30 days
		/// </summary>
		public const int CAUSE_ACCOUNT_AGING = 3;
		/// <summary> ACCOUNT_LOCKED Account locked</summary>
		public const int CAUSE_ACCOUNT_LOCKED = 120;
		/// <summary> FIRMWARE_UNLICENSED Firmware unlicensed for R2</summary>
		public const int CAUSE_FIRMWARE_UNLICENSED = 152;
		/// <summary> IN_USE Device or resource in use</summary>
		public const int CAUSE_IN_USE = 130;
		/// <summary> IN_USE_LOCKED Device or resource in use and account locked</summary>
		public const int CAUSE_IN_USE_LOCKED = 140;
		/// <summary> Same as IN_USE, which is not really defined in Security Manager SAP(FFS).</summary>
		public const int CAUSE_IN_USE_SBCC = 170;
		/// <summary> INTERNAL_ERROR Internal error in server</summary>
		public const int CAUSE_INTERNAL_ERROR = 210;
		/// <summary> LICENSE_EXCEEDED No more licensed users</summary>
		public const int CAUSE_LICENSE_EXCEEDED = 150;
		/// <summary> NO_CAUSE No cause given</summary>
		public const int CAUSE_NO_CAUSE = 1;
		/// <summary>No common capability </summary>
		public const int CAUSE_NO_COMMON_CAPABILITY = 160;
		/// <summary> PASSWORD_AGING Password aging: password will expire within
		/// specified period
		/// </summary>
		public const int CAUSE_PASSWORD_AGING = 2;
		/// <summary> PASSWORD_EXPIRED Password expired</summary>
		public const int CAUSE_PASSWORD_EXPIRED = 110;
		/// <summary> PROTOCOL_ERROR Protocol error</summary>
		public const int CAUSE_PROTOCOL_ERROR = 200;
		/// <summary>
		/// IPO4.X QTZ268320, the system status service uses IP403, even if server is IP406. 07/12/2003
		/// This makes it impossible to access call logs from IP406 if system status is installed.
		/// The fix adds IP406 variant to the IPO SAP Security manager.
		/// </summary>
		public const int IPOVARIANT_IP403 = 1;
		/// <summary>
		/// Variant codes run 1 to 5 with no gaps; a new variant needs a value not already listed.
		/// </summary>
		public const int IPOVARIANT_IP406 = 2;
		
		public const int IPOVARIANT_IP406V2 = 3;
		public const int IPOVARIANT_IP412 = 4;		
		public const int IPOVARIANT_IPSOE = 5;	
		
		public const short LEN_ACCESS_READY = 8;
		/// <summary>
		/// 1-byte message code + 1-byte status + 4-byte challenge = 6, matching the Challenge
		/// layout above.
		/// </summary>
		public const short LEN_CHALLENGE = 6;
		public const short LEN_HEADER = 5;
		/// <summary>
		/// 1-byte message code + 1-byte status + 4-byte cause = 6, matching the Result layout
		/// above.
		/// </summary>
		public const short LEN_RESULT = 6;
		/// <summary>
		/// Folded at compile time to 2051.
		/// </summary>
		public const int MAX_MESSAGE_SIZE = 2048 + 3;
		/// <summary>
		/// These are the MESSAGE_CODE byte, 0x01 to 0x05 in the layouts above. As sbyte they fit
		/// that single byte, so any new code must stay at or below 127.
		/// </summary>
		public const sbyte MSGCODE_ACCESS_READY = 1;
		public const sbyte MSGCODE_ACCESS_REQUEST = 2;
		public const sbyte MSGCODE_CHALLENGE = 3;
		public const sbyte MSGCODE_RESPONSE = 4;
		public const sbyte MSGCODE_RESULT = 5;
		
		/// <summary>
		/// SERVICEID_CONFIGURATION for service requestor, alarm service, etc
		/// </summary>
		public const sbyte SERVICEID_CONFIGURATION = 1;
		
		/// <summary>
		/// Service ids 1 to 8 are all taken across these constants, and each fits the one-byte
		/// SERVICE field. A new id must be unique and no higher than 127.
		/// </summary>
		public const sbyte SERVICEID_DIRECTORY_LIST = 4;
		
		public const sbyte SERVICEID_PC_PARTNER = 6;
		/// <summary> SERVICEID_PROGRAM_CODE for service requestor
		///Obsoleted or conceptual service. Currently same service as SERVICEID_CONFIGURATION.
		/// </summary>
		public const sbyte SERVICEID_PROGRAM_CODE = 2;
		
		public const sbyte SERVICEID_SECURITY_ADMINISTRATION = 7;
		
		public const sbyte SERVICEID_SECURITY_AUDIT_TRAIL = 8;
		/// <summary> SERVICEID_SSI for service requestor</summary>
		public const sbyte SERVICEID_SSI = 3;
		
		/// <summary> SERVICEID_SWITCH_CONTROL for service requestor
		/// obsoleted.
		/// </summary>
		public const sbyte SERVICEID_SWITCH_CONTROL = 5;
		/// <summary> STATUS_FAILED The SAP Message field Status indicates that the
		/// requested service has failed.
		/// </summary>
		public const int STATUS_FAILED = 2;
		/// <summary> STATUS_SUCCEEDED The SAP Message field Status
		/// indicates that the requested service has succeeded.
		/// </summary>
		public const int STATUS_SUCCEEDED = 1;
		/// <summary>
		/// Runs before CHAR_ENCODING is first read; the const fields do not depend on it.
		/// </summary>
		static SAP()
		{
			{
				// Java charset name for big-endian UTF-16 that writes a byte-order mark when
				// encoding, so "AB" becomes 6 bytes. It is static readonly rather than const, so
				// other assemblies read it at run time instead of compiling the value in.
				CHAR_ENCODING = "UnicodeBig";
			}
		}
	}
	//SAP
}
