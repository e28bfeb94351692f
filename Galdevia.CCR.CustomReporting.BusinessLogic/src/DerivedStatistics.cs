/*
 * Converts the numeric codes carried in reporting rows into the text a report shows. It also
 * derives three values from raw fields: the elapsed time of a call, the whole days from today to a
 * date, and a colour name for a six-digit hex string. All members are static, and the only state
 * is three public constants that also serve as case labels, so no call order is required. Each
 * lookup is a single switch whose branches either fetch text from
 * LocalizationHelper.GetStringResource by key, return an English literal, or return an empty
 * string, and every switch ends in a default branch. Several resource keys are shared between
 * lookups, so editing one resource entry changes more than one report column.
 */
using System;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Maps numeric codes read from reporting data to display text. Codes with no case fall to
    /// "Unknown" rather than throwing, so new codes from the data source show as "Unknown" until a
    /// case is added here.
    /// </summary>
    public static class DerivedStatistics
    {
        /// <summary>
        /// Status 1 splits on hasDuration: a call with a duration reads as connected, one without
        /// as not answered. Status 0 and unmapped codes return fixed English text, not a resource
        /// lookup.
        /// </summary>
        public static string GetCallStatus(int callStatusId, bool hasDuration)
        {
            // Every branch of the switch, including default, assigns this variable, so it is
            // always definitely assigned before the single return.
            string l_callState;

            // The mapped codes run from 0 to 10 with no gaps. The value goes straight into the
            // switch with no range check, so negative codes are handled by default like any other
            // unmapped code.
            switch (callStatusId)
            {
                case 0:
                    // Code 0 gives the literal "None" rather than the "Unknown" used for unmapped
                    // codes, so a report can tell a zero status apart from an unrecognised one.
                    l_callState = "None";
                    break;
                case 1:

                    // The same status code gives two different labels, so callers must pass
                    // hasDuration for the call being shown, not a default.
                    l_callState = hasDuration ? LocalizationHelper.GetStringResource("CONNECTED") : LocalizationHelper.GetStringResource("CUSTOM_REPORT_NOT_ANSWERED");
                    break;
                case 2:
                    l_callState = LocalizationHelper.GetStringResource("CUSTOM_REPORT_ABANDONED");
                    break;
                // Code 3 uses the DB4_HOLD key, which GetAgentActivityName also uses for agent
                // code 5, so changing that resource alters both the call column and the agent
                // column.
                case 3:
                    l_callState = LocalizationHelper.GetStringResource("DB4_HOLD");
                    break;
                case 4:
                    l_callState = LocalizationHelper.GetStringResource("DB3_REFUSED");
                    break;
                case 5:
                    l_callState = LocalizationHelper.GetStringResource("DB3_TRANSFERRED");
                    break;
                case 6:
                    l_callState = LocalizationHelper.GetStringResource("DB3_ROUTED_VOICEMAIL");
                    break;
                case 7:
                    l_callState = LocalizationHelper.GetStringResource("DB3_OVERFLOWED_ANSWERED");
                    break;
                case 8:
                    l_callState = LocalizationHelper.GetStringResource("DB3_OVERFLOWED_LOST");
                    break;
                case 9:
                    l_callState = LocalizationHelper.GetStringResource("CUSTOM_REPORT_ENQUIRY_ANSWERED");
                    break;
                case 10:
                    l_callState = LocalizationHelper.GetStringResource("DB3_NEW_CALL");
                    break;
                // Codes from 11 upward and every negative code land here.
                default:
                    l_callState = "Unknown";
                    break;
            }

            return l_callState;
        }

        /// <summary>
        /// Codes 0 and anything outside 1 to 5 both give "Unknown".
        /// </summary>
        public static string GetQueueActivityName(int stateActivityId)
        {
            string l_queueActivityName;

            // Codes 1 to 5 each map to one DB7_ resource key. Like GetCallStatus, this switch
            // takes an int, while most lookups further down take a short.
            switch (stateActivityId)
            {
                // Zero is listed separately but returns the same literal as the default branch, so
                // a zero code and an unmapped one look identical in the report.
                case 0:
                    l_queueActivityName = "Unknown";
                    break;
                case 1:
                    l_queueActivityName = LocalizationHelper.GetStringResource("DB7_ALL_AGENTS_BUSY");
                    break;
                case 2:
                    l_queueActivityName = LocalizationHelper.GetStringResource("DB7_NIGHT_SERVICE");
                    break;
                case 3:
                    l_queueActivityName = LocalizationHelper.GetStringResource("DB7_OUT_OF_SERVICE");
                    break;
                case 4:
                    l_queueActivityName = LocalizationHelper.GetStringResource("DB7_NO_AGENTS_LOGGED_ON");
                    break;
                case 5:
                    l_queueActivityName = LocalizationHelper.GetStringResource("DB7_IN_SERVICE");
                    break;
                default:
                    l_queueActivityName = "Unknown";
                    break;
            }

            return l_queueActivityName;
        }

        /// <summary>
        /// Codes 1 to 19 are agent states and 101 to 104 are call outcomes sharing the same lookup;
        /// codes 20 to 100 fall to "Unknown".
        /// </summary>
        public static string GetAgentActivityName(int stateActivityId)
        {
            String l_agentActivityName;

            // Two ranges are mapped: 1 to 19 with no gaps, then 101 to 104. Example: 20 falls to
            // default and gives "Unknown", while 101 gives the DB3_REFUSED text.
            switch (stateActivityId)
            {
                // Agent activity codes begin at 1, so a zero read from the data shows the same
                // "Unknown" as an unmapped code.
                case 0:
                    l_agentActivityName = "Unknown";
                    break;
                case 1:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_IDLE");
                    break;
                case 2:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_RING");
                    break;
                case 3:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_INCOMING");
                    break;
                case 4:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_BNA");
                    break;
                case 5:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_HOLD");
                    break;
                case 6:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_ACW");
                    break;
                case 7:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_LOGGED_OFF");
                    break;
                case 8:
                    l_agentActivityName = LocalizationHelper.GetStringResource("LOGGED_IN");
                    break;
                case 9:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_BUSY");
                    break;
                case 10:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_OUTGOING");
                    break;
                case 11:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_INTERNAL_MADE");
                    break;
                case 12:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_INTERNAL_RECEIVED");
                    break;
                case 13:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_AVAILABLE");
                    break;
                case 14:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_QUEUE_DISABLED");
                    break;
                case 15:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_BUSY_ALT-Q");
                    break;
                case 16:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_BUSY_NON-Q");
                    break;
                case 17:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_RING_ALT-Q");
                    break;
                case 18:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB4_RING_NON-Q");
                    break;
                case 19:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_CLEARING");
                    break;
                // Resource keys here are shared with GetCallStatus, so both show the same text for
                // refused, connected and voicemail.
                case 101:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB3_REFUSED");
                    break;
                case 102:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_LOST");
                    break;
                case 103:
                    l_agentActivityName = LocalizationHelper.GetStringResource("CONNECTED");
                    break;
                case 104:
                    l_agentActivityName = LocalizationHelper.GetStringResource("DB3_ROUTED_VOICEMAIL");
                    break;
                // Negative codes, codes 20 to 100 and anything above 104 reach this branch.
                default:
                    l_agentActivityName = "Unknown";
                    break;
            }

            return l_agentActivityName;
        }

        /// <summary>
        /// Takes a short, unlike GetCallStatus, so callers holding an int must cast.
        /// </summary>
        public static string GetCallDirection(short callCategoryId)
        {
            string l_callDirection;

            // Only 1 to 3 have text: 1 outbound, 2 inbound and 3 internal, each taken from a
            // resource key of the same name.
            switch (callCategoryId)
            {
                // A zero category and an unmapped one return the same literal, so a report cannot
                // tell them apart.
                case 0:
                    l_callDirection = "Unknown";
                    break;
                
                case 1:
                    l_callDirection = LocalizationHelper.GetStringResource("OUTBOUND");
                    break;
                
                case 2:
                    l_callDirection = LocalizationHelper.GetStringResource("INBOUND");
                    break;
                
                case 3:
                    l_callDirection = LocalizationHelper.GetStringResource("INTERNAL");
                    break;
                
                default:
                    l_callDirection = "Unknown";
                    break;
            }

            return l_callDirection;
        }

        /// <summary>
        /// With both dates set, the span is end minus start. With no usable end, a call still open
        /// is measured up to reportEndDate. With no start, the result is TimeSpan.Zero.
        /// DateTime.MinValue counts as unset as well as null.
        /// </summary>
        public static TimeSpan GetDuration(DateTime start, DateTime? end, DateTime reportEndDate)
        {
            // A negative span is returned unchanged if end is earlier than start.
            if (end != null && start != DateTime.MinValue && end != DateTime.MinValue)
            {
                // The cast unwraps the nullable, which is known to hold a value here. Example:
                // start 10:00 and end 10:30 give 30 minutes. DateTime subtraction compares ticks
                // and ignores Kind, so start and end must use the same time basis. If end holds
                // DateTime.MinValue, this branch is skipped and the open-call branch below
                // measures up to reportEndDate instead.
                return (DateTime)end - start;
            }
            else if (start != DateTime.MinValue)
            {
                // Example: start 10:00, end null, report end 10:05, result 5 minutes.
                return reportEndDate - start;
            }
            // This is reached only when start is DateTime.MinValue, whatever end holds. Example:
            // start unset and end 10:30 give a zero span. new TimeSpan() equals TimeSpan.Zero.
            return new TimeSpan();
        }

        /// <summary>
        /// Only whole days are counted, and the time of day in date is kept. Example: tomorrow at
        /// 12:00 gives 1, tomorrow at 00:00 gives 1, yesterday at 12:00 gives 0 because
        /// TimeSpan.Days truncates toward zero.
        /// </summary>
        public static int GetDaysToDate(DateTime date)
        {
            // DateTime.Today is midnight of the current local day, so the result depends on the
            // machine's clock and time zone and changes as midnight passes.
            DateTime today = DateTime.Today;

            // The argument keeps its time of day, so the span can include part of a day. Kind is
            // not compared, so a UTC value is subtracted as raw ticks against local midnight.
            TimeSpan l_days = date - today;

            // Days keeps only the whole-day part and drops the hours. Example: two days ahead at
            // 23:59 gives 2, yesterday at 00:00 gives -1, and any time later today gives 0.
            return l_days.Days;
        }

        /// <summary>
        /// Expects six hex digits with no leading '#'. Any other length, or null, returns the input
        /// unchanged. Six characters that are not hex make int.Parse throw FormatException.
        /// </summary>
        public static String GetColourName(string hexValue)
        {
            // Because the input is the starting result, a six-digit value with no named match also
            // comes back unchanged. Callers therefore receive either a colour name or the original
            // hex text.
            String l_knownName = hexValue;

            if ((hexValue != null) && (hexValue.Length == 6))
            {
                // Each pair of characters is parsed as one byte, so red, green and blue always
                // fall in 0 to 255 and FromArgb cannot reject them. Upper and lower case digits
                // are both accepted. Example: "FF8000" gives red 255, green 128 and blue 0.
                int red = int.Parse(hexValue.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                int green = int.Parse(hexValue.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                int blue = int.Parse(hexValue.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

                // FromArgb with three arguments sets alpha to 255, so only opaque named colours
                // can match.
                System.Drawing.Color c = System.Drawing.Color.FromArgb(red, green, blue);

                // The whole KnownColor list is fetched and scanned on every call; nothing is
                // cached between calls.
                Array colours = Enum.GetValues(typeof(System.Drawing.KnownColor));
                System.Drawing.KnownColor[] knownColours = new System.Drawing.KnownColor[colours.Length];

                // Copying from the untyped Array into a typed KnownColor array lets the loop below
                // enumerate the values as KnownColor directly.
                Array.Copy(colours, knownColours, colours.Length);

                // The scan is linear over every KnownColor value, including the system colours
                // that are filtered out inside the loop.
                foreach (System.Drawing.KnownColor kc in knownColours)
                {
                    System.Drawing.Color currentColour = System.Drawing.Color.FromKnownColor(kc);
                    // System colours are skipped because their values follow the desktop theme, so
                    // a match on them would depend on the machine.
                    if (!currentColour.IsSystemColor)
                    {
                        // The first matching KnownColor in enum order wins. Example: "00FFFF"
                        // matches both Aqua and Cyan, and whichever comes first in the enum is
                        // returned.
                        if (currentColour.ToArgb().Equals(c.ToArgb()))
                        {
                            // Name returns the KnownColor name. Example: "FF0000" gives red 255,
                            // green 0 and blue 0, which equals Red, so "Red" is returned.
                            l_knownName = currentColour.Name;
                            break;
                        }
                    }
                }
            }

            // The result carries no flag saying whether it is a name or the original hex text, so
            // a caller that needs to know must compare it with the input.
            return l_knownName;
        }

        /// <summary>
        /// Codes 4 to 6 return fixed English text, not localized text.
        /// </summary>
        public static string GetAlarmTrigger(short triggerStatusId)
        {
            String l_alarmType;

            // Codes 1 to 3 come from ALARM_TYPE_ resource keys; the mapped codes stop at 6.
            switch (triggerStatusId)
            {
                case 0:
                    l_alarmType = "Unknown";
                    break;
                case 1:
                    l_alarmType = LocalizationHelper.GetStringResource("ALARM_TYPE_OK");
                    break;
                case 2:
                    l_alarmType = LocalizationHelper.GetStringResource("ALARM_TYPE_WARNING");
                    break;
                case 3:
                    l_alarmType = LocalizationHelper.GetStringResource("ALARM_TYPE_CRITICAL");
                    break;
                case 4:
                    l_alarmType = "Maximum Capacity";
                    break;
                case 5:
                    l_alarmType = "Signalled";
                    break;
                case 6:
                    l_alarmType = "Not Signalled";
                    break;
                default:
                    l_alarmType = "Unknown";
                    break;
            }

            return l_alarmType;
        }

        /// <summary>
        /// Codes 3 to 5 return fixed English text, not localized text.
        /// </summary>
        public static string GetAlarmType(short typeId)
        {
            String l_alarmType;

            // The mapped codes are 1 to 7. Codes 1, 2, 6 and 7 are localized, and the localized
            // block resumes after the fixed-text codes.
            switch (typeId)
            {
                case 0:
                    l_alarmType = "Unknown";
                    break;
                case 1:
                    l_alarmType = LocalizationHelper.GetStringResource("CUSTOM_REPORT_ABOVE_VALUES");
                    break;
                case 2:
                    l_alarmType = LocalizationHelper.GetStringResource("CUSTOM_REPORT_BELOW_VALUES");
                    break;
                case 3:
                    l_alarmType = "Above Capacity";
                    break;
                case 4:
                    l_alarmType = "Below Capacity";
                    break;
                // This returns the same literal as GetAlarmTrigger code 5, so both columns read
                // alike for that code in every locale.
                case 5:
                    l_alarmType = "Signalled";
                    break;
                case 6:
                    l_alarmType = LocalizationHelper.GetStringResource("CUSTOM_REPORT_AGENT_TIME_IN_STATE");
                    break;
                case 7:
                    l_alarmType = LocalizationHelper.GetStringResource("CUSTOM_REPORT_QUEUE_TIME_IN_STATE");
                    break;
                default:
                    l_alarmType = "Unknown";
                    break;
            }

            return l_alarmType;
        }

        /// <summary>
        /// Maps statistic codes 1 to 46, each to its own resource key, most of them with the DB1_
        /// prefix. Every result, including "Unknown", then passes through the line-break
        /// replacement at the end.
        /// </summary>
        public static string GetStatisticName(short statisticId)
        {
            string l_statisticName;

            switch (statisticId)
            {
                case 0:
                    l_statisticName = "Unknown";
                    break;
                case 1:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Average_Ans_Time");
                    break;
                case 2:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Answered_Calls");
                    break;
                case 3:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Average_Ans_Percent");
                    break;
                case 4:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Grade_Of_Service");
                    break;
                case 5:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agent_State_Q");
                    break;
                case 6:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agent_State_Q_Time");
                    break;
                case 7:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agent_State_SYS");
                    break;
                case 8:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agent_State_SYS_T");
                    break;
                case 9:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Internal_Made");
                    break;
                case 10:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Answered_Int_Queue");
                    break;
                case 11:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Queue_State");
                    break;
                case 12:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Queue_State_Time");
                    break;
                case 13:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Calls_Waiting");
                    break;
                case 14:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Outbound_Calls_Ext");
                    break;
                case 15:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Lost_Calls");
                    break;
                case 16:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Overflowed_Calls");
                    break;
                case 17:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Overflowed_CallsWaitg");
                    break;
                case 18:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Overflowed_Answered");
                    break;
                case 19:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Overflowed_Lost");
                    break;
                case 20:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_TRANSFERED");
                    break;
                case 21:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Answered_Int_Non_Q");
                    break;
                case 22:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Answered_Ext_Non_Q");
                    break;
                case 23:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agents_Available");
                    break;
                case 24:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agents_Logged_On");
                    break;
                case 25:
                    l_statisticName = LocalizationHelper.GetStringResource("CUSTOM_REPORT_AGENTS_ACW");
                    break;
                case 26:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Refused");
                    break;
                case 27:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agents_Present");
                    break;
                case 28:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agents_Ringing");
                    break;
                case 29:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agents_Call_Share");
                    break;
                case 30:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_New_Messages");
                    break;
                case 31:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Busy_Not_Available");
                    break;
                case 32:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Customer_GOS");
                    break;
                case 33:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Answered_Other");
                    break;
                case 34:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Answered_VoiceMail");
                    break;
                case 35:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Longest_Wait_Time");
                    break;
                case 36:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Average_Wait_Time");
                    break;
                case 37:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Current_Wait_Time");
                    break;
                case 38:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Talk_InBound");
                    break;
                case 39:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Talk_OutBound");
                    break;
                case 40:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Talk_Total");
                    break;
                case 41:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Talk_InBound_Av");
                    break;
                case 42:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Talk_OutBound_Av");
                    break;
                case 43:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Talk_Average");
                    break;
                case 44:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Agent_Productivity_factor");
                    break;
                case 45:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Talk_Internal");
                    break;
                case 46:
                    l_statisticName = LocalizationHelper.GetStringResource("DB1_Presented_Calls");
                    break;

                // Zero and unmapped codes give "Unknown", which holds no "<br/>", so the Replace
                // leaves it unchanged. Replace matches only the exact text "<br/>"; variants such
                // as "<br>" or "<br />" stay in the name.
                default:
                    l_statisticName = "Unknown";
                    break;
            }

            // Some statistic resources hold an HTML line break for column headers; it is turned
            // into a space so the name reads on one line.
            return l_statisticName.Replace("<br/>", " ");
        }

        /// <summary>
        /// Maps statistic group codes 1 to 7. Codes 1 and 2 are matched through the public
        /// constants declared below rather than through literals.
        /// </summary>
        public static string GetStatisticGroup(short statisticGroupId)
        {
            string l_statisticGroup;

            // The int constants are valid case labels in this switch on a short because their
            // values fit in a short; a constant outside that range would not be accepted.
            switch (statisticGroupId)
            {
                case 0:
                    l_statisticGroup = "Unknown";
                    break;
                case STATISTIC_GROUP_AGENT_ID:
                    l_statisticGroup = LocalizationHelper.GetStringResource("DB6_CSR");
                    break;
                case STATISTIC_GROUP_QUEUE_ID:
                    l_statisticGroup = LocalizationHelper.GetStringResource("DB6_HUNTGROUP");
                    break;
                case 3:
                    // Groups 3 to 6 are fixed English text; only 1, 2 and 7 are localized.
                    l_statisticGroup = "Call Category";
                    break;
                case 4:
                    l_statisticGroup = "Trunk";
                    break;
                case 5:
                    l_statisticGroup = "Trunk Channel";
                    break;
                case 6:
                    l_statisticGroup = "Supervisor View";
                    break;
                case 7:
                    l_statisticGroup = LocalizationHelper.GetStringResource("SYSTEM");
                    break;
                default:
                    l_statisticGroup = "Unknown";
                    break;
            }

            return l_statisticGroup;
        }

        /// <summary>
        /// The frequency codes are 1 daily, 2 weekly and 3 monthly. Only the monthly label uses a
        /// named constant.
        /// </summary>
        public static string GetMessageFrequency(short frequencyID)
        {
            string l_frequencyName;

            switch (frequencyID)
            {
                case 0:
                    l_frequencyName = "Unknown";
                    break;
                case 1:
                    l_frequencyName = LocalizationHelper.GetStringResource("DAILY");
                    break;
                case 2:
                    l_frequencyName = LocalizationHelper.GetStringResource("WEEKLY");
                    break;
                // Changing MESSAGE_FREQUENCY_MONTHLY_ID changes which code reads as monthly.
                // Setting it to 0, 1 or 2 would not be accepted, since a switch cannot hold two
                // equal case labels.
                case MESSAGE_FREQUENCY_MONTHLY_ID:
                    l_frequencyName = LocalizationHelper.GetStringResource("MONTHLY");
                    break;
                default:
                    l_frequencyName = "Unknown";
                    break;
            }

            return l_frequencyName;
        }

        /// <summary>
        /// These values must stay equal to the matching case labels in GetStatisticGroup and
        /// GetMessageFrequency.
        /// </summary>
        public const int STATISTIC_GROUP_AGENT_ID = 1;
        /// <summary>
        /// This is also a case label in GetStatisticGroup, where 2 reads as the DB6_HUNTGROUP text.
        /// </summary>
        public const int STATISTIC_GROUP_QUEUE_ID = 2;
        /// <summary>
        /// As a public const, its value is copied into any other assembly that uses it at build
        /// time, so a changed value reaches such callers only once they are rebuilt.
        /// </summary>
        public const int MESSAGE_FREQUENCY_MONTHLY_ID = 3;
        
        /// <summary>
        /// Codes 1 and 2 choose between the DAY_OF_MONTH and DAY_OF_WEEK texts. Any other code,
        /// including 0, gives "Unknown".
        /// </summary>
        public static string GetMessageMonthlyOption(short optionID)
        {
            string l_monthlyOptionName;

            switch (optionID)
            {
                case 0:
                    l_monthlyOptionName = "Unknown";
                    break;
                case 1:
                    l_monthlyOptionName = LocalizationHelper.GetStringResource("DAY_OF_MONTH");
                    break;
                case 2:
                    l_monthlyOptionName = LocalizationHelper.GetStringResource("DAY_OF_WEEK");
                    break;
                default:
                    l_monthlyOptionName = "Unknown";
                    break;
            }

            return l_monthlyOptionName;
        }

        /// <summary>
        /// Unlike the other lookups, 0 is a real value here (the first occurrence), not "Unknown".
        /// </summary>
        public static string GetMessageMonthlyDayOfWeekOption(short optionID)
        {
            string l_dayOption;

            switch (optionID)
            {
                case 0:
                    l_dayOption = LocalizationHelper.GetStringResource("DAY_FIRST");
                    break;
                case 1:
                    l_dayOption = LocalizationHelper.GetStringResource("DAY_SECOND");
                    break;
                case 2:
                    l_dayOption = LocalizationHelper.GetStringResource("DAY_THIRD");
                    break;
                case 3:
                    l_dayOption = LocalizationHelper.GetStringResource("DAY_FOURTH");
                    break;
                case 4:
                    // Code 4 uses the DAY_LAST key after the first-to-fourth keys for 0 to 3;
                    // there is no separate key for a fifth occurrence.
                    l_dayOption = LocalizationHelper.GetStringResource("DAY_LAST");
                    break;
                // Negative codes and codes from 5 upward land here.
                default:
                    l_dayOption = "Unknown";
                    break;
            }

            return l_dayOption;
        }

        /// <summary>
        /// All names here are fixed English text with no localization.
        /// </summary>
        public static string GetCallState(short stateId)
        {
            string l_callStateName;

            // Codes 1 to 28 are mapped with no gaps. Any other code, including 0, returns
            // "Unknown".
            switch (stateId)
            {
                case 0:
                    l_callStateName = "Unknown";
                    break;
                case 1:
                    l_callStateName = "Holding";
                    break;
                case 2:
                    // This fixed literal is separate from the CONNECTED resource used by
                    // GetCallStatus and GetAgentActivityName, so the two may read differently when
                    // the resources are translated.
                    l_callStateName = "Connected";
                    break;
                case 3:
                    l_callStateName = "Held";
                    break;
                case 4:
                    l_callStateName = "Held For Transfer";
                    break;
                case 5:
                    l_callStateName = "Held For Conference";
                    break;
                case 6:
                    l_callStateName = "Held At CO";
                    break;
                case 7:
                    l_callStateName = "Hold Reminder";
                    break;
                case 8:
                    l_callStateName = "Alerting";
                    break;
                case 9:
                    l_callStateName = "Seized";
                    break;
                case 10:
                    l_callStateName = "Dialling";
                    break;
                case 11:
                    l_callStateName = "Park Reminder";
                    break;
                case 12:
                    l_callStateName = "Transfer Return";
                    break;
                case 13:
                    l_callStateName = "Listening To Busy";
                    break;
                case 14:
                    l_callStateName = "Listening To NU";
                    break;
                case 15:
                    l_callStateName = "Listening To Disconnected";
                    break;
                case 16:
                    l_callStateName = "Ringback";
                    break;
                case 17:
                    l_callStateName = "Parked";
                    break;
                case 18:
                    l_callStateName = "Queuing";
                    break;
                case 19:
                    l_callStateName = "Clearing";
                    break;
                case 20:
                    l_callStateName = "External Rerouting";
                    break;
                case 21:
                    l_callStateName = "Call Listened";
                    break;
                case 22:
                    l_callStateName = "Voicemail Ringback";
                    break;
                case 23:
                    l_callStateName = "Free Ringback";
                    break;
                case 24:
                    l_callStateName = "Alerting Announcement";
                    break;
                case 25:
                    l_callStateName = "Queueing Announcement";
                    break;
                case 26:
                    l_callStateName = "Connected Announcement";
                    break;
                case 27:
                    l_callStateName = "Waiting Announcement";
                    break;
                case 28:
                    l_callStateName = "Queueing Alerting";
                    break;
                // Codes from 29 upward and every negative code reach this branch.
                default:
                    l_callStateName = "Unknown";
                    break;
            }

            return l_callStateName;
        }

        /// <summary>
        /// Codes 0 and unmapped codes give an empty string, not "Unknown", so the cell shows blank.
        /// Codes 6 to 13 are not mapped.
        /// </summary>
        public static string GetCallPickup(short pickupId)
        {
            string res;

            // The mapped codes are 1 to 5 and 14, and the text for every code from 1 to 5 begins
            // with "Connected".
            switch (pickupId)
            {
                case 0:
                    res = "";
                    break;
                case 1:
                    res = "Connected";
                    break;
                case 2:
                    res = "Connected - due to pickup";
                    break;
                case 3:
                    res = "Connected - due to unpark";
                    break;
                case 4:
                    res = "Connected - due to unhold";
                    break;
                case 5:
                    res = "Connected - post transfer";
                    break;
                // Code 14 stands alone after the unmapped gap. Example: 14 gives "Dialed", while
                // 10 gives an empty string.
                case 14:
                    res = "Dialed";
                    break;
                default:
                    res = "";
                    break;
            }

            return res;
        }

        /// <summary>
        /// Returns fixed English text. Codes outside 0 to 3 give "Unknown".
        /// </summary>
        public static string GetCallSubStatus(int callSubStatusId)
        {
            string res;

            switch (callSubStatusId)
            {
                // 0	Normal
                // 1	Overflowing
                // 2	Transferred
                // 3	Held

                case 0:
                    res = "Normal";
                    break;
                case 1:
                    res = "Overflowing";
                    break;
                case 2:
                    res = "Transferred";
                    break;
                case 3:
                    res = "Held";
                    break;
                // Example: 4 or -1 gives "Unknown", whereas 0 gives "Normal" rather than a blank.
                default:
                    res = "Unknown";
                    break;
            }

            return res;
        }
    }
}
