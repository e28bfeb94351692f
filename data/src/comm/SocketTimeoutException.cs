using System;
using Galdevia.Sbcc.EventLogging;
using data.basictypes;
using data.enums;
using java.net;
namespace comm
{
	/// <summary> Signals that a timeout has occurred on a socket read or accept. </summary>
	public class SocketTimeoutException:java.io.InterruptedIOException
	{
		/// <summary> Constructs a new SocketTimeoutException with no detailed message.
		/// </summary>
		public SocketTimeoutException():base()
		{
		}
		
		/// <summary> Constructs a new SocketTimeoutException with the specified detail message.
		/// 
		/// </summary>
		/// <param name="message">detailed exception message.
		/// 
		/// </param>
		public SocketTimeoutException(System.String message):base(message)
		{
		}

        /// <summary>
        /// Keeps the Java serialization identifier. As a subclass of InterruptedIOException, this
        /// timeout is also caught by handlers for that type.
        /// </summary>
        private const long serialVersionUID = - 8846654841826352300L;
	}
}
