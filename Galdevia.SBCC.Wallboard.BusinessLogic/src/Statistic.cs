using Galdevia.SBCC.Foundation.ServiceAgents;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;
using Galdevia.SBCC.Foundation.ServiceAgents.realtimeService;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using System.Windows.Browser;
using System;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// this class provides routines that return information about a statistic such as supported
    /// formats
    /// </summary>
    public static class Statistic
    {
        public const string FLOATING_FORMAT = "0.0";
        public const string INTEGER_FORMAT = "0";
        public const int INVALID_STATISTIC_ID = 0;
        const string NAME_SHORT_POSTFIX = "_LENGTH_25";

       
        /// <summary>
        /// returns statistic name for a supplied statistic
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <param name="statisticName">explicit statistic name, used when supplied</param>
        /// <returns>name for a statistic, null on invalid id</returns>
        public static string GetName(int statisticId, string statisticName)
        {
            // an explicit name wins and is html decoded, e.g. "A &amp; B" becomes "A & B"
            if (!string.IsNullOrEmpty(statisticName))
            {                
                return HttpUtility.HtmlDecode(statisticName);
            }
            else
            {
                StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);
                
                if (result != null)
                {
                    // the short resource key is the stat name plus "_LENGTH_25", and line breaks
                    // in the resource are flattened to spaces so the name fits one line
                    return LocalizationHelper.GetStringResource(result.StatName + NAME_SHORT_POSTFIX).Replace("<br/>", " ");
                }
                else if (DebugTools.DEMO_DISCONNECTED_MODE)
                {
                    return string.Empty;
                }
 
            }

            // null is reached only for an unknown statistic outside demo mode when no explicit
            // name was given
            return null;
        }


        /// <summary>
        /// returns which thresholds the statistic can have
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <param name="asaThreshold">ASA threshold output</param>
        /// <param name="gosThreshold">GOS threshold output</param>
        /// <param name="talkThresholds">talk thresholds output</param>
        public static void HasThresholds(int statisticId, out bool asaThreshold, out bool gosThreshold, out bool talkThresholds)
        {
            // outputs are cleared first so an unknown statistic in demo mode reports no thresholds
            asaThreshold = false;
            gosThreshold = false;
            talkThresholds = false;

            StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);

            if (result != null)
            {
                asaThreshold = result.HasASAThreshold;
                gosThreshold = result.HasGOSThreshold;
                talkThresholds = result.HasTalkThresholds;
            }
            else if(!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                throw new WallboardException("Invalid statistic");
            }
           
        }


        /// <summary>
        /// returns whether a statistic has scope
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <returns>true if it has scope</returns>
        public static bool HasScope(int statisticId)
        {
            StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);

            if (result != null)
            {
                return result.HasScope;
            }
            else if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                throw new WallboardException("Invalid statistic");
            }

            // only reached in demo mode for an unknown statistic
            return false;
        }


        /// <summary>
        /// returns the default call scope of a statistic
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <returns>default scope, no scope when the statistic has none</returns>
        public static CallScope GetDefaultScope(int statisticId)
        {
            // stays None when the statistic has no scope or is unknown in demo mode
            CallScope scope = CallScope.None;

            StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);

            if (result != null)
            {
                if(result.HasScope)
                {
                    // both default flags set combine to Both, internal alone gives Internal,
                    // external alone gives External, and neither leaves None
                    if(result.ScopeDefaultInternal)
                    {
                        scope = CallScope.Internal;
                    }

                    if(result.ScopeDefaultExternal)
                    {
                        // the internal check runs first so that both flags together can be
                        // detected here
                        if(CallScope.Internal == scope)
                        {
                            scope = CallScope.Both;
                        }
                        else
                        {
                            scope = CallScope.External;
                        }
                    }
                }
            }
            else if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                throw new WallboardException("Invalid statistic");
            }

            return scope;
        }


        /// <summary>
        /// returns the alarm settings of a statistic
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <param name="behaviour">alarm behaviour</param>
        /// <param name="minimumThreshold">minimum alarm threshold, -1 when unknown</param>
        /// <param name="maximumThreshold">maximum alarm threshold, -1 when unknown</param>
        /// <param name="stateAlarms">whether the statistic has state alarms</param>
        public static void HasAlarms(int statisticId, out AlarmBehaviour behaviour, out int minimumThreshold, out int maximumThreshold, out bool stateAlarms)
        {
            // -1 marks the thresholds as unknown when the statistic is not found in demo mode
            minimumThreshold = -1;
            maximumThreshold = -1;
            stateAlarms = false;

            StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);

            if (result != null)
            {
                minimumThreshold = result.AlarmThresholdMinimum;
                maximumThreshold = result.AlarmThresholdMaximum;
                // the raw alarm type is cast directly, so its values are assumed to match
                // AlarmBehaviour
                behaviour = (AlarmBehaviour)result.AlarmType;
                stateAlarms = result.HasStateAlarms;
            }
            else if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                throw new WallboardException("Invalid statistic");
            }
            else
            {
                behaviour = default(AlarmBehaviour);
            }
        }


        /// <summary>
        /// returns true if the supplied statistic has a system scope alert, false otherwise
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <returns>true if the supplied statistic has a system scope alert, false otherwise</returns>
        public static bool HasSystemScopeGroup(int statisticId)
        {
            StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);

            if (result != null)
            {
                // StatGroup is a flag set, so the system bit is tested with a mask and other bits
                // are ignored
                return StatGroupings.SystemStat == (result.StatGroup & StatGroupings.SystemStat);
            }
            else if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                throw new WallboardException("Invalid statistic");
            }

            // in demo mode an unknown statistic is treated as having system scope so system scope
            // options remain available
            return true;
        }


        /// <summary>
        /// returns whether the alarms of the supplied statistic have queue and/or system scope
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <param name="queue">true if the alarm has queue scope</param>
        /// <param name="system">true if the alarm has system scope</param>
        public static void GetAlarmScope(int statisticId, out bool queue, out bool system)
        {
            queue = false;
            system = false;

            StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);

            if (result != null)
            {
                // AlarmGroup is tested for each flag separately, so queue and system can both be
                // true
                queue = StatGroupings.QueueStat == (result.AlarmGroup & StatGroupings.QueueStat);
                system = StatGroupings.SystemStat == (result.AlarmGroup & StatGroupings.SystemStat);
            }
            else if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                throw new WallboardException("Invalid statistic");
            }
        }



        /// <summary>
        /// returns the total type for a stat
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <returns>not totaled when the statistic is invalid</returns>
        public static TotalType GetTotalType(int statisticId)
        {
            StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);

            if (result != null)
            {
                return result.TotalType;
            }
            else if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                throw new WallboardException("Invalid statistic");
            }

            // unknown statistics in demo mode are treated as not totaled
            return TotalType.None;
        }



        /// <summary>
        /// returns whether the statistic supports floating point output, also returns 
        /// information about whether the statistic supports timespan or percentage output
        /// </summary>
        /// <param name="statisticId">statistic id</param>
        /// <param name="percentage">percentage output</param>
        /// <param name="timespan">timespan output</param>
        /// <param name="floating">floating point output</param>
        public static void GetFormatting(int statisticId, out bool percentage, out bool timespan, out bool floating)
        {
            // all formats default to false so an unknown statistic in demo mode is shown as a
            // plain integer
            percentage = false;
            timespan = false;
            floating = false;

            StatLookup result = StatisticUpdateManager.GetStatistic(statisticId);

            if (result != null)
            {
                percentage = result.IsPercentage;
                timespan = result.IsTimespan;
                floating = result.IsFloatingPoint;
            }
            else if (!DebugTools.DEMO_DISCONNECTED_MODE)
            {
                throw new WallboardException("Invalid statistic");
            }
        }
    }
}
