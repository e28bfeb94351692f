/*
 * Takes Enterprise Library LogEntry objects from any thread, queues each one with a call-stack
 * string, and has one low-priority background thread turn them into rows for the
 * dbo.Tracing_AddTraces stored procedure. AddTrace captures the stack on the caller's thread,
 * enqueues the entry and signals an event. ProcessQueue wakes on that event, drains the queue and
 * passes each entry to ProcessTraceMessage, which flattens it into thirteen columns and appends a
 * TraceData to an in-memory batch through AddToCollection. When the batch reaches MaximumRequests,
 * SaveErrors runs the procedure once per row and clears the batch. The single shared instance
 * comes from Instance, and Dispose stops the thread and flushes whatever is still batched.
 * Failures are caught and written to DiagnosticFailureErrorLog rather than passed back to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Xml;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Galdevia.SBCC.Diagnostics.DataAccess
{
    /// <summary>
    /// Processes Trace data to be stored in the SBCC database
    /// </summary>
    public sealed class TraceProcessor : IDisposable
    {
        #region TraceData : Class used to transfer trace information

        /// <summary>
        /// Trace data
        /// </summary>
        internal class TraceData
        {
            // Private variables
            private readonly string m_activityID;
            /// <summary>
            /// Every field is readonly and set only by the thirteen-argument constructor, so a
            /// TraceData cannot change once built; the empty constructor leaves every string null
            /// and the timestamp at DateTime.MinValue.
            /// </summary>
            private readonly string m_activityName;
            private readonly DateTime m_traceDateTime;
            private readonly string m_traceCategory;
            private readonly string m_traceDescription;
            private readonly string m_stackTrace;
            private readonly string m_detailedErrorDescription;
            private readonly string m_tracesource;
            private readonly string m_traceProcess;
            private readonly string m_traceAction;
            private readonly string m_extendedInformation;
            private readonly string m_machineName;
            private readonly string m_userName;

            /// <summary>
            /// Empty constructor
            /// </summary>
            public TraceData()
            {
            }

            /// <summary>
            /// Main Constructor
            /// </summary>
            public TraceData(string activityID, string activityName, DateTime traceDateTime, string traceCategory, string traceDescription,
                             string stackTrace, string detailedErrorDescription, string tracesource, string traceProcess, string traceAction,
                             string extendedInformation, string machineName, string userName)
            {
                m_activityID = activityID;
                m_activityName = activityName;
                m_traceDateTime = traceDateTime;
                m_traceCategory = traceCategory;
                m_traceDescription = traceDescription;
                m_stackTrace = stackTrace;
                m_detailedErrorDescription = detailedErrorDescription;
                m_tracesource = tracesource;
                m_traceProcess = traceProcess;
                m_traceAction = traceAction;
                m_extendedInformation = extendedInformation;
                m_machineName = machineName;
                m_userName = userName;
            }
            #region Properties
            /// <summary>
            /// Activity ID
            /// </summary>
            public string ActivityID
            {
                get { return m_activityID; }
            }

            /// <summary>
            /// Activity Name
            /// </summary>
            public string ActivityName
            {
                get { return m_activityName; }
            }

            /// <summary>
            /// Trace Date/Time [UTC]
            /// </summary>
            public DateTime TraceDateTime
            {
                // Holds the LogEntry.TimeStamp value that ProcessTraceMessage passes in; no
                // time-zone conversion is applied in this class.
                get { return m_traceDateTime; }
            }

            /// <summary>
            /// Trace Category
            /// </summary>
            public string TraceCategory
            {
                get { return m_traceCategory; }
            }

            /// <summary>
            /// Trace Description
            /// </summary>
            public string TraceDescription
            {
                get { return m_traceDescription; }
            }

            /// <summary>
            /// Stack Trace
            /// </summary>
            public string StackTrace
            {
                get { return m_stackTrace; }
            }

            /// <summary>
            /// Error Description
            /// </summary>
            public string DetailedErrorDescription
            {
                get { return m_detailedErrorDescription; }
            }

            /// <summary>
            /// Trace Source
            /// </summary>
            public string TraceSource
            {
                get { return m_tracesource; }
            }

            /// <summary>
            /// Trace Process
            /// </summary>
            public string TraceProcess
            {
                get { return m_traceProcess; }
            }

            /// <summary>
            /// Trace Action
            /// </summary>
            public string TraceAction
            {
                get { return m_traceAction; }
            }

            /// <summary>
            /// Extended Info
            /// </summary>
            public string ExtendedInformation
            {
                get { return m_extendedInformation; }
            }

            /// <summary>
            /// Machine Name
            /// </summary>
            public string MachineName
            {
                get { return m_machineName; }
            }

            /// <summary>
            /// User Name
            /// </summary>
            public string UserName
            {
                get { return m_userName; }
            }
            #endregion
        }
        #endregion

        #region LogEntryStackTrace : Class used to transfer LogEntry and Trace

        /// <summary>
        /// Log Entry and Trace
        /// </summary>
        internal class LogEntryStackTrace
        {
            /// <summary>
            /// Pairs a queued entry with the stack text captured on the calling thread, because the
            /// background thread that processes the entry later has a different stack.
            /// </summary>
            private readonly LogEntry m_logEntry;
            private readonly string m_stackTrace;

            /// <summary>
            /// Initializes a new instance of the LogEntryStackTrace class
            /// </summary>
            public LogEntryStackTrace(LogEntry logEntry, string stackTrace)
            {
                m_logEntry = logEntry;
                m_stackTrace = stackTrace;
            }

            /// <summary>
            /// LogEntry
            /// </summary>
            public LogEntry LogEntry
            {
                get { return m_logEntry; }
            }

            /// <summary>
            /// StackTrace
            /// </summary>
            public string StackTrace
            {
                get { return m_stackTrace; }
            }
        }
        #endregion

        #region Private Variables
        // Stack frames to ignore
        private static readonly string[] m_skipStackFrames = new[]
                                          {
                                              "System",
                                              "Galdevia.SBCC.Diagnostics.DataAccess",
                                              "Galdevia.SBCC.Diagnostics.CustomTraceListeners",
                                              "Galdevia.SBCC.Diagnostics.LoggingManager",
                                              "Microsoft.Practices.EnterpriseLibrary.Logging"
                                          };
        // Synchronization Objects
        private static readonly object m_syncFileTraceProcessorObject = new object();

        // Processors 
        private Thread m_processThread;
        /// <summary>
        /// Loop flag for ProcessQueue; it is set before the thread starts and is cleared only by
        /// Dispose.
        /// </summary>
        private bool m_processThreadRun;

        // Synchronization
        private readonly Queue<LogEntryStackTrace> m_processingQueue = new Queue<LogEntryStackTrace>();
        /// <summary>
        /// Starts unsignaled, so the thread blocks until the first AddTrace. Because it is
        /// auto-reset, several Set calls made while the thread is busy collapse into one wake-up,
        /// which is enough because each wake-up drains the whole queue.
        /// </summary>
        private readonly AutoResetEvent m_processEvent = new AutoResetEvent(false);

        /// <summary>
        /// These locks are static while the queue and batch they guard are instance fields; with
        /// the private constructor reached only through Instance, there is one instance in
        /// practice.
        /// </summary>
        private static readonly object m_syncProcessQueueObject = new object();
        private static readonly object m_syncCollectionObject = new object();

        // Database
        private static readonly DatabaseAccessBlockManager m_database = new DatabaseAccessBlockManager("Tracing ConnectionString", true);

        /// <summary>
        /// Runs once per batched row in SaveErrors.
        /// </summary>
        private const string TracingAddTracesStoredProcedure = "dbo.Tracing_AddTraces";

        /// <summary>
        /// These names are passed to CreateParameters as the procedure's parameter names, so each
        /// one must match a parameter of dbo.Tracing_AddTraces.
        /// </summary>
        private const string ActivityIDSPParam = "ActivityID";
        private const string ActivityNameSPParam = "ActivityName";
        private const string TraceDateTimeSPParam = "TraceDateTime";
        private const string TraceCategorySPParam = "TraceCategory";
        private const string TraceDescriptionSPParam = "TraceDescription";
        private const string StackTraceSPParam = "StackTrace";
        private const string DetailedErrorDescriptionSPParam = "DetailedErrorDescription";
        private const string TraceSourceSPParam = "traceSource";
        private const string TraceProcessSPParam = "traceProcess";
        private const string TraceActionSPParam = "traceAction";
        private const string TraceExtendedInformationSPParam = "extendedInformation";
        private const string TraceMachineNameSPParam = "machinename";
        private const string UserNameSPParam = "username";

        // Misc
        private const int DefaultMaximumRequests = 20;
        /// <summary>
        /// Batch size threshold checked in AddToCollection; a value of 1 or less makes every
        /// processed entry trigger an immediate SaveErrors.
        /// </summary>
        private int m_maximumRequests = DefaultMaximumRequests;
        /// <summary>
        /// Copied into every row as its trace source when the entry is processed on the background
        /// thread, not when AddTrace is called.
        /// </summary>
        private string m_traceSource = string.Empty;

        private const bool DefaultIncludeStack = true;
        private bool m_includeStack = DefaultIncludeStack;
        /// <summary>
        /// Rows that have been processed but not yet written; guarded by m_syncCollectionObject and
        /// emptied by SaveErrors.
        /// </summary>
        private readonly List<TraceData> m_objCollection = new List<TraceData>();
        /// <summary>
        /// Pause after each drain, so entries that arrive in the meantime are handled together on
        /// the next pass.
        /// </summary>
        private const int ProcessingDelayMs = 200;
        /// <summary>
        /// Volatile so the unlocked null check in Instance sees a fully published instance.
        /// </summary>
        private static volatile TraceProcessor m_traceProcessor;
        #endregion

        #region ctors()
        /// <summary>
        /// Private constructor
        /// </summary>
        private TraceProcessor()
        {
            // Create and start the processing thread
            m_processThread = new Thread(ProcessQueue);
            // As a background thread it does not keep the process alive; entries still queued or
            // batched when the process ends are not written unless Dispose runs first.
            m_processThread.Priority = ThreadPriority.Lowest;
            m_processThread.IsBackground = true;
            m_processThread.Name = "TraceProcessorThread";
            // Set before Start so the loop condition in ProcessQueue is already true when the
            // thread begins.
            m_processThreadRun = true;
            m_processThread.Start();
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~TraceProcessor()
        {
            // Runs the same shutdown as Dispose(); the disposing flag is not read, so the thread
            // is stopped and the batch flushed either way.
            Dispose(false);
        }
        #endregion

        #region Instance
        /// <summary>
        /// Singleton Instance.
        /// </summary>
        public static TraceProcessor Instance
        {
            get
            {
                // Double-checked locking: the outer check avoids taking the lock once the instance
                // exists, and the inner check stops two threads that both saw null from each
                // creating a processor and starting two threads.
                if (m_traceProcessor == null)
                {
                    lock (m_syncFileTraceProcessorObject)
                    {
                        if (m_traceProcessor == null)
                        {
                            m_traceProcessor = new TraceProcessor();
                        }
                    }
                }

                return m_traceProcessor;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Source of the traces
        /// </summary>
        public string TraceSource
        {
            get { return m_traceSource; }
            // A new value also applies to entries already queued but not yet processed, because
            // ProcessTraceMessage reads this field at processing time.
            set { m_traceSource = value;}
        }

        /// <summary>
        /// Maximum requests to batch before trace collection to Trace Processor (default = 20)
        /// </summary>
        public int MaximumRequests
        {
            get { return m_maximumRequests; }
            // No range check is made; see m_maximumRequests for the effect of small values.
            set { m_maximumRequests = value; }
        }

        /// <summary>
        /// Include Stack Trace (default = true)
        /// </summary>
        public bool IncludeStackTrace
        {
            get { return m_includeStack; }
            // Read in AddTrace for each entry, so a change affects only entries added afterwards.
            set { m_includeStack = value; }
        }
        #endregion

        #region SaveErrors()
        /// <summary>
        /// Save errors to the database
        /// </summary>
        public void SaveErrors()
        {
            try
            {
                // The batch lock is held for every database call, so AddToCollection on the
                // background thread waits until the whole flush ends.
                lock (m_syncCollectionObject)
                {
                    foreach (TraceData data in m_objCollection)
                    {
                        try
                        {
                            // Create database parameters
                            DatabaseSPParameter[] parameters = CreateParameters(data);
                            if (parameters != null)
                            {
                                // Submit database request
                                m_database.ExecuteNonQuery(TracingAddTracesStoredProcedure, parameters);
                            }
                            else
                            {
                                throw new ApplicationException("Invalid database procedure parameters encountered");
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed row is logged and the loop goes on to the next row, so one
                            // bad row does not stop the rest from being written.
                            DiagnosticFailureErrorLog.DumpError(ex, "Exception @ TraceProcessor::SaveError");
                        }
                    }
                    // Cleared after the loop whatever the outcome, so rows whose insert failed are
                    // dropped rather than retried.
                    m_objCollection.Clear();
                }
            }
            catch (Exception ex)
            {
                DiagnosticFailureErrorLog.DumpError(ex, "Exception @ TraceProcessor::SaveErrors");
            }
        }
        #endregion

        #region AddTrace()
        /// <summary>
        /// Add a Trace entry for processing (add)
        /// </summary>
        /// <param name="trace"></param>
        /// <param name="category"></param>
        public void AddTrace(LogEntry trace, object category)
        {
            try
            {
                if(trace != null)
                {
                    string stackTrace;

                    // Get the stack trace
                    if (m_includeStack == true)
                    {
                        // Captured here, on the caller's thread, because only this stack still
                        // contains the code that logged the entry.
                        stackTrace = GetStackTrace();
                    }
                    else
                    {
                        stackTrace = string.Empty;
                    }

                    LogEntryStackTrace traceLogEntry = new LogEntryStackTrace(trace, stackTrace);

                    // queue the trace for processing
                    lock(m_syncProcessQueueObject)
                    {
                        // The enqueue is locked because ProcessQueue dequeues from the same queue
                        // on another thread.
                        m_processingQueue.Enqueue(traceLogEntry);
                    }
                    // Signaled after the lock is released; if the thread is busy draining, the
                    // event stays signaled and its next WaitOne returns at once.
                    m_processEvent.Set();
                }
                else
                {
                    // Thrown only to reach the catch below, so a null entry is logged and the call
                    // returns normally without throwing to the caller.
                    throw new ArgumentNullException("trace", "Null trace entry supplied");
                }
            }
            catch (Exception ex)
            {
                DiagnosticFailureErrorLog.DumpError(ex, "Exception @ TraceProcessor::AddTrace");
            }
        }
        #endregion

        #region ProcessQueue()
        /// <summary>
        /// Thread proc.  Dequeues log entries from the queue and calls ProcessLogEntry to handle any which are present
        /// </summary>
        private void ProcessQueue()
        {
            try
            {
                // Once Dispose clears the flag and sets the event, the thread wakes, drains
                // whatever is still queued, sleeps, and then leaves the loop here.
                while (m_processThreadRun == true)
                {
                    m_processEvent.WaitOne();

                    // The queue lock is held for the whole drain, including the processing of each
                    // entry, so AddTrace callers wait until the drain ends.
                    lock(m_syncProcessQueueObject)
                    {
                        // Process any traces which may exist in the queue
                        while (m_processingQueue.Count > 0)
                        {
                            try
                            {
                                LogEntryStackTrace logEntryWithStack = m_processingQueue.Dequeue();
                                if (logEntryWithStack != null)
                                {
                                    // Each entry goes only as far as the in-memory batch here; the
                                    // database is written only when AddToCollection reaches the
                                    // batch limit.
                                    ProcessTraceMessage(logEntryWithStack);
                                }
                                else
                                {
                                    throw new ApplicationException("Null log entry encountered for processing");
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure on one entry is logged and the drain continues with
                                // the next one.
                                DiagnosticFailureErrorLog.DumpError(ex, "Exception @ TraceProcessor::ProcessQueue");
                            }
                        }
                    }

                    Thread.Sleep(ProcessingDelayMs);
                }
            }
            catch (Exception ex)
            {
                // ThreadAbortException is excluded from logging so that an aborted thread is not
                // reported as a failure.
                if (!(ex is ThreadAbortException))
                {
                    DiagnosticFailureErrorLog.DumpError(ex, "Exception @ TraceProcessor::ProcessQueue");
                }
            }
        }
        #endregion

        #region AddToCollection()
        /// <summary>
        /// Add to the collection
        /// </summary>
        /// <param name="activityID"></param>
        /// <param name="activityName"></param>
        /// <param name="traceDateTime"></param>
        /// <param name="traceCategory"></param>
        /// <param name="traceDescription"></param>
        /// <param name="stackTrace"></param>
        /// <param name="detailedErrorDescription"></param>
        /// <param name="tracesource"></param>
        /// <param name="traceProcess"></param>
        /// <param name="traceAction"></param>
        /// <param name="extendedInformation"></param>
        /// <param name="machineName"></param>
        /// <param name="userName"></param>
        private void AddToCollection(
            string activityID,
            string activityName,
            DateTime traceDateTime,
            string traceCategory,
            string traceDescription,
            string stackTrace,
            string detailedErrorDescription,
            string tracesource,
            string traceProcess,
            string traceAction,
            string extendedInformation,
            string machineName,
            string userName)
        {
            TraceData data = new TraceData(activityID, activityName, traceDateTime, traceCategory, traceDescription,
                                           stackTrace, detailedErrorDescription, tracesource, traceProcess, traceAction, 
                                           extendedInformation, machineName, userName);

            // The lock covers only the Add; the count check below runs after the lock is released.
            lock (m_syncCollectionObject)
            {
                m_objCollection.Add(data);
            }

            // Request exceeded query batch maximum - save errors to database
            if (m_objCollection.Count >= m_maximumRequests)
            {
                // Example: with the default of 20, the 20th row added triggers SaveErrors, which
                // writes all 20 and empties the batch, so the next write happens at the 40th row.
                SaveErrors();
            }
        }
        #endregion

        #region CreateParameters()
        /// <summary>
        /// Creates the Trace Storage procedure parameters
        /// </summary>
        /// <param name="traceData"></param>
        /// <returns></returns>
        private static DatabaseSPParameter[] CreateParameters(TraceData traceData)
        {
            if (traceData != null)
            {
                // Each property is passed as an input parameter under its matching procedure name,
                // and the timestamp is the only one typed DateTime; the array keeps these thirteen
                // in a fixed order.
                DatabaseSPParameter param1 = new DatabaseSPParameter(ActivityIDSPParam, DbType.String, ParameterDirection.Input, traceData.ActivityID);
                DatabaseSPParameter param2 = new DatabaseSPParameter(ActivityNameSPParam, DbType.String, ParameterDirection.Input, traceData.ActivityName);
                DatabaseSPParameter param3 = new DatabaseSPParameter(TraceDateTimeSPParam, DbType.DateTime, ParameterDirection.Input, traceData.TraceDateTime);
                DatabaseSPParameter param4 = new DatabaseSPParameter(TraceCategorySPParam, DbType.String, ParameterDirection.Input, traceData.TraceCategory);
                DatabaseSPParameter param5 = new DatabaseSPParameter(TraceDescriptionSPParam, DbType.String, ParameterDirection.Input, traceData.TraceDescription);
                DatabaseSPParameter param6 = new DatabaseSPParameter(StackTraceSPParam, DbType.String, ParameterDirection.Input, traceData.StackTrace);
                DatabaseSPParameter param7 = new DatabaseSPParameter(DetailedErrorDescriptionSPParam, DbType.String, ParameterDirection.Input, traceData.DetailedErrorDescription);
                DatabaseSPParameter param8 = new DatabaseSPParameter(TraceSourceSPParam, DbType.String, ParameterDirection.Input, traceData.TraceSource);
                DatabaseSPParameter param9 = new DatabaseSPParameter(TraceProcessSPParam, DbType.String, ParameterDirection.Input, traceData.TraceProcess);
                DatabaseSPParameter param10 = new DatabaseSPParameter(TraceActionSPParam, DbType.String, ParameterDirection.Input, traceData.TraceAction);
                DatabaseSPParameter param11 = new DatabaseSPParameter(TraceExtendedInformationSPParam, DbType.String, ParameterDirection.Input, traceData.ExtendedInformation);
                DatabaseSPParameter param12 = new DatabaseSPParameter(TraceMachineNameSPParam, DbType.String, ParameterDirection.Input, traceData.MachineName);
                DatabaseSPParameter param13 = new DatabaseSPParameter(UserNameSPParam, DbType.String, ParameterDirection.Input, traceData.UserName);
                DatabaseSPParameter[] parms = new[]
                                                {
                                                    param1,
                                                    param2,
                                                    param3,
                                                    param4,
                                                    param5,
                                                    param6,
                                                    param7,
                                                    param8,
                                                    param9,
                                                    param10,
                                                    param11,
                                                    param12,
                                                    param13
                                                };
                return parms;
            }
            else
            {
                // SaveErrors catches this and logs it for the row in question.
                throw new ApplicationException("Null trace data encountered for processing");
            }
        }
        #endregion

        #region ProcessTraceMessage()
        /// <summary>
        /// Process a LogEntry (Add to the collection for database processing)
        /// </summary>
        /// <param name="logEntryWithStack"></param>
        private void ProcessTraceMessage(LogEntryStackTrace logEntryWithStack)
        {
            // These three keep their empty-string defaults when the entry has no error messages,
            // no extended properties or no UserName key.
            string errorMessage = string.Empty;
            string extendedInformation = string.Empty;
            string userName = string.Empty;

            try
            {
                LogEntry logEntry = logEntryWithStack.LogEntry;

                string activityID = logEntry.ActivityId.ToString();
                // Defaults to the activity ID, so rows without an Operation property show the ID
                // in the activity-name column.
                string operation = logEntry.ActivityId.ToString();
                // The severity text of the entry is stored as the trace category.
                string traceCategory = logEntry.LoggedSeverity;
                // Read on the background thread, so this is the TraceSource value at processing
                // time.
                string tracesource = m_traceSource;

                string title = logEntry.Title;
                string message = logEntry.Message;

                // Extended Information
                if (logEntry.ExtendedProperties != null && logEntry.ExtendedProperties.Count > 0)
                {
                    // Builds an XML document with one element per extended property; UserName and
                    // Operation go to their own columns instead of into the XML.
                    ICollection<string> collection = logEntry.ExtendedProperties.Keys;
                    XmlDocument document = new XmlDocument();
                    // Example: properties {UserName="u1", Color=3} give userName "u1" and the XML
                    // <extendedproperties><property key="Color" value="3" /></extendedproperties>.
                    document.LoadXml("<extendedproperties/>");
                    XmlElement docElement = document.DocumentElement;
                    if (docElement != null)
                    {
                        foreach (string key in collection )
                        {
                            // Keys are matched exactly and case-sensitively, so a key such as
                            // "username" ends up in the XML instead.
                            if (key == "UserName" || key == "Operation")
                            {
                                if (key == "Operation")
                                {
                                    operation = logEntry.ExtendedProperties[key].ToString();
                                }
                                if (key == "UserName")
                                {
                                    userName = logEntry.ExtendedProperties[key].ToString();
                                }
                            }
                            else
                            {
                                XmlNode node = document.CreateNode(XmlNodeType.Element, "property", string.Empty);
                                XmlAttribute keyAttribute = document.CreateAttribute("key");
                                keyAttribute.Value = key;
                                XmlAttribute valueAttribute = document.CreateAttribute("value");
                                string value = string.Empty;

                                // A null property value is stored as an empty value attribute
                                // instead of calling ToString on null.
                                if(logEntry.ExtendedProperties[key] != null)
                                    value = logEntry.ExtendedProperties[key].ToString();
                                valueAttribute.Value = value;

                                node.Attributes.Append(keyAttribute);
                                node.Attributes.Append(valueAttribute);

                                docElement.AppendChild(node);
                            }
                        }
                    }
                    // Filled only when there is at least one property; if the only keys are
                    // UserName or Operation, the result is the empty root <extendedproperties />.
                    extendedInformation = document.OuterXml;
                }

                string machineName = logEntry.MachineName;
                // Left as an empty string when the entry carries no error messages, so the
                // procedure receives empty text rather than null.
                if (logEntry.ErrorMessages != null)
                {
                    errorMessage = logEntry.ErrorMessages;
                }
                // Example: process "app" with PID 1234 and thread "worker" with TID 5678 gives
                // "app (PID=1234), worker (TID=5678)".
                string processAndThread = logEntry.ProcessName + " (PID=" + logEntry.ProcessId + "), " + 
                                          logEntry.ManagedThreadName + " (TID=" + logEntry.Win32ThreadId + ")";

                // Positional mapping: the message goes to the trace description, the title to
                // traceAction, and processAndThread to traceProcess.
                AddToCollection(activityID, operation, logEntry.TimeStamp, traceCategory, message,
                                logEntryWithStack.StackTrace, errorMessage,
                                tracesource, processAndThread, title, extendedInformation,
                                machineName, userName);
            }
            catch (Exception ex)
            {
                // Any failure here drops only this entry; ProcessQueue continues with the next
                // one.
                DiagnosticFailureErrorLog.DumpError(ex, "Exception @ TraceProcessor::ProcessTraceMessage");
            } 
        }
        #endregion

        #region GetStackTrace()
        /// <summary>
        /// RYO stack trace
        /// </summary>
        private static string GetStackTrace()
        {
            string stackTrace = string.Empty;

            try
            {
                // Frame 0 is this method, so the walk below starts at index 1, the caller.
                StackTrace trace = new StackTrace();
                int stackFrame = 0;
                string callingType = string.Empty;
                MethodBase method = null;
                bool bSkip;

                do
                {
                    // Walks up the stack until it reaches a frame whose reflected type name does
                    // not start with one of the skip prefixes.
                    stackFrame++;

                    StackFrame callStackFrame = trace.GetFrame(stackFrame);

                    if (callStackFrame == null)
                        break;

                    method = callStackFrame.GetMethod();

                    if (method == null)
                        break;

                    // Skipping is decided by prefix on the full type name, so "System" matches
                    // every type in System.* namespaces and also any type whose name only begins
                    // with those letters.
                    callingType = method.ReflectedType.FullName;

                    bSkip = false;

                    // Determine if these stack frames must be skipped
                    foreach (string str in m_skipStackFrames)
                    {
                        if (callingType.StartsWith(str))
                        {
                            bSkip = true;
                            break;
                        }
                    }

                } while (true == bSkip);

                // The walk ends either at the first frame outside the prefixes or when frames run
                // out; in the second case method and callingType still hold the last frame read.
                if ((null != method) && !string.IsNullOrEmpty(callingType))
                {
                    string strMethodTrace = method.ToString();

                    // MethodBase.ToString gives the return type followed by the signature, so
                    // cutting at the method name drops the return type; for example "Void
                    // Run(Int32)" on type A.B gives "  at A.B.Run(Int32)".
                    stackTrace = "  at " + callingType + "." + strMethodTrace.Substring(strMethodTrace.IndexOf(method.Name));

                    // Build a stackTrace string
                    do
                    {
                        // Adds every remaining frame below the first kept one, each on its own
                        // line; frames that are not excluded by the prefixes are not filtered
                        // here.
                        stackFrame++;

                        StackFrame callStackFrame = trace.GetFrame(stackFrame);

                        if (callStackFrame != null)
                        {
                            method = callStackFrame.GetMethod();

                            if (method != null)
                            {
                                callingType = method.ReflectedType.FullName;
                                strMethodTrace = method.ToString();
                                stackTrace += Environment.NewLine + "  at " + callingType + "." + strMethodTrace.Substring(strMethodTrace.IndexOf(method.Name));
                            }
                        }

                    } while (stackFrame < trace.FrameCount - 1);
                }
            }
            catch (Exception ex)
            {
                // On failure the text built so far, or an empty string, is returned.
                DiagnosticFailureErrorLog.DumpError(ex, "Exception @ TraceProcessor::GetStackTrace");
            }

            return stackTrace;
        }
        #endregion

        #region Dispose()
        /// <summary>
        /// Dispose() pattern
        /// </summary>
        /// <param name="disposing"></param>
        private void Dispose(bool disposing)
        {
            lock (m_syncFileTraceProcessorObject)
            {
                // After the first call the flag is false and the thread is null, so later calls,
                // including the finalizer, do nothing.
                if (m_processThreadRun == true && m_processThread != null)
                {
                    try
                    {
                        m_processThreadRun = false;
                        // Wakes the thread from WaitOne so it can see the cleared flag and exit;
                        // Join then waits for its last drain to finish.
                        m_processEvent.Set();
                        m_processThread.Join();
                        // Runs after Join, so entries the thread processed on its final pass are
                        // written too, even when the batch is below MaximumRequests.
                        SaveErrors();
                    }
                    catch (Exception ex)
                    {
                        // ThreadStateException is excluded from logging.
                        if (!(ex is ThreadStateException))
                        {
                            DiagnosticFailureErrorLog.DumpError(ex, "Exception @ TraceProcessor::Dispose");
                        }
                    }
                    finally
                    {
                        // Closed in finally so the event handle is released even when stopping or
                        // flushing fails.
                        m_processEvent.Close();
                        m_processThread = null;
                    }
                }
            }
        }

        /// <summary>
        /// Shutdown cleanup
        /// </summary>
        public void Dispose()
        {
            // The finalizer is suppressed before the shutdown runs, so a finalizer does not repeat
            // it later.
            GC.SuppressFinalize(this);
            Dispose(true);
        }
        #endregion
    }
}
