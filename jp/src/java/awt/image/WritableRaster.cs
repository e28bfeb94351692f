/*
 * Adds write access to a Raster. Every setter subtracts sampleModelTranslateX/Y from raster
 * coordinates and passes the call to the SampleModel together with this raster's DataBuffer. Child
 * rasters share the parent's data buffer and differ only in bounds, translation and possibly a
 * band subset, so writes through a child change the parent's pixels. setRect clips the source to
 * this raster's bounds before copying the pixels.
 */
using System;
using java.awt;
namespace java.awt.image
{
	public class WritableRaster:Raster
	{
		/// <summary>
		/// The data buffer is allocated fresh from the sample model, so this raster does not share
		/// storage with any other raster.
		/// </summary>
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public WritableRaster(SampleModel sampleModel, java.awt.Point origin)
			:this(sampleModel, sampleModel.createDataBuffer(), origin)
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public WritableRaster(SampleModel sampleModel, DataBuffer dataBuffer, java.awt.Point origin)
			:this(sampleModel, dataBuffer, new Rectangle((origin == null)?0:origin.x, (origin == null)?0:origin.y, sampleModel.getWidth(), sampleModel.getHeight()), origin, null)
		{
		}
		
		[com.ms.vjsharp.cor.JavaFlags(4)]
		public WritableRaster(SampleModel sampleModel, DataBuffer dataBuffer, Rectangle aRegion, java.awt.Point sampleModelTranslate, WritableRaster parent)
			:base(sampleModel, dataBuffer, aRegion, sampleModelTranslate, parent)
		{
		}
		
		public virtual WritableRaster getWritableParent()
		{
			// getParent returns a Raster. A non-null parent that is not a WritableRaster makes
			// this cast throw InvalidCastException.
			return (WritableRaster) (getParent());
		}
		
		public virtual WritableRaster createWritableTranslatedChild(int childMinX, int childMinY)
		{
			// The translate shifts by the same amount as the bounds. With translate 0, minX 10 and
			// childMinX 0, deltaX = 0 - 10 + 0 = -10. Child x 0 then maps to sample x 0 - (-10) =
			// 10, which is the parent's pixel at 10.
			int deltaX = sampleModelTranslateX - minX + childMinX;
			int deltaY = sampleModelTranslateY - minY + childMinY;
			return new WritableRaster(sampleModel, dataBuffer, new Rectangle(childMinX, childMinY, width, height), new Point(deltaX, deltaY), this);
		}
		
		public virtual WritableRaster createWritableChild(int parentX, int parentY, int w, int h, int childMinX, int childMinY, int[] bandList)
		{
			// A null bandList keeps every band and the same model. Otherwise the model is narrowed
			// to the listed bands but still reads the same buffer.
			SampleModel subsetSampleModel = (bandList != null)?sampleModel.createSubsetSampleModel(bandList):sampleModel;
			// With translate 0, parentX 5 and childMinX 0, the new translate is 0 + 0 - 5 = -5.
			// Child x 0 then maps to sample x 5, the parent's pixel at 5.
			int subsetModelTranslateX = sampleModelTranslateX + childMinX - parentX;
			int subsetModelTranslateY = sampleModelTranslateY + childMinY - parentY;
			return new WritableRaster(subsetSampleModel, dataBuffer, new Rectangle(childMinX, childMinY, w, h), new Point(subsetModelTranslateX, subsetModelTranslateY), this);
		}
		
		public virtual void  setDataElements(int x, int y, System.Object inData)
		{
			sampleModel.setDataElements(x - sampleModelTranslateX, y - sampleModelTranslateY, inData, dataBuffer);
		}
		
		public virtual void  setDataElements(int x, int y, Raster inRaster)
		{
			// The whole source raster is read in its own coordinates and written at (x, y) with
			// the same width and height. The area is not clipped against this raster's bounds.
			System.Object inData = inRaster.getDataElements(inRaster.getMinX(), inRaster.getMinY(), inRaster.getWidth(), inRaster.getHeight(), null);
			setDataElements(x, y, inRaster.getWidth(), inRaster.getHeight(), inData);
		}

