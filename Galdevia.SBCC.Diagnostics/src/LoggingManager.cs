using System;
using System.Diagnostics;
using System.Threading;
using System.Collections.Generic;

// For Custom Entlib Logging & Exception handling:
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.ExceptionHandling;

// For Source Information, Machine & Username:
using System.Web;
using System.Security.Principal;

namespace Galdevia.SBCC.Diagnostics
{
    /// <summary>
    /// Trace log manager class that provides for .NET Enterprise Library based Logging and Exception handling. 
    /// Helps log messages and assist with simplifying the activity id generation for correlating entries in the log.
    /// </summary>
    public sealed class LoggingManager : IDisposable
    {
        private static readonly object m_syncInstanceObject = new object();

        private bool m_loggingManagerDisposed = false;
        private bool m_enableTracing;
        private bool m_debugBreakWarningError;
        private bool m_debugBreakErrorOnly;
        private bool m_debugViewer;

        /// <summary>
        /// Marked volatile so a thread that skips the lock at the outer null check sees a fully
        /// constructed instance.
        /// </summary>
        private static volatile LoggingManager m_logManager = null;

        /// <summary>
        /// The operation name and activity id are kept per thread, so each thread logs its own
        /// logical operation. The flags and category belong to the single shared instance.
        /// </summary>
        [ThreadStatic] private static Guid m_activityId;
        [ThreadStatic] private static string m_operation;
        private string m_category = "Database";
        private readonly object m_syncOperationObject = new object();

        private LoggingManager()
        {
        }

        /// <summary>
        /// Get the instance of the singleton class.
        /// If the instance has not yet been created, it is created before returning the object.
        /// </summary>
        public static LoggingManager Instance
        {
            get
            {
                // Implement double lock pattern for locking procedure intialization.
                if (m_logManager == null)
                {
                    // Synchronize the code that create the instance
                    lock (m_syncInstanceObject)
                    {
                        // This second check inside the lock ensures that two threads passing the
                        // outer check together still create only one instance.
                        if (m_logManager == null)
                            m_logManager = new LoggingManager();
                    }
                }

                return m_logManager;
            }
        }

        /// <summary>
        /// Finalizer that calls dispose when the object has not already been disposed.
        /// </summary>
        ~LoggingManager()
        {
            // Do not re-create Dispose clean-up code here.
            // Make call for dispose internally for proper dispose pattern.
            Dispose(false);
        }

        #region IDisposable Members

        /// <summary>
        /// Dispose method meant to be called deterministically from using block for safe release of resources.
        /// </summary>
        public void Dispose()
        {
            // Make call for dispose internally for proper dispose pattern.
            Dispose(true);
            // Finalization is suppressed because the managed cleanup has already run.
            GC.SuppressFinalize(this);
        }

        #endregion

        /// <summary>
        /// Trace source key category for the tracing events
        /// </summary>
        public string TraceSourceCategoryKey
        {
            get
            {
                return m_category;
            }
            // CreateLogEntry reads this value for each entry created afterwards. The default is
            // "Database", and the value is not checked for null.
            set
            {
                m_category = value;
            }
        }

        /// <summary>
        /// Gets or sets the value to determine to enable tracing or not during runtime.
        /// </summary>
        /// <value>Boolean value.</value>
        public bool EnableTracing
        {
            get
            {
                return m_enableTracing;
            }
            set
            {
                m_enableTracing = value;
            }
        }

        /// <summary>
        /// Gets or sets the value to determine to break application during debugging or not during runtime for warning events.
        /// </summary>
        /// <value>Boolean value.</value>
        public bool DebugBreakWarningError
        {
            get
            {
                return m_debugBreakWarningError;
            }
            set
            {
                m_debugBreakWarningError = value;
            }
        }

