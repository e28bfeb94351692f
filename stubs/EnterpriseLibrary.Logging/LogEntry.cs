// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Logging.LogEntry: one log
// message with its categories, severity, correlation id, process/thread context and extended properties.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
    [Serializable]
    public class LogEntry
    {
        private StringBuilder m_errorMessages;

        public LogEntry()
        {
            Message = string.Empty;
            Title = string.Empty;
            Categories = new List<string>();
            Priority = -1;
            Severity = TraceEventType.Information;
            TimeStamp = DateTime.UtcNow;
            ExtendedProperties = new Dictionary<string, object>();
            MachineName = Environment.MachineName;
            Process process = Process.GetCurrentProcess();
            ProcessId = process.Id.ToString();
            ProcessName = process.ProcessName;
            ManagedThreadName = Thread.CurrentThread.Name;
            // Win32ThreadId here holds the managed thread id, not the operating-system thread id
            // that Enterprise Library's LogEntry records.
            Win32ThreadId = Thread.CurrentThread.ManagedThreadId.ToString();
        }

        public string Message { get; set; }
        public string Title { get; set; }
        public ICollection<string> Categories { get; set; }
        public int Priority { get; set; }
        public int EventId { get; set; }
        public TraceEventType Severity { get; set; }
        public string LoggedSeverity { get { return Severity.ToString(); } }
        public DateTime TimeStamp { get; set; }
        public string MachineName { get; set; }
        public string ProcessId { get; set; }
        public string ProcessName { get; set; }
        public string ManagedThreadName { get; set; }
        public string Win32ThreadId { get; set; }
        public Guid ActivityId { get; set; }
        public IDictionary<string, object> ExtendedProperties { get; set; }

        /// <summary>The messages added with AddErrorMessage, one a line; null when there are none.</summary>
        public string ErrorMessages
        {
            get { return m_errorMessages == null ? null : m_errorMessages.ToString(); }
        }

        public void AddErrorMessage(string message)
        {
            if (m_errorMessages == null) m_errorMessages = new StringBuilder();
            m_errorMessages.Insert(0, Environment.NewLine);
            m_errorMessages.Insert(0, Environment.NewLine);
            m_errorMessages.Insert(0, message);
        }

        /// <summary>
        /// Writes one line in a fixed layout of its own, whereas Enterprise Library's LogEntry
        /// formats itself through a text formatter template.
        /// </summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            text.Append(TimeStamp.ToString("o")).Append(' ').Append(LoggedSeverity)
                .Append(" [").Append(string.Join(",", new List<string>(Categories ?? new List<string>()).ToArray())).Append("] ")
                .Append(ActivityId).Append(' ').Append(Title).Append(": ").Append(Message);
            foreach (KeyValuePair<string, object> property in ExtendedProperties)
                text.Append("; ").Append(property.Key).Append('=').Append(property.Value);
            if (m_errorMessages != null) text.Append("; errors: ").Append(m_errorMessages.ToString().Trim());
            return text.ToString();
        }
    }
}
