/*
 * Provides the heap-backed byte buffer behind ByteBuffer, plus the small types its API names.
 * ByteBufferImpl indexes an sbyte array from a fixed offset, so duplicate, slice and
 * asReadOnlyBuffer return new instances over the same array instead of copying it. Every
 * multi-byte get and put goes through read or write, which build or split a long one byte at a
 * time in the buffer's byte order. The relative forms check the remaining space first and then
 * advance the position by the value's size. Floats and doubles travel as their raw bit patterns.
 */
using System;
using java.lang;

namespace data
{
	/// <summary>
	/// The heap byte buffer that ByteBuffer.wrap and allocate hand out: bytes in an sbyte array,
	/// multi-byte values in the buffer's byte order. The views onto other element types are not
	/// offered (nothing in the client reads a buffer through them).
	/// </summary>
	public sealed class ByteBufferImpl : ByteBuffer
	{
		/// <summary>
		/// Fixed at construction; duplicate and slice pass it on, while asReadOnlyBuffer always
		/// passes true.
		/// </summary>
		private readonly bool readOnly;

		public ByteBufferImpl(sbyte[] buffer, int offset, int capacity, int limit, int position, int mark, bool readOnly)
			: base(capacity, limit, position, mark)
		{
			this.backing_buffer = buffer;
			this.array_offset = offset;
			this.readOnly = readOnly;
		}

		public override bool isReadOnly() { return readOnly; }

		public override bool isDirect() { return false; }

		public override CharBuffer asCharBuffer() { throw new UnsupportedOperationException(); }

		public override DoubleBuffer asDoubleBuffer() { throw new UnsupportedOperationException(); }

		public override FloatBuffer asFloatBuffer() { throw new UnsupportedOperationException(); }

		public override IntBuffer asIntBuffer() { throw new UnsupportedOperationException(); }

		public override LongBuffer asLongBuffer() { throw new UnsupportedOperationException(); }

		public override ShortBuffer asShortBuffer() { throw new UnsupportedOperationException(); }

		public override ByteBuffer asReadOnlyBuffer()
		{
			// The read-only view shares the array, so puts through the original stay visible in
			// it; the mark is not carried over (-1).
			return new ByteBufferImpl(backing_buffer, array_offset, capacity(), limit(), position(), -1, true);
		}

		public override ByteBuffer duplicate()
		{
			return new ByteBufferImpl(backing_buffer, array_offset, capacity(), limit(), position(), -1, readOnly);
		}

		public override ByteBuffer slice()
		{
			// The slice starts at the current position, with capacity and limit equal to
			// remaining(): offset 0, position 3 and limit 7 give a slice at offset 3 with capacity
			// 4 and position 0.
			return new ByteBufferImpl(backing_buffer, array_offset + position(), remaining(), remaining(), 0, -1, readOnly);
		}

		public override ByteBuffer compact()
		{
			checkIfReadOnly();
			// The count is taken before positions change; with position 3 and limit 7, four bytes
			// are kept, then the position becomes 4 and the limit becomes the capacity, ready for
			// further puts.
			int count = remaining();
			shiftDown(0, position(), count);
			position(count);
			limit(capacity());
			return this;
		}

		public override sbyte @get()
		{
			checkForUnderflow();
			// array_offset maps buffer index 0 onto this buffer's start in the shared array.
			sbyte b = backing_buffer[array_offset + pos];
			position(pos + 1);
			return b;
		}

		public override sbyte @get(int index)
		{
			checkIndex(index);
			return backing_buffer[array_offset + index];
		}

		public override ByteBuffer put(sbyte b)
		{
			checkIfReadOnly();
			checkForOverflow();
			backing_buffer[array_offset + pos] = b;
			position(pos + 1);
			return this;
		}

		public override ByteBuffer put(int index, sbyte b)
		{
			checkIfReadOnly();
			checkIndex(index);
			backing_buffer[array_offset + index] = b;
			return this;
		}

		private long read(int index, int size)
		{
			// The range check uses the limit, not the capacity, so a value may not cross the
			// limit: with limit 6, an int at index 3 throws.
			if (index < 0 || index + size > limit())
			{
				throw new IndexOutOfBoundsException();
			}
			long value = 0;
			for (int i = 0; i < size; i++)
			{
				int shift = endian == ByteOrder.BIG_ENDIAN ? (size - 1 - i) * 8 : i * 8;
				// Casting through byte zero-extends each byte before the shift, so a negative
				// sbyte spreads no sign bits. Bytes 0x12 0x34 0x56 0x78 read as 0x12345678
				// big-endian and as 0x78563412 little-endian.
				value |= (long)(byte)backing_buffer[array_offset + index + i] << shift;
			}
			return value;
		}

		private long readNext(int size)
		{
			// The space check comes first, and the position advances only after read returns, so a
			// failed read leaves it unchanged.
			checkForUnderflow(size);
			long value = read(pos, size);
			position(pos + size);
			return value;
		}

		private void write(int index, long value, int size)
		{
			checkIfReadOnly();
			if (index < 0 || index + size > limit())
			{
				throw new IndexOutOfBoundsException();
			}
			for (int i = 0; i < size; i++)
			{
				int shift = endian == ByteOrder.BIG_ENDIAN ? (size - 1 - i) * 8 : i * 8;
				// The sbyte cast keeps the low eight bits of each shifted value: putShort 0x1234
				// big-endian writes 0x12, then 0x34.
				backing_buffer[array_offset + index + i] = (sbyte)(value >> shift);
			}
		}

