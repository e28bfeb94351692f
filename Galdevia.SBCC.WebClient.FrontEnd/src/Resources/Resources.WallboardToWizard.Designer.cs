namespace Resources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Width of image in pixels, limit: 200-1024.
        /// </summary>
        internal static string WALLBOARD_IMAGESIZE_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_IMAGESIZE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Height of image in pixels, limit: 100-512.
        /// </summary>
        internal static string WALLBOARD_IMAGESIZE_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_IMAGESIZE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image width in pixels.
        /// </summary>
        internal static string WALLBOARD_IMAGESIZE_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_IMAGESIZE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image height in pixels.
        /// </summary>
        internal static string WALLBOARD_IMAGESIZE_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_IMAGESIZE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HistoricStatistics.
        /// </summary>
        internal static string WALLBOARD_LABEL_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statistic.
        /// </summary>
        internal static string WALLBOARD_LABEL_10 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Available.
        /// </summary>
        internal static string WALLBOARD_LABEL_11 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Fixed.
        /// </summary>
        internal static string WALLBOARD_LABEL_12 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sortable.
        /// </summary>
        internal static string WALLBOARD_LABEL_13 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter.
        /// </summary>
        internal static string WALLBOARD_LABEL_14 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Turquoise.
        /// </summary>
        internal static string WALLBOARD_LABEL_15 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Zipped Atomic BlueX.
        /// </summary>
        internal static string WALLBOARD_LABEL_16 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telerik_Excel.
        /// </summary>
        internal static string WALLBOARD_LABEL_17 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Telerik_Word.
        /// </summary>
        internal static string WALLBOARD_LABEL_18 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create.
        /// </summary>
        internal static string WALLBOARD_LABEL_19 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RealTime.
        /// </summary>
        internal static string WALLBOARD_LABEL_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update.
        /// </summary>
        internal static string WALLBOARD_LABEL_20 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string WALLBOARD_LABEL_21 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banner Text.
        /// </summary>
        internal static string WALLBOARD_LABEL_22 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banner Color.
        /// </summary>
        internal static string WALLBOARD_LABEL_23 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banner Original Size.
        /// </summary>
        internal static string WALLBOARD_LABEL_24 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banner Scale Size.
        /// </summary>
        internal static string WALLBOARD_LABEL_25 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo Reflection.
        /// </summary>
        internal static string WALLBOARD_LABEL_26 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo Primary Color.
        /// </summary>
        internal static string WALLBOARD_LABEL_27 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo Secondary Color.
        /// </summary>
        internal static string WALLBOARD_LABEL_28 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Font Family.
        /// </summary>
        internal static string WALLBOARD_LABEL_29 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Updated.
        /// </summary>
        internal static string WALLBOARD_LABEL_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Font Size.
        /// </summary>
        internal static string WALLBOARD_LABEL_30 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Font Color.
        /// </summary>
        internal static string WALLBOARD_LABEL_31 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Action.
        /// </summary>
        internal static string WALLBOARD_LABEL_32 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import.
        /// </summary>
        internal static string WALLBOARD_LABEL_33 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_33", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Message Timeout.
        /// </summary>
        internal static string WALLBOARD_LABEL_34 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        internal static string WALLBOARD_LABEL_35 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        internal static string WALLBOARD_LABEL_36 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active selected on the Hide/Show Banner Settings.
        /// </summary>
        internal static string WALLBOARD_LABEL_37 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled selected on the Hide/Show Banner Settings.
        /// </summary>
        internal static string WALLBOARD_LABEL_38 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Excel.
        /// </summary>
        internal static string WALLBOARD_LABEL_39 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_39", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Edit.
        /// </summary>
        internal static string WALLBOARD_LABEL_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Word.
        /// </summary>
        internal static string WALLBOARD_LABEL_40 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTML.
        /// </summary>
        internal static string WALLBOARD_LABEL_41 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BrightGreen.
        /// </summary>
        internal static string WALLBOARD_LABEL_42 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CyanAzure.
        /// </summary>
        internal static string WALLBOARD_LABEL_43 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corner.
        /// </summary>
        internal static string WALLBOARD_LABEL_44 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Reference Line.
        /// </summary>
        internal static string WALLBOARD_LABEL_45 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Broken Line.
        /// </summary>
        internal static string WALLBOARD_LABEL_46 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_46", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Font Family.
        /// </summary>
        internal static string WALLBOARD_LABEL_47 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Font Size.
        /// </summary>
        internal static string WALLBOARD_LABEL_48 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Font Color.
        /// </summary>
        internal static string WALLBOARD_LABEL_49 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_49", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TranslucentBlue.
        /// </summary>
        internal static string WALLBOARD_LABEL_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Letter Size.
        /// </summary>
        internal static string WALLBOARD_LABEL_50 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Source Directory.
        /// </summary>
        internal static string WALLBOARD_LABEL_51 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Destination Directory.
        /// </summary>
        internal static string WALLBOARD_LABEL_52 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Extension.
        /// </summary>
        internal static string WALLBOARD_LABEL_53 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Schedule.
        /// </summary>
        internal static string WALLBOARD_LABEL_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        internal static string WALLBOARD_LABEL_7 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enabled.
        /// </summary>
        internal static string WALLBOARD_LABEL_8 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string WALLBOARD_LABEL_9 {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Points.
        /// </summary>
        internal static string WALLBOARD_LABEL_POINTS {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_POINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SampleRate.
        /// </summary>
        internal static string WALLBOARD_LABEL_SAMPLERATE {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_SAMPLERATE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time Frame.
        /// </summary>
        internal static string WALLBOARD_LABEL_TIMEFRAME {
            get {
                return ResourceManager.GetString("WALLBOARD_LABEL_TIMEFRAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is below the League Average.
        /// </summary>
        internal static string WALLBOARD_LEAGUE_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_LEAGUE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is above the League Average.
        /// </summary>
        internal static string WALLBOARD_LEAGUE_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_LEAGUE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Modify.
        /// </summary>
        internal static string WALLBOARD_MENUITEM_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_MENUITEM_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Duplicate.
        /// </summary>
        internal static string WALLBOARD_MENUITEM_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_MENUITEM_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        internal static string WALLBOARD_MENUITEM_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_MENUITEM_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report.
        /// </summary>
        internal static string WALLBOARD_MENUITEM_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_MENUITEM_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View.
        /// </summary>
        internal static string WALLBOARD_MENUITEM_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_MENUITEM_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Data.
        /// </summary>
        internal static string WALLBOARD_MENUITEM_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_MENUITEM_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to One of the widgets on the dashboard is causing the error.
        /// </summary>
        internal static string WALLBOARD_MESSAGE_17 {
            get {
                return ResourceManager.GetString("WALLBOARD_MESSAGE_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Messages Are Configured.
        /// </summary>
        internal static string WALLBOARD_NO_MESSAGE {
            get {
                return ResourceManager.GetString("WALLBOARD_NO_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Image Banner.
        /// </summary>
        internal static string WALLBOARD_PANELBAR_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_PANELBAR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banner.
        /// </summary>
        internal static string WALLBOARD_PANELBAR_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_PANELBAR_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logo.
        /// </summary>
        internal static string WALLBOARD_PANELBAR_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_PANELBAR_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Widget.
        /// </summary>
        internal static string WALLBOARD_PANELBAR_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_PANELBAR_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Rotating Ticker.
        /// </summary>
        internal static string WALLBOARD_PANELBAR_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_PANELBAR_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Custom Reports.
        /// </summary>
        internal static string WALLBOARD_PANELBAR_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_PANELBAR_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Scheduler.
        /// </summary>
        internal static string WALLBOARD_PANELBAR_7 {
            get {
                return ResourceManager.GetString("WALLBOARD_PANELBAR_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Call BackOffice.
        /// </summary>
        internal static string WALLBOARD_POSTDIALOG {
            get {
                return ResourceManager.GetString("WALLBOARD_POSTDIALOG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The current date range you selected in the date calendar does not have any data,Please select valid date ranges.
        /// </summary>
        internal static string WALLBOARD_REPORT_ERROR_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_REPORT_ERROR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TopXSeparator.
        /// </summary>
        internal static string WALLBOARD_SEPARATOR {
            get {
                return ResourceManager.GetString("WALLBOARD_SEPARATOR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Queue.
        /// </summary>
        internal static string WALLBOARD_SYSTEM_QUEUE {
            get {
                return ResourceManager.GetString("WALLBOARD_SYSTEM_QUEUE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Drag a column header and drop it here to group by that column..
        /// </summary>
        internal static string WALLBOARD_TELERIK_GridViewGroupPanelText {
            get {
                return ResourceManager.GetString("WALLBOARD_TELERIK_GridViewGroupPanelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Grouped by: .
        /// </summary>
        internal static string WALLBOARD_TELERIK_GridViewGroupPanelTopTextGrouped {
            get {
                return ResourceManager.GetString("WALLBOARD_TELERIK_GridViewGroupPanelTopTextGrouped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A banner can be used at the top of each page..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Non-html, plain-text Message to be displayed in the ticker..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_10 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include 24-hour time, Date and/or Date Stamp on page or in Banner..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_11 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Update the message in the current on-screen rotation.
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_12 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set the font parameters for the entire page..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_13 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Either a downloadable file or an immediately plain-html table..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_14 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Make the report Active or Inactive. All reports can execute manually regardless..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_15 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to toggle the Image Banner settings area..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Click to toggle the Image Banner settings area..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A “Company Logo” can be used in place of the “Galdevia graphics”..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Choose a widget from the list below..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Terms/terminology to be displayed in the ticker.
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Include Queue or Skill Tables in the ticker. This consumes most of the ticker bandwidth..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_7 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Upload Images up to 1024 pixels wide and 512 pixels high..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_8 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Starts from top, ends at bottom. Dual-sourced effects make the front text more readable..
        /// </summary>
        internal static string WALLBOARD_TOOLTIP_9 {
            get {
                return ResourceManager.GetString("WALLBOARD_TOOLTIP_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is the system default.
        /// </summary>
        internal static string WALLBOARD_UNIT_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_UNIT_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to does not change its appearance when alarmed.
        /// </summary>
        internal static string WALLBOARD_UNIT_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_UNIT_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to will change its appearance when alarmed.
        /// </summary>
        internal static string WALLBOARD_UNIT_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_UNIT_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceeds the alarm warning threshold..
        /// </summary>
        internal static string WALLBOARD_WATERMARK_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_WATERMARK_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Exceeds the League threshold by 0.1%..
        /// </summary>
        internal static string WALLBOARD_WATERMARK_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_WATERMARK_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Filter the widget&apos;s data using a Filter Statement..
        /// </summary>
        internal static string WALLBOARD_WATERMARK_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_WATERMARK_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create or update a Custom Report using available data. Results will be shown without sensitive system information..
        /// </summary>
        internal static string WALLBOARD_WATERMARK_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_WATERMARK_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Windows.
        /// </summary>
        internal static string WALLBOARD_WINDOW_1 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Statistic.
        /// </summary>
        internal static string WALLBOARD_WINDOW_10 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Task.
        /// </summary>
        internal static string WALLBOARD_WINDOW_2 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to User.
        /// </summary>
        internal static string WALLBOARD_WINDOW_3 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to RealTime.
        /// </summary>
        internal static string WALLBOARD_WINDOW_4 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HistoricStatistics.
        /// </summary>
        internal static string WALLBOARD_WINDOW_5 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SampleRate.
        /// </summary>
        internal static string WALLBOARD_WINDOW_6 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to TimePeriod.
        /// </summary>
        internal static string WALLBOARD_WINDOW_7 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string WALLBOARD_WINDOW_8 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard.
        /// </summary>
        internal static string WALLBOARD_WINDOW_9 {
            get {
                return ResourceManager.GetString("WALLBOARD_WINDOW_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning.
        /// </summary>
        internal static string WARNING {
            get {
                return ResourceManager.GetString("WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warnings.
        /// </summary>
        internal static string WARNINGS {
            get {
                return ResourceManager.GetString("WARNINGS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Membership Provider is not set....
        /// </summary>
        internal static string WARNING_MESSAGE_1 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Generator is currently generating report....
        /// </summary>
        internal static string WARNING_MESSAGE_10 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Generation failed....
        /// </summary>
        internal static string WARNING_MESSAGE_11 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Reports Available....
        /// </summary>
        internal static string WARNING_MESSAGE_12 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Reports available!...
        /// </summary>
        internal static string WARNING_MESSAGE_13 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BackOffice Connection is Not Secure. Please select a report to generate which does not contain sensitive system information....
        /// </summary>
        internal static string WARNING_MESSAGE_15 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning!  Cookies are disabled in Dashboard Configuration. Your session cannot be maintained for more than 20 minutes..
        /// </summary>
        internal static string WARNING_MESSAGE_16 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password must contain at least 8 characters.
        /// </summary>
        internal static string WARNING_MESSAGE_17 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password may not exceed a maximum of 128 characters.
        /// </summary>
        internal static string WARNING_MESSAGE_18 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password must contain at least one capital letter in the first nine characters.
        /// </summary>
        internal static string WARNING_MESSAGE_19 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please Print This List for your Records.
        /// </summary>
        internal static string WARNING_MESSAGE_2 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password may not contain no more than two successive characters from the Username or from the previous Password.
        /// </summary>
        internal static string WARNING_MESSAGE_20 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Failure: QueryString(&apos;/{0}&apos;) - Reason(&apos;{1}&apos;).
        /// </summary>
        internal static string WARNING_MESSAGE_21 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password contains a dictionary word.
        /// </summary>
        internal static string WARNING_MESSAGE_22 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password is a valid dictionary word.
        /// </summary>
        internal static string WARNING_MESSAGE_23 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password must contain at least one capital letter.
        /// </summary>
        internal static string WARNING_MESSAGE_24 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password must contain at least one lower case letter.
        /// </summary>
        internal static string WARNING_MESSAGE_25 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password must contain at least one number.
        /// </summary>
        internal static string WARNING_MESSAGE_26 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password must contain at least one non-alpha-numeric character or &quot;symbol&quot; in the first seven characters..
        /// </summary>
        internal static string WARNING_MESSAGE_27 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New and Current Passwords are the same. Follow password rules..
        /// </summary>
        internal static string WARNING_MESSAGE_28 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password violates one or more of the above rules..
        /// </summary>
        internal static string WARNING_MESSAGE_29 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your must change your password within a day to comply with security policies..
        /// </summary>
        internal static string WARNING_MESSAGE_3 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dashboard Password must contain at least two non-alpha-numeric characters or “symbols”&quot;..
        /// </summary>
        internal static string WARNING_MESSAGE_30 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your previous login attempt failed.  Repeated failures may lock your account..
        /// </summary>
        internal static string WARNING_MESSAGE_4 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password must be changed within 30 days to comply with security policies..
        /// </summary>
        internal static string WARNING_MESSAGE_5 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Your password will expire within {0} days. Please change your password to comply with security policies..
        /// </summary>
        internal static string WARNING_MESSAGE_6 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter a Successful Login Message..
        /// </summary>
        internal static string WARNING_MESSAGE_7 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please enter an Unsuccessful Login Message..
        /// </summary>
        internal static string WARNING_MESSAGE_8 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report is Scheduled to be Active....
        /// </summary>
        internal static string WARNING_MESSAGE_9 {
            get {
                return ResourceManager.GetString("WARNING_MESSAGE_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Threshold.
        /// </summary>
        internal static string WARNING_THRESHOLD {
            get {
                return ResourceManager.GetString("WARNING_THRESHOLD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Active.
        /// </summary>
        internal static string WATERMARK_1 {
            get {
                return ResourceManager.GetString("WATERMARK_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dev.
        /// </summary>
        internal static string WATERMARK_10 {
            get {
                return ResourceManager.GetString("WATERMARK_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Staging.
        /// </summary>
        internal static string WATERMARK_11 {
            get {
                return ResourceManager.GetString("WATERMARK_11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Production.
        /// </summary>
        internal static string WATERMARK_12 {
            get {
                return ResourceManager.GetString("WATERMARK_12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Banner.
        /// </summary>
        internal static string WATERMARK_13 {
            get {
                return ResourceManager.GetString("WATERMARK_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Boilerplate.
        /// </summary>
        internal static string WATERMARK_14 {
            get {
                return ResourceManager.GetString("WATERMARK_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTML.
        /// </summary>
        internal static string WATERMARK_15 {
            get {
                return ResourceManager.GetString("WATERMARK_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Galdevia.
        /// </summary>
        internal static string WATERMARK_16 {
            get {
                return ResourceManager.GetString("WATERMARK_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Blue.
        /// </summary>
        internal static string WATERMARK_17 {
            get {
                return ResourceManager.GetString("WATERMARK_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to DarkBlue.
        /// </summary>
        internal static string WATERMARK_18 {
            get {
                return ResourceManager.GetString("WATERMARK_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Arial.
        /// </summary>
        internal static string WATERMARK_19 {
            get {
                return ResourceManager.GetString("WATERMARK_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MessageBroker.
        /// </summary>
        internal static string WATERMARK_2 {
            get {
                return ResourceManager.GetString("WATERMARK_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to VerdanaSansSerif.
        /// </summary>
        internal static string WATERMARK_20 {
            get {
                return ResourceManager.GetString("WATERMARK_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Multi-Types.
        /// </summary>
        internal static string WATERMARK_21 {
            get {
                return ResourceManager.GetString("WATERMARK_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Disabled.
        /// </summary>
        internal static string WATERMARK_3 {
            get {
                return ResourceManager.GetString("WATERMARK_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default.
        /// </summary>
        internal static string WATERMARK_4 {
            get {
                return ResourceManager.GetString("WATERMARK_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wallboard.
        /// </summary>
        internal static string WATERMARK_5 {
            get {
                return ResourceManager.GetString("WATERMARK_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Site B.
        /// </summary>
        internal static string WATERMARK_6 {
            get {
                return ResourceManager.GetString("WATERMARK_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pooled.
        /// </summary>
        internal static string WATERMARK_7 {
            get {
                return ResourceManager.GetString("WATERMARK_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Test.
        /// </summary>
        internal static string WATERMARK_8 {
            get {
                return ResourceManager.GetString("WATERMARK_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IVR.
        /// </summary>
        internal static string WATERMARK_9 {
            get {
                return ResourceManager.GetString("WATERMARK_9", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weekly.
        /// </summary>
        internal static string WEEKLY {
            get {
                return ResourceManager.GetString("WEEKLY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Weeks.
        /// </summary>
        internal static string WEEKS {
            get {
                return ResourceManager.GetString("WEEKS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wizard, aka &quot;Pick-N&lt;04/16/2011 15:30:37&gt;&quot;.
        /// </summary>
        internal static string WIZARD {
            get {
                return ResourceManager.GetString("WIZARD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Count.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Count {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Distinct Count.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Distinct_Count {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Distinct_Count", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to First.
        /// </summary>
        internal static string WIZARD_AGGREGATE_First {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_First", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Last {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Last", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maximum.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Maximum {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Maximum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mean Average.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Mean_Average {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Mean_Average", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Minimum.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Minimum {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Minimum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Standard Deviation.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Standard_Deviation {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Standard_Deviation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sum.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Sum {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Sum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Variance.
        /// </summary>
        internal static string WIZARD_AGGREGATE_Variance {
            get {
                return ResourceManager.GetString("WIZARD_AGGREGATE_Variance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error! Must select a &apos;Field&apos; from which the statistics are derived!.
        /// </summary>
        internal static string WIZARD_ERROR_1 {
            get {
                return ResourceManager.GetString("WIZARD_ERROR_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error! Must select a &apos;Statistic Descriptor-Name&apos; for each &apos;Mean-Statistic&apos;!..
        /// </summary>
        internal static string WIZARD_ERROR_2 {
            get {
                return ResourceManager.GetString("WIZARD_ERROR_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error! Must select a &apos;Width&apos; for each &apos;Category Column&apos; of the table!.
        /// </summary>
        internal static string WIZARD_ERROR_3 {
            get {
                return ResourceManager.GetString("WIZARD_ERROR_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error! Please select at least ONE &apos;Category Column&apos; type!.
        /// </summary>
        internal static string WIZARD_ERROR_4 {
            get {
                return ResourceManager.GetString("WIZARD_ERROR_4", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error!  Must select a &apos;Source&apos; for each included &apos;Statistic-Column-Type&apos;!.
        /// </summary>
        internal static string WIZARD_ERROR_5 {
            get {
                return ResourceManager.GetString("WIZARD_ERROR_5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error!  Must select an &apos;Operator&apos; type for the Categorized &apos;Bar-Graph-Series&apos;!.
        /// </summary>
        internal static string WIZARD_ERROR_6 {
            get {
                return ResourceManager.GetString("WIZARD_ERROR_6", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error!  No fields are available for generating statistics.
        /// </summary>
        internal static string WIZARD_ERROR_7 {
            get {
                return ResourceManager.GetString("WIZARD_ERROR_7", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error!  No statistics available from which to generate a report..
        /// </summary>
        internal static string WIZARD_ERROR_8 {
            get {
                return ResourceManager.GetString("WIZARD_ERROR_8", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error!  Please verify the Name of the &apos;Dashboard Definition&apos; is valid!.
        /// </summary>
        internal static string WIZARD_GENERATE_1 {
            get {
                return ResourceManager.GetString("WIZARD_GENERATE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error! Dashboard Definition &apos;{0}&apos; could not be saved!.
        /// </summary>
        internal static string WIZARD_GENERATE_2 {
            get {
                return ResourceManager.GetString("WIZARD_GENERATE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Categorized.
        /// </summary>
        internal static string WIZARD_LABEL_1 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Time and Category Series.
        /// </summary>
        internal static string WIZARD_LABEL_10 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pie Chart.
        /// </summary>
        internal static string WIZARD_LABEL_11 {
            get {
                return ResourceManager.GetString("WIZARD_LABEL_11", resourceCulture);
            }
        }
    }
}
