/*
 * Defines an abstract byte cursor that adds typed reads and writes, views and bulk transfers on
 * top of Buffer's position bookkeeping. Concrete subclasses supply single-byte get and put, and
 * bulk get and put, shiftDown, comparison and hashing are built from repeated calls to them, so
 * each byte goes through the subclass's own bounds and read-only checks. allocate and wrap build a
 * ByteBufferImpl over an sbyte array, while allocateDirect hands off to DirectByteBufferImpl. New
 * buffers start big-endian, and order only stores the value for typed accessors to consult.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using java.lang;

namespace data
{
    public abstract class ByteBuffer : Buffer, IComparable
    {
        public int array_offset;
        /// <summary>
        /// Heap storage. When it is null, array and arrayOffset throw UnsupportedOperationException
        /// and hasArray returns false.
        /// </summary>
        public sbyte[] backing_buffer;
        public ByteOrder endian;

        public abstract CharBuffer asCharBuffer();
        public abstract DoubleBuffer asDoubleBuffer();
        public abstract FloatBuffer asFloatBuffer();
        public abstract IntBuffer asIntBuffer();
        public abstract LongBuffer asLongBuffer();
        public abstract ByteBuffer asReadOnlyBuffer();
        public abstract ShortBuffer asShortBuffer();
        public abstract ByteBuffer compact();
        public abstract ByteBuffer duplicate();
        public abstract sbyte @get();
        public abstract sbyte @get(int index);
        public abstract char getChar();
        public abstract char getChar(int index);
        public abstract double getDouble();
        public abstract double getDouble(int index);
        public abstract float getFloat();
        public abstract float getFloat(int index);
        public abstract int getInt();
        public abstract int getInt(int index);
        public abstract long getLong();
        public abstract long getLong(int index);
        public abstract short getShort();
        public abstract short getShort(int index);
        public abstract bool isDirect();
        public abstract ByteBuffer put(sbyte b);
        public abstract ByteBuffer put(int index, sbyte b);
        public abstract ByteBuffer putChar(char value);
        public abstract ByteBuffer putChar(int index, char value);
        public abstract ByteBuffer putDouble(double value);
        public abstract ByteBuffer putDouble(int index, double value);
        public abstract ByteBuffer putFloat(float value);
        public abstract ByteBuffer putFloat(int index, float value);
        public abstract ByteBuffer putInt(int value);
        public abstract ByteBuffer putInt(int index, int value);
        public abstract ByteBuffer putLong(long value);
        public abstract ByteBuffer putLong(int index, long value);
        public abstract ByteBuffer putShort(short value);
        public abstract ByteBuffer putShort(int index, short value);
        public abstract ByteBuffer slice();

        public ByteBuffer(int capacity, int limit, int position, int mark)
            : base(capacity, limit, position, mark)
        {
            this.endian = ByteOrder.BIG_ENDIAN;
        }

        /// <summary>
        /// A negative capacity throws NegativeArraySizeException here, before wrap is reached.
        /// Otherwise a zero-filled array of that size is wrapped whole.
        /// </summary>
        public static ByteBuffer allocate(int capacity)
        {
            int arraySize = capacity;
            if (arraySize < 0)
            {
                throw new NegativeArraySizeException();
            }
            return ByteBuffer.wrap(new sbyte[arraySize], 0, capacity);
        }
        public static ByteBuffer allocateDirect(int capacity)
        {
            return DirectByteBufferImpl.allocate(capacity);
        }
        /// <summary>
        /// Read-only buffers also refuse to expose the array, which matches hasArray returning
        /// false for them.
        /// </summary>
        public sbyte[] array()
        {
            if (this.backing_buffer == null)
            {
                throw new UnsupportedOperationException();
            }
            this.checkIfReadOnly();
            return this.backing_buffer;
        }

		public int arrayOffset()
		{
            if (this.backing_buffer == null)
            {
				throw new UnsupportedOperationException();
            }
            this.checkIfReadOnly();
            return this.array_offset;
		}
        /// <summary>
        /// Compares the remaining bytes lexicographically with absolute gets, so neither position
        /// moves. When one remainder is a prefix of the other, the shorter one sorts first:
        /// remaining {1,2} against {1,2,5} finds no difference in 2 bytes and returns 2 - 3 = -1.
        /// An argument that is not a ByteBuffer fails at the cast.
        /// </summary>
        public int CompareTo(Object obj)
        {
            ByteBuffer otherBuffer = (ByteBuffer)obj;

            int compareRemaining = (this.remaining() < otherBuffer.remaining())
                    ? this.remaining()
                    : otherBuffer.remaining();
            int thisPos = this.position();
            int otherPos = otherBuffer.position();
            // Come up with a complement comparison so equals does not have to
            // duplicate code
            for (int ltr = 0; ltr < compareRemaining; ltr++) {
                sbyte elem1 = this.get(thisPos++);
                sbyte elem2 = otherBuffer.get(otherPos++);
                if (elem1 != elem2) {
                    return elem1 < elem2 ? -1 : 1;
                }
            }
            return this.remaining() - otherBuffer.remaining();
        }
        /// <summary>
        /// Equality means the same remaining bytes, so positions, capacities, limits and byte order
        /// outside that window do not matter.
        /// </summary>
        public override bool Equals(Object obj)
        {
            return (obj is ByteBuffer && this.CompareTo(obj) == 0);
        }

		public virtual ByteBuffer get(sbyte[] dst)
        {
			return get(dst, 0, dst.Length);
		}
		/// <summary>
		/// The underflow check runs before the loop, so a buffer that is too short throws before
		/// any byte is copied. Otherwise relative gets advance the position by length.
		/// </summary>
		public virtual ByteBuffer get(sbyte[] dst, int offset, int length)
        {
            Buffer.checkArraySize(dst.Length, offset, length);
            this.checkForUnderflow(length);
            for (int i = offset; i < (offset + length); i++)
            {
                dst[i] = this.get();
            }
            return this;
        }
        /// <summary>
        /// Hashes only the remaining bytes: the first byte plus 31, then each later byte plus 30
        /// times successive powers of 31. For remaining {1,2}: 1 + 31 = 32, coef becomes 31, and 32
        /// + (2 + 30) * 31 = 1024. An empty remainder hashes to 0.
        /// </summary>
        public override int GetHashCode()

        {

            if (this.remaining() == 0)
            {
                return 0;
            }
            int hash = this.get(this.position()) + 31;
            int coef = 1;
            for (int idx = this.position() + 1; idx < this.limit(); idx++)
            {
                coef *= 31;
                hash += (this.get(idx) + 30) * coef;
            }
            return hash;
        }
        public bool hasArray()
        {
            return this.backing_buffer != null && !this.isReadOnly();
        }
        public ByteOrder order()
        {
            return this.endian;
        }
        public ByteBuffer order(ByteOrder endian)
        {
            this.endian = endian;
            return this;
        }
        public ByteBuffer put(sbyte[] src)
        {
			return put(src, 0, src.Length);
		}
        /// <summary>
        /// Drains the remaining bytes of src into a temporary array, which advances src's position,
        /// and then writes them here. Overflow is checked before src is read, so a failure leaves
        /// both buffers unchanged. Passing this buffer as its own source throws.
        /// </summary>
        public virtual ByteBuffer put(ByteBuffer src)
        {
            if ((object)src == (object)this)
            {
                throw new IllegalArgumentException();
            }
            // opt Doesn't copy unnecessarily
            this.checkForOverflow(src.remaining());
            if (src.remaining() > 0)
            {
                int size = src.remaining();
                if (size < 0)
                {
                    throw new NegativeArraySizeException();
                }
                sbyte[] contents = new sbyte[size];
                src.get(contents);
                this.put(contents);
            }
            return this;
        }
        /// <summary>
        /// Overflow is checked for the whole length up front, then each byte goes through the
        /// single-byte put in ascending order.
        /// </summary>
        public virtual ByteBuffer put(sbyte[] src, int offset, int length)

        {
            Buffer.checkArraySize(src.Length, offset, length);
            this.checkForOverflow(length);
            for (int i = offset; i < offset + length; i++)
            {
                this.put(src[i]);
            }
            return this;
        }
        /// <summary>
        /// Copies count bytes one at a time at ascending indices with absolute get and put, leaving
        /// the position untouched. Because it goes low to high, it moves data toward lower indices
        /// correctly even when the two ranges overlap.
        /// </summary>
        public virtual void shiftDown(int dst_offset, int src_offset, int count)
        {
            for (int count_2 = 0; count_2 < count; count_2++)
            {
                this.put(dst_offset + count_2, this.get(src_offset + count_2));
            }
        }
        public override System.String ToString()

        {
            return com.ms.vjsharp.lang.ObjectImpl.getClass(this).getName() + "[pos="
                    + this.position() + " lim=" + this.limit() + " cap="
                    + this.capacity() + "]";
		}

        public static ByteBuffer wrap(sbyte[] array)
        {
			return wrap(array, 0, array.Length);
		}

        /// <summary>
        /// Passes the whole array length together with offset + length and offset to
        /// ByteBufferImpl; wrap(a, 2, 3) on a 10-byte array passes 0, 10, 5, 2, -1, false.
        /// </summary>
        public static ByteBuffer wrap(sbyte[] array, int offset, int length)
        {
            return new ByteBufferImpl(array, 0, array.Length, offset + length,
                    offset, -1, false);
        }
    }
}
