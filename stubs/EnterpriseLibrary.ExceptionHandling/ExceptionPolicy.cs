// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.ExceptionHandling.ExceptionPolicy.
// One policy, "Default": the exception is written to the log category "General" as an error entry (see
// the Logging stand-in), no replacement exception is made, and true tells the caller to rethrow.
using System;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging;

namespace Microsoft.Practices.EnterpriseLibrary.ExceptionHandling
{
    public static class ExceptionPolicy
    {
        public const string DefaultPolicyName = "Default";
        public const string LogCategory = "General";

        public static bool HandleException(Exception exceptionToHandle, string policyName, out Exception exceptionToThrow)
        {
            if (exceptionToHandle == null) throw new ArgumentNullException("exceptionToHandle");
            if (!string.Equals(policyName, DefaultPolicyName, StringComparison.Ordinal))
                throw new ArgumentException("The exception policy \"" + policyName + "\" is not configured", "policyName");

            exceptionToThrow = null;
            LogEntry entry = new LogEntry();
            entry.Categories.Add(LogCategory);
            entry.Severity = TraceEventType.Error;
            entry.Title = exceptionToHandle.GetType().FullName;
            entry.Message = exceptionToHandle.ToString();
            Logger.Write(entry);
            return true;
        }
    }
}
