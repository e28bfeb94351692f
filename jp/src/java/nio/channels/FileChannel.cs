/*
 * Defines the abstract contract for a file-backed byte channel that reads, writes, maps, locks,
 * truncates and transfers bytes, with the nested MapMode type naming the mapping modes passed to
 * map. Nearly every operation is abstract and left to subclasses. The few concrete methods are
 * built on those abstract members: the array forms of read and write loop over the single-buffer
 * read and write in array order, and the no-argument lock and tryLock call the ranged forms with a
 * whole-range exclusive request.
 */
using com.ms.vjsharp.cor;
using com.ms.vjsharp.lang;
using java.io;
using java.lang;
using java.nio.channels.spi;
namespace java.nio.channels
{
    using java.nio;
    [JavaInterfaces("3;java/nio/channels/ByteChannel;java/nio/channels/GatheringByteChannel;java/nio/channels/ScatteringByteChannel;")]
    public abstract class FileChannel : AbstractInterruptibleChannel, ByteChannel, GatheringByteChannel, ScatteringByteChannel
    {
        /// <summary>
        /// Modes are told apart by reference to the three static instances; the int field only
        /// records the value given to the constructor.
        /// </summary>
        [JavaFlags(41)]
        public class MapMode
        {
            [JavaFlags(0)]
            public int m;

            public static readonly FileChannel.MapMode READ_ONLY;

            public static readonly FileChannel.MapMode READ_WRITE;

            public static readonly FileChannel.MapMode PRIVATE;

            [JavaFlags(0)]
            public MapMode(int mode)
            {
                m = mode;
            }
            public override string ToString()
            {
                // The comparison is by reference, so any instance that is neither READ_ONLY nor
                // READ_WRITE, including one built with the same int, prints as "PRIVATE".
                if (this == MapMode.READ_ONLY)
                    return "READ_ONLY";
                else if (this == MapMode.READ_WRITE)
                    return "READ_WRITE";
                else
                    return "PRIVATE";
            }
            [JavaFlags(4227077)]
            [JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
            public new virtual object MemberwiseClone()
            {
                // The ObjectImpl.clone call runs before the copy, so anything it throws (the
                // attribute declares CloneNotSupportedException) stops the copy from being made.
                ObjectImpl.clone(this);
                return base.MemberwiseClone();
            }
        }

        /// <summary>
        /// Abstract override of the base channel's hook, so each subclass supplies its own close
        /// step.
        /// </summary>
        [JavaThrownExceptions("1;java/io/IOException;")]
        [JavaFlags(1028)]
        public abstract override void implCloseChannel();

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract int read(ByteBuffer dst);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract int read(ByteBuffer dst, long position);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract MappedByteBuffer map(FileChannel.MapMode mode, long position, long size);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract void force(bool metaData);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract long write(ByteBuffer[] srcs, int offset, int length);

        [JavaThrownExceptions("1;java/io/IOException;")]
        [JavaFlags(17)]
        public long write(ByteBuffer[] srcs)
        {
            // Unlike the array read, this sums the counts with no end-of-stream check; an empty
            // array returns 0, and a null array fails at srcs.Length.
            long total = 0L;
            int i = 0;
            while (i < srcs.Length)
            {
                total += this.write(srcs[i]);
                i++;
            }
            return total;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        [JavaFlags(17)]
        public long read(ByteBuffer[] dsts)
        {
            // Each single-buffer read's byte count is added in array order until end of stream,
            // which returns -1 only if nothing was read, and an empty array returns 0.
            long total = 0L;
            int i = 0;
            while (i < dsts.Length)
            {
                int n = this.read(dsts[i]);
                if (n < 0)
                    return total == 0L ? -1L : total;
                total += n;
                i++;
            }
            return total;
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract long read(ByteBuffer[] dsts, int offset, int length);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract int write(ByteBuffer src);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract int write(ByteBuffer srcs, long position);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract long size();

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract FileChannel truncate(long size);

        [JavaThrownExceptions("1;java/io/IOException;")]
        [JavaFlags(17)]
        public FileLock @lock()
        {
            // Position 0 with size long.MaxValue and shared false asks for one exclusive lock over
            // every possible offset, whatever the file's current length.
            return this.@lock(0L, long.MaxValue, false);
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract FileLock @lock(long position, long size, bool shared);

        [JavaThrownExceptions("1;java/io/IOException;")]
        [JavaFlags(17)]
        public FileLock tryLock()
        {
            // Same whole-range exclusive request as lock(), sent through the ranged tryLock
            // instead.
            return this.tryLock(0L, long.MaxValue, false);
        }

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract FileLock tryLock(long position, long size, bool shared);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract long position();

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract FileChannel position(long newPosition);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract long transferTo(long position, long count, WritableByteChannel target);

        [JavaThrownExceptions("1;java/io/IOException;")]
        public abstract long transferFrom(ReadableByteChannel src, long position, long count);

        [JavaFlags(4)]
        public FileChannel()
        {
        }
    }
}
