using System;
using java.awt.image;
using java.lang;
namespace java.awt.image
{
	/// <summary>This class represents image data which is stored in a band interleaved fashion and for each pixel, all bands of one pixel are stored in one data element.</summary>
	/// <seealso cref="SampleModel" />
	/// <seealso cref="DataBuffer" />
	public class SinglePixelPackedSampleModel : SampleModel
	{
		private int scanlineStride;

		private int[] bitMasks;

		private int[] bitOffsets;

		private int[] sampleSize;

		/// <summary>Creates a new <code>SinglePixelPackedSampleModel</code> with the specified parameters.
		/// 
		/// </summary>
		/// <param name="dataType">the data type for storing samples
		/// </param>
		/// <param name="w">the width (in pixels) of the region of the image data described
		/// </param>
		/// <param name="h">the height (in pixels) of the region of the image data described
		/// </param>
		/// <param name="bitMasks">an array containing an entry for each band with the bitmask for that band within the pixel
		/// </param>
		public SinglePixelPackedSampleModel(int dataType, int w, int h, int[] bitMasks)
			:this(dataType, w, h, w, bitMasks)
		{
		}

		/// <summary>Creates a new <code>SinglePixelPackedSampleModel</code> with the specified parameters.
		/// 
		/// </summary>
		/// <param name="dataType">the data type for storing samples
		/// </param>
		/// <param name="w">the width (in pixels) of the region of the image data described
		/// </param>
		/// <param name="h">the height (in pixels) of the region of the image data described
		/// </param>
		/// <param name="scanlineStride">the line stride of the image data
		/// </param>
		/// <param name="bitMasks">an array containing an entry for each band with the bitmask for that band within the pixel
		/// </param>
		public SinglePixelPackedSampleModel(int dataType, int w, int h, int scanlineStride, int[] bitMasks)
			:base(dataType, w, h, ((int)(bitMasks.Length)))
		{
			// Only byte, unsigned short and int buffers are accepted, because each pixel must fit
			// in a single data element. Any other dataType throws before fields are set. The band
			// count comes from bitMasks.Length in the base call.
			if (dataType != DataBuffer.TYPE_BYTE && dataType != DataBuffer.TYPE_USHORT && dataType != DataBuffer.TYPE_INT)
			{
				throw new IllegalArgumentException("SinglePixelPackedSampleModel unsupported dataType");
			}
			this.scanlineStride = scanlineStride;
			this.bitMasks = bitMasks;
			this.bitOffsets = new int[numBands];
			this.sampleSize = new int[numBands];

			// BitMaskExtent turns each band's mask into a bit width and a lowest set bit. For
			// example, mask 0x0000FF00 gives sampleSize 8 and bitOffset 8.
			for (int i = 0; i < numBands; i++)
			{
				gnu.java.awt.BitMaskExtent extent = new gnu.java.awt.BitMaskExtent();
				extent.setMask(bitMasks[i]);
				sampleSize[i] = extent.bitWidth;
				bitOffsets[i] = extent.leastSignificantBit;
			}
		}

		/// <summary>Returns the number of bands per data element.</summary>
		public override int getNumDataElements()
		{
			// All bands of a pixel share one data element, so this is always 1.
			return 1;
		}

		/// <summary>Creates a new instance of this <code>SampleModel</code> of the specified width and height.</summary>
		public override SampleModel createCompatibleSampleModel(int w, int h)
		{
			// The new model keeps this model's masks, but its scanline stride becomes the new
			// width w.
			return new SinglePixelPackedSampleModel(dataType, w, h, bitMasks);
		}

		/// <summary>Creates a <code>DataBuffer</code> of the <code>dataType</code>.
		/// 
		/// </summary>
		/// <returns>a <code>DataBuffer</code> of the <code>dataType</code>.
		/// 
		/// </returns>
		public override DataBuffer createDataBuffer()
		{
			// Every row except the last needs a full stride, and the last row needs only width
			// elements. Example: width 10, height 4 and stride 16 give 16 * 3 + 10 = 58 elements.
			int size = (scanlineStride * (height - 1) + width);
			DataBuffer dataBuffer = gnu.java.awt.Buffers.createBuffer(getDataType(), size);
			return dataBuffer;
		}

		/// <summary>Returns an array of the bit sizes for each band.
		/// 
		/// </summary>
		/// <returns>an array of the bit sizes for each band.
		/// 
		/// </returns>
		public override int[] getSampleSize()
		{
			// This is the model's own array, not a copy, so writing to it changes this model.
			return sampleSize;
		}

		/// <summary>Returns the bit size of a band.
		/// 
		/// </summary>
		/// <param name="band">the band to return the sample size for
		/// 
		/// </param>
		/// <returns>the bit size of a band.
		/// 
		/// </returns>
		public override int getSampleSize(int band)
		{
			return sampleSize[band];
		}