        /// <summary>
        /// Gets or sets the value to determine to break application during debugging or not during runtime for error events.
        /// </summary>
        /// <value>Boolean value.</value>
        public bool DebugBreakErrorOnly
        {
            get
            {
                return m_debugBreakErrorOnly;
            }
            set
            {
                m_debugBreakErrorOnly = value;
            }
        }

        /// <summary>
        /// Gets or sets the value to determine to enable debug view or not during runtime.
        /// </summary>
        /// <value>Boolean value.</value>
        public bool DebugView
        {
            get
            {
                return m_debugViewer;
            }
            set
            {
                m_debugViewer = value;
            }
        }

        /// <summary>
        /// Gets and sets the current logical operation activity id.
        /// </summary>
        public Guid CurrentActivityId
        {
            get
            {
                return m_activityId;
            }

            // Assigning a non-empty value here makes the next StartLogicalOperation reuse it
            // instead of creating a new Guid. This setter does not take m_syncOperationObject.
            set
            {
                m_activityId = value;
            }
        }

        /// <summary>
        /// Starts a new logical operation correlation in the log.
        /// </summary>
        /// <param name="operation">Unique operation name to be associated with a specific named correlation activity id stored in thread local storage.</param>
        public void StartLogicalOperation(string operation)
        {
            try
            {
                // Null or empty names are ignored, so no id is created and nothing is stored.
                if (!String.IsNullOrEmpty(operation))
                {
                    lock (m_syncOperationObject)
                    {
                        // The id is kept across calls until StopLogicalOperation resets it. So
                        // Start("A") followed by Start("B") maps both names to the same Guid, and
                        // only the first Start after a Stop, or after construction, creates a new
                        // one.
                        if (m_activityId == Guid.Empty) // Only re-create a new one until previous logicalOperation is completed
                        {
                            m_activityId = Guid.NewGuid();
                        }

                        // The operation name is this thread's. CreateLogEntry reads this thread's
                        // slot under it, so another thread's Start("B") does not change it.
                        m_operation = operation;

                        SetValueinTLS(operation, m_activityId);
                    }
                }
            }
            catch (Exception Ex)
            {
                DiagnosticFailureErrorLog.DumpError(Ex, new object[] { "Exception @ LoggingManager::StartLogicalOperation" });
            }
        }

        /// <summary>
        /// Stops and completes the thread based operation correlation in the log.
        /// </summary>
        /// <param name="operation">Unique operation name to be associated with a specific named correlation activity id stored in thread local storage.</param>
        public void StopLogicalOperation(string operation)
        {
            try
            {
                // Null or empty names leave the current operation and activity id untouched.
                if (!String.IsNullOrEmpty(operation))
                {
                    lock (m_syncOperationObject)
                    {
                        // After Stop the name stays in m_operation, so later entries still carry
                        // it in the Operation property. Their activity id is Guid.Empty, because
                        // both the slot and m_activityId are cleared.
                        m_operation = operation;

                        object data = operation;
                        // Only this thread's value in the named slot is cleared. Other threads
                        // that stored an id under this name keep it.
                        Thread.SetData(Thread.GetNamedDataSlot(data.ToString()), null);

                        m_activityId = Guid.Empty; // Reset new logicalOperation 
                    }
                }
            }
            catch (Exception Ex)
            {
                DiagnosticFailureErrorLog.DumpError(Ex, new object[] { "Exception @ LoggingManager::StopLogicalOperation" });
            }
        }

