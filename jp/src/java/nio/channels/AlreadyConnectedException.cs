/*
 * Message-less IllegalStateException subtype whose MemberwiseClone runs the Java-side clone step
 * before copying.
 */
using System;

using com.ms.vjsharp.cor;

using java.lang;

namespace java.nio.channels
{
	
	public class AlreadyConnectedException:IllegalStateException
	{
		public AlreadyConnectedException()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public override System.Object MemberwiseClone()
		{
			// Runs first, so anything it throws stops the base copy from being made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
