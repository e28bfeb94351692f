/*
 * Reads and writes a record file in which every record starts with a type byte, a zero byte and a
 * two-byte big-endian length that counts the whole record. Opening in "r" mode scans the file once
 * through fileTest, which validates the record chain, parses the first snapshot record's header
 * and records where snapshot and update data begin. readSnapshotData and readUpdateData then hand
 * out payload bytes chunk by chunk across contiguous records. In any other mode, openNewRecord and
 * close patch the length and flag bytes of the last record written after its payload has been
 * appended.
 */
using System;
using System.IO;

namespace util
{
    using comm;
	using com.ms.vjsharp.lang;
	using data;
	using java.io;
    using data.basictypes;
    using Galdevia.Sbcc.EventLogging;

    public class ConfigFile
	{
        /// <summary>
        /// The three record type codes below are the 0x63, 0x71 and 0x70 literals that fileTest and
        /// the readers compare against.
        /// </summary>
        public const sbyte RECORD_TYPE_SNAPSHOT = 99;
		public const sbyte RECORD_TYPE_UPDATEMESSAGES = 113;
		public const sbyte RECORD_TYPE_UPDATEMESSAGES_OLD = 112;
		private string _fileMode;
		private string _fileName;
		/// <summary>
		/// Set by rewindTo and after an update read reaches the end of the stream; the next replay
		/// start then recomputes the record number from bytesReplayed.
		/// </summary>
		private bool bFirstUpdateRecReplay;
		/// <summary>
		/// Stays -1 until rewindTo is called, so update reads start at the first update record; any
		/// value of zero or more makes readUpdateData start part-way into the update data.
		/// </summary>
		private long bytesReplayed;
		private sbyte bytRecordType;
		private Stream configContent;
		private int fileTestResult;
		private int iCurrentSnapshotRecNumber;
		private int iCurrentUpdateRecNumber;
		/// <summary>
		/// Bytes from just after a record's 4-byte prefix to the start of snapshot data, so it
		/// includes the 3 record-number and flag bytes. writeSnapshotHeader sets it without those
		/// 3.
		/// </summary>
		private int iSizeSnapshotHeader;
		private long lBytesReadOfCurrentRec;
		private long lCurrentSnapshotDataLen;
		private long lCurrentSnapshotRecPos;
		private long lCurrentUpdateDataLen;
		private long lCurrentUpdateRecPos;
		private long lFirstSnapshotRecPos;
		private long lFirstUpdateRecPos;
		/// <summary>
		/// Position of the first update record as found by fileTest; replay computes record offsets
		/// from it, while lFirstUpdateRecPos may be moved.
		/// </summary>
		private long lFirstUpdateRecPosStored;
		/// <summary>
		/// Start of the snapshot record whose length is still 0xffff; close and openNewRecord patch
		/// that length here.
		/// </summary>
		private long lLastSnapShotRecPos;
		/// <summary>
		/// Shared read cursor for both the snapshot and the update reader; 0 means the current
		/// chain is exhausted.
		/// </summary>
		private long lPosition;
		private long lSnapShotLen;
		private long lSnapShotPos;
		private int numberOfRecords;
		private int numberOfSnapshotRecords;
		private int numberOfUpdateRecords;
		/// <summary>
		/// -1 until fileTest finds a start-of-requested-data command at the head of the snapshot
		/// data.
		/// </summary>
		private int sequenceNumber;
		private bool snapshotRecordPresent;
		private SnapShotHeader ssHeader;
		/// <summary>
		/// True only when the caller supplied the stream; close then leaves it open.
		/// </summary>
		private bool streamMode;
		private string strMode;

        /// <summary>
        /// Opens by the file's path; the mode passed to initialize decides whether the file is
        /// scanned or opened for writing.
        /// </summary>
        public ConfigFile(File file, string mode)
        {
			this.bytesReplayed = -1L;
			this.snapshotRecordPresent = false;
			this._fileName = string.Empty;
            this._fileMode = string.Empty;
			this.streamMode = false;
			this._fileName = file.getPath();
			this._fileMode = mode;
			this.initialize(mode);
		}

        /// <summary>
        /// Wraps a caller-owned stream. A FileStream also provides the name, but with a stream
        /// present initialize never opens a file itself.
        /// </summary>
        public ConfigFile(Stream file, string mode)
        {
			this.bytesReplayed = -1L;
			this.snapshotRecordPresent = false;
			this._fileName = string.Empty;
            this._fileMode = string.Empty;
			this.streamMode = false;
			this.streamMode = true;
			if (file is FileStream)
			{
				this._fileName = ((FileStream) file).Name;
				this.configContent = file;
			}
			else
			{
				this.configContent = file;
			}

			this._fileMode = mode;
			this.initialize(mode);
		}

