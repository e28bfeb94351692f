/*
 * Specializes the brush wrapper for linear gradients, reporting transparency from the gradient's
 * end colors without the type tests of the base class.
 */
namespace jp.sysavo.jsharp.awt
{
	/// <summary>
	/// A wrapper class (warpper patter) for <see cref="System.Drawing.Drawing2D.LinearGradientBrush"/> class
	/// </summary>
	public class PaintWrapperForLinearGradientBrush : PaintWrapperForDotNetBrush
	{
		public PaintWrapperForLinearGradientBrush(System.Drawing.Drawing2D.LinearGradientBrush brush) : base(brush)
		{
		}
		public override System.Drawing.Brush getDotNetBrush()
		{
			return this.brush;
		}
		public override int getTransparency()
		{
			// The cast throws InvalidCastException if the public brush field now holds another
			// brush type. A single non-opaque end color makes the whole paint TRANSLUCENT.
			System.Drawing.Drawing2D.LinearGradientBrush lgb = (System.Drawing.Drawing2D.LinearGradientBrush)brush;
			foreach (System.Drawing.Color color in lgb.LinearColors)
			{
				if (color.A != 255)
					return java.awt.Transparency.TRANSLUCENT;
			}
			return java.awt.Transparency.OPAQUE;
		}
	}
}
