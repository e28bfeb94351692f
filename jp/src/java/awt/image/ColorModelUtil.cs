/*
 * Builds writable rasters and sample models that match a color model. A DirectColorModel has its
 * size checked first. A SinglePixelPackedSampleModel is then made with a transfer type chosen from
 * the pixel size and one mask each for red, green and blue, and Raster.createWritableRaster wraps
 * it at origin (0, 0). Any other model goes through the generic createCompatibleSampleModel
 * overload and the WritableRaster constructor.
 */
using System;
using java.awt.image;
using com.ms.vjsharp.lang;

namespace java.awt.image
{
	[Obsolete]
	public abstract class ColorModelUtil
	{
		private ColorModelUtil()
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(25)]
		public static WritableRaster createCompatibleWritableRaster(ColorModel cm, int w, int h)
		{
			if (cm is DirectColorModel)
			{
				DirectColorModel dcm = (DirectColorModel) cm;
				// Both sizes must be positive; for example, w = 4, h = 0 is rejected before any
				// sample model is built.
				if (w <= 0 || h <= 0)
					throw new java.lang.IllegalArgumentException("width (=" + w + ") and height (=" + h + ") must be > 0");
				SampleModel sm = createCompatibleSampleModel(dcm, w, h);
				java.awt.Point origin = new java.awt.Point(0, 0);
				return Raster.createWritableRaster(sm, origin);
			}
			// cm is statically typed ColorModel here, so the ColorModel overload of
			// createCompatibleSampleModel is chosen.
			return new WritableRaster(createCompatibleSampleModel(cm, w, h), new java.awt.Point(0, 0));
		}
		
		public static SampleModel createCompatibleSampleModel(DirectColorModel dcm, int w, int h)
		{
			// The transfer type is picked from the pixel size in bits. Only the red, green and
			// blue masks are passed, in that order, so the sample model has three bands in that
			// band order.
			int type = gnu.java.awt.Buffers.smallestAppropriateTransferType(dcm.getPixelSize());
			return new SinglePixelPackedSampleModel(type, w, h, makeColorMaskArray(dcm.getRedMask(), dcm.getGreenMask(), dcm.getBlueMask()));
		}
		
		private static int[] makeColorMaskArray(int rmask, int gmask, int bmask)
		{
			int[] temp;
			return temp = new int[]{rmask, gmask, bmask};
		}
		
		public static SampleModel createCompatibleSampleModel(ColorModel cm, int w, int h)
		{
			throw new java.lang.UnsupportedOperationException();
		}

		[com.ms.vjsharp.cor.JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
		[com.ms.vjsharp.cor.JavaFlags(4227077)]
		public virtual System.Object MemberwiseClone()
		{
			ObjectImpl.clone((object)this);
			return base.MemberwiseClone();
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4227073)]
		public override System.String ToString()
		{
			return ObjectImpl.jloToString(this);
		}
	} // class
}
