using System;
using System.Collections.Specialized;
using System.Diagnostics;
using Galdevia.SBCC.Diagnostics;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Common.Utility;
using Microsoft.Practices.EnterpriseLibrary.Logging;
using Microsoft.Practices.EnterpriseLibrary.Logging.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;
using Galdevia.SBCC.Diagnostics.DataAccess;

namespace Galdevia.SBCC.Diagnostics.CustomTraceListeners
{
	/// <summary>
	/// A custom trace listener for writing messages to a database using the logging application block.
	/// </summary>
	[ConfigurationElementType(typeof (CustomTraceListenerData))]
	public sealed class DBTraceListener : CustomTraceListener, IDisposable
	{
		#region Constructors and Destructors

		/// <summary>
		/// The default constructor.
		/// </summary>
		public DBTraceListener() : base()
		{
		}

		~DBTraceListener()
		{
			// Only the base cleanup with disposing false runs here; the buffer is not flushed when
			// the listener is finalized without Dispose.
			Dispose(false);
		}

		#endregion

		#region Public properties

		/// <summary>
		/// This is the default source that will be recorded if one is not provided.
		/// </summary>
		/// <value>The name of the source.</value>
		public string TraceSource
		{
			get { return m_traceSource; }
			set { m_traceSource = value; }
		}

		/// <summary>
		/// How many traces to hold in memory prior to writing to the database.
		/// </summary>
		/// <value>The maximum number of requests.</value>
		public int MaximumRequests
		{
			get { return m_maximumRequests; }
			set { m_maximumRequests = value; }
		}

		/// <summary>
		/// If true, the stack at the time a trace is recorded shall be added to the event detail.
		/// </summary>
		/// <value>true|false.</value>
		public bool IncludeStackTrace
		{
			get { return m_includeStack; }
			set { m_includeStack = value; }
		}

		/// <summary>Always true since it writes data into the database.</summary>
		/// <returns>Always true.
		///</returns>
		public override bool IsThreadSafe
		{
			// Shared buffering is left to the processor, so no listener-level lock is taken.
			get { return true; }
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Provides the additional implementation to write an object and its category to the database.
		/// </summary>
		/// <param name="o">
		/// Object is assumed to be a LogEntry object.  This object includes all the fields in the 
		/// LogEntry object.
		/// </param>
		/// <param name="category">The category to assign to the event.</param>
		public override void Write(object o, string category)
		{
			// Every public entry point swallows exceptions and reports them through
			// DiagnosticFailureErrorLog, so logging never throws back into the application.
			try
			{
				if (o != null)
				{
					// Only LogEntry objects are accepted; any other type throws, and the exception
					// is logged to the failure log and not rethrown.
					LogEntry le = o as LogEntry;
					if (le != null)
					{
					    // Entries are buffered by the processor and reach the database when
					    // MaximumRequests is reached or on Flush, Close or Dispose.
					    TraceProcessor.AddTrace(le,category);
					}
					else
					{
						throw new ArgumentException("Unexpected object type supplied", "o");
					}
				}
				else
				{
					throw new ArgumentNullException("o", "Null object supplied");
				}
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::Write");
			}
		}

		/// <summary>
		/// Provides the additional implementation to write a message and its category to the database.
		/// </summary>
		/// <param name="message">The message.</param>
		/// <param name="category">The category.</param>
		public override void Write(string message, string category)
		{
			try
			{
				// An empty or null message is rejected and reported to the failure log, so blank
				// lines are never stored.
				if (!String.IsNullOrEmpty(message))
				{
					LogEntry le = new LogEntry {Message = message};

				    TraceProcessor.AddTrace(le,category);
				}
				else
				{
					throw new ArgumentException("Unexpected empty or null message supplied", "message");
				}
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::Write");
			}
		}

		/// <summary>
		/// Provides the additional implementation to write a message to the database.
		/// </summary>
		/// <param name="message">The message.</param>
		public override void Write(string message)
		{
			try
			{
				// Routing through the two-argument overload applies its empty-message check; the
				// category is an empty string.
				Write(message, String.Empty);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::Write");
			}
		}

		/// <summary>
		/// Provides the additional implementation to write an object to the database.
		/// </summary>
		/// <param name="o">The object to write.</param>
		public override void Write(object o)
		{
			try
			{
				// An empty category is passed so the object overload with category does the type
				// check.
				Write(o, String.Empty);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex,"Exception @ DBTraceListener::Write");
			}
		}