		private ByteBuffer writeNext(long value, int size)
		{
			checkForOverflow(size);
			write(pos, value, size);
			position(pos + size);
			return this;
		}

		public override char getChar() { return (char)readNext(2); }

		public override char getChar(int index) { return (char)read(index, 2); }

		/// <summary>
		/// Narrowing casts keep the low bits of the assembled long, so bytes 0xFF 0xFE read
		/// big-endian give short -2.
		/// </summary>
		public override short getShort() { return (short)readNext(2); }

		public override short getShort(int index) { return (short)read(index, 2); }

		public override int getInt() { return (int)readNext(4); }

		public override int getInt(int index) { return (int)read(index, 4); }

		public override long getLong() { return readNext(8); }

		public override long getLong(int index) { return read(index, 8); }

		/// <summary>
		/// GetBytes and ToSingle both use the platform's byte order, so the int's bit pattern
		/// becomes the float unchanged.
		/// </summary>
		public override float getFloat() { return BitConverter.ToSingle(BitConverter.GetBytes((int)readNext(4)), 0); }

		public override float getFloat(int index) { return BitConverter.ToSingle(BitConverter.GetBytes((int)read(index, 4)), 0); }

		public override double getDouble() { return BitConverter.Int64BitsToDouble(readNext(8)); }

		public override double getDouble(int index) { return BitConverter.Int64BitsToDouble(read(index, 8)); }

		/// <summary>
		/// A char widens to long without sign extension, so 0xFFFF is written as two 0xFF bytes in
		/// either order.
		/// </summary>
		public override ByteBuffer putChar(char value) { return writeNext(value, 2); }

		public override ByteBuffer putChar(int index, char value) { write(index, value, 2); return this; }

		public override ByteBuffer putShort(short value) { return writeNext(value, 2); }

		public override ByteBuffer putShort(int index, short value) { write(index, value, 2); return this; }

		public override ByteBuffer putInt(int value) { return writeNext(value, 4); }

		public override ByteBuffer putInt(int index, int value) { write(index, value, 4); return this; }

		public override ByteBuffer putLong(long value) { return writeNext(value, 8); }

		public override ByteBuffer putLong(int index, long value) { write(index, value, 8); return this; }

		public override ByteBuffer putFloat(float value) { return writeNext(BitConverter.ToInt32(BitConverter.GetBytes(value), 0), 4); }

		public override ByteBuffer putFloat(int index, float value) { write(index, BitConverter.ToInt32(BitConverter.GetBytes(value), 0), 4); return this; }

		public override ByteBuffer putDouble(double value) { return writeNext(BitConverter.DoubleToInt64Bits(value), 8); }

		public override ByteBuffer putDouble(int index, double value) { write(index, BitConverter.DoubleToInt64Bits(value), 8); return this; }
	}

	/// <summary>
	/// Direct buffers lived in native memory through VMDirectByteBuffer, a GUI leftover that stays
	/// out of the build; a direct allocation is served from the heap.
	/// </summary>
	public static class DirectByteBufferImpl
	{
		public static ByteBuffer allocate(int capacity)
		{
			return ByteBuffer.allocate(capacity);
		}
	}

	/// <summary>The address of a native memory block (only direct buffers carry one).</summary>
	public sealed class Pointer
	{
		public IntPtr data;

		public Pointer(IntPtr data)
		{
			this.data = data;
		}
	}

	/// <summary>The byte orders of multi-byte buffer values.</summary>
	public sealed class ByteOrder
	{
		/// <summary>
		/// The private constructor makes these the only two instances, so read and write compare
		/// orders by reference; any order but BIG_ENDIAN takes the little-endian branch.
		/// </summary>
		public static readonly ByteOrder BIG_ENDIAN = new ByteOrder("BIG_ENDIAN");
		public static readonly ByteOrder LITTLE_ENDIAN = new ByteOrder("LITTLE_ENDIAN");

		private readonly string name;

		private ByteOrder(string name)
		{
			this.name = name;
		}

		public override string ToString() { return name; }
	}

	/// <summary>Views of a byte buffer as other element types (declared by ByteBuffer, not offered).</summary>
	public abstract class CharBuffer : Buffer
	{
		/// <summary>
		/// The base arguments are capacity, limit, position and mark, as in ByteBufferImpl's
		/// constructor, so a view starts with limit at capacity, position 0 and no mark.
		/// </summary>
		protected CharBuffer(int capacity) : base(capacity, capacity, 0, -1) { }
	}

	public abstract class ShortBuffer : Buffer
	{
		protected ShortBuffer(int capacity) : base(capacity, capacity, 0, -1) { }
	}

	public abstract class IntBuffer : Buffer
	{
		protected IntBuffer(int capacity) : base(capacity, capacity, 0, -1) { }
	}

	public abstract class LongBuffer : Buffer
	{
		protected LongBuffer(int capacity) : base(capacity, capacity, 0, -1) { }
	}

	public abstract class FloatBuffer : Buffer
	{
		protected FloatBuffer(int capacity) : base(capacity, capacity, 0, -1) { }
	}

	public abstract class DoubleBuffer : Buffer
	{
		protected DoubleBuffer(int capacity) : base(capacity, capacity, 0, -1) { }
	}
}
