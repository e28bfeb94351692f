/*
 * Manages one connection to a switch, either live (OnlineConnection) or read back from a file
 * (OfflineConnection). Each request is encoded into a BitArray as a message type plus a sequence
 * number. The caller then blocks on a SequenceMapEntry stored in sequenceMap under that number.
 * DoDecode runs on the update thread: it decodes incoming messages into the sw model, or into
 * captureSwitch during a capture, and when a reply block ends or fails it wakes the matching entry
 * and removes it. The capture_mode state machine, shared by the request methods and DoDecode,
 * routes the bytes of snapshots and rotating log files into the static recordFile. Offline replay
 * is paced by runTo, which DoDecode waits on until setRunTo moves it.
 */
using java.util;
using System.Collections;
using System.Threading;
using Galdevia.Sbcc.EventLogging;
using System;
namespace main
{
	
	
	/// <summary> The main element responsible for management of the current connection.
	/// Holds the current connection state and the logic responsible for dispatching
	/// function calls to the current connection object.
	/// </summary>
	public class Session : comm.ConnectionListener
	{
		/// <summary>
		/// capture_mode values. A snapshot goes from SNAPSHOT_STARTED through
		/// SNAPSHOT_CONFIG_RECEIVING (only with configuration) to SNAPSHOT_RECEIVING, then back to
		/// CAPTURE_INACTIVE when its block ends. A log goes from LOGGING_STARTED through
		/// LOGGING_CONFIG_RECEIVING (only with configuration) and LOGGING_SNAPSHOT_RECEIVING to
		/// LOGGING_SNAPSHOT_TERMINATING, then LOGGING_UPDATE_RECEIVING, where it stays. Every
		/// logging state is 4 or above and every snapshot state is below 4; DoDecode relies on this
		/// when it sets runLogging.
		/// </summary>
		private const int CAPTURE_INACTIVE = 0;
		private const int LOGGING_CONFIG_RECEIVING = 8;
		private const int LOGGING_SNAPSHOT_RECEIVING = 5;
		private const int LOGGING_SNAPSHOT_TERMINATING = 6;
		private const int LOGGING_STARTED = 4;
		private const int LOGGING_UPDATE_RECEIVING = 7;
		private const int MAX_DECODING_ERRORS = 100;
		/// <summary>
		/// getNextSequenceNo wraps once its counter passes this value, so the numbers 0 to 16 are
		/// handed out in turn. After 16 is returned the counter reads 17; the next call resets it
		/// and returns 0.
		/// </summary>
		private const int MAX_SEQUENCE_NUMBER = 16;
		/// <summary>
		/// Milliseconds that requestData waits for its reply block before failing with
		/// CONNECT_TIMEOUT. The other request methods wait with no limit.
		/// </summary>
		private const int MAX_WAIT_TIME = 15000;
		/// <summary>
		/// mode values. startOnline and startOffline require MODE_IDLE. Close, closed and a failed
		/// online connection return the session to it.
		/// </summary>
		private const int MODE_IDLE = 0;
		private const int MODE_OFFLINE = 2;
		private const int MODE_ONLINE = 1;
		/// <summary>
		/// Replay states exposed through replayState(). DoDecode sets them on each pass while rpdlg
		/// is set, and ReplayStateRunnable copies displayState into rpdlgState while the decoder
		/// waits on runTo.
		/// </summary>
		public const int REPLAYSTATE_NOMOREMESSAGES = 3;
		public const int REPLAYSTATE_PAUSED = 1;
		public const int REPLAYSTATE_REPLAYING = 2;
		public const int REPLAYSTATE_START = 0;
		private const int SNAPSHOT_CONFIG_RECEIVING = 3;
		private const int SNAPSHOT_RECEIVING = 2;
		private const int SNAPSHOT_STARTED = 1;
		/// <summary>
		/// Full path of the current log file, set by logging(): the absolute path of a java.io.File
		/// or the Name of a FileStream. StartNewLogFileRunnable reads it when a log is rotated.
		/// </summary>
		private System.String basicLogFilePath;
		/// <summary>
		/// While replaying, DoDecode sets bytesReplayed on each pass to the BitArray's
		/// replayed-byte count plus bytesReplayedOffset. setRunTo(0) sets it back to zero.
		/// </summary>
		private long bytesReplayed;
		private long bytesReplayedOffset;
		/// <summary>
		/// Capture state (see the capture constants). It is written both by the request methods on
		/// their threads and by DoDecode on the update thread, with no common lock.
		/// </summary>
		private int capture_mode;
		/// <summary>
		/// Sequence number of the current snapshot or logging request, -1 until one is made.
		/// DoDecode treats a reply block as the capture only when the block's number equals this
		/// value.
		/// </summary>
		private int captureSequenceNo;
		private comm.Connection comm;
		private data.basictypes.IPAddress connectionAddress;
		private data.DataUpdateQueue dataUpdateQueue;
		private int decodeErrorCount;
		/// <summary>
		/// Replay state that ReplayStateRunnable copies into rpdlgState while DoDecode is held on
		/// runTo.
		/// </summary>
		private int displayState;
		/// <summary>
		/// LogFileEntry records of closed log files in closing order, oldest at index 0. DoDecode
		/// deletes files from the front while their recorded sizes add up to more than the disk
		/// limit.
		/// </summary>
		private Vector fileList;
		private System.String filename;
		private java.lang.Thread getSnapshotThread;
		private bool iconified;
		/// <summary>
		/// Identifiers requested by requestInitialData and cancelled again by end() and by
		/// StartNewLogFileRunnable. Built once in the static constructor.
		/// </summary>
		private static readonly data.Identifier[] IDS;
		private java.lang.Runnable initrunnable;
		private System.String ipHost;
		private int iSnapshotCommand;
		private comm.SSACommException lastConnectError;
		private comm.SSACommException lastSnapshotError;
		/// <summary>
		/// Target of logging, either a java.io.File or a System.IO.Stream. DoDecode opens the
		/// record file on whichever of the two it holds when the logging block starts.
		/// </summary>
		private System.Object logFile;
		private int logFileNumber;
		private java.lang.Thread loggingThread;
		private Vector marker;
		private int mode;
		/// <summary>
		/// Record file being written by a snapshot or a log. It is static, so one file is shared by
		/// every Session in the process. DoDecode opens, switches and closes it as the capture
		/// state moves.
		/// </summary>
		private static util.ConfigFile recordFile;
		private java.lang.Thread readInitDataThread;
		/// <summary>
		/// Non-null while a replay is active. Only its presence is tested, never its content.
		/// </summary>
		private System.Object rpdlg;
		private int rpdlgState;
		private data.basictypes.SwitchTime rpdlgSwitchTime;
		private bool runLogging;
		/// <summary>
		/// Switch up time up to which an offline replay may decode. DoDecode waits on this object
		/// while the switch time has reached it; setRunTo moves it and pulses the waiters.
		/// </summary>
		private data.basictypes.SwitchTime runTo;
		/// <summary>
		/// Maps a sequence number (boxed int) to the SequenceMapEntry of the request waiting for
		/// it. Writers lock the map. DoDecode looks up the entry, pulses it and removes it when the
		/// reply block ends or fails.
		/// </summary>
		private System.Collections.IDictionary sequenceMap;
		private int sequenceNo;
		/// <summary>
		/// Set by SnapshotRunnable once its request has finished, whether it succeeded or failed;
		/// retrieveFullDataSnapshot polls it. Static, so it is shared by all sessions.
		/// </summary>
		private static bool snapRequestDone;
		private System.Object snapshotFile;
		private util.SnapShotHeader snapshotHeader;
		/// <summary>
		/// Switch start time plus switch up time, recorded at the end of each block read from an
		/// offline log or snapshot file.
		/// </summary>
		private data.basictypes.AbsoluteTime snapshotTime;
		private bool snapshotWithConfig;
		/// <summary>
		/// True while a log-rotation thread is still alive. DoDecode recomputes it before it may
		/// start another rotation.
		/// </summary>
		private bool startNewLogFileInProgress;
		private java.lang.Thread startNewLogFileThread;
		private data.objects.Switch sw;
		private data.objects.Switch captureSwitch;
		private java.lang.Thread terminateLogFileThread;
		/// <summary>
		/// Wall-clock time at which time-based log rotation fires. Computed only once, when the
		/// first logging snapshot of the session ends.
		/// </summary>
		private java.util.Calendar timeToStartNewLogFile;
        /// <summary>
        /// Trace source for protocol bytes. Its enabled flag is read once in the static
        /// constructor, so later changes to the trace switch level do not turn byte tracing on or
        /// off.
        /// </summary>
        private static System.Diagnostics.TraceSource tsSSIBytes;
        private static bool tsSSIBytesEnabled;
		private java.lang.Thread updateThread;
		private SSAViewer viewer;
		/// <summary>
		/// Set by showWaitDialog and cleared by hideWaitDialog. showWaitDialog polls it, which
		/// blocks startOnline until the connection outcome is known.
		/// </summary>
		private bool waitDialogVisible;
        # region Constructors
		
		/// <summary>
		/// Runs once per process, before the first Session is used. IDS gets three identifiers: an
		/// empty one and the ones built from Switch.ID_PING_RESULTS and Switch.ID_CONFERENCE_TABLE.
		/// </summary>
		static Session()
		{
            IDS = new data.Identifier[] { new data.Identifier(new int[]{ }), new data.Identifier(new int[]{ data.objects.Switch.ID_PING_RESULTS }), new data.Identifier(new int[]{ data.objects.Switch.ID_CONFERENCE_TABLE }) };
            tsSSIBytes = new System.Diagnostics.TraceSource("SSIDecoderBytesTracing");
            tsSSIBytesEnabled = tsSSIBytes.Switch.ShouldTrace(System.Diagnostics.TraceEventType.Information);
			recordFile = null;
			snapRequestDone = false;
		}
		
		/// <summary> Constructor of Session class.</summary>
		/// <param name="viewer">the SSAViewer object
		/// </param>
		public Session(SSAViewer viewer)
		{
			// Sets each field to its idle value: no connection, no capture (captureSequenceNo -1),
			// no worker threads, replay at REPLAYSTATE_START, and an empty sequenceMap. Every
			// request method relies on sequenceMap being non-null.
			mode = MODE_IDLE;
			capture_mode = CAPTURE_INACTIVE;
			dataUpdateQueue = null;
			comm = null;
			ipHost = System.String.Empty;
			lastConnectError = null;
			decodeErrorCount = 0;
			snapshotFile = null;
			logFile = null;
			basicLogFilePath = "";
			filename = "";
			iSnapshotCommand = 0;
			snapshotHeader = null;
			lastSnapshotError = null;
			snapshotTime = null;
			bytesReplayed = 0;
			bytesReplayedOffset = 0;
			snapshotWithConfig = false;
			logFileNumber = 0;
			startNewLogFileInProgress = false;
			timeToStartNewLogFile = null;
			iconified = false;
			connectionAddress = null;
			fileList = null;
			sequenceNo = 0;
			captureSequenceNo = - 1;
			sequenceMap = new System.Collections.Hashtable();
			runTo = null;
			rpdlg = null;
			marker = null;
			displayState = REPLAYSTATE_START;
			updateThread = null;
			readInitDataThread = null;
			getSnapshotThread = null;
			loggingThread = null;
			startNewLogFileThread = null;
			terminateLogFileThread = null;
			sw = null;
			captureSwitch = null;
			waitDialogVisible = false;
			this.viewer = viewer;
			if (dataUpdateQueue != null)
			{
				dataUpdateQueue.dispose();
				dataUpdateQueue = null;
			}
			// Creates the data update queue with this session as its owner; dispose() and end()
			// release it.
			dataUpdateQueue = new data.DataUpdateQueue(this);
		}
		
		/// <summary> Constructor of Session class.</summary>
		/// <param name="viewer">the SSAViewer object).
		/// </param>
		/// <param name="createQueue">data update queue is created when this param is true.
		/// </param>
		public Session(SSAViewer viewer, bool createQueue)
		{
			// Same defaults as the one-argument constructor. When createQueue is false,
			// dataUpdateQueue stays null and dispose() and end() skip it.
			mode = MODE_IDLE;
			capture_mode = CAPTURE_INACTIVE;
			dataUpdateQueue = null;
			comm = null;
			ipHost = System.String.Empty;
			lastConnectError = null;
			decodeErrorCount = 0;
			snapshotFile = null;
			logFile = null;
			basicLogFilePath = "";
			filename = "";
			iSnapshotCommand = 0;
			snapshotHeader = null;
			lastSnapshotError = null;
			snapshotTime = null;
			bytesReplayed = 0;
			bytesReplayedOffset = 0;
			snapshotWithConfig = false;
			logFileNumber = 0;
			startNewLogFileInProgress = false;
			timeToStartNewLogFile = null;
			iconified = false;
			connectionAddress = null;
			fileList = null;
			sequenceNo = 0;
			captureSequenceNo = - 1;
			sequenceMap = new System.Collections.Hashtable();
			runTo = null;
			rpdlg = null;
			marker = null;
			displayState = REPLAYSTATE_START;
			updateThread = null;
			readInitDataThread = null;
			getSnapshotThread = null;
			loggingThread = null;
			startNewLogFileThread = null;
			terminateLogFileThread = null;
			sw = null;
			captureSwitch = null;
			waitDialogVisible = false;
			this.viewer = viewer;
			if (createQueue == true)
			{
				if (dataUpdateQueue != null)
				{
					dataUpdateQueue.dispose();
					dataUpdateQueue = null;
				}
				dataUpdateQueue = new data.DataUpdateQueue(this);
			}
		}

        /// <summary>
        /// Constructor without a viewer, so viewer stays null. It also sets BitArray's
        /// optimisation, logic-validation and validation switches; these are called on the BitArray
        /// type, not on an instance.
        /// </summary>
        public Session(
            Boolean createQueue, Boolean baOptimisation, Boolean baLogicValidation,
            Boolean baValidation
        ) {
			mode = MODE_IDLE; 
			capture_mode = CAPTURE_INACTIVE;
			dataUpdateQueue = null; 
			comm = null; 
			ipHost = System.String.Empty;
			lastConnectError = null; 
			decodeErrorCount = 0; 
			snapshotFile = null; 
			logFile = null; 
			basicLogFilePath = ""; 
			filename = ""; 
			iSnapshotCommand = 0; 
			snapshotHeader = null;
			lastSnapshotError = null;
			snapshotTime = null;
			bytesReplayed = 0;
			bytesReplayedOffset = 0;
			snapshotWithConfig = false; 
			logFileNumber = 0; 
			startNewLogFileInProgress = false; 
			timeToStartNewLogFile = null;
			iconified = false; 
			connectionAddress = null; 
			fileList = null; 
			sequenceNo = 0; 
			captureSequenceNo = - 1;
			sequenceMap = new System.Collections.Hashtable(); 
			runTo = null;
			rpdlg = null;
			marker = null;
			displayState = REPLAYSTATE_START;
			updateThread = null; 
			readInitDataThread = null; 
			getSnapshotThread = null; 
			loggingThread = null;
			startNewLogFileThread = null;
			terminateLogFileThread = null;
			sw = null;
			captureSwitch = null;
			waitDialogVisible = false;

            data.BitArray.SetOptimization(baOptimisation);
            data.BitArray.SetLogicValidation(baLogicValidation);
            data.BitArray.SetValidation(baValidation);

			// The queue is created only on request, as in the two-argument constructor.
			if (createQueue == true) {
				if (dataUpdateQueue != null)
				{
					dataUpdateQueue.dispose();
					dataUpdateQueue = null;
				}
				dataUpdateQueue = new data.DataUpdateQueue(this);
			}
		}
        # endregion
		
