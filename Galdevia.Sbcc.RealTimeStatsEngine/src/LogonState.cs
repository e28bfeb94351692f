/*
 * Lists an agent's logon status. Unknown is first, so it is the enum's default zero value.
 */
namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public enum LogonState
    {
        Unknown,
        LoggedOn,
        LoggedOff
    };
}
