/*
 * Holds one dashboard pane's saved settings in the shape that DashboardDefinitionManager turns to
 * and from XML with XmlSerializer.
 */
using System.Collections.Generic;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  /// <summary>
  /// Class representing a persistent dashboard definition
  /// </summary>
  public sealed class DashboardPaneDefinition
  {
    public int CurrentStatistic
    {
      get;
      set;
    }

    public List<int> Statistics
    {
      get;
      set;
    }

    public List<int> Queues
    {
      get;
      set;
    }

    public DashboardTimePeriods TimePeriod
    {
      get;
      set;
    }

    public string PaneProperties
    {
      get;
      set;
    }

    /// <summary>
    /// Starts with empty, non-null lists, statistic 0 and the Now period; PaneProperties stays null
    /// until set.
    /// </summary>
    public DashboardPaneDefinition()
    {
      CurrentStatistic = 0;
      Statistics = new List<int>();
      Queues = new List<int>();
      TimePeriod = DashboardTimePeriods.Now;
    }
  }
}
