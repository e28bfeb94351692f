/*
 * Uses reflection to reach ASP.NET's non-public HttpRuntime state, so it can stop the runtime's
 * file change monitor and read the recorded shutdown message and stack trace. The static fields
 * look up the runtime field, the monitor field and the monitor's Stop method once, when the type
 * initializes. The properties then fetch the live objects on every call.
 */
using System.Reflection;
using System.Web;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public static class DomainUnloadWatcher
    {
        private static readonly FieldInfo m_theRuntime = typeof(HttpRuntime).GetField("_theRuntime", BindingFlags.NonPublic | BindingFlags.Static);

        private static readonly FieldInfo m_fileChangesMonitor = typeof(HttpRuntime).GetField("_fcm", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// Static initializers run in textual order, so this line must stay below
        /// m_fileChangesMonitor, whose FieldType it reads.
        /// </summary>
        private static readonly MethodInfo m_fileChangesMonitorStop = m_fileChangesMonitor.FieldType.GetMethod("Stop", BindingFlags.NonPublic | BindingFlags.Instance);

        private static object HttpRuntime
        {
            get
            {
                // The field is static, so no target instance is passed.
                return m_theRuntime.GetValue(null);
            }
        }

        private static object FileChangesMonitor
        {
            get
            {
                return m_fileChangesMonitor.GetValue(HttpRuntime);
            }
        }

        public static void ShutdownFileMonitoring()
        {
            m_fileChangesMonitorStop.Invoke(FileChangesMonitor, null);
        }

        /// <summary>
        /// Gets the shutdown reason.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="stackTrace">The stack trace.</param>
        public static void GetShutdownReason(out string message, out string stackTrace)
        {
            // GetField with InvokeMember reads the named field on the runtime's actual type at
            // each call, instead of using a cached FieldInfo.
            message = (string)HttpRuntime.GetType().InvokeMember("_shutDownMessage",
                       BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null,
                       HttpRuntime, null);

            stackTrace = (string)HttpRuntime.GetType().InvokeMember("_shutDownStack",
                       BindingFlags.NonPublic | BindingFlags.GetField | BindingFlags.Instance, null,
                       HttpRuntime, null);
        }
    }
}
