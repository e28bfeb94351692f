/*
 * Static helpers for Point: clone builds a new Point from x and y, and getX and getY return the
 * coordinates as double.
 */
using System;
using java.lang;
using jp.sysavo.jsharp;
using com.ms.vjsharp.lang;
namespace java.awt
{
	public abstract class JSharpUtil_Point
	{

		private JSharpUtil_Point() {}
		
		public static Object clone(Point point)
		{
			// A new Point object is built from the coordinates, so moving the copy leaves the
			// original unchanged.
			return new Point(point.x, point.y);
		}
		
		public static double getX(Point point)
		{
			return point.x;
		}
		
		public static double getY(Point point)
		{
			return point.y;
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
	}
}