		/// <summary> Returns the index into the data buffer of the sample corresponding to the
		/// requested pixel coordinates.
		/// 
		/// </summary>
		/// <param name="x">the x coordinate of the pixel location
		/// </param>
		/// <param name="y">the y coordinate of the pixel location
		/// 
		/// </param>
		/// <returns> the index into the data buffer of the sample for the pixel
		/// </returns>
		public virtual int getOffset(int x, int y)
		{
			// Example: stride 16, x 3 and y 2 give 35. The DataBuffer's own offset is not added
			// here.
			return scanlineStride * y + x;
		}

		/// <summary>Returns an array of the number of bits to shift left by for each band.
		/// 
		/// </summary>
		/// <returns>an array of the number of bits to shift left by for each band.
		/// 
		/// </returns>
		public virtual int[] getBitOffsets()
		{
			return bitOffsets;
		}

		/// <summary>Returns an array of the bitmasks for all bands.
		/// 
		/// </summary>
		/// <returns>an array of the bitmasks for all bands.
		/// 
		/// </returns>
		public virtual int[] getBitMasks()
		{
			return bitMasks;
		}

		/// <summary>Returns the scanline stride for the sample model.
		/// 
		/// </summary>
		/// <returns>the scanline stride for the sample model.
		/// 
		/// </returns>
		public virtual int getScanlineStride()
		{
			return scanlineStride;
		}

		/// <summary>Creates a <code>SampleModel</code> with the specified subset of bands of this <code>SampleModel</code>.
		/// 
		/// </summary>
		/// <param name="bands">the bands to include in the new model
		/// 
		/// </param>
		/// <returns>a <code>SampleModel</code> with a subset of bands
		/// 
		/// </returns>
		public override SampleModel createSubsetSampleModel(int[] bands)
		{
			// Each entry of bands selects an existing band index, and an index out of range
			// throws. Width, height and stride are kept, so the subset addresses the same buffer
			// layout.
			int numBands = bands.Length;

			int[] newBitMasks = new int[numBands];

			for (int i = 0; i < numBands; i++)
				newBitMasks[i] = bitMasks[bands[i]];

			return new SinglePixelPackedSampleModel(dataType, width, height,
													   scanlineStride, newBitMasks);

		}

		/// <summary> Returns the pixel sample for the specified location in the <code>DataBuffer</code>.</summary>
		/// <param name="x">the x coordinate of the pixel location
		/// </param>
		/// <param name="y">the y coordinate of the pixel location
		/// </param>
		/// <param name="obj">a reference to an object which if not null is used to return the pixel
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> containing the image data
		/// 
		/// </param>
		/// <returns>the pixel sample for the specified location
		/// 
		/// </returns>
		/// <seealso cref="DataBuffer" />
		public override System.Object getDataElements(int x, int y, System.Object obj, DataBuffer data)
		{
			// Adds the DataBuffer's offset. Only one element is read, because one element holds
			// every band of the pixel.
			int offset = scanlineStride * y + x + data.getOffset();
			return gnu.java.awt.Buffers.getData(data, offset, obj, 0, 1);
		}

		/// <summary>Returns the samples for all bands of the specified region of the <code>DataBuffer</code>.</summary>
		/// <param name="x">the x coordinate of the region
		/// </param>
		/// <param name="y">the y coordinate of the region
		/// </param>
		/// <param name="w">the width of the region
		/// </param>
		/// <param name="h">the height of the region
		/// </param>
		/// <param name="obj">a reference to an object which if not null is used to return the pixel
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> containing the image data
		/// 
		/// </param>
		/// <returns>the samples
		/// 
		/// </returns>
		/// <seealso cref="DataBuffer" />
		public override System.Object getDataElements(int x, int y, int w, int h, System.Object obj, DataBuffer data)
		{
			// The result holds w * h elements, one per pixel. A new array is made only when obj is
			// null. A supplied obj must be an array of the transfer type.
			int loffset = w * h;
			int size = loffset;
			System.Object tmp = null;
			switch (getTransferType())
			{

				case DataBuffer.TYPE_BYTE:
					// The cast throws when the buffer class does not match the transfer type.
					tmp = ((DataBufferByte) data).getData();
					if (obj == null)
						obj = new sbyte[size];
					break;

				case DataBuffer.TYPE_USHORT:
					tmp = ((DataBufferUShort) data).getData();
					if (obj == null)
						obj = new short[size];
					break;

				case DataBuffer.TYPE_INT:
					tmp = ((DataBufferInt) data).getData();
					if (obj == null)
						obj = new int[size];
					break;

				default:
					throw new ClassCastException();
			}
			// When x is 0 and the stride equals w, the requested rows are contiguous and one copy
			// suffices. Otherwise rows are copied one at a time. Example: with w 4 and stride 10,
			// source rows start at o, o+10 and o+20, and destination rows start at 0, 4 and 8.
			if ((x == 0) && (scanlineStride == w))
				java.lang.System.arraycopy(tmp, scanlineStride * y + data.getOffset(), obj, 0, loffset);
			else
			{
				int dp = 0;
				int o = scanlineStride * y + x + data.getOffset();
				for (int yy = y; yy < y + h; yy++)
				{
					java.lang.System.arraycopy(tmp, o, obj, dp, w);
					o += scanlineStride;
					dp += w;
				}
			}
			return obj;
		}

