namespace jp.sysavo.jsharp.awt
{
	/// <summary>
	/// This is a wrapper class for <see cref="System.Drawing.TextureBrush"/> class
	/// </summary>
	public class PaintWrapperForTextureBrush : PaintWrapperForDotNetBrush
	{
		public PaintWrapperForTextureBrush(System.Drawing.TextureBrush brush) : base(brush)
		{
		}
		public override System.Drawing.Brush getDotNetBrush()
		{
			return this.brush;
		}
		
		/// <summary>
		/// Always bitmask, whatever the texture image holds. Its pixels are never inspected here.
		/// </summary>
		public override int getTransparency()
		{
			return java.awt.Transparency.BITMASK;
		}
	}
}
