/*
 * Describes a lock held on a region of a FileChannel by its channel, start position, length and
 * shared flag. The constructor validates these once into readonly fields, and the accessors return
 * them unchanged. Subclasses supply only isValid and release; ToString calls isValid to report the
 * lock's current state.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
namespace java.nio.channels
{
    public abstract class FileLock : object
    {
        public abstract bool isValid();

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract void release();

        [JavaFlags(4)]
        public FileLock(FileChannel channel, long position, long size, bool shared)
        {
            // A zero position or size is accepted; a negative one is rejected before any field is
            // set.
            if (position < 0L || size < 0L)
                throw new IllegalArgumentException();
            this.lockChannel = channel;
            this.lockPosition = position;
            this.lockSize = size;
            this.shared = shared;
        }

        [JavaFlags(17)]
        public FileChannel channel()
        {
            return this.lockChannel;
        }

        [JavaFlags(17)]
        public bool isShared()
        {
            return this.shared;
        }

        [JavaFlags(17)]
        public bool overlaps(long position, long size)
        {
            // End points count as touching: for a lock at 10 with size 5, overlaps(15, 3) gives
            // true because 15 is not greater than 15, while overlaps(16, 1) gives false.
            if (position > this.lockPosition + this.lockSize) return false;
            if (position + size < this.lockPosition) return false;
            return true;
        }

        [JavaFlags(17)]
        public long position()
        {
            return this.lockPosition;
        }

        [JavaFlags(17)]
        public long size()
        {
            return this.lockSize;
        }

        [JavaFlags(17)]
        public sealed override string ToString()
        {
            // A shared, still-valid lock at 10 with size 5 prints as the class name followed by
            // "[10:5 shared valid]".
            StringBuffer sb = new StringBuffer(ObjectImpl.getClass(this).getName());
            sb.append("[");
            sb.append(this.lockPosition);
            sb.append(":");
            sb.append(this.lockSize);
            if (this.shared)
                sb.append(" shared");
            else
                sb.append(" exclusive");
            if (this.isValid())
                sb.append(" valid]");
            else
                sb.append(" invalid]");
            return sb.ToString();
        }

        [JavaFlags(4227077)]
        [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
        public new virtual object MemberwiseClone()
        {
            ObjectImpl.clone(this);
            return base.MemberwiseClone();
        }

        private readonly FileChannel lockChannel;

        private readonly long lockPosition;

        private readonly long lockSize;

        private readonly bool shared;
    }
}
