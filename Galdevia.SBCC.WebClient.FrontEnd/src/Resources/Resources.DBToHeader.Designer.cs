namespace Resources {
    internal partial class Resources {
        
        internal static string DB5_AGENT_SUMMARY {
            get {
                return ResourceManager.GetString("DB5_AGENT_SUMMARY", resourceCulture);
            }
        }
        
        internal static string DB5_AGENT_SUMMARY_SHORT {
            get {
                return ResourceManager.GetString("DB5_AGENT_SUMMARY_SHORT", resourceCulture);
            }
        }
        
        internal static string DB5_ALARM_REPORT {
            get {
                return ResourceManager.GetString("DB5_ALARM_REPORT", resourceCulture);
            }
        }
        
        internal static string DB5_ALARM_REPORT_SHORT {
            get {
                return ResourceManager.GetString("DB5_ALARM_REPORT_SHORT", resourceCulture);
            }
        }
        
        internal static string DB5_CALL_DETAILS_REPORT {
            get {
                return ResourceManager.GetString("DB5_CALL_DETAILS_REPORT", resourceCulture);
            }
        }
        
        internal static string DB5_CALL_DETAILS_REPORT_SHORT {
            get {
                return ResourceManager.GetString("DB5_CALL_DETAILS_REPORT_SHORT", resourceCulture);
            }
        }
        
        internal static string DB5_CALL_SUMMARY_REPORT {
            get {
                return ResourceManager.GetString("DB5_CALL_SUMMARY_REPORT", resourceCulture);
            }
        }
        
        internal static string DB5_CALL_SUMMARY_REPORT_SHORT {
            get {
                return ResourceManager.GetString("DB5_CALL_SUMMARY_REPORT_SHORT", resourceCulture);
            }
        }
        
        internal static string DB5_GRAPH_REPORT {
            get {
                return ResourceManager.GetString("DB5_GRAPH_REPORT", resourceCulture);
            }
        }
        
        internal static string DB5_GRAPH_REPORT_SHORT {
            get {
                return ResourceManager.GetString("DB5_GRAPH_REPORT_SHORT", resourceCulture);
            }
        }
        
        internal static string DB5_TRACE_REPORT {
            get {
                return ResourceManager.GetString("DB5_TRACE_REPORT", resourceCulture);
            }
        }
        
        internal static string DB5_TRACE_REPORT_SHORT {
            get {
                return ResourceManager.GetString("DB5_TRACE_REPORT_SHORT", resourceCulture);
            }
        }
        
        internal static string DB5_VOICEMAIL_REPORT {
            get {
                return ResourceManager.GetString("DB5_VOICEMAIL_REPORT", resourceCulture);
            }
        }
        
        internal static string DB5_VOICEMAIL_REPORT_SHORT {
            get {
                return ResourceManager.GetString("DB5_VOICEMAIL_REPORT_SHORT", resourceCulture);
            }
        }
        
        internal static string DB6_ACCOUNT_CODE {
            get {
                return ResourceManager.GetString("DB6_ACCOUNT_CODE", resourceCulture);
            }
        }
        
        internal static string DB6_CALL_REFERENCE {
            get {
                return ResourceManager.GetString("DB6_CALL_REFERENCE", resourceCulture);
            }
        }
        
        internal static string DB6_CLI {
            get {
                return ResourceManager.GetString("DB6_CLI", resourceCulture);
            }
        }
        
        internal static string DB6_CSR {
            get {
                return ResourceManager.GetString("DB6_CSR", resourceCulture);
            }
        }
        
        internal static string DB6_DDI {
            get {
                return ResourceManager.GetString("DB6_DDI", resourceCulture);
            }
        }
        
        internal static string DB6_HUNTGROUP {
            get {
                return ResourceManager.GetString("DB6_HUNTGROUP", resourceCulture);
            }
        }
        
        internal static string DB6_VIEW {
            get {
                return ResourceManager.GetString("DB6_VIEW", resourceCulture);
            }
        }
        
        internal static string DB6_VOICEMAIL {
            get {
                return ResourceManager.GetString("DB6_VOICEMAIL", resourceCulture);
            }
        }
        
        internal static string DB7_ALL_AGENTS_BUSY {
            get {
                return ResourceManager.GetString("DB7_ALL_AGENTS_BUSY", resourceCulture);
            }
        }
        
        internal static string DB7_IN_SERVICE {
            get {
                return ResourceManager.GetString("DB7_IN_SERVICE", resourceCulture);
            }
        }
        
        internal static string DB7_NIGHT_SERVICE {
            get {
                return ResourceManager.GetString("DB7_NIGHT_SERVICE", resourceCulture);
            }
        }
        
        internal static string DB7_NO_AGENTS_LOGGED_ON {
            get {
                return ResourceManager.GetString("DB7_NO_AGENTS_LOGGED_ON", resourceCulture);
            }
        }
        
        internal static string DB7_OUT_OF_SERVICE {
            get {
                return ResourceManager.GetString("DB7_OUT_OF_SERVICE", resourceCulture);
            }
        }
        
        internal static string DEFAULT {
            get {
                return ResourceManager.GetString("DEFAULT", resourceCulture);
            }
        }
        
        internal static string DELETE {
            get {
                return ResourceManager.GetString("DELETE", resourceCulture);
            }
        }
        
        internal static string DESCRIPTION {
            get {
                return ResourceManager.GetString("DESCRIPTION", resourceCulture);
            }
        }
        
        internal static string DIAGNOSTICS {
            get {
                return ResourceManager.GetString("DIAGNOSTICS", resourceCulture);
            }
        }
        
        internal static string DOMAIN_NAME {
            get {
                return ResourceManager.GetString("DOMAIN_NAME", resourceCulture);
            }
        }
        
        internal static string DONE {
            get {
                return ResourceManager.GetString("DONE", resourceCulture);
            }
        }
        
        internal static string DOWNLOAD {
            get {
                return ResourceManager.GetString("DOWNLOAD", resourceCulture);
            }
        }
        
        internal static string EDIT {
            get {
                return ResourceManager.GetString("EDIT", resourceCulture);
            }
        }
        
        internal static string EMAIL_ADDRESS {
            get {
                return ResourceManager.GetString("EMAIL_ADDRESS", resourceCulture);
            }
        }
        
        internal static string ENABLED {
            get {
                return ResourceManager.GetString("ENABLED", resourceCulture);
            }
        }
        
        internal static string END_TIME {
            get {
                return ResourceManager.GetString("END_TIME", resourceCulture);
            }
        }
        
        internal static string ERROR {
            get {
                return ResourceManager.GetString("ERROR", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_1 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_1", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_10 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_10", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_11 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_11", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_12 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_12", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_13 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_13", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_14 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_14", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_15 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_15", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_16 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_16", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_17 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_17", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_18 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_18", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_19 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_19", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_2 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_2", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_20 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_20", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_21 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_21", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_22 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_22", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_23 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_23", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_24 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_24", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_25 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_25", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_26 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_26", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_27 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_27", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_28 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_28", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_29 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_29", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_3 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_3", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_30 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_30", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_31 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_31", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_32 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_32", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_33 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_33", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_34 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_34", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_35 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_35", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_36 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_36", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_37 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_37", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_38 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_38", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_39 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_39", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_4 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_4", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_40 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_40", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_41 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_41", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_42 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_42", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_43 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_43", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_44 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_44", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_45 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_45", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_46 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_46", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_47 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_47", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_48 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_48", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_49 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_49", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_5 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_5", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_50 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_50", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_51 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_51", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_52 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_52", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_53 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_53", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_54 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_54", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_55 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_55", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_56 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_56", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_57 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_57", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_58 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_58", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_59 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_59", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_6 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_6", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_60 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_60", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_61 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_61", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_62 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_62", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_63 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_63", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_64 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_64", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_65 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_65", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_66 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_66", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_67 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_67", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_68 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_68", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_69 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_69", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_7 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_7", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_70 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_70", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_71 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_71", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_72 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_72", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_73 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_73", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_74 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_74", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_75 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_75", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_76 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_76", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_77 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_77", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_78 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_78", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_79 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_79", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_8 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_8", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_80 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_80", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_81 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_81", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_82 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_82", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_83 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_83", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_84 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_84", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_85 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_85", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_86 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_86", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_87 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_87", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_88 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_88", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_89 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_89", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_9 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_9", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_90 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_90", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_91 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_91", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_92 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_92", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_93 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_93", resourceCulture);
            }
        }
        
        internal static string ERROR_MESSAGE_94 {
            get {
                return ResourceManager.GetString("ERROR_MESSAGE_94", resourceCulture);
            }
        }
        
        internal static string EXIT {
            get {
                return ResourceManager.GetString("EXIT", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_1 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_1", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_10 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_10", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_12 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_12", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_13 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_13", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_14 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_14", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_2 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_2", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_3 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_3", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_4 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_4", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_5 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_5", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_7 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_7", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_8 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_8", resourceCulture);
            }
        }
        
        internal static string EXPORT_FORMAT_9 {
            get {
                return ResourceManager.GetString("EXPORT_FORMAT_9", resourceCulture);
            }
        }
        
        internal static string EXTENSION {
            get {
                return ResourceManager.GetString("EXTENSION", resourceCulture);
            }
        }
        
        internal static string EXTERNAL {
            get {
                return ResourceManager.GetString("EXTERNAL", resourceCulture);
            }
        }
        
        internal static string FAILURE {
            get {
                return ResourceManager.GetString("FAILURE", resourceCulture);
            }
        }
        
        internal static string FALSE {
            get {
                return ResourceManager.GetString("FALSE", resourceCulture);
            }
        }
        
        internal static string FILTER {
            get {
                return ResourceManager.GetString("FILTER", resourceCulture);
            }
        }
        
        internal static string FINISH {
            get {
                return ResourceManager.GetString("FINISH", resourceCulture);
            }
        }
        
        internal static string FIRMWARE_VERSION {
            get {
                return ResourceManager.GetString("FIRMWARE_VERSION", resourceCulture);
            }
        }
        
        internal static string FIRST {
            get {
                return ResourceManager.GetString("FIRST", resourceCulture);
            }
        }
        
        internal static string FOR {
            get {
                return ResourceManager.GetString("FOR", resourceCulture);
            }
        }
        
        internal static string FORCE_AGENTSTATE {
            get {
                return ResourceManager.GetString("FORCE_AGENTSTATE", resourceCulture);
            }
        }
        
        internal static string FORGOT_EMAIL_BODY_HTML {
            get {
                return ResourceManager.GetString("FORGOT_EMAIL_BODY_HTML", resourceCulture);
            }
        }
        
        internal static string FORGOT_EMAIL_SUBJECT {
            get {
                return ResourceManager.GetString("FORGOT_EMAIL_SUBJECT", resourceCulture);
            }
        }
        
        internal static string FORGOT_PASSWORD {
            get {
                return ResourceManager.GetString("FORGOT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string FROM {
            get {
                return ResourceManager.GetString("FROM", resourceCulture);
            }
        }
        
        internal static string FULL_NAME {
            get {
                return ResourceManager.GetString("FULL_NAME", resourceCulture);
            }
        }
        
        internal static string GENERATE {
            get {
                return ResourceManager.GetString("GENERATE", resourceCulture);
            }
        }
        
        internal static string GENERATE_REPORT {
            get {
                return ResourceManager.GetString("GENERATE_REPORT", resourceCulture);
            }
        }
        
        internal static string GO {
            get {
                return ResourceManager.GetString("GO", resourceCulture);
            }
        }
        
        internal static string GRAPH {
            get {
                return ResourceManager.GetString("GRAPH", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE {
            get {
                return ResourceManager.GetString("GRAPH_TYPE", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_1 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_1", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_2 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_2", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_3 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_3", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_4 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_4", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_5 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_5", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_6 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_6", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_7 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_7", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_8 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_8", resourceCulture);
            }
        }
        
        internal static string GRAPH_TYPE_9 {
            get {
                return ResourceManager.GetString("GRAPH_TYPE_9", resourceCulture);
            }
        }
        
        internal static string GROUP_RESULTS {
            get {
                return ResourceManager.GetString("GROUP_RESULTS", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_1 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_1", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_10 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_10", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_100 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_100", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_101 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_101", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_102 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_102", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_103 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_103", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_104 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_104", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_105 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_105", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_106 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_106", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_107 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_107", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_108 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_108", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_109 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_109", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_11 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_11", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_110 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_110", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_111 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_111", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_112 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_112", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_113 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_113", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_114 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_114", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_115 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_115", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_116 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_116", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_117 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_117", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_118 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_118", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_119 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_119", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_12 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_12", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_120 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_120", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_121 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_121", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_122 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_122", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_123 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_123", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_124 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_124", resourceCulture);
            }
        }
        
        internal static string HEADER_TEXT_125 {
            get {
                return ResourceManager.GetString("HEADER_TEXT_125", resourceCulture);
            }
        }
    }
}
