using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;

using System.Web.UI.WebControls;
using System.Security.Principal;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.Diagnostics;
using ViewComponent = Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewComponent.ViewComponent;
using HuntGroupState = Galdevia.SBCC.WebClient.ServiceAgents.managementService.HuntGroupState;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;


namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Allows a supervisor user to configure the behaviour of a statistic, such as the 
    /// thresholds when the statistic will be displayed in amber or red colours.
    /// </summary>
    public partial class StatisticConfiguration : System.Web.UI.UserControl
    {
        /// <summary>
        /// describes what configuraiton options were made
        /// returned in statisticconfiguration updated event args
        /// </summary>
        public class ViewConfiguration
        {
            /// <summary>
            /// constructor
            /// </summary>
            public ViewConfiguration()
            {
                // Every flag starts true except SharedQueueASAGOSThreshold, which keeps the bool
                // default of false, so shared ASA/GOS updates are reported only when a caller sets
                // it.
                SharedAgentStateAlarms = SharedQueueASAThreshold = SharedQueueGOSThreshold = SharedQueueStateAlarms = SharedQueueTalkThresholds = SharedAgentStateAlarms = true;
            }
            /// <summary>
            /// queue state alarm thresholds shared
            /// </summary>
            public bool SharedQueueStateAlarms { get; set; }
            /// <summary>
            /// Queue answered call threshold
            /// </summary>
            public bool SharedQueueASAThreshold { get; set; }
            /// <summary>
            /// queue gos threshold shared
            /// </summary>
            public bool SharedQueueGOSThreshold { get; set; }
            /// <summary>
            /// Queue answered and withdrawn calls thresholds
            /// </summary>
            public bool SharedQueueASAGOSThreshold { get; set; }
            /// <summary>
            /// queue talk thresholds shared
            /// </summary>
            public bool SharedQueueTalkThresholds { get; set; }
            /// <summary>
            /// agent state alarms shared
            /// </summary>
            public bool SharedAgentStateAlarms { get; set; }
        }
        /// <summary>
        /// Arguments being passed return from control when a configuration update occurs
        /// </summary>
        public class StatisticConfigurationUpdatedEventArgs : EventArgs
        {
            /// <summary>
            /// Values are fixed at construction so handlers cannot change what other subscribers of
            /// the same event see.
            /// </summary>
            private readonly bool m_updated;
            private readonly bool m_sharedUpdate;
            private readonly int m_column;

            /// <summary>
            /// constructor
            /// </summary>
            /// <param name="updated">the statistic configuration was updated</param>
            /// <param name="sharedUpdate">the update was for 'all component' entities</param>
            /// <param name="column">dashlet/column identifier</param>
            public StatisticConfigurationUpdatedEventArgs(bool updated, bool sharedUpdate, int column)
            {
                this.m_updated = updated;
                this.m_sharedUpdate = sharedUpdate;
                this.m_column = column;
            }

            /// <summary>
            /// dashlet/column identifier
            /// </summary>
            public int Column
            {
                get { return this.m_column; }
            }

            /// <summary>
            /// the statistic configuration was updated
            /// </summary>
            public bool Updated
            {
                get { return this.m_updated; }
            }

            /// <summary>
            /// the update was for 'all component' entities
            /// </summary>
            public bool SharedUpdate
            {
                get { return m_sharedUpdate; }
            }
        }

        /// <summary>
        /// event handler for statistic config updated
        /// </summary>
        /// <param name="sender">sender of the event - the statistic config control instance</param>
        /// <param name="e"><see cref="Galdevia.SBCC.WebClient.FrontEnd.StatisticConfiguration.StatisticConfigurationUpdatedEventArgs"/></param>
        public delegate void StatisticConfigurationUpdatedEventHandler(object sender, StatisticConfigurationUpdatedEventArgs e);

        /// <summary>
        /// event handler for statistic config error
        /// </summary>
        /// <param name="sender">sender of the event - the statistic config control instance</param>
        /// <param name="e"><see cref="System.EventArgs"/></param>
        public delegate void StatisticConfigurationErrorEventHandler(object sender, EventArgs e);


        #region Constants

        private const string m_parameterNameScopeInternal = "Scope_Internal";
        private const string m_parameterNameScopeExternal = "Scope_External";
        private const string m_parameterNameScopeOverflowed = "Scope_Overflowed";

        private const string m_labelThresholdValuesPrefix = "LabelStateThresholdValues";

        private const int m_invalidAlarmValue = -1;

        #endregion


        #region user control interface

        /// <summary>
        /// Backing delegate for the explicit event accessors below; null until the first handler is
        /// added, which OnStatisticConfigurationUpdated checks for.
        /// </summary>
        private StatisticConfigurationUpdatedEventHandler StatisticConfigurationUpdatedEvent;
        /// <summary>
        /// adds/removes to the event handler list for the control update event
        /// used to pass information from the control to the parent page
        /// </summary>
        public event StatisticConfigurationUpdatedEventHandler StatisticConfigurationUpdated
        {
            add { StatisticConfigurationUpdatedEvent = (StatisticConfigurationUpdatedEventHandler)Delegate.Combine(StatisticConfigurationUpdatedEvent, value); }
            remove { StatisticConfigurationUpdatedEvent = (StatisticConfigurationUpdatedEventHandler)Delegate.Remove(StatisticConfigurationUpdatedEvent, value); }
        }

        private StatisticConfigurationErrorEventHandler StatisticConfigurationErrorEvent;
        /// <summary>
        /// adds/removes to the event handler list for the control error event
        /// used to pass information from the control to the parent page
        /// </summary>
        public event StatisticConfigurationErrorEventHandler StatisticConfigurationError
        {
            add { StatisticConfigurationErrorEvent = (StatisticConfigurationErrorEventHandler)Delegate.Combine(StatisticConfigurationErrorEvent, value); }
            remove { StatisticConfigurationErrorEvent = (StatisticConfigurationErrorEventHandler)Delegate.Remove(StatisticConfigurationErrorEvent, value); }
        }

        /// <summary>
        /// These identifiers are read by SetupStateAlarms during OnInit, so the host must assign
        /// them before the control reaches Init, not only before rendering.
        /// </summary>
        private short m_statisticId;
        private int m_viewId;
        private int  m_huntGroupId;
        private Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewComponent.ViewComponent m_viewComponent;
        private int m_columnIndex;
        private string  m_cancelClientScript;
        private bool m_configUpdated;
        private bool m_sharedConfigUpdated;

        /// <summary>
        /// Lists cached for the lifetime of one request; the dynamic threshold text boxes are
        /// indexed by position in these sorted lists, so every pass must use the same order.
        /// </summary>
        private List<Activity> m_agentActivities;
        private List<HuntGroupState> m_queueStates;
        private StatisticsCollection m_statistics;
        /// <summary>
        /// Page_Load dereferences this without a null check, so the host must always supply a
        /// ViewConfiguration.
        /// </summary>
        private ViewConfiguration m_viewConfig;

        /// <summary>
        /// the statistic identifier
        /// The statistic identifier property is to be set only before the control is displayed.
        /// </summary>
        public short StatisticID
        {
            get
            {
                return this.m_statisticId;
            }
            set
            {
                this.m_statisticId = value;
            }
        }

        /// <summary>
        /// the view identifier
        /// The view identifier property is to be set only before the control is displayed.
        /// </summary>
        public int ViewID
        {
            get
            {
                return this.m_viewId;
            }
            set
            {
                this.m_viewId = value;
            }
        }

        /// <summary>
        /// the hunt group identifier
        /// The hunt group identifier property is to be set only before the control is displayed.
        /// </summary>
        public int HuntGroupID
        {
            get
            {
                return this.m_huntGroupId;
            }
            set
            {
                this.m_huntGroupId = value;
            }
        }

        /// <summary>
        /// the view component associated with this dashlet
        /// The view component property is to be set only before the control is displayed.
        /// </summary>
        public ViewComponent ViewComponent
        {
            get
            {
                return this.m_viewComponent;
            }
            set
            {
                this.m_viewComponent = value;
            }
        }

        /// <summary>
        /// the view configuration
        /// The view component config is to be set only before the control is displayed.
        /// </summary>
        public ViewConfiguration ViewConfig
        {
            get
            {
                return this.m_viewConfig;
            }
            set
            {
                this.m_viewConfig = value;
            }
        }

        /// <summary>
        /// the column index (associated with the realtime view component)
        /// The column index is to be set only before the control is displayed.
        /// </summary>
        public int ColumnIndex
        {
            get
            {
                return this.m_columnIndex;
            }
            set
            {
                this.m_columnIndex = value;
            }
        }

        /// <summary>
        /// the javascript to execute when the undo config changes button is selected
        /// javascript is required to allow the invoking 'config' button to be re-enabled
        /// the previous implementation failed when the user attempted to select the update button
        /// </summary>
        public string CancelClientScript
        {
            get
            {
                return m_cancelClientScript;
            }
            set
            {
                m_cancelClientScript = value;
            }
        }

        #endregion


        #region user control event handling

        /// <summary>
        /// init
        /// creates the state alarm controls and hooks up the load and prerender handlers
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Init is called directly rather than wired as a handler, so the state alarm text
            // boxes exist before postback data is loaded into them.
            this.Page_Init(this, e);
            // Load and PreRender are attached by hand here, so the handlers run once each and
            // after base.OnInit.
            Load += new System.EventHandler(Page_Load);
            PreRender += new System.EventHandler(Page_PreRender);
        }

        /// <summary>
        /// page init
        /// configure the page
        /// </summary>
        protected void Page_Init(object sender, EventArgs e)
        {
            try
            {
                // The hidden per-state text boxes must be recreated on every request, postback
                // included, with the same IDs, or their posted values cannot be restored and
                // FindControl later fails.
                this.SetupStateAlarms();
            }
            catch (Exception ex)
            {
                // Failures are logged and passed to the page rather than rethrown, so a broken
                // configuration panel does not take down the whole dashboard.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        /// <summary>
        /// page load
        /// configure the page
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs in Load, before PopulateAlarms and PopulateStateAlarms in PreRender, so
                // those methods append their slider handlers after the change-flag script set
                // here.
                this.SetupUpdatedNotification();

                // when the 'cancel updates' button is clicked set the 'configuration update' button to be clickable
                this.ButtonConfigCancel.OnClientClick = "if (false == m_updated" + this.ID + ") { " + this.m_cancelClientScript + " }";
                // the above script has no effect on the 'OnClick' method for the config controls (functionality is maintained on the server side)
                this.ButtonConfigUpdate.OnClientClick = "if (false == m_updated" + this.ID + ") { " + this.m_cancelClientScript + " }";

                // hide any shared config indicators that have been configured as hidden
                // note they have been setup as visible as a default
                if (false == this.m_viewConfig.SharedQueueASAThreshold)
                {
                    this.LabelWarningASA.Visible = false;
                }
                if (false == this.m_viewConfig.SharedQueueGOSThreshold)
                {
                    this.LabelWarningGOS.Visible = false;
                }
                if (false == this.m_viewConfig.SharedQueueTalkThresholds)
                {
                    this.LabelWarningTalkTime.Visible = false;
                }
                if (false == this.m_viewConfig.SharedQueueStateAlarms)
                {
                    this.LabelWarningQueueStateAlarms.Visible = false;
                }
                if (false == this.m_viewConfig.SharedAgentStateAlarms)
                {
                    this.LabelWarningAgentStateAlarms.Visible = false;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        /// <summary>
        /// page prerender
        /// allows the thresholds to be set - based on the column name
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                SetUpLocalisedStrings();

                // On the first render the controls are filled from the server; after a successful
                // update only the scripts and live state alarms are re-registered, so the posted
                // values stay as the user left them.
                if (false == m_configUpdated)
                {
                    PopulateConfiguration(false);
                }
                else
                {
                    // need to populate the slider values from the configuration values - otherwise they will
                    // not be set for those controls that have not been opened to update
                    PopulateConfiguration(true);
                }

                // single page based on a single control => same session - so if the error message is part of this page until the page is loaded
                // show the error as being caught on pageload
                if (false == string.IsNullOrEmpty(SessionState.StatisticConfiguationErrorMessage) &&
                    this.StatisticID == SessionState.StatisticConfiguationErrorId)
                {
                    this.LabelFailure.Text = SessionState.StatisticConfiguationErrorMessage;

                    // cancel any attempt at updating after an error whatever which way the user goes
                    string script = "m_updated" + this.ID + "=true;";
                    // The key includes the control ID, so several instances on one page each
                    // register their own script.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "forceCancelUpdate", script, true);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        /// <summary>
        /// when the update button is selected
        /// </summary>
        protected void ButtonConfigUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                // Warning/alarm ordering is checked only when the non-state alarm panel was shown;
                // otherwise the update goes straight through.
                if (PanelAlarms.Visible) // non state alarms have been set
                {
                    // Both thresholds enabled is the only case that needs ordering rules; critical
                    // alone, or neither, is accepted as is.
                    if ((CheckBoxWarning.Checked) && (CheckBoxCritical.Checked))
                    {
                        // note that the test below does not include the percentage case
                        // since the UI does not allow both thresholds to be enabled
                        // in this case (however if that combination is added - it should be added here)

                        if (null == this.m_statistics)
                        {
                            this.m_statistics = WebController.ListAllStatistics(false, 0);
                        }

                        if (null != this.m_statistics)
                        {
                            StatLookup statistic = this.m_statistics.Find(this.m_statisticId);
                            if (null != statistic)
                            {
                                // AlarmType is cast straight to the enum; an unknown value simply
                                // fails both ordering tests and saves.
                                AlarmBehaviour alarmBehaviour = (AlarmBehaviour)statistic.AlarmType;

                                                                // only test if threshold needs to be valid                                                                    
                                if ((AlarmBehaviour.Above == alarmBehaviour) && (Int32.Parse(this.TextBoxWarning.Text) >= Int32.Parse(this.TextBoxCritical.Text)))
                                {
                                    SetConfigurationError(this.StatisticID, LocalizationHelper.GetStringResource("ERROR_MESSAGE_41")); // "Warning threshold must be less than the alarm threshold"); 
                                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information,
                                    "StatisticConfiguration failed", "Reason", "Warning threshold must be less than the alarm threshold");
                                }
                                                                // only test if threshold needs to be valid
                                else if ((AlarmBehaviour.Below == alarmBehaviour) && (Int32.Parse(this.TextBoxWarning.Text) <= Int32.Parse(this.TextBoxCritical.Text)))
                                {
                                    SetConfigurationError(this.StatisticID, LocalizationHelper.GetStringResource("ERROR_MESSAGE_49")); // "Alarm threshold must be less than the warning threshold"); 
                                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, 
                                        "StatisticConfiguration failed", "Reason", "Alarm threshold must be less than the warning threshold");
                                }
                                else
                                {
                                    // The saved flag is set only after UpdateConfiguration
                                    // returns, so an exception during saving leaves it false and
                                    // no update event is raised.
                                    this.UpdateConfiguration();
                                    this.m_configUpdated = true;
                                    ClearConfigurationError();

                                    StatisticConfigurationUpdatedEventArgs args = new StatisticConfigurationUpdatedEventArgs(true, m_sharedConfigUpdated, this.m_columnIndex);
                                    this.OnStatisticConfigurationUpdated(args);
                                }
                            }
                            else
                            {
                                this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_43"); // "The specified real-time statistic does not exist in the system." 
                                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                                    "StatisticConfiguration failed", "Reason", "Statistic Id is invalid");
                            }
                        }
                        else
                        {
                            this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_43");
                                                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                                "StatisticConfiguration failed", "Reason", "Statistics are invalid");
                        }
                    }
                    else if ((CheckBoxWarning.Checked) && (false == CheckBoxCritical.Checked)) // must have a Critical to have a warning!
                    {
                        SetConfigurationError(this.StatisticID, LocalizationHelper.GetStringResource("ERROR_MESSAGE_42")); // "Alarm threshold must be set when warning threshold is set"); 
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Information, 
                            "StatisticConfiguration failed", "Reason", "Alarm threshold must be set when warning threshold is set");
                    }
                    else  // we can have no alarms
                    {
                        this.UpdateConfiguration();
                        this.m_configUpdated = true;
                        ClearConfigurationError();

                        StatisticConfigurationUpdatedEventArgs args = new StatisticConfigurationUpdatedEventArgs(true, m_sharedConfigUpdated, this.m_columnIndex);
                        this.OnStatisticConfigurationUpdated(args);
                    }
                }
                else // no alarms
                {
                    this.UpdateConfiguration();
                    this.m_configUpdated = true;
                    ClearConfigurationError();

                    StatisticConfigurationUpdatedEventArgs args = new StatisticConfigurationUpdatedEventArgs(true, m_sharedConfigUpdated, this.m_columnIndex);
                    this.OnStatisticConfigurationUpdated(args);
                }

                // Any branch that did not save, validation failure or missing statistic, raises
                // the error event so the host can react.
                if (false == m_configUpdated)
                {
                    OnStatisticConfigurationError(new EventArgs());
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        /// <summary>
        /// cancel button selected
        /// </summary>
        protected void ButtonConfigCancel_Click(object sender, EventArgs e)
        {
            try
            {
                ClearConfigurationError();

                // Cancel always reports "not updated, not shared" for this column and clears any
                // pending session error.
                StatisticConfigurationUpdatedEventArgs args = new StatisticConfigurationUpdatedEventArgs(false, false, this.m_columnIndex);
                this.OnStatisticConfigurationUpdated(args);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        #endregion

        #region static interface

        /// <summary>
        /// used to get the initial scope for a statistic
        /// </summary>
        /// <param name="viewId">relevant view id</param>
        /// <param name="viewComponent">view component</param>
        /// <param name="statisticId">relevant statistic</param>
        /// <returns>the scope currently configured for the statistic</returns>
        public static CallStatType GetScope(int viewId, ViewComponent viewComponent, int statisticId)
        {
            CallStatType scope = CallStatType.None;
            try
            {
                // first get the statistic information
                StatisticsCollection statistics = WebController.ListAllStatistics(false, 0);
                if (null != statistics)
                {
                    StatLookup statistic = statistics.Find(statisticId);
                    if (null != statistic)
                    {
                        StatParameterCollection statParameters = WebController.GetStatisticParameters(viewId, viewComponent, statistic.StatId);

                        bool tmpIncludeScope;
                        StatParameter statParameter = statParameters.Find(m_parameterNameScopeInternal);
                        if (null != statParameter)
                        {
                            // Boolean.Parse accepts only "True"/"False" in any case; anything else
                            // throws, which is logged and rethrown below.
                            tmpIncludeScope = Boolean.Parse(statParameter.ParameterValue);
                        }
                        else
                        {
                            tmpIncludeScope = statistic.ScopeDefaultInternal; // can be assume the passed statistic is valid
                        }
                        // Flags are OR-ed, so both internal and external gives Internal |
                        // External.
                        if (tmpIncludeScope)
                        {
                            scope |= CallStatType.Internal;
                        }
                        statParameter = statParameters.Find(m_parameterNameScopeExternal);
                        if (null != statParameter)
                        {
                            tmpIncludeScope = Boolean.Parse(statParameter.ParameterValue);
                        }
                        else
                        {
                            tmpIncludeScope = statistic.ScopeDefaultExternal; // can be assume the passed statistic is valid
                        }
                        if (tmpIncludeScope)
                        {
                            scope |= CallStatType.External;
                        }
                    }
                    else
                    {
                        scope = CallStatType.Error;
                        LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                            "StatisticConfiguration failed", "Reason", "Statistic Id is invalid");
                    }
                }
                else
                {
                    scope = CallStatType.Error;
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                            "StatisticConfiguration failed", "Reason", "Statistics are invalid");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                // Unlike the instance handlers this rethrows, leaving the caller to handle
                // failure.
                throw;
            }
            return scope;
        }

        #endregion


        /// <summary>
        /// set up the localised strings for the controls that require it at this stage
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            this.CheckBoxInternal.Text = LocalizationHelper.GetStringResource("INCLUDE_INTERNAL_CALLS");
            this.CheckBoxExternal.Text = LocalizationHelper.GetStringResource("INCLUDE_EXTERNAL_CALLS");
            this.CheckBoxOverflowed.Text = LocalizationHelper.GetStringResource("INCLUDE_OVERFLOWED_CALLS");
            this.LabelSeconds.Text = LocalizationHelper.GetStringResource("SECONDS");
            this.LabelSeconds1.Text = LocalizationHelper.GetStringResource("SECONDS");
            this.CheckBoxWarning.Text = LocalizationHelper.GetStringResource("WARNING_THRESHOLD");
            this.CheckBoxCritical.Text = LocalizationHelper.GetStringResource("ALARM_THRESHOLD");
            this.ButtonConfigUpdate.Text = LocalizationHelper.GetStringResource("UPDATE");
            this.ButtonConfigCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
            // The separator resource is appended to each label so the punctuation can vary per
            // language.
            this.LabelAnswerThreshold.Text = LocalizationHelper.GetStringResource("ANSWER_THRESHOLD") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.LabelLostCallThreshold.Text = LocalizationHelper.GetStringResource("LOST_CALL_THRESHOLD") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.LabelMinTalkThreshold.Text = LocalizationHelper.GetStringResource("MINIMUM_TALK_TIME") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.LabelMaxTalkThreshold.Text = LocalizationHelper.GetStringResource("MAXIMUM_TALK_TIME") + LocalizationHelper.GetStringResource("SEPERATOR");
            
            this.PanelScope.GroupingText = LocalizationHelper.GetStringResource("SCOPE");
            this.PanelASA.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_55");
            this.PanelGOS.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_56");
            this.PanelTalk.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_123");
            this.PanelAlarms.GroupingText = LocalizationHelper.GetStringResource("ALARMS");
            this.PanelAgentStateAlarm.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_73");
            this.LabelStateName.Text = LocalizationHelper.GetStringResource("AGENT_STATE") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.CheckBoxStateThreshold.Text = LocalizationHelper.GetStringResource("STATE_THRESHOLD");
            this.LabelSeconds2.Text = LocalizationHelper.GetStringResource("SECONDS");
            this.PanelHGStateAlarm.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_74");
            this.LabelHGStateName.Text = LocalizationHelper.GetStringResource("QUEUE_STATE") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.CheckBoxHGStateThreshold.Text = LocalizationHelper.GetStringResource("STATE_THRESHOLD");
            this.LabelSeconds3.Text = LocalizationHelper.GetStringResource("SECONDS");

            this.LabelSeconds4.Text = LocalizationHelper.GetStringResource("SECONDS");
            this.LabelSeconds5.Text = LocalizationHelper.GetStringResource("SECONDS");
            
            this.LabelWarningASA.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_13");
            this.LabelWarningGOS.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_13");
            this.LabelWarningTalkTime.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_13");
            this.LabelWarningQueueStateAlarms.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_13");
            this.LabelWarningAgentStateAlarms.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_13");

            this.CompareValidatorTalkThresholds.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_61"); // "Please ensure that the maximum talk time threshold exceeds the minimum talk time threshold."); 
            this.CompareValidatorGOS.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_67"); // "Please ensure that the lost calls threshold is greater than the answered calls threshold."); 
            this.CompareValidatorASA.ErrorMessage = LocalizationHelper.GetStringResource("ERROR_MESSAGE_66"); // "Please ensure that the answered calls threshold is less than the lost calls threshold."); 

            // An empty header lets the summary show only the validator messages set above.
            Summary.HeaderText = string.Empty;
        }

        /// <summary>
        /// Populate the fields with data from the server
        /// </summary>
        private void PopulateConfiguration(bool scriptOnly)
        {
            // ListAllStatistics is called at most once per request per instance; later methods
            // reuse the cached collection.
            if (null == this.m_statistics)
            {
                this.m_statistics = WebController.ListAllStatistics(false, 0);
            }
            if (null != this.m_statistics)
            {
                StatLookup statistic = this.m_statistics.Find(this.m_statisticId);
                if (null != statistic)
                {
                    // retrieve the configured statistic parameter values
                    ViewSettings settings = WebController.GetSupervisorViewSettings(this.m_viewId);

                    if (false == scriptOnly)
                    {
                        // Saved scope values take precedence; the statistic's defaults apply only
                        // when no parameter has been stored for this view and component.
                        StatParameterCollection configParameters = WebController.GetStatisticParameters(this.m_viewId, this.m_viewComponent, this.m_statisticId);

                        // A statistic with no configurable feature returns early with Update
                        // disabled, leaving every panel at its markup default.
                        if ((false == statistic.HasScope) && (false == statistic.HasScopeOverflowed) && (false == statistic.HasASAThreshold) && (false == statistic.HasGOSThreshold) &&
                            (false == statistic.HasTalkThresholds) && (false == statistic.HasAlarms) && (false == statistic.HasStateAlarms))
                        {
                            // no configuration for this statistic, so advise user and disable update button
                            this.LabelFailure.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_11"); // "No configuration is available for this statistic."; 
                            ButtonConfigUpdate.Enabled = false;
                            return;
                        }

                        if (statistic.HasScope)
                        {
                            PanelScope.Visible = true;
                            StatParameter parameter = configParameters.Find(m_parameterNameScopeInternal);
                            if (null != parameter)
                            {
                                CheckBoxInternal.Checked = Boolean.Parse(parameter.ParameterValue);
                            }
                            else
                            {
                                CheckBoxInternal.Checked = statistic.ScopeDefaultInternal; // can be assume the passed statistic is valid
                            }
                            parameter = configParameters.Find(m_parameterNameScopeExternal);
                            if (null != parameter)
                            {
                                CheckBoxExternal.Checked = Boolean.Parse(parameter.ParameterValue);
                            }
                            else
                            {
                                CheckBoxExternal.Checked = statistic.ScopeDefaultExternal; // can be assume the passed statistic is valid
                            }
                        }

                        if (statistic.HasScopeOverflowed)
                        {
                            CheckBoxOverflowed.Visible = true;
                            StatParameter parameter = configParameters.Find(m_parameterNameScopeOverflowed);
                            if (null != parameter)
                            {
                                CheckBoxOverflowed.Checked = Boolean.Parse(parameter.ParameterValue);
                            }
                            else
                            {
                                CheckBoxOverflowed.Checked = statistic.ScopeDefaultOverflowed; // can be assume the passed statistic is valid
                            }
                        }

                        // ASA, GOS and talk thresholds belong to queue columns only; for other
                        // components their panels stay as the markup sets them.
                        if ((true == statistic.HasASAThreshold) && (this.m_viewComponent == ViewComponent.DPTHuntGroup))
                        {
                            PanelASA.Visible = true;
                            SliderASA.Text = settings.ASAThreshold.ToString();
                            CompareValidatorASA.Visible = true;

                            // when a shared variable is used - then the thresholds are not compared with other statistics
                            if (false == statistic.HasGOSThreshold)
                            {
                                // Clearing ControlToCompare makes the validator compare against
                                // the saved lost-call threshold instead of a GOS control that is
                                // not shown.
                                this.CompareValidatorASA.ControlToCompare = null;
                                this.CompareValidatorASA.ValueToCompare = settings.LostCallThreshold.ToString();
                            }
                        }
                        else
                        {
                            CompareValidatorASA.Visible = false;
                        }
                        if ((true == statistic.HasGOSThreshold) && (this.m_viewComponent == ViewComponent.DPTHuntGroup))
                        {
                            PanelGOS.Visible = true;
                            SliderGOS.Text = settings.LostCallThreshold.ToString();
                            // ASA values are filled here too, so the ASA fields hold current
                            // settings even when only the GOS panel is visible.
                            SliderASA.Text = settings.ASAThreshold.ToString();
                            TextBoxASA.Text = settings.ASAThreshold.ToString();
                            
                            // when a shared variable is used - then the thresholds are not compared with other statistics
                            if ((true == statistic.HasASAThreshold) && (this.m_viewComponent == ViewComponent.DPTHuntGroup))
                            {
                                CompareValidatorGOS.Visible = false;
                            }
                            else
                            {
                                CompareValidatorGOS.Visible = true;
                                // if not shared with answered calls configure the control to test against a fixed value
                                // not compared with another (configurable) control
                                this.CompareValidatorGOS.ControlToCompare = null;
                                // With no ASA panel, GOS is compared against the saved ASA
                                // threshold as a fixed value.
                                this.CompareValidatorGOS.ValueToCompare = settings.ASAThreshold.ToString();
                            }
                        }
                        else
                        {
                            CompareValidatorGOS.Visible = false;
                        }

                        if ((true == statistic.HasTalkThresholds) && (this.m_viewComponent == ViewComponent.DPTHuntGroup))
                        {
                            PanelTalk.Visible = true;
                            SliderMinTalk.Text = settings.MinTalkTime.ToString();
                            SliderMaxTalk.Text = settings.MaxTalkTime.ToString();
                        }

                        if (statistic.HasAlarms)
                        {
                            this.PopulateAlarms(statistic, scriptOnly);
                        }

                        if (statistic.HasStateAlarms)
                        {
                            this.PopulateStateAlarms(settings, scriptOnly);
                        }
                    }
                    else
                    {
                        // if true == scriptOnly
                        // just need to check whether the alarms and state alarms have been enabled and to execute the 
                        // scripts to re-initialise the sliders
                        if (statistic.HasAlarms)
                        {
                            this.PopulateAlarms(statistic, scriptOnly);
                        }

                        if (statistic.HasStateAlarms)
                        {
                            this.PopulateStateAlarms(settings, scriptOnly);
                        }
                    }
                }
                else
                {
                    this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_43"); // "The specified real-time statistic does not exist in the system."; 
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                        "StatisticConfiguration failed", "Reason", "Statistic Id is invalid");
                }
            }
            else
            {
                this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_43"); // "The specified real-time statistic does not exist in the system.";
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                            "StatisticConfiguration failed", "Reason", "Statistics are invalid");
            }
        }

        /// <summary>
        /// Hides the inputs that do not apply to the statistic's alarm type; when scriptOnly is
        /// false it also loads the saved alarm and slider limits. The slider checkbox scripts are
        /// always registered.
        /// </summary>
        private void PopulateAlarms(StatLookup statistic, bool scriptOnly)
        {
            AlarmBehaviour alarmBehaviour = (AlarmBehaviour)statistic.AlarmType;
            switch (alarmBehaviour)
            {
                case AlarmBehaviour.AlarmLevelIncrease:
                    SliderWarning.Visible = false;
                    CheckBoxWarning.Visible = false;
                    TextBoxWarning.Visible = false;
                    break;
                case AlarmBehaviour.AlarmLevelDecrease:
                    SliderWarning.Visible = false;
                    CheckBoxWarning.Visible = false;
                    TextBoxWarning.Visible = false;
                    break;
                case AlarmBehaviour.PercentageGreenIncrease:
                    // now there is no warning for percentage values
                    SliderWarning.Visible = false;
                    CheckBoxWarning.Visible = false;
                    TextBoxWarning.Visible = false;
                    // the HG Status is actually the reverse of this behaviour with no warning and using an available/(available + manned) calculation
                    // this item shoudld not be configurable - so there should be no alarm threshold page -  hide the page
                    SliderCritical.Visible = false;
                    TextBoxCritical.Visible = false;
                    // the alarm/warning values are incremented by 1 - and so we set to 1 because at least one agent is available
                    TextBoxCritical.Text = "1";
                    break;
                case AlarmBehaviour.Above:
                    break;
                case AlarmBehaviour.Below:
                    break;
                default:
                    // Unknown types are reported but still fall through to the setup below with
                    // all inputs visible.
                    WebController.ReportError("Unhandled alarm type in statistic configuration");
                    break;
            }
            
            // is only executed during setup of the control
            if (false == scriptOnly)
            {
                PanelAlarms.Visible = true;
                AlarmDefinitionCollection configAlarms = WebController.ListAllRealtimeNonStateAlarms();
                StatGroup alarmGroup = RealtimeViewComponent.ComponentToStatGroup(m_viewComponent);
                AddAlarmRequest alarm = configAlarms.Find(m_statisticId, alarmGroup, m_viewId);
                if (null != alarm)
                {
                    // A caution level equal to the critical level is how a disabled warning is
                    // stored (see UpdateConfiguration), so it is shown unchecked; -1 also means
                    // unset.
                    if ((m_invalidAlarmValue != alarm.cautionLevel) && (alarm.criticalLevel != alarm.cautionLevel))
                    {
                        CheckBoxWarning.Checked = true;
                        SliderWarning.Text = alarm.cautionLevel.ToString();
                    }
                    else
                    {
                        CheckBoxWarning.Checked = false;
                    }
                    if (m_invalidAlarmValue != alarm.criticalLevel)
                    {
                        CheckBoxCritical.Checked = true;
                        SliderCritical.Text = alarm.criticalLevel.ToString();
                    }
                    else
                    {
                        CheckBoxCritical.Checked = false;
                    }
                }
                else
                {
                    CheckBoxWarning.Checked = false;
                    CheckBoxCritical.Checked = false;
                }

                // setup sliders limits and percentage formatting
                if (statistic.IsPercentage)
                {
                    this.LabelUnitsWarning.Text = "%";
                    this.LabelUnitsCritical.Text = "%";
                }
                                
                // -1 means no limit configured; the slider keeps its markup range in that case.
                if (m_invalidAlarmValue != statistic.AlarmThresholdMaximum)
                {
                    this.SliderExtenderWarning.Maximum = statistic.AlarmThresholdMaximum;
                    this.SliderExtenderCritical.Maximum = statistic.AlarmThresholdMaximum;
                    
                    // only allow a minimum value if a maximum value has been specified 
                    // look at the statistics to see if there is a configured minimum alarm value -
                    // the default is -1, so if set it indicates a minimum value set e.g. 0
                    if (m_invalidAlarmValue != statistic.AlarmThresholdMinimum)
                    {                        
                        this.SliderExtenderWarning.Minimum = statistic.AlarmThresholdMinimum;
                        this.SliderExtenderCritical.Minimum = statistic.AlarmThresholdMinimum;
                    }
                }

            }
            // is also executed after statistic has been updated
            // managed by if(scriptOnly) within the Page_PreRender() function
                
            // need to register a checkbox change to occur when the slider is changed
            // as the slider can no longer change the checkbox value
            string checkBoxName = "warning" + m_columnIndex + "_" + (int)m_viewComponent;
            // Appends to the handler set in Page_Load, so the change flag is still raised before
            // the checkbox is ticked.
            string warningScript = this.SliderWarning.Attributes["onChange"];
            warningScript += "sliderChange_" + checkBoxName + "();";
            this.SliderWarning.Attributes["onChange"] = warningScript;

            // add a function to be excuted when the slider warning is changed to reflect this change in the check box value
            // if the slider has a non-zero value, the checkbox is selected - this behaviour is false originally - as the check box value did not change with the slider value
            // the only way to enable the alarm was by selecting to the checkbox
            warningScript = "function sliderChange_" + checkBoxName + "() \r\n" +
                                                   @"{
                                                        var warningCheckElt = $get('" + CheckBoxWarning.ClientID + @"');
                                                        if (null != warningCheckElt)
                                                        {
                                                            warningCheckElt.checked = true;
                                                            warningCheckElt = null;
                                                        }
                                                   }";

            // The function is registered under the same name as it is given, so repeat
            // registrations in one request are ignored.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "sliderChange_" + checkBoxName, warningScript, true);
                
            checkBoxName = "critical" + m_columnIndex + "_" + (int)m_viewComponent;
            string criticalScript = this.SliderCritical.Attributes["onChange"];
            criticalScript += "sliderChange_" + checkBoxName + "();";
            this.SliderCritical.Attributes["onChange"] = criticalScript;

            // add a function to be excuted when the slider critical value is changed to reflect this change in the check box value    
            // if the slider has a non-zero value, the checkbox is selected - this behaviour is false originally - as the check box value did not change with the slider value
            // the only way to enable the alarm was by selecting to the checkbox
            criticalScript = "function sliderChange_" + checkBoxName + "() \r\n" +
                                           @"{
                                                var criticalCheckElt = $get('" + CheckBoxCritical.ClientID + @"');
                                                if (null != criticalCheckElt)
                                                {
                                                    criticalCheckElt.checked = true;
                                                    criticalCheckElt = null;
                                                }
                                           }";

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "sliderChange_" + checkBoxName, criticalScript, true);
        }

        /// <summary>
        /// Fills the per-state threshold boxes for agent or queue columns and rebuilds the client
        /// scripts that link the drop-down, checkbox and slider to the hidden box of the selected
        /// state. Any other component is left untouched.
        /// </summary>
        private void PopulateStateAlarms(ViewSettings settings, bool scriptOnly)
        {
            if (ViewComponent.AgentState == m_viewComponent) // populate the agent details for the particular column (hunt group)
            {
                if (false == scriptOnly)
                {
                    this.PanelAgentStateAlarm.Visible = true;
                    if (null == this.m_agentActivities)
                    {
                        // Sorted ascending so the order matches the text boxes created in
                        // SetupStateAlarms; a different order would pair thresholds with the wrong
                        // activity.
                        this.m_agentActivities = WebController.ListAllCSRActivities(true).GetSorted(SortDirection.Ascending);
                    }

                    StateThresholdsCollection stateAlarms = null;
                    if (null != settings.AgentStateThresholds)
                    {
                        stateAlarms = new StateThresholdsCollection(settings.AgentStateThresholds);
                    }

                    // The list is rebuilt each time, so item index i always corresponds to text
                    // box LabelStateThresholdValues{i}.
                    this.DropDownListStateNames.Items.Clear();

                    int currentActivity = 0;
                    foreach(Activity activity in this.m_agentActivities)
                    {
                        ListItem item = new ListItem(activity.ActivityName, activity.ActivityId.ToString());
                        DropDownListStateNames.Items.Add(item);

                        TextBox values = this.PanelAgentStateAlarm.FindControl(m_labelThresholdValuesPrefix + currentActivity.ToString()) as TextBox;
                        if (null != values)
                        {
                            if (null != stateAlarms)
                            {
                                ViewSettingsStateThreshold settingStateAlarm = stateAlarms.Find(activity.ActivityId);
                                if (null != settingStateAlarm)
                                {
                                    values.Text = settingStateAlarm.StateThreshold.ToString();

                                    // Only positive thresholds register a live alarm; the same
                                    // value is passed as both levels, so state alarms have no
                                    // separate warning stage.
                                    if (settingStateAlarm.StateThreshold > 0)
                                    {
                                        WebController.AddRealtimeAgentStateAlarm(m_statisticId, m_viewId, settingStateAlarm.StateThreshold, settingStateAlarm.StateThreshold, RealtimeViewHuntGroupAgent.MapAgentState(activity.ActivityId));
                                    }
                                }
                                else
                                {
                                    values.Text = "0";
                                }

                                // Only the first state is loaded into the visible slider and
                                // checkbox; the others are swapped in on the client when the
                                // drop-down changes.
                                if (0 == currentActivity) // default state
                                {
                                    this.SliderStateThreshold.Text = values.Text;
                                    // Compared as text, so only an exact "0" counts as disabled.
                                    if (values.Text.Equals("0"))
                                    {
                                        CheckBoxStateThreshold.Checked = false;
                                    }
                                    else
                                    {
                                        CheckBoxStateThreshold.Checked = true;
                                    }
                                }
                            }
                            else
                            {
                                values.Text = "0";
                            }
                        }
                        else
                        {
                            // A missing box means the activity list differs in length from the one
                            // used in Init, and the index mapping would no longer hold.
                            throw new ApplicationException("Unable to find agent state alarm threshold control - 1");
                        }
                        ++currentActivity;
                    }
                }
                else
                {
                    StateThresholdsCollection stateAlarms = null;
                    if (null != settings.AgentStateThresholds)
                    {
                        stateAlarms = new StateThresholdsCollection(settings.AgentStateThresholds);
                    }

                    int currentActivity = 0;
                    // Relies on m_agentActivities from Init; nothing is fetched here, so it must
                    // be set for this path.
                    foreach (Activity activity in this.m_agentActivities)
                    {
                        TextBox values = this.PanelAgentStateAlarm.FindControl(m_labelThresholdValuesPrefix + currentActivity.ToString()) as TextBox;
                        if (null != values)
                        {
                            if (null != stateAlarms)
                            {
                                ViewSettingsStateThreshold settingStateAlarm = stateAlarms.Find(activity.ActivityId);
                                if (null != settingStateAlarm)
                                {
                                    // check if there is an alarm to be configured - if the settings alarm requests higher than 0
                                    // update the real-time stats configuration
                                    if (settingStateAlarm.StateThreshold > 0)
                                    {
                                        WebController.AddRealtimeAgentStateAlarm(m_statisticId, m_viewId, settingStateAlarm.StateThreshold, settingStateAlarm.StateThreshold, RealtimeViewHuntGroupAgent.MapAgentState(activity.ActivityId));
                                    }
                                }
                            }
                        }

                        ++currentActivity;
                    }
                }

                // need to configure the dynamic slider behaviour
                // set a unique id for the current slider group
                TextBox defaultAlarmThreshold = this.PanelAgentStateAlarm.FindControl("LabelStateThresholdValues0") as TextBox;
                if (null != defaultAlarmThreshold)
                {
                    // e.g. column 2 gives "state2_" followed by the component's numeric value;
                    // shared by the behaviour id and every script name below.
                    string tmpColumnIndex = "state" + m_columnIndex + "_" + (int)m_viewComponent;
                    
                    // need to use the ExtenderControlBase behaviour id for the slider extender to allow the function to be accessed
                    // there is no ID property for the AJAX Slide Extender
                    this.SliderExtenderStateThreshold.BehaviorID = this.SliderExtenderStateThreshold.ID + tmpColumnIndex;

                    // set the function to be executed when the state name is changed
                    // this will change the values to be displayed based on the selected state name
                    // note that the index of the state name combo matches the index of the control that
                    // holds the threshold value (this requires the setup of threshold controls to follow the progression of state names)
                    string functionScript = "function stateChange_" + tmpColumnIndex + "(stateNamesElt) \r\n" +
@"
                                                          {
                                                            var stateValuesEltName = '" + defaultAlarmThreshold.ClientID + @"';
                                                            stateValuesEltName = stateValuesEltName.replace('LabelStateThresholdValues0','LabelStateThresholdValues' + stateNamesElt.selectedIndex.toString());
                                                            var stateValuesElt = $get(stateValuesEltName);
                                                            if (null != stateValuesElt)
                                                            {
                                                                var sliderBeh = $find('" + this.SliderExtenderStateThreshold.BehaviorID + @"'); 
                                                                if (null != sliderBeh)
                                                                {
                                                                    sliderBeh.set_Value(stateValuesElt.value);
                                                                    sliderBeh = null;

                                                                    var stateCheckElt = $get('" + CheckBoxStateThreshold.ClientID + @"');
                                                                    if (null != stateCheckElt)
                                                                    {
                                                                        if (0 != stateValuesElt.value)        
                                                                            stateCheckElt.checked = true;
                                                                        else
                                                                            stateCheckElt.checked = false;
                                                                        stateCheckElt = null;
                                                                    }
                                                                }
                                                                stateValuesElt = null;
                                                            }
                                                          }";

                    // function is used to setup the alarm threshold working values
                    // based on whether the alarm state threshold is selected
                    functionScript += "\r\n                                                          function checkClick_" + tmpColumnIndex + "(stateCheckElt) \r\n" +
@"
                                                          {
                                                            var stateNamesElt = $get('" + DropDownListStateNames.ClientID + @"')
                                                            if (null != stateNamesElt)
                                                            {
                                                                var stateValuesEltName = '" + defaultAlarmThreshold.ClientID + @"';
                                                                stateValuesEltName = stateValuesEltName.replace('LabelStateThresholdValues0','LabelStateThresholdValues' + stateNamesElt.selectedIndex.toString());
                                                                var stateValuesElt = $get(stateValuesEltName);
                                                                if (null != stateValuesElt)
                                                                {
                                                                    if (false == stateCheckElt.checked)
                                                                    {
                                                                        stateValuesElt.value = 0;      
                                                                    }
                                                                    else
                                                                    {
                                                                        var sliderValue = $get('" + this.TextBoxStateThreshold.ClientID + @"'); 
                                                                        if (null != sliderValue)
                                                                        {
                                                                            stateValuesElt.value = sliderValue.value; 
                                                                            sliderValue = null;
                                                                        }
                                                                    }
                                                                    stateValuesElt = null;
                                                                }
                                                                stateNamesElt = null;
                                                            }
                                                          }";

                    // The scripts derive each state's box from the client id of box 0 by replacing
                    // its suffix with the selected index, so the control IDs must keep the
                    // LabelStateThresholdValues{n} pattern. A client script block is used because
                    // the drop-down and checkbox call these functions from inline handlers.
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "stateChange_"+tmpColumnIndex, functionScript, true);

                    // to update the slider and the check box when the drop down is changed
                    string stateChangeScript = "stateChange_" + tmpColumnIndex + "(this);";
                    // Attributes.Add replaces any earlier onChange, so this handler must be set
                    // after nothing else needs the drop-down's change event.
                    this.DropDownListStateNames.Attributes.Add("onChange", stateChangeScript);

                    // This replaces the change-flag handler added in Page_Load for this checkbox.
                    this.CheckBoxStateThreshold.Attributes.Add("onClick", "checkClick_" + tmpColumnIndex + "(this);");

                    // need to register a checkbox change to occur when the slider is changed
                    // as the slider can no longer change the checkbox value
                    string sliderChangeScript = this.SliderStateThreshold.Attributes["onChange"];
                    // Appended rather than replaced, so the change flag from Page_Load still
                    // fires.
                    sliderChangeScript += "sliderChange_" + tmpColumnIndex + "();";
                    this.SliderStateThreshold.Attributes["onChange"] = sliderChangeScript;

                    // add a function to be excuted when the slider warning is changed to reflect this change in the check box value
                    // if the slider has a non-zero value, the checkbox is selected - this behaviour is false originally - as the check box value did not change with the slider value
                    // the only way to enable the alarm was by selecting to the checkbox
                    sliderChangeScript = "function sliderChange_" + tmpColumnIndex + "() \r\n" +
                                                           @"{
                                                            var stateNamesElt = $get('" + DropDownListStateNames.ClientID + @"')
                                                            if (null != stateNamesElt)
                                                            {
                                                                var stateValuesEltName = '" + defaultAlarmThreshold.ClientID + @"';
                                                                stateValuesEltName = stateValuesEltName.replace('LabelStateThresholdValues0','LabelStateThresholdValues' + stateNamesElt.selectedIndex.toString());
                                                                var stateValuesElt = $get(stateValuesEltName);
                                                                if (null != stateValuesElt)
                                                                {
                                                                    var sliderValue = $get('" + this.TextBoxStateThreshold.ClientID + @"'); 
                                                                    if (null != sliderValue)
                                                                    {
                                                                        stateValuesElt.value = sliderValue.value; 
                                                                        sliderValue = null;

                                                                        var stateCheckElt = $get('" + CheckBoxStateThreshold.ClientID + @"');
                                                                        if (null != stateCheckElt)
                                                                        {
                                                                            if (0 != stateValuesElt.value)
                                                                                stateCheckElt.checked = true;
                                                                            else
                                                                                stateCheckElt.checked = false;
                                                                            stateCheckElt = null;
                                                                        }
                                                                    }
                                                                    stateValuesElt = null;
                                                                }
                                                                stateNamesElt = null;
                                                            }
                                                       }";

                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "sliderChange_" + tmpColumnIndex, sliderChangeScript, true);
                }
                else
                {
                    throw new ApplicationException("Unable to find agent state alarm threshold control - 2");
                }
            }
            else
            if (ViewComponent.DPTHuntGroup == m_viewComponent) // configuration the hunt group state alarm per column
            {
                if (false == scriptOnly)
                {
                    this.PanelHGStateAlarm.Visible = true;
                    if (null == this.m_queueStates)
                    {
                        this.m_queueStates = WebController.ListAllHuntGroupStates(true).GetSorted(SortDirection.Ascending);
                    }

                    StateThresholdsCollection stateAlarms = null;
                    if(null != settings.QueueStateThresholds)
                    {
                        stateAlarms = new StateThresholdsCollection(settings.QueueStateThresholds);
                    }

                    this.DropDownListHGStateNames.Items.Clear();

                    int currentQueueState = 0; 
                    foreach(HuntGroupState queueState in this.m_queueStates)
                    {
                        ListItem item = new ListItem(queueState.StateName, queueState.StateId.ToString());
                        DropDownListHGStateNames.Items.Add(item);

                        TextBox values = this.PanelHGStateAlarm.FindControl(m_labelThresholdValuesPrefix + currentQueueState.ToString()) as TextBox;
                        if(null != values)
                        {
                            if(null != stateAlarms)
                            {
                                ViewSettingsStateThreshold settingStateAlarm = stateAlarms.Find(queueState.StateId);
                                if (null != settingStateAlarm)
                                {
                                    values.Text = settingStateAlarm.StateThreshold.ToString();

                                    if (settingStateAlarm.StateThreshold > 0)
                                    {
                                        WebController.AddRealtimeHuntGroupStateAlarm(m_statisticId, m_viewId, settingStateAlarm.StateThreshold, settingStateAlarm.StateThreshold, RealtimeViewHuntGroupAgent.MapHuntGroupState(queueState.StateId));
                                    }
                                }
                                else
                                {
                                    values.Text = "0";
                                }

                                // The first queue state fills the visible controls; the rest stay
                                // in hidden boxes until selected.
                                if (0 == currentQueueState) // the first activity is displayed in the editable controls
                                    // all other states are hidden, so we need to set values that they are initialised to show
                                    // signficant/required change values from unset as much as possible
                                {
                                    this.SliderHGStateThreshold.Text = values.Text;
                                    if (values.Text.Equals("0"))
                                    {
                                        CheckBoxHGStateThreshold.Checked = false;
                                    }
                                    else
                                    {
                                        CheckBoxHGStateThreshold.Checked = true;
                                    }
                                }
                            }
                            else
                            {
                                values.Text = "0";
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Unable to find queue state alarm threshold control - 1");
                        }
                        ++currentQueueState;
                    } 
                }
                else
                {
                    StateThresholdsCollection stateAlarms = null;
                    if (null != settings.QueueStateThresholds)
                    {
                        stateAlarms = new StateThresholdsCollection(settings.QueueStateThresholds);
                    }

                    int currentQueueState = 0;
                    // Relies on m_queueStates from Init, with the same ordering requirement as the
                    // agent path.
                    foreach (HuntGroupState queueState in this.m_queueStates)
                    {
                        TextBox values = this.PanelHGStateAlarm.FindControl(m_labelThresholdValuesPrefix + currentQueueState.ToString()) as TextBox;
                        if (null != values)
                        {
                            if (null != stateAlarms)
                            {
                                ViewSettingsStateThreshold settingStateAlarm = stateAlarms.Find(queueState.StateId);
                                if (null != settingStateAlarm)
                                {
                                    // check if there is an alarm to be configured - if the settings alarm requests higher than 0
                                    // update the real-time stats configuration
                                    if (settingStateAlarm.StateThreshold > 0)
                                    {
                                        WebController.AddRealtimeHuntGroupStateAlarm(m_statisticId, m_viewId, settingStateAlarm.StateThreshold, settingStateAlarm.StateThreshold, RealtimeViewHuntGroupAgent.MapHuntGroupState(queueState.StateId));
                                    }
                                }
                            }
                        }
                        ++currentQueueState;
                    }
                }

                // need to configure the dynamic slider behaviour
                // set a unique id for the current slider group
                TextBox defaultAlarmThreshold = this.PanelHGStateAlarm.FindControl("LabelStateThresholdValues0") as TextBox;
                if (null != defaultAlarmThreshold)
                {
                    string tmpColumnIndex = "state" + m_columnIndex + "_" + (int)m_viewComponent;

                    // need to use the ExtenderControlBase behaviour id for the slider extender to allow the function to be accessed
                    // there is no ID property for the AJAX Slide Extender
                    this.SliderExtenderHGStateThreshold.BehaviorID = this.SliderExtenderHGStateThreshold.ID + tmpColumnIndex;

                    // set the function to be executed when the state name is changed
                    // this will change the values to be displayed based on the selected state name
                    // note that the index of the state name combo matches the index of the control that
                    // holds the threshold value (this requires the setup of threshold controls to follow the progression of state names)
                    string functionScript = "function stateChange_" + tmpColumnIndex + "(stateNamesElt) \r\n" +
@"
                                                          {
                                                            var stateValuesEltName = '" + defaultAlarmThreshold.ClientID + @"';
                                                            stateValuesEltName = stateValuesEltName.replace('LabelStateThresholdValues0','LabelStateThresholdValues' + stateNamesElt.selectedIndex.toString());
                                                            var stateValuesElt = $get(stateValuesEltName);
                                                            if (null != stateValuesElt)
                                                            {
                                                                var sliderBeh = $find('" + this.SliderExtenderHGStateThreshold.BehaviorID + @"'); 
                                                                if (null != sliderBeh)
                                                                {
                                                                    sliderBeh.set_Value(stateValuesElt.value);
                                                                    sliderBeh = null;

                                                                    var stateCheckElt = $get('" + CheckBoxHGStateThreshold.ClientID + @"');
                                                                    if (null != stateCheckElt)
                                                                    {
                                                                        if (0 != stateValuesElt.value)          
                                                                            stateCheckElt.checked = true;
                                                                        else
                                                                            stateCheckElt.checked = false;
                                                                        stateCheckElt = null;
                                                                    }
                                                                }
                                                                stateValuesElt = null;
                                                            }
                                                          }";

                    // function is used to setup the alarm threshold working values
                    // based on whether the alarm state threshold is selected
                    functionScript += "\r\n                                                          function checkClick_" + tmpColumnIndex + "(stateCheckElt) \r\n" +
@"
                                                          {
                                                            var stateNamesElt = $get('" + DropDownListHGStateNames.ClientID + @"')
                                                            if (null != stateNamesElt)
                                                            {
                                                                var stateValuesEltName = '" + defaultAlarmThreshold.ClientID + @"';
                                                                stateValuesEltName = stateValuesEltName.replace('LabelStateThresholdValues0','LabelStateThresholdValues' + stateNamesElt.selectedIndex.toString());
                                                                var stateValuesElt = $get(stateValuesEltName);
                                                                if (null != stateValuesElt)
                                                                {
                                                                    if (false == stateCheckElt.checked)
                                                                    {
                                                                        stateValuesElt.value = 0;           
                                                                    }
                                                                    else
                                                                    {
                                                                        var sliderValue = $get('" + this.TextBoxHGStateThreshold.ClientID + @"'); 
                                                                        if (null != sliderValue)
                                                                        {
                                                                            stateValuesElt.value = sliderValue.value; 
                                                                            sliderValue = null;
                                                                        }
                                                                    }
                                                                    stateValuesElt = null;
                                                                }
                                                                stateNamesElt = null;
                                                            }
                                                          }";

                    // Same index-to-ID rule as the agent scripts; both branches build "state…"
                    // names, but only one branch runs for a given component.
                    ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), "stateChange_" + tmpColumnIndex, functionScript, true);

                    // to update the slider and the check box when the drop down is changed
                    string stateChangeScript = "stateChange_" + tmpColumnIndex + "(this);";
                    this.DropDownListHGStateNames.Attributes.Add("onChange", stateChangeScript);

                    this.CheckBoxHGStateThreshold.Attributes.Add("onClick", "checkClick_" + tmpColumnIndex + "(this);");

                    // need to register a checkbox change to occur when the slider is changed
                    // as the slider can no longer change the checkbox value
                    string sliderChangeScript = this.SliderHGStateThreshold.Attributes["onChange"];
                    sliderChangeScript += "sliderChange_" + tmpColumnIndex + "();";
                    this.SliderHGStateThreshold.Attributes["onChange"] = sliderChangeScript;

                    // add a function to be excuted when the slider warning is changed to reflect this change in the check box value
                    // if the slider has a non-zero value, the checkbox is selected - this behaviour is false originally - as the check box value did not change with the slider value
                    // the only way to enable the alarm was by selecting to the checkbox
                    sliderChangeScript = "function sliderChange_" + tmpColumnIndex + "() \r\n" +
                                                           @"{
                                                            var stateNamesElt = $get('" + DropDownListHGStateNames.ClientID + @"')
                                                            if (null != stateNamesElt)
                                                            {
                                                                var stateValuesEltName = '" + defaultAlarmThreshold.ClientID + @"';
                                                                stateValuesEltName = stateValuesEltName.replace('LabelStateThresholdValues0','LabelStateThresholdValues' + stateNamesElt.selectedIndex.toString());
                                                                var stateValuesElt = $get(stateValuesEltName);
                                                                if (null != stateValuesElt)
                                                                {
                                                                    var sliderValue = $get('" + this.TextBoxHGStateThreshold.ClientID + @"'); 
                                                                    if (null != sliderValue)
                                                                    {
                                                                        stateValuesElt.value = sliderValue.value; 
                                                                        sliderValue = null;

                                                                        var stateCheckElt = $get('" + CheckBoxHGStateThreshold.ClientID + @"');
                                                                        if (null != stateCheckElt)
                                                                        {
                                                                            if (0 != stateValuesElt.value)     
                                                                                stateCheckElt.checked = true;
                                                                            else
                                                                                stateCheckElt.checked = false;
                                                                            stateCheckElt = null;
                                                                        }
                                                                    }
                                                                    stateValuesElt = null;
                                                                }
                                                                stateNamesElt = null;
                                                            }
                                                       }";

                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "sliderChange_" + tmpColumnIndex, sliderChangeScript, true);
                }
                else
                {
                    throw new ApplicationException("Unable to find queue state alarm threshold control - 2");
                }
            }
        }

        /// <summary>
        /// Update the server with values from the form fields
        /// </summary>
        private void UpdateConfiguration()
        {
            if (null == this.m_statistics)
            {
                this.m_statistics = WebController.ListAllStatistics(false, 0);
            }
            if (null != this.m_statistics)
            {
                StatLookup statistic = this.m_statistics.Find(this.m_statisticId);
                if (null != statistic)
                {
                    // retrieve the configured statistic parameter values
                    ViewSettings settings = WebController.GetSupervisorViewSettings(this.m_viewId);
                    // The view settings are written back once at the end, and only if a section
                    // changed them.
                    bool settingsUpdated = false;
                    
                    // Panel visibility is restored from view state and was set by
                    // PopulateConfiguration, so only sections the user could see are saved.
                    if (PanelASA.Visible) // the threshold controls are hidden, so only update if necessary
                    {
                        // An empty or non-numeric value throws here before anything is saved for
                        // this section.
                        int iTextBoxASA = Int32.Parse(this.TextBoxASA.Text);
                        // Out-of-range values are ignored without an error and the stored
                        // threshold stays as it was. Range is 0 to 600 seconds.
                        if ((iTextBoxASA >= 0) && (iTextBoxASA <= 600)) // only update if the value is in range
                        {
                            settings.ASAThreshold = iTextBoxASA;
                            settingsUpdated = true;
                            if ((true == m_viewConfig.SharedQueueASAGOSThreshold) && (this.m_viewComponent == ViewComponent.DPTHuntGroup))
                            {
                                this.m_sharedConfigUpdated = true;
                            }
                        }
                    }
                    if (PanelGOS.Visible) // the threshold controls are hidden, so only update if necessary
                    {
                        int iTextBoxGOS = Int32.Parse(this.TextBoxGOS.Text);
                        if ((iTextBoxGOS >= 0) && (iTextBoxGOS <= 600)) // only update if the value is in range
                        {
                            settings.LostCallThreshold = iTextBoxGOS;
                            settingsUpdated = true;
                            if ((true == m_viewConfig.SharedQueueASAGOSThreshold) && (this.m_viewComponent == ViewComponent.DPTHuntGroup))
                            {
                                this.m_sharedConfigUpdated = true;
                            }
                        }
                    }

                    if (PanelTalk.Visible) // the threshold controls are hidden, so only update if necessary
                    {
                        int iTextBoxMinTalk = Int32.Parse(this.TextBoxMinTalk.Text);
                        int iTextBoxMaxTalk = Int32.Parse(this.TextBoxMaxTalk.Text);
                        // Both talk values must be in range, min 0 to 600 and max 0 to 3600, or
                        // neither is saved.
                        if ((iTextBoxMinTalk >= 0) && (iTextBoxMinTalk <= 600) && // only update if the values are in range
                            (iTextBoxMaxTalk >= 0) && (iTextBoxMaxTalk <= 3600)) // only update if the value is in range
                        {
                            settings.MinTalkTime = iTextBoxMinTalk;
                            settings.MaxTalkTime = iTextBoxMaxTalk;
                            settingsUpdated = true;
                            if ((true == m_viewConfig.SharedQueueTalkThresholds) && (this.m_viewComponent == ViewComponent.DPTHuntGroup))
                            {
                                this.m_sharedConfigUpdated = true;
                            }
                        }
                    }

                    if (PanelScope.Visible) // the checkboxes are hidden, so only update if necessary
                    {
                        // Scope is stored as "True"/"False", which GetScope and
                        // PopulateConfiguration read back with Boolean.Parse.
                        WebController.UpdateStatisticParameter(this.ViewID, this.StatisticID, this.ViewComponent,
                        m_parameterNameScopeInternal, CheckBoxInternal.Checked.ToString());

                        WebController.UpdateStatisticParameter(this.ViewID, this.StatisticID, this.ViewComponent,
                        m_parameterNameScopeExternal, CheckBoxExternal.Checked.ToString());
                    }

                    if (CheckBoxOverflowed.Visible) // hidden
                    {
                        WebController.UpdateStatisticParameter(this.ViewID, this.StatisticID, this.ViewComponent,
                        m_parameterNameScopeOverflowed, CheckBoxOverflowed.Checked.ToString());
                    }

                    // alarms are only updated when the alarm panel is shown
                    if (PanelAlarms.Visible)
                    {
                        bool criticalChecked = CheckBoxCritical.Checked;
                        bool warningChecked = CheckBoxWarning.Checked;

                        // warning and critcal values are only stored server side if they have been set
                        // this is done to leave the alarm system logic to manage when an alarm is raised - there are different behaviours
                        // for 'below' and 'above' configurations.

                        AlarmDefinitionCollection configAlarms = WebController.ListAllRealtimeNonStateAlarms();
                        StatGroup alarmGroup = RealtimeViewComponent.ComponentToStatGroup(m_viewComponent);
                        AddAlarmRequest alarm = configAlarms.Find(m_statisticId, alarmGroup, m_viewId);
                        if (null != alarm)
                        {
                            // The existing alarm is always deleted first, so leaving the alarm
                            // unchecked removes it.
                            WebController.DeleteRealtimeAlarm(m_statisticId, alarmGroup, m_viewId); // clear any existing alarms
                        }
                        if (criticalChecked) // otherwise just delete the alarm instance
                        {
                            float TextBoxCriticalVal = float.Parse(this.TextBoxCritical.Text);

                            float TextBoxWarningVal;

                            if (warningChecked)
                            {
                                TextBoxWarningVal = float.Parse(this.TextBoxWarning.Text);
                            }
                            else
                            {
                                // Warning equal to critical is how "no warning" is stored;
                                // PopulateAlarms reads this equality as an unchecked warning.
                                TextBoxWarningVal = TextBoxCriticalVal; // set it to the same as the critical value (same effect as disabled)
                            }

                            // Both values must be between 0 and 10000; otherwise the old alarm
                            // stays deleted and nothing replaces it.
                            if ((TextBoxWarningVal >= 0)
                                && (TextBoxCriticalVal >= 0)
                                && (TextBoxWarningVal <= 10000)
                                && (TextBoxCriticalVal <= 10000)) // only update if the value is in range
                            {
                                // we have confirmed that each text box has a valid value
                                // so update the alarm - irrespective of whether the other controls have been configured

                                WebController.AddRealtimeAlarm(m_statisticId, alarmGroup, m_viewId, TextBoxWarningVal, TextBoxCriticalVal, statistic.AlarmType);
                            }
                        }
                    }

                    if ((PanelAgentStateAlarm.Visible) || (PanelHGStateAlarm.Visible))
                    {
                        // The whole threshold set is rewritten from the hidden boxes, not only the
                        // state shown in the drop-down.
                        this.UpdateStateAlarms(settings);
                        settingsUpdated = true;
                        // Shared means the host must refresh other columns of the same kind as
                        // well as this one.
                        if (((ViewComponent.DPTHuntGroup == m_viewComponent) && (true == m_viewConfig.SharedQueueStateAlarms)) || // if this is a queue configuration change and the configuraiton is shared across Queue columns
                            ((ViewComponent.AgentState == m_viewComponent) && (true == m_viewConfig.SharedAgentStateAlarms))) // if this is an agent configuration change and the configuration is shared across Agent state columns
                        {
                            this.m_sharedConfigUpdated = true;
                        }
                    }

                    if (settingsUpdated)
                    {
                        WebController.UpdateSupervisorViewSettings(settings);
                    }
                }
                else
                {
                    this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_43"); // "The specified real-time statistic does not exist in the system."; 
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                        "StatisticConfiguration failed", "Reason", "Statistic Id is invalid");
                }
            }
            else
            {
                this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_43");
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                            "StatisticConfiguration failed", "Reason", "Statistics are invalid");
            }
        }

        /// <summary>
        /// Deletes all live state alarms for this statistic and view, then rebuilds the threshold
        /// array in the view settings from the hidden boxes. PopulateStateAlarms re-adds the live
        /// alarms on the next render.
        /// </summary>
        private void UpdateStateAlarms(ViewSettings settings)
        {
            if (ViewComponent.AgentState == m_viewComponent) // populate the agent details for the particular column (hunt group)
            {
                if (null == this.m_agentActivities)
                {
                    this.m_agentActivities = WebController.ListAllCSRActivities(true).GetSorted(SortDirection.Ascending);
                }

                // remove the current state alarm configuration - so that deleted changes are also properly captured
                WebController.DeleteRealtimeStateAlarm(m_statisticId, StatGroup.AgentState, m_viewId);

                // A new array replaces the saved one, so states no longer listed are dropped.
                settings.AgentStateThresholds = new ViewSettingsStateThreshold[this.m_agentActivities.Count];

                int currentActivity = 0;
                foreach (Activity activity in this.m_agentActivities)
                {
                    settings.AgentStateThresholds[currentActivity] = new ViewSettingsStateThreshold();
                    settings.AgentStateThresholds[currentActivity].StateId = activity.ActivityId;

                    TextBox values = this.PanelAgentStateAlarm.FindControl(m_labelThresholdValuesPrefix + currentActivity.ToString()) as TextBox;
                    if (null != values)
                    {
                        int value = Int32.Parse(values.Text);
                        // Values outside 0 to 10000 leave the new entry at 0, which disables that
                        // state.
                        if ((value >= 0) && (value <= 10000)) // only update if the value is in range
                        {
                            settings.AgentStateThresholds[currentActivity].StateThreshold = value;
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Unable to find agent state alarm threshold control - 3");
                    }
                    ++currentActivity;
                }
            }
            else // populate the huntgroup details 
            if (ViewComponent.DPTHuntGroup == m_viewComponent)
            {
                if (null == this.m_queueStates)
                {
                    this.m_queueStates = WebController.ListAllHuntGroupStates(true).GetSorted(SortDirection.Ascending);
                }

                // remove the current state alarm configuration - so that deleted changes are also properly captured
                WebController.DeleteRealtimeStateAlarm(m_statisticId, StatGroup.HuntGroupStatus, m_viewId);

                settings.QueueStateThresholds = new ViewSettingsStateThreshold[this.m_queueStates.Count];

                int currentQueueState = 0;
                foreach (HuntGroupState queueState in this.m_queueStates)
                {
                    settings.QueueStateThresholds[currentQueueState] = new ViewSettingsStateThreshold();
                    settings.QueueStateThresholds[currentQueueState].StateId = queueState.StateId;

                    TextBox values = this.PanelHGStateAlarm.FindControl(m_labelThresholdValuesPrefix + currentQueueState.ToString()) as TextBox;
                    if (null != values)
                    {
                        int value = Int32.Parse(values.Text);
                        if ((value >= 0) && (value <= 10000)) // only update if the value is in range
                        {
                            settings.QueueStateThresholds[currentQueueState].StateThreshold = value;
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Unable to find queue state alarm threshold control - 3");
                    }
                    ++currentQueueState;
                }
            }
        }

        /// <summary>
        /// create the state alarm controls that specify an active slide extender
        /// in order that the GUI perform successfully server side code needs to initially create all controls
        /// used in the configuration (even hidden controls until the initialising state is known).
        /// 
        /// These controls will be overwritten with the real source and the defined size.
        /// The state within the Page_PreRender() function.
        /// </summary>
        private void SetupStateAlarms()
        {
            if (null == this.m_statistics)
            {
                this.m_statistics = WebController.ListAllStatistics(false, 0);
            }
            if (null != this.m_statistics)
            {
                StatLookup statistic = this.m_statistics.Find(this.m_statisticId);
                if (null != statistic)
                {
                    if (statistic.HasStateAlarms)
                    {
                        if (ViewComponent.AgentState == m_viewComponent) // populate the agent details for the particular column (hunt group)
                        {
                            if (null == this.m_agentActivities)
                            {
                                this.m_agentActivities = WebController.ListAllCSRActivities(true).GetSorted(SortDirection.Ascending);
                            }

                            TextBox[] agentStateAlarmsEditThresholds = new TextBox[this.m_agentActivities.Count];

                            for (int currentActivity = 0; currentActivity < this.m_agentActivities.Count; ++currentActivity)
                            {
                                agentStateAlarmsEditThresholds[currentActivity] = new TextBox();
                                // The "hidden" CSS class keeps these boxes out of view; they only
                                // hold per-state values for the client scripts and the postback.
                                agentStateAlarmsEditThresholds[currentActivity].CssClass = "hidden";
                                // IDs are LabelStateThresholdValues0, 1, … in sorted list order.
                                // FindControl and the client scripts rely on this name and order.
                                agentStateAlarmsEditThresholds[currentActivity].ID = m_labelThresholdValuesPrefix + currentActivity.ToString();

                                this.PanelAgentStateAlarm.Controls.Add(agentStateAlarmsEditThresholds[currentActivity]);
                            }
                        }
                        else // populate the huntgroup details 
                            if (ViewComponent.DPTHuntGroup == m_viewComponent)
                            {
                                if (null == this.m_queueStates)
                                {
                                    this.m_queueStates = WebController.ListAllHuntGroupStates(true).GetSorted(SortDirection.Ascending);
                                }

                                TextBox[] queueStateAlarmsEditThresholds = new TextBox[this.m_queueStates.Count];

                                for (int currentQueueState = 0; currentQueueState < this.m_queueStates.Count; ++currentQueueState)
                                {
                                    queueStateAlarmsEditThresholds[currentQueueState] = new TextBox();
                                    queueStateAlarmsEditThresholds[currentQueueState].CssClass = "hidden";
                                    queueStateAlarmsEditThresholds[currentQueueState].ID = m_labelThresholdValuesPrefix + currentQueueState.ToString();

                                    this.PanelHGStateAlarm.Controls.Add(queueStateAlarmsEditThresholds[currentQueueState]);
                                }
                            }
                    }
                }
                else
                {
                    this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_43"); // "The specified real-time statistic does not exist in the system."; 
                    LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                            "StatisticConfiguration failed", "Reason", "Statistic Id is invalid");
                }
            }
            else
            {
                this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_43"); // "The specified real-time statistic does not exist in the system.";
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, 
                            "StatisticConfiguration failed", "Reason", "Statistics are invalid");
            }
        }

        /// <summary>
        /// when any updates are made sets up a local variable to detect that a change has been made
        /// so that when the page is closed (or selections to other functions are made), the config button
        /// is enabled so that it is again possible to make config changes
        /// </summary>
        private void SetupUpdatedNotification()
        {
            // One flag per control instance, named by the control ID, so cancel logic on several
            // dashlets stays independent.
            string detectChange = "var m_updated" + this.ID + "=false;";
            ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), this.ID + "detectChange", detectChange, true);

            CheckBoxInternal.Attributes.Add("onClick", "m_updated" + this.ID + "=true;");
            CheckBoxExternal.Attributes.Add("onClick", "m_updated" + this.ID + "=true;");
            CheckBoxOverflowed.Attributes.Add("onClick", "m_updated" + this.ID + "=true;");
            
            // Attributes.Add sets these handlers; PopulateAlarms and PopulateStateAlarms later
            // append to the slider handlers, and the state scripts replace the checkbox handlers.
            SliderASA.Attributes.Add("onChange", "m_updated" + this.ID + "=true;");
            SliderGOS.Attributes.Add("onChange", "m_updated" + this.ID + "=true;");

            SliderMinTalk.Attributes.Add("onChange", "m_updated" + this.ID + "=true;");
            SliderMaxTalk.Attributes.Add("onChange", "m_updated" + this.ID + "=true;");

            SliderWarning.Attributes.Add("onChange", "m_updated" + this.ID + "=true;");
            SliderCritical.Attributes.Add("onChange", "m_updated" + this.ID + "=true;");
            CheckBoxWarning.Attributes.Add("onClick", "m_updated" + this.ID + "=true;");
            CheckBoxCritical.Attributes.Add("onClick", "m_updated" + this.ID + "=true;");

            CheckBoxStateThreshold.Attributes.Add("onClick", "m_updated" + this.ID + "=true;");
            SliderStateThreshold.Attributes.Add("onChange", "m_updated" + this.ID + "=true;");

            CheckBoxHGStateThreshold.Attributes.Add("onClick", "m_updated" + this.ID + "=true;");
            SliderHGStateThreshold.Attributes.Add("onChange", "m_updated" + this.ID + "=true;");
        }

        /// <summary>
        /// Pass exceptions raised in the control to the 'using' page so that the exception handler for the page can report the error
        /// </summary>
        /// <param name="ex">exception to be handled</param>
        private void ReportControlError(Exception ex)
        {
            // Only pages derived from BasePage receive the error; elsewhere it is only logged by
            // the caller.
            BasePage page = this.Page as BasePage;
            if (null != page)
            {
                page.ReportError(ex);
            }
        }

        /// <summary>
        /// Checked event handler. 
        /// </summary>
        private void OnStatisticConfigurationUpdated(StatisticConfigurationUpdatedEventArgs eventArgs)
        {
            if (null != StatisticConfigurationUpdatedEvent)
            {
                this.StatisticConfigurationUpdatedEvent(this, eventArgs);
            }
        }

        /// <summary>
        /// Error event handler. 
        /// </summary>
        private void OnStatisticConfigurationError(EventArgs eventArgs)
        {
            if (null != StatisticConfigurationErrorEvent)
            {
                this.StatisticConfigurationErrorEvent(this, eventArgs);
            }
        }

        // if this control fails there is no where to report the 'errors' as the control has failed
        // if this call does not exist - then exceptions are thrown and can never be caught

        /// <summary>
        /// save the configuration update error for later review
        /// </summary>
        /// <param name="id">the identifier of the configuration</param>
        /// <param name="message">the error message to be displayed</param>
        private static void SetConfigurationError(int id, string message)
        {
            // Held in session so the message survives until PreRender of the control with the same
            // statistic id.
            SessionState.StatisticConfiguationErrorId = id;
            SessionState.StatisticConfiguationErrorMessage = message;
        }

        /// <summary>
        /// clear all saved configuration update error information
        /// </summary>
        private static void ClearConfigurationError()
        {
            // Id 0 together with a null message means no pending error; PreRender checks the
            // message first.
            SessionState.StatisticConfiguationErrorId = 0;
            SessionState.StatisticConfiguationErrorMessage = null;
        }

    }
}