        /// <summary>
        /// Same as the File constructor, taking the path directly.
        /// </summary>
        public ConfigFile(string name, string mode)
        {
			this.bytesReplayed = -1L;
			this.snapshotRecordPresent = false;
			this._fileName = string.Empty;
            this._fileMode = string.Empty;
			this.streamMode = false;
			this._fileName = name;
			this._fileMode = mode;
			this.initialize(mode);
		}

		/// <summary>
		/// In "rw" mode, finalizes the last record before releasing the stream, so its length no
		/// longer reads as 0xffff.
		/// </summary>
		public virtual void close()
		{
			if (StringImpl.equalsIgnoreCase(this.strMode, "rw") && (this.numberOfSnapshotRecords > 0))
			{
				sbyte[] value = null;
				// The record runs from its start to the current end of the stream. Only the low
				// two bytes are stored: a 5000-byte record gives 0x13 0x88.
				long recordLength = this.length() - this.lLastSnapShotRecPos;
				data.ByteBuffer buffer = data.ByteBuffer.allocate(8);
				buffer.putLong(recordLength);
				int capacity = buffer.capacity();
				if (capacity < 0)
				{
					throw new NegativeArraySizeException();
				}
				value = new sbyte[capacity];
				if (buffer.hasArray())
				{
					value = buffer.array();
				}

				// Offsets 2 and 3 are the length pair that fileTest reads as high*256+low.
				this.seek(this.lLastSnapShotRecPos + 2L);
				this.write(value[6]);
				this.write(value[7]);
				// Offset 6 is the flag byte; 1 marks the record written last.
				this.seek(this.lLastSnapShotRecPos + 6L);
				this.write(1);


			}
			// A file this object opened by name is written out and released; a stream handed in
			// stays with its owner.
			if (!this.streamMode && this.configContent != null)
			{
				this.configContent.Close();
			}
		}

