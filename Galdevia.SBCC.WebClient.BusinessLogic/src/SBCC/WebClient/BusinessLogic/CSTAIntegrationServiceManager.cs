using System;
using System.Configuration;
using System.Security;
using System.Threading;
using System.Diagnostics;

using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.ServiceAgents;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  /// <summary>
  /// Business logic wrapper around the CSTA Integration service
  /// </summary>
  public static class CSTAIntegrationServiceManager
  {
    #region Public methods

    /// <summary>
    /// Closes the CSTA Integration service agent
    /// </summary>
    public static void Close()
    {
      if (m_anonymousServiceAgent != null)
      {
        ((IDisposable)m_anonymousServiceAgent).Dispose();
        m_anonymousServiceAgent = null;
      }
    }

    /// <summary>
    /// Read property for any exception thrown during the background initialization phase
    /// of the CSTA Integration service
    /// </summary>
    public static Exception InitializeException
    {
      get
      {
        return (m_initializeException);
      }
    }

    /// <summary>
    /// Read property for the last duration used to initialize the CSTA Integration service
    /// </summary>
    public static TimeSpan InitializeDuration
    {
      get
      {
        return (m_initializeDuration);
      }
    }

    /// <summary>
    /// Static method to asynchronously initialize the service represented by the service agent
    /// </summary>
    public static void Initialize(string hostname, string username, SecureString password)
    {
      Thread thread = null;
      DateTime initializeStartTime = DateTime.Now;

      // Run the initialize phase within it's own thread to avoid blocking the web server
      thread = new Thread(new ThreadStart(() =>
        {
          try
          {
            ICSTAIntegrationServiceAgent serviceAgent = m_anonymousServiceAgent;
            bool initialized = false;

            // Iterate until initialize has succeeded
            while (!initialized)
            {
              initialized = serviceAgent.Initialize(hostname, username, password);

              // If we were not successful, log the fact and wait for a while to give
              // the scope to correct the problem
              if (!initialized)
              {
                EventLogger.LogNonResource(EventLogger.EventLogSource.IPECCustomWebClient, EventLogEntryType.Warning, "CSTA Integration Service failed to initalize");
                // Waits 600000 ms, which is ten minutes, between attempts.
                Thread.Sleep(INITIALIZE_FAILED_DELAY_MS);
              }
              else
                m_initializeDuration = (DateTime.Now - initializeStartTime);
            }
          }
          // Thread abort exceptions are not treated as errors
          catch (Exception ex)
          {
            // A ThreadAbortException is rethrown by the runtime anyway at the end of the catch
            // block; here it is just not recorded as an error.
            if (!(ex is System.Threading.ThreadAbortException))
            {
              m_initializeException = ex;
              LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
              EventLogger.LogNonResource(EventLogger.EventLogSource.IPECCustomWebClient, EventLogEntryType.Error, ex.ToString());
            }
          }
        }));

      thread.Name = "InitializeCSTAThread";
      // A background thread does not keep the process alive when the app domain shuts down.
      thread.IsBackground = true;
      thread.Start();
    }

    /// <summary>
    /// Static method to invoke a web service to login or logout an agent extension
    /// </summary>
    /// <param name="extensionNumber">Number of the extension to (un)login</param>
    /// <param name="login">True to login or false to logout</param>
    public static void LoginAgent(string extensionNumber, bool login)
    {
      // These calls do not wait for Initialize to finish; they go straight to the agent in
      // whatever state it is in.
      ICSTAIntegrationServiceAgent serviceAgent = m_anonymousServiceAgent;
      serviceAgent.LoginAgent(extensionNumber, login);
    }

    /// <summary>
    /// Static method to invoke a web service to set or clear do not disturb on an agent extension
    /// </summary>
    /// <param name="extensionNumber">Number of the extension</param>
    /// <param name="doNotDisturb">True to set or false to clear do not disturb</param>
    public static void SetDoNotDisturbAgent(string extensionNumber, bool doNotDisturb)
    {
      ICSTAIntegrationServiceAgent serviceAgent = m_anonymousServiceAgent;
      serviceAgent.SetDoNotDisturbAgent(extensionNumber, doNotDisturb);
    }

    /// <summary>
    /// Method to add, login or remove an agent from a given hunt group
    /// </summary>
    /// <param name="extensionNumber"></param>
    /// <param name="queueName"></param>
    /// <param name="enable"></param>
    public static void HuntGroupEnableAgent(string extensionNumber, string queueName, bool enable)
    {
      ICSTAIntegrationServiceAgent serviceAgent = m_anonymousServiceAgent;
      serviceAgent.HuntGroupEnableAgent(extensionNumber, queueName, enable);
    }

    /// <summary>
    /// Method to invoke a Service Method that will allow an agent to drop the call on a specific extension
    /// </summary>
    /// <param name="extensionNumber"></param>
    public static void DropCall(string extensionNumber)
    {
      ICSTAIntegrationServiceAgent serviceAgent = m_anonymousServiceAgent;
      serviceAgent.DropCall(extensionNumber);
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Static class constructor
    /// </summary>
    static CSTAIntegrationServiceManager()
    {
      try
      {
        // Retrieve configured values from the app configuration file
        if (ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAIntegrationWebServiceMethodTimeoutMsKeyName] != null)
          m_methodTimeoutMs = int.Parse(ConfigurationManager.AppSettings[CSTAIntegrationDefinitions.CSTAIntegrationWebServiceMethodTimeoutMsKeyName]);

        // Create the service agent
        m_serviceAgentFactory = new ServiceAgentFactory();
        m_anonymousServiceAgent = m_serviceAgentFactory.GetCSTAIntegrationServiceAgent(m_methodTimeoutMs);
      }
      catch (Exception ex)
      {
        LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
        throw;
      }
    }

    #endregion

    #region Private static constants

    private const int INITIALIZE_FAILED_DELAY_MS = 600000;

    #endregion

    #region Private member properties

    private readonly static ServiceAgentFactory m_serviceAgentFactory = null;
    private static ICSTAIntegrationServiceAgent m_anonymousServiceAgent = null;
    private static Exception m_initializeException = null;
    private static TimeSpan m_initializeDuration = TimeSpan.Zero;
    /// <summary>
    /// Without the setting, the method timeout defaults to the same 600000 ms used as the retry
    /// delay.
    /// </summary>
    private readonly static int m_methodTimeoutMs = INITIALIZE_FAILED_DELAY_MS;

    #endregion
  }
}
