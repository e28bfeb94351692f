#region Namespaces

using System;
using System.Collections.Generic;

#endregion

namespace Galdevia.SBCC.Diagnostics
{
    #region Trace

    /// <summary>
    /// Defines a trace containing details about software execution.
    /// </summary>
    [Serializable()]
    public sealed class Trace
    {
        /// <summary>
        /// Every field starts null or zero and nothing here fills them, so consumers must allow for
        /// any property being unset.
        /// </summary>
        private TraceCorrelation correlation = null;
        private string category = null;
        private string description = null;
        private string detaileddescription = null;
        private string tracesource = null;
        private string process = null;
        private string action = null;
        private long traceId = 0;
        /// <summary>
        /// The date and time is kept as a string, so the format is whatever the producer wrote and
        /// is never parsed here.
        /// </summary>
        private string traceDateTime = null;
        private string stacktrace = null;
        /// <summary>
        /// The dictionary is assigned as given, so the trace shares the caller's instance rather
        /// than holding a copy.
        /// </summary>
        private IDictionary<string, string> extendedProperties = null;
        private string machineName = null;
        private string userName = null;

        /// <summary>
        /// Get or set the trace correlation.
        /// </summary>
        public TraceCorrelation Correlation
        {
            get { return this.correlation; }
            set { this.correlation = value; }

        }

        /// <summary>
        /// Get or set the extended properties.
        /// </summary>
        public IDictionary<string, string> ExtendedProperties
        {
            get { return this.extendedProperties; }
            set { this.extendedProperties = value; }
        }

        /// <summary>
        /// Get or set the trace category.
        /// </summary>
        public string Category
        {
            get { return this.category; }
            set { this.category = value; }
        }

        /// <summary>
        /// Get or set the machine name where the trace originated from.
        /// </summary>
        public string MachineName
        {
            get { return this.machineName; }
            set { this.machineName = value; }
        }

        /// <summary>
        /// Get or set the user name who experienced the trace original problem.
        /// </summary>
        public string UserName
        {
            get { return this.userName; }
            set { this.userName = value; }
        }

        /// <summary>
        /// Get or set the stack trace.
        /// </summary>
        public string StackTrace
        {
            get { return this.stacktrace; }
            set { this.stacktrace = value; }
        }

        /// <summary>
        /// Get or set the creation date and time of the trace.
        /// </summary>
        public string TraceDateTime
        {
            get { return this.traceDateTime; }
            set { this.traceDateTime = value; }
        }

        /// <summary>
        /// Get or set the trace Id number.
        /// </summary>
        public long TraceId
        {
            // Nothing here assigns or checks the identifier, so duplicates and zero are possible
            // unless the producer prevents them.
            get { return this.traceId; }
            set { this.traceId = value; }
        }

        /// <summary>
        /// Get or set the trace short description.
        /// </summary>
        public string Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        /// <summary>
        /// Get or set the trace detailed description.
        /// </summary>
        public string DetailedDescription
        {
            get { return this.detaileddescription; }
            set { this.detaileddescription = value; }
        }

        /// <summary>
        /// Get or set the class names where the trace originated.
        /// </summary>
        public string TraceSource
        {
            // Stored as plain text, so a list of several class names is whatever single string the
            // producer builds.
            get { return this.tracesource; }
            set { this.tracesource = value; }
        }

        /// <summary>
        /// Get or set the process name where the trace originated.
        /// </summary>
        public string TraceProcess
        {
            get { return this.process; }
            set { this.process = value; }
        }

        /// <summary>
        /// Get or set the trace action taken.
        /// </summary>
        public string TraceAction
        {
            get { return this.action; }
            set { this.action = value; }
        }
    }

    #endregion
}
