/*
 * Message-less IllegalStateException subtype whose MemberwiseClone calls ObjectImpl.clone before
 * the base copy.
 */
using System;

using com.ms.vjsharp.cor;

namespace java.nio.channels
{
	
	public class ClosedSelectorException:java.lang.IllegalStateException
	{
		public ClosedSelectorException()
		{
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public override System.Object MemberwiseClone()
		{
			// Runs first, so anything it throws stops the copy from being made.
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
