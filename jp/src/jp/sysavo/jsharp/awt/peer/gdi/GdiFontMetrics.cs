/*
 * Supplies Java font metrics for the GDI peer. Each instance holds a System.Drawing font converted
 * from the Java font and a Graphics used for measuring. Vertical metrics come from static
 * GdiFontPeer helpers applied to the font alone, while widths are measured through the Graphics;
 * each float result is converted to an int. Dispose releases a Graphics obtained from a
 * FontRenderContext, but a Graphics passed in by the caller is flagged so that the caller keeps
 * ownership of it.
 */
using System;

using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;

using com.ms.vjsharp.cor;

namespace jp.sysavo.jsharp.awt.peer.gdi {
	[JavaInterfaces("1;System/IDisposable;")]
	public class GdiFontMetrics : java.awt.FontMetrics, IDisposable
	{
		[JavaFlags(0)]
		public Font font;
		[JavaFlags(0)]
		public Graphics graphics;
		/// <summary>
		/// True when the Graphics was supplied by the caller, so Dispose leaves it open.
		/// </summary>
		[JavaFlags(0)]
		public bool graphics_dont_dispose;
		public GdiFontMetrics(java.awt.Font font, java.awt.font.FontRenderContext frc) : base(font)
		{
			this.font = JSharpConv.ToFont(font);
			this.graphics = GdiFontPeer.GetGraphics(frc);
		}
		public GdiFontMetrics(java.awt.Font font, Graphics graphics) : base(font)
		{
			this.font = JSharpConv.ToFont(font);
			this.graphics = graphics;
			this.graphics_dont_dispose = true;
		}
		#region IDisposable dispose()

		public virtual void  Dispose()
		{
			// Only a Graphics this object obtained itself is disposed; the caller may still be
			// drawing with its own.
			if (!graphics_dont_dispose)
			{
				graphics.Dispose();
			}
		}

		#endregion

		public virtual System.Drawing.Font getDotNetFont() {
			return font;
		}

		public override int getHeight()
		{
			// Height uses the font's line spacing as reported by GdiFontPeer rather than adding up
			// the separate ascent, descent and leading values.
			return com.ms.vjsharp.util.Utilities.floatToInt(GdiFontPeer.getLineSpacing(this.font));
		}


		public override int getAscent()
		{
			return com.ms.vjsharp.util.Utilities.floatToInt(GdiFontPeer.getAscent(this.font));
		}


		public override int getDescent()
		{
			return com.ms.vjsharp.util.Utilities.floatToInt(GdiFontPeer.getDescent(this.font));
		}


		public override int getLeading()
		{
			return com.ms.vjsharp.util.Utilities.floatToInt(GdiFontPeer.getLeading(this.font));
		}


		public override int stringWidth(System.String s)
		{
			return com.ms.vjsharp.util.Utilities.floatToInt(this.graphics.MeasureString(s, this.font).Width);
		}


		public override int charWidth(char c)
		{
			// A single character is measured as a one-character string, the same way stringWidth
			// measures text.
			return com.ms.vjsharp.util.Utilities.floatToInt(this.graphics.MeasureString(new System.String(c,1), this.font).Width);
		}


		/*** Member hiding (from parent: Object) ***/
		[JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[JavaFlags(4227077)]
		public override System.Object MemberwiseClone()
		{
			com.ms.vjsharp.lang.ObjectImpl.clone(this);
			return base.MemberwiseClone();
		}
	}
}
