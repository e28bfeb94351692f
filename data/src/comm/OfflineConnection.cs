using System;
using System.Collections;
using System.IO;
namespace comm
{
    ///<summary>  This class is the model of functions used in offline mode. All functions here are oriented for reading snapshot and log files</summary>
    public class OfflineConnection:Connection
	{
		/// <summary>
		/// Background reader that replays logged updates into readBuffer and pauses while the
		/// buffered level is too high.
		/// </summary>
		private class ReadLogData:java.lang.Thread
		{
			public sbyte[] readbuf;
			private long delayTime;
			private OfflineConnection _offlineConnection;
			
			
			public ReadLogData(OfflineConnection enclosingInstance):base("SSAViewerReadLogData")
			{
				this._offlineConnection = enclosingInstance;
				this.delayTime = 5; // default
				readbuf = new sbyte[1024];
			}
			
			public override void  run()
			{
				
				int currBytesRead = 0;
				int currFilePosition = - 1;
				while (true)
				{
					// Position -1 asks readUpdateData to continue from where the file pointer
					// stands; after the first chunk the position becomes one less than the byte
					// count read so far.
					currBytesRead = this._offlineConnection.cf.readUpdateData(readbuf, currFilePosition);
					if (currBytesRead > 0)
					{
						// Lengths are passed in bits, so a full 1024-byte chunk adds 8192 bits to
						// the buffer.
						this._offlineConnection.readBuffer.addBytesToEnd(readbuf, currBytesRead * 8);
						currFilePosition += currBytesRead;
						this._offlineConnection.setBufferLevel(this._offlineConnection.readBuffer.length());
					}
					
					// A short read means the reader reached the current end of the log, so the
					// next pass starts again from the first update record instead of continuing at
					// the old offset.
					if (readbuf.Length != currBytesRead)
					{
						//This is in case we modify log file and reopen it
					    // to read the modified log
						currFilePosition = - 1;
						this._offlineConnection.cf.setFirstUpdateRecPosAtCrtFilePointer();
					}
					try
					{
						java.lang.Thread.sleep(delayTime);
						//suspends or stops current thread for this time

                        if (this._offlineConnection.bufLevel != null)
                        {
                            lock(this._offlineConnection.bufLevel)
                            {
                                // Blocks the reader while more than 4194304 bits (4 MiB of bits,
                                // 512 KiB of data) are buffered; setBufferLevel wakes it with
                                // PulseAll after each change of level.
                                while (this._offlineConnection.bufLevel.getLevel() > 4194304)
                                {
                                    //Wait util buffer level reach to an normal level
                                    com.ms.vjsharp.lang.ObjectImpl.wait(this._offlineConnection.bufLevel);
                                }
                            }
                        }
					}
					catch (java.lang.InterruptedException)
					{
						break;
					}
					
					// Exits once the config file reports the end of the log, or after an interrupt
					// from stopReadingUpdates; sleep and wait also end the loop through
					// InterruptedException.
					if (this._offlineConnection.cf.isReadFinished())
					{
						break;
					}
					
					if (this.isInterrupted())
					{
						break;
					}
				}//while
				return ;
			}
		}

        /// <summary>
        /// Shared lock object for the buffer level; the reader thread waits on it and
        /// setBufferLevel pulses it.
        /// </summary>
        private class bufferLevel
        {
            public long levelValue;
            private OfflineConnection _offlineConnection;
            public bufferLevel(OfflineConnection offlineConnection)
            {
                this._offlineConnection = offlineConnection;
                levelValue = 0;
            }

            public virtual long getLevel()
            {
                return levelValue;
            }

            public virtual void setLevel(long level)
            {
                this.levelValue = level;
            }

            public override System.String ToString()
            {
                return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
            }
        }

		private const int STATE_IDLE = 0;
		
		/* snapshot header records after reading data */
		private util.SnapShotHeader snapShotHeader;

        ///<summary>  buffer level </summary>
		private bufferLevel bufLevel = null;

        ///<summary>  config file </summary>
		private util.ConfigFile cf = null;

        ///<summary>  read data thread </summary>
		private ReadLogData getLogDataThread = null;

        ///<summary>  for reading log file use only: total update bytes already read </summary>
		private int iTotalUpdateBytesRead = - 1;

        ///<summary>  for reading log file use only: bytes read from updates </summary>
		private int iUpdateBytesRead = 0;

        ///<summary>  buffer used to store read data </summary>
		private data.BitArray readBuffer = null; // Buffer used to handle receiveData

        ///<summary>  snapshot file or log file to read</summary>
		private System.Object snapshotFile = null;

        ///<summary>  connection state </summary>
		private int state = STATE_IDLE;

