using System;

namespace jp.sysavo.jsharp.awt.peer.gdi
{
	/// <summary>
	/// This is mostly hacked class
	/// </summary>
	public class GdiGlyphVector : java.awt.font.GlyphVector
	{
		/// <summary>
		/// The text for current glyph vector
		/// </summary>
		public System.String text;
		/// <summary>
		/// the font for current glyph vector
		/// </summary>
		public java.awt.Font font;
		/// <summary>
		/// font render context for current glyph vector
		/// </summary>
		public java.awt.font.FontRenderContext fontRenderContext;
		
		/// <summary> Initialise GlyphVector with font, text and FontRenderContext</summary>
		public GdiGlyphVector(java.awt.Font font, java.awt.font.FontRenderContext fontRenderContext, System.String text):base()
		{
			// Text must not be null. Font and render context are stored as given, but getOutline
			// dereferences both.
			if (text == null)
				throw new java.lang.NullPointerException();
			this.text = text;
			this.font = font;
			this.fontRenderContext = fontRenderContext;
		}
		
		/// <summary>
		/// Get the font
		/// </summary>
		public override java.awt.Font getFont()
		{
			return this.font;
		}
		
		/// <summary>
		/// Get the frc
		/// </summary>
		public override java.awt.font.FontRenderContext getFontRenderContext()
		{
			return this.fontRenderContext;
		}
		
		/// <summary>
		/// Get the char index of specified glyph
		/// </summary>
		public override int getGlyphCharIndex(int glyphIndex)
		{
			// One glyph per char, so glyph index and char index are always the same. getGlyphCode
			// returns the char itself.
			return glyphIndex;
		}
		
		/// <summary>
		/// Get the char indices of specified glyphs
		/// </summary>
		public override int[] getGlyphCharIndices(int beginGlyphIndex, int numEntries, int[] codeReturn)
		{
			// Fills codeReturn when it is given, and then it must hold at least numEntries items.
			// Otherwise a new array of exactly numEntries is made.
			int[] returnArray = codeReturn;
			if (returnArray == null)
			{
				returnArray = new int[numEntries];
			}
			for (int i = 0; i < numEntries; i++)
			{
				returnArray[i] = getGlyphCharIndex(beginGlyphIndex + i);
			}
			return returnArray;
		}
		
		/// <summary>
		/// Get the glyph code of the specified glyphs
		/// </summary>
		public override int getGlyphCode(int glyphIndex)
		{
			return this.text[glyphIndex];
		}
		
		/// <summary>
		/// Get the glyph codes of the specified glyphs
		/// </summary>
		public override int[] getGlyphCodes(int beginGlyphIndex, int numEntries, int[] codeReturn)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Get the logical bounds of the specified glyph
		/// </summary>
		public override java.awt.Shape getGlyphLogicalBounds(int i)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Get the metrics for specified glyph
		/// </summary>
		public override java.awt.font.GlyphMetrics getGlyphMetrics(int i)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Get the outline for tthe specified glyph
		/// </summary>
		public override java.awt.Shape getGlyphOutline(int glyphIndex)
		{
			throw new java.lang.UnsupportedOperationException();
		}
		
		/// <summary>
		/// Get the outline for the specified glyph
		/// at the position specified
		/// </summary>
		public override java.awt.Shape getGlyphOutline(int glyphIndex, float x, float y)
		{
			throw new java.lang.UnsupportedOperationException();
		}
		
		/// <summary>
		/// Get the pixel bounds
		/// </summary>
		public override java.awt.Rectangle getGlyphPixelBounds(int i, java.awt.font.FontRenderContext renderFRC, float x, float y)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Get the position of the specified glyph
		/// relative to the origin of the glyphvector
		/// </summary>
		public override java.awt.geom.Point2D getGlyphPosition(int i)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Get the glyph positions
		/// relative to the position of the glyphvector
		/// </summary>
		public override float[] getGlyphPositions(int beginGlyphIndex, int numEntries, float[] positionReturn)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Return null
		/// </summary>
		public override java.awt.geom.AffineTransform getGlyphTransform(int glyphIndex)
		{
			return null;
		}
		
		/// <summary>
		/// Get the visual bounds of the specified glyph.
		/// </summary>
		public override java.awt.Shape getGlyphVisualBounds(int i)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Get the flags for this glyphvector
		/// </summary>
		public override int getLayoutFlags()
		{
			return 0;
		}
		
		/// <summary>
		/// Get the logical bounds of this vector
		/// </summary>
		public override java.awt.geom.Rectangle2D getLogicalBounds()
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Get the number of glyphs in the glyphvector
		/// </summary>
		public override int getNumGlyphs()
		{
			// Glyph count is the text length in chars, so a surrogate pair counts as two glyphs.
			return com.ms.vjsharp.lang.StringImpl.length(this.text);
		}
		
		/// <summary>
		/// Get the pixel bounds
		/// </summary>
		public override java.awt.Rectangle getPixelBounds(java.awt.font.FontRenderContext renderFRC, float x, float y)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Get the visual bounds of this vector
		/// </summary>
		public override java.awt.geom.Rectangle2D getVisualBounds()
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Does nothing
		/// </summary>
		public override void  performDefaultLayout()
		{
		}
		