		/// <summary> Close operation for the current connection (offline or online).
		/// 
		/// </summary>
		public virtual bool Close()
		{
			// Drops the connection and interrupts the update and init threads, then returns to
			// MODE_IDLE and always returns true. Unlike end(), it sends no stop-monitoring request
			// and keeps sw, captureSwitch and the update queue.
			if (comm != null)
			{
				comm.cancel();
				comm = null;
				ipHost = System.String.Empty;
			}
			if (updateThread != null) {
				if (data.DataObject.GetDefaultListener() != null) {
					data.DataObject.GetDefaultListener().traceUpdate("update thread interupted - Close", 3);
				}
				updateThread.interrupt();
				updateThread = null;
			}
			if (readInitDataThread != null)
			{
				readInitDataThread.interrupt();
				readInitDataThread = null;
			}
			mode = MODE_IDLE;
			return true;
		}
		
		/// <summary> Connection closed event callback.
		/// 
		/// </summary>
		/// <param name="e">the connection event.
		/// </param>
		public virtual void  closed(comm.ConnectionEvent e)
		{			
			// Only reports the event and returns to MODE_IDLE; the worker threads are left as they
			// are.
			if (data.DataObject.GetDefaultListener(getSw()) != null) {
				data.DataObject.GetDefaultListener(getSw()).connectionUpdate("connection closed", 3);
			}
			mode = MODE_IDLE;
		}
		
		/// <summary> Connection open succeeded event callback.
		/// 
		/// </summary>
		/// <param name="e">the connection event.
		/// </param>
		public virtual void  connected(comm.ConnectionEvent e)
		{			
			if (data.DataObject.GetDefaultListener(getSw()) != null) {
				data.DataObject.GetDefaultListener(getSw()).connectionUpdate("connected", 1);
			}
			lastConnectError = null;
			// These keep any switch models that already exist and create new ones only when the
			// fields are null at this point.
			if (sw == null)
			{
				sw = new data.objects.Switch(connectionAddress);
			}
			if (captureSwitch == null)
			{
				captureSwitch = new data.objects.Switch(connectionAddress);
			}
			// The update thread must run before the init requests: requestInitialData blocks in
			// requestData until DoDecode, on that thread, ends the reply block and pulses the
			// waiting entry. The init requests run on their own thread so that this callback
			// returns at once.
			startUpdateThread();
			initrunnable = new InitDataRunnable(this);
			readInitDataThread = new java.lang.Thread(initrunnable, "readInitDataThread");
			readInitDataThread.start();
		}
		
		/// <summary> Connection open failed event callback.
		/// 
		/// </summary>
		/// <param name="e">the connection event.
		/// </param>
		public virtual void  connectionFailed(comm.ConnectionEvent e)
		{			
			if (data.DataObject.GetDefaultListener(getSw()) != null) {
				data.DataObject.GetDefaultListener(getSw()).connectionUpdate(e.getSSACommException().getMessage(), 2);
			}
			// The error is stored only while online; startOnline rethrows it once its wait loop
			// ends.
			if (mode == MODE_ONLINE)
			{
				mode = MODE_IDLE;
				lastConnectError = e.getSSACommException();
			}
			if (data.DataObject.GetDefaultListener(getSw()) != null)
			{
                // The reported address is the switch model's address when known, otherwise the
                // host string given to startOnline while a connection exists, otherwise empty.
                System.String ip = System.String.Empty;
                if ((getSw() != null) && (getSw().getSwitchAddress() != null))
                {
                    ip = getSw().getSwitchAddress().ToString();
                }
                else if ((this.comm != null) && (!System.String.IsNullOrEmpty(this.ipHost)))
                {
                    ip = this.ipHost;
                }
                data.DataObject.GetDefaultListener(getSw()).errorUpdate(ip, "connection failed", 2);
			}
			// Ends the wait loop in showWaitDialog, so startOnline can return and throw
			// lastConnectError.
			hideWaitDialog();
		}
		
		/// <summary> Connection lost event callback.
		/// 
		/// </summary>
		/// <param name="e">the connection event.
		/// </param>
		public virtual void  connectionLost(comm.ConnectionEvent e)
		{			
			if (data.DataObject.GetDefaultListener(getSw()) != null)
			{
				data.DataObject.GetDefaultListener(getSw()).connectionUpdate("connection lost", 6);
			}
			// The lost-connection error is kept in lastConnectError. The showRefuseDialog call
			// only clears waitDialogVisible.
			lastConnectError = e.getSSACommException();
			showRefuseDialog(prop.MainProp.getString("Session.2"), prop.MainProp.getString("Session.0") + "\n" + prop.MainProp.getString("Session.32"));
			
			if (data.DataObject.GetDefaultListener(getSw()) != null) {
                System.String ip = System.String.Empty;
                if ((getSw() != null) && (getSw().getSwitchAddress() != null))
                {
                    ip = getSw().getSwitchAddress().ToString();
                }
                else if ((this.comm != null) && (!System.String.IsNullOrEmpty(this.ipHost)))
                {
                    ip = this.ipHost;
                }
                data.DataObject.GetDefaultListener(getSw()).errorUpdate(ip, "connection lost", 6);
			}
		}
		
		/// <summary> Connection retry counter current counter.
		/// 
		/// </summary>		
		public virtual int currentRetrieveCount()
		{
			// Number of requests still waiting for a reply block. -1 only when sequenceMap is
			// null.
			if (sequenceMap != null)
			{
				return sequenceMap.Count;
			}
			return - 1;
		}
		
		/// <summary> Function for disable time stamping.
		/// 
		/// </summary>
		public virtual void  disableTimestamping()
		{
			// Sent without a SequenceMapEntry, so nothing waits for a reply, but a number is still
			// taken from the shared sequence counter. Nothing is sent offline.
			if (!isOffline())
			{
				data.BitArray bits = new data.BitArray();
				int theSequenceNo = getNextSequenceNo();
				
				setMessageType(global::comm.SSI.COMMAND_DISABLE_TIME_STAMPING, bits);
				new data.basictypes.Cardinal(theSequenceNo).encode(bits);
                this.comm.sendData(bits);
			}
		}
		
		/// <summary> Free resources.
		/// 
		/// </summary>
		public virtual void  dispose()
		{
			
			// Releases the update queue and the connection. The thread fields are only cleared;
			// the threads themselves are not interrupted here.
			if (dataUpdateQueue != null)
			{
				dataUpdateQueue.dispose();
				dataUpdateQueue = null;
			}
			updateThread = null;
			readInitDataThread = null;
			getSnapshotThread = null;
			loggingThread = null;
			startNewLogFileThread = null;
			terminateLogFileThread = null;
			if (comm != null)
			{
				comm.cancel();
			}
			comm = null;
		}
		