		/// <summary>
		/// Writes a line to the database.
		/// </summary>
		/// <param name="message">The message.</param>
		public override void WriteLine(string message)
		{
			try
			{
				Write(message);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::WriteLine");
			}
		}

		/// <summary>
		/// Provides the additional implementation to write an object and its category to the database.
		/// </summary>
		/// <param name="o">The object to write.</param>
		/// <param name="category">The category.</param>
		public override void WriteLine(object o, string category)
		{
			try
			{
				Write(o, category);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::WriteLine");
			}
		}

		/// <summary>
		/// Provides the additional implementation to write a message and its category to the database.
		/// </summary>
		/// <param name="message">The message to write.</param>
		/// <param name="category">The category.</param>
		public override void WriteLine(string message, string category)
		{
			try
			{
				Write(message, category);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::WriteLine");
			}
		}

		/// <summary>
		/// Provides the additional implementation to write an object to the database.
		/// </summary>
		/// <param name="o">The object to write.</param>
		public override void WriteLine(object o)
		{
			try
			{
				Write(o);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::WriteLine");
			}
		}

		#endregion

		#region Protected methods

		/// <summary>
		/// Does nothing; indentation is not written to the database.
		/// </summary>
		protected override void WriteIndent()
		{
		}

		/// <summary>
		/// Writes the message; does not write message line.
		/// </summary>
		/// <param name="message">The message to write.</param>
		public override void Fail(string message)
		{
			try
			{
				Write(message);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::Fail");
			}
		}

		/// <summary>
		/// Writes the message; does not write message line.
		/// </summary>
		/// <param name="message">The message to write.</param>
		/// <param name="detailMessage">The detailMessage.</param>
		public override void Fail(string message, string detailMessage)
		{
			try
			{
				// Concatenation joins the two parts without a separator; "A" and "B" become "AB".
				// A null part counts as empty.
				Write(message + detailMessage);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::Fail");
			}
		}

		/// <summary>
		/// Flushes all data in the memory buffers to the database.
		/// </summary>
		public override void Close()
		{
			try
			{
				// Close and Flush both save the buffer; closing does not release the processor,
				// only Dispose does.
				TraceProcessor.SaveErrors();
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::Close");
			}
		}

		/// <summary>
		/// Flushes all data in the memory buffers to the database.
		/// </summary>
		public override void Flush()
		{
			try
			{
				TraceProcessor.SaveErrors();
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::Flush");
			}
		}

		/// <summary>
		/// Traces a transfer type event.
		/// </summary>
		/// <param name="eventCache">The event cache data.</param>
		/// <param name="source">The source adding the entry.</param>
		/// <param name="id">Not used.</param>
		/// <param name="message">The message.</param>
		/// <param name="relatedActivityId">Not used.</param>
		public override void TraceTransfer(TraceEventCache eventCache, string source, int id, string message,
		                                   Guid relatedActivityId)
		{
			try
			{
				Write(message);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::TraceTransfer");
			}
		}

		/// <summary>
		/// Traces a generic event.
		/// </summary>
		/// <param name="eventCache">The event cache data.</param>
		/// <param name="source">The source adding the entry.</param>
		/// <param name="eventType">The event type — Not used.</param>
		/// <param name="id">The ID — Not used.</param>
		/// <param name="message">The message to log.</param>
		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id,
		                                string message)
		{
			try
			{
				// Source, event type and id are dropped; only the message text is stored.
				Write(message);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::TraceEvent");
			}
		}

