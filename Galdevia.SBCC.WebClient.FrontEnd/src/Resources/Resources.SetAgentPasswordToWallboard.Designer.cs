namespace Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        internal static string SET_AGENT_PASSWORD {
            get {
                return ResourceManager.GetString("SET_AGENT_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SHOW {
            get {
                return ResourceManager.GetString("SHOW", resourceCulture);
            }
        }
        
        internal static string SHOW_LOGGED_OFF_AGENTS {
            get {
                return ResourceManager.GetString("SHOW_LOGGED_OFF_AGENTS", resourceCulture);
            }
        }
        
        internal static string SORT_DOWN {
            get {
                return ResourceManager.GetString("SORT_DOWN", resourceCulture);
            }
        }
        
        internal static string SORT_OFF {
            get {
                return ResourceManager.GetString("SORT_OFF", resourceCulture);
            }
        }
        
        internal static string SORT_UP {
            get {
                return ResourceManager.GetString("SORT_UP", resourceCulture);
            }
        }
        
        internal static string SOURCE {
            get {
                return ResourceManager.GetString("SOURCE", resourceCulture);
            }
        }
        
        internal static string START {
            get {
                return ResourceManager.GetString("START", resourceCulture);
            }
        }
        
        internal static string START_TIME {
            get {
                return ResourceManager.GetString("START_TIME", resourceCulture);
            }
        }
        
        internal static string STATE {
            get {
                return ResourceManager.GetString("STATE", resourceCulture);
            }
        }
        
        internal static string STATE_COMMS_FAULTED {
            get {
                return ResourceManager.GetString("STATE_COMMS_FAULTED", resourceCulture);
            }
        }
        
        internal static string STATE_COMMS_INCOMPATIBILITY {
            get {
                return ResourceManager.GetString("STATE_COMMS_INCOMPATIBILITY", resourceCulture);
            }
        }
        
        internal static string STATE_CONNECTED {
            get {
                return ResourceManager.GetString("STATE_CONNECTED", resourceCulture);
            }
        }
        
        internal static string STATE_DISCONNECTED {
            get {
                return ResourceManager.GetString("STATE_DISCONNECTED", resourceCulture);
            }
        }
        
        internal static string STATE_FAULTED {
            get {
                return ResourceManager.GetString("STATE_FAULTED", resourceCulture);
            }
        }
        
        internal static string STATE_INITIALIZING {
            get {
                return ResourceManager.GetString("STATE_INITIALIZING", resourceCulture);
            }
        }
        
        internal static string STATE_RUNNING {
            get {
                return ResourceManager.GetString("STATE_RUNNING", resourceCulture);
            }
        }
        
        internal static string STATE_THRESHOLD {
            get {
                return ResourceManager.GetString("STATE_THRESHOLD", resourceCulture);
            }
        }
        
        internal static string STATISTIC {
            get {
                return ResourceManager.GetString("STATISTIC", resourceCulture);
            }
        }
        
        internal static string STATUS {
            get {
                return ResourceManager.GetString("STATUS", resourceCulture);
            }
        }
        
        internal static string STOP {
            get {
                return ResourceManager.GetString("STOP", resourceCulture);
            }
        }
        
        internal static string SUCCESS {
            get {
                return ResourceManager.GetString("SUCCESS", resourceCulture);
            }
        }
        
        internal static string SUPERVISOR_ACCOUNTS {
            get {
                return ResourceManager.GetString("SUPERVISOR_ACCOUNTS", resourceCulture);
            }
        }
        
        internal static string SUPERVISOR_DETAILS {
            get {
                return ResourceManager.GetString("SUPERVISOR_DETAILS", resourceCulture);
            }
        }
        
        internal static string SWITCHES {
            get {
                return ResourceManager.GetString("SWITCHES", resourceCulture);
            }
        }
        
        internal static string SWITCH_PASSWORD {
            get {
                return ResourceManager.GetString("SWITCH_PASSWORD", resourceCulture);
            }
        }
        
        internal static string SWITCH_UDPATE_INVALID_IP {
            get {
                return ResourceManager.GetString("SWITCH_UDPATE_INVALID_IP", resourceCulture);
            }
        }
        
        internal static string SWITCH_UDPATE_INVALID_USERNAME {
            get {
                return ResourceManager.GetString("SWITCH_UDPATE_INVALID_USERNAME", resourceCulture);
            }
        }
        
        internal static string SWITCH_UDPATE_WARNING {
            get {
                return ResourceManager.GetString("SWITCH_UDPATE_WARNING", resourceCulture);
            }
        }
        
        internal static string SWITCH_USERNAME {
            get {
                return ResourceManager.GetString("SWITCH_USERNAME", resourceCulture);
            }
        }
        
        internal static string SYSTEM {
            get {
                return ResourceManager.GetString("SYSTEM", resourceCulture);
            }
        }
        
        internal static string SYSTEM_SETTINGS {
            get {
                return ResourceManager.GetString("SYSTEM_SETTINGS", resourceCulture);
            }
        }
        
        internal static string TARGET_LIST {
            get {
                return ResourceManager.GetString("TARGET_LIST", resourceCulture);
            }
        }
        
        internal static string THRESHOLD {
            get {
                return ResourceManager.GetString("THRESHOLD", resourceCulture);
            }
        }
        
        internal static string TIME_FRAME {
            get {
                return ResourceManager.GetString("TIME_FRAME", resourceCulture);
            }
        }
        
        internal static string TIME_STAMP {
            get {
                return ResourceManager.GetString("TIME_STAMP", resourceCulture);
            }
        }
        
        internal static string TO {
            get {
                return ResourceManager.GetString("TO", resourceCulture);
            }
        }
        
        internal static string TOOLTIPS_ENABLED {
            get {
                return ResourceManager.GetString("TOOLTIPS_ENABLED", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_1 {
            get {
                return ResourceManager.GetString("TOOLTIP_1", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_10 {
            get {
                return ResourceManager.GetString("TOOLTIP_10", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_11 {
            get {
                return ResourceManager.GetString("TOOLTIP_11", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_12 {
            get {
                return ResourceManager.GetString("TOOLTIP_12", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_13 {
            get {
                return ResourceManager.GetString("TOOLTIP_13", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_14 {
            get {
                return ResourceManager.GetString("TOOLTIP_14", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_15 {
            get {
                return ResourceManager.GetString("TOOLTIP_15", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_16 {
            get {
                return ResourceManager.GetString("TOOLTIP_16", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_17 {
            get {
                return ResourceManager.GetString("TOOLTIP_17", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_2 {
            get {
                return ResourceManager.GetString("TOOLTIP_2", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_3 {
            get {
                return ResourceManager.GetString("TOOLTIP_3", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_4 {
            get {
                return ResourceManager.GetString("TOOLTIP_4", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_5 {
            get {
                return ResourceManager.GetString("TOOLTIP_5", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_7 {
            get {
                return ResourceManager.GetString("TOOLTIP_7", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_8 {
            get {
                return ResourceManager.GetString("TOOLTIP_8", resourceCulture);
            }
        }
        
        internal static string TOOLTIP_9 {
            get {
                return ResourceManager.GetString("TOOLTIP_9", resourceCulture);
            }
        }
        
        internal static string TOTAL {
            get {
                return ResourceManager.GetString("TOTAL", resourceCulture);
            }
        }
        
        internal static string TRAILING_DIGIT_HIDE {
            get {
                return ResourceManager.GetString("TRAILING_DIGIT_HIDE", resourceCulture);
            }
        }
        
        internal static string TRUE {
            get {
                return ResourceManager.GetString("TRUE", resourceCulture);
            }
        }
        
        internal static string TYPE {
            get {
                return ResourceManager.GetString("TYPE", resourceCulture);
            }
        }
        
        internal static string UNSCHEDULED {
            get {
                return ResourceManager.GetString("UNSCHEDULED", resourceCulture);
            }
        }
        
        internal static string UPDATE {
            get {
                return ResourceManager.GetString("UPDATE", resourceCulture);
            }
        }
        
        internal static string UPLOAD {
            get {
                return ResourceManager.GetString("UPLOAD", resourceCulture);
            }
        }
        
        internal static string USERNAME {
            get {
                return ResourceManager.GetString("USERNAME", resourceCulture);
            }
        }
        
        internal static string USER_ID {
            get {
                return ResourceManager.GetString("USER_ID", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_1 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_1", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_10 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_10", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_11 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_11", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_12 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_12", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_13 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_13", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_14 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_14", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_15 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_15", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_16 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_16", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_17 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_17", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_18 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_18", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_2 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_2", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_22 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_22", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_23 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_23", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_24 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_24", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_25 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_25", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_26 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_26", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_27 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_27", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_28 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_28", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_29 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_29", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_3 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_3", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_30 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_30", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_31 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_31", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_32 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_32", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_33 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_33", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_34 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_34", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_35 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_35", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_36 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_36", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_37 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_37", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_38 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_38", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_39 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_39", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_4 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_4", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_40 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_40", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_41 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_41", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_42 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_42", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_43 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_43", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_44 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_44", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_45 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_45", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_46 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_46", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_47 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_47", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_48 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_48", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_49 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_49", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_5 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_5", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_50 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_50", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_51 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_51", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_52 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_52", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_53 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_53", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_54 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_54", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_55 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_55", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_56 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_56", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_57 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_57", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_58 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_58", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_6 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_6", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_7 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_7", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_8 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_8", resourceCulture);
            }
        }
        
        internal static string VALIDATION_MESSAGE_9 {
            get {
                return ResourceManager.GetString("VALIDATION_MESSAGE_9", resourceCulture);
            }
        }
        
        internal static string VALUE {
            get {
                return ResourceManager.GetString("VALUE", resourceCulture);
            }
        }
        
        internal static string VERBOSE_INFORMATION {
            get {
                return ResourceManager.GetString("VERBOSE_INFORMATION", resourceCulture);
            }
        }
        
        internal static string VERSION {
            get {
                return ResourceManager.GetString("VERSION", resourceCulture);
            }
        }
        
        internal static string VIEW {
            get {
                return ResourceManager.GetString("VIEW", resourceCulture);
            }
        }
        
        internal static string VIEWER_ACCOUNT {
            get {
                return ResourceManager.GetString("VIEWER_ACCOUNT", resourceCulture);
            }
        }
        
        internal static string VIEWING_REPORT_CANCELLED {
            get {
                return ResourceManager.GetString("VIEWING_REPORT_CANCELLED", resourceCulture);
            }
        }
        
        internal static string VIEWING_REPORT_FAILED {
            get {
                return ResourceManager.GetString("VIEWING_REPORT_FAILED", resourceCulture);
            }
        }
        
        internal static string VIEWING_REPORT_TIMEOUT {
            get {
                return ResourceManager.GetString("VIEWING_REPORT_TIMEOUT", resourceCulture);
            }
        }
        
        internal static string VIEWS {
            get {
                return ResourceManager.GetString("VIEWS", resourceCulture);
            }
        }
        
        internal static string VOICEMAIL {
            get {
                return ResourceManager.GetString("VOICEMAIL", resourceCulture);
            }
        }
        
        internal static string WAIT_AVERAGE {
            get {
                return ResourceManager.GetString("WAIT_AVERAGE", resourceCulture);
            }
        }
        
        internal static string WAIT_LONGEST {
            get {
                return ResourceManager.GetString("WAIT_LONGEST", resourceCulture);
            }
        }
        
        internal static string WALLBOARD {
            get {
                return ResourceManager.GetString("WALLBOARD", resourceCulture);
            }
        }
        
        internal static string WALLBOARDS {
            get {
                return ResourceManager.GetString("WALLBOARDS", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ANIMATION_TYPE_0 {
            get {
                return ResourceManager.GetString("WALLBOARD_ANIMATION_TYPE_0", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ANIMATION_TYPE_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_ANIMATION_TYPE_1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ANIMATION_TYPE_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_ANIMATION_TYPE_2", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ANIMATION_TYPE_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_ANIMATION_TYPE_3", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ANIMATION_TYPE_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_ANIMATION_TYPE_4", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ANIMATION_TYPE_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_ANIMATION_TYPE_5", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ANIMATION_TYPE_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_ANIMATION_TYPE_6", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_0 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_0", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_10 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_10", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_11 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_11", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_2", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_3", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_4", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_5", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_6", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_7 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_7", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_8 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_8", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ASPECT_RATIO_9 {
            get {
                return ResourceManager.GetString("WALLBOARD_ASPECT_RATIO_9", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_BOOKMARK_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_BOOKMARK_1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_BROWSER_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_BROWSER_1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_BROWSER_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_BROWSER_2", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_BROWSER_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_BROWSER_3", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_BROWSER_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_BROWSER_4", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_DETAILS {
            get {
                return ResourceManager.GetString("WALLBOARD_DETAILS", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_10 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_10", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_11 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_11", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_12 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_12", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_13 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_13", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_14 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_14", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_15 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_15", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_16 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_16", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_17 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_17", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_18 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_18", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_2", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_3", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_4", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_5", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_6", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_7 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_7", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_8 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_8", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_ERROR_9 {
            get {
                return ResourceManager.GetString("WALLBOARD_ERROR_9", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_EXTRA_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_EXTRA_1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_EXTRA_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_EXTRA_2", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_EXTRA_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_EXTRA_3", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_EXTRA_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_EXTRA_4", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_EXTRA_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_EXTRA_6", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_EXTRA_7 {
            get {
                return ResourceManager.GetString("WALLBOARD_EXTRA_7", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_GRAPH_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_GRAPH_1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_GRAPH_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_GRAPH_2", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_GRAPH_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_GRAPH_3", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_GRAPH_ALERT1 {
            get {
                return ResourceManager.GetString("WALLBOARD_GRAPH_ALERT1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_1", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_10 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_10", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_11 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_11", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_12 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_12", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_13 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_13", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_2", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_3", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_4", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_5", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_6", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_7 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_7", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_8 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_8", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_HEADER_9 {
            get {
                return ResourceManager.GetString("WALLBOARD_HEADER_9", resourceCulture);
            }
        }
        
        internal static string WALLBOARD_IMAGESIZE_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_IMAGESIZE_1", resourceCulture);
            }
        }
    }
}
