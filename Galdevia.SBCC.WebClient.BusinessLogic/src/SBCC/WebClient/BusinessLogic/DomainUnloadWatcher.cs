using System.Reflection;
using System.Web;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  public static class DomainUnloadWatcher
  {
    #region Static constructor

    // Pull all the reflection related logic into a static constructor so that it is done only once.
    static DomainUnloadWatcher()
    {
      // These are private HttpRuntime members found by reflection. If a name is absent, the lookup
      // gives null and the static constructor throws when it dereferences it.
      m_theRuntime = typeof(HttpRuntime).GetField("_theRuntime", BindingFlags.NonPublic | BindingFlags.Static);
      m_fileChangesMonitor = typeof(HttpRuntime).GetField("_fcm", BindingFlags.NonPublic | BindingFlags.Instance);
      // Stop is looked up on the declared type of the monitor field.
      m_fileChangesMonitorStop = m_fileChangesMonitor.FieldType.GetMethod("Stop", BindingFlags.NonPublic | BindingFlags.Instance);
    }

    #endregion

    private readonly static FieldInfo m_theRuntime = null;
    private readonly static FieldInfo m_fileChangesMonitor = null;
    private readonly static MethodInfo m_fileChangesMonitorStop = null;

    #region Private properties

    // Gets the one and only HttpRuntime in the app domain.
    private static object HttpRuntime
    {
      get
      {
        // The runtime field is static, so the target is null.
        return m_theRuntime.GetValue(null);
      }
    }
    
    // Gets the HttpRuntime's FileChangeMonitor
    private static object FileChangesMonitor
    {
      get
      {
        return m_fileChangesMonitor.GetValue(HttpRuntime);
      }
    }

    #endregion

    #region Public methods

    /// <summary>
    /// Method to perform a clean shutdown of the underlying file monitoring system
    /// </summary>
    public static void ShutdownFileMonitoring()
    {
      // Stops the file change monitor of the current HttpRuntime by calling its private Stop
      // method.
      m_fileChangesMonitorStop.Invoke(FileChangesMonitor, null);
    }

    /// <summary>
    /// Retrieve the app domain's shutdown reason and call stack. The results
    /// are put into the output parameters.
    /// </summary>
    /// <param name="message"></param>
    /// <param name="stackTrace"></param>
    public static void GetShutdownReason(out string message, out string stackTrace)
    {
      // Both values are read from private instance fields of the runtime; either may be null if no
      // shutdown has been recorded.
      message = (string)HttpRuntime.GetType().InvokeMember("_shutDownMessage", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField, null, HttpRuntime, null);
      stackTrace = (string)HttpRuntime.GetType().InvokeMember("_shutDownStack", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField, null, HttpRuntime, null);
    }

    #endregion
  }
}
