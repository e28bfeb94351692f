using System;
using System.Collections.Generic;
using System.Text;

namespace data
{
	/// <summary>
	/// The bit queue between a connection and the decoder. Connections append received bytes at the
	/// end; the decoder reads bits from the front (most significant bit of each byte first) and
	/// deletes them once decoded. A read of bits not yet received blocks until they arrive, unless
	/// the queue was set not to wait, in which case it throws ArrayIndexOutOfBoundsException.
	/// While an output file is set, every deleted whole byte is also written to it (capture of a
	/// snapshot or log file).
	/// </summary>
	public class BitArray
	{
		private static bool optimization = true;
		private static bool logicValidation = false;
		private static bool validation = false;

		private readonly List<bool> bits = new List<bool>();
		private int head;
		private readonly object sync = new object();
		private bool dontWait;
		private int readCount;
		private long bitsReplayed;
		private long bytesReplayed;

		private util.ConfigFile outputFile;
		private bool countRecordBytes;
		private int numSnapshotBytesWritten;
		private int pendingByte;
		private int pendingBits;

		public BitArray()
		{
		}

		/// <summary>Compacts the queue now and then instead of on every delete.</summary>
		public static void SetOptimization(bool value) { optimization = value; }

		/// <summary>Checks that a read range runs forwards (from not after to).</summary>
		public static void SetLogicValidation(bool value) { logicValidation = value; }

		/// <summary>Checks that a value fits the number of bits it is written in.</summary>
		public static void SetValidation(bool value) { validation = value; }

		public virtual void setDontWait(bool value)
		{
			lock (sync)
			{
				dontWait = value;
				System.Threading.Monitor.PulseAll(sync);
			}
		}

		/// <summary>The number of bits held.</summary>
		public virtual int length()
		{
			lock (sync)
			{
				return bits.Count - head;
			}
		}

		/// <summary>Waits until at least count bits are held.</summary>
		private void require(int count)
		{
			while (bits.Count - head < count)
			{
				if (dontWait)
				{
					throw new ArrayIndexOutOfBoundsException("bit " + (count - 1) + " of " + (bits.Count - head));
				}
				try
				{
					System.Threading.Monitor.Wait(sync);
				}
				catch (System.Threading.ThreadInterruptedException)
				{
					throw new java.lang.InterruptedException();
				}
			}
		}

		public virtual bool getBit(int index)
		{
			lock (sync)
			{
				require(index + 1);
				return bits[head + index];
			}
		}

		public virtual bool getBit(long index)
		{
			return getBit((int)index);
		}

		/// <summary>The bits from..to (both included) as an unsigned number.</summary>
		public virtual long getLongValue(int from, int to)
		{
			if (logicValidation && from > to)
			{
				throw new java.lang.IllegalArgumentException("from " + from + " > to " + to);
			}
			lock (sync)
			{
				require(to + 1);
				long value = 0;
				for (int i = from; i <= to; i++)
				{
					value = (value << 1) | (bits[head + i] ? 1L : 0L);
				}
				return value;
			}
		}

		public virtual int getIntValue(int from, int to)
		{
			return (int)getLongValue(from, to);
		}

		public virtual int getIntValue(long from, long to)
		{
			return (int)getLongValue((int)from, (int)to);
		}

		public virtual long getLongValue(long from, long to)
		{
			return getLongValue((int)from, (int)to);
		}

		/// <summary>Removes count bits from the front, writing whole bytes to the capture file.</summary>
		public virtual void deleteFirstBits(int count)
		{
			lock (sync)
			{
				require(count);
				if (outputFile != null)
				{
					for (int i = 0; i < count; i++)
					{
						pendingByte = (pendingByte << 1) | (bits[head + i] ? 1 : 0);
						if (++pendingBits == 8)
						{
							outputFile.write((sbyte)pendingByte);
							if (countRecordBytes)
							{
								numSnapshotBytesWritten++;
							}
							pendingByte = 0;
							pendingBits = 0;
						}
					}
				}
				head += count;
				readCount += count;
				bitsReplayed += count;
				bytesReplayed = bitsReplayed / 8;
				if (head > 65536 || !optimization)
				{
					bits.RemoveRange(0, head);
					head = 0;
				}
			}
		}

		public virtual void deleteFirstBits(long count)
		{
			deleteFirstBits((int)count);
		}

		/// <summary>The number of bits deleted since the last call; the count starts again at 0.</summary>
		public virtual int resetReadCount()
		{
			lock (sync)
			{
				int count = readCount;
				readCount = 0;
				return count;
			}
		}

