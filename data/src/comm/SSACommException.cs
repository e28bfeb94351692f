using System;
using System.Reflection;
using Galdevia.Sbcc.EventLogging;

namespace comm
{
	/// <summary>
	/// SSACommException is Exception class with error code. the code is
	/// also reported in English as Exception.getMessage() returns.
	/// </summary>
	[Serializable()]
	public class SSACommException : java.io.IOException
	{
		public const int CONNECT_TIMEOUT = 4;
        public const int CONNECTION_LOST = 15;
		public const int DECODING_ERROR = 13;
		private int code;
		public const int FIRMWARE_UNLICENSED = 22;
		public const int IMPLEMENTATION_ERROR = 2;
		public const int INSUFFICIENT_PRIVILEGE = 18;
		public const int INVALID_USER_OR_PASSWORD = 6;
		public const int NETIO_ERROR = 3;
		public const int NO_DATA = 14;
		public const int NO_ERROR = 0;
		public const int NO_IMS_ACCOUNT = 20;
		private string message;
		public const int PROTOCOL_ERROR = 7;
		public const int REQUEST_TOO_LARGE = 12;
		public const int SERVER_BUSY = 10;
		public const int SERVER_INUSE = 16;
		public const int SERVER_INUSE_SBCC = 21;
		public const int SERVER_LOGON_ERROR = 17;
		public const int TIMEOUT = 11;
		public const int UNABLE_TO_CONTACT_IMS = 19;
		public const int UNKNOWN_HOST = 1;
		public const int UNSUPPORTED_HOST = 8;
		public const int UNSUPPORTED_INTERFACE_VERSION = 9;
		public const int USER_ABORT = 5;
		public const int DATA_OVERLOAD = 25;
		// Names the data objects give these causes: format and content errors of a received
		// message are decoding errors, failures to build or hold an object implementation errors.
		public const int INVALID_RECEIVED_MESSAGE = DECODING_ERROR;
		public const int INBOUND_MESSAGE_INVALID = DECODING_ERROR;
		public const int UNKNWON_FIELD = DECODING_ERROR;
		public const int BAD_FIELD = DECODING_ERROR;
		public const int ARGS_NOT_AVAIL = DECODING_ERROR;
		public const int SSA_DATA_CORRUPTED = DECODING_ERROR;
		public const int SSACOMM_DATA_ERROR = DECODING_ERROR;
		public const int SSA_PARSE_ERROR = DECODING_ERROR;
		public const int UNKNOWN_OBJECT_ID = DECODING_ERROR;
		public const int ERR_INVALID_APP_DATA = DECODING_ERROR;
		public const int OBJECT_NOT_CREATED = IMPLEMENTATION_ERROR;
		public const int OBJECT_CREATION_FAILED = IMPLEMENTATION_ERROR;
		public const int ERR_OBJ_CREATE_FAILED = IMPLEMENTATION_ERROR;
		public const int SSACOMM_BAD_CLASSNAME = IMPLEMENTATION_ERROR;
		public const int SSA_REF_OBJECT = IMPLEMENTATION_ERROR;
		public const int BAD_CREATE_DATASTORE = IMPLEMENTATION_ERROR;
		public const int SYSTEM_FAILURE = IMPLEMENTATION_ERROR;
		public const int INSUFFICIENT_RESOURCE = IMPLEMENTATION_ERROR;
		public const int SSA_OUT_OF_MEMORY = IMPLEMENTATION_ERROR;
		public const int ERR_INTERNAL = IMPLEMENTATION_ERROR;
		public const int ERR_ERROR_TABLE = IMPLEMENTATION_ERROR;
		private const long serialVersionUID = - 3955246976250401955L;
		
		/// <summary>
		/// Construct a new SSACommException instance with no cause and no message.
		/// </summary>
		public SSACommException()
		{
			// No lookup is done here, so getMessage returns null.
			message = null;
			code = NO_ERROR;
		}
		
		/// <summary>
		/// Construct a new SSACommException instance with the cause specified
		/// by later parameter.
		/// </summary>
		/// <param name="cause">One of flags CONNECT_TIMEOUT .. USER_ABORT
		/// that show the cause of the exception.
		/// </param>
		public SSACommException(int cause)
		{
			// Cleared before prepareMessage so its null check can tell that no constant matched.
			message = null;
			code = cause;
			message = prepareMessage();
		}
		
		/// <summary>
		/// getCode() is usually used in conjunction of
		/// java.util.ResourceBundle to give localized error description
		/// for the exception.
		/// </summary>
		public virtual int getCode()
		{
			return code;
		}
		
		/// <summary>
		/// Return localized message consisting of the resource key of the exception.
		/// </summary>
		/// <returns> key of resource that describes the exception.
		/// </returns>
		public override string getLocalizedMessage()
		{
			// A null message concatenates to "!" alone; otherwise the constant name follows, e.g.
			// "!TIMEOUT" for code 11.
			string key = "!" + message;
			return key;
		}
		
		/// <summary>
		/// Return the error message in English. The error message is determined
		/// by finding flag that represents the current error. Just in case return
		/// code is one of flags, message will be derived from the flag. If, for
		/// some reason, return code is not one of defined flags, the message will
		/// be a string that contains integer value of the error code.
		/// </summary>
		public override string getMessage()
		{
			return message;
		}
		
		/// <summary>
		/// Prepare (return) message.
		/// </summary>
		/// <returns>An English message describing type of the exception.
		/// </returns>
		public virtual string prepareMessage()
		{
			// GetFields() with no flags returns only public fields declared on the runtime type.
			// That includes its static ones but not statics inherited from a base class. The
			// private code, message and serialVersionUID fields are never matched.
			FieldInfo[] fields = this.GetType().GetFields();
			for (int i = 0; i < fields.Length; i++)
			{
				try
				{
                    bool bIsStatic = fields[i].IsStatic;

                    if (bIsStatic)
					{
						// Every public static field must convert to int. An ArgumentException or
						// FieldAccessException is logged and that field is skipped. The first
						// field whose value equals code wins, so codes must stay distinct; e.g.
						// code 4 yields "CONNECT_TIMEOUT".
						if (Convert.ToInt32(fields[i].GetValue(this)) == code)
						{
							message = fields[i].Name;
							break;
						}
					}
				}
				catch (ArgumentException e)
				{
                    TraceLogger.LogException(e);
                }
				catch (FieldAccessException e)
				{
                    TraceLogger.LogException(e);
				}
			}
			// Still null only when no constant matched; e.g. code 99 gives "unknown code 99".
			if (message == null)
			{
				message = "unknown code " + code;
			}
			return getMessage();
		}
	}
}