		/// <summary>
		/// Walks the records from offset 0 and returns 0 if the chain is consistent, -2 if a record
		/// overruns the stream or an unexpected tail is found, -3 for a declared length below 4,
		/// and -4 if the first snapshot header does not parse. As a side effect it counts records
		/// and records snapshot and update positions for the readers.
		/// </summary>
		private int fileTest()
		{
			int recordLength = 0;
			int bytesRead = 0;
			int recordType = 0;
			int fileTestResult = 0;
			long length = 0L;
			long nextRecordPos = 0L;
			sbyte headerByte = 0;
			bool configIncluded = false;
			int count = 4;
			if (count < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] value = new sbyte[count];
			try
			{
				this.seek(0L);
				length = this.length();
				do
				{
					recordLength = 4;
					bytesRead = this.read(value);
					if (bytesRead != -1)
					{
						// A record prefix needs all 4 bytes and a zero second byte; anything else
						// is checked as a possible trailing CR LF.
						if ((bytesRead == value.Length) && (value[1] == 0))
						{
							recordType = value[0];
							recordLength = (Connection.getUByte(value[2]) * 0x100) + Connection.getUByte(value[3]);
							// An update record whose length is still the 0xffff placeholder is
							// taken to run to end of stream, so nextRecordPos equals the length
							// and the loop stops after it.
							if ((recordLength == 0xffff) && ((recordType == 0x71) || (recordType == 0x70)))
							{
								recordLength = (int) ((length - this.getFilePointer()) + value.Length);
							}
							// The pointer is already 4 bytes past the record start, so this is
							// recordStart + recordLength.
							nextRecordPos = (this.getFilePointer() + recordLength) - value.Length;
							if (recordType == 0x63)
							{
								this.snapshotRecordPresent = true;
								this.numberOfSnapshotRecords++;
								// Only the first snapshot record carries the header; later ones
								// are only counted.
								if (this.numberOfSnapshotRecords == 1)
								{
									long headerStart = this.getFilePointer();
									this.lFirstSnapshotRecPos = this.getFilePointer() - 4L;
									// The next three bytes are the record number and the flag
									// written by writeSnapshotRecordHeader. The first record must
									// be numbered 0x0001, and the flag may be 0 or 1.
									headerByte = (sbyte) this.read();
									if (headerByte != 0)
									{
										fileTestResult = -4;
									}
									headerByte = (sbyte) this.read();
									if (headerByte != 1)
									{
										fileTestResult = -4;
									}
									headerByte = (sbyte) this.read();
									if ((headerByte != 0) && (headerByte != 1))
									{
										fileTestResult = -4;
									}
									this.ssHeader = new SnapShotHeader();
									// configIncluded is true only if a record of another type came
									// before this first snapshot record.
									this.ssHeader.setConfigIncluded(configIncluded);
									this.ssHeader.setIServiceInterfaceVersion(this.read());
									int capabilityCount = this.read();
									data.ByteBuffer buffer = data.ByteBuffer.allocate(capabilityCount);
									for (int i = 0; i < capabilityCount; i++)
									{
										buffer.put(i, (sbyte) this.read());
									}

									this.ssHeader.setCapabilities(buffer);
									count = 100;
									if (count < 0)
									{
										throw new NegativeArraySizeException();
									}
									sbyte[] chBuf = new sbyte[count];
									int ch = -1;
									int charCount = 0;
									// Each of the tags 1 to 5 must appear in order, each followed
									// by a zero-terminated string; a wrong tag sets -4 but parsing
									// continues with the next tag.
									for (int j = 1; j < 6; j++)
									{
										if (j == this.read())
										{
											ch = -1;
											charCount = 0;
											do
											{
												ch = this.read();
												if (ch == -1)
												{
													break;
												}
												// Names longer than 100 bytes grow the buffer
												// instead of failing.
												if (charCount == chBuf.Length)
												{
													System.Array.Resize(ref chBuf, chBuf.Length * 2);
												}
												chBuf[charCount] = (sbyte) ch;
												charCount++;
											}
											while (ch != 0);
											// End of stream inside a string makes the header
											// invalid and stops reading tags.
											if (ch == -1)
											{
												fileTestResult = -4;
												break;
											}
											switch (j)
											{
												case 1:
													// charCount - 1 drops the zero terminator from the
													// text.
													this.ssHeader.setStrAppName(StringImpl.createString(chBuf, 0, charCount - 1));
													continue;

												case 2:
													this.ssHeader.setStrAppVer(StringImpl.createString(chBuf, 0, charCount - 1));
													continue;

												case 3:
													this.ssHeader.setStrClientIP(StringImpl.createString(chBuf, 0, charCount - 1));
													continue;

												case 4:
													this.ssHeader.setStrNameMachine(StringImpl.createString(chBuf, 0, charCount - 1));
													continue;

												case 5:
													this.ssHeader.setStrNameUser(StringImpl.createString(chBuf, 0, charCount - 1));
													continue;

												default:
													continue;
											}
										}
										fileTestResult = -4;
									}
									// Snapshot data begins right after the tagged strings and runs
									// to the end of this record.
									this.lSnapShotPos = this.getFilePointer();
									this.lSnapShotLen = nextRecordPos - this.getFilePointer();
									// For example, headerStart 4 and lSnapShotPos 44 give 40.
									this.iSizeSnapshotHeader = (int) (this.lSnapShotPos - headerStart);
									BitArray sequenceBits = new BitArray();
									sequenceBits.setDontWait(true);
									count = 4;
									if (count < 0)
									{
										throw new NegativeArraySizeException();
									}
									sbyte[] sequenceBytes = new sbyte[count];
									// These 4 bytes are read only to peek at the sequence number;
									// lSnapShotPos was captured before, so the readers still start
									// at the data.
									if (this.read(sequenceBytes) == 4)
									{
										sequenceBits.addBytesToEnd(sequenceBytes);
										try
										{
											// If the first bits of the data match the
											// start-of-requested-data command, the number after
											// those 6 bits is the sequence number; parse errors
											// are logged and leave it at -1.
											if (sequenceBits.getIntValue(0L, 5L) == SSI.COMMAND_START_OF_REQUESTED_DATA)
											{
												sequenceBits.deleteFirstBits(6L);
                                                Cardinal cardinal = new Cardinal(sequenceBits);
												this.sequenceNumber = cardinal.getIntValue();
											}
										}
										catch (java.lang.InterruptedException exception)
										{
											TraceLogger.LogException(exception);
										}
										catch (ArrayIndexOutOfBoundsException indexException)
										{
											TraceLogger.LogException(indexException);
										}
										catch (System.Exception e)
										{
											TraceLogger.LogException(e);
										}
									}
								}
							}
							else if ((recordType == 0x71) || ((recordType == 0x70) && this.snapshotRecordPresent))
							{
								// An 0x70 record before any snapshot falls to the else branch and
								// counts as a config record instead.
								this.numberOfUpdateRecords++;
								if (this.numberOfUpdateRecords == 1)
								{
									this.lFirstUpdateRecPosStored = this.getFilePointer() - 4L;
									this.lFirstUpdateRecPos = this.lFirstUpdateRecPosStored;
								}
							}
							else
							{
								// Any record that is neither snapshot nor update lands here and
								// marks config as present for a later first snapshot.
								configIncluded = true;
							}
							// Only records of at least 4 bytes are counted and followed; a record
							// ending exactly at the stream end stops the loop.
							if (recordLength >= 4)
							{
								this.numberOfRecords++;
								if (nextRecordPos == length)
								{
									bytesRead = -1;
								}
								else if (nextRecordPos <= length)
								{
									this.seek(nextRecordPos);
								}
								else
								{
									fileTestResult = -2;
								}
							}
							else
							{
								fileTestResult = -3;
							}
						}
						else if ((bytesRead == 2) && ((value[0] == 13) && (value[1] == 10)))
						{
							// A lone CR LF after the last record is accepted as the end of the
							// file.
							bytesRead = -1;
						}
						else
						{
							fileTestResult = -2;
						}
					}
				}
				while ((bytesRead > -1) && (fileTestResult == 0));
			}
			catch (IOException ioException)
			{
                TraceLogger.LogException(ioException);
                ioException.printStackTrace();
                fileTestResult = -2;
			}
			return fileTestResult;
		}