        ///<summary>  whether updates available</summary>
		private bool updatesPresent = false;
		
		
		public OfflineConnection(System.Object file)
		{
			snapshotFile = file;
		}
		
        ///<summary> For this method in offline mode is stop reading updates. </summary> 
		public override void  cancel()
		{
			stopReadingUpdates();
		}
		
		public override void  end()
		{
			if (cf != null)
			{
				try
				{
					cf.close();
					// Cleared so later calls see that no file is open; a failed close leaves cf
					// set.
					cf = null; // to make sure tha we don't have old cf 
				}
				catch (System.IO.IOException)
				{
				}
			}
			return ;
		}
		
		
        ///<summary> Gets application name for the current snapshot. </summary>
		public virtual System.String getAppName()
		{
			return snapShotHeader.getStrAppName();
		}
		
        ///<summary> Gets application version for the current snapshot. </summary>
		public virtual System.String getAppVer()
		{
			return snapShotHeader.getStrAppVer();
		}
		
        ///<summary> Gets the capabilities for the current snapshot. </summary>
		public virtual System.String getCaps()
		{
			data.ByteBuffer caps = snapShotHeader.getCapabilities();
			
			int number_int = 0;
			System.String returnString = "";
			// Produces each capability byte as a decimal number followed by a space, e.g. bytes 3
			// and 12 give "3 12 ".
			for (int i = 0; i < caps.capacity(); i++)
			{
				number_int = caps.get(i);
				returnString = (new System.Text.StringBuilder()).Append(returnString).Append(System.Convert.ToString(number_int)).Append(" ").ToString();
			}
			return returnString;
		}
		
        ///<summary> Gets the client IP for the current snapshot.</summary> 
		public virtual System.String getClientIP()
		{
			return snapShotHeader.getStrClientIP();
		}
		
        ///<summary> Gets the interface version for the current snapshot. </summary>
		public override int getInterfaceVersion()
		{
			return snapShotHeader.getIServiceInterfaceVersion();
		}
		
        ///<summary>  Gets machine name for the current snapshot. </summary>
		public virtual System.String getNameMachine()
		{
			return snapShotHeader.getStrNameMachine();
		}
		
        ///<summary> Gets user name for the current snapshot. </summary>
		public virtual System.String getNameUser()
		{
			return snapShotHeader.getStrNameUser();
		}
		
        ///<summary> Gets the number of sequence to identify a client. </summary>
		public virtual int getSequenceNumber()
		{
			// Returns -1 when no config file is open, meaning no log is loaded.
			if (cf != null)
			{
				return cf.getSequenceNumber();
			}
			else
				return - 1; //we don't have a log now
		}
		
        ///<summary> Gets the interface version for the current snapshot. </summary>
		public virtual System.String getSSIversion()
		{
			return System.Convert.ToString(snapShotHeader.getIServiceInterfaceVersion());
		}
		
        ///<summary> Checks if config included in snapshot records. </summary>
		public virtual bool isConfigIncluded()
		{
			
			return snapShotHeader.isConfigIncluded();
		}
		
        ///<summary> Checks if the offline file is a log. </summary>
		public virtual bool isLogFile()
		{
			if (snapshotFile is java.io.File)
			{
				// Matches the name ending only, so "x.slo" and "xslo" both count as logs.
				return ((java.io.File) snapshotFile).getName().EndsWith("slo");
			}
			else if (snapshotFile is FileStream)
			{
				return ((FileStream) snapshotFile).Name.EndsWith("slo");
			}
			return false;
		}
		
        ///<summary> Checks if the offline file is a snapshot file. </summary>
		public virtual bool isSnapshotFile()
		{
			if (snapshotFile is java.io.File)
			{
				return ((java.io.File) snapshotFile).getName().EndsWith("ssh");
			}
			else if (snapshotFile is FileStream)
			{
				return ((FileStream) snapshotFile).Name.EndsWith("ssh");
			}
			return false;
		}
		
        ///<summary> Checks if updates present in a log file. </summary>
		public virtual bool isUpdatesPresent()
		{
			return updatesPresent;
		}
		
