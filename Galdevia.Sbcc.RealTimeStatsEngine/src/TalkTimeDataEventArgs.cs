/*
 * Event data that pairs a TalkTimeData payload with an integer view id.
 */
using System;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public class TalkTimeDataEventArgs : EventArgs
    {
        public TalkTimeData TalkTimeData
        { get; set; }

        public int ViewId
        { get; set; }
    }
}
