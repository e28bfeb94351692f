namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string DASHBOARD_TIME_PERIOD_5 {
            get {
                return ResourceManager.GetString("DASHBOARD_TIME_PERIOD_5", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_TIME_PERIOD_6 {
            get {
                return ResourceManager.GetString("DASHBOARD_TIME_PERIOD_6", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_TIME_PERIOD_7 {
            get {
                return ResourceManager.GetString("DASHBOARD_TIME_PERIOD_7", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_TIME_PERIOD_8 {
            get {
                return ResourceManager.GetString("DASHBOARD_TIME_PERIOD_8", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_VIEW {
            get {
                return ResourceManager.GetString("DASHBOARD_VIEW", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_X_AXIS {
            get {
                return ResourceManager.GetString("DASHBOARD_X_AXIS", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_Y_AXIS {
            get {
                return ResourceManager.GetString("DASHBOARD_Y_AXIS", resourceCulture);
            }
        }
        
        internal static string DASHBOARD_Z_AXIS {
            get {
                return ResourceManager.GetString("DASHBOARD_Z_AXIS", resourceCulture);
            }
        }
        
        internal static string DATABASE {
            get {
                return ResourceManager.GetString("DATABASE", resourceCulture);
            }
        }
        
        internal static string DATABASE_ALARM {
            get {
                return ResourceManager.GetString("DATABASE_ALARM", resourceCulture);
            }
        }
        
        internal static string DATABASE_MAX_SIZE_MB {
            get {
                return ResourceManager.GetString("DATABASE_MAX_SIZE_MB", resourceCulture);
            }
        }
        
        internal static string DATABASE_MONITOR_ALARM {
            get {
                return ResourceManager.GetString("DATABASE_MONITOR_ALARM", resourceCulture);
            }
        }
        
        internal static string DATABASE_MONITOR_ALARM_ARCHIVED {
            get {
                return ResourceManager.GetString("DATABASE_MONITOR_ALARM_ARCHIVED", resourceCulture);
            }
        }
        
        internal static string DATA_ANALYZER_IP {
            get {
                return ResourceManager.GetString("DATA_ANALYZER_IP", resourceCulture);
            }
        }
        
        internal static string DAYS {
            get {
                return ResourceManager.GetString("DAYS", resourceCulture);
            }
        }
        
        internal static string DAY_FIRST {
            get {
                return ResourceManager.GetString("DAY_FIRST", resourceCulture);
            }
        }
        
        internal static string DAY_FOURTH {
            get {
                return ResourceManager.GetString("DAY_FOURTH", resourceCulture);
            }
        }
        
        internal static string DAY_FRIDAY {
            get {
                return ResourceManager.GetString("DAY_FRIDAY", resourceCulture);
            }
        }
        
        internal static string DAY_LAST {
            get {
                return ResourceManager.GetString("DAY_LAST", resourceCulture);
            }
        }
        
        internal static string DAY_MONDAY {
            get {
                return ResourceManager.GetString("DAY_MONDAY", resourceCulture);
            }
        }
        
        internal static string DAY_OF_MONTH {
            get {
                return ResourceManager.GetString("DAY_OF_MONTH", resourceCulture);
            }
        }
        
        internal static string DAY_OF_WEEK {
            get {
                return ResourceManager.GetString("DAY_OF_WEEK", resourceCulture);
            }
        }
        
        internal static string DAY_SATURDAY {
            get {
                return ResourceManager.GetString("DAY_SATURDAY", resourceCulture);
            }
        }
        
        internal static string DAY_SECOND {
            get {
                return ResourceManager.GetString("DAY_SECOND", resourceCulture);
            }
        }
        
        internal static string DAY_SUNDAY {
            get {
                return ResourceManager.GetString("DAY_SUNDAY", resourceCulture);
            }
        }
        
        internal static string DAY_THIRD {
            get {
                return ResourceManager.GetString("DAY_THIRD", resourceCulture);
            }
        }
        
        internal static string DAY_THURSDAY {
            get {
                return ResourceManager.GetString("DAY_THURSDAY", resourceCulture);
            }
        }
        
        internal static string DAY_TUESDAY {
            get {
                return ResourceManager.GetString("DAY_TUESDAY", resourceCulture);
            }
        }
        
        internal static string DAY_WEDNESDAY {
            get {
                return ResourceManager.GetString("DAY_WEDNESDAY", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_ACW {
            get {
                return ResourceManager.GetString("DB1_AGENTS_ACW", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_ACW_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENTS_ACW_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_AVAILABLE {
            get {
                return ResourceManager.GetString("DB1_AGENTS_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_AVAILABLE_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENTS_AVAILABLE_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_CALL_SHARE {
            get {
                return ResourceManager.GetString("DB1_AGENTS_CALL_SHARE", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_CALL_SHARE_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENTS_CALL_SHARE_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_LOGGED_ON {
            get {
                return ResourceManager.GetString("DB1_AGENTS_LOGGED_ON", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_LOGGED_ON_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENTS_LOGGED_ON_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_PRESENT {
            get {
                return ResourceManager.GetString("DB1_AGENTS_PRESENT", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_PRESENT_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENTS_PRESENT_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_RINGING {
            get {
                return ResourceManager.GetString("DB1_AGENTS_RINGING", resourceCulture);
            }
        }
        
        internal static string DB1_AGENTS_RINGING_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENTS_RINGING_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Agent_Productivity_factor {
            get {
                return ResourceManager.GetString("DB1_Agent_Productivity_factor", resourceCulture);
            }
        }
        
        internal static string DB1_Agent_Productivity_factor_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Agent_Productivity_factor_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_STATE_Q {
            get {
                return ResourceManager.GetString("DB1_AGENT_STATE_Q", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_STATE_Q_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENT_STATE_Q_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_STATE_Q_TIME {
            get {
                return ResourceManager.GetString("DB1_AGENT_STATE_Q_TIME", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_STATE_Q_TIME_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENT_STATE_Q_TIME_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_STATE_SYS {
            get {
                return ResourceManager.GetString("DB1_AGENT_STATE_SYS", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_STATE_SYS_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENT_STATE_SYS_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_STATE_SYS_TIME {
            get {
                return ResourceManager.GetString("DB1_AGENT_STATE_SYS_TIME", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_STATE_SYS_TIME_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENT_STATE_SYS_TIME_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_T_IN_STATE_Q {
            get {
                return ResourceManager.GetString("DB1_AGENT_T_IN_STATE_Q", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_T_IN_STATE_Q_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENT_T_IN_STATE_Q_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_T_IN_STATE_SYS {
            get {
                return ResourceManager.GetString("DB1_AGENT_T_IN_STATE_SYS", resourceCulture);
            }
        }
        
        internal static string DB1_AGENT_T_IN_STATE_SYS_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AGENT_T_IN_STATE_SYS_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_CALLS {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_CALLS", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_CALLS_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_CALLS_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_EXT_NON_Q {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_EXT_NON_Q", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_EXT_NON_Q_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_EXT_NON_Q_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_INT_NON_Q {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_INT_NON_Q", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_INT_NON_Q_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_INT_NON_Q_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_INT_QUEUE {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_INT_QUEUE", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_INT_QUEUE_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_INT_QUEUE_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_OTHER {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_OTHER", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_OTHER_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_OTHER_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_VOICEMAIL {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_VOICEMAIL", resourceCulture);
            }
        }
        
        internal static string DB1_ANSWERED_VOICEMAIL_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_ANSWERED_VOICEMAIL_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AVERAGE_ANS_PERCENT {
            get {
                return ResourceManager.GetString("DB1_AVERAGE_ANS_PERCENT", resourceCulture);
            }
        }
        
        internal static string DB1_AVERAGE_ANS_PERCENT_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AVERAGE_ANS_PERCENT_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_AVERAGE_ANS_TIME {
            get {
                return ResourceManager.GetString("DB1_AVERAGE_ANS_TIME", resourceCulture);
            }
        }
        
        internal static string DB1_AVERAGE_ANS_TIME_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_AVERAGE_ANS_TIME_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Average_Wait_Time {
            get {
                return ResourceManager.GetString("DB1_Average_Wait_Time", resourceCulture);
            }
        }
        
        internal static string DB1_Average_Wait_Time_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Average_Wait_Time_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_BUSY_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("DB1_BUSY_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string DB1_BUSY_NOT_AVAILABLE_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_BUSY_NOT_AVAILABLE_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_CALLS_WAITING {
            get {
                return ResourceManager.GetString("DB1_CALLS_WAITING", resourceCulture);
            }
        }
        
        internal static string DB1_CALLS_WAITING_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_CALLS_WAITING_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Current_Wait_Time {
            get {
                return ResourceManager.GetString("DB1_Current_Wait_Time", resourceCulture);
            }
        }
        
        internal static string DB1_Current_Wait_Time_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Current_Wait_Time_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Enquiry_Made {
            get {
                return ResourceManager.GetString("DB1_Enquiry_Made", resourceCulture);
            }
        }
        
        internal static string DB1_Enquiry_Made_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Enquiry_Made_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Enquiry_Received_Non_Q {
            get {
                return ResourceManager.GetString("DB1_Enquiry_Received_Non_Q", resourceCulture);
            }
        }
        
        internal static string DB1_Enquiry_Received_Non_Q_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Enquiry_Received_Non_Q_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Enquiry_Received_Q {
            get {
                return ResourceManager.GetString("DB1_Enquiry_Received_Q", resourceCulture);
            }
        }
        
        internal static string DB1_Enquiry_Received_Q_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Enquiry_Received_Q_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_GRADE_OF_SERVICE {
            get {
                return ResourceManager.GetString("DB1_GRADE_OF_SERVICE", resourceCulture);
            }
        }
        
        internal static string DB1_GRADE_OF_SERVICE_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_GRADE_OF_SERVICE_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_INTERNAL_MADE {
            get {
                return ResourceManager.GetString("DB1_INTERNAL_MADE", resourceCulture);
            }
        }
        
        internal static string DB1_INTERNAL_MADE_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_INTERNAL_MADE_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Longest_Wait_Time {
            get {
                return ResourceManager.GetString("DB1_Longest_Wait_Time", resourceCulture);
            }
        }
        
        internal static string DB1_Longest_Wait_Time_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Longest_Wait_Time_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_LOST_CALLS {
            get {
                return ResourceManager.GetString("DB1_LOST_CALLS", resourceCulture);
            }
        }
        
        internal static string DB1_LOST_CALLS_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_LOST_CALLS_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_NEW_MESSAGES {
            get {
                return ResourceManager.GetString("DB1_NEW_MESSAGES", resourceCulture);
            }
        }
        
        internal static string DB1_NEW_MESSAGES_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_NEW_MESSAGES_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_OUTBOUND_CALLS_EXT {
            get {
                return ResourceManager.GetString("DB1_OUTBOUND_CALLS_EXT", resourceCulture);
            }
        }
        
        internal static string DB1_OUTBOUND_CALLS_EXT_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_OUTBOUND_CALLS_EXT_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_OVERFLOWED_ANSWERED {
            get {
                return ResourceManager.GetString("DB1_OVERFLOWED_ANSWERED", resourceCulture);
            }
        }
        
        internal static string DB1_OVERFLOWED_ANSWERED_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_OVERFLOWED_ANSWERED_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_OVERFLOWED_CALLS {
            get {
                return ResourceManager.GetString("DB1_OVERFLOWED_CALLS", resourceCulture);
            }
        }
        
        internal static string DB1_OVERFLOWED_CALLSWAITG {
            get {
                return ResourceManager.GetString("DB1_OVERFLOWED_CALLSWAITG", resourceCulture);
            }
        }
        
        internal static string DB1_OVERFLOWED_CALLSWAITG_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_OVERFLOWED_CALLSWAITG_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_OVERFLOWED_CALLS_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_OVERFLOWED_CALLS_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_OVERFLOWED_LOST {
            get {
                return ResourceManager.GetString("DB1_OVERFLOWED_LOST", resourceCulture);
            }
        }
        
        internal static string DB1_OVERFLOWED_LOST_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_OVERFLOWED_LOST_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_PRESENTED_CALLS {
            get {
                return ResourceManager.GetString("DB1_PRESENTED_CALLS", resourceCulture);
            }
        }
        
        internal static string DB1_PRESENTED_CALLS_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_PRESENTED_CALLS_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_QUEUE_STATE {
            get {
                return ResourceManager.GetString("DB1_QUEUE_STATE", resourceCulture);
            }
        }
        
        internal static string DB1_QUEUE_STATE_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_QUEUE_STATE_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_QUEUE_STATE_TIME {
            get {
                return ResourceManager.GetString("DB1_QUEUE_STATE_TIME", resourceCulture);
            }
        }
        
        internal static string DB1_QUEUE_STATE_TIME_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_QUEUE_STATE_TIME_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_QUEUE_T_IN_STATE {
            get {
                return ResourceManager.GetString("DB1_QUEUE_T_IN_STATE", resourceCulture);
            }
        }
        
        internal static string DB1_QUEUE_T_IN_STATE_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_QUEUE_T_IN_STATE_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_REFUSED {
            get {
                return ResourceManager.GetString("DB1_REFUSED", resourceCulture);
            }
        }
        
        internal static string DB1_REFUSED_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_REFUSED_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_Average {
            get {
                return ResourceManager.GetString("DB1_Talk_Average", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_Average_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Talk_Average_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_InBound {
            get {
                return ResourceManager.GetString("DB1_Talk_InBound", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_InBound_Av {
            get {
                return ResourceManager.GetString("DB1_Talk_InBound_Av", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_InBound_Av_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Talk_InBound_Av_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_InBound_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Talk_InBound_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_Internal {
            get {
                return ResourceManager.GetString("DB1_Talk_Internal", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_Internal_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Talk_Internal_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_OutBound {
            get {
                return ResourceManager.GetString("DB1_Talk_OutBound", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_OutBound_Av {
            get {
                return ResourceManager.GetString("DB1_Talk_OutBound_Av", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_OutBound_Av_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Talk_OutBound_Av_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_OutBound_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Talk_OutBound_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_Total {
            get {
                return ResourceManager.GetString("DB1_Talk_Total", resourceCulture);
            }
        }
        
        internal static string DB1_Talk_Total_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_Talk_Total_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_TRANSFERED {
            get {
                return ResourceManager.GetString("DB1_TRANSFERED", resourceCulture);
            }
        }
        
        internal static string DB1_TRANSFERED_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_TRANSFERED_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB1_TRANSFERRED_Non_Q {
            get {
                return ResourceManager.GetString("DB1_TRANSFERRED_Non_Q", resourceCulture);
            }
        }
        
        internal static string DB1_TRANSFERRED_Non_Q_LENGTH_25 {
            get {
                return ResourceManager.GetString("DB1_TRANSFERRED_Non_Q_LENGTH_25", resourceCulture);
            }
        }
        
        internal static string DB2_15MINUTE {
            get {
                return ResourceManager.GetString("DB2_15MINUTE", resourceCulture);
            }
        }
        
        internal static string DB2_30MINUTE {
            get {
                return ResourceManager.GetString("DB2_30MINUTE", resourceCulture);
            }
        }
        
        internal static string DB2_ACCOUNT_CODE {
            get {
                return ResourceManager.GetString("DB2_ACCOUNT_CODE", resourceCulture);
            }
        }
        
        internal static string DB2_AGENT {
            get {
                return ResourceManager.GetString("DB2_AGENT", resourceCulture);
            }
        }
        
        internal static string DB2_CLI {
            get {
                return ResourceManager.GetString("DB2_CLI", resourceCulture);
            }
        }
        
        internal static string DB2_CSR {
            get {
                return ResourceManager.GetString("DB2_CSR", resourceCulture);
            }
        }
        
        internal static string DB2_DAY {
            get {
                return ResourceManager.GetString("DB2_DAY", resourceCulture);
            }
        }
        
        internal static string DB2_DDI {
            get {
                return ResourceManager.GetString("DB2_DDI", resourceCulture);
            }
        }
        
        internal static string DB2_HOUR {
            get {
                return ResourceManager.GetString("DB2_HOUR", resourceCulture);
            }
        }
        
        internal static string DB2_HUNTGROUP {
            get {
                return ResourceManager.GetString("DB2_HUNTGROUP", resourceCulture);
            }
        }
        
        internal static string DB2_MINUTE15 {
            get {
                return ResourceManager.GetString("DB2_MINUTE15", resourceCulture);
            }
        }
        
        internal static string DB2_MINUTE30 {
            get {
                return ResourceManager.GetString("DB2_MINUTE30", resourceCulture);
            }
        }
        
        internal static string DB2_UNGROUPED {
            get {
                return ResourceManager.GetString("DB2_UNGROUPED", resourceCulture);
            }
        }
        
        internal static string DB2_WEEK {
            get {
                return ResourceManager.GetString("DB2_WEEK", resourceCulture);
            }
        }
        
        internal static string DB3_ALL {
            get {
                return ResourceManager.GetString("DB3_ALL", resourceCulture);
            }
        }
        
        internal static string DB3_ANSWERED {
            get {
                return ResourceManager.GetString("DB3_ANSWERED", resourceCulture);
            }
        }
        
        internal static string DB3_BREAKS {
            get {
                return ResourceManager.GetString("DB3_BREAKS", resourceCulture);
            }
        }
        
        internal static string DB3_CALLS {
            get {
                return ResourceManager.GetString("DB3_CALLS", resourceCulture);
            }
        }
        
        internal static string DB3_COONECTED {
            get {
                return ResourceManager.GetString("DB3_COONECTED", resourceCulture);
            }
        }
        
        internal static string DB3_ENQUIRY_ANSWERED {
            get {
                return ResourceManager.GetString("DB3_ENQUIRY_ANSWERED", resourceCulture);
            }
        }
        
        internal static string DB3_HOLDING {
            get {
                return ResourceManager.GetString("DB3_HOLDING", resourceCulture);
            }
        }
        
        internal static string DB3_LOST_CALLS {
            get {
                return ResourceManager.GetString("DB3_LOST_CALLS", resourceCulture);
            }
        }
        
        internal static string DB3_LUNCH {
            get {
                return ResourceManager.GetString("DB3_LUNCH", resourceCulture);
            }
        }
        
        internal static string DB3_NEWCALL {
            get {
                return ResourceManager.GetString("DB3_NEWCALL", resourceCulture);
            }
        }
        
        internal static string DB3_NEW_CALL {
            get {
                return ResourceManager.GetString("DB3_NEW_CALL", resourceCulture);
            }
        }
        
        internal static string DB3_NOT_ANSWERED {
            get {
                return ResourceManager.GetString("DB3_NOT_ANSWERED", resourceCulture);
            }
        }
        
        internal static string DB3_OVERFLOWED_ANSWERED {
            get {
                return ResourceManager.GetString("DB3_OVERFLOWED_ANSWERED", resourceCulture);
            }
        }
        
        internal static string DB3_OVERFLOWED_LOST {
            get {
                return ResourceManager.GetString("DB3_OVERFLOWED_LOST", resourceCulture);
            }
        }
        
        internal static string DB3_OVERFLOWED_OFF_PBX {
            get {
                return ResourceManager.GetString("DB3_OVERFLOWED_OFF_PBX", resourceCulture);
            }
        }
        
        internal static string DB3_OVERFLOWED_ON_PBX {
            get {
                return ResourceManager.GetString("DB3_OVERFLOWED_ON_PBX", resourceCulture);
            }
        }
        
        internal static string DB3_PERFORMANCE {
            get {
                return ResourceManager.GetString("DB3_PERFORMANCE", resourceCulture);
            }
        }
        
        internal static string DB3_REFUSED {
            get {
                return ResourceManager.GetString("DB3_REFUSED", resourceCulture);
            }
        }
        
        internal static string DB3_ROUTED_VOICEMAIL {
            get {
                return ResourceManager.GetString("DB3_ROUTED_VOICEMAIL", resourceCulture);
            }
        }
        
        internal static string DB3_SHIFTS {
            get {
                return ResourceManager.GetString("DB3_SHIFTS", resourceCulture);
            }
        }
        
        internal static string DB3_TALKTIME {
            get {
                return ResourceManager.GetString("DB3_TALKTIME", resourceCulture);
            }
        }
        
        internal static string DB3_TRANSFERRED {
            get {
                return ResourceManager.GetString("DB3_TRANSFERRED", resourceCulture);
            }
        }
        
        internal static string DB4_ACW {
            get {
                return ResourceManager.GetString("DB4_ACW", resourceCulture);
            }
        }
        
        internal static string DB4_AVAILABLE {
            get {
                return ResourceManager.GetString("DB4_AVAILABLE", resourceCulture);
            }
        }
        
        internal static string DB4_BUSY {
            get {
                return ResourceManager.GetString("DB4_BUSY", resourceCulture);
            }
        }
        
        internal static string DB4_BUSY_ALT_Q {
            get {
                return ResourceManager.GetString("DB4_BUSY_ALT_Q", resourceCulture);
            }
        }
        
        internal static string DB4_BUSY_NA {
            get {
                return ResourceManager.GetString("DB4_BUSY_NA", resourceCulture);
            }
        }
        
        internal static string DB4_BUSY_NON_Q {
            get {
                return ResourceManager.GetString("DB4_BUSY_NON_Q", resourceCulture);
            }
        }
        
        internal static string DB4_HOLD {
            get {
                return ResourceManager.GetString("DB4_HOLD", resourceCulture);
            }
        }
        
        internal static string DB4_LOGGED_OUT {
            get {
                return ResourceManager.GetString("DB4_LOGGED_OUT", resourceCulture);
            }
        }
        
        internal static string DB4_PRESENT {
            get {
                return ResourceManager.GetString("DB4_PRESENT", resourceCulture);
            }
        }
        
        internal static string DB4_RING {
            get {
                return ResourceManager.GetString("DB4_RING", resourceCulture);
            }
        }
        
        internal static string DB4_RING_ALT_Q {
            get {
                return ResourceManager.GetString("DB4_RING_ALT_Q", resourceCulture);
            }
        }
        
        internal static string DB4_RING_NON_Q {
            get {
                return ResourceManager.GetString("DB4_RING_NON_Q", resourceCulture);
            }
        }
        
        internal static string DB5_AGENTTIMECARD_REPORT {
            get {
                return ResourceManager.GetString("DB5_AGENTTIMECARD_REPORT", resourceCulture);
            }
        }
        
        internal static string DB5_AGENTTIMECARD_REPORT_SHORT {
            get {
                return ResourceManager.GetString("DB5_AGENTTIMECARD_REPORT_SHORT", resourceCulture);
            }
        }
    }
}
