using System;

namespace data.basictypes
{
	/// <summary>Raised when bits do not hold a valid encoding of a basic type.</summary>
	public class MessageFormatException : Exception
	{
		public MessageFormatException()
		{
		}

		public MessageFormatException(string message) : base(message)
		{
		}
	}

	/// <summary>Raised when a text does not hold an IP address.</summary>
	public class IPAddressFormatException : MessageFormatException
	{
		public IPAddressFormatException()
		{
		}

		public IPAddressFormatException(string message) : base(message)
		{
		}
	}
}