		public virtual sbyte getBytRecordType()
		{
			return this.bytRecordType;
		}

		/// <summary>
		/// Stream errors here and in length surface as IOException, which the callers catch.
		/// </summary>
		public virtual long getFilePointer()
		{
			try
			{
				return this.configContent.Position;
			}
			catch (System.Exception exception)
			{
				throw new System.IO.IOException(exception.Message);
			}
		}

		public virtual int getFileTestResult()
		{
			return this.fileTestResult;
		}

		public virtual int getISizeSnapshotHeader()
		{
			return this.iSizeSnapshotHeader;
		}

		public virtual long getLSnapShotLen()
		{
			return this.lSnapShotLen;
		}

		public virtual long getLSnapShotPos()
		{
			return this.lSnapShotPos;
		}

		public virtual int getNumberOfRecords()
		{
			return this.numberOfRecords;
		}

		public virtual int getNumberOfSnapshotRecords()
		{
			return this.numberOfSnapshotRecords;
		}

		public virtual int getSequenceNumber()
		{
			return this.sequenceNumber;
		}

		public virtual SnapShotHeader getSsHeader()
		{
			return this.ssHeader;
		}

		/// <summary>
		/// Resets all counters and positions so the scan or write starts from a clean state. In "r"
		/// mode it scans the stream; in any other mode it opens or creates the storage.
		/// </summary>
		private void initialize(string mode)
		{
			this.ssHeader = null;
			this.iSizeSnapshotHeader = 0;
			this.numberOfRecords = 0;
			this.numberOfSnapshotRecords = 0;
			this.numberOfUpdateRecords = 0;
			// -1 means no sequence number was found.
			this.sequenceNumber = -1;
			this.lSnapShotPos = 0L;
			this.lSnapShotLen = 0L;
			this.lPosition = 0L;
			// New records default to the snapshot type until setBytRecordType or openNewRecord
			// changes it.
			this.bytRecordType = 0x63;
			this.lFirstSnapshotRecPos = 0L;
			this.lLastSnapShotRecPos = 0L;
			this.iCurrentSnapshotRecNumber = 0;
			this.lCurrentSnapshotRecPos = 0L;
			this.lCurrentSnapshotDataLen = 0L;
			this.lFirstUpdateRecPos = 0L;
			this.iCurrentUpdateRecNumber = 0;
			this.lCurrentUpdateRecPos = 0L;
			this.lCurrentUpdateDataLen = 0L;
			this.strMode = mode;
			if (StringImpl.equalsIgnoreCase(mode, "r"))
			{
				if ((this.configContent == null) && !this.streamMode)
				{
					this.configContent = new FileStream(this._fileName, FileMode.Open);
				}
				try
				{
					this.fileTestResult = this.fileTest();
				}
				catch (System.Exception)
				{
					// A file that cannot be read is reported as malformed (-2), not as valid (0).
					this.fileTestResult = -2;
				}

			}
			else if (this.configContent == null)
			{
				// A file named by path is created or opened for writing; without a name the
				// content stays in memory.
				this.configContent = string.IsNullOrEmpty(this._fileName)
					? (Stream) new MemoryStream()
					: new FileStream(this._fileName, FileMode.OpenOrCreate, FileAccess.ReadWrite);
			}
		}

		/// <summary>
		/// An error while checking counts as finished, so callers stop reading.
		/// </summary>
		public virtual bool isReadFinished()
		{
			try
			{
				return (this.getFilePointer() == this.length());
			}
			catch (IOException exception)
			{
				exception.printStackTrace();
			}
			return true;
		}

