/*
 * Adapts a System.Drawing brush to the java.awt.Paint interface. The brush sits in a public field,
 * getDotNetBrush hands it back unchanged, and getTransparency inspects it to report an AWT
 * transparency constant. Subclasses for specific brush types override those two methods.
 */
namespace jp.sysavo.jsharp.awt
{
	/// <summary>
	/// Wrapper class for Paint to use <see cref="System.Drawing.Brush"/> class
	/// </summary>
	public class PaintWrapperForDotNetBrush : java.awt.Paint
	{
		public PaintWrapperForDotNetBrush(System.Drawing.Brush brush)
		{
			this.brush = brush;
		}
		public virtual System.Drawing.Brush getDotNetBrush()
		{
			return this.brush;
		}
		public System.Drawing.Brush brush;
		/// <summary>
		/// Maps the brush's alpha values to a Transparency constant. Any color with alpha below 255
		/// gives TRANSLUCENT, fully opaque colors give OPAQUE, and a texture brush gives BITMASK
		/// without its image being inspected. For example, a SolidBrush with alpha 128 yields
		/// TRANSLUCENT.
		/// </summary>
		private static int getTransparency(System.Drawing.Brush brush)
		{
			if (brush is System.Drawing.SolidBrush)
			{
				System.Drawing.SolidBrush solidBrush = (System.Drawing.SolidBrush)brush;
				if (solidBrush.Color.A == 255)
					return java.awt.Transparency.OPAQUE;
				return java.awt.Transparency.TRANSLUCENT;
			}
			
			if (brush is System.Drawing.TextureBrush)
				return java.awt.Transparency.BITMASK;
				
			else if (brush is System.Drawing.Drawing2D.LinearGradientBrush)
			{
				System.Drawing.Drawing2D.LinearGradientBrush lgb = (System.Drawing.Drawing2D.LinearGradientBrush)brush;
				foreach (System.Drawing.Color color in lgb.LinearColors)
				{
					if (color.A != 255)
						return java.awt.Transparency.TRANSLUCENT;
				}
				return java.awt.Transparency.OPAQUE;
			}
			else if(brush is System.Drawing.Drawing2D.PathGradientBrush)
			{
				System.Drawing.Drawing2D.PathGradientBrush pgb = (System.Drawing.Drawing2D.PathGradientBrush)brush;
				if (pgb.CenterColor.A != 255)
					return java.awt.Transparency.TRANSLUCENT;
				foreach (System.Drawing.Color color in pgb.SurroundColors)
				{
					if (color.A != 255)
						return java.awt.Transparency.TRANSLUCENT;
				}
				
				// Interpolation colors are examined only when the blend holds more than one color.
				if (pgb.InterpolationColors.Colors.Length > 1)
				foreach (System.Drawing.Color color in pgb.InterpolationColors.Colors)
				{
					if (color.A != 255)
						return java.awt.Transparency.TRANSLUCENT;
				}
				
				return java.awt.Transparency.OPAQUE;
			}
			else
			{
				// Brush types other than the four handled above are reported as unsupported rather
				// than guessed.
				throw new java.lang.UnsupportedOperationException();
			}
		}
		
		public virtual int getTransparency()
		{
			return getTransparency(this.brush);
		}
		
		public virtual java.awt.PaintContext createContext(java.awt.image.ColorModel cm, java.awt.Rectangle deviceBounds, java.awt.geom.Rectangle2D userBounds, java.awt.geom.AffineTransform xform, java.awt.RenderingHints hints)
		{
			return null;
		}
	}
}
