/*
 * Declares a rules runner that checks a TalkTimeData record against thresholds for a view and
 * exposes ConditionHandler, an event carrying TalkTimeDataEventArgs.
 */
using System;

namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
    public interface IAPFRulesExecuter 
    {
        void ExecuteRules(TalkTimeData talkTimeData, int answerCallThreshold, int lostCallThrehold, int viewId, int minTalkTime, int maxTalkTime);

        event EventHandler<TalkTimeDataEventArgs> ConditionHandler;
    }
}