		public virtual long length()
		{
			try
			{
				return this.configContent.Length;
			}
			catch (System.Exception exception)
			{
				throw new System.IO.IOException(exception.Message);
			}
		}

		/// <summary>
		/// Appends a new record at the end of the stream, first patching the previous record's
		/// length. The flag becomes 0 when the same type continues and 1 when the type changes,
		/// which also restarts record numbering at 1.
		/// </summary>
		public virtual void openNewRecord(sbyte newRecordType)
		{
			try
			{
				if (this.numberOfSnapshotRecords > 0)
				{
					sbyte[] value = null;
					long recordLength = this.length() - this.lLastSnapShotRecPos;
					data.ByteBuffer buffer = data.ByteBuffer.allocate(8);
					buffer.putLong(recordLength);
					int capacity = buffer.capacity();
					if (capacity < 0)
					{
						throw new NegativeArraySizeException();
					}
					value = new sbyte[capacity];
					if (buffer.hasArray())
					{
						value = buffer.array();
					}
					this.seek(this.lLastSnapShotRecPos + 2L);
					this.write(value[6]);
					this.write(value[7]);
					this.seek(this.lLastSnapShotRecPos + 6L);
					if (newRecordType == this.bytRecordType)
					{
						this.write(0);
					}
					else
					{
						this.write(1);
						this.numberOfSnapshotRecords = 0;
					}
				}
				// The header goes at the true end, not at the patched offset just written.
				this.seek(this.length());
				this.setBytRecordType(newRecordType);
				this.writeSnapshotRecordHeader(true);
			}
			catch (IOException exception)
			{
                TraceLogger.LogException(exception);
                exception.printStackTrace();
			}
		}

		public virtual int read()
		{
			return this.configContent.ReadByte();
		}

		/// <summary>
		/// Every slot of value is overwritten, so slots past the returned count become zero.
		/// </summary>
		public virtual int read(sbyte[] value)
		{
			try
			{
				int length = value.Length;
				if (length < 0)
				{
					throw new NegativeArraySizeException();
				}
				byte[] buffer = new byte[length];
				int readCount = this.configContent.Read(buffer, 0, value.Length);
				for (int i = 0; i < value.Length; i++)
				{
					value[i] = (sbyte) buffer[i];
				}
				return readCount;
			}
			catch (System.Exception exception)
			{
				throw new System.IO.IOException(exception.Message);
			}
		}

		/// <summary>
		/// The stream fills buffer from offset, then the whole buffer is copied, so slots outside
		/// the filled range are zeroed.
		/// </summary>
		public virtual int read(sbyte[] value, int offset, int count)
		{
			int length = value.Length;
			if (length < 0)
			{
				throw new NegativeArraySizeException();
			}
			byte[] buffer = new byte[length];
			int readCount = this.configContent.Read(buffer, offset, count);
			for (int i = 0; i < value.Length; i++)
			{
				value[i] = (sbyte) buffer[i];
			}
			return readCount;
		}

		/// <summary>
		/// Pass -1 to start at the first snapshot record; later calls continue from lPosition. Each
		/// call returns at most data.Length bytes and never crosses into the next record, and 0
		/// signals the end of the data.
		/// </summary>
		public virtual int readSnapshotData(sbyte[] data, int bytesRead)
		{
			int readCount = 0;
			int count = 7;
			if (count < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] buf = new sbyte[count];
			try
			{
				if (this.numberOfSnapshotRecords <= 0)
				{
					return 0;
				}

				// The first record's data length removes both the 7-byte prefix and the header.
				// With length 200 and iSizeSnapshotHeader 40 that gives 200 - 7 - 40 + 3 = 156
				// bytes, starting 44 bytes into the record.
				if (bytesRead == -1)
				{
					bytesRead = 0;
					this.iCurrentSnapshotRecNumber = 1;
					this.lCurrentSnapshotRecPos = this.lFirstSnapshotRecPos;
					this.seek(this.lCurrentSnapshotRecPos);
					this.read(buf);
					if (buf[0] != 0x63)
					{
						return 0;
					}

					this.lCurrentSnapshotDataLen = (Connection.getUByte(buf[2]) * 0x100) + Connection.getUByte(buf[3]);
					this.lCurrentSnapshotDataLen = ((this.lCurrentSnapshotDataLen - (long) buf.Length) - this.iSizeSnapshotHeader) + 3L;
					this.lPosition = ((this.lFirstSnapshotRecPos + this.iSizeSnapshotHeader) + buf.Length) - 3L;
					this.lBytesReadOfCurrentRec = 0L;
				}
				if (this.lPosition == 0L)
				{
					return 0;
				}

				this.seek(this.lPosition);
				// If the rest of the record fills data entirely, the cursor just advances.
				if ((this.lCurrentSnapshotDataLen - this.lBytesReadOfCurrentRec) >= data.Length)
				{
					readCount = this.read(data);
					this.lPosition = this.getFilePointer();
					this.lBytesReadOfCurrentRec += readCount;
					return readCount;
				}
				// The last bytes of the record are returned. The next snapshot record must follow
				// right after them, since its 7-byte prefix is read from the current position.
				readCount = this.read(data, 0, (int) (this.lCurrentSnapshotDataLen - this.lBytesReadOfCurrentRec));
				this.lBytesReadOfCurrentRec += readCount;
				// Continuation records have no header, so their data length is just the record
				// length minus 7.
				if (this.numberOfSnapshotRecords > this.iCurrentSnapshotRecNumber)
				{
					this.read(buf);
					if (buf[0] != 0x63)
					{
						this.lPosition = 0L;
					}
					this.iCurrentSnapshotRecNumber++;
					this.lCurrentSnapshotDataLen = (Connection.getUByte(buf[2]) * 0x100) + Connection.getUByte(buf[3]);
					this.lCurrentSnapshotDataLen -= buf.Length;
					this.lPosition = this.getFilePointer();
					this.lBytesReadOfCurrentRec = 0L;
					return readCount;
				}
                this.lPosition = 0L;
                return readCount;
			}
			catch (IOException exception)
			{
                TraceLogger.LogException(exception);
                exception.printStackTrace();
			}
			return 0;
		}

