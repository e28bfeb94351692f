/*
 * Static helpers that answer Font queries for the AWT layer by building GDI-backed objects. Line
 * metrics, glyph vectors and string bounds come from Gdi* classes built on the font and render
 * context. Derived fonts are rebuilt from the name and style with the float size passed through
 * Utilities.floatToInt. The class cannot be instantiated and holds no state, so each call stands
 * alone.
 */
using System;

using java.awt;
using java.awt.font;
using java.awt.geom;
using java.lang;
using java.text;
using java.util;

using jp.sysavo.jsharp;
using jp.sysavo.jsharp.awt.peer.gdi;
using jp.sysavo.jsharp.security;
using com.ms.vjsharp;
using com.ms.vjsharp.util;
using com.ms.vjsharp.@lang;
using SysDraw = System.Drawing;

namespace java.awt
{
	public abstract class JSharpUtil_Font
	{
		private JSharpUtil_Font()	{}

		public static LineMetrics getLineMetrics(Font f, String s, FontRenderContext frc)
		{
			return new GdiLineMetrics(f, s, frc);
		}

		public static String getFontName(Font f)
		{
			return f.getName();
		}
		
		public static Rectangle2D getStringBounds(Font f, String str, FontRenderContext frc)
		{
			// Bounds need two things: a System.Drawing surface tied to the render context and GDI
			// metrics for the font. The static GdiGraphics2D.getStringBounds combines them.
			SysDraw.Graphics gr = GdiFontPeer.GetGraphics(frc);
			GdiFontMetrics m = new GdiFontMetrics(f, frc);
			return GdiGraphics2D.getStringBounds(m, str, gr);
		}
		
		public static Font deriveFont(Font f, float size)
		{
			// The Font constructor takes an int size, so a fractional size such as 12.5f is
			// converted by Utilities.floatToInt. The name and style are kept from f.
			return new Font(f.name, f.style, Utilities.floatToInt(size));
		}

		public static Font deriveFont(Font f, int style, float size)
		{
			return new Font(f.name, style, Utilities.floatToInt(size));
		}
		
		public static Font deriveFont(Font f, Map attributes)
		{
			return f;
		}
		
		public static AffineTransform getTransform(Font f)
		{
			return new AffineTransform();
		}
		
		public static float getSize2D(Font f)
		{
			return f.getSize();
		}
		
		public static GlyphVector createGlyphVector(Font f, FontRenderContext frc, String str)
		{
			return new GdiGlyphVector(f, frc, str);
		}
		
		public static GlyphVector layoutGlyphVector(Font f, FontRenderContext frc, char[] chars, int start, int limit, int flags)
		{
			throw new UnsupportedOperationException("Not implemented.");
		}

		public static Map getAttributes(Font f)
		{
			return new jp.sysavo.jsharp.util.HashMap();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone runs before the shallow copy, so an exception it raises stops the
			// copy from being made.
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
