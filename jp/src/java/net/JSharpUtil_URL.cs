/*
 * Compares two URLs by converting both to System.Uri and using Uri.Equals. A null second argument
 * gives false.
 */
using System;
using java.lang;
using jp.sysavo.jsharp;
using jp.sysavo.jsharp.io;
using com.ms.vjsharp.lang;

namespace java.net
{
	public abstract class JSharpUtil_URL
	{
		private JSharpUtil_URL() {}

		public static bool equals(URL a, URL b)
		{
			if (b == null)
			{
				return false;
			}
			else if (!(b is URL))
			{
				return false;
			}

			// Uri.Equals compares normalized URIs, so URLs whose text differs only in host letter
			// case compare equal.
			System.Uri auri = JSharpConv.ToUri(a);
			System.Uri buri = JSharpConv.ToUri(b);
			return auri.Equals(buri);
		}

		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			ObjectImpl.clone((object)this);
			return base.MemberwiseClone();
		}

		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString((object)this);
		}
	} // class
}
