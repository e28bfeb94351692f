using System;

using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
  public static class DashboardTimeUtility
  {
    public const int INITIAL_INTERVAL_MULTIPLIER = 2;

    private const double MS_IN_SECOND = 1000.0;
    private const double SECONDS_IN_HOUR = 3600.0;
    private const double HOURS_IN_DAY = 24.0;
    private const double DAYS_IN_WEEK = 7.0;

    #region Public methods

    /// <summary>
    /// Method to calculate the total period of time (in milliseconds) that is being represented by this time period value
    /// </summary>
    /// <param name="timePeriod"></param>
    /// <returns></returns>
    public static long CalculateTotalPeriod(DashboardTimePeriods timePeriod)
    {
      // Start with a value representing the number of milliseconds in a second
      double totalPeriodMs = MS_IN_SECOND;

      // Any period not listed, including Now, gives 0 ms.
      switch (timePeriod)
      {
        case DashboardTimePeriods.Last4Hours:
          totalPeriodMs *= (SECONDS_IN_HOUR * 4);
          break;

        case DashboardTimePeriods.LastDay:
          totalPeriodMs *= (SECONDS_IN_HOUR * HOURS_IN_DAY);
          break;

        case DashboardTimePeriods.Last2Days:
          totalPeriodMs *= (SECONDS_IN_HOUR * HOURS_IN_DAY * 2);
          break;

        case DashboardTimePeriods.Last3Days:
          totalPeriodMs *= (SECONDS_IN_HOUR * HOURS_IN_DAY * 3);
          break;

        case DashboardTimePeriods.LastWeek:
          totalPeriodMs *= (SECONDS_IN_HOUR * HOURS_IN_DAY * DAYS_IN_WEEK);
          break;

        case DashboardTimePeriods.Last2Weeks:
          totalPeriodMs *= (SECONDS_IN_HOUR * HOURS_IN_DAY * DAYS_IN_WEEK * 2);
          break;

        case DashboardTimePeriods.LastMonth:
          // WEEKS_IN_MONTH is floored to 4, so a month is 28 days, 2419200000 ms, which is more
          // than int.MaxValue; hence the long result.
          totalPeriodMs *= WEEKS_IN_MONTH * DAYS_IN_WEEK * HOURS_IN_DAY * SECONDS_IN_HOUR;
          break;

        default:
          totalPeriodMs = 0;
          break;
      }

      // The largest case is a month, 2419200000 ms, which needs a long.
      return ((long)totalPeriodMs);
    }

    /// <summary>
    /// Method to calculate the initial update interval (in milliseconds).
    /// In the Dashboard we implement a mixed, gradually increasing, interval pane technique, (1.5 ^ multiplier) -
    /// which is to reduce the stress on the server side configuration system at the start of the Dashboard web page generation.
    /// In this case we do as little as possible at the start - to allow for a quick Dashboard page build.
    /// </summary>
    public static int CalculateInitialInterval(PaneLocation location, int minimumUpdateIntervalMs)
    {
      int intervalMs = 0;

      // Left and any unknown location use the minimum itself. For example, with a minimum of 5000
      // ms, Right gets 1.5*4500 = 6750 and Bottom gets 9000, so the panes start staggered.
      switch (location)
      {
        case PaneLocation.Left:
        default:
          intervalMs = minimumUpdateIntervalMs;
          break;

        case PaneLocation.RightTop:
          intervalMs = (int)(1.5 * (minimumUpdateIntervalMs - 500));
          break;

        case PaneLocation.RightBottom:
          intervalMs = ((2 * minimumUpdateIntervalMs) - 1000);
          break;
      }

      return (intervalMs);
    }

    /// <summary>
    /// Method to calculate the appropriate update interval (in milliseconds) based on the desired time period
    /// </summary>
    /// <param name="timePeriod"></param>
    /// <returns></returns>
    public static int CalculateInterval(DashboardTimePeriods timePeriod, int maximumPoints, int minimumUpdateIntervalMs)
    {
      // Start with a value representing the number of milliseconds in a second
      double intervalMs = MS_IN_SECOND;

      // Periods not listed, including Now, keep 1000 ms before the clamp to the minimum. A
      // maximumPoints of 0 gives infinity.
      switch (timePeriod)
      {
        case DashboardTimePeriods.Last4Hours:
          // For example, 4 hours over 240 points is 14400/240 s = 60000 ms.
          intervalMs *= ((SECONDS_IN_HOUR * 4) / maximumPoints);
          break;

        case DashboardTimePeriods.LastDay:
          intervalMs *= ((SECONDS_IN_HOUR * HOURS_IN_DAY) / maximumPoints);
          break;

        case DashboardTimePeriods.Last2Days:
          intervalMs *= ((SECONDS_IN_HOUR * HOURS_IN_DAY * 2) / maximumPoints);
          break;

        case DashboardTimePeriods.Last3Days:
          intervalMs *= ((SECONDS_IN_HOUR * HOURS_IN_DAY * 3) / maximumPoints);
          break;

        case DashboardTimePeriods.LastWeek:
          intervalMs *= ((SECONDS_IN_HOUR * HOURS_IN_DAY * DAYS_IN_WEEK) / maximumPoints);
          break;

        case DashboardTimePeriods.Last2Weeks:
          intervalMs *= ((SECONDS_IN_HOUR * HOURS_IN_DAY * DAYS_IN_WEEK * 2) / maximumPoints);
          break;

        case DashboardTimePeriods.LastMonth:
          intervalMs *= ((WEEKS_IN_MONTH * DAYS_IN_WEEK * HOURS_IN_DAY * SECONDS_IN_HOUR) / maximumPoints);
          break;
      }

      // If it's less than the minimum retrieval interval use that
      if (intervalMs < minimumUpdateIntervalMs)
        intervalMs = minimumUpdateIntervalMs;

      return ((int)Math.Floor(intervalMs));
    }

    #endregion

    // 1 month = 4.34523809523809523809523809524 weeks
    private readonly static int WEEKS_IN_MONTH = (int)Math.Floor(365.0 / 7.0 / 12.0);
  }
}