		/// <summary>Returns the samples for all bands of the specified pixel in the <code>DataBuffer</code>.</summary>
		/// <param name="x">the x coordinate of the pixel
		/// </param>
		/// <param name="y">the y coordinate of the pixel
		/// </param>
		/// <param name="iArray">a reference to an object which if not null is used to store the samples
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> containing the image data
		/// 
		/// </param>
		/// <returns>the samples
		/// 
		/// </returns>
		/// <seealso cref="DataBuffer" />
		public override int[] getPixel(int x, int y, int[] iArray, DataBuffer data)
		{
			// Each band is masked and then shifted right through uint, so the shift is logical. A
			// mask that uses the top bit therefore never gives a negative sample. Example:
			// 0x00AB1234 with mask 0x00FF0000 and offset 16 gives 0xAB.
			int loffset = scanlineStride * y + x;
			if (iArray == null)
				iArray = new int[numBands];

			int value = data.getElem(loffset);
			for (int i = 0; i < numBands; i++)
				iArray[i] = ((int) (((uint) (value & bitMasks[i])) >> bitOffsets[i]));

			return iArray;
		}

		/// <summary>Returns the samples for all bands of all pixels in the specified region of the <code>DataBuffer</code>.</summary>
		/// <param name="x">the x coordinate of the region
		/// </param>
		/// <param name="y">the y coordinate of the region
		/// </param>
		/// <param name="w">the width of the region
		/// </param>
		/// <param name="h">the height of the region
		/// </param>
		/// <param name="iArray">a reference to an object which if not null is used to store the samples
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> containing the image data
		/// 
		/// </param>
		/// <returns>the samples
		/// 
		/// </returns>
		/// <seealso cref="DataBuffer" />
		public override int[] getPixels(int x, int y, int w, int h, int[] iArray, DataBuffer data)
		{
			// Output is pixel by pixel, with numBands samples each, in row-major order. After
			// lineOffset is computed, x and y are reused as loop counters.
			int lineOffset = scanlineStride * y + x;
			if (iArray == null)
				iArray = new int[numBands * w * h];

			int dOffset = 0;
			int checkOffset = lineOffset;
			y = 0;
			for (; y < h; y++)
			{
				checkOffset = lineOffset;
				x = 0;
				for (; x < w; x++)
				{
					int value = data.getElem(checkOffset++);
					for (int i = 0; i < numBands; i++)
						iArray[dOffset++] = ((int) (((uint) (value & bitMasks[i])) >> bitOffsets[i]));
				}
				lineOffset += scanlineStride;
			}

			return iArray;
		}

		/// <summary> Returns as <code>int</code> the sample in a specified band
		/// for the pixel located at (x, y).</summary>
		/// <param name="x">the x coordinate of the pixel location
		/// </param>
		/// <param name="y">the y coordinate of the pixel location
		/// </param>
		/// <param name="b">the band to return
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> containing the image data
		/// 
		/// </param>
		/// <returns>the sample in a specified band for the specified pixel
		/// 
		/// </returns>
		/// <seealso cref="DataBuffer" />
		public override int getSample(int x, int y, int b, DataBuffer data)
		{
			int offset = scanlineStride * y + x;
			int value = data.getElem(offset);
			return (int) (((uint) (value & bitMasks[b])) >> bitOffsets[b]);
		}

		/// <summary>Sets the data for a rectangular region in the data buffer.</summary>
		/// <param name="x">the x coordinate of the region
		/// </param>
		/// <param name="y">the y coordinate of the region
		/// </param>
		/// <param name="w">the width of the region
		/// </param>
		/// <param name="h">the height of the region
		/// </param>
		/// <param name="obj">the source pixel data to store
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> to store the samples
		/// 
		/// </param>
		/// <seealso cref="DataBuffer" />
		public override void  setDataElements(int x, int y, int w, int h, System.Object obj, DataBuffer data)
		{
			System.Object tmp;
			switch (getTransferType())
			{
				case DataBuffer.TYPE_BYTE:
					tmp = ((DataBufferByte) data).getData();
					break;

				case DataBuffer.TYPE_USHORT:
					tmp = ((DataBufferUShort) data).getData();
					break;

				case DataBuffer.TYPE_INT:
					tmp = ((DataBufferInt) data).getData();
					break;

				default:
					throw new ClassCastException();
			}
			// obj is read sequentially, w elements per row. The destination advances by the stride
			// for each row.
			int serial = 0;
			int offset = scanlineStride * y + x + data.getOffset();
			for (int yy = y; yy < y + h; yy++)
			{
				java.lang.System.arraycopy(obj, serial, tmp, offset, w);
				offset += scanlineStride;
				serial += w;
			}
		}

