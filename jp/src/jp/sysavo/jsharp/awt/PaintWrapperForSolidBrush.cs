/*
 * Specializes the brush wrapper for solid brushes. Transparency depends only on the color's alpha:
 * exactly 255 is OPAQUE, and anything lower, such as 254, is TRANSLUCENT.
 */
namespace jp.sysavo.jsharp.awt
{
	/// <summary>
	/// Wrapper class for the <see cref="System.Drawing.SolidBrush"/> class
	/// </summary>
	public class PaintWrapperForSolidBrush : PaintWrapperForDotNetBrush
	{
		public PaintWrapperForSolidBrush(System.Drawing.SolidBrush brush) : base(brush)
		{
		}
		public override System.Drawing.Brush getDotNetBrush()
		{
			return this.brush;
		}
		public override int getTransparency()
		{
			if (((System.Drawing.SolidBrush) brush).Color.A == 255) 
				return java.awt.Transparency.OPAQUE ; 
			else 
				return java.awt.Transparency.TRANSLUCENT;
		}
	}
}
