/*
 * Specializes the brush wrapper for path gradients. It reports TRANSLUCENT as soon as the center,
 * surround or interpolation colors contain any alpha below 255, and OPAQUE otherwise.
 */
namespace jp.sysavo.jsharp.awt
{
	/// <summary>
	/// Wrapper class for  <see cref="System.Drawing.Drawing2D.PathGradientBrush"/> class
	/// </summary>
	/// <seealso cref="System.Drawing.Brush"/>
	public class PaintWrapperForPathGradientBrush : PaintWrapperForDotNetBrush
	{
		public PaintWrapperForPathGradientBrush(System.Drawing.Drawing2D.PathGradientBrush brush) : base(brush)
		{
		}
		public override System.Drawing.Brush getDotNetBrush()
		{
			return this.brush;
		}
		
		public override int getTransparency()
		{
			System.Drawing.Drawing2D.PathGradientBrush pgb = (System.Drawing.Drawing2D.PathGradientBrush)brush;
			if (pgb.CenterColor.A != 255)
				return java.awt.Transparency.TRANSLUCENT;
			foreach (System.Drawing.Color color in pgb.SurroundColors)
			{
				if (color.A != 255)
					return java.awt.Transparency.TRANSLUCENT;
			}
			
			System.Drawing.Drawing2D.ColorBlend blend = pgb.InterpolationColors;
			// Blend colors count only when there is more than one, so a single-entry blend never
			// changes the result. For example, center and surround alphas of 255 with blend alphas
			// 255 and 0 give TRANSLUCENT.
			if (blend.Colors.Length > 1)
			foreach (System.Drawing.Color color in blend.Colors)
			{
				if (color.A != 255)
					return java.awt.Transparency.TRANSLUCENT;
			}
			
			return java.awt.Transparency.OPAQUE;
		}
	}
}