		/// <summary>
		/// Traces a data entry type.
		/// </summary>
		/// <param name="eventCache">The event cache data.</param>
		/// <param name="source">The source adding the entry.</param>
		/// <param name="eventType">The event type — Not used.</param>
		/// <param name="id">The ID.</param>
		/// <param name="data">THe data to add to the entry.</param>
		public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id,
		                               object data)
		{
			try
			{
				// A non-LogEntry payload such as a string is reported as an unexpected type and
				// not stored.
				Write(data);
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::TraceData");
			}
		}

		/// <summary>
		/// Traces a data entry type.
		/// </summary>
		/// <param name="eventCache">The event cache data.</param>
		/// <param name="source">The source adding the entry.</param>
		/// <param name="eventType">The event type — Not used.</param>
		/// <param name="id">The ID.</param>
		/// <param name="data">The data array.</param>
		public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id,
		                               params object[] data)
		{
			try
			{
				// A null data array throws here and is logged; a null element is logged and stops
				// the remaining elements from being written.
				foreach (object o in data)
				{
					Write(o);
				}
			}
			catch (Exception ex)
			{
				DiagnosticFailureErrorLog.DumpError(ex, "Exception @ DBTraceListener::TraceData");
			}
		}

		/// <summary>
		/// Formatted events are discarded; nothing is buffered for them.
		/// </summary>
		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id,
		                                string format, params object[] args)
		{
		}

		/// <summary>
		/// Events without a message are discarded.
		/// </summary>
		public override void TraceEvent(TraceEventCache eventCache, string source, TraceEventType eventType, int id)
		{
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Flush runs before the processor is disposed so buffered entries are written while
			// the processor can still save them.
			Flush();
			// The processor is shared through its Instance, so disposing it here affects every
			// other listener that uses the same instance.
			TraceProcessor.Dispose();
			base.Dispose(true);
			// Dispose already flushed and released the processor, so the finalizer must not run it
			// again.
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Private methods

	    private TraceProcessor TraceProcessor
	    {
	        get
	        {
	            // Every access re-reads the configuration attributes and pushes them onto the
	            // shared processor instance, so the last listener to touch it decides its buffer
	            // size, source and stack setting. Attribute values win over the properties; an
	            // empty or missing attribute falls back to the property.
	            var processor = DataAccess.TraceProcessor.Instance;

                    // Attribute keys differ in case ("MaximumRequests", "traceSource",
                    // "IncludeStackTrace"), so configuration must spell them this way to be picked
                    // up.
                    StringDictionary d = Attributes;
                    if (d != null)
                    {
                        var sMaxRequests = d["MaximumRequests"];

                        if (!String.IsNullOrEmpty(sMaxRequests))
                        {
                            // Int32.Parse throws on a non-numeric value such as "20x"; the
                            // exception escapes this getter and is caught by whichever Write,
                            // Flush or Close called it, so the trace is dropped rather than
                            // stored.
                            processor.MaximumRequests = Int32.Parse(sMaxRequests);
                        }
                        else
                        {
                            processor.MaximumRequests = MaximumRequests;
                        }

                        var sTraceSource = d["traceSource"];

                        if (!String.IsNullOrEmpty(sTraceSource))
                        {
                            processor.TraceSource = sTraceSource;
                        }
                        else
                        {
                            processor.TraceSource = TraceSource;
                        }

                        var sIncludeStack = d["IncludeStackTrace"];

                        if (!String.IsNullOrEmpty(sIncludeStack))
                        {
                            // Boolean.Parse accepts only "true" or "false" in any letter case,
                            // with surrounding spaces allowed; "1" or "yes" throws and the current
                            // trace is lost in the caller's catch.
                            processor.IncludeStackTrace = Boolean.Parse(sIncludeStack);
                        }
                        else
                        {
                            processor.IncludeStackTrace = IncludeStackTrace;
                        }
                    }
                    else
                    {
                        // Without an attribute dictionary the property values are used as they
                        // stand: 20 requests, an empty source and stack capture on, unless set
                        // otherwise.
                        processor.MaximumRequests = MaximumRequests;
                        processor.TraceSource = TraceSource;
                        processor.IncludeStackTrace = IncludeStackTrace;
                    }

                    return processor;
	        }
	    }

		#endregion

		#region Private attributes

		//Buffering
	    private const int DefaultMaximumRequests = 20;
		/// <summary>
		/// A buffer of 20 entries is used unless configuration or the property sets another value.
		/// </summary>
		private int m_maximumRequests = DefaultMaximumRequests;

		private string m_traceSource = String.Empty;
		private const bool DefaultIncludeStack = true;
		private bool m_includeStack = DefaultIncludeStack;

		#endregion
	}
}