		/// <summary>
		/// Works like readSnapshotData, but over update records, whose only header is the 7-byte
		/// prefix. After rewindTo, a call with -1 starts at the replay offset.
		/// </summary>
		public virtual int readUpdateData(sbyte[] data, int bytesRead)
		{
			long recordNumber;
			long recordOffset;
			int readCount = 0;
			int count = 7;
			if (count < 0)
			{
				throw new NegativeArraySizeException();
			}
			sbyte[] buf = new sbyte[count];
			try
			{
				if (this.numberOfUpdateRecords <= 0)
				{
					return 0;
				}

				if (bytesRead == -1)
				{
					if (this.bytesReplayed < 0L)
					{
						bytesRead = 0;
						this.iCurrentUpdateRecNumber = 1;
						this.lCurrentUpdateRecPos = this.lFirstUpdateRecPos;
						this.seek(this.lCurrentUpdateRecPos);
						this.read(buf);
						if ((buf[0] != 0x71) && (buf[0] != 0x70))
						{
							return 0;
						}

						this.lCurrentUpdateDataLen = (Connection.getUByte(buf[2]) * 0x100) + Connection.getUByte(buf[3]);
						this.lCurrentUpdateDataLen -= buf.Length;
						this.lPosition = this.lFirstUpdateRecPos + buf.Length;
						this.lBytesReadOfCurrentRec = 0L;
					}
					else
					{
						// Each full update record is treated as 0xffff bytes holding 65528 data
						// bytes. For bytesReplayed 70000, that gives record 2 at offset 4472.
						recordNumber = (this.bytesReplayed / ((long) (0xffff - buf.Length))) + 1L;
						recordOffset = this.bytesReplayed % ((long) (0xffff - buf.Length));
						bytesRead = 0;
						// Only the first replay start uses the computed offset; later -1 starts
						// begin at offset 0 of the current record number.
						if (this.bFirstUpdateRecReplay)
						{
							this.bFirstUpdateRecReplay = false;
							this.iCurrentUpdateRecNumber = (int) recordNumber;
							this.lFirstUpdateRecPos =
							    this.lFirstUpdateRecPosStored + ((this.iCurrentUpdateRecNumber - 1)*0xffff);
							this.lCurrentUpdateRecPos = this.lFirstUpdateRecPos;
						}
						else
						{
							this.lCurrentUpdateRecPos = this.lFirstUpdateRecPos;
							recordOffset = 0L;
						}
						// Record n is assumed to begin (n-1)*0xffff bytes after the first stored
						// update record.
						this.lCurrentUpdateRecPos =
						    this.lFirstUpdateRecPosStored + ((this.iCurrentUpdateRecNumber - 1)*0xffff);
						this.seek(this.lCurrentUpdateRecPos);
						this.read(buf);
						if ((buf[0] != 0x71) && (buf[0] != 0x70))
						{
							return 0;
						}

						this.lCurrentUpdateDataLen = (Connection.getUByte(buf[2]) * 0x100) + Connection.getUByte(buf[3]);
						this.lCurrentUpdateDataLen -= buf.Length;
						// The cursor skips the 7-byte prefix plus the replay offset, and that
						// offset counts as already read.
						this.lPosition = (this.lCurrentUpdateRecPos + buf.Length) + recordOffset;
						this.lBytesReadOfCurrentRec = recordOffset;
					}
				}
				if (this.lPosition == 0L)
				{
					return 0;
				}

				this.seek(this.lPosition);
				if ((this.lCurrentUpdateDataLen - this.lBytesReadOfCurrentRec) >= data.Length)
				{
					readCount = this.read(data);
					this.lPosition = this.getFilePointer();
					this.lBytesReadOfCurrentRec += readCount;
					return readCount;
				}
				// When nothing is left in the current record, the reader stops and returns 0.
				if ((this.lCurrentUpdateDataLen - this.lBytesReadOfCurrentRec) > 0L)
				{
					readCount = this.read(data, 0, (int) (this.lCurrentUpdateDataLen - this.lBytesReadOfCurrentRec));
					this.lBytesReadOfCurrentRec += readCount;
					if (this.numberOfUpdateRecords > this.iCurrentUpdateRecNumber)
					{
						this.read(buf);
						if ((buf[0] != 0x71) && (buf[0] != 0x70))
						{
							this.lPosition = 0L;
						}
						this.iCurrentUpdateRecNumber++;
						this.lCurrentUpdateDataLen = (Connection.getUByte(buf[2]) * 0x100) + Connection.getUByte(buf[3]);
						this.lCurrentUpdateDataLen -= buf.Length;
						this.lBytesReadOfCurrentRec = 0L;
						this.lPosition = this.getFilePointer();
						return readCount;
					}
					this.lPosition = 0L;
					// Reaching the end of the stream re-arms replay, so the next -1 start
					// recomputes from bytesReplayed.
					if (this.isReadFinished())
					{
						this.bFirstUpdateRecReplay = true;
					}
					return readCount;
				}
				this.lPosition = 0L;
				if (this.isReadFinished())
				{
					this.bFirstUpdateRecReplay = true;
				}
				return readCount;
			}
			catch (IOException exception)
			{
                TraceLogger.LogException(exception);
                exception.printStackTrace();
			}
			return 0;
		}

