/*
 * Holds the image and anchor rectangle of a texture paint. Both are set once in the constructor
 * and read back through getImage and getAnchorRect.
 */
using System;
using java.awt.image;
using java.awt.geom;
using gnu.java.awt;
using ICloneable = System.ICloneable;
using java.lang;
using com.ms.vjsharp.lang;
using com.ms.vjsharp.cor;
namespace java.awt
{
	[com.ms.vjsharp.cor.JavaInterfaces("1;java/awt/Paint;")]
	public class TexturePaint : Paint
	{
		/// <summary>
		/// Both fields are readonly and keep the references passed to the constructor, not copies.
		/// Later changes a caller makes to the image or rectangle show through the getters.
		/// </summary>
		private readonly BufferedImage texture;
		private readonly Rectangle2D anchor;

		public TexturePaint(BufferedImage texture, Rectangle2D anchor)
		{
			this.texture = texture;
			this.anchor = anchor;
		}
		
		public virtual BufferedImage getImage()
		{
			return texture;
		}
		
		public virtual Rectangle2D getAnchorRect()
		{
			return anchor;
		}

		[JavaThrownExceptions("1;gnu/classpath/NotImplementedException;")]
		public virtual PaintContext createContext(ColorModel cm, Rectangle deviceBounds, Rectangle2D userBounds, AffineTransform xform, RenderingHints hints)
		{
			throw new Error("not implemented");
		}
		
		[JavaThrownExceptions("1;gnu/classpath/NotImplementedException;")]
		public virtual int getTransparency()
		{
			throw new Error("not implemented");
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		public virtual Object MemberwiseClone()
		{
			// ObjectImpl.clone is called first, so if it throws, base.MemberwiseClone is never
			// reached. The shallow copy shares the same texture and anchor objects.
			ObjectImpl.clone((object)this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override String ToString()
		{
			return ObjectImpl.jloToString((object)this);
		}
	} // class
}
