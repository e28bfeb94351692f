/*
 * Abstract base for an image whose contents can be lost. Subclasses supply the snapshot, size,
 * graphics, validation and capability queries. The base routes getSource through getSnapshot and
 * getGraphics through createGraphics. The IMAGE_* constants are the result codes for validate.
 */
using System;
using java.awt;
using com.ms.dll;
using com.ms.vjsharp.lang;
namespace java.awt.image
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/awt/Transparency;")]
	public abstract class VolatileImage:Image, Transparency
	{
		public abstract BufferedImage getSnapshot();
		public abstract int getWidth();
		public abstract int getHeight();
		public abstract Graphics2D createGraphics();
		public abstract int validate(GraphicsConfiguration gc);
		public abstract bool contentsLost();
		public abstract ImageCapabilities getCapabilities();
		public const int IMAGE_OK = 0;
		public const int IMAGE_RESTORED = 1;
		public const int IMAGE_INCOMPATIBLE = 2;
		/// <summary>
		/// getTransparency returns this field as is. It stays 0 unless a subclass or caller assigns
		/// it.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public int transparency;
		
		public VolatileImage()
		{}
		
		public override java.awt.image.ImageProducer getSource()
		{
			// Each call asks getSnapshot again, so what the source holds, and what it costs to
			// build, depends on the subclass.
			return (getSnapshot()).getSource();
		}

		public override void  flush()
		{}
		
		public override java.awt.Graphics getGraphics()
		{
			// getGraphics returns whatever createGraphics returns, so the subclass decides whether
			// each call gives a new Graphics2D.
			return createGraphics();
		}
		
		public override int getTransparency()
		{
			return transparency;
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public override System.Object MemberwiseClone()
		{
			ObjectImpl.clone((object)this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString((object)this);
		}
	} // class
}