		private void append(long value, int count)
		{
			if (validation && count < 64 && (value >> count) != 0 && (value >> count) != -1)
			{
				throw new java.lang.IllegalArgumentException("value " + value + " does not fit in " + count + " bits");
			}
			for (int i = count - 1; i >= 0; i--)
			{
				bits.Add(((value >> i) & 1L) != 0);
			}
		}

		/// <summary>Appends the count low bits of value, most significant first.</summary>
		public virtual void addIntValueToEnd(int value, int count)
		{
			lock (sync)
			{
				append(value, count);
				System.Threading.Monitor.PulseAll(sync);
			}
		}

		public virtual void addLongValueToEnd(long value, int count)
		{
			lock (sync)
			{
				append(value, count);
				System.Threading.Monitor.PulseAll(sync);
			}
		}

		/// <summary>Appends the first bitCount bits of the bytes; returns the new length in bits.</summary>
		public virtual int addBytesToEnd(sbyte[] bytes, int bitCount)
		{
			lock (sync)
			{
				for (int i = 0; i < bitCount; i++)
				{
					bits.Add(((bytes[i / 8] >> (7 - i % 8)) & 1) != 0);
				}
				System.Threading.Monitor.PulseAll(sync);
				return bits.Count - head;
			}
		}

		public virtual int addBytesToEnd(sbyte[] bytes)
		{
			return addBytesToEnd(bytes, bytes.Length * 8);
		}

		/// <summary>Appends a copy of all bits of another array, which keeps them.</summary>
		public virtual void addBitsToEnd(BitArray other)
		{
			addBitsToEnd(other, other.length());
		}

		/// <summary>Appends a copy of the first count bits of another array, which keeps them.</summary>
		public virtual void addBitsToEnd(BitArray other, int count)
		{
			bool[] copy = other.copyFirst(count);
			lock (sync)
			{
				bits.AddRange(copy);
				System.Threading.Monitor.PulseAll(sync);
			}
		}

		/// <summary>Puts a copy of all bits of another array in front of the bits held.</summary>
		public virtual void addBitsToBegin(BitArray other)
		{
			bool[] copy = other.copyFirst(other.length());
			lock (sync)
			{
				bits.InsertRange(head, copy);
				System.Threading.Monitor.PulseAll(sync);
			}
		}

		private bool[] copyFirst(int count)
		{
			lock (sync)
			{
				require(count);
				return bits.GetRange(head, count).ToArray();
			}
		}

		/// <summary>All bits as bytes; the last byte is filled up with 0 bits.</summary>
		public virtual sbyte[] toByteArray()
		{
			lock (sync)
			{
				return toBytes((bits.Count - head + 7) / 8);
			}
		}

		/// <summary>The first byteCount bytes (0 bits where fewer bits are held).</summary>
		public virtual sbyte[] toByteArray(int byteCount)
		{
			lock (sync)
			{
				return toBytes(byteCount);
			}
		}

		private sbyte[] toBytes(int byteCount)
		{
			sbyte[] result = new sbyte[byteCount];
			int available = bits.Count - head;
			for (int i = 0; i < byteCount * 8 && i < available; i++)
			{
				if (bits[head + i])
				{
					result[i / 8] |= (sbyte)(1 << (7 - i % 8));
				}
			}
			return result;
		}

		/// <summary>
		/// Starts capturing: each whole byte deleted from now on is written to the file. The count of
		/// written bytes starts at the given number of bytes already written for the record.
		/// </summary>
		public virtual void setOutputFile(util.ConfigFile file, int bytesAlreadyWritten)
		{
			lock (sync)
			{
				outputFile = file;
				numSnapshotBytesWritten = bytesAlreadyWritten;
				pendingByte = 0;
				pendingBits = 0;
			}
		}

		/// <summary>Stops capturing.</summary>
		public virtual void deleteOutputFile()
		{
			lock (sync)
			{
				outputFile = null;
				countRecordBytes = false;
			}
		}

		public virtual void setCountRecordBytes(bool value)
		{
			countRecordBytes = value;
		}

		public virtual void setSnapshotBytesRecord(int value)
		{
			numSnapshotBytesWritten = value;
		}

		public virtual int getNumSnapshotBytesWritten()
		{
			return numSnapshotBytesWritten;
		}

		public virtual long getBytesReplayed()
		{
			return bytesReplayed;
		}

		public virtual void setBytesReplayed(long value)
		{
			bytesReplayed = value;
		}

		public virtual void setBitsReplayed(long value)
		{
			bitsReplayed = value;
		}

		public override string ToString()
		{
			lock (sync)
			{
				StringBuilder sb = new StringBuilder(bits.Count - head);
				for (int i = head; i < bits.Count; i++)
				{
					sb.Append(bits[i] ? '1' : '0');
				}
				return sb.ToString();
			}
		}
	}
}