        ///<summary> Checks if has more log file to read and read in buffer. </summary>
		public virtual int readUpdateBytes(int number)
		{
            int readSize = number;
            if (readSize < 0) throw new data.NegativeArraySizeException();
			sbyte[] oneMoreRead = new sbyte[readSize];
			
			/*if `write lock not immediately available */
			if (state != STATE_IDLE)
			{
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			// readData will reset readBuffer when there is no more data to read. 
			if (readBuffer == null)
			{
				// Do nothing
				return 0;
			}
			else
			{
				// Starts at total -1 like the reader thread, and every successful read moves the
				// running total forward.
				iUpdateBytesRead = cf.readUpdateData(oneMoreRead, iTotalUpdateBytesRead);
				if (iUpdateBytesRead > 0)
				{
					readBuffer.addBytesToEnd(oneMoreRead, iUpdateBytesRead * 8);
					iTotalUpdateBytesRead += iUpdateBytesRead;
				}
			}
			return iUpdateBytesRead;
		}
		
        ///<summary> Reads updates from log file and put data into buffer. </summary>
		public virtual void  readUpdates()
		{
			/*if `write lock not immediately available */
			if (state != STATE_IDLE)
			{
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			
			if (readBuffer != null)
			{
				/* retrieve the config file */
				try
				{
					if (snapshotFile is java.io.File)
					{
						cf = new util.ConfigFile((java.io.File) snapshotFile, "r");
					}
					else if (snapshotFile is System.IO.Stream)
					{
						cf = new util.ConfigFile((System.IO.Stream) snapshotFile, "r");
					}
				}
				catch (System.IO.FileNotFoundException e)
				{
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(e.ToString());
					return ;
				}
				catch (System.IO.IOException e)
				{
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(e.ToString());
					return ;
				}
				
				// Set once the config file has been opened.
				updatesPresent = true;
				// A Java thread cannot be started twice; stopReadingUpdates clears this field so a
				// later start builds a new thread.
				if (getLogDataThread == null)
					getLogDataThread = new ReadLogData(this);
				getLogDataThread.start();
			}
			
			
		}
		
        ///<summary>Returns the most recently receivedData in a BitArray</summary>
		public override data.BitArray receiveData()
		{
			return readBuffer;
		}
		
		public override void  restart()
		{
			return ;
		}
		
		public override void  restartFailed()
		{
			return ;
		}
		
        ///<summary> Restarts reading updates from log file, only use when stopReadingUpdates is called before. </summary>
		public virtual void  restartReadingUpdates()
		{
			
			if (readBuffer == null)
			{
				readBuffer = new data.BitArray();
			}
			if (getLogDataThread == null)
				getLogDataThread = new ReadLogData(this);
			getLogDataThread.start();
		}
		
        ///<summary> Rewinds the current position to bytesReplayed in a stream. </summary>
		public virtual void  rewindTo(long bytesReplayed)
		{
			/* Handle Replaying log */
			cf.rewindTo(bytesReplayed);
		}
		
        ///<summary> Sends client request data to server. </summary>
		public override void  sendCommandData(data.BitArray bits)
		{
		}
		
        ///<summary> Sends client request snapshot data to server.</summary>
		public override void  sendData(data.BitArray bits)
		{
		}
		
        ///<summary>  Sets the buffer level value in offline mode. </summary>
		public virtual void  setBufferLevel(long currentSize)
		{
			// The first call creates the level object; until then the reader skips waiting because
			// bufLevel is null.
			if (bufLevel == null)
			{
				bufLevel = new bufferLevel(this);
			}
			
			lock(bufLevel)
			{
				bufLevel.setLevel(currentSize);
				// PulseAll wakes a reader blocked in the level wait so it can test the new level
				// again.
				System.Threading.Monitor.PulseAll(bufLevel);
			}
		}
		
        ///<summary> Reads snapshot file. </summary>
		public override void  start()
		{
			sbyte[] onemanyRead = new sbyte[2048];

            if (state != STATE_IDLE)
                throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			
			
			if (readBuffer == null)
			{
				readBuffer = new data.BitArray();
			}
            /* retrieve the snapshot data */
			try
			{
                /* here we assume OK rights and if security is enabled configuration
                * is included in snapshot - all getters require rights */
				if (snapshotFile is java.io.File)
				{
					cf = new util.ConfigFile((java.io.File) snapshotFile, "r");
				}
				else if (snapshotFile is System.IO.Stream)
				{
					cf = new util.ConfigFile((System.IO.Stream) snapshotFile, "r");
				}
			}
			catch (System.IO.FileNotFoundException e)
			{
                Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(e.ToString());
				throw new SSACommException(SSACommException.NETIO_ERROR);
			}
			catch (System.IO.IOException)
			{
				//this catch is used in order to allow initial setup to fail if it has to
				throw new SSACommException(SSACommException.NETIO_ERROR);
			}
			
			try
			{
				// Builds the expected header record (a 6-bit tag of 36 plus an encoded Cardinal of
				// 1); its first byte is the pattern that marks a real header.
				data.BitArray compareBits = new data.BitArray();
				compareBits.addIntValueToEnd(SSI.COMMAND_START_OF_REQUESTED_DATA, 6);
                data.basictypes.Cardinal tempCardinal = null;

                tempCardinal = new data.basictypes.Cardinal();
				tempCardinal.setValue(1);
				tempCardinal.encode(compareBits);
				// The low two bits are masked off, so only the top six bits of the first byte
				// identify a snapshot header record.
				sbyte snapID = (sbyte) (compareBits.toByteArray(1)[0] & -4);
				
				int currBytesRead = 0;
				int currFilePosition = - 1;
				
				do 
				{
					currBytesRead = cf.readSnapshotData(onemanyRead, currFilePosition);
					
					if (currBytesRead > 0)
					{
						// Only the first chunk can start with the header record, so the check runs
						// once.
						if (currFilePosition == - 1)
						{
							//snapshot header record
							sbyte tempByte = (sbyte) (onemanyRead[0] & -4);
														
							// Files without a leading header get the built record put in front so
							// the buffer always begins with a snapshot header.
							if (!(tempByte == snapID))
							{
								/* if header record not read add a dummy snapshot header before part i*/
								readBuffer.addBitsToEnd(compareBits);
							}
                        }
						
						readBuffer.addBytesToEnd(onemanyRead, currBytesRead * 8);
						currFilePosition += currBytesRead;
					}
				}
				while (currBytesRead > 0);
				
                // The header is read before closing, so the header getters depend on start having
                // completed; before that they throw on a null snapShotHeader.
                snapShotHeader = cf.getSsHeader();
                cf.close();
			}
			catch (System.IO.IOException e)
			{
                Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(e.ToString());
			}
			catch (java.lang.InterruptedException)
			{
			}
			return ;
		}
		
        ///<summary> Interrupts ReadLogDate thread, the thread will quit read log, but we could restart it later. </summary>
		public virtual void  stopReadingUpdates()
		{
			// The interrupt is only a request; the thread checks it after each sleep or wait, so
			// it can add one more chunk after this returns.
			if (getLogDataThread != null && !getLogDataThread.isInterrupted())
			{
				getLogDataThread.interrupt();
			}
			getLogDataThread = null;
			// The buffer is swapped for a new empty one, so data already read is dropped and
			// receiveData returns the new buffer.
			readBuffer = null;
			readBuffer = new data.BitArray();
		}
		
        ///<summary> Closes the file after reading updates. </summary>
		public virtual void  terminateReadUpdates()
		{
			/*if `write lock not immediately available */
			if (state != STATE_IDLE)
			{
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			
            try
            {
                cf.close();
            }
            catch (System.IO.IOException e)
            {
                Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(e.ToString());
            }
			
			return ;
		}
		
        ///<summary> Tests if a file is readable, and we can get sufficient data to preview. </summary>
		public static System.String testSnapshotFileheader(System.Object file)
		{
            System.String illegalMsg = "";
            try
            {
                util.ConfigFile cf = null;

                if (file is java.io.File)
                {
                    cf = new util.ConfigFile((java.io.File)file, "r");
                }
                else if (file is System.IO.Stream)
                {
                    cf = new util.ConfigFile((System.IO.Stream)file, "r");
                }

                // -1 means the file can be previewed; -2 to -4 each map to a localized message,
                // and any other code passes through.
                switch (cf.getFileTestResult())
                {
                    case -1:
                        // no error, do nothing
                        break;

                    case -2:
                        illegalMsg = prop.GeneralProp.getString("OfflineConnection.29");
                        // log file
                        break;

                    case -3:
                        illegalMsg = prop.GeneralProp.getString("OfflineConnection.30");
                        //"No record found in this file!";
                        break;

                    case -4:
                        illegalMsg = prop.GeneralProp.getString("OfflineConnection.31");
                        //"Found a log end record in this snapshot file!"; // Here, we test only the first record
                        break;
                }

                // On the first failing check the file is closed and the message returned; an empty
                // string means the file can be previewed.
                if (!illegalMsg.Equals(""))
                {
                    cf.close();
                    return illegalMsg;
                }

                if (cf.getNumberOfSnapshotRecords() <= 0)
                {
                    // check if there are records in this snapshot file
                    cf.close();
                    return prop.GeneralProp.getString("OfflineConnection.33");
                }

                util.SnapShotHeader ssheader = cf.getSsHeader();

                // Interface versions above 12 are rejected.
                if (ssheader.getIServiceInterfaceVersion() > 12)
                {
                    // only interface versions up to 12 are supported
                    cf.close();
                    return prop.GeneralProp.getString("OfflineConnection.34");
                }

                // More than 100 capability bytes is treated as a damaged header.
                if (ssheader.getCapabilities().capacity() > 100)
                {
                    // avoid illegal capability character
                    cf.close();
                    return prop.GeneralProp.getString("OfflineConnection.35");
                }

                cf.close();
            }
            catch (System.IO.IOException e)
            {
                Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(e.ToString());
            }

            // An IOException is only logged, so an unreadable file also returns the empty string.
            return "";
		}
	}
}
