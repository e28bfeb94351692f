namespace Resources {
    internal partial class Resources {
        
        internal static string WIZARD_LABEL_12 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_12", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_13 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_13", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_14 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_14", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_15 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_15", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_16 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_16", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_17 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_17", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_18 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_18", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_19 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_19", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_2 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_2", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_20 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_20", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_21 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_21", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_22 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_22", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_23 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_23", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_24 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_24", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_25 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_25", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_26 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_26", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_27 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_27", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_28 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_28", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_29 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_29", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_3 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_3", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_30 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_30", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_31 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_31", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_32 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_32", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_33 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_33", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_34 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_34", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_35 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_35", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_36 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_36", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_37 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_37", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_38 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_38", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_39 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_39", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_4 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_4", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_40 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_40", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_41 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_41", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_42 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_42", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_43 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_43", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_44 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_44", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_45 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_45", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_46 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_46", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_47 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_47", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_48 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_48", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_49 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_49", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_5 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_5", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_50 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_50", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_51 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_51", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_52 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_52", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_53 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_53", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_54 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_54", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_55 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_55", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_56 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_56", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_57 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_57", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_58 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_58", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_59 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_59", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_6 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_6", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_60 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_60", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_61 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_61", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_62 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_62", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_63 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_63", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_64 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_64", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_65 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_65", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_66 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_66", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_67 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_67", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_68 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_68", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_69 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_69", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_7 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_7", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_70 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_70", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_71 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_71", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_72 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_72", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_73 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_73", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_74 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_74", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_75 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_75", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_8 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_8", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_80 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_80", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_81 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_81", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_82 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_82", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_83 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_83", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_84 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_84", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_85 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_85", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_86 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_86", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_87 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_87", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_88 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_88", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_89 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_89", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_9 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_9", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_90 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_90", resourceCulture);
            }
        }
        
        internal static string WIZARD_LABEL_91 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_91", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_Agents {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_Agents", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_Alarms {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_Alarms", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_Calls {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_Calls", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_Downtimes {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_Downtimes", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_Events {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_Events", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_Queues {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_Queues", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_System {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_System", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_Voicemail {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_Voicemail", resourceCulture);
            }
        }
        
        internal static string WIZARD_NAME_DATASET_Voicemail_Calls {
            get {
                return ResourceManager.GetString("WIZARD_NAME_DATASET_Voicemail_Calls", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_1 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_1", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_2 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_2", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_3 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_3", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_4 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_4", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_5 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_5", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_6 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_6", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_7 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_7", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_8 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_8", resourceCulture);
            }
        }
        
        internal static string WIZARD_STEP_9 {
            get {
                return ResourceManager.GetString("WIZARD_STEP_9", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_1 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_1", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_10 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_10", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_11 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_11", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_12 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_12", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_13 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_13", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_14 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_14", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_15 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_15", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_16 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_16", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_17 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_17", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_18 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_18", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_19 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_19", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_2 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_2", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_20 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_20", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_21 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_21", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_22 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_22", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_23 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_23", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_24 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_24", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_25 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_25", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_26 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_26", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_27 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_27", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_3 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_3", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_4 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_4", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_5 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_5", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_6 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_6", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_7 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_7", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_8 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_8", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_9 {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_9", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_Agents {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_Agents", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_Alarms {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_Alarms", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_Calls {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_Calls", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_Downtimes {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_Downtimes", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_Events {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_Events", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_Queues {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_Queues", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_System {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_System", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_Voicemail {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_Voicemail", resourceCulture);
            }
        }
        
        internal static string WIZARD_TOOLTIP_DATASET_Voicemail_Calls {
            get {
                return ResourceManager.GetString("WIZARD_TOOLTIP_DATASET_Voicemail_Calls", resourceCulture);
            }
        }
        
        internal static string WIZARD_VALIDATION_MESSAGE_1 {
            get {
                return ResourceManager.GetString("WIZARD_VALIDATION_MESSAGE_1", resourceCulture);
            }
        }
        
        internal static string WIZARD_WATERMARK_1 {
            get {
                return ResourceManager.GetString("WIZARD_WATERMARK_1", resourceCulture);
            }
        }
        
        internal static string WIZARD_WATERMARK_2 {
            get {
                return ResourceManager.GetString("WIZARD_WATERMARK_2", resourceCulture);
            }
        }
        
        internal static string WORKING_HOURS {
            get {
                return ResourceManager.GetString("WORKING_HOURS", resourceCulture);
            }
        }
        
        internal static string YES {
            get {
                return ResourceManager.GetString("YES", resourceCulture);
            }
        }
    }
}
