/*
 * Passes dashboard cube render requests to one shared DashboardHelperServiceAgent. The static
 * constructor creates it once from a ServiceAgentFactory, and Close releases it.
 */
using System;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.SBCC.WebClient.ServiceAgents;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  /// <summary>
  /// Business logic wrapper around the dashboard helper service
  /// </summary>
  public static class DashboardHelperManager
  {
    /// <summary>
    /// Nothing recreates the agent, so the render methods need Close not to have run yet.
    /// </summary>
    public static void Close()
    {
      if (m_serviceAgent != null)
      {
        m_serviceAgent.Dispose();
        m_serviceAgent = null;
      }
    }

    public static string RenderAlarms3DCube(AlarmsCubeParameters cubeParameters)
    {
      return m_serviceAgent.RenderAlarms3DCube(cubeParameters);
    }

    public static string RenderStatistics3DCube(StatisticsCubeParameters cubeParameters)
    {
      return m_serviceAgent.RenderStatistics3DCube(cubeParameters);
    }

    /// <summary>
    /// Errors are logged and rethrown. From a static constructor they surface as
    /// TypeInitializationException at the first use of the class, and every later use fails the
    /// same way.
    /// </summary>
    static DashboardHelperManager()
    {
      try
      {
        m_serviceAgentFactory = new ServiceAgentFactory();
        m_serviceAgent = m_serviceAgentFactory.DashboardHelperServiceAgent;
      }
      catch (Exception ex)
      {
        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
        throw;
      }
    }
    
    private static readonly ServiceAgentFactory m_serviceAgentFactory = null;
    private static DashboardHelperServiceAgent m_serviceAgent = null;
  }
}
