namespace Resources {
    internal partial class Resources {
        
        internal static string HEADER_TEXT_126 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_126", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_127 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_127", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_128 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_128", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_129 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_129", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_13 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_13", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_130 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_130", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_131 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_131", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_132 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_132", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_133 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_133", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_134 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_134", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_135 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_135", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_136 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_136", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_137 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_137", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_138 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_138", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_139 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_139", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_14 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_14", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_140 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_140", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_141 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_141", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_142 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_142", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_143 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_143", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_144 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_144", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_15 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_15", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_16 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_16", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_17 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_17", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_19 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_19", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_2 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_2", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_20 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_20", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_21 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_21", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_22 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_22", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_23 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_23", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_24 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_24", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_25 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_25", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_26 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_26", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_27 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_27", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_28 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_28", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_29 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_29", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_3 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_3", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_30 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_30", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_31 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_31", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_32 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_32", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_33 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_33", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_34 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_34", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_35 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_35", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_36 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_36", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_37 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_37", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_38 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_38", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_39 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_39", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_4 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_4", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_40 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_40", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_41 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_41", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_42 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_42", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_43 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_43", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_44 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_44", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_46 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_46", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_47 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_47", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_48 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_48", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_49 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_49", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_5 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_5", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_50 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_50", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_51 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_51", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_52 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_52", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_53 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_53", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_54 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_54", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_55 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_55", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_56 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_56", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_57 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_57", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_58 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_58", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_59 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_59", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_6 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_6", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_60 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_60", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_66 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_66", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_67 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_67", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_68 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_68", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_69 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_69", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_7 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_7", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_70 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_70", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_71 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_71", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_72 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_72", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_73 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_73", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_74 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_74", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_75 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_75", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_76 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_76", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_77 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_77", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_78 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_78", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_79 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_79", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_8 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_8", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_80 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_80", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_81 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_81", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_82 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_82", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_83 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_83", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_84 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_84", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_85 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_85", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_86 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_86", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_87 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_87", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_88 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_88", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_89 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_89", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_9 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_9", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_90 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_90", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_91 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_91", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_92 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_92", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_93 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_93", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_94 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_94", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_95 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_95", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_96 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_96", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_97 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_97", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_98 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_98", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_99 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_99", resourceCulture);
            }
        }
        
        internal static string HELP {
            get {
                return ResourceManager.GetString("HELP", resourceCulture);
            }
        }
        
        internal static string HG_STATE_ALL_AGENTS_BUSY {
            get {
                return ResourceManager.GetString("HG_STATE_ALL_AGENTS_BUSY", resourceCulture);
            }
        }
        
        internal static string HG_STATE_ALL_AGENTS_LOGGED_OFF {
            get {
                return ResourceManager.GetString("HG_STATE_ALL_AGENTS_LOGGED_OFF", resourceCulture);
            }
        }
        
        internal static string HIDE {
            get {
                return ResourceManager.GetString("HIDE", resourceCulture);
            }
        }
        
        internal static string HIGHLIGHT_ENABLED {
            get {
                return ResourceManager.GetString("HIGHLIGHT_ENABLED", resourceCulture);
            }
        }
        
        internal static string HISTORICAL {
            get {
                return ResourceManager.GetString("HISTORICAL", resourceCulture);
            }
        }
        
        internal static string HISTORICAL_REPORTING {
            get {
                return ResourceManager.GetString("HISTORICAL_REPORTING", resourceCulture);
            }
        }
        
        internal static string HOUR {
            get {
                return ResourceManager.GetString("HOUR", resourceCulture);
            }
        }
        
        internal static string HOURS {
            get {
                return ResourceManager.GetString("HOURS", resourceCulture);
            }
        }
        
        internal static string HR_objACWTime {
            get {
                return ResourceManager.GetString("HR_objACWTime", resourceCulture);
            }
        }
        
        internal static string HR_objAgent {
            get {
                return ResourceManager.GetString("HR_objAgent", resourceCulture);
            }
        }
        
        internal static string HR_objAgentName {
            get {
                return ResourceManager.GetString("HR_objAgentName", resourceCulture);
            }
        }
        
        internal static string HR_objAlarmReportTitle {
            get {
                return ResourceManager.GetString("HR_objAlarmReportTitle", resourceCulture);
            }
        }
        
        internal static string HR_objAlarmType {
            get {
                return ResourceManager.GetString("HR_objAlarmType", resourceCulture);
            }
        }
        
        internal static string HR_objAnsExtNonQ {
            get {
                return ResourceManager.GetString("HR_objAnsExtNonQ", resourceCulture);
            }
        }
        
        internal static string HR_objAnsExtNonQ_1 {
            get {
                return ResourceManager.GetString("HR_objAnsExtNonQ_1", resourceCulture);
            }
        }
        
        internal static string HR_objAnsExtNonQ_2 {
            get {
                return ResourceManager.GetString("HR_objAnsExtNonQ_2", resourceCulture);
            }
        }
        
        internal static string HR_objAnsExtNonQ_3 {
            get {
                return ResourceManager.GetString("HR_objAnsExtNonQ_3", resourceCulture);
            }
        }
        
        internal static string HR_objAnsExtNonQ_4 {
            get {
                return ResourceManager.GetString("HR_objAnsExtNonQ_4", resourceCulture);
            }
        }
        
        internal static string HR_objAnswered {
            get {
                return ResourceManager.GetString("HR_objAnswered", resourceCulture);
            }
        }
        
        internal static string HR_objAnswered4 {
            get {
                return ResourceManager.GetString("HR_objAnswered4", resourceCulture);
            }
        }
        
        internal static string HR_objAnswered_1 {
            get {
                return ResourceManager.GetString("HR_objAnswered_1", resourceCulture);
            }
        }
        
        internal static string HR_objAnswered_2 {
            get {
                return ResourceManager.GetString("HR_objAnswered_2", resourceCulture);
            }
        }
        
        internal static string HR_objAnswered_3 {
            get {
                return ResourceManager.GetString("HR_objAnswered_3", resourceCulture);
            }
        }
        
        internal static string HR_objAPF {
            get {
                return ResourceManager.GetString("HR_objAPF", resourceCulture);
            }
        }
        
        internal static string HR_objAPF1 {
            get {
                return ResourceManager.GetString("HR_objAPF1", resourceCulture);
            }
        }
        
        internal static string HR_objAPF2 {
            get {
                return ResourceManager.GetString("HR_objAPF2", resourceCulture);
            }
        }
        
        internal static string HR_objAPF3 {
            get {
                return ResourceManager.GetString("HR_objAPF3", resourceCulture);
            }
        }
        
        internal static string HR_objAPF4 {
            get {
                return ResourceManager.GetString("HR_objAPF4", resourceCulture);
            }
        }
        
        internal static string HR_objASAPerc {
            get {
                return ResourceManager.GetString("HR_objASAPerc", resourceCulture);
            }
        }
        
        internal static string HR_objASAThreshold {
            get {
                return ResourceManager.GetString("HR_objASAThreshold", resourceCulture);
            }
        }
        
        internal static string HR_objASATime {
            get {
                return ResourceManager.GetString("HR_objASATime", resourceCulture);
            }
        }
        
        internal static string HR_objAverageAnswerTime {
            get {
                return ResourceManager.GetString("HR_objAverageAnswerTime", resourceCulture);
            }
        }
        
        internal static string HR_objAverageAnswerTime2 {
            get {
                return ResourceManager.GetString("HR_objAverageAnswerTime2", resourceCulture);
            }
        }
        
        internal static string HR_objAverageAnswerTime3 {
            get {
                return ResourceManager.GetString("HR_objAverageAnswerTime3", resourceCulture);
            }
        }
        
        internal static string HR_objAverageAnswerTime4 {
            get {
                return ResourceManager.GetString("HR_objAverageAnswerTime4", resourceCulture);
            }
        }
        
        internal static string HR_objAverageIn {
            get {
                return ResourceManager.GetString("HR_objAverageIn", resourceCulture);
            }
        }
        
        internal static string HR_objAverageIn1 {
            get {
                return ResourceManager.GetString("HR_objAverageIn1", resourceCulture);
            }
        }
        
        internal static string HR_objAverageIn2 {
            get {
                return ResourceManager.GetString("HR_objAverageIn2", resourceCulture);
            }
        }
        
        internal static string HR_objAverageIn3 {
            get {
                return ResourceManager.GetString("HR_objAverageIn3", resourceCulture);
            }
        }
        
        internal static string HR_objAverageIn4 {
            get {
                return ResourceManager.GetString("HR_objAverageIn4", resourceCulture);
            }
        }
        
        internal static string HR_objAverageOut {
            get {
                return ResourceManager.GetString("HR_objAverageOut", resourceCulture);
            }
        }
        
        internal static string HR_objAverageOut1 {
            get {
                return ResourceManager.GetString("HR_objAverageOut1", resourceCulture);
            }
        }
        
        internal static string HR_objAverageOut2 {
            get {
                return ResourceManager.GetString("HR_objAverageOut2", resourceCulture);
            }
        }
        
        internal static string HR_objAverageOut3 {
            get {
                return ResourceManager.GetString("HR_objAverageOut3", resourceCulture);
            }
        }
        
        internal static string HR_objAverageOut4 {
            get {
                return ResourceManager.GetString("HR_objAverageOut4", resourceCulture);
            }
        }
        
        internal static string HR_objAverageTotal {
            get {
                return ResourceManager.GetString("HR_objAverageTotal", resourceCulture);
            }
        }
        
        internal static string HR_objAverageTotal1 {
            get {
                return ResourceManager.GetString("HR_objAverageTotal1", resourceCulture);
            }
        }
        
        internal static string HR_objAverageTotal2 {
            get {
                return ResourceManager.GetString("HR_objAverageTotal2", resourceCulture);
            }
        }
        
        internal static string HR_objAverageTotal3 {
            get {
                return ResourceManager.GetString("HR_objAverageTotal3", resourceCulture);
            }
        }
        
        internal static string HR_objAverageTotal4 {
            get {
                return ResourceManager.GetString("HR_objAverageTotal4", resourceCulture);
            }
        }
        
        internal static string HR_objAvgAbandonTime {
            get {
                return ResourceManager.GetString("HR_objAvgAbandonTime", resourceCulture);
            }
        }
        
        internal static string HR_objBNATime {
            get {
                return ResourceManager.GetString("HR_objBNATime", resourceCulture);
            }
        }
        
        internal static string HR_objBreaks {
            get {
                return ResourceManager.GetString("HR_objBreaks", resourceCulture);
            }
        }
        
        internal static string HR_objBreaks1 {
            get {
                return ResourceManager.GetString("HR_objBreaks1", resourceCulture);
            }
        }
        
        internal static string HR_objBreaks2 {
            get {
                return ResourceManager.GetString("HR_objBreaks2", resourceCulture);
            }
        }
        
        internal static string HR_objBreaks3 {
            get {
                return ResourceManager.GetString("HR_objBreaks3", resourceCulture);
            }
        }
        
        internal static string HR_objBreaks4 {
            get {
                return ResourceManager.GetString("HR_objBreaks4", resourceCulture);
            }
        }
        
        internal static string HR_objCallAnswered {
            get {
                return ResourceManager.GetString("HR_objCallAnswered", resourceCulture);
            }
        }
        
        internal static string HR_objCallDirection {
            get {
                return ResourceManager.GetString("HR_objCallDirection", resourceCulture);
            }
        }
        
        internal static string HR_objCallDuration {
            get {
                return ResourceManager.GetString("HR_objCallDuration", resourceCulture);
            }
        }
        
        internal static string HR_objCallFlowName {
            get {
                return ResourceManager.GetString("HR_objCallFlowName", resourceCulture);
            }
        }
        
        internal static string HR_objCallPresented {
            get {
                return ResourceManager.GetString("HR_objCallPresented", resourceCulture);
            }
        }
        
        internal static string HR_objCalls {
            get {
                return ResourceManager.GetString("HR_objCalls", resourceCulture);
            }
        }
        
        internal static string HR_objCalls1 {
            get {
                return ResourceManager.GetString("HR_objCalls1", resourceCulture);
            }
        }
        
        internal static string HR_objCalls2 {
            get {
                return ResourceManager.GetString("HR_objCalls2", resourceCulture);
            }
        }
        
        internal static string HR_objCalls3 {
            get {
                return ResourceManager.GetString("HR_objCalls3", resourceCulture);
            }
        }
        
        internal static string HR_objCalls4 {
            get {
                return ResourceManager.GetString("HR_objCalls4", resourceCulture);
            }
        }
        
        internal static string HR_objCallsAbandonedinAA {
            get {
                return ResourceManager.GetString("HR_objCallsAbandonedinAA", resourceCulture);
            }
        }
        
        internal static string HR_objCallsAnsweredbyAA {
            get {
                return ResourceManager.GetString("HR_objCallsAnsweredbyAA", resourceCulture);
            }
        }
        
        internal static string HR_objCallsLost {
            get {
                return ResourceManager.GetString("HR_objCallsLost", resourceCulture);
            }
        }
        
        internal static string HR_objCallsOverflowed {
            get {
                return ResourceManager.GetString("HR_objCallsOverflowed", resourceCulture);
            }
        }
        
        internal static string HR_objCallsRefused {
            get {
                return ResourceManager.GetString("HR_objCallsRefused", resourceCulture);
            }
        }
        
        internal static string HR_objCLI {
            get {
                return ResourceManager.GetString("HR_objCLI", resourceCulture);
            }
        }
        
        internal static string HR_objConnectionLost {
            get {
                return ResourceManager.GetString("HR_objConnectionLost", resourceCulture);
            }
        }
        
        internal static string HR_objConnectionRestored {
            get {
                return ResourceManager.GetString("HR_objConnectionRestored", resourceCulture);
            }
        }
        
        internal static string HR_objCurrentValue {
            get {
                return ResourceManager.GetString("HR_objCurrentValue", resourceCulture);
            }
        }
        
        internal static string HR_objCustomerCalls {
            get {
                return ResourceManager.GetString("HR_objCustomerCalls", resourceCulture);
            }
        }
        
        internal static string HR_objDate {
            get {
                return ResourceManager.GetString("HR_objDate", resourceCulture);
            }
        }
        
        internal static string HR_objDateTime {
            get {
                return ResourceManager.GetString("HR_objDateTime", resourceCulture);
            }
        }
        
        internal static string HR_objDDI {
            get {
                return ResourceManager.GetString("HR_objDDI", resourceCulture);
            }
        }
        
        internal static string HR_objEventName {
            get {
                return ResourceManager.GetString("HR_objEventName", resourceCulture);
            }
        }
        
        internal static string HR_objExternalCalls {
            get {
                return ResourceManager.GetString("HR_objExternalCalls", resourceCulture);
            }
        }
        
        internal static string HR_objFilterName {
            get {
                return ResourceManager.GetString("HR_objFilterName", resourceCulture);
            }
        }
        
        internal static string HR_objFrom {
            get {
                return ResourceManager.GetString("HR_objFrom", resourceCulture);
            }
        }
        
        internal static string HR_objGOS {
            get {
                return ResourceManager.GetString("HR_objGOS", resourceCulture);
            }
        }
        
        internal static string HR_objGroupSummary {
            get {
                return ResourceManager.GetString("HR_objGroupSummary", resourceCulture);
            }
        }
        
        internal static string HR_objHandledCalls {
            get {
                return ResourceManager.GetString("HR_objHandledCalls", resourceCulture);
            }
        }
        
        internal static string HR_objHGEnabledTime {
            get {
                return ResourceManager.GetString("HR_objHGEnabledTime", resourceCulture);
            }
        }
        
        internal static string HR_objHoldTime {
            get {
                return ResourceManager.GetString("HR_objHoldTime", resourceCulture);
            }
        }
        
        internal static string HR_objHuntGroup {
            get {
                return ResourceManager.GetString("HR_objHuntGroup", resourceCulture);
            }
        }
        
        internal static string HR_objInbound {
            get {
                return ResourceManager.GetString("HR_objInbound", resourceCulture);
            }
        }
        
        internal static string HR_objInbound1 {
            get {
                return ResourceManager.GetString("HR_objInbound1", resourceCulture);
            }
        }
        
        internal static string HR_objInbound2 {
            get {
                return ResourceManager.GetString("HR_objInbound2", resourceCulture);
            }
        }
        
        internal static string HR_objInbound3 {
            get {
                return ResourceManager.GetString("HR_objInbound3", resourceCulture);
            }
        }
        
        internal static string HR_objInbound4 {
            get {
                return ResourceManager.GetString("HR_objInbound4", resourceCulture);
            }
        }
        
        internal static string HR_objIPAddress {
            get {
                return ResourceManager.GetString("HR_objIPAddress", resourceCulture);
            }
        }
        
        internal static string HR_objIPOfficeName {
            get {
                return ResourceManager.GetString("HR_objIPOfficeName", resourceCulture);
            }
        }
        
        internal static string HR_objLoggedInTime {
            get {
                return ResourceManager.GetString("HR_objLoggedInTime", resourceCulture);
            }
        }
        
        internal static string HR_objLostCallThreshold {
            get {
                return ResourceManager.GetString("HR_objLostCallThreshold", resourceCulture);
            }
        }
        
        internal static string HR_objLunch {
            get {
                return ResourceManager.GetString("HR_objLunch", resourceCulture);
            }
        }
        
        internal static string HR_objLunch1 {
            get {
                return ResourceManager.GetString("HR_objLunch1", resourceCulture);
            }
        }
        
        internal static string HR_objLunch2 {
            get {
                return ResourceManager.GetString("HR_objLunch2", resourceCulture);
            }
        }
        
        internal static string HR_objLunch3 {
            get {
                return ResourceManager.GetString("HR_objLunch3", resourceCulture);
            }
        }
        
        internal static string HR_objLunch4 {
            get {
                return ResourceManager.GetString("HR_objLunch4", resourceCulture);
            }
        }
        
        internal static string HR_objName {
            get {
                return ResourceManager.GetString("HR_objName", resourceCulture);
            }
        }
        
        internal static string HR_objNoAnswer1 {
            get {
                return ResourceManager.GetString("HR_objNoAnswer1", resourceCulture);
            }
        }
        
        internal static string HR_objNoAnswer2 {
            get {
                return ResourceManager.GetString("HR_objNoAnswer2", resourceCulture);
            }
        }
        
        internal static string HR_objNoAnswer3 {
            get {
                return ResourceManager.GetString("HR_objNoAnswer3", resourceCulture);
            }
        }
        
        internal static string HR_objNoAnswer4 {
            get {
                return ResourceManager.GetString("HR_objNoAnswer4", resourceCulture);
            }
        }
    }
}
