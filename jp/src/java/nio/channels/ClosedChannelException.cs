/*
 * Message-less java.io.IOException subtype, the base of AsynchronousCloseException, with a checked
 * MemberwiseClone.
 */
using System;

using com.ms.vjsharp.cor;

namespace java.nio.channels
{
	
	public class ClosedChannelException:java.io.IOException
	{
		public ClosedChannelException()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public override System.Object MemberwiseClone()
		{
			// Any exception thrown here stops the base copy from being made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