		public virtual void setDataElements(int x, int y, int w, int h, System.Object inData)
		{
			sampleModel.setDataElements(x - sampleModelTranslateX, y - sampleModelTranslateY, w, h, inData, dataBuffer);
		}

		public virtual void setRect(Raster srcRaster)
		{
			setRect(0, 0, srcRaster);
		}

		public virtual void  setRect(int dx, int dy, Raster srcRaster)
		{
			int width = srcRaster.getWidth(), height = srcRaster.getHeight();
			int dstMinX = srcRaster.getMinX() + dx;
			int dstMinY = srcRaster.getMinY() + dy;
			Rectangle dstRect = new Rectangle(dstMinX, dstMinY, width, height);
			// The destination is the source bounds shifted by (dx, dy), and only its overlap with
			// this raster is copied. An empty overlap returns without writing anything.
			Rectangle xRect = getBounds().intersection(dstRect);
			if (xRect.isEmpty())
				return;
			// Subtracting dx and dy maps the overlap back to source coordinates. Example: source
			// at (0,0) 10x10, dx = dy = 5, and this raster at (0,0) 8x8 give an overlap of (5,5)
			// 3x3, which is read from source (0,0).
			int srcX = xRect.x - dx, srcY = xRect.y - dy;
			// The copy goes through int samples of every band, not raw data elements. The source
			// and this raster therefore need the same number of bands for the samples to line up.
			int[] pixels = srcRaster.getPixels(srcX, srcY, xRect.width, xRect.height, (int[]) null);
			setPixels(xRect.x, xRect.y, xRect.width, xRect.height, pixels);
		}

		public virtual void setPixel(int x, int y, int[] iArray)
		{
			sampleModel.setPixel(x - sampleModelTranslateX, y - sampleModelTranslateY, iArray, dataBuffer);
		}

		public virtual void setPixel(int x, int y, float[] fArray)
		{
			sampleModel.setPixel(x - sampleModelTranslateX, y - sampleModelTranslateY, fArray, dataBuffer);
		}

		public virtual void setPixel(int x, int y, double[] dArray)
		{
			sampleModel.setPixel(x - sampleModelTranslateX, y - sampleModelTranslateY, dArray, dataBuffer);
		}

		public virtual void setPixels(int x, int y, int w, int h, int[] iArray)
		{
			sampleModel.setPixels(x - sampleModelTranslateX, y - sampleModelTranslateY, w, h, iArray, dataBuffer);
		}

		public virtual void setPixels(int x, int y, int w, int h, float[] fArray)
		{
			sampleModel.setPixels(x - sampleModelTranslateX, y - sampleModelTranslateY, w, h, fArray, dataBuffer);
		}

		public virtual void setPixels(int x, int y, int w, int h, double[] dArray)
		{
			sampleModel.setPixels(x - sampleModelTranslateX, y - sampleModelTranslateY, w, h, dArray, dataBuffer);
		}

		public virtual void setSample(int x, int y, int b, int s)
		{
			sampleModel.setSample(x - sampleModelTranslateX, y - sampleModelTranslateY, b, s, dataBuffer);
		}

		public virtual void setSample(int x, int y, int b, float s)
		{
			sampleModel.setSample(x - sampleModelTranslateX, y - sampleModelTranslateY, b, s, dataBuffer);
		}

		public virtual void setSample(int x, int y, int b, double s)
		{
			sampleModel.setSample(x - sampleModelTranslateX, y - sampleModelTranslateY, b, s, dataBuffer);
		}

		public virtual void setSamples(int x, int y, int w, int h, int b, int[] iArray)
		{
			sampleModel.setSamples(x - sampleModelTranslateX, y - sampleModelTranslateY, w, h, b, iArray, dataBuffer);
		}

		public virtual void setSamples(int x, int y, int w, int h, int b, float[] fArray)
		{
			sampleModel.setSamples(x - sampleModelTranslateX, y - sampleModelTranslateY, w, h, b, fArray, dataBuffer);
		}

		public virtual void setSamples(int x, int y, int w, int h, int b, double[] dArray)
		{
			sampleModel.setSamples(x - sampleModelTranslateX, y - sampleModelTranslateY, w, h, b, dArray, dataBuffer);
		}
	} // class
}
