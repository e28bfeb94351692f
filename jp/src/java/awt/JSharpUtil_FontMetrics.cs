/*
 * Static helpers for FontMetrics. Line metrics come from a GdiLineMetrics built on the metrics,
 * string and Graphics. String bounds are measured by the GdiGraphics2D that
 * JSharpUtil.requireGdiGraphics2D obtains from the given Graphics.
 */
using System;

using java.awt;
using java.awt.image;
using java.lang;
using jp.sysavo.jsharp;
using jp.sysavo.jsharp.lang;
using jp.sysavo.jsharp.awt.peer.gdi;
using SysG = System.Drawing;
using com.ms.vjsharp.lang;

namespace java.awt
{
	public abstract class JSharpUtil_FontMetrics
	{
		private JSharpUtil_FontMetrics() {}
		
		public static java.awt.font.LineMetrics getLineMetrics(FontMetrics f, String s, Graphics context)
		{
			return new GdiLineMetrics(f, s, context);
		}
		
		public static java.awt.geom.Rectangle2D getStringBounds(FontMetrics f, String str, Graphics context)
		{
			// The context has to resolve to a GdiGraphics2D. How other Graphics types are handled
			// is decided inside requireGdiGraphics2D.
			GdiGraphics2D g = JSharpUtil.requireGdiGraphics2D(context);
			return g.getStringBounds(f, str);
		}
		
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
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
