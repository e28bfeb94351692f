/*
 * Keeps a cursor over a fixed-capacity sequence using four indices, and every setter maintains 0
 * <= position <= limit <= capacity, with a mark of -1 meaning no mark is set. The constructor
 * stores capacity first and then sends limit and position through their validating setters, so the
 * arguments must fit in that order. Subclasses say whether they are read-only, and the check
 * helpers throw overflow, underflow, read-only or index exceptions for element accessors to call
 * before they touch data. clear and flip reset the cursor when switching between filling and
 * draining, and rewind re-reads from the start.
 */
using System;
using System.Runtime.CompilerServices;
using com.ms.vjsharp.lang;
using java.lang;

namespace data
{
    public abstract class Buffer
    {
        public Pointer address;

        public abstract bool isReadOnly();
        public int _limit = 0;
        public int cap = 0;
        public int _mark = -1;
        public int pos = 0;
        /// <summary>
        /// The mark is checked against the position already set, so capacity 10, limit 8, position
        /// 4, mark 5 throws, while any negative mark leaves the field at -1.
        /// </summary>
        public Buffer(int capacity, int limit, int position, int mark)
        {
            if (capacity < 0)
            {
                throw new IllegalArgumentException();
            }
            this.cap = capacity;
            this.limit(limit);
            this.position(position);
            if (mark >= 0)
            {
                if (mark > this.pos)
                {
                    throw new IllegalArgumentException();
                }
                this._mark = mark;
            }
        }

        public int capacity()
        {
            return this.cap;
        }
        /// <summary>
        /// Throws unless the range from offset of the given length fits in the array, so array
        /// length 10, offset 4, length 7 fails because 11 &gt; 10, while offset 4, length 6 passes.
        /// </summary>
        public static void checkArraySize(int arraylength, int offset, int length)
        {
            if (offset < 0 || length < 0 || arraylength < length + offset)
            {
                throw new IndexOutOfBoundsException();
            }
        }
        public void checkForOverflow()
        {
            if (!this.hasRemaining())
            {
                throw new BufferOverflowException();
            }
        }
        public void checkForOverflow(int length)
        {
            if (this.remaining() < length)
            {
                throw new BufferOverflowException();
            }
        }
        public void checkForUnderflow()
        {
            if (!this.hasRemaining())
            {
                throw new BufferUnderflowException();
            }
        }
        public void checkForUnderflow(int length)
        {
            if (this.remaining() < length)
            {
                throw new BufferUnderflowException();
            }
        }
        public void checkIfReadOnly()
        {
            if (this.isReadOnly())
            {
                throw new ReadOnlyBufferException();
            }
        }
        public void checkIndex(int index)
        {
            if (index < 0 || index >= this.limit())
            {
                throw new IndexOutOfBoundsException();
            }
        }
        public Buffer clear()
        {
            this._limit = this.cap;
            this.pos = 0;
            this._mark = -1;
            return this;
        }
        /// <summary>
        /// After writing, the limit becomes the number of elements written and the position goes
        /// back to 0 so they can be read; position 6 gives limit 6, position 0, and the mark is
        /// cleared.
        /// </summary>
        public Buffer flip()
        {
            this._limit = this.pos;
            this.pos = 0;
            this._mark = -1;
            return this;
        }
        public bool hasRemaining()
        {
            return this.remaining() > 0;
        }
        public int limit()
        {
            return this._limit;
        }
        /// <summary>
        /// A shrinking limit drops a mark that now lies past it and pulls the position back, so
        /// position never exceeds limit; limit 3 with position 5 leaves position 3.
        /// </summary>
        public Buffer limit(int newLimit)
        {
            if (newLimit < 0 || newLimit > this.cap)
            {
                throw new IllegalArgumentException();
            }
            if (newLimit < this._mark)
            {
                this._mark = -1;
            }
            if (this.pos > newLimit)
            {
                this.pos = newLimit;
            }
            this._limit = newLimit;
            return this;
        }
        public Buffer mark()
        {
            this._mark = this.pos;
            return this;
        }
        public int position()
        {
            return this.pos;
        }
        public Buffer position(int newPosition)
        {
            if (newPosition < 0 || newPosition > this._limit)
            {
                throw new IllegalArgumentException();
            }
            if (newPosition <= this._mark)
            {
                this._mark = -1;
            }
            this.pos = newPosition;
            return this;
        }
        /// <summary>
        /// The number of elements between position and limit; both overflow and underflow checks
        /// compare requested lengths against it.
        /// </summary>
        public int remaining()
        {
            return this._limit - this.pos;
        }
        /// <summary>
        /// Throws InvalidMarkException when no mark is set, for example after clear, flip or
        /// rewind, which all reset it to -1.
        /// </summary>
        public Buffer reset()
        {
            if (this._mark == -1)
            {
                throw new InvalidMarkException();
            }
            this.pos = this._mark;
            return this;
        }
        public Buffer rewind()
        {
            this.pos = 0;
            this._mark = -1;
            return this;
        }
        public override System.String ToString()

        {
            return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
        }
    }
}