		/// <summary>Sets the samples for all bands for a pixel from an object.</summary>
		/// <param name="x">the x coordinate of the pixel
		/// </param>
		/// <param name="y">the y coordinate of the pixel
		/// </param>
		/// <param name="iArray">contains the input samples for the pixel
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> to store the samples
		/// 
		/// </param>
		/// <seealso cref="DataBuffer" />
		public override void setPixel(int x, int y, int[] iArray, DataBuffer data)
		{
			// Each sample is shifted into place and then masked, so excess high bits are dropped
			// instead of spilling into other bands. Example: sample 0x1FF, offset 8 and mask
			// 0xFF00 give 0xFF00. value starts at 0, so the whole element is replaced.
			int offset = scanlineStride * y + x;
			int value = 0;
			for (int i = 0; i < numBands; i++)
				value |= (iArray[i] << bitOffsets[i]) & bitMasks[i];
			data.setElem(offset, value);
		}

		/// <summary>Sets the samples in the specified region of the <code>DataBuffer</code>.</summary>
		/// <param name="x">the x coordinate of the region
		/// </param>
		/// <param name="y">the y coordinate of the region
		/// </param>
		/// <param name="w">the width of the region
		/// </param>
		/// <param name="h">the height of the region
		/// </param>
		/// <param name="iArray">the input samples
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> to store the samples
		/// 
		/// </param>
		/// <seealso cref="DataBuffer" />
		public override void setPixels(int x, int y, int w, int h, int[] iArray, DataBuffer data)
		{
			// iArray is consumed numBands values per pixel, in row-major order.
			int iOffset = 0;
			int[] tmp = new int[numBands];
			int ty;
			int tx;
			int offset;
			int nb;
			int value;
			for (ty = y; ty < y + h; ty++)
			{
				offset = scanlineStride * ty + x;
				for (tx = x; tx < x + w; tx++)
				{
					value = 0;
					for (nb = 0; nb < numBands; nb++)
						value |= (iArray[iOffset + nb] << bitOffsets[nb]) & bitMasks[nb];
					data.setElem(0, offset++, value);
					iOffset += numBands;
				}
			}
		}

		/// <summary>Sets a sample in the specified band for the pixel located at (x, y) in the
		/// <code>DataBuffer</code> using an <code>int</code> for input.</summary>
		/// <param name="x">the x coordinate of the pixel location
		/// </param>
		/// <param name="y">the y coordinate of the pixel location
		/// </param>
		/// <param name="b">the band to set
		/// </param>
		/// <param name="s">the input sample as an <code>int</code>
		/// </param>
		/// <param name="data">the <code>DataBuffer</code> to store the sample
		/// 
		/// </param>
		/// <seealso cref="DataBuffer" />
		public override void setSample(int x, int y, int b, int s, DataBuffer data)
		{
			int offset = scanlineStride * y + x;

			// This is a read-modify-write. XOR with -1 inverts the mask, which clears only band
			// b's bits before the new sample is ORed in, so other bands keep their values.
			// Example: element 0x123456 with mask 0x00FF00, offset 8 and s 0xAB gives 0x12AB56.
			int value = data.getElem(offset);
			int bitStart = bitMasks[b];
			value &= bitStart ^ -1;
			value |= (s << bitOffsets[b]) & bitStart;
			data.setElem(offset, value);
		}

		/// <summary>Returns a description of this <code>SinglePixelPackedSampleModel</code> as a <code>String</code>.
		/// 
		/// </summary>
		/// <returns>a <code>String</code> describing this object.
		/// 
		/// </returns>
		public override System.String ToString()
		{
			System.Text.StringBuilder retval = new System.Text.StringBuilder();
			retval.Append(GetType().FullName);
			retval.Append("[");
			retval.Append("scanlineStride=").Append(scanlineStride);
			for (int i = 0; i < bitMasks.Length; i++)
				retval.Append(", mask[").Append(i).Append("]=0x").Append(java.lang.Integer.toHexString(bitMasks[i]));
			retval.Append("]");
			return retval.ToString();
		}
	}
}
