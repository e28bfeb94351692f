/*
 * Lists the time spans a dashboard pane can be set to, each with a fixed number taken from its
 * position in the list.
 */
namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// The time spans a dashboard pane shows; stored in the pane properties as the number.
    /// </summary>
    public enum DashboardTimePeriods
    {
        /// <summary>
        /// Now is pinned to 0 and every later member takes the next number in declaration order.
        /// Inserting or reordering a member therefore renumbers all members after it, and stored
        /// numbers then map to different periods.
        /// </summary>
        Now = 0,
        None,
        Instantaneous,
        Current,
        CurrentAndCurrentDay,
        Interval,
        Intrahour,
        Short,
        Last15Minutes,
        Last30Minutes,
        Last60Minutes,
        Last120Minutes,
        Last4Hours,
        LastDay,
        Last2Days,
        Last3Days,
        LastWeek,
        Last2Weeks,
        LastMonth,
        PreviousFiveMinutes,
        PreviousFifteenMinutes,
        PreviousThirtyMinutes,
        PreviousHour,
        PreviousTwoHours,
        PreviousFourHours,
        PreviousEightHours,
        ThirtyMinutes,
        OneHour,
        ThreeHour,
        ThreeHours,
        EightHours,
        TwelveHours,
        TwentyFourHours,
        OneDay,
        SevenDays,
        ThirtyDays,
        OneYear
    }
}
