/*
 * Message-less IllegalStateException subtype whose MemberwiseClone calls ObjectImpl.clone before
 * the base copy.
 */
using System;

using com.ms.vjsharp.cor;

namespace java.nio.channels
{
	
	public class ConnectionPendingException:java.lang.IllegalStateException
	{
		public ConnectionPendingException()
		{
		}
		
		/// <summary>
		/// Lists CloneNotSupportedException as thrown, since the clone step may raise it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public override System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