		/// <summary>
		/// Takes effect on the next readUpdateData call with -1.
		/// </summary>
		public virtual void rewindTo(long bytesReplayed)
		{
			this.bytesReplayed = bytesReplayed;
			this.bFirstUpdateRecReplay = true;
		}

		public virtual void seek(long value)
		{
			this.configContent.Seek(value, SeekOrigin.Begin);
		}

		public virtual void setBytRecordType(sbyte bytRecordType)
		{
			this.bytRecordType = bytRecordType;
		}

		/// <summary>
		/// Moves only the working start position; replay still counts from the position fileTest
		/// stored.
		/// </summary>
		public virtual void setFirstUpdateRecPosAtCrtFilePointer()
		{
			try
			{
				this.lFirstUpdateRecPos = this.getFilePointer();
			}
			catch (IOException exception)
			{
				exception.printStackTrace();
			}
		}

		public virtual void setSsHeader(SnapShotHeader ssHeader)
		{
			this.ssHeader = ssHeader;
		}

		public override string ToString()
		{
			return ObjectImpl.jloToString(this);
		}

		public virtual void write(sbyte value)
		{
			try
			{
				this.configContent.WriteByte((byte) value);
			}
			catch (System.Exception exception)
			{
				throw new System.IO.IOException(exception.Message);
			}
		}

		public virtual void write(sbyte[] value)
		{
			try
			{
				int length = value.Length;
				if (length < 0)
				{
					throw new NegativeArraySizeException();
				}
				byte[] buffer = new byte[length];
				for (int i = 0; i < value.Length; i++)
				{
					buffer[i] = (byte) value[i];
				}
				this.configContent.Write(buffer, 0, value.Length);
			}
			catch (System.Exception exception)
			{
				throw new System.IO.IOException(exception.Message);
			}
		}

		public virtual void write(int value)
		{
			try
			{
				this.configContent.WriteByte((byte) value);
			}
			catch (System.Exception exception)
			{
				throw new System.IO.IOException(exception.Message);
			}
		}

		public virtual void write(sbyte[] value, int offset, int count)
		{
			try
			{
				int length = value.Length;
				if (length < 0)
				{
					throw new NegativeArraySizeException();
				}
				byte[] buffer = new byte[length];
				for (int i = 0; i < value.Length; i++)
				{
					buffer[i] = (byte) value[i];
				}
				this.configContent.Write(buffer, offset, count);
			}
			catch (System.Exception exception)
			{
				throw new System.IO.IOException(exception.Message);
			}
		}

