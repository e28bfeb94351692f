/*
 * Declares a single operation that resets a statistic's value.
 */
namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface ClearStatsValueInterface
    {
        void ClearStat();
    }
}