		/// <summary> Main element for both online and offline completely processing. </summary>
        /// 
        public virtual void DoDecode(data.BitArray passedbits, java.lang.Thread passed_thread)
        {
            // Decodes the connection's incoming BitArray; passedbits and passed_thread are not
            // used. Each pass reads one message type, handles it, then checks log-file growth.
            // isInterrupted() always returns false, so the loop ends only by a break on a java
            // InterruptedException, and the cleanup after the loop then closes any open record
            // file. Any other exception that escapes the inner catch reaches the outer catch and
            // ends decoding without that cleanup.
            try
            {
                // This local hides the sequenceNo field. It holds the number of the reply block
                // currently open in the stream, or -1 between blocks; the field is only the send
                // counter.
                int sequenceNo = - 1;
                data.basictypes.Cardinal cardinal = null;
                Session.SequenceMapEntry sme = null;
                // Record-file byte count last seen by the growth check after the switch. Reset to
                // 0 when a new capture file is opened.
                int msgLen = 0;
                data.BitArray bits = this.comm.receiveData();
                bits.resetReadCount();

                // Command bits kept for tracing of unknown commands.
                data.BitArray command_bits = null;

                while (!isInterrupted())
                {
                    try
                    {
                        int command;
                        // Replay messages
                        if (rpdlg != null) {
                            rpdlgSwitchTime = sw.getSwitchUpTime();
                            bytesReplayed = bits.getBytesReplayed() + bytesReplayedOffset;
                            if(bits.length() != 0) {
                                rpdlgState = REPLAYSTATE_REPLAYING;
                                displayState = REPLAYSTATE_PAUSED;
                            }
                            else {
                                rpdlgState = REPLAYSTATE_NOMOREMESSAGES;
                                setRunTo(1);
                                displayState = REPLAYSTATE_NOMOREMESSAGES;
                            }
                        }
                        else {
                            // Outside replay the replay counters are kept at zero.
                            bits.setBytesReplayed(0);
                            bits.setBitsReplayed(0);
                        }		
                        // Replay pacing: while runTo is not later than the switch up time, the
                        // decoder waits on runTo until setRunTo moves it. Example: with runTo and
                        // the switch time both at 1000 ms, it waits. setRunTo(500) raises runTo to
                        // 1500 and pulses, and decoding goes on until the decoded switch time
                        // reaches 1500.
                        if (runTo != null) {
                            lock (runTo) {
                                while (!(runTo.getTime() > sw.getSwitchUpTime().getTime())) {
                                    if (rpdlg != null) {
                                        new ReplayStateRunnable(this).run();
                                    }
                                    System.Threading.Monitor.Wait(runTo);
                                }
                            }
                        }				

                        if (isLogFile())
                        {
                            ((comm.OfflineConnection)this.comm).setBufferLevel(bits.length());
                        }
                        // During configuration capture and log update capture the bytes are not
                        // parsed as messages. Each pass is handled as COMMAND_TRANSPARENT, which
                        // only removes bits from the buffer while the record file is attached to
                        // it.
                        if (capture_mode == SNAPSHOT_CONFIG_RECEIVING || capture_mode == LOGGING_CONFIG_RECEIVING || capture_mode == LOGGING_UPDATE_RECEIVING)
                        {
                            command = global::comm.SSI.COMMAND_TRANSPARENT;
                        }
                        else
                        {
                            // saveMessageType copies the type bits before getMessageType deletes
                            // them, so an unknown command can still be traced.
                            if (tsSSIBytesEnabled)
                            {
                                command_bits = saveMessageType(bits);
                            }
                            command = getMessageType(bits);
                        }
                        switch (command)
                        {
                            case global::comm.SSI.COMMAND_TRANSPARENT:
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command is SSI.COMMAND_TRANSPARENT, sequenceNo is ");
                                    logMsg.Append(sequenceNo);
                                    logMsg.Append(", mode is ");
                                    logMsg.Append(capture_mode);
                                    System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                // Configuration section: the first byte of the buffer tells
                                // whether the snapshot section has begun or another configuration
                                // record follows.
                                if (capture_mode == SNAPSHOT_CONFIG_RECEIVING || capture_mode == LOGGING_CONFIG_RECEIVING)
                                {
                                    sbyte[] bufferBytes = null;
                                    bits.getBit(31);
                                    bufferBytes = bits.toByteArray();
                                    sbyte ssia_name = bufferBytes[0];
                                    if (ssia_name == util.ConfigFile.RECORD_TYPE_SNAPSHOT)
                                    {
                                        // The snapshot section has been reached. Record-byte
                                        // counting starts, the record-type byte is dropped, and
                                        // the snapshot record header and snapshot header are
                                        // written; the header's return value is passed to the
                                        // buffer.
                                        bits.setCountRecordBytes(true);
                                        bits.deleteFirstBits(8);
                                        recordFile.writeSnapshotRecordHeader(false);
                                        int retval = recordFile.writeSnapshotHeader();
                                        bits.setSnapshotBytesRecord(retval);
                                        // A 6-bit START_OF_REQUESTED_DATA type and a Cardinal 0
                                        // are put in front of the buffer and deleted again after
                                        // the read count is reset, so afterwards the buffer holds
                                        // the same bits as before.
                                        data.BitArray msg = new data.BitArray();
                                        msg.addIntValueToEnd(global::comm.SSI.COMMAND_START_OF_REQUESTED_DATA, 6);
                                        data.basictypes.Cardinal card = null;
                                        card = new data.basictypes.Cardinal();                                
                                        card.setValue(0);
                                        card.encode(msg);
                                        bits.addBitsToBegin(msg);
                                        bits.resetReadCount();
                                        bits.deleteFirstBits(msg.length());
                                        // The capture moves from its configuration state to the
                                        // matching snapshot-receiving state.
                                        if (capture_mode == SNAPSHOT_CONFIG_RECEIVING)
                                            capture_mode = SNAPSHOT_RECEIVING;
                                        if (capture_mode == LOGGING_CONFIG_RECEIVING)
                                            capture_mode = LOGGING_SNAPSHOT_RECEIVING;
                                        break;
                                    }
                                    // Any other record: bytes 2 and 3 form an unsigned big-endian
                                    // value. First 32 bits are removed, then (value - 4) more
                                    // bytes, so the whole header removed is value bytes long.
                                    // Example: bytes 0x00 0x0C give 12, so 4 + 8 = 12 bytes are
                                    // dropped.
                                    int ssia_version = global::comm.Connection.getUByte(bufferBytes[2]) * 256 + global::comm.Connection.getUByte(bufferBytes[3]);
                                    bits.deleteFirstBits(32);
                                    int nBits = ((ssia_version - 4) * 8);
                                    bits.deleteFirstBits(nBits);
                                }
                                // Log update capture drops whole bytes only. With 83 bits
                                // buffered, 83 / 8 * 8 = 80 bits go and 3 remain for the next
                                // pass.
                                if (capture_mode == LOGGING_UPDATE_RECEIVING)
                                {
                                    bits.getBit(0);
                                    int length = bits.length();
                                    bits.deleteFirstBits(length / 8 * 8);
                                }
                                break;
                            case global::comm.SSI.COMMAND_SINGLE_FIELD_VALUE:
                                // Track
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command is SSI.COMMAND_SINGLE_FIELD_VALUE, sequenceNo is ");
                                    logMsg.Append(sequenceNo);
                                    logMsg.Append(", mode is ");
                                    logMsg.Append(capture_mode);
                                    logMsg.Append(", bits length is ");
                                    logMsg.Append(bits.length());
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                // Values that belong to the capture sequence are decoded into
                                // captureSwitch so the live switch model is not changed by snapshot
                                // contents. All other values go to sw.
                                if ((capture_mode == SNAPSHOT_RECEIVING && captureSequenceNo == sequenceNo)
                                    || (capture_mode == LOGGING_SNAPSHOT_RECEIVING && captureSequenceNo == sequenceNo))
                                {
                                    captureSwitch.decodeMessage(bits, new data.enums.SSIMessagesEnum(data.enums.SSIMessagesEnum.MESSAGE_TYPE_SINGLE_FIELD));
                                }
                                else if (sw != null)
                                {
                                    sw.decodeMessage(bits, new data.enums.SSIMessagesEnum(data.enums.SSIMessagesEnum.MESSAGE_TYPE_SINGLE_FIELD));
                                }
                                break;
                            case global::comm.SSI.COMMAND_STRUCTURED_FIELD_VALUES:
                                // Track
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command is SSI.COMMAND_STRUCTURED_FIELD_VALUES, sequenceNo is ");
                                    logMsg.Append(sequenceNo);
                                    logMsg.Append(", mode is ");
                                    logMsg.Append(capture_mode);
                                    logMsg.Append(", bits length is ");
                                    logMsg.Append(bits.length());
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                if ((capture_mode == SNAPSHOT_RECEIVING && captureSequenceNo == sequenceNo)
                                    || (capture_mode == LOGGING_SNAPSHOT_RECEIVING && captureSequenceNo == sequenceNo))
                                {
                                    captureSwitch.decodeMessage(bits, new data.enums.SSIMessagesEnum(data.enums.SSIMessagesEnum.MESSAGE_TYPE_STRUCTURED_FIELDS));
                                }
                                else
                                {
                                    if (sw != null)
                                    {
                                        sw.decodeMessage(bits, new data.enums.SSIMessagesEnum(data.enums.SSIMessagesEnum.MESSAGE_TYPE_STRUCTURED_FIELDS));
                                    }
                                }
                                break;
                            case global::comm.SSI.COMMAND_FIELD_DELETED:
                                // Track
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command is SSI.COMMAND_FIELD_DELETED, sequenceNo is ");
                                    logMsg.Append(sequenceNo);
                                    logMsg.Append(", mode is ");
                                    logMsg.Append(capture_mode);
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                // During snapshot reception a deletion is applied to neither
                                // switch model.
                                if (capture_mode != SNAPSHOT_RECEIVING
                                    && capture_mode != LOGGING_SNAPSHOT_RECEIVING)
                                {
                                    sw.decodeMessage(bits, new data.enums.SSIMessagesEnum(data.enums.SSIMessagesEnum.MESSAGE_TYPE_DELETED_FIELD));
                                }
                                break;
                            case global::comm.SSI.COMMAND_START_OF_REQUESTED_DATA:
                                // A start is valid only between blocks. A start while another
                                // block is still open takes the else branch and is a protocol
                                // error.
                                if (sequenceNo == - 1)
                                {
                                    cardinal = new data.basictypes.Cardinal(bits);
                                    sequenceNo = cardinal.getIntValue();
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        logMsg.Append("DoDecode - command is SSI.COMMAND_START_OF_REQUESTED_DATA, sequenceNo is ");
                                        logMsg.Append(sequenceNo);
                                        logMsg.Append(", mode is ");
                                        logMsg.Append(capture_mode);
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        if (tsSSIBytesEnabled) {
                                            logMsg.Append(", bits are ");
                                            logMsg.Append(bits.ToString());
                                        }
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                    // Generic trace events are on for every block unless the
                                    // request waiting for this number asked to stop them;
                                    // END_OF_DATA_BLOCK turns them on again.
                                    if (getSw().getTraceEvents() != null)
                                    {
                                        getSw().getTraceEvents().setEnableGenEvents(true);                                
                                        sme = (Session.SequenceMapEntry) sequenceMap[sequenceNo];
                                        if (sme != null && sme.isStopGenTraces())
                                        {
                                            getSw().getTraceEvents().setEnableGenEvents(false);
                                        }
                                    }
                                    // This branch opens the snapshot file once, on the block that
                                    // answers the snapshot request. recordFile is static, so it is shared
                                    // by all sessions.
                                    if (capture_mode == SNAPSHOT_STARTED && captureSequenceNo == sequenceNo)
                                    {
                                        // The growth check restarts at 0 for the new file.
                                        msgLen = 0;
                                        try
                                        {									
                                            // Any record file still open from an earlier capture
                                            // is closed before a new one is opened on
                                            // snapshotFile.
                                            if (recordFile != null)
                                            {
                                                recordFile.close();
                                                recordFile = null;
                                            }
                                            if (recordFile == null)
                                            {													
                                                if (snapshotFile is java.io.File)
                                                {								
                                                    recordFile = new util.ConfigFile((java.io.File) snapshotFile, "rw");
                                                }
                                                else if (snapshotFile is System.IO.Stream)
                                                {
                                                    recordFile = new util.ConfigFile((System.IO.Stream)snapshotFile, "rw");
                                                }
                                            }
                                            recordFile.setBytRecordType(util.ConfigFile.RECORD_TYPE_SNAPSHOT);
                                            recordFile.setSsHeader(snapshotHeader);

                                            // Without configuration, the snapshot header is
                                            // written at once, counting starts and the state
                                            // becomes SNAPSHOT_RECEIVING. With configuration, the
                                            // stuffing bits are removed, the file is attached at
                                            // offset 0 and the state becomes
                                            // SNAPSHOT_CONFIG_RECEIVING; the snapshot header is
                                            // then written in the TRANSPARENT branch when the
                                            // snapshot record type arrives.
                                            if (iSnapshotCommand == global::comm.SSI.COMMAND_RETRIEVE_FULL_DATA_SNAPSHOT)
                                            {
                                                recordFile.writeSnapshotRecordHeader(true);
                                                int retval = recordFile.writeSnapshotHeader();
                                                bits.setCountRecordBytes(true);
                                                // The file is attached with the header's return
                                                // value, the same value the TRANSPARENT path passes
                                                // to setSnapshotBytesRecord.
                                                bits.setOutputFile(recordFile, retval);
                                                data.BitArray msg = new data.BitArray();
                                                msg.addIntValueToEnd(global::comm.SSI.COMMAND_START_OF_REQUESTED_DATA, 6);
                                                data.basictypes.Cardinal card;
                                                card = new data.basictypes.Cardinal();
                                                card.setValue(1);
                                                card.encode(msg);
                                                bits.addBitsToBegin(msg);
                                                bits.resetReadCount();
                                                bits.deleteFirstBits(msg.length());
                                                capture_mode = SNAPSHOT_RECEIVING;
                                            }
                                            else if (iSnapshotCommand == global::comm.SSI.COMMAND_RETRIEVE_CONFIG_AND_FULL_DATA_SNAPSHOT)
                                            {
                                                // Same byte alignment as removeStuffingBits: the
                                                // rest of the current byte must read as the value 1
                                                // before it is removed.
                                                int i = bits.resetReadCount() % 8;
                                                if (i > 0)
                                                {
                                                    if (!(bits.getIntValue(0, 8 - 1 - i) == 1))
                                                    {
                                                        // stuffing bits not valid
                                                        TraceLogger.LogWarning("stuffing bits pattern invalid!");
                                                        // Track
                                                        if (tsSSIBytesEnabled)
                                                        {
                                                            System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                                            logMsg.Append("DoDecode - command is SSI.COMMAND_START_OF_REQUESTED_DATA, SSACommException.PROTOCOL_ERROR (stuffing != 1)");
                                                            System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                                            tsSSIBytes.TraceInformation(logMsg.ToString());
                                                        }
                                                        throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                                    }
                                                    bits.deleteFirstBits(8 - i);
                                                    bits.resetReadCount();
                                                }
                                                // Here the file is attached at offset 0, before any
                                                // snapshot header has been written.
                                                bits.setOutputFile(recordFile, 0);
                                                capture_mode = SNAPSHOT_CONFIG_RECEIVING;
                                            }
                                        }
                                        catch (System.IO.IOException e)
                                        {
                                            TraceLogger.LogException(e);
                                            TraceLogger.LogWarning(e.ToString());									
                                            // The block is still decoded; at its end the waiting
                                            // snapshot request fails, as the file was not written.
                                            sme = (Session.SequenceMapEntry) sequenceMap[sequenceNo];
                                            if (sme != null)
                                            {
                                                sme.setSSACommException(new comm.SSACommException(global::comm.SSACommException.NETIO_ERROR));
                                            }
                                        }
                                    }
                                    // Logging follows the same steps as snapshot capture, but a
                                    // new ConfigFile is always opened on the current logFile. This
                                    // replaces whatever recordFile held before.
                                    if (capture_mode == LOGGING_STARTED && captureSequenceNo == sequenceNo)
                                    {
                                        msgLen = 0;
                                        try
                                        {
                                            if (logFile is java.io.File)
                                            {								
                                                recordFile = new util.ConfigFile((java.io.File) logFile, "rw");
                                            }
                                            else if (logFile is System.IO.Stream)
                                            {
                                                recordFile = new util.ConfigFile((System.IO.Stream) logFile, "rw");														
                                            }
                                            recordFile.setBytRecordType(util.ConfigFile.RECORD_TYPE_SNAPSHOT);
                                            recordFile.setSsHeader(snapshotHeader);
                                            // As for snapshots: monitoring without configuration
                                            // goes straight to LOGGING_SNAPSHOT_RECEIVING with the
                                            // header written now; with configuration the record
                                            // starts at offset 0 in LOGGING_CONFIG_RECEIVING.
                                            if (iSnapshotCommand == global::comm.SSI.COMMAND_MONITOR_FULL_DATA_STRUCTURE)
                                            {
                                                recordFile.writeSnapshotRecordHeader(true);
                                                int retval = recordFile.writeSnapshotHeader();
                                                bits.setCountRecordBytes(true);
                                                bits.setOutputFile(recordFile, retval);
                                                data.BitArray msg = new data.BitArray();
                                                msg.addIntValueToEnd(global::comm.SSI.COMMAND_START_OF_REQUESTED_DATA, 6);
                                                data.basictypes.Cardinal card;
                                                card = new data.basictypes.Cardinal();
                                                card.setValue(1);
                                                card.encode(msg);
                                                bits.addBitsToBegin(msg);
                                                bits.resetReadCount();
                                                bits.deleteFirstBits(msg.length());
                                                capture_mode = LOGGING_SNAPSHOT_RECEIVING;
                                            }
                                            else if (iSnapshotCommand == global::comm.SSI.COMMAND_RETRIEVE_CONFIG_AND_MONITOR_FULL_DATA_STRUCTURE)
                                            {
                                                int stuffingCount = bits.resetReadCount() % 8;
                                                if (stuffingCount > 0)
                                                {
                                                    if (!(bits.getIntValue(0, 8 - 1 - stuffingCount) == 1))
                                                    {
                                                        // stuffing bits not valid
                                                        TraceLogger.LogWarning("stuffing bits pattern invalid!");
                                                        // Track
                                                        if (tsSSIBytesEnabled)
                                                        {
                                                            System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                                            logMsg.Append("DoDecode - command is SSI.COMMAND_START_OF_REQUESTED_DATA, SSACommException.PROTOCOL_ERROR (stuffing != 1)");
                                                            System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                                            tsSSIBytes.TraceInformation(logMsg.ToString());
                                                        }
                                                        throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                                    }
                                                    bits.deleteFirstBits(8 - stuffingCount);
                                                    bits.resetReadCount();
                                                }
                                                bits.setOutputFile(recordFile, 0);
                                                capture_mode = LOGGING_CONFIG_RECEIVING;
                                            }
                                        }
                                        catch (System.IO.IOException e)
                                        {
                                            TraceLogger.LogException(e);
                                            TraceLogger.LogWarning(e.ToString());									
                                            // Logging has not started: the waiting log request
                                            // fails at the block's end, as the file was not written.
                                            capture_mode = CAPTURE_INACTIVE;
                                            sme = (Session.SequenceMapEntry) sequenceMap[sequenceNo];
                                            if (sme != null)
                                            {
                                                sme.setSSACommException(new comm.SSACommException(global::comm.SSACommException.NETIO_ERROR));
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // SSACommException.PROTOCOL_ERROR
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        logMsg.Append("DoDecode - command is SSI.COMMAND_START_OF_REQUESTED_DATA, SSACommException.PROTOCOL_ERROR (currentSequenceNo == -1)");
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                    throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                }
                                break;
                            case global::comm.SSI.COMMAND_END_OF_DATA_BLOCK:
                                // An end with no open block is a protocol error.
                                if (sequenceNo == - 1)
                                {
                                    // SSACommException.PROTOCOL_ERROR
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        logMsg.Append("DoDecode - command is SSI.COMMAND_END_OF_DATA_BLOCK, SSACommException.PROTOCOL_ERROR (currentSequenceNo == -1)");
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                    throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                }
                                // Track
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command is SSI.COMMAND_END_OF_DATA_BLOCK, sequenceNo is ");
                                    logMsg.Append(sequenceNo);
                                    logMsg.Append(", mode is ");
                                    logMsg.Append(capture_mode);
                                    System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                // Turns generic trace events back on after any stop requested at
                                // the block's start.
                                if (getSw().getTraceEvents() != null)
                                {
                                    getSw().getTraceEvents().setEnableGenEvents(true);
                                }
                                // The snapshot ends when its own block closes. Output is detached
                                // from the bit buffer before the file is closed, and recordFile is
                                // cleared so the next capture reopens it.
                                if (capture_mode == SNAPSHOT_RECEIVING && captureSequenceNo == sequenceNo)
                                {
                                    capture_mode = CAPTURE_INACTIVE;
                                    bits.deleteOutputFile();
                                    try
                                    {
                                        recordFile.close();                                
                                    }
                                    catch (System.IO.IOException e)
                                    {
                                        TraceLogger.LogException(e);
                                        TraceLogger.LogWarning(e.ToString());
                                    }
                                    recordFile = null;
                                }
                                // Wake up master thread
                                sme = (Session.SequenceMapEntry) sequenceMap[sequenceNo];
                                if (sme != null)
                                {
                                    // PulseAll must run while holding the entry's lock. The
                                    // requester holds that lock from before its send until
                                    // Monitor.Wait releases it, so the pulse cannot come before
                                    // the wait. A woken requester with no stored exception returns
                                    // normally.
                                    lock (sme)
                                    {
                                        Monitor.PulseAll(sme);
                                    }
                                    lock (sequenceMap)
                                    {
                                        sequenceMap.Remove(sequenceNo);
                                    }
                                }

                                // A logging snapshot becomes LOGGING_SNAPSHOT_TERMINATING here.
                                // Because sequenceNo is set to -1 below, removeStuffingBits runs
                                // after the switch and moves the log to LOGGING_UPDATE_RECEIVING
                                // with a new update-messages record.
                                if (capture_mode == LOGGING_SNAPSHOT_RECEIVING && captureSequenceNo == sequenceNo)
                                {
                                    capture_mode = LOGGING_SNAPSHOT_TERMINATING;
                                    // Time-based rotation target, computed only once per session.
                                    // The milliseconds from the switch's current time of day to
                                    // the next midnight are added to the wall clock. Example: a
                                    // switch time of 23:00:00.000 gives timeLeft 82,800,000 and
                                    // timeToStart 3,600,000, so the target is one hour from now.
                                    // The millisecond overflow is rolled into the larger fields by
                                    // the lenient calendar.
                                    if (timeToStartNewLogFile == null)
                                    {
                                        // shallowCopy keeps add() from changing the switch's own
                                        // start time.
                                        data.basictypes.AbsoluteTime time = (data.basictypes.AbsoluteTime) shallowCopy(sw.getStartTime());
                                        time.add(sw.getSwitchUpTime());
                                        java.util.Calendar calendar = java.util.Calendar.getInstance();
                                        calendar.setTime(time);
                                        long timeLeft = calendar.get(java.util.Calendar.MILLISECOND) + (calendar.get(java.util.Calendar.HOUR_OF_DAY) * 3600 + calendar.get(java.util.Calendar.MINUTE) * 60 + calendar.get(java.util.Calendar.SECOND)) * 1000;
                                        long timeToStart = 86400000L - timeLeft;
                                        java.util.Calendar newCalendar = java.util.Calendar.getInstance();
                                        long currentTime = newCalendar.get(java.util.Calendar.MILLISECOND);
                                        newCalendar.set(java.util.Calendar.MILLISECOND, (int)(currentTime + timeToStart));
                                        timeToStartNewLogFile = newCalendar;
                                    }
                                }

                                // At the end of a block read from a log or snapshot file, the
                                // replay position is recorded. runTo is then pinned to the current
                                // switch time and bytesReplayed reset, so replay stops there until
                                // setRunTo advances it.
                                if (mode == MODE_OFFLINE)
                                {
                                    comm.OfflineConnection oc = (comm.OfflineConnection) this.comm;
                                    if (oc.isLogFile() || oc.isSnapshotFile())
                                    {
                                        snapshotTime = (data.basictypes.AbsoluteTime) shallowCopy(sw.getStartTime());
                                        snapshotTime.add(sw.getSwitchUpTime());
                                        setRunTo(0);
                                    }
                                }

                                sequenceNo = - 1;
                                break;
                            // Reads the sequence number, then a second Cardinal that is either a
                            // status (invalid HMAC, no such field) or the number of response
                            // items.
                            case global::comm.SSI.COMMAND_EXECUTE_RESPONSE:
                                cardinal = new data.basictypes.Cardinal(bits);
                                sequenceNo = cardinal.getIntValue();
                                // Track
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command is SSI.COMMAND_EXECUTE_RESPONSE, sequenceNo is ");
                                    logMsg.Append(sequenceNo);
                                    logMsg.Append(", mode is ");
                                    logMsg.Append(capture_mode);
                                    System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                cardinal = new data.basictypes.Cardinal(bits);
                                if (sequenceNo == - 1)
                                {
                                    // SSACommException.PROTOCOL_ERROR
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        logMsg.Append("DoDecode - command is SSI.COMMAND_EXECUTE_RESPONSE, SSACommException.PROTOCOL_ERROR (currentSequenceNo == -1)");
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                    throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                }
                                // Wake up master thread
                                sme = (Session.SequenceMapEntry) sequenceMap[sequenceNo];
                                // The requester is woken and its entry removed before the response
                                // items are decoded into sw.
                                if (sme != null)
                                {
                                    lock (sme)
                                    {								
                                        Monitor.PulseAll(sme);
                                    }
                                    lock (sequenceMap)
                                    {
                                        sequenceMap.Remove(sequenceNo);
                                    }
                                }
                                sequenceNo = - 1;
                                // An invalid HMAC is only traced; the Cardinal's value is then
                                // used as the item count below.
                                if (cardinal.isInvalidHMAC())
                                {
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        logMsg.Append("DoDecode - command is SSI.COMMAND_EXECUTE_RESPONSE, cardinal.isInvalidHMAC()");
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                }
                                else if (cardinal.isNoSuchField())
                                {
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        if (cardinal.isInvalidHMAC())
                                        {
                                            logMsg.Append("DoDecode - command is SSI.COMMAND_EXECUTE_RESPONSE, SSACommException.PROTOCOL_ERROR cardinal.isInvalidHMAC()");
                                        }
                                        else
                                        {
                                                logMsg.Append("DoDecode - command is SSI.COMMAND_EXECUTE_RESPONSE, SSACommException.PROTOCOL_ERROR (cardinal.isNoSuchField() - ").Append(cardinal.getIntValue());
                                        }
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                    sw.decodeMessage(bits, new data.enums.SSIMessagesEnum(data.enums.SSIMessagesEnum.MESSAGE_TYPE_DELETED_FIELD));
                                    throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                }
                                // Each item is one execute-response message; a count of 0 decodes
                                // nothing.
                                int itemCount = cardinal.getIntValue();
                                while (itemCount > 0)
                                {
                                    sw.decodeMessage(bits, new data.enums.SSIMessagesEnum(data.enums.SSIMessagesEnum.MESSAGE_TYPE_EXECUTE_RESPONSE));
                                    itemCount--;
                                }
                                break;
                            // After the sequence number is read and the stuffing removed, the
                            // throw lets the catch block store INSUFFICIENT_PRIVILEGE on the
                            // waiting entry and wake it, so the requester rethrows that error.
                            case global::comm.SSI.COMMAND_INSUFFICIENT_PRIVILEGE:
                                cardinal = new data.basictypes.Cardinal(bits);
                                sequenceNo = cardinal.getIntValue();
                                // Track
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command is SSI.COMMAND_INSUFFICIENT_PRIVILEGE, sequenceNo is ");
                                    logMsg.Append(sequenceNo);
                                    logMsg.Append(", mode is ");
                                    logMsg.Append(capture_mode);
                                    System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                if (sequenceNo == - 1)
                                {
                                    // PROTOCOL_ERROR
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        logMsg.Append("DoDecode - command is SSI.COMMAND_INSUFFICIENT_PRIVILEGE, SSACommException.PROTOCOL_ERROR (currentSequenceNo == -1)");
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                    throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                }
                                // Aligning the buffer before the throw leaves the next message at
                                // a byte boundary.
                                removeStuffingBits(bits);
                                throw new comm.SSACommException(global::comm.SSACommException.INSUFFICIENT_PRIVILEGE);
                            case global::comm.SSI.COMMAND_REQUEST_TOO_LARGE:
                                cardinal = new data.basictypes.Cardinal(bits);
                                sequenceNo = cardinal.getIntValue();
                                int cgi_flag = 0;
                                // From interface version 14 on, a flag follows the sequence
                                // number. Flag 1 is reported as DATA_OVERLOAD, any other value as
                                // REQUEST_TOO_LARGE.
                                if (! (this.comm.getInterfaceVersion() < 14))
                                {
                                    cardinal = new data.basictypes.Cardinal(bits);
                                    cgi_flag = cardinal.getIntValue();
                                }
                                // Track
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command is SSI.COMMAND_REQUEST_TOO_LARGE, sequenceNo is ");
                                    logMsg.Append(sequenceNo);
                                    logMsg.Append(", mode is ");
                                    logMsg.Append(capture_mode);
                                    System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                if (sequenceNo == - 1)
                                {
                                    // PROTOCOL_ERROR
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        logMsg.Append("DoDecode - command is SSI.COMMAND_REQUEST_TOO_LARGE, SSACommException.PROTOCOL_ERROR (currentSequenceNo == -1)");
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                    throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                }
                                // As for insufficient privilege, the buffer is aligned before the
                                // throw.
                                removeStuffingBits(bits);
                                if (cgi_flag == 1)
                                {
                                    throw new comm.SSACommException(global::comm.SSACommException.DATA_OVERLOAD);
                                }
                                throw new comm.SSACommException(global::comm.SSACommException.REQUEST_TOO_LARGE);
                            default:
                                // Track
                                if (tsSSIBytesEnabled)
                                {
                                    System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                    logMsg.Append("DoDecode - command ").Append(command).Append(" is unknown, command_bits are ").Append(command_bits).Append(", mode is ").Append(capture_mode);
                                    logMsg.Append(", sequenceNo is ").Append(sequenceNo);
                                    System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                    if (tsSSIBytesEnabled) {
                                        logMsg.Append(", bits are ");
                                        logMsg.Append(bits.ToString());
                                    }
                                    tsSSIBytes.TraceInformation(logMsg.ToString());
                                }
                                // An unknown type ends as a protocol error both for log files and
                                // for other sources; if a block is open, its waiting request fails
                                // with it.
                                if (data.DataObject.GetDefaultListener(getSw()) != null)
                                {
                                    data.DataObject.GetDefaultListener(getSw()).connectionUpdate("SSA Recovery condition", 1);
                                }
                                if (isLogFile())
                                {
                                    throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                }
                                else
                                {
                                    // Track
                                    if (tsSSIBytesEnabled)
                                    {
                                        System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
                                        logMsg.Append("DoDecode - command is SSI.COMMAND_EXECUTE_RESPONSE, SSACommException.PROTOCOL_ERROR (currentSequenceNo == -1)");
                                        System.Diagnostics.Trace.WriteLine(logMsg.ToString());
                                        tsSSIBytes.TraceInformation(logMsg.ToString());
                                    }
                                    throw new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR);
                                }
                        }
                        // Stuffing up to the next byte boundary is removed only when no block is
                        // open, that is, after a block has ended or after a message outside any
                        // block.
                        if (sequenceNo == - 1)
                        {
                            removeStuffingBits(bits);
                        }
                    }
                    catch (comm.SSACommException e)
                    {
                        // Error path: the open block's request, if any, receives the exception and
                        // is woken, the block is closed, and generic trace events are turned back
                        // on. For codes 7 and 13, all buffered bits are also discarded and
                        // decodeErrorCount increases. For other codes, decoding continues from the
                        // current buffer position.
                        TraceLogger.LogException(e);
                        // Track            
                        System.Diagnostics.Trace.WriteLine("############################################################");
                        System.Diagnostics.Trace.WriteLine(String.Format("SSA Protocol Error : this={0}\n    {1} - {2}", this.ToString(), e.getMessage(), e.StackTrace));
                        System.Diagnostics.Trace.WriteLine("############################################################");
                        if (tsSSIBytesEnabled) {
                            System.Text.StringBuilder track = new System.Text.StringBuilder();
                            track.AppendLine("############################################################");
                            track.AppendLine(String.Format("SSA Protocol Error : this={0}\n    {1} - {2}", this.ToString(), e.getMessage(), e.StackTrace));
                            track.AppendLine("############################################################");
                            tsSSIBytes.TraceInformation(track.ToString());
                        }
                        if (data.DataObject.GetDefaultListener(getSw()) != null)
                        {
                            data.DataObject.GetDefaultListener(getSw()).connectionUpdate("SSA Protocol Error : " + e.StackTrace, 1);
                            data.DataObject.GetDefaultListener(getSw()).connectionUpdate("SSA Protocol Error : Stuff bits issue : " + e.Message, 1);
                        }
                        if (sequenceNo != - 1)
                        {
                            sme = (Session.SequenceMapEntry) sequenceMap[sequenceNo];
                            if (sme != null)
                            {
                                lock (sme)
                                {
                                    sme.setSSACommException(e);
                                    Monitor.PulseAll(sme);
                                }
                                lock (sequenceMap)
                                {
                                    sequenceMap.Remove(sequenceNo);
                                }
                            }
                            sequenceNo = - 1;
                        }
                        if (getSw() != null && getSw().getTraceEvents() != null)
                        {
                            getSw().getTraceEvents().setEnableGenEvents(true);
                        }
                        // Stuffing bits invalid, Reinit
                        if (e.getCode() == 7 || e.getCode() == 13)
                        {
                            try
                            {
                                bits.deleteFirstBits(bits.length());
                                bits.resetReadCount();
                            }
                            catch (java.lang.InterruptedException ie)
                            {
                                TraceLogger.LogException(ie);
                                // An interrupt while clearing the buffer also ends decoding.
                                break;
                            }
                            decodeErrorCount++;
                        }
                    }
                    catch (java.lang.InterruptedException ie)
                    {
                        TraceLogger.LogException(ie);
                        break;
                    }
                    // After each pass while capturing: when the record file has grown since the
                    // last check, rotation and the disk limit are checked, but only in
                    // LOGGING_UPDATE_RECEIVING.
                    if ((capture_mode == SNAPSHOT_RECEIVING 
                            || capture_mode == SNAPSHOT_CONFIG_RECEIVING
                            || capture_mode == LOGGING_SNAPSHOT_RECEIVING
                            || capture_mode == LOGGING_CONFIG_RECEIVING
                            || capture_mode == LOGGING_UPDATE_RECEIVING)
                            && msgLen < bits.getNumSnapshotBytesWritten())
                    {
                        msgLen = bits.getNumSnapshotBytesWritten();
                        if (capture_mode == LOGGING_UPDATE_RECEIVING)
                        {                    
                            // A rotation thread that is still alive prevents a second one from
                            // starting.
                            startNewLogFileInProgress = false;
                            if (startNewLogFileThread != null)
                            {
                                startNewLogFileInProgress = startNewLogFileThread.isAlive();
                            }
                            //------------------------------------------------------ START NEW LOG FILE
                            if (viewer.getEnableStartNewLogFile() == true
                                    && startNewLogFileInProgress == false)
                            {
                                bool startNewLogFile = false;
                                // Time mode: rotation fires when the wall clock's hour and minute
                                // match the target and its second equals the target second or the
                                // one after. The check runs only on passes where bytes were
                                // written. For target second 59, the second accepted value is 58.
                                if (viewer.getModeStartNewLogFile() == true)
                                {
                                    java.util.Calendar currentTimeCalendar = java.util.Calendar.getInstance();
                                    int timeToStart = timeToStartNewLogFile.get(java.util.Calendar.SECOND);
                                    int timeToStartPlusOneSec = timeToStart + 1;
                                    if(timeToStartPlusOneSec == 60)
                                        timeToStartPlusOneSec = 58;

                                    if (currentTimeCalendar.get(java.util.Calendar.HOUR_OF_DAY) == timeToStartNewLogFile.get(java.util.Calendar.HOUR_OF_DAY)
                                        && (currentTimeCalendar.get(java.util.Calendar.MINUTE) == timeToStartNewLogFile.get(java.util.Calendar.MINUTE))
                                        && ((currentTimeCalendar.get(java.util.Calendar.SECOND) == timeToStart) 
                                        || (currentTimeCalendar.get(java.util.Calendar.SECOND) == timeToStartPlusOneSec))
                                        )
                                    {
                                        startNewLogFile = true;
                                    }
                                }
                                else
                                {
                                    // Size mode: rotation fires once the bytes written to the
                                    // current file reach the per-file limit.
                                    if (! (msgLen < viewer.getNumberBytesPerLogFile()))
                                        startNewLogFile = true;
                                }
                                if (startNewLogFile)
                                {
                                    // The rotation runs on its own thread, because it stops and
                                    // restarts this decoding thread.
                                    startNewLogFileThread = new java.lang.Thread(new StartNewLogFileRunnable(this), "startNewLogFileThread");
                                    startNewLogFileThread.start();
                                }
                            } //------------------------------------------------------ END NEW LOG FILE
                            
                            // Parsed as (!mode) == true, so this runs in size mode. Example: a 10
                            // MB setting gives 10,485,760 bytes; once the record file is longer
                            // than that, logging is ended through TerminateLogFileRunnable.
                            if (!viewer.getModeStartNewLogFile() == true)
                            {
                                long maxDiskSpaceBytes = viewer.getNumberMBdiskSpaceForLogFile() * 1024L * 1024L;
                                long currentDiskSpaceUsedBytes = 0;
                                try
                                {
                                    // If the length cannot be read, the used size stays 0 and no
                                    // termination starts.
                                    currentDiskSpaceUsedBytes = recordFile.length();
                                }
                                catch (System.IO.IOException e)
                                {
                                    TraceLogger.LogException(e);
                                    TraceLogger.LogWarning(e.ToString());							
                                }
                                if (maxDiskSpaceBytes < currentDiskSpaceUsedBytes)
                                {
                                    terminateLogFileThread = new java.lang.Thread(new TerminateLogFileRunnable(this), "terminateLogFileThread");
                                    terminateLogFileThread.start();
                                }
                            }
                        }
                    }
                }

                if (data.DataObject.GetDefaultListener() != null)
                {
                    if (isInterrupted()) {
                        System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();
                        data.DataObject.GetDefaultListener().traceUpdate("decode interupted (Is interupted = true)" + stackTrace.ToString(), 8);
                    }
                    else {
                        System.Diagnostics.StackTrace stackTrace = new System.Diagnostics.StackTrace();
                        data.DataObject.GetDefaultListener().traceUpdate("decode interupted - " + stackTrace.ToString(), 8);
                    }
                }
                // Cleanup after the loop: the open record file is detached from the buffer,
                // recorded in fileList with its current length under logFile's name, and closed.
                if (recordFile != null)
                {
                    bits.deleteOutputFile();
                    try
                    {
                        String debug = String.Empty;
                        if (this.logFile is java.io.File)
                        {
                            debug = ((java.io.File)this.logFile).getAbsolutePath();
                        }
                        else if (this.logFile is System.IO.FileStream)
                        {
                            debug = ((System.IO.FileStream)this.logFile).Name;
                        }
                        LogFileEntry lfe = new LogFileEntry(this, debug, recordFile.length());
                        if (fileList == null)
                            fileList = new java.util.Vector();
                        fileList.addElement(lfe);
                        recordFile.close();
                        recordFile = null;
                        long maxDiskSpaceBytes = viewer.getNumberMBdiskSpaceForLogFile() * 1024L * 1024L;
                        // The oldest files are deleted until the recorded sizes fit the disk
                        // limit; the newest entry is always kept. Example: with a 100 MB limit and
                        // files of 60, 50 and 30 MB, 140 MB is over the limit, so the 60 MB file
                        // goes and 80 MB fits. A failed delete still removes the entry from
                        // fileList.
                        while ((getDiskSpaceUsed() > maxDiskSpaceBytes)
                            && (fileList.size() > 1))
                        {
                            LogFileEntry oldest = (LogFileEntry)fileList.elementAt(0);

                            java.io.File file = new java.io.File(oldest.getFilename());
                            fileList.removeElementAt(0);
                            try
                            {
                                if (!file.delete())
                                {
                                    TraceLogger.LogSevereWarning("Delete log file failed");
                                }
                            }
                            catch (java.lang.SecurityException se)
                            {
                                TraceLogger.LogException(se);
                                TraceLogger.LogSevereWarning("Can't delete log file : " + se.getLocalizedMessage());
                            }
                        }
                    }
                    catch (System.IO.IOException e)
                    {
                        TraceLogger.LogException(e);
                        TraceLogger.LogWarning(e.ToString());
                    }
                }
                // Records whether a log was running when decoding stopped; ReconnectInitRunnable
                // restarts logging when this is set. The test relies on every logging state being
                // 4 or above.
                runLogging = (capture_mode >= LOGGING_STARTED);
                capture_mode = CAPTURE_INACTIVE;
                if (data.DataObject.GetDefaultListener() != null)
                {
                    data.DataObject.GetDefaultListener().traceUpdate("Decode interupted... ", 8);
                }		  
            }
            catch (System.Exception e)
            {
                // Any exception not handled inside the loop ends decoding. Its message, and the
                // inner exception's stack trace when present, go to the default listener.
                TraceLogger.LogException(e);
                if (e != null)
                {
                    data.DataObjectListener listener = data.DataObject.GetDefaultListener();
                    if (listener != null)					
                    {
                        listener.traceUpdate(e.Message, 67);
                        if (e.InnerException != null)
                        {
                            listener.traceUpdate(e.InnerException.StackTrace, 67);
                        }
                    }
                }
            }
        }
		
		/// <summary> Function for enable time stamping.
		/// 
		/// </summary>
		public virtual void  enableTimestamping()
		{
			// Like disableTimestamping: sent without a waiting entry, and not sent at all offline.
			// requestLogData calls it before each logging request.
			if (!isOffline())
			{
				data.BitArray bits = new data.BitArray();
				int theSequenceNo = getNextSequenceNo();
				
				setMessageType(global::comm.SSI.COMMAND_ENABLE_TIME_STAMPING, bits);
				new data.basictypes.Cardinal(theSequenceNo).encode(bits);
                this.comm.sendData(bits);
			}
		}
		
		/// <summary> Function for ending current communication connection and data update thread.
		/// 
		/// </summary>
		public virtual void  end()
		{
			// Each shutdown step has its own try, so a failure in one step does not skip the
			// others. Monitoring of IDS is stopped first, while comm is still available.
			try
			{
				if (mode == MODE_ONLINE) {
					stopMonitoringData(IDS);
				}
			} catch (System.Exception t)
			{
				TraceLogger.LogException(t);
			}
			
			try
			{
				if (comm != null)
				{
					comm.end();
				}
				ipHost = System.String.Empty;
				comm = null;
			} catch (System.Exception t)
			{
				TraceLogger.LogException(t);
			}
			try
			{
				if (updateThread != null)
				{
					// The interrupt runs under the thread object's lock; the field is cleared
					// afterwards.
					lock (this.updateThread)
					{
						if (data.DataObject.GetDefaultListener() != null) {
							data.DataObject.GetDefaultListener().traceUpdate("update thread interupted - Session.end", 3);
						}
						updateThread.interrupt();
					}
					updateThread = null;
				}
			}
			catch (System.Exception t)
			{
				TraceLogger.LogException(t);
			}
			
			try
			{
				if (dataUpdateQueue != null)
				{
					lock (dataUpdateQueue)
					{
						try
						{
							// Waits up to 50 ms on the queue's monitor, which releases the queue's
							// lock for that time, before the queue is disposed.
							System.Threading.Monitor.Wait(dataUpdateQueue, 50);
						}
						catch (System.Threading.ThreadInterruptedException ie)
						{
							TraceLogger.LogException(ie);
						}
						dataUpdateQueue.dispose();
					}
					dataUpdateQueue = null;
				}
			}
			catch (System.Exception t)
			{
				TraceLogger.LogException(t);
			}
			try
			{
				// Both switch models are disposed and cleared; connected() creates new ones when
				// these fields are null.
				if (sw != null)
				{
					sw.dispose();
					sw = null;
				}
				if (captureSwitch != null)
				{
					captureSwitch.dispose();
					captureSwitch = null;
				}
			}
			catch (System.Exception t)
			{
				TraceLogger.LogException(t);
			}
			
			// The condition is true exactly in MODE_OFFLINE; end() does not change mode itself.
			if (mode != MODE_IDLE
				&& mode == MODE_OFFLINE)
			{
				// Clearing rpdlg ends replay handling in DoDecode.
				if (rpdlg != null)
				{
					rpdlg = null;
				}

				if (marker != null)
				{
					for (int i = 0; i < marker.size(); i++)
					{
						
					}
				}
			}
		}
		
		/// <summary> </summary>
		/// <param name="percentPart">
		/// </param>
		public virtual void  executeCommand(data.Identifier command, int percentPart)
		{
			if (!isOffline())
			{
				// Sends the identifier with a new, empty Command. sendCommand blocks, with no
				// timeout, until the reply block for its sequence number ends; nothing is sent
				// offline.
				sendCommand(global::comm.SSI.COMMAND_EXECUTE_COMMAND, command, new data.objects.Command(), percentPart);
			}
		}
		
		/// <summary>
		/// Same as the overload above, but encodes the fields of the given Command.
		/// </summary>
		public virtual void  executeCommand(data.Identifier command, data.objects.Command cmd, int percentPart)
		{
			if (!isOffline())
			{
				sendCommand(global::comm.SSI.COMMAND_EXECUTE_COMMAND, command, cmd, percentPart);
			}
		}
		
		/// <summary> Get the msg bytes amount that current Session has played.
		/// 
		/// </summary>
		/// <returns> The msg bytes amount that current Session has played.
		/// </returns>
		public virtual long getBytesReplayed()
		{
			return bytesReplayed;
		}
		
		/// <summary> Get the current Session's Communication Connection.
		/// 
		/// </summary>
		/// <returns> The current Session's Communication Connection.
		/// </returns>
		public virtual comm.Connection getConnection()
		{
			return comm;
		}
		
		/// <summary>
		/// Sum of the sizes recorded in fileList when each file was closed, not the sizes on disk
		/// now; 0 when no file has been closed.
		/// </summary>
		private long getDiskSpaceUsed()
		{
			if (fileList == null)
			{
				return 0;
			}
			else
			{
				long diskSpaceUsed = 0;
				for (int i = 0; i < fileList.size(); i++)
				{
					LogFileEntry file = (LogFileEntry) fileList.elementAt(i);
					diskSpaceUsed += file.getFileSize();
				}
				return diskSpaceUsed;
			}
		}
		
		/// <summary> Gets file name.
		/// 
		/// </summary>
		/// <returns> the file name.
		/// </returns>
		public virtual System.String getFilename()
		{
			return filename;
		}

		/// <summary>
		/// Reads and removes the message type. A leading 1 bit marks a 6-bit type, read from bits 0
		/// to 5; otherwise the type is 3 bits, bits 0 to 2. getIntValue's end index is inclusive,
		/// as the deleted bit counts show.
		/// </summary>
		private int getMessageType(data.BitArray bits)
		{
			int command = 0;
			if (bits.getBit(0) == true)
			{
				command = bits.getIntValue(0, 5);
				bits.deleteFirstBits(6);
				return command;
			}
			else
			{
				command = bits.getIntValue(0, 2);
				bits.deleteFirstBits(3);
				return command;
			}
		}
		
		/// <summary>
		/// Returns the counter, then increments it, wrapping as described at MAX_SEQUENCE_NUMBER.
		/// Capture requests do not use 0: when 0 is returned they take the next number.
		/// </summary>
		private int getNextSequenceNo()
		{
			if (sequenceNo > MAX_SEQUENCE_NUMBER)
			{
				sequenceNo = 0;
			}
			return sequenceNo++;
		}
		
		public virtual System.Object getRpdlg()
		{
			return rpdlg;
		}
		
		public virtual data.basictypes.AbsoluteTime getSnapshotTime()
		{
			return snapshotTime;
		}
		
		/// <summary> Get the current Switch model object.
		/// 
		/// </summary>
		/// <returns> The current Switch model object.
		/// </returns>
		public virtual data.objects.Switch getSw()
		{
			return sw;
		}
		
		private void  hideInfoDialog()
		{
		}
		
		private void  hideRefuseDialog()
		{
		}
		
		/// <summary>
		/// Restores the viewer when IconifyActionListener has iconified it.
		/// </summary>
		private void  hideSnapshotDialog()
		{
			if (iconified)
			{
				viewer.normalViewer();
				iconified = false;
			}
		}
		
		private void  hideWaitDialog()
		{
			waitDialogVisible = false;
		}
		
		/// <summary>
		/// Always false, so DoDecode's loop condition never ends the loop.
		/// </summary>
		private bool isInterrupted()
		{
			return false;
		}
		
		/// <summary> Judge whether current Session is working in mode of log file.
		/// 
		/// 
		/// </summary>
		public virtual bool isLogFile()
		{
			// True only for an offline session whose connection is an OfflineConnection reading a
			// log file.
			return mode == MODE_OFFLINE
				&& this.comm is comm.OfflineConnection
				&& ((comm.OfflineConnection) this.comm).isLogFile();
		}
		
		/// <summary> Judge whether current Session is working in mode of
		/// all the input come from local storage".
		/// 
		/// 
		/// </summary>
		/// <returns> true if current Session is working in mode of
		/// "all the input come from local storage", otherwise returns false.
		/// </returns>
		public virtual bool isOffline()
		{
			return mode == MODE_OFFLINE;
		}
		
		/// <summary> Judge whether current Session is working in mode of "connect to device".
		/// 
		/// </summary>
		/// <returns> true if current Session is working in mode of "connect to device",
		/// otherwise returns false.
		/// </returns>
		public virtual bool isOnline()
		{
			// Requires both a connection object and MODE_ONLINE; isOffline checks only the mode.
			return this.comm != null && mode == MODE_ONLINE;
		}
		
		public virtual void  logging(int percentPart, System.Object file, bool bSnapshotWithConfig, util.SnapShotHeader ssHeader)
		{
			// A java.io.File gives basicLogFilePath its absolute path and filename its short name.
			// A FileStream gives its Name to both. Any other Stream type leaves both unchanged.
			logFile = file;
			if (file is java.io.File)
			{
				basicLogFilePath = ((java.io.File) file).getAbsolutePath();
			}
			else if (file is System.IO.FileStream) {
				basicLogFilePath = ((System.IO.FileStream) file).Name;
			}

			if (file is java.io.File)
			{
				filename = ((java.io.File) file).getName();
			}
			else if (file is System.IO.FileStream) {
				filename = ((System.IO.FileStream) file).Name;
			}
			
			snapshotHeader = ssHeader;
			snapshotWithConfig = bSnapshotWithConfig;
			// With configuration the log starts with the configuration records; without it, with
			// the full data structure only. DoDecode picks its capture states from this value.
			iSnapshotCommand = (!bSnapshotWithConfig) ? global::comm.SSI.COMMAND_MONITOR_FULL_DATA_STRUCTURE : global::comm.SSI.COMMAND_RETRIEVE_CONFIG_AND_MONITOR_FULL_DATA_STRUCTURE;
			lastSnapshotError = null;
			// The request runs on loggingThread, so this method returns without waiting for it;
			// LoggingRunnable stores any failure in lastSnapshotError.
			loggingThread = new java.lang.Thread(new LoggingRunnable(this), "loggingThread");
			loggingThread.start();
			if (lastSnapshotError != null)
			{
				throw lastSnapshotError;
			}
		}
		
		/// <summary>
		/// Monitors the identifiers. requestData blocks up to MAX_WAIT_TIME for the reply, and
		/// sends nothing for a null or empty array; nothing is sent offline.
		/// </summary>
		public virtual void  monitorData(data.Identifier[] data, int percentPart)
		{
			if (!isOffline())
			{
				requestData(global::comm.SSI.COMMAND_MONITOR_DATA, data, percentPart, false);
			}
		}

		/// <summary>
		/// As above, and also asks DoDecode to switch generic trace events off for this reply
		/// block.
		/// </summary>
		public virtual void monitorData(data.Identifier[] data, int percentPart, bool stopGenTraces)
		{
			if (!isOffline())
			{
				requestData(global::comm.SSI.COMMAND_MONITOR_DATA, data, percentPart, stopGenTraces);
			}
		}
		/// <summary>
		/// Same request path with the monitor-until-delete command.
		/// </summary>
		public virtual void  monitorUntilDeleteData(data.Identifier[] data, int percentPart)
		{
			if (!isOffline())
			{
				requestData(global::comm.SSI.COMMAND_MONITOR_UNTIL_DELETE_DATA, data, percentPart, false);
			}
		}
		
		public virtual void  readyToReconnect(comm.ConnectionEvent e)
		{
			if (data.DataObject.GetDefaultListener(getSw()) != null) {
				data.DataObject.GetDefaultListener(getSw()).connectionUpdate("ready to reconnect", 3);
			}
			// Acted on only while online. The update thread is stopped here; reconnected() later
			// starts a new one on the new stream.
			if (mode != MODE_ONLINE)
			{
				TraceLogger.LogWarning("Event 'readyToReconnect' received in an invalid mode");
				return ;
			}
			hideSnapshotDialog();
			if (updateThread != null)
			{
				if (data.DataObject.GetDefaultListener() != null) {
					data.DataObject.GetDefaultListener().traceUpdate("update thread interupted - Ready to reconnect", 3);
				}
				updateThread.interrupt();
				updateThread = null;
			}
			showRefuseDialog(prop.MainProp.getString("Session.2"), prop.MainProp.getString("Session.100"));
		}
		
		public virtual void  reconnected(comm.ConnectionEvent e)
		{
			if (data.DataObject.GetDefaultListener(getSw()) != null) {
				data.DataObject.GetDefaultListener(getSw()).connectionUpdate("reconnected", 2);
			}
			
			lastConnectError = null;
			// The trace buffer, abandoned-call list and alarm history are taken from the current
			// sw and set on it again below, so they are carried across the reconnect.
			data.TraceBuffer tp = sw.getTraceEvents();
			data.objects.AbandonedCallList abCallList = sw.getAbandonedCalls();
			data.objects.AlarmHistoryList ahl = sw.getAlarmHistoryList();
			
			if (sw == null)
			{
				sw = new data.objects.Switch(connectionAddress);
			}
			if (captureSwitch == null)
			{
				captureSwitch = new data.objects.Switch(connectionAddress);
			}
			// The trace buffer is paused for the reconnect; ReconnectInitRunnable resumes it after
			// the initial data has been read again.
			sw.setTraceEvents(tp);
			if (tp.isStarted())
			{
				tp.pause();
			}
			sw.setAbandonedCalls(abCallList);
			sw.setAlarmHistoryList(ahl);
			// As in connected(), the update thread starts before the init thread, because the init
			// requests wait for replies that it decodes.
			startUpdateThread(true);
			readInitDataThread = new java.lang.Thread(new ReconnectInitRunnable(this), "readInitDataThread");
			readInitDataThread.start();
		}
		
		public virtual void  refused(comm.ConnectionEvent e)
		{
			if (data.DataObject.GetDefaultListener(getSw()) != null) {
				data.DataObject.GetDefaultListener(getSw()).connectionUpdate("refused", 6);
			}
			lastConnectError = e.getSSACommException();
            bool autoReconnect = false;
            // Only an OnlineConnection can auto-reconnect. The flag selects the dialog text; both
            // dialog calls only clear the wait flag.
            if (this.comm is comm.OnlineConnection)
                autoReconnect = ((comm.OnlineConnection)this.comm).isAutoReconnect();
            if (autoReconnect) {
				showRefuseDialog(prop.MainProp.getString("Session.3"), prop.MainProp.getString("Session.28") + "\n" + prop.MainProp.getString("Session.106"), prop.MainProp.getString("Session.107"));
			}
			else
			{
				showRefuseDialog(prop.MainProp.getString("Session.3"), prop.MainProp.getString("Session.28") + "\n" + prop.MainProp.getString("Session.30"));
			}
			if (data.DataObject.GetDefaultListener(getSw()) != null)
			{
                System.String ip = System.String.Empty;
                if ((getSw() != null) && (getSw().getSwitchAddress() != null))
                {
                    ip = getSw().getSwitchAddress().ToString();
                }
                else if ((this.comm != null) && (!System.String.IsNullOrEmpty(this.ipHost)))
                {
                    ip = this.ipHost;
                }
                data.DataObject.GetDefaultListener(getSw()).errorUpdate(ip, "connection refused", 4);
			}
		}
		
		/// <summary> Remove stuffing bits.
		/// 
		/// </summary>
		/// <param name="bits">remove all bits up to, and including, the next stuffing bit
		/// </param>
		void removeStuffingBits(data.BitArray bits)
		{
			// Aligns the buffer to the next byte boundary. The read count modulo 8 is the number
			// of bits used in the current byte, and the rest of that byte must read as the value
			// 1. Example: with 3 bits used, bits 0 to 4 (five bits) must be 00001, and those five
			// bits are deleted. Any other value throws PROTOCOL_ERROR.
			int stuffingCount = bits.resetReadCount() % 8;
			if (stuffingCount > 0)
			{
				if (!(bits.getIntValue(0, 8 - 1 - stuffingCount) == 1))
				{
					// stuffing bits not valid
					TraceLogger.LogWarning("stuffing bits pattern invalid!");
					// Track
					if (tsSSIBytesEnabled)
					{
						System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
						logMsg.Append("removeStuffingBits, SSACommException.PROTOCOL_ERROR (stuffing != 1)");
						System.Diagnostics.Trace.WriteLine(logMsg.ToString());
						tsSSIBytes.TraceInformation(logMsg.ToString());
					}
					throw (new comm.SSACommException(global::comm.SSACommException.PROTOCOL_ERROR));
				}
				else
				{
					bits.deleteFirstBits(8 - stuffingCount);
					bits.resetReadCount();
				}
			}
			// Second half of the logging hand-over begun at END_OF_DATA_BLOCK: the record file
			// starts a new update-messages record and the log enters LOGGING_UPDATE_RECEIVING.
			if (capture_mode == LOGGING_SNAPSHOT_TERMINATING)
			{
				{
					recordFile.openNewRecord(util.ConfigFile.RECORD_TYPE_UPDATEMESSAGES);
					bits.setCountRecordBytes(true);
					capture_mode = LOGGING_UPDATE_RECEIVING;
				}
			}
			// A message aligned without error resets the decode error count.
			decodeErrorCount = 0;
		}
		
		/// <summary> Start a replay thread that is initialized and ready to go.
		/// 
		/// We cannot replay the messages and capture them at the same time.
		/// 
		/// </summary>
		/// <returns> <CODE>True</CODE>, if we can replay it now.
		/// </returns>
		public virtual bool replay(System.Object msp)
		{
			// Only marks replay as active with a placeholder object. msp is not used, and true is
			// always returned.
			rpdlg = new System.Object();
			return true;
		}
		
		/// <summary> </summary>
		public virtual int replayState()
		{
			return rpdlgState;
		}
		
		public virtual void  replayTerminated(Vector marker)
		{
			// Ends replay handling in DoDecode and keeps the markers passed back.
			rpdlg = null;
			this.marker = marker;
		}
		
		private void  requestData(int command, data.Identifier[] data, int percentPart, bool stopGenTraces)
		{
			// A null or empty identifier list sends nothing and returns at once.
			if (data == null || data.Length == 0)
			{
				return ;
			}
			data.BitArray bits = new data.BitArray();
			int theSequenceNo = getNextSequenceNo();
			
			// Message layout: type, sequence number, identifier count, then each identifier.
			setMessageType(command, bits);
			data.basictypes.Cardinal card = new data.basictypes.Cardinal(theSequenceNo);
			card.encode(bits);
			card.setValue(data.Length);
			card.encode(bits);
			for (int i = 0; i < data.Length; i++)
			{
				data[i].encode(bits);
			}

			if (tsSSIBytesEnabled)
			{
				// Track
				System.Text.StringBuilder logMsg = new System.Text.StringBuilder();
				logMsg.Append("requestData - command is ");
				logMsg.Append(command);
				logMsg.Append(", seqNo is ");
				logMsg.Append(theSequenceNo);
				logMsg.Append(", data has ");
				logMsg.Append(data.Length);
				logMsg.Append(" elements. ");
				for (int i = 0; i < data.Length; i++)
				{
					logMsg.Append("ELE[");
					logMsg.Append(i);
					logMsg.Append("]=");
					logMsg.Append(data[i]);
					logMsg.Append(" ");
				}
				logMsg.Append(". BitArray[");
				logMsg.Append(bits.length());
				logMsg.Append(" bits] to send is ");
				logMsg.Append(bits);
				tsSSIBytes.TraceInformation(logMsg.ToString());
				System.Diagnostics.Trace.WriteLine(logMsg.ToString());
			}

			// The entry is put in the map before sending, so a fast reply finds it. The send
			// happens while this thread holds the entry's lock, and DoDecode can only pulse after
			// Monitor.Wait releases that lock, so the wake-up cannot be lost.
			Session.SequenceMapEntry sme = new Session.SequenceMapEntry(this, stopGenTraces);
			
			lock (sequenceMap)
			{
				sequenceMap[theSequenceNo] = sme;
			}
			lock (sme)
			{
				try
				{
					if (comm != null)
					{
                        this.comm.sendData(bits);
					}
					// Elapsed wall-clock time decides the timeout: a wait that returns after
					// 15,000 ms or more is treated as CONNECT_TIMEOUT whether or not it was
					// pulsed.
					long start = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond;
					System.Threading.Monitor.Wait(sme, TimeSpan.FromMilliseconds(MAX_WAIT_TIME));
					long end = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond;
					long retTime = end - start;
					if (! (retTime < MAX_WAIT_TIME))
					{
						// timed out
						throw new comm.SSACommException(global::comm.SSACommException.CONNECT_TIMEOUT);
					}
					// An exception stored by DoDecode's error path is rethrown to the caller.
					if (sme.getSSACommException() != null)
					{	// Only snapshot error
						throw sme.getSSACommException();
					}
				}
				catch (System.Threading.ThreadInterruptedException it)
				{
					TraceLogger.LogException(it);
					try
					{
						sequenceMap.Remove(sme);
					}
					catch (System.Exception t)
					{
						TraceLogger.LogException(t);
					}
					throw new comm.SSACommException(global::comm.SSACommException.USER_ABORT);
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					try
					{
						sequenceMap.Remove(sme);
					}
					catch (System.Exception t)
					{
						TraceLogger.LogException(t);
					}
					throw;
				}
			}
		}
		
		/// <summary>
		/// Requests a full data snapshot without file capture. capture_mode is not changed, so
		/// DoDecode decodes the reply like any other. Waits with no timeout.
		/// </summary>
		public virtual void  RequestInitialAll()
		{
			data.BitArray bits = new data.BitArray();
			int theSequenceNo = getNextSequenceNo();
			if (theSequenceNo == 0)
			{
				theSequenceNo = getNextSequenceNo();
			}
			
			captureSequenceNo = theSequenceNo;
			setMessageType(global::comm.SSI.COMMAND_RETRIEVE_FULL_DATA_SNAPSHOT, bits);
			new data.basictypes.Cardinal(theSequenceNo).encode(bits);
			Session.SequenceMapEntry sme = new Session.SequenceMapEntry(this, false);
			
			lock (sequenceMap)
			{
				sequenceMap[theSequenceNo] = sme;
			}
			lock (sme)
			{
				try
				{
                    this.comm.sendData(bits);
					System.Threading.Monitor.Wait(sme);
					if (sme.getSSACommException() != null)
					{	// Only snapshot error
						throw sme.getSSACommException();
					}
				}
				catch (System.Threading.ThreadInterruptedException it)
				{
					TraceLogger.LogException(it);
					throw new comm.SSACommException(global::comm.SSACommException.TIMEOUT);
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					throw;
				}
			}
		}

		/// <summary>
		/// Called on connect and on reconnect. It monitors IDS, then reads the trunk numbers for
		/// the port groups present in sw at that point. Either request throws on failure, and the
		/// calling runnable then handles the error.
		/// </summary>
		public virtual void requestInitialData()
		{
			monitorData(IDS, 40);
			retrieveTrunkNumbers(60);
		}
		
		/// <summary>
		/// Starts a log: time stamping is switched on first, then the monitor request is sent with
		/// its number kept in captureSequenceNo.
		/// </summary>
		private void requestLogData(int command)
		{
			enableTimestamping();
			data.BitArray bits = new data.BitArray();
			int theSequenceNo = getNextSequenceNo();
			
			if (theSequenceNo == 0)
			{
				theSequenceNo = getNextSequenceNo();
			}
			
			captureSequenceNo = theSequenceNo;
			setMessageType(command, bits);
			new data.basictypes.Cardinal(theSequenceNo).encode(bits);
			Session.SequenceMapEntry sme = new Session.SequenceMapEntry(this, false);
			
			lock (sequenceMap)
			{
				sequenceMap[theSequenceNo] = sme;
			}

			lock (sme)
			{
				try
				{
					// LOGGING_STARTED is set before sending, so DoDecode already sees it when the
					// start block arrives. It is not reset afterwards: once the logging snapshot
					// ends, the log continues in LOGGING_UPDATE_RECEIVING until decoding stops.
					capture_mode = LOGGING_STARTED;
                    this.comm.sendData(bits);
					System.Threading.Monitor.Wait(sme);
					if (sme.getSSACommException() != null)
					{
						// Only snapshot error
						throw sme.getSSACommException();
					}
				}
				catch (System.Threading.ThreadInterruptedException it)
				{
					TraceLogger.LogException(it);
					throw new comm.SSACommException(global::comm.SSACommException.TIMEOUT);
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Monitors the full data structure without capture; waits with no timeout.
		/// </summary>
		public virtual void  RequestMonitorAll()
		{
			data.BitArray bits = new data.BitArray();
			int theSequenceNo = getNextSequenceNo();
			if (theSequenceNo == 0)
			{
				theSequenceNo = getNextSequenceNo();
			}
			
			captureSequenceNo = theSequenceNo;
			setMessageType(global::comm.SSI.COMMAND_MONITOR_FULL_DATA_STRUCTURE, bits);
			new data.basictypes.Cardinal(theSequenceNo).encode(bits);
			Session.SequenceMapEntry sme = new Session.SequenceMapEntry(this, false);
			
			lock (sequenceMap)
			{
				sequenceMap[theSequenceNo] = sme;
			}
			lock (sme)
			{
				try
				{
                    this.comm.sendData(bits);
					System.Threading.Monitor.Wait(sme);
					if (sme.getSSACommException() != null)
					{	// Only snapshot error
						throw sme.getSSACommException();
					}
				}
				catch (System.Threading.ThreadInterruptedException it)
				{
					TraceLogger.LogException(it);
					throw new comm.SSACommException(global::comm.SSACommException.TIMEOUT);
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					throw;
				}
			}
		}
		private void requestSnapshot(int command)
		{
			data.BitArray bits = new data.BitArray();
			int theSequenceNo = getNextSequenceNo();
			if (theSequenceNo == 0)
			{
				theSequenceNo = getNextSequenceNo();
			}
			
			captureSequenceNo = theSequenceNo;
			setMessageType(command, bits);
			new data.basictypes.Cardinal(theSequenceNo).encode(bits);
            Session.SequenceMapEntry sme = new Session.SequenceMapEntry(this, false);
			
			lock (sequenceMap)
			{
				sequenceMap[theSequenceNo] = sme;
			}
			lock (sme)
			{
				try
				{
					// SNAPSHOT_STARTED is set before sending. The finally block resets the state
					// to CAPTURE_INACTIVE once the requester is woken or fails.
					capture_mode = SNAPSHOT_STARTED;
                    this.comm.sendData(bits);
					System.Threading.Monitor.Wait(sme);
					if (sme.getSSACommException() != null)
					{
						// Only snapshot error
						throw sme.getSSACommException();
					}
				}
				catch (System.Threading.ThreadInterruptedException it)
				{
					TraceLogger.LogException(it);
					throw new comm.SSACommException(global::comm.SSACommException.TIMEOUT);
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					throw;
				}
				finally
				{
					capture_mode = CAPTURE_INACTIVE;
				}
			}
		}
		
		/// <summary>
		/// Acts only when exactly one request is waiting. That request is woken with no exception,
		/// so it returns as if answered, and the map is cleared. Always returns -1.
		/// </summary>
		public virtual int resetRetriever()
		{
			if (sequenceMap != null)
			{
				if (sequenceMap.Count == 1)
				{
					lock (sequenceMap)
					{
						foreach (System.Object entry in sequenceMap.Values)
						{
							lock (entry)
							{
								Monitor.PulseAll(entry);
							}
						}
						sequenceMap.Clear();
					}
				}
			}
			return -1;
		}
		
		public virtual void  resumed(comm.ConnectionEvent e)
		{
			if (data.DataObject.GetDefaultListener(getSw()) != null) {
				data.DataObject.GetDefaultListener(getSw()).connectionUpdate("resumed", 5);
			}	
			// hideRefuseDialog does nothing, so the event is only reported.
			hideRefuseDialog();
		}
		
		public virtual void  retrieveData(data.Identifier[] data, int percentPart)
		{
			if (!isOffline())
			{
				// Retrieves current values once; the blocking and empty-list rules are as in
				// monitorData.
				requestData(global::comm.SSI.COMMAND_RETRIEVE_DATA, data, percentPart, false);
			}
		}

		public virtual void retrieveData(data.Identifier[] data, int percentPart, bool stopGenTraces)
		{
			if (!isOffline())
			{
				requestData(global::comm.SSI.COMMAND_RETRIEVE_DATA, data, percentPart, stopGenTraces);
			}
		}
		public virtual void retrieveFullDataSnapshot(int percentPart, System.Object file, bool bSnapshotWithConfig, util.SnapShotHeader ssHeader)
		{
			// Blocks the caller until the snapshot thread finishes. The request runs on
			// getSnapshotThread, and this method polls the static snapRequestDone every 500 ms,
			// then rethrows any error the thread stored.
			snapRequestDone = false;
			snapshotFile = file;
			if (file is java.io.File)
			{
				filename = ((java.io.File) file).getName();
			}
			else if (file is System.IO.FileStream)
			{
				filename = ((System.IO.FileStream) file).Name;
			}
			snapshotHeader = ssHeader;
			// The command chosen here decides DoDecode's path at START_OF_REQUESTED_DATA: either
			// the header is written at once, or configuration records come first.
			iSnapshotCommand = (!bSnapshotWithConfig) ? global::comm.SSI.COMMAND_RETRIEVE_FULL_DATA_SNAPSHOT : global::comm.SSI.COMMAND_RETRIEVE_CONFIG_AND_FULL_DATA_SNAPSHOT;
			lastSnapshotError = null;
			getSnapshotThread = new java.lang.Thread(new SnapshotRunnable(this), "getSnapshotThread");
			getSnapshotThread.start();

			while (! snapRequestDone)
			{
				try
				{
					java.lang.Thread.sleep(500);
				}
				catch (System.Exception)
				{
				}
			}
            getSnapshotThread = null;
			if (lastSnapshotError != null)
			{
				throw lastSnapshotError;
			}
		}
		
		public virtual void  retrieveTrunkNumbers(int percentPart)
		{
			int size;
			Vector vect = new Vector();
			// Builds one identifier per analog, digital or VoIP trunk group in sw; other groups
			// are skipped. If there are none, retrieveData receives an empty array and nothing is
			// sent.
			if (sw != null && sw.getPortGroups() != null)
			{
				java.util.Collection pgCollection = sw.getPortGroups().values();
				if (pgCollection != null)
				{
					java.util.Iterator pgEnum = pgCollection.iterator();
					while (pgEnum.hasNext())
					{
						data.objects.PortGroup pg = (data.objects.PortGroup)pgEnum.next();
						if (pg != null)
						{
							if (pg.isAnalogTrunkGroup() == true)
							{
                                int[] int_array = { 0, pg.getIndex(), 6, 14, - 1, 0, 0 };
								vect.addElement(new data.Identifier(int_array));
							}
							else if(pg.isDigitalTrunkGroup() == true)
							{
                                int[] int_array = { 0, pg.getIndex(), 7, - 1, 0, 0 };
								vect.addElement(new data.Identifier(int_array));
							}
							else if (pg.isVoipTrunkGroup() == true)
							{
                                int[] int_array = { 0, pg.getIndex(), 6, 0 };
								vect.addElement(new data.Identifier(int_array));
							}
						}
					}
				}
			}

			size = vect.size();
            retrieveData((data.Identifier[])vect.toArray(new data.Identifier[size]), 80);
		}

		/// <summary>
		/// Copies the 6- or 3-bit type, chosen by the same leading bit as getMessageType, without
		/// removing it, for tracing unknown commands.
		/// </summary>
		private data.BitArray saveMessageType(data.BitArray bits)
		{
			data.BitArray save_command_bits;
			int save_bits_length;

			if (bits.getBit(0))
			{
				save_bits_length = 6;
			}
			else
			{
				save_bits_length = 3;
			}
			bits.getBit(save_bits_length); 
			save_command_bits = new data.BitArray();
			save_command_bits.addBitsToEnd(bits, save_bits_length);
			return save_command_bits;
		}
		
		/// <summary>
		/// Same protocol as requestData, but sent through sendCommandData and with no timeout: the
		/// caller waits until the reply block for this number ends or fails.
		/// </summary>
		private void  sendCommand(int command, data.Identifier data, data.objects.Command cmd, int percentPart)
		{
			data.BitArray bits = new data.BitArray();
			int theSequenceNo = getNextSequenceNo();
			
			setMessageType(command, bits);
			new data.basictypes.Cardinal(theSequenceNo).encode(bits);
			data.encode(bits);
			// Layout: type, sequence number, identifier, then the command's fields.
			cmd.encodeFields(bits);
			
			Session.SequenceMapEntry sme = new Session.SequenceMapEntry(this, false);
			
			lock (sequenceMap)
			{
                sequenceMap[theSequenceNo] = sme;
			}

            lock (sme)
			{
				try
				{
                    this.comm.sendCommandData(bits);
					System.Threading.Monitor.Wait(sme);
					if (sme.getSSACommException() != null)
					{	// Only snapshot error
						throw sme.getSSACommException();
					}
				}
				catch (System.Threading.ThreadInterruptedException it)
				{
					TraceLogger.LogException(it);
					try
					{
						sequenceMap.Remove(sme);
					}
					catch (System.Exception t)
					{
						TraceLogger.LogException(t);
					}
					throw new comm.SSACommException(global::comm.SSACommException.USER_ABORT);
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					try
					{
						sequenceMap.Remove(sme);
					}
					catch (System.Exception t)
					{
						TraceLogger.LogException(t);
					}
					throw;
				}
			}
		}
		
		/// <summary>
		/// The type's width comes from its sign: negative types are written in 3 bits, all others
		/// in 6.
		/// </summary>
		private void  setMessageType(int command, data.BitArray bits)
		{
			if (command < 0)
			{	// length 3
				bits.addIntValueToEnd(command, 3);
			}
			else
			{	// length 6
				bits.addIntValueToEnd(command, 6);
			}
		}
		
		public virtual void  setRpdlg(System.Object rpdlg)
		{
			this.rpdlg = rpdlg;
		}
		
		/// <summary>
		/// Moves the replay limit and wakes DoDecode. The first call copies the switch up time. The
		/// values 0 and 1 are codes, not durations: 0 pins runTo at the current switch time and
		/// zeroes bytesReplayed, and 1 only pins it. Any other value advances runTo; for example,
		/// runTo 5000 ms and setRunTo(2000) give 7000.
		/// </summary>
		public virtual void  setRunTo(long milliSecs)
		{
			if (runTo == null)
			{
				runTo = (data.basictypes.SwitchTime) shallowCopy(sw.getSwitchUpTime());
				// bytesReplayedOffset is reset only when runTo is first created.
				bytesReplayedOffset = 0;
			}
			lock (runTo)
			{
				if (milliSecs == 0)
				{
					runTo.setTime(sw.getSwitchUpTime().getTime());
					bytesReplayed = 0;
				}
				else if (milliSecs == 1)
				{
					runTo.setTime(sw.getSwitchUpTime().getTime());
				}
				else
				{
					runTo.add(milliSecs);
				}
				System.Threading.Monitor.PulseAll(runTo);
			}
		}
		
		/// <summary> Set the current Switch model object.
		/// 
		/// </summary>
		/// <param name="sw">the current Switch model object</param>
		public virtual void  setSw(data.objects.Switch sw)
		{
			this.sw = sw;
		}
		
		private void  showInfoDialog(System.String title, System.String message)
		{
		}
		
		private void  showRefuseDialog(System.String title, System.String message)
		{
			showRefuseDialog(title, message, null);
		}
		
		/// <summary>
		/// Only ends any wait loop in showWaitDialog.
		/// </summary>
		private void  showRefuseDialog(System.String title, System.String message, System.String buttonText)
		{
			hideWaitDialog();
		}
		
		/// <summary>
		/// Returns false offline and true otherwise.
		/// </summary>
		private bool showSnapshotDialog(System.String title, System.String message)
		{
			if (mode == MODE_OFFLINE)
			{
				return false;
			}
			System.String[] buttonNames = new System.String[]{ prop.MainProp.getString("Session.34") };
			System.String extra = prop.MainProp.getString("Session.111");
			if (SSAViewer.getSnapshotWithConfig())
			{
				extra = prop.MainProp.getString("Session.112");
			}
            if (System.String.Equals(viewer.getLastUsedFileType(), "slo", System.StringComparison.OrdinalIgnoreCase))
			{
				extra = extra + "; ";				
				if (viewer.getEnableStartNewLogFile())
				{
					if (viewer.getModeStartNewLogFile())
					{
						extra = extra + prop.MainProp.getString("Session.113");
					}
					else
					{
						extra = extra + prop.MainProp.getString("Session.114");
						// The per-file size is shown as KB / 1024 with integer division, so 5120
						// KB shows as 5.
						extra = extra + " " + (viewer.getNumberKBytesPerLogFile()/1024);
						extra = extra + " " + prop.MainProp.getString("Session.115");
					}
				}
				else
				{
					extra = extra + prop.MainProp.getString("Session.116");
				}
			}

            int row = 2;
            if (viewer.isApplication())
            {
                java.awt.GridBagConstraints constraints = new java.awt.GridBagConstraints();
                constraints.gridx = 0;
                constraints.gridy = row;
                constraints.fill = java.awt.GridBagConstraints.NONE;
                constraints.gridwidth = 2;
            }
			return true;
		}
		
		/// <summary>
		/// Blocks startOnline until hideWaitDialog clears the flag, checking every 100 ms; an
		/// interrupt also ends the wait. Offline it returns at once. Always returns false.
		/// </summary>
		private bool showWaitDialog(System.String title, System.String message)
		{
			waitDialogVisible = true;
			if (mode != MODE_OFFLINE)
			{
				while (waitDialogVisible)
				{
					// A fresh entry serves only as a private monitor for the timed wait; it is
					// never put in sequenceMap.
					Session.SequenceMapEntry fake = new Session.SequenceMapEntry(this, false);
					lock (fake)
					{
						try
						{
							System.Threading.Monitor.Wait(fake, TimeSpan.FromMilliseconds(100));
						}
						catch (System.Threading.ThreadInterruptedException ie)
						{
							TraceLogger.LogException(ie);
							waitDialogVisible = false;
						}
					}
				}
			}
			return false;
		}
		
		/// <summary> Start to logging from some offline source.</summary>
		/// <param name="file">the offline source.
		/// </param>
		public virtual bool startOffline(System.Object file)
		{
			// Requires MODE_IDLE. Opens the file as an OfflineConnection and blocks until DoDecode
			// has ended the first block with the file's sequence number.
			if (mode != MODE_IDLE)
			{
				TraceLogger.LogWarning("Current mode is not IDLE.");
				throw new comm.SSACommException(global::comm.SSACommException.IMPLEMENTATION_ERROR);
			}
			
			mode = MODE_OFFLINE;

			if (file is java.io.File)
			{
				filename = ((java.io.File)file).getAbsolutePath();
			}
			else if (file is System.IO.FileStream) {
				filename = ((System.IO.FileStream)file).Name;
			}

			sw = new data.objects.Switch((data.basictypes.IPAddress)null, true);
			captureSwitch = new data.objects.Switch((data.basictypes.IPAddress)null, true);
			ipHost = System.String.Empty;
			this.comm = new comm.OfflineConnection(file);
			// No connection listener is added, so offline sessions receive no connection events.
			this.comm.start();
			
			// Number of the file's first block, or 1 when the connection reports -1.
			int theSequenceNo = ((comm.OfflineConnection) comm).getSequenceNumber();
			if (theSequenceNo == - 1)
			{
				theSequenceNo = 1;
			}
			
			Session.SequenceMapEntry sme = new Session.SequenceMapEntry(this, false);
			lock (sequenceMap)
			{
				sequenceMap[theSequenceNo] = sme;
			}
			// The update thread is started while the entry's lock is held, so the pulse at the
			// block's end can only come after Monitor.Wait has released the lock. The wait has no
			// timeout.
			lock (sme)
			{
				bool connecting = false;
				
				startUpdateThread(true);
				if (!connecting)
				{
					try
					{
						System.Threading.Monitor.Wait(sme);
					}
					catch (System.Threading.ThreadInterruptedException it)
					{
						TraceLogger.LogException(it);
						TraceLogger.LogWarning((it).ToString());
					}
				}
			}
			if (showWaitDialog(prop.MainProp.getString("Session.5"), prop.MainProp.getString("Session.6")))
			{
				comm.cancel();
				if (updateThread != null)
				{
					if (data.DataObject.GetDefaultListener() != null) {
						data.DataObject.GetDefaultListener().traceUpdate("update thread interupted - Start Offline", 3);
					}
					updateThread.interrupt();
				}
				if (readInitDataThread != null)
				{
					readInitDataThread.interrupt();
				}
				mode = MODE_IDLE;
			}
			else if (lastConnectError != null)
			{
				throw lastConnectError;
			}
			// True while the session is still offline.
			return (mode == MODE_OFFLINE);
		}

		public virtual bool startOnline(System.String dest, int basePort, System.String userId, System.String pass, bool forceLogin, bool autoReconnect, System.String nic)
		{
			if (mode != MODE_IDLE)
			{
				TraceLogger.LogWarning("Current mode is not IDLE.");
				throw new comm.SSACommException(global::comm.SSACommException.IMPLEMENTATION_ERROR);
			}
			// The mode is set before connecting so that connectionFailed, which records the error
			// only while online, sees MODE_ONLINE.
			mode = MODE_ONLINE;
			try
			{
				// If the address cannot be parsed, the exception is logged and connectionAddress
				// keeps its previous value.
				connectionAddress = new data.basictypes.IPAddress(dest);
			}
			catch (System.Exception ex)
			{
				TraceLogger.LogException(ex);
			}
			sw = new data.objects.Switch(connectionAddress);
			captureSwitch = new data.objects.Switch(connectionAddress);
			ipHost = dest;
			this.comm = new comm.OnlineConnection(dest, basePort, userId, pass, forceLogin, autoReconnect, nic);
			// The listener is added before start(), so no connection event is missed.
			this.comm.addConnectionListener(this);
			this.comm.start();
			// Waits until hideWaitDialog runs: from InitDataRunnable once the initial data has
			// been read or the session ended, or on connection failure, loss or refusal.
			if (showWaitDialog(prop.MainProp.getString("Session.11"), prop.MainProp.getString("Session.12")))
			{
				comm.cancel();
				if (updateThread != null)
				{
					if (data.DataObject.GetDefaultListener() != null) {
						data.DataObject.GetDefaultListener().traceUpdate("update thread interupted - Start Online", 3);
					}
					updateThread.interrupt();
				}
				if (readInitDataThread != null)
				{
					readInitDataThread.interrupt();
				}
				mode = MODE_IDLE;
			}
			else if (lastConnectError != null)
			{
				throw lastConnectError;
			}
			// True while the session is still online.
			return (mode == MODE_ONLINE);
		}

		private void  startUpdateThread()
		{
			startUpdateThread(true);
		}
		
		/// <summary>
		/// With use_thread, DoDecode runs on a new update thread. Otherwise the connection's buffer
		/// is decoded in the calling thread without waiting for data. Every call in this class
		/// passes true.
		/// </summary>
		private void  startUpdateThread(bool use_thread)
		{
			if (use_thread)
			{
				// UpdateRunnable reads the updateThread field of this session when it calls
				// DoDecode.
				updateThread = new java.lang.Thread(new UpdateRunnable(this), "UpdateThread");
				updateThread.start();
			}
			else
			{
				data.BitArray tmpBits = this.comm.receiveData();
                tmpBits.setDontWait(true);
                DoDecode(tmpBits, null);
                if (capture_mode == LOGGING_UPDATE_RECEIVING)
                {
                    tmpBits.deleteOutputFile();
                }
            }
            // If a log is still receiving updates when this point is reached, the shared
            // recordFile is closed.
            if (capture_mode == LOGGING_UPDATE_RECEIVING)
            {
                try
                {
                    recordFile.close();
                }
                catch (System.IO.IOException e)
                {
                    TraceLogger.LogException(e);
                }
            }
		}
		
		/// <summary>
		/// Sent without a waiting entry; nothing is sent when comm is null.
		/// </summary>
		public virtual void  stopMonitorFullDataStructure()
		{
			data.BitArray bits = new data.BitArray();
			int theSequenceNo = getNextSequenceNo();
			
			setMessageType(global::comm.SSI.COMMAND_STOP_MONITOR_FULL_DATA_STRUCTURE, bits);
			new data.basictypes.Cardinal(theSequenceNo).encode(bits);
			
			if (comm != null)
			{
                this.comm.sendData(bits);
			}
		}
		
		public virtual void  stopMonitoringData(data.Identifier[] data)
		{
			// Offline, or with no identifiers, nothing is sent. The layout matches requestData,
			// but no entry waits for a reply.
			if (isOffline() || (data.Length == 0))
			{
				return ;
			}
			data.BitArray bits = new data.BitArray();
			int theSequenceNo = getNextSequenceNo();
			
			setMessageType(global::comm.SSI.COMMAND_STOP_MONITORING_DATA, bits);
			data.basictypes.Cardinal card = new data.basictypes.Cardinal(theSequenceNo);
			card.encode(bits);
			card.setValue(data.Length);
			card.encode(bits);
			for (int i = 0; i < data.Length; i++)
			{
				data[i].encode(bits);
			}
			if (comm != null)
			{				
                this.comm.sendData(bits);
			}
		}
		
		public virtual void  stopReplay()
		{
			// Pins runTo at the current switch time, so DoDecode stops at its next check.
			setRunTo(1);
		}
		
		/// <summary>
		/// True only for a non-null thread that is not interrupted.
		/// </summary>
		public virtual bool threadcheck(java.lang.Thread passed_thread)
		{
			if (passed_thread != null)
			{
				if (passed_thread.isInterrupted())
				{
					return false;
				}
				else
					return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Calls the protected Object.MemberwiseClone through reflection. The copy has its own
		/// top-level fields, so runTo and snapshotTime can be changed with setTime or add without
		/// changing the switch's own time objects. Reference fields inside the copy are shared.
		/// </summary>
		private static System.Object shallowCopy(System.Object source)
		{
			return typeof(System.Object).GetMethod("MemberwiseClone", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(source, null);
		}
		
		/// <summary>
		/// Name and size of a closed log file as recorded when DoDecode closed it; fileList keeps
		/// these records for disk-space trimming.
		/// </summary>
		private class LogFileEntry
		{
			private void  InitBlock(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public Session Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.String fileName;
			private long fileSize;
			
			private Session enclosingInstance;
			
			public LogFileEntry(Session enclosingInstance)
			{
				InitBlock(enclosingInstance);
				fileName = "";
				fileSize = 0;
                fileName = "";
				fileSize = 0;					
            }
			
			public LogFileEntry(Session enclosingInstance, System.String fileName, long fileSize)
			{
				InitBlock(enclosingInstance);
				this.fileName = "";
				this.fileSize = 0;
				this.fileName = fileName;
				this.fileSize = fileSize;
			}
			
			public virtual System.String getFilename()
			{
				return fileName;
			}
			public virtual long getFileSize()
			{
				return fileSize;
			}
			public virtual void  setFilename(System.String filename)
			{
				this.fileName = filename;
			}
			public virtual void  setFileSize(long fileSize)
			{
				this.fileSize = fileSize;
			}
		}
		
		/// <summary>
		/// Monitor and result slot for one waiting request. The requester waits on it; DoDecode
		/// pulses it and, on error, stores the exception first. stopGenTraces asks DoDecode to
		/// switch generic trace events off during the reply block.
		/// </summary>
		private class SequenceMapEntry
		{
			private void  InitBlock(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public Session Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private comm.SSACommException e;
            private System.DateTime mapEventRequestTime;
            private bool stopGenTraces;
			
			private Session enclosingInstance;
			
			public SequenceMapEntry(Session enclosingInstance, bool stopCallAndExtTraces)
			{
				InitBlock(enclosingInstance);
				e = null;
				mapEventRequestTime = DateTime.MinValue;
				mapEventRequestTime = DateTime.Now;
				stopGenTraces = stopCallAndExtTraces;
			}
			
			public virtual comm.SSACommException getSSACommException()
			{
				return e;
			}

			public virtual bool isStopGenTraces()
			{
				return stopGenTraces;
			}
			public virtual void  setSSACommException(comm.SSACommException e)
			{
				this.e = e;
			}
		}

        #region Nested runnables and listeners

		/// <summary>
		/// Runs the snapshot request for retrieveFullDataSnapshot. The error is stored before
		/// snapRequestDone is set, so the polling caller sees it once the flag is true.
		/// </summary>
		public class SnapshotRunnable : java.lang.Runnable
		{
			public SnapshotRunnable(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  run()
			{
				try
				{
					Session.snapRequestDone = false;
					enclosingInstance.requestSnapshot(enclosingInstance.iSnapshotCommand);
					Session.snapRequestDone = true;
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					enclosingInstance.lastSnapshotError = e;
					Session.snapRequestDone = true;
				}
				enclosingInstance.hideSnapshotDialog();
			}
			private Session enclosingInstance;
		}

		public class SnapshotWindowListener : java.awt.@event.WindowListener
		{
			public SnapshotWindowListener(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  windowActivated(java.awt.@event.WindowEvent e)
			{
			}
			public virtual void  windowClosed(java.awt.@event.WindowEvent e)
			{
			}
			/// <summary>
			/// Closing the window restores the viewer, stops full data monitoring and logs off; a
			/// failed stop is only logged.
			/// </summary>
			public virtual void  windowClosing(java.awt.@event.WindowEvent e)
			{
				enclosingInstance.hideSnapshotDialog();
				try
				{
					enclosingInstance.stopMonitorFullDataStructure();
				}
				catch (comm.SSACommException ex)
				{
					TraceLogger.LogException(ex);
					TraceLogger.LogWarning("stopMonitorFullDataStructure failed: " + ex);
				}
				enclosingInstance.viewer.logOff();
			}
			public virtual void  windowDeactivated(java.awt.@event.WindowEvent e)
			{
			}
			public virtual void  windowDeiconified(java.awt.@event.WindowEvent e)
			{
			}
			public virtual void  windowIconified(java.awt.@event.WindowEvent e)
			{
			}
			public virtual void  windowOpened(java.awt.@event.WindowEvent e)
			{
			}
			private Session enclosingInstance;
		}

		/// <summary>
		/// Runs requestLogData off the caller's thread so that logging() returns at once; failures
		/// go to lastSnapshotError.
		/// </summary>
		public class LoggingRunnable : java.lang.Runnable
		{
			public LoggingRunnable(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  run()
			{
				try
				{
					enclosingInstance.requestLogData(enclosingInstance.iSnapshotCommand);
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					enclosingInstance.lastSnapshotError = e;
				}
			}
			private Session enclosingInstance;
		}

		public class UpdateRunnable : java.lang.Runnable
		{
			public UpdateRunnable(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Runs DoDecode once on the update thread. When DoDecode returns, for whatever reason,
			/// the default listener is told the update thread ended, with the switch address or the
			/// host.
			/// </summary>
			public virtual void  run()
			{
				try
				{
					// java.lang.Thread.interrupted() also clears the interrupt flag it reads.
					if (!java.lang.Thread.interrupted())
					{
						data.BitArray dummy = null;
						try
						{
							enclosingInstance.DoDecode(dummy, enclosingInstance.updateThread);
						}
						catch(System.Exception ex)
						{
							TraceLogger.LogException(ex);
							if (ex != null)
							{							
								System.Diagnostics.Trace.WriteLine("############################################################");
								System.Diagnostics.Trace.WriteLine(String.Format("Exception {0} in DoDecode\nStack:\n{1}", ex.Message, ex.StackTrace));
								System.Diagnostics.Trace.WriteLine("############################################################");
							}
						}
					}

					if (data.DataObject.GetDefaultListener(enclosingInstance.getSw()) != null) 
					{
                        String ip = System.String.Empty;
                        if ((enclosingInstance.getSw() != null) && (enclosingInstance.getSw().getSwitchAddress() != null))
                        {
                            ip = enclosingInstance.getSw().getSwitchAddress().ToString();
                        }
                        else if ((enclosingInstance.comm != null) && (!System.String.IsNullOrEmpty(enclosingInstance.ipHost)))
                        {
                            ip = enclosingInstance.ipHost;
                        }
                        data.DataObject.GetDefaultListener(enclosingInstance.getSw()).errorUpdate(ip, "update thread interupted", 3);
					}
				}
				catch (System.Exception ex)
				{
					TraceLogger.LogException(ex);
				}
			}
			private Session enclosingInstance;
		}

		public class ReplayStateRunnable : java.lang.Runnable
		{
			public ReplayStateRunnable(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Copies displayState into rpdlgState. DoDecode calls run() directly, not on a new
			/// thread.
			/// </summary>
			public virtual void  run()
			{
				enclosingInstance.rpdlgState = enclosingInstance.displayState;
			}
			private Session enclosingInstance;
		}

		public class StartNewLogFileRunnable : java.lang.Runnable
		{
			public StartNewLogFileRunnable(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Log rotation, in this order: stop monitoring IDS and the full data structure;
			/// interrupt and join the logging thread; wait 2 s; interrupt and join the update
			/// thread; start a new update thread; then start logging into a new file. Each stop
			/// failure is only logged.
			/// </summary>
			public virtual void  run()
			{
				try
				{
					enclosingInstance.stopMonitoringData(Session.IDS);
				}
				catch (System.Exception t)
				{
					TraceLogger.LogException(t);
				}
				try
				{
					enclosingInstance.stopMonitorFullDataStructure();
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
				}
				if (enclosingInstance.loggingThread != null)
				{
					if (enclosingInstance.loggingThread.isAlive())
					{
						enclosingInstance.loggingThread.interrupt();
					}
					try
					{
						enclosingInstance.loggingThread.join();
					}
					catch (java.lang.InterruptedException e)
					{
						TraceLogger.LogException(e);
					}
					enclosingInstance.loggingThread = null;
				}
				
				try
				{                
					java.lang.Thread.sleep(2000);
				}
				catch (java.lang.InterruptedException e)
				{
					TraceLogger.LogException(e);
				}
				if (enclosingInstance.updateThread != null)
				{
					if (enclosingInstance.updateThread.isAlive())
					{
						if (data.DataObject.GetDefaultListener() != null) {
							data.DataObject.GetDefaultListener().traceUpdate("update thread interupted - New Log file thread", 3);
						}
						enclosingInstance.updateThread.interrupt();
					}
					try
					{
						enclosingInstance.updateThread.join();
					}
					catch (java.lang.InterruptedException e)
					{
						TraceLogger.LogException(e);
					}
					enclosingInstance.updateThread = null;
				}
				// The new update thread starts before logging(), whose request needs its reply
				// decoded.
				enclosingInstance.startUpdateThread();
                String fileName = enclosingInstance.basicLogFilePath;

				System.String baseName;
				System.String extension;
				baseName = fileName.Substring(0, (fileName.LastIndexOf('.')-(0)));
				extension = fileName.Substring(fileName.LastIndexOf('.'), (fileName.Length)-(fileName.LastIndexOf('.')));
				baseName = baseName + "_" + enclosingInstance.logFileNumber;
				fileName = baseName + extension;
				
                // The file actually used is the viewer's default name with the "_newsegment" tag
                // and "slo" type, and is always a java.io.File, whatever type the first log used.
                fileName = enclosingInstance.viewer.getDefaultFileName(true, "_newsegment", "slo", enclosingInstance.sw);
				enclosingInstance.logFile = new java.io.File(fileName);
				// logFileNumber counts the rotations of this session.
				enclosingInstance.logFileNumber++;
				try
				{
					enclosingInstance.logging(0, enclosingInstance.logFile, 
						enclosingInstance.snapshotWithConfig, enclosingInstance.snapshotHeader);
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
				}
			}
			private Session enclosingInstance;
		}

		public class TerminateLogFileRunnable : java.lang.Runnable
		{
			public TerminateLogFileRunnable(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public virtual void  run()
			{
				// Ends logging once the disk limit is passed: the viewer is restored and logged
				// off.
				enclosingInstance.hideSnapshotDialog();
				enclosingInstance.viewer.logOff();
			}
			private Session enclosingInstance;
		}

		public class InitDataRunnable : java.lang.Runnable
		{
			public InitDataRunnable(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			
			/// <summary>
			/// Reads the initial data after connecting. On failure the error is kept for
			/// startOnline and the session is ended. hideWaitDialog runs either way, which releases
			/// startOnline.
			/// </summary>
			public virtual void  run()
			{
				try
				{
					enclosingInstance.requestInitialData();
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					enclosingInstance.lastConnectError = e;
					new EndSessionRunnable(this).run();
				}
				enclosingInstance.hideWaitDialog();
			}
			
			public class EndSessionRunnable : java.lang.Runnable
			{
				public EndSessionRunnable(InitDataRunnable enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				/// <summary>
				/// Runs end() on the session synchronously.
				/// </summary>
				public virtual void  run()
				{
					enclosingInstance.enclosingInstance.end();
				}
				private InitDataRunnable enclosingInstance;
			}
			
			private Session enclosingInstance;
		}

		public class ReconnectInitRunnable : java.lang.Runnable
		{
			public ReconnectInitRunnable(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// After a reconnect, reads the initial data again and resumes the trace buffer paused
			/// by reconnected(), adding a note to it. It clears the abandoned-call and alarm lists
			/// when started, and restarts logging when DoDecode recorded that a log was running. If
			/// a request fails, the connection is told that the restart failed.
			/// </summary>
			public virtual void  run()
			{
				try
				{
					enclosingInstance.requestInitialData();
					enclosingInstance.hideRefuseDialog();
					try
					{
						if (enclosingInstance.viewer != null)
						{
							enclosingInstance.viewer.reconnected();
						}
					}
					catch (System.Exception t)
					{
						TraceLogger.LogException(t);
					}
					data.TraceBuffer tp = enclosingInstance.sw.getTraceEvents();
					if (tp.isPaused())
					{
						tp.resume();
						tp.add(prop.MainProp.getString("Session.102"));
					}
					data.objects.AbandonedCallList abCallList = enclosingInstance.sw.getAbandonedCalls();
					if (abCallList.isStarted())
					{
						abCallList.clearAll();
					}
					data.objects.AlarmHistoryList ahl = enclosingInstance.sw.getAlarmHistoryList();
					if (ahl.isStarted())
					{
						ahl.clearAll();
					}
					if(enclosingInstance.runLogging)
					{
						enclosingInstance.runLogging = false;
						new RestartLoggingRunnable(this).run();
					}
				}
				catch (comm.SSACommException e)
				{
					TraceLogger.LogException(e);
					enclosingInstance.comm.restartFailed();
				}
			}
			
			public class RestartLoggingRunnable : java.lang.Runnable
			{
				public RestartLoggingRunnable(ReconnectInitRunnable enclosingInstance)
				{
					this.enclosingInstance = enclosingInstance;
				}
				public virtual void  run()
				{
					// The new log file takes the viewer's default name with the "_reconnect" tag.
					// It is placed in the folder of the previous log file when there was one, and
					// a FileStream is opened with OpenOrCreate. The configuration choice comes
					// from the last logging command, and a new header is built from the viewer.
					Session session = enclosingInstance.enclosingInstance;
					System.Object reconnectLogFile = new java.io.File(session.viewer.getDefaultFileName(true, "_reconnect", "slo", session.sw));
					System.String sLogFile;
					if (session.logFile != null)
					{
						sLogFile = "";
						if (session.logFile is System.IO.FileStream)
						{
							sLogFile = ((System.IO.FileStream) session.logFile).Name;
							reconnectLogFile = new System.IO.FileStream(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(sLogFile), ((java.io.File) reconnectLogFile).getName()), System.IO.FileMode.OpenOrCreate);
						}
						else if (session.logFile is java.io.File)
						{
							reconnectLogFile = new java.io.File(((java.io.File) session.logFile).getParent(), ((java.io.File) reconnectLogFile).getName());
						}
					}
					bool bSnapshotWithConfig = session.iSnapshotCommand == global::comm.SSI.COMMAND_RETRIEVE_CONFIG_AND_MONITOR_FULL_DATA_STRUCTURE;
					util.SnapShotHeader ssHeader = new util.SnapShotHeader(session.viewer);
					try
					{
						session.logging(100, reconnectLogFile, bSnapshotWithConfig, ssHeader);
					}
					catch (comm.SSACommException e)
					{
						TraceLogger.LogException(e);
						TraceLogger.LogWarning("Restart logging failed: " + e);
					}
				}
				private ReconnectInitRunnable enclosingInstance;
			}

			private Session enclosingInstance;
		}
		
		public class IconifyActionListener : java.awt.@event.ActionListener
		{
			public IconifyActionListener(Session enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			/// <summary>
			/// Toggles the viewer between iconified and normal and tracks the state in iconified,
			/// which hideSnapshotDialog reads.
			/// </summary>
			public virtual void  actionPerformed(java.awt.@event.ActionEvent e)
			{
				if (!(enclosingInstance.iconified == true))
				{
					enclosingInstance.viewer.iconifyViewer();
					enclosingInstance.iconified = true;
				}
				else
				{
					enclosingInstance.viewer.normalViewer();
					enclosingInstance.iconified = false;
				}
			}
			private Session enclosingInstance;
		}

        #endregion
	}
}