		/// <summary>
		/// Set the position of the specified glyph
		/// </summary>
		public override void  setGlyphPosition(int i, java.awt.geom.Point2D newPos)
		{
			throw new java.lang.UnsupportedOperationException("Not implemented.");
		}
		
		/// <summary>
		/// Set the transform of the specified glyph
		/// </summary>
		public override void  setGlyphTransform(int glyphIndex, java.awt.geom.AffineTransform newTX)
		{
			throw new java.lang.UnsupportedOperationException();
		}
		
		/// <summary>
		/// Equals if the texts are the same and the fonts are equal
		/// and the fontrendercontexts are equal - WE IGNORE POSITIONS
		/// </summary>
		public override bool equals(java.awt.font.GlyphVector gv)
		{
			if (gv == null)
			{
				return false;
			}
			if (!(gv is GdiGlyphVector))
			{
				return false;
			}
			GdiGlyphVector rhs = (GdiGlyphVector) gv;
			if (!com.ms.vjsharp.lang.StringImpl.equals(rhs.text, this.text))
				return false;
			if ((rhs.font == null && font != null) || (rhs.font != null && font == null || !rhs.font.Equals(font)))
			{
				return false;
			}
			if ((rhs.fontRenderContext == null && fontRenderContext != null) || (rhs.fontRenderContext != null && fontRenderContext == null || !rhs.fontRenderContext.equals(fontRenderContext)))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Not Implemented
		/// </summary>
		public override java.awt.font.GlyphJustificationInfo getGlyphJustificationInfo(int idx)
		{
			throw new java.lang.UnsupportedOperationException();
		}
		
		/// <summary>
		/// Not Implemented
		/// </summary>
		public override java.awt.Shape getOutline()
		{
			throw new java.lang.UnsupportedOperationException();
		}
		
		/// <summary>
		/// Get the outline of this vector at the specified position
		/// </summary>
		public override java.awt.Shape getOutline(float x, float y)
		{
			// Empty text gives an empty path without creating a bitmap, since a zero-width Bitmap
			// cannot be constructed.
			if (com.ms.vjsharp.lang.StringImpl.length(this.text) == 0)
			{
				return new java.awt.geom.GeneralPath();
			}
			// Text is rasterised at four times the font size so the traced outline has finer
			// steps. Passing the same factor as granularity below divides the coordinates back
			// down.
			int scaleFactor = 4;
			// The box is estimated from font size, not measured from the text. A 12-point font and
			// 5 chars gives 12*5*4 = 240 by 12*2*4 = 96 pixels. Ink falling outside it is not
			// traced.
			int width = this.font.getSize() * com.ms.vjsharp.lang.StringImpl.length(this.text) * scaleFactor;
			int height = this.font.getSize() * 2 * scaleFactor;
			System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(width, height);
			// At 72 dpi one point equals one pixel, so the font size in points maps straight onto
			// the bitmap size above.
			bitmap.SetResolution(72, 72);
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap);
			graphics.Transform = new System.Drawing.Drawing2D.Matrix(scaleFactor, 0, 0, scaleFactor, 0, 0);
			System.Drawing.Font targetFont = JSharpConv.ToFont(this.font);
			try
			{
				System.Drawing.Text.TextRenderingHint tempRenderingHint=graphics.TextRenderingHint;
				// Single-bit rendering gives hard-edged glyphs with no antialiasing. Each pixel is
				// then either background or white, and the scan can test the red channel alone.
				graphics.TextRenderingHint= System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
				try{
				  graphics.DrawString(this.text, targetFont, System.Drawing.Brushes.White, 0, 0);
				 }finally{
					// The previous hint is restored even if DrawString throws.
					graphics.TextRenderingHint=tempRenderingHint;
				}
				System.Collections.Generic.List<System.Drawing.RectangleF> list = new System.Collections.Generic.List<System.Drawing.RectangleF>();
				// Each row is scanned into runs of lit pixels (non-zero red). Each run becomes a
				// rectangle one pixel high, in bitmap pixels.
				for (int row = 0; row < height; row++)
				{
					int begin = 0;
					// From here on, begin is one past the pixel whose color is held in c.
					System.Drawing.Color c = bitmap.GetPixel(begin++, row);
					do
					{
						while (c.R == 0 && begin < width)
							c = bitmap.GetPixel(begin++, row);
						int target = begin;
						while (c.R != 0 && begin < width)
							c = bitmap.GetPixel(begin++, row);
						int end = begin;
						list.Add(new System.Drawing.RectangleF(target, row, end - target, 1));
					} while (begin < width);
				}
				
				// Granularity 4 makes getGeneralPath divide every traced coordinate by 4, back to
				// unscaled units.
				RegionToGeneralPath rgp = new RegionToGeneralPath(list.ToArray(), scaleFactor);
				java.awt.geom.GeneralPath gp = rgp.getGeneralPath();
				// setToTranslation replaces the whole matrix, so only the offset below is applied,
				// not the context's own scale or rotation.
				java.awt.geom.AffineTransform af = this.fontRenderContext.getTransform();
				// DrawString placed the text's top at the bitmap top. Subtracting the ascent moves
				// the baseline onto y.
				af.setToTranslation(x, (y - GdiFontPeer.getAscent(targetFont)));
				gp.transform(af);
				return gp;
			}
			finally
			{
				// The Graphics is released on every path, including when tracing throws.
				graphics.Dispose();
			}
		}
	}
}
