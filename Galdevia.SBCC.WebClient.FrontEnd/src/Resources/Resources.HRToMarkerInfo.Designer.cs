namespace Resources {
    internal partial class Resources {
        
        internal static string HR_objNoInboundCalls {
            get {
                return ResourceManager.GetString("HR_objNoInboundCalls", resourceCulture);
            }
        }
        
        internal static string HR_objNoOfCalls {
            get {
                return ResourceManager.GetString("HR_objNoOfCalls", resourceCulture);
            }
        }
        
        internal static string HR_ObjNoOfInternalCalls {
            get {
                return ResourceManager.GetString("HR_ObjNoOfInternalCalls", resourceCulture);
            }
        }
        
        internal static string HR_ObjNoOfOutboundCalls {
            get {
                return ResourceManager.GetString("HR_ObjNoOfOutboundCalls", resourceCulture);
            }
        }
        
        internal static string HR_objNoOfPresentations {
            get {
                return ResourceManager.GetString("HR_objNoOfPresentations", resourceCulture);
            }
        }
        
        internal static string HR_objNoteMessage {
            get {
                return ResourceManager.GetString("HR_objNoteMessage", resourceCulture);
            }
        }
        
        internal static string HR_objOffHookTime {
            get {
                return ResourceManager.GetString("HR_objOffHookTime", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_1 {
            get {
                return ResourceManager.GetString("HR_objOutbound_1", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_10 {
            get {
                return ResourceManager.GetString("HR_objOutbound_10", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_2 {
            get {
                return ResourceManager.GetString("HR_objOutbound_2", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_3 {
            get {
                return ResourceManager.GetString("HR_objOutbound_3", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_4 {
            get {
                return ResourceManager.GetString("HR_objOutbound_4", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_5 {
            get {
                return ResourceManager.GetString("HR_objOutbound_5", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_6 {
            get {
                return ResourceManager.GetString("HR_objOutbound_6", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_7 {
            get {
                return ResourceManager.GetString("HR_objOutbound_7", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_8 {
            get {
                return ResourceManager.GetString("HR_objOutbound_8", resourceCulture);
            }
        }
        
        internal static string HR_objOutbound_9 {
            get {
                return ResourceManager.GetString("HR_objOutbound_9", resourceCulture);
            }
        }
        
        internal static string HR_objOverflowedAnswered {
            get {
                return ResourceManager.GetString("HR_objOverflowedAnswered", resourceCulture);
            }
        }
        
        internal static string HR_objOverflowedLost {
            get {
                return ResourceManager.GetString("HR_objOverflowedLost", resourceCulture);
            }
        }
        
        internal static string HR_objPerformance {
            get {
                return ResourceManager.GetString("HR_objPerformance", resourceCulture);
            }
        }
        
        internal static string HR_objPerformance1 {
            get {
                return ResourceManager.GetString("HR_objPerformance1", resourceCulture);
            }
        }
        
        internal static string HR_objPerformance2 {
            get {
                return ResourceManager.GetString("HR_objPerformance2", resourceCulture);
            }
        }
        
        internal static string HR_objPerformance3 {
            get {
                return ResourceManager.GetString("HR_objPerformance3", resourceCulture);
            }
        }
        
        internal static string HR_objPerformance4 {
            get {
                return ResourceManager.GetString("HR_objPerformance4", resourceCulture);
            }
        }
        
        internal static string HR_objPresentedCalls {
            get {
                return ResourceManager.GetString("HR_objPresentedCalls", resourceCulture);
            }
        }
        
        internal static string HR_objQueuedTime {
            get {
                return ResourceManager.GetString("HR_objQueuedTime", resourceCulture);
            }
        }
        
        internal static string HR_objReference {
            get {
                return ResourceManager.GetString("HR_objReference", resourceCulture);
            }
        }
        
        internal static string HR_objRefused {
            get {
                return ResourceManager.GetString("HR_objRefused", resourceCulture);
            }
        }
        
        internal static string HR_objReportSummary {
            get {
                return ResourceManager.GetString("HR_objReportSummary", resourceCulture);
            }
        }
        
        internal static string HR_objReportTitle {
            get {
                return ResourceManager.GetString("HR_objReportTitle", resourceCulture);
            }
        }
        
        internal static string HR_objReportTitleAlarm {
            get {
                return ResourceManager.GetString("HR_objReportTitleAlarm", resourceCulture);
            }
        }
        
        internal static string HR_objReportTitleVM {
            get {
                return ResourceManager.GetString("HR_objReportTitleVM", resourceCulture);
            }
        }
        
        internal static string HR_objReportType {
            get {
                return ResourceManager.GetString("HR_objReportType", resourceCulture);
            }
        }
        
        internal static string HR_objRingingTime {
            get {
                return ResourceManager.GetString("HR_objRingingTime", resourceCulture);
            }
        }
        
        internal static string HR_objRoutedToOther {
            get {
                return ResourceManager.GetString("HR_objRoutedToOther", resourceCulture);
            }
        }
        
        internal static string HR_objRoutedToVM {
            get {
                return ResourceManager.GetString("HR_objRoutedToVM", resourceCulture);
            }
        }
        
        internal static string HR_objShift1 {
            get {
                return ResourceManager.GetString("HR_objShift1", resourceCulture);
            }
        }
        
        internal static string HR_objShift2 {
            get {
                return ResourceManager.GetString("HR_objShift2", resourceCulture);
            }
        }
        
        internal static string HR_objShift3 {
            get {
                return ResourceManager.GetString("HR_objShift3", resourceCulture);
            }
        }
        
        internal static string HR_objShift4 {
            get {
                return ResourceManager.GetString("HR_objShift4", resourceCulture);
            }
        }
        
        internal static string HR_objShifts {
            get {
                return ResourceManager.GetString("HR_objShifts", resourceCulture);
            }
        }
        
        internal static string HR_objStatisticName {
            get {
                return ResourceManager.GetString("HR_objStatisticName", resourceCulture);
            }
        }
        
        internal static string HR_objStatus {
            get {
                return ResourceManager.GetString("HR_objStatus", resourceCulture);
            }
        }
        
        internal static string HR_objSubjectTitle {
            get {
                return ResourceManager.GetString("HR_objSubjectTitle", resourceCulture);
            }
        }
        
        internal static string HR_objSubjeTitle {
            get {
                return ResourceManager.GetString("HR_objSubjeTitle", resourceCulture);
            }
        }
        
        internal static string HR_objSummAbandonTime {
            get {
                return ResourceManager.GetString("HR_objSummAbandonTime", resourceCulture);
            }
        }
        
        internal static string HR_objSummary {
            get {
                return ResourceManager.GetString("HR_objSummary", resourceCulture);
            }
        }
        
        internal static string HR_objSummaryCalls {
            get {
                return ResourceManager.GetString("HR_objSummaryCalls", resourceCulture);
            }
        }
        
        internal static string HR_objSummaryInboundCalls {
            get {
                return ResourceManager.GetString("HR_objSummaryInboundCalls", resourceCulture);
            }
        }
        
        internal static string HR_objSummaryInternalCalls {
            get {
                return ResourceManager.GetString("HR_objSummaryInternalCalls", resourceCulture);
            }
        }
        
        internal static string HR_objSummaryOutboundCalls {
            get {
                return ResourceManager.GetString("HR_objSummaryOutboundCalls", resourceCulture);
            }
        }
        
        internal static string HR_objSummaryPresentations {
            get {
                return ResourceManager.GetString("HR_objSummaryPresentations", resourceCulture);
            }
        }
        
        internal static string HR_objSummASAPerc {
            get {
                return ResourceManager.GetString("HR_objSummASAPerc", resourceCulture);
            }
        }
        
        internal static string HR_objSummASATime {
            get {
                return ResourceManager.GetString("HR_objSummASATime", resourceCulture);
            }
        }
        
        internal static string HR_objSummGOS {
            get {
                return ResourceManager.GetString("HR_objSummGOS", resourceCulture);
            }
        }
        
        internal static string HR_objSupervisorName {
            get {
                return ResourceManager.GetString("HR_objSupervisorName", resourceCulture);
            }
        }
        
        internal static string HR_objTalkInbound {
            get {
                return ResourceManager.GetString("HR_objTalkInbound", resourceCulture);
            }
        }
        
        internal static string HR_objTalkInternal {
            get {
                return ResourceManager.GetString("HR_objTalkInternal", resourceCulture);
            }
        }
        
        internal static string HR_objTalkOutbound {
            get {
                return ResourceManager.GetString("HR_objTalkOutbound", resourceCulture);
            }
        }
        
        internal static string HR_objTalkTime {
            get {
                return ResourceManager.GetString("HR_objTalkTime", resourceCulture);
            }
        }
        
        internal static string HR_objTalkTime1 {
            get {
                return ResourceManager.GetString("HR_objTalkTime1", resourceCulture);
            }
        }
        
        internal static string HR_objTalkTime2 {
            get {
                return ResourceManager.GetString("HR_objTalkTime2", resourceCulture);
            }
        }
        
        internal static string HR_objTalkTime3 {
            get {
                return ResourceManager.GetString("HR_objTalkTime3", resourceCulture);
            }
        }
        
        internal static string HR_objTalkTime4 {
            get {
                return ResourceManager.GetString("HR_objTalkTime4", resourceCulture);
            }
        }
        
        internal static string HR_objTargetName {
            get {
                return ResourceManager.GetString("HR_objTargetName", resourceCulture);
            }
        }
        
        internal static string HR_objTCustomerCalls {
            get {
                return ResourceManager.GetString("HR_objTCustomerCalls", resourceCulture);
            }
        }
        
        internal static string HR_objTotal {
            get {
                return ResourceManager.GetString("HR_objTotal", resourceCulture);
            }
        }
        
        internal static string HR_objTotal1 {
            get {
                return ResourceManager.GetString("HR_objTotal1", resourceCulture);
            }
        }
        
        internal static string HR_objTotal2 {
            get {
                return ResourceManager.GetString("HR_objTotal2", resourceCulture);
            }
        }
        
        internal static string HR_objTotal3 {
            get {
                return ResourceManager.GetString("HR_objTotal3", resourceCulture);
            }
        }
        
        internal static string HR_objTotal4 {
            get {
                return ResourceManager.GetString("HR_objTotal4", resourceCulture);
            }
        }
        
        internal static string HR_objTotalAbandonCalls {
            get {
                return ResourceManager.GetString("HR_objTotalAbandonCalls", resourceCulture);
            }
        }
        
        internal static string HR_objTotalACW {
            get {
                return ResourceManager.GetString("HR_objTotalACW", resourceCulture);
            }
        }
        
        internal static string HR_ObjTotalAnsweredCalls {
            get {
                return ResourceManager.GetString("HR_ObjTotalAnsweredCalls", resourceCulture);
            }
        }
        
        internal static string HR_objTotalBNATime {
            get {
                return ResourceManager.GetString("HR_objTotalBNATime", resourceCulture);
            }
        }
        
        internal static string HR_objTotalCalls {
            get {
                return ResourceManager.GetString("HR_objTotalCalls", resourceCulture);
            }
        }
        
        internal static string HR_objTotalCallsAbandon {
            get {
                return ResourceManager.GetString("HR_objTotalCallsAbandon", resourceCulture);
            }
        }
        
        internal static string HR_objTotalCallsAnswered {
            get {
                return ResourceManager.GetString("HR_objTotalCallsAnswered", resourceCulture);
            }
        }
        
        internal static string HR_objTotalHandledCalls {
            get {
                return ResourceManager.GetString("HR_objTotalHandledCalls", resourceCulture);
            }
        }
        
        internal static string HR_objTotalHGEnabledTime {
            get {
                return ResourceManager.GetString("HR_objTotalHGEnabledTime", resourceCulture);
            }
        }
        
        internal static string HR_objTotalInboundDur {
            get {
                return ResourceManager.GetString("HR_objTotalInboundDur", resourceCulture);
            }
        }
        
        internal static string HR_objTotalInternalDur {
            get {
                return ResourceManager.GetString("HR_objTotalInternalDur", resourceCulture);
            }
        }
        
        internal static string HR_objTotalLoggedInTime {
            get {
                return ResourceManager.GetString("HR_objTotalLoggedInTime", resourceCulture);
            }
        }
        
        internal static string HR_objTotalLoggedInTimePerc {
            get {
                return ResourceManager.GetString("HR_objTotalLoggedInTimePerc", resourceCulture);
            }
        }
        
        internal static string HR_objTotalLostCalls {
            get {
                return ResourceManager.GetString("HR_objTotalLostCalls", resourceCulture);
            }
        }
        
        internal static string HR_ObjTotalNoOfCriticalAlarms {
            get {
                return ResourceManager.GetString("HR_ObjTotalNoOfCriticalAlarms", resourceCulture);
            }
        }
        
        internal static string HR_objTotalNoOfWarnings {
            get {
                return ResourceManager.GetString("HR_objTotalNoOfWarnings", resourceCulture);
            }
        }
        
        internal static string HR_objTotalOutboundDur {
            get {
                return ResourceManager.GetString("HR_objTotalOutboundDur", resourceCulture);
            }
        }
        
        internal static string HR_objTotalOverflowedCalls {
            get {
                return ResourceManager.GetString("HR_objTotalOverflowedCalls", resourceCulture);
            }
        }
        
        internal static string HR_objTotalOverflowedLost {
            get {
                return ResourceManager.GetString("HR_objTotalOverflowedLost", resourceCulture);
            }
        }
        
        internal static string HR_objTotalPresentedCalls {
            get {
                return ResourceManager.GetString("HR_objTotalPresentedCalls", resourceCulture);
            }
        }
        
        internal static string HR_objTotalRefusedCalls {
            get {
                return ResourceManager.GetString("HR_objTotalRefusedCalls", resourceCulture);
            }
        }
        
        internal static string HR_ObjTotalRingingTime {
            get {
                return ResourceManager.GetString("HR_ObjTotalRingingTime", resourceCulture);
            }
        }
        
        internal static string HR_objTotalRoutedToOther {
            get {
                return ResourceManager.GetString("HR_objTotalRoutedToOther", resourceCulture);
            }
        }
        
        internal static string HR_objTotalRoutedToVM {
            get {
                return ResourceManager.GetString("HR_objTotalRoutedToVM", resourceCulture);
            }
        }
        
        internal static string HR_objTransferredCalls {
            get {
                return ResourceManager.GetString("HR_objTransferredCalls", resourceCulture);
            }
        }
        
        internal static string HR_objTransferredCalls2 {
            get {
                return ResourceManager.GetString("HR_objTransferredCalls2", resourceCulture);
            }
        }
        
        internal static string HR_objTrigger {
            get {
                return ResourceManager.GetString("HR_objTrigger", resourceCulture);
            }
        }
        
        internal static string HR_objVMReportTitle {
            get {
                return ResourceManager.GetString("HR_objVMReportTitle", resourceCulture);
            }
        }
        
        internal static string HUNTGROUP {
            get {
                return ResourceManager.GetString("HUNTGROUP", resourceCulture);
            }
        }
        
        internal static string ID {
            get {
                return ResourceManager.GetString("ID", resourceCulture);
            }
        }
        
        internal static string INBOUND {
            get {
                return ResourceManager.GetString("INBOUND", resourceCulture);
            }
        }
        
        internal static string INCLUDE_EXTERNAL_CALLS {
            get {
                return ResourceManager.GetString("INCLUDE_EXTERNAL_CALLS", resourceCulture);
            }
        }
        
        internal static string INCLUDE_INTERNAL {
            get {
                return ResourceManager.GetString("INCLUDE_INTERNAL", resourceCulture);
            }
        }
        
        internal static string INCLUDE_INTERNAL_CALLS {
            get {
                return ResourceManager.GetString("INCLUDE_INTERNAL_CALLS", resourceCulture);
            }
        }
        
        internal static string INCLUDE_OVERFLOWED_CALLS {
            get {
                return ResourceManager.GetString("INCLUDE_OVERFLOWED_CALLS", resourceCulture);
            }
        }
        
        internal static string INCLUDE_SATURDAYS {
            get {
                return ResourceManager.GetString("INCLUDE_SATURDAYS", resourceCulture);
            }
        }
        
        internal static string INCLUDE_SUNDAYS {
            get {
                return ResourceManager.GetString("INCLUDE_SUNDAYS", resourceCulture);
            }
        }
        
        internal static string INCLUDE_WEEKENDS {
            get {
                return ResourceManager.GetString("INCLUDE_WEEKENDS", resourceCulture);
            }
        }
        
        internal static string INF0_MESSAGE_32 {
            get {
                return ResourceManager.GetString("INF0_MESSAGE_32", resourceCulture);
            }
        }
        
        internal static string INFORMATION {
            get {
                return ResourceManager.GetString("INFORMATION", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_1 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_1", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_11 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_11", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_12 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_12", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_13 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_13", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_14 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_14", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_15 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_15", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_16 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_16", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_17 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_17", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_18 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_18", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_19 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_19", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_2 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_2", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_20 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_20", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_21 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_21", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_22 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_22", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_23 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_23", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_24 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_24", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_25 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_25", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_26 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_26", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_27 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_27", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_28 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_28", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_29 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_29", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_3 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_3", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_30 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_30", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_31 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_31", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_32 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_32", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_33 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_33", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_34 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_34", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_35 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_35", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_36 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_36", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_37 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_37", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_38 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_38", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_39 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_39", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_4 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_4", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_40 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_40", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_41 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_41", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_42 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_42", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_43 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_43", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_44 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_44", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_45 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_45", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_46 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_46", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_47 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_47", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_48 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_48", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_49 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_49", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_5 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_5", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_6 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_6", resourceCulture);
            }
        }
        
        internal static string INFO_MESSAGE_7 {
            get {
                return ResourceManager.GetString("INFO_MESSAGE_7", resourceCulture);
            }
        }
        
        internal static string INSERT {
            get {
                return ResourceManager.GetString("INSERT", resourceCulture);
            }
        }
        
        internal static string INSTANT_MESSAGE_FAILED {
            get {
                return ResourceManager.GetString("INSTANT_MESSAGE_FAILED", resourceCulture);
            }
        }
        
        internal static string INTERNAL {
            get {
                return ResourceManager.GetString("INTERNAL", resourceCulture);
            }
        }
        
        internal static string IPADDRESS {
            get {
                return ResourceManager.GetString("IPADDRESS", resourceCulture);
            }
        }
        
        internal static string LABEL_MESSAGE_1 {
            get {
                return ResourceManager.GetString("LABEL_MESSAGE_1", resourceCulture);
            }
        }
        
        internal static string LABEL_MESSAGINGSETTINGS_1 {
            get {
                return ResourceManager.GetString("LABEL_MESSAGINGSETTINGS_1", resourceCulture);
            }
        }
        
        internal static string LABEL_MESSAGINGSETTINGS_2 {
            get {
                return ResourceManager.GetString("LABEL_MESSAGINGSETTINGS_2", resourceCulture);
            }
        }
        
        internal static string LABEL_MESSAGINGSETTINGS_3 {
            get {
                return ResourceManager.GetString("LABEL_MESSAGINGSETTINGS_3", resourceCulture);
            }
        }
        
        internal static string LABEL_MESSAGINGSETTINGS_4 {
            get {
                return ResourceManager.GetString("LABEL_MESSAGINGSETTINGS_4", resourceCulture);
            }
        }
        
        internal static string LABEL_MESSAGINGSETTINGS_5 {
            get {
                return ResourceManager.GetString("LABEL_MESSAGINGSETTINGS_5", resourceCulture);
            }
        }
        
        internal static string LANGUAGE {
            get {
                return ResourceManager.GetString("LANGUAGE", resourceCulture);
            }
        }
        
        internal static string LAST {
            get {
                return ResourceManager.GetString("LAST", resourceCulture);
            }
        }
        
        internal static string LAST_MODIFIED {
            get {
                return ResourceManager.GetString("LAST_MODIFIED", resourceCulture);
            }
        }
        
        internal static string LAST_MODIFIED_DETAILS {
            get {
                return ResourceManager.GetString("LAST_MODIFIED_DETAILS", resourceCulture);
            }
        }
        
        internal static string LAST_RUN {
            get {
                return ResourceManager.GetString("LAST_RUN", resourceCulture);
            }
        }
        
        internal static string LAST_RUN_DATE {
            get {
                return ResourceManager.GetString("LAST_RUN_DATE", resourceCulture);
            }
        }
        
        internal static string LEFT {
            get {
                return ResourceManager.GetString("LEFT", resourceCulture);
            }
        }
        
        internal static string LINES {
            get {
                return ResourceManager.GetString("LINES", resourceCulture);
            }
        }
        
        internal static string LINK_1 {
            get {
                return ResourceManager.GetString("LINK_1", resourceCulture);
            }
        }
        
        internal static string LOGGED_IN {
            get {
                return ResourceManager.GetString("LOGGED_IN", resourceCulture);
            }
        }
        
        internal static string LOGGED_IN_FALSE {
            get {
                return ResourceManager.GetString("LOGGED_IN_FALSE", resourceCulture);
            }
        }
        
        internal static string LOGGED_IN_TRUE {
            get {
                return ResourceManager.GetString("LOGGED_IN_TRUE", resourceCulture);
            }
        }
        
        internal static string LOGIN {
            get {
                return ResourceManager.GetString("LOGIN", resourceCulture);
            }
        }
        
        internal static string LOG_OFF {
            get {
                return ResourceManager.GetString("LOG_OFF", resourceCulture);
            }
        }
        
        internal static string LOST_CALLS_THRESHOLD {
            get {
                return ResourceManager.GetString("LOST_CALLS_THRESHOLD", resourceCulture);
            }
        }
        
        internal static string LOST_CALL_THRESHOLD {
            get {
                return ResourceManager.GetString("LOST_CALL_THRESHOLD", resourceCulture);
            }
        }
        
        internal static string MACHINE {
            get {
                return ResourceManager.GetString("MACHINE", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_0 {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_0", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_1 {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_1", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_2 {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_2", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_3 {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_3", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_4 {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_4", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_5 {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_5", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_ADD {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_ADD", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_NAME {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_NAME", resourceCulture);
            }
        }
        
        internal static string MAINTENANCE_TASK_TYPE {
            get {
                return ResourceManager.GetString("MAINTENANCE_TASK_TYPE", resourceCulture);
            }
        }
        
        internal static string MANUAL {
            get {
                return ResourceManager.GetString("MANUAL", resourceCulture);
            }
        }
        
        internal static string MAP_AREA_CODE {
            get {
                return ResourceManager.GetString("MAP_AREA_CODE", resourceCulture);
            }
        }
        
        internal static string MAP_CENTRE_LATITUDE {
            get {
                return ResourceManager.GetString("MAP_CENTRE_LATITUDE", resourceCulture);
            }
        }
        
        internal static string MAP_CENTRE_LONGITUDE {
            get {
                return ResourceManager.GetString("MAP_CENTRE_LONGITUDE", resourceCulture);
            }
        }
        
        internal static string MAP_COUNTRY_CODE {
            get {
                return ResourceManager.GetString("MAP_COUNTRY_CODE", resourceCulture);
            }
        }
        
        internal static string MAP_INTERNATIONAL_CODE {
            get {
                return ResourceManager.GetString("MAP_INTERNATIONAL_CODE", resourceCulture);
            }
        }
        
        internal static string MAP_SETTINGS {
            get {
                return ResourceManager.GetString("MAP_SETTINGS", resourceCulture);
            }
        }
        
        internal static string MAP_TRUNK_CODE {
            get {
                return ResourceManager.GetString("MAP_TRUNK_CODE", resourceCulture);
            }
        }
        
        internal static string MAP_ZOOM_LEVEL {
            get {
                return ResourceManager.GetString("MAP_ZOOM_LEVEL", resourceCulture);
            }
        }
        
        internal static string MARKERINFO_CALLDIRECTION {
            get {
                return ResourceManager.GetString("MARKERINFO_CALLDIRECTION", resourceCulture);
            }
        }
        
        internal static string MARKERINFO_CallGuid {
            get {
                return ResourceManager.GetString("MARKERINFO_CallGuid", resourceCulture);
            }
        }
        
        internal static string MARKERINFO_CALLTYPE {
            get {
                return ResourceManager.GetString("MARKERINFO_CALLTYPE", resourceCulture);
            }
        }
        
        internal static string MARKERINFO_CLI {
            get {
                return ResourceManager.GetString("MARKERINFO_CLI", resourceCulture);
            }
        }
        
        internal static string MARKERINFO_IncomingAverageWaitTime {
            get {
                return ResourceManager.GetString("MARKERINFO_IncomingAverageWaitTime", resourceCulture);
            }
        }
        
        internal static string MARKERINFO_IncomingLongestTimeInCurrentQueue {
            get {
                return ResourceManager.GetString("MARKERINFO_IncomingLongestTimeInCurrentQueue", resourceCulture);
            }
        }
        
        internal static string MARKERINFO_IncomingLongestWaitTime {
            get {
                return ResourceManager.GetString("MARKERINFO_IncomingLongestWaitTime", resourceCulture);
            }
        }
    }
}