        /// <summary>
        /// Get the correlated guid value from thread local storage that is mapped to a unique correlation key name.
        /// </summary>
        public static Guid GetActivityId(string key)
        {
            Guid activityId = Guid.Empty;

            try
            {
                // A null or empty key returns Guid.Empty without touching thread storage.
                if (!String.IsNullOrEmpty(key))
                {
                    activityId = GetValueFromTLS(key);
                }

            }
            catch (Exception Ex)
            {
                DiagnosticFailureErrorLog.DumpError(Ex, new object[] { "Exception @ LoggingManager::GetActivityId" });
            }

            return activityId;
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        public void AddEntry(TraceEventType type, string message)
        {
            AddEntry(type, message, String.Empty);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="traceAction">Trace message activity action</param>
        public void AddEntry(TraceEventType type, string message, string traceAction)
        {
            AddEntry(type, message, traceAction, null);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="tracemessage">Actual log message</param>
        /// <param name="traceAction">Trace message activity action</param>
        /// <param name="errormessage">List of error messages</param>
        public void AddEntry(TraceEventType type, string tracemessage, string traceAction, string[] errormessage)
        {
            AddEntry(type, tracemessage, (Dictionary<string, object>)null, traceAction, errormessage);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="tracemessage">Actual log message</param>
        /// <param name="errormessage">List of error messages</param>
        public void AddEntry(TraceEventType type, string tracemessage, string[] errormessage)
        {
            AddEntry(type, tracemessage, String.Empty, null, errormessage);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="prop1">Property Name</param>
        /// <param name="value1">Property Value</param>
        public void AddEntry(TraceEventType type, string message, string prop1, object value1)
        {
            AddEntry(type, message, prop1, value1, String.Empty);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="prop1">Property Name</param>
        /// <param name="value1">Property Value</param>
        /// <param name="traceAction">Trace message activity action</param>
        public void AddEntry(TraceEventType type, string message, string prop1, object value1, string traceAction)
        {
            AddEntry(type, message, prop1, value1, traceAction, null);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="prop1">Property Name</param>
        /// <param name="value1">Property Value</param>
        /// <param name="errorMessage">List of error messages</param>
        public void AddEntry(TraceEventType type, string message, string prop1, object value1, string[] errorMessage)
        {
            AddEntry(type, message, prop1, value1, String.Empty, errorMessage);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="prop1">Property Name</param>
        /// <param name="value1">Property Value</param>
        /// <param name="traceAction">Trace message activity action</param>
        /// <param name="errorMessage">List of error messages</param>
        public void AddEntry(TraceEventType type, string message, string prop1, object value1, string traceAction, string[] errorMessage)
        {
            try
            {
                if (m_enableTracing)
                {
                    LogEntry traceLogEntry = CreateLogEntry(type, message, traceAction, errorMessage);
                    // Extended property names must be unique and non-null. A prop1 of "UserName"
                    // or "Operation" collides with the keys CreateLogEntry adds, the Add throws,
                    // and the entry is handed to DumpError instead of being written.
                    traceLogEntry.ExtendedProperties.Add(prop1, value1);

                    // Add a trace log entry for this message
                    Logger.Write(traceLogEntry);
                }

                // Breaking does not depend on EnableTracing. With DebugBreakErrorOnly false, every
                // type except Information and Verbose breaks, including Warning, Start, Stop,
                // Suspend, Resume and Transfer. With it true, only Critical and Error break.
                // DebugBreakErrorOnly has no effect while DebugBreakWarningError is false.
                if (m_debugBreakWarningError && type != TraceEventType.Information && type != TraceEventType.Verbose)
                {
                    if (type == TraceEventType.Critical || type == TraceEventType.Error || (m_debugBreakErrorOnly == false))
                    {
                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while building or writing the entry are handed to DumpError and not
                // rethrown to the caller.
                DiagnosticFailureErrorLog.DumpError(ex, new object[] { "Exception @ LoggingManager::AddEntry" });
            }
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="prop1">Property Name</param>
        /// <param name="value1">Property Value</param>
        /// <param name="prop2">Property Name</param>
        /// <param name="value2">Property Value</param>
        public void AddEntry(TraceEventType type, string message, string prop1, object value1, string prop2, object value2)
        {
            AddEntry(type, message, prop1, value1, prop2, value2, String.Empty);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="prop1">Property Name</param>
        /// <param name="value1">Property Value</param>
        /// <param name="prop2">Property Name</param>
        /// <param name="value2">Property Value</param>
        /// <param name="traceAction">Trace message activity action</param>
        public void AddEntry(TraceEventType type, string message, string prop1, object value1, string prop2, object value2, string traceAction)
        {
            AddEntry(type, message, prop1, value1, prop2, value2, traceAction, null);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="prop1">Property Name</param>
        /// <param name="value1">Property Value</param>
        /// <param name="prop2">Property Name</param>
        /// <param name="value2">Property Value</param>
        /// <param name="errorMessage">List of error messages</param>
        public void AddEntry(TraceEventType type, string message, string prop1, object value1, string prop2, object value2, string[] errorMessage)
        {
            AddEntry(type, message, prop1, value1, prop2, value2, String.Empty, errorMessage);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="prop1">Property Name</param>
        /// <param name="value1">Property Value</param>
        /// <param name="prop2">Property Name</param>
        /// <param name="value2">Property Value</param>
        /// <param name="traceAction">Trace message activity action</param>
        /// <param name="errorMessage">List of error messages</param>
        public void AddEntry(TraceEventType type, string message, string prop1, object value1, string prop2, object value2, string traceAction, string[] errorMessage)
        {
            try
            {
                if (m_enableTracing)
                {
                    LogEntry traceLogEntry = CreateLogEntry(type, message, traceAction, errorMessage);
                    traceLogEntry.ExtendedProperties.Add(prop1, value1);
                    traceLogEntry.ExtendedProperties.Add(prop2, value2);

                    // Add a trace log entry for this message
                    Logger.Write(traceLogEntry);
                }

                if (m_debugBreakWarningError && type != TraceEventType.Information && type != TraceEventType.Verbose)
                {
                    if (type == TraceEventType.Critical || type == TraceEventType.Error || (m_debugBreakErrorOnly == false))
                    {
                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DiagnosticFailureErrorLog.DumpError(ex, new object[] { "Exception @ LoggingManager::AddEntry" });
            }
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="properties">Name/Value pair list</param>
        public void AddEntry(TraceEventType type, string message, Dictionary<string, object> properties)
        {
            AddEntry(type, message, properties, String.Empty);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="properties">Name/Value pair list</param>
        /// <param name="traceAction">Trace message activity action</param>
        public void AddEntry(TraceEventType type, string message, Dictionary<string, object> properties, string traceAction)
        {
            AddEntry(type, message, properties, traceAction, null);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="properties">Name/Value pair list</param>
        /// <param name="errorMessage">List of error messages</param>
        public void AddEntry(TraceEventType type, string message, Dictionary<string, object> properties, string[] errorMessage)
        {
            AddEntry(type, message, properties, String.Empty, errorMessage);
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="properties">Name/Value pair list</param>
        /// <param name="traceAction">Trace message activity action</param>
        /// <param name="errorMessage">List of error messages</param>
        public void AddEntry(TraceEventType type, string message, Dictionary<string, object> properties, string traceAction, string[] errorMessage)
        {
            try
            {
                if (m_enableTracing)
                {
                    LogEntry traceLogEntry = CreateLogEntry(type, message, traceAction, errorMessage);

                    // A null dictionary just means the entry has no extra properties.
                    if (properties != null)
                    {
                        foreach (KeyValuePair<string, object> property in properties)
                        {
                            // The same uniqueness rule applies to every dictionary key, and one
                            // clashing key drops the whole entry.
                            traceLogEntry.ExtendedProperties.Add(property.Key, property.Value);
                        }
                    }

                    // Add a trace log entry for this message
                    Logger.Write(traceLogEntry);
                }

                if (m_debugBreakWarningError && type != TraceEventType.Information && type != TraceEventType.Verbose)
                {
                    if (type == TraceEventType.Critical || type == TraceEventType.Error || (m_debugBreakErrorOnly == false))
                    {
                        if (Debugger.IsAttached)
                        {
                            Debugger.Break();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DiagnosticFailureErrorLog.DumpError(ex, new object[] { "Exception @ LoggingManager::AddEntry" });
            }
        }

        /// <summary>
        /// Adds a message to the Trace Log.
        /// </summary>
        /// <param name="type">Log message type</param>
        /// <param name="message">Actual log message</param>
        /// <param name="properties">Name/Value pair list</param>
        /// <param name="traceAction">Trace message activity action</param>
        /// <param name="errorMessage">List of error messages</param>
        /// <param name="traceCategory">Trace message from which category</param>
        /// <param name="traceSource">Trace message from which source</param>
        /// <param name="timeStamp">Time stamp when the trace message generated</param>
        /// <param name="username">User name</param>
        /// <param name="machineName">Machine name</param>
        public void ForceAddEntry(TraceEventType type, string message, Dictionary<string, object> properties, string traceAction, string[] errorMessage, string traceCategory, string traceSource, DateTime timeStamp, string username, string machineName)
        {
            try
            {
                // Unlike AddEntry, this writes even when EnableTracing is false and never breaks
                // into the debugger. It keeps the caller's time stamp, machine, user and category
                // instead of the current ones, and sets neither an activity id nor the Operation
                // property.
                LogEntry traceLogEntry = CreateForcedLogEntry(type, message, traceAction, errorMessage, traceCategory, traceSource, timeStamp, username, machineName);

                if (properties != null)
                {
                    foreach (KeyValuePair<string, object> property in properties)
                    {
                        traceLogEntry.ExtendedProperties.Add(property.Key, property.Value);
                    }
                }

                // Add a trace log entry for this message
                Logger.Write(traceLogEntry);
            }
            catch (Exception ex)
            {
                DiagnosticFailureErrorLog.DumpError(ex, new object[] { "Exception @ LoggingManager::ForceAddEntry" });
            }
        }

        /// <summary>
        /// Only the deterministic path does any work, so the finalizer path with disposing false
        /// changes nothing. A second Dispose is ignored because of the flag.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposing && !this.m_loggingManagerDisposed)
            {
                // This only ends the calling thread's operation, and Instance keeps returning this
                // same object afterwards. An empty m_operation makes the Stop call a no-op, but the
                // instance is still marked disposed.
                StopLogicalOperation(m_operation);
                m_loggingManagerDisposed = true;
            }
        }

        private static void SetValueinTLS(string operation, Guid activityId)
        {
            try
            {
                // GetNamedDataSlot allocates the named slot if it does not exist yet, so any name
                // is accepted.
                LocalDataStoreSlot correlatedSlot = Thread.GetNamedDataSlot(operation);
                Thread.SetData(correlatedSlot, activityId);
            }
            catch (Exception ex)
            {
                DiagnosticFailureErrorLog.DumpError(ex, new object[] { "Exception @ LoggingManager::SetValueinTLS" });
            }
        }

        private static Guid GetValueFromTLS(string operation)
        {
            Guid activityId = Guid.Empty;

            try
            {
                LocalDataStoreSlot correlatedSlot = Thread.GetNamedDataSlot(operation);

                // A slot never set on this thread reads null, which yields Guid.Empty.
                if (Thread.GetData(correlatedSlot) != null)
                {
                    // Only SetValueinTLS stores Guids here. If other code put a different type
                    // into a slot with the same name, the unboxing cast throws, and Guid.Empty is
                    // returned after DumpError.
                    activityId = (Guid)Thread.GetData(correlatedSlot);
                }
            }
            catch (Exception ex)
            {
                DiagnosticFailureErrorLog.DumpError(ex, new object[] { "Exception @ LoggingManager::GetValueFromTLS" });
            }

            return activityId;
        }

        private LogEntry CreateLogEntry(TraceEventType type, string traceMessage, string traceAction, string[] errorMessage)
        {
            LogEntry logEntry = new LogEntry();

            try
            {
                if (errorMessage != null)
                {
                    for (int counter = 0; (counter < errorMessage.Length); counter++)
                    {
                        logEntry.AddErrorMessage(errorMessage[counter]);
                    }
                }

                Guid activityId = Guid.Empty;
                if (!String.IsNullOrEmpty(m_operation))
                {
                    activityId = GetValueFromTLS(m_operation);
                }

                // The id stored for this thread's operation wins, and this thread's m_activityId
                // is only a fallback.
                if ((activityId == Guid.Empty) && (CurrentActivityId != Guid.Empty))
                {
                    activityId = CurrentActivityId;
                }

                logEntry.ActivityId = activityId;

                string username = GetUsername();
                // When no name can be found, this is skipped, so the UserName property may be
                // absent.
                if (username != null)
                {
                    logEntry.ExtendedProperties.Add("UserName", username);
                }

                // This property is always added, as an empty string when no operation has been
                // started.
                logEntry.ExtendedProperties.Add("Operation", m_operation ?? String.Empty);
                // The time stamp is local time, not UTC.
                logEntry.TimeStamp = DateTime.Now;
                logEntry.Message = traceMessage;
                logEntry.Categories.Add(m_category);
                logEntry.Severity = type;
                logEntry.Title = traceAction;
                // Every entry gets EventId 0 and Priority 1, so only Severity and category tell
                // entries apart.
                logEntry.EventId = 0;
                logEntry.Priority = 1;
            }
            catch (Exception Ex)
            {
               // If any step above throws, the partly filled entry is still returned and written
               // by the caller, for example without a Message or Categories.
               DiagnosticFailureErrorLog.DumpError(Ex, new object[] { "Exception @ LoggingManager::CreateLogEntry" });            
            }

            return logEntry;
        }

        private static LogEntry CreateForcedLogEntry(TraceEventType type, string traceMessage, string traceAction, string[] errorMessage, string traceCategory, string traceSource, DateTime timeStamp, string username, string machineName)
        {
            LogEntry logEntry = new LogEntry();

            try
            {
                if (errorMessage != null)
                {
                    for (int counter = 0; (counter < errorMessage.Length); counter++)
                    {
                        logEntry.AddErrorMessage(errorMessage[counter]);
                    }
                }

                if (username != null)
                {
                    logEntry.ExtendedProperties.Add("UserName", username);
                }

                logEntry.MachineName = machineName;
                // The replayed entry keeps its original time stamp instead of DateTime.Now.
                logEntry.TimeStamp = timeStamp;
                // Null parts concatenate as empty text. Source "Web" with message "Timeout" gives
                // "Web: Timeout", and a null source gives ": Timeout".
                logEntry.Message = traceSource + ": " + traceMessage;
                logEntry.Categories.Add(traceCategory);
                logEntry.Severity = type;
                logEntry.Title = traceAction;
                logEntry.EventId = 0;
                logEntry.Priority = 1;
            }
            catch (Exception Ex)
            {
               DiagnosticFailureErrorLog.DumpError(Ex, new object[] { "Exception @ LoggingManager::CreateForcedLogEntry" });
            }

            return logEntry;
        }

        private static string GetUsername()
        {
            string username = null;

            // Get username from the HttpContext if we aren't in a web-based application we'll get a null back here
            HttpContext httpContext = HttpContext.Current;
            if (httpContext != null)
            {
                IPrincipal user = HttpContext.Current.User;
                if (user != null)
                {
                    username = HttpContext.Current.User.Identity.Name;
                }
            }

            // With no HttpContext, or an empty name such as on an anonymous request, the current
            // Windows identity is used. Null is returned only when neither gives a name.
            if (String.IsNullOrEmpty(username))
            {
                WindowsIdentity id = WindowsIdentity.GetCurrent();
                if (id != null)
                {
                   username = id.Name;
                }
            }

            return username;
        }
    }
}