		public virtual void writeByte(int value)
		{
			try
			{
				this.configContent.WriteByte((byte) value);
			}
			catch (System.Exception exception)
			{
				throw new System.IO.IOException(exception.Message);
			}
		}

		/// <summary>
		/// Writes the version, the capability count and bytes, then tags 1 to 5, each followed by
		/// its UTF-8 string and a zero byte; this is the layout fileTest parses. The returned size
		/// counts every byte written, but not the 3 record-number and flag bytes.
		/// </summary>
		public virtual int writeSnapshotHeader()
		{
			int headerSize = 0;
			if (this.ssHeader != null)
			{
				try
				{
					this.write((sbyte) this.ssHeader.getIServiceInterfaceVersion());
					headerSize++;
					sbyte[] capabilities = this.ssHeader.getCapabilities().array();
					this.write(capabilities.Length);
					headerSize++;
					for (int i = 0; i < capabilities.Length; i++)
					{
						this.write(capabilities[i]);
						headerSize++;
					}
					this.write(1);
					sbyte[] appNameBytes = StringImpl.getBytes(this.ssHeader.getStrAppName(), "UTF8");
					this.write(appNameBytes);
					this.write(0);
					// Each string adds its bytes plus 2: one for the tag and one for the
					// terminator.
					headerSize = ((headerSize + appNameBytes.Length) + 2);
					this.write(2);
					sbyte[] appVerBytes = StringImpl.getBytes(this.ssHeader.getStrAppVer(), "UTF8");
					this.write(appVerBytes);
					this.write(0);
					headerSize = ((headerSize + appVerBytes.Length) + 2);
					this.write(3);
					sbyte[] clientIpBytes = StringImpl.getBytes(this.ssHeader.getStrClientIP(), "UTF8");
					this.write(clientIpBytes);
					this.write(0);
					headerSize = ((headerSize + clientIpBytes.Length) + 2);
					this.write(4);
					sbyte[] machineNameBytes = StringImpl.getBytes(this.ssHeader.getStrNameMachine(), "UTF8");
					this.write(machineNameBytes);
					this.write(0);
					headerSize = ((headerSize + machineNameBytes.Length) + 2);
					this.write(5);
					sbyte[] userNameBytes = StringImpl.getBytes(this.ssHeader.getStrNameUser(), "UTF8");
					this.write(userNameBytes);
					this.write(0);
					headerSize = ((headerSize + userNameBytes.Length) + 2);
				}
				catch (IOException exception)
				{
                    TraceLogger.LogException(exception);
                    exception.printStackTrace();
				}
			}
			this.iSizeSnapshotHeader = headerSize;
			return headerSize;
		}

		/// <summary>
		/// Writes the 7-byte prefix with the placeholder length 0xffff, the next record number and
		/// a zero flag. Passing false skips the type byte, which is then expected just before the
		/// current position.
		/// </summary>
		public virtual void writeSnapshotRecordHeader(bool writeRecordType)
		{
			int index = 0;
			try
			{

				// This position is kept so close or openNewRecord can later patch the length at
				// offset 2 and the flag at offset 6.
				this.lLastSnapShotRecPos = this.getFilePointer();
				if (!writeRecordType)
				{
					index = 1;
					this.lLastSnapShotRecPos += (long) -1;
				}
				sbyte[] value = null;
				data.ByteBuffer buffer = data.ByteBuffer.allocate(4);
				// Only bytes 2 and 3 of the int are stored, so numbering wraps after 65535
				// records.
				buffer.putInt(this.numberOfSnapshotRecords + 1);
				int capacity = buffer.capacity();
				if (capacity < 0)
				{
					throw new NegativeArraySizeException();
				}
				value = new sbyte[capacity];
				if (buffer.hasArray())
				{
					value = buffer.array();
				}
				capacity = 7;
				if (capacity < 0)
				{
					throw new NegativeArraySizeException();
				}
				sbyte[] buf = new sbyte[capacity];
				buf[0] = this.bytRecordType;
				buf[1] = 0;
				// The 0xffff placeholder makes fileTest treat an unfinished update record as
				// running to end of stream.
				buf[2] = -1;
				buf[3] = -1;
				buf[4] = value[2];
				buf[5] = value[3];
				buf[6] = 0;
				if (!writeRecordType)
				{
					this.write(buf, index, buf.Length - index);
				}
				else
				{
					this.write(buf);
				}
				// The count drives the record number of the next header and whether close patches
				// anything.
				this.numberOfSnapshotRecords++;
			}
			catch (IOException exception)
			{
                TraceLogger.LogException(exception);
                exception.printStackTrace();
			}
		}
	}
}
