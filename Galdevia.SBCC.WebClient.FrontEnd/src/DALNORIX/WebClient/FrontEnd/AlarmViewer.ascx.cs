/*
 * Shows the active alarms for the supervisor view hosting it, or for all of the supervisor's
 * views, as a list or a ticker. The host sets the public properties before Load. On the first
 * request Page_Load calls RegisterStatistics, which registers realtime statistics per view and
 * stores the registration details in view state as six parallel lists. Page_PreRender then calls
 * RenderAlarms, which turns those lists into a DynamicPopulateExtender and startup script that
 * polls the server for alarm markup. HandleDragDrop changes and saves the viewer type and
 * re-registers, and ButtonDeleteViewer_Click saves the viewer as Hidden and removes its
 * registrations.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections.Generic;

using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;

using Galdevia.SBCC.WebClient.ServiceAgents.managementService;

using Flan.Controls;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
	///
	/// Provides a control to render the list of active alarms according to the view and target criteria
	///  
	public partial class AlarmViewer : System.Web.UI.UserControl
    {
        # region Internal properties

        /// <summary>
        /// Registration ids held as strings in view state, so they survive postbacks. They are
        /// turned back into Guids when removed. Index i in this list lines up with index i in
        /// ViewIndexes, ViewIds, ViewComponents, AgentHuntGroupIds and TargetIds.
        /// </summary>
        internal List<string> RegistrationIds
        {
            get
            {
               // When nothing is stored yet, a fresh empty list comes back but is not saved, so a
               // caller must assign through the setter to keep a list.
               if (ViewState[m_registrationIdsStateKey] != null)
                  return ViewState[m_registrationIdsStateKey] as List<string>;
               else
                  return new List<string>();
            }
            set
            {
               ViewState[m_registrationIdsStateKey] = value;
            }
        }

        /// <summary>
        /// Hunt group id for each registration, in the same order as RegistrationIds; stored and
        /// read back the same way.
        /// </summary>
        internal List<int> AgentHuntGroupIds
        {
            get
            {
               if (ViewState[m_agentHuntGroupIdsStateKey] != null)
                  return ViewState[m_agentHuntGroupIdsStateKey] as List<int>;
               else
                  return new List<int>();
            }
            set
            {
               ViewState[m_agentHuntGroupIdsStateKey] = value;
            }
        }

        /// <summary>
        /// Index of the supervisor view within the supervisor's views for each registration, in the
        /// same order as RegistrationIds.
        /// </summary>
        internal List<int> ViewIndexes
        {
            get
            {
               if (ViewState[m_viewIndexesStateKey] != null)
                  return ViewState[m_viewIndexesStateKey] as List<int>;
               else
                  return new List<int>();
            }
            set
            {
               ViewState[m_viewIndexesStateKey] = value;
            }
        }

        /// <summary>
        /// Supervisor view id for each registration, in the same order as RegistrationIds.
        /// </summary>
        internal List<int> ViewIds
        {
            get
            {
               if (ViewState[m_viewIdsStateKey] != null)
                  return ViewState[m_viewIdsStateKey] as List<int>;
               else
                  return new List<int>();
            }
            set
            {
               ViewState[m_viewIdsStateKey] = value;
            }
        }

        /// <summary>
        /// View component for each registration, in the same order as RegistrationIds.
        /// </summary>
        internal List<RealtimeViewComponent.ViewComponent> ViewComponents
        {
            get
            {
               if (ViewState[m_viewComponentsStateKey] != null)
                  return ViewState[m_viewComponentsStateKey] as List<RealtimeViewComponent.ViewComponent>;
               else
                  return new List<RealtimeViewComponent.ViewComponent>();
            }
            set
            {
               ViewState[m_viewComponentsStateKey] = value;
            }
        }

        /// <summary>
        /// Stat group target for each registration, in the same order as RegistrationIds;
        /// RenderAlarms copies it into each entry's TargetId.
        /// </summary>
        internal List<StatGroup> TargetIds
        {
            get
            {
               if (ViewState[m_targetIdsStateKey] != null)
                  return ViewState[m_targetIdsStateKey] as List<StatGroup>;
               else
                  return new List<StatGroup>();
            }
            set
            {
               ViewState[m_targetIdsStateKey] = value;
            }
        }
        
        # endregion Internal properties

        #region Event handlers

        /// <summary>
        /// Handlers are wired up here after base initialization, so Page_Load and Page_PreRender
        /// run in the control's normal Load and PreRender phases.
        /// </summary>
        protected override void OnInit(EventArgs e)
		{
			base.OnInit(e);
			this.Load += new System.EventHandler(Page_Load);
			this.PreRender += new System.EventHandler(Page_PreRender);
		}


		// Standard control page_Load handler - Implements essential per-control page initialization for this composite control 
		protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A Hidden viewer registers nothing, and clearing m_renderAlarms stops
                // Page_PreRender from building its output.
                if (ViewerType != AlarmViewerType.Hidden)
                {
                    // Registration runs only on the first request; on postbacks the lists restored
                    // from view state are reused, so the server keeps the same registrations.
                    if (!IsPostBack)
                    {
                        // Build a view for each view component
                        RegisterStatistics();

                        PanelAlarmsContent.Visible = true;
                        PanelAlarmsHeader.Visible = true;

                        // Outside wallboard mode the delete button calls the client function
                        // cancelTimers(true) before posting back. In wallboard mode the whole
                        // header, delete button included, is hidden.
                        if (!m_wallboardModeEnabled)
                        {
                            ButtonDeleteViewer.OnClientClick = "cancelTimers(true);";
                        }
                        else
                        {
                            PanelAlarmsHeader.Visible = false;
                        }

                        // Without update permission the supervisor cannot remove this viewer.
                        if (!m_permitUpdate)
                        {
                            ButtonDeleteViewer.Visible = false;
                        }

                        // Clears the critical-alarm flag kept in session for this viewer slot, so
                        // a freshly loaded viewer starts with no critical alarm recorded.
                        SessionState.SetCriticalAlarmPresent(m_viewerIndex, false);
                    }
                }
                else
                {
                    m_renderAlarms = false;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and then shown through the host page if it is a BasePage. The
                // handler never throws out into the page lifecycle.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        // Standard control pagePreRender handler - Completes any page initialization after child controls have been loaded
        protected void Page_PreRender(object sender, EventArgs e)
        {
            try
            {
                // Set true by default and by HandleDragDrop, and set false for Hidden viewers and
                // after deletion.
                if (m_renderAlarms)
                {
                    RenderAlarms();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

       // Delete button handler - removes the control from the dashboard
       protected void ButtonDeleteViewer_Click(object sender, EventArgs e)
       {
           try
           {
              // The viewer slot is saved on the stored supervisor view, so the next load of the
              // dashboard sees the viewer as hidden. A missing view throws, and the catch block
              // reports it.
              SupervisorView supervisorView = WebController.GetViewForSupervisor(m_userId, m_hostViewId);

              if (null != supervisorView)
              {
                  // Viewer index 0 is the top slot; any other index is treated as the bottom slot.
                  if (m_viewerIndex == 0)
                  {
                      supervisorView.TopAlarmViewerType = AlarmViewerType.Hidden;
                  }
                  else
                  {
                      supervisorView.BottomAlarmViewerType = AlarmViewerType.Hidden;
                  }
                  WebController.UpdateSupervisorView(supervisorView);
              }
              else
                  throw new ApplicationException("Supervisor view is invalid");

              // close down, removing all resources                
              Close();

              // Once the content is cleared and hidden and m_renderAlarms is false, the PreRender
              // of this same postback does not rebuild the polling output.
              this.PanelAlarmsContent.Controls.Clear();
              PanelAlarmsContent.Visible = false;
              PanelAlarmsHeader.Visible = false;
              m_renderAlarms = false;

              // Restart the poll in the browser on the client side - required after the alarm viewer is deleted
              string dynamicPopulateBehaviorID = this.ID;

              // Removes the client timer that RenderAlarms registered under populate_ plus this
              // control's ID, then restarts the remaining timers that the delete button's
              // cancelTimers(true) call stopped.
              string scriptToRestartPoll = @"removeClientTimer('populate_" + dynamicPopulateBehaviorID + @"'); 
                                                 restartTimers();";

              // Ajaxified
              ScriptManager.RegisterStartupScript(Page, GetType(), this.ID + "scriptToRestartTimers", scriptToRestartPoll, true);
           }
           catch (Exception ex)
           {
               LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

               ReportControlError(ex);
           }
        }

        #endregion Event handlers

        #region External properties

        /// <summary>
        /// The supervisor whose views are read and updated. It must be set before Load, because
        /// RegisterStatistics and the button handlers use it.
        /// </summary>
        public int UserId
        {
            get
            {
                return m_userId;
            }

            set
            {
                m_userId = value;
            }
        }

        public int HostViewId
        {
            get
            {
                return m_hostViewId;
            }

            set
            {
                m_hostViewId = value;
            }
        }

        public int HostViewIndex
        {
            get
            {
                return m_hostViewIndex;
            }

            set
            {
                m_hostViewIndex = value;
            }
        }

        public bool HostViewIncludesSystem
        {
            get
            {
                return m_hostViewSystem;
            }

            set
            {
                m_hostViewSystem = value;
            }
        }

        /// <summary>
        /// Picks the top (0) or bottom (any other value) alarm slot of the supervisor view. It also
        /// keys the session's critical-alarm flag and goes into the alarms key for rendering.
        /// </summary>
        public int ViewerIndex
        {
            get
            {
                return m_viewerIndex;
            }

            set
            {
                m_viewerIndex = value;
            }
        }

        /// <summary>
        /// Decides what RegisterStatistics registers and how RenderAlarms draws it: CurrentView and
        /// AlarmOnly cover the host view only, AllTeams and AllTeamsAlarmOnly cover every view of
        /// the supervisor. RenderTitle throws for any other value.
        /// </summary>
        public AlarmViewerType ViewerType
        { 
            get
            {
               return m_viewerType;
            }
           
            set
            {
               m_viewerType = value;
            }
        }

        /// <summary>
        /// Wallboard mode hides the header, multiplies the poll interval by
        /// m_wallboardIncreaseUpdateFactor, turns audio off and starts the marquee.
        /// </summary>
        public bool WallboardMode
        {
            get
            {
                return m_wallboardModeEnabled;
            }

            set
            {
                m_wallboardModeEnabled = value;
            }
        }

        public bool PermitUpdate
        {
            get
            {
                return m_permitUpdate;
            }

            set
            {
                m_permitUpdate = value;
            }
        }

        /// <summary>
        /// When false, no view gets a total registration, whatever the view's own system or total
        /// setting.
        /// </summary>
        public bool PermitSystemQueue
        {
            get
            {
                return m_permitSystemQueue;
            }

            set
            {
                m_permitSystemQueue = value;
            }
        }

        /// <summary>
        /// Gates both registration and rendering; when false, RegisterStatistics leaves any
        /// existing registrations in place and nothing is polled.
        /// </summary>
        public bool RealtimeStatistics
        {
            get
            {
               return m_realtimeStatistics;
            }

            set
            {
               m_realtimeStatistics = value;
            }
        }

        /// <summary>
        /// Audio script is emitted only when this is true, wallboard mode is off and the browser
        /// reports Win32.
        /// </summary>
        public bool AudioEnabled
        {
            get
            {
               return m_audioEnabled;
            }

            set
            {
               m_audioEnabled = value;
            }
        }
        
        #endregion External properties

        #region External methods

        /// <summary>
        /// Called when an alarm item is dropped on this viewer. The item string becomes a viewer
        /// type, which is saved to the supervisor view and then registered and rendered within the
        /// same asynchronous postback.
        /// </summary>
        public void HandleDragDrop(string itemType, RealtimeViewer.DropLocation location)
        {
            try
            {
                 // Parses before touching the supervisor view, so a badly formatted item throws
                 // here and changes nothing that is stored.
                 AlarmViewerType alarmViewerType = UpdateAlarmView(itemType);

                 SupervisorView supervisorView = WebController.GetViewForSupervisor(m_userId, m_hostViewId);

                 if (null != supervisorView)
                 {
                    if (m_viewerIndex == 0)
                    {
                       // The supervisor view is written only when the slot's type actually
                       // changes, so dropping the same item again does no write.
                       if (supervisorView.TopAlarmViewerType != alarmViewerType)
                       {
                          supervisorView.TopAlarmViewerType = alarmViewerType;
                          WebController.UpdateSupervisorView(supervisorView);
                       }
                    }
                    else
                    {
                       if (supervisorView.BottomAlarmViewerType != alarmViewerType)
                       {
                          supervisorView.BottomAlarmViewerType = alarmViewerType;
                          WebController.UpdateSupervisorView(supervisorView);
                       }
                    }
                 }
                 else
                     throw new ApplicationException("Supervisor view is invalid");

                 // ViewerType and m_renderAlarms are set before RegisterStatistics, so
                 // registration uses the new type and PreRender renders even a viewer that was
                 // Hidden before.
                 ViewerType = alarmViewerType;

                 m_renderAlarms = true;

                 RegisterStatistics();

                 PanelAlarmsContent.Visible = true;
                 PanelAlarmsHeader.Visible = true;

                 if (!m_wallboardModeEnabled)
                 {
                     ButtonDeleteViewer.OnClientClick = "cancelTimers(true);";
                 }
                 else
                 {
                     PanelAlarmsHeader.Visible = false;
                 }

                 SessionState.SetCriticalAlarmPresent(m_viewerIndex, false);

                 // Refreshes the viewer's update panel, so the new header and content reach the
                 // browser in this partial postback.
                 UpdatePanelViewer.Update();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        // Initiates an update of the alarm registrations to include pickup for the latest changes in target lists etc
        public void Update()
        {
            // Re-registers from scratch using the current supervisor views, for example after a
            // view's target list changes. Failures are logged and reported, not thrown.
            try
            {
                RegisterStatistics();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        /// <summary>
        /// Removes every registration this viewer holds, then stores an empty list so the ids are
        /// not removed a second time. new Guid throws on a malformed id, which leaves the stored
        /// list unchanged.
        /// </summary>
        public void Close()
        {
            try
            {
                if (RegistrationIds.Count > 0)
                {
                    foreach (string registrationId in RegistrationIds)
                    {
                       WebController.RemoveViewerStatistics(new Guid(registrationId));
                    }

                    RegistrationIds = new List<string>();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                ReportControlError(ex);
            }
        }

        # endregion External methods

        # region Private methods

        /// <summary>
        /// Drops any previous registrations, then registers each chosen supervisor view and saves
        /// the combined results to view state. All six lists are stored with equal length, which
        /// RenderAlarms depends on when it indexes them together.
        /// </summary>
        private void RegisterStatistics()
        {
            if (m_realtimeStatistics)
            {
               // Remove any previous registration
               if (RegistrationIds.Count > 0)
               {
                   foreach (string registrationId in RegistrationIds)
                   {
                      WebController.RemoveViewerStatistics(new Guid(registrationId));
                   }
                   RegistrationIds = new List<string>();
               }

               // Parallel working lists: the per-view lists hold one entry per supervisor view,
               // and the rest grow by one entry per accepted registration.
               List<string> registrationIds = new List<string>();
               List<int> viewIds = new List<int>();
               List<RealtimeViewComponent.ViewComponent> viewComponents = new List<RealtimeViewComponent.ViewComponent>();
               List<int> viewIndexes = new List<int>();
               List<int> agentHuntGroupIds = new List<int>();
               List<bool> includeTotalFlags = new List<bool>();
               List<int> supervisorViewIds = new List<int>();
               List<int> supervisorViewIndexes = new List<int>();
               List<StatGroup> statGroupIds = new List<StatGroup>();

               // For a Hidden or any other type the view lists stay empty, so no registrations are
               // made and empty lists are stored.
               if ((m_viewerType == AlarmViewerType.CurrentView) ||
                  (m_viewerType == AlarmViewerType.AlarmOnly))
               {
                   // Single-view types register the host view only, with its index among the
                   // supervisor's views. A total is requested only if that view includes the
                   // system and system queues are permitted.
                   supervisorViewIds.Add(m_hostViewId);
                   supervisorViewIndexes.Add(m_hostViewIndex);
                   // Ensure a total is available for this view - if configured for system
                   includeTotalFlags.Add((m_hostViewSystem && m_permitSystemQueue));
               }
               else if ((m_viewerType == AlarmViewerType.AllTeams) ||
                  (m_viewerType == AlarmViewerType.AllTeamsAlarmOnly))
               {
                   // All-teams types register every view of the supervisor in list order; each
                   // view's position becomes its view index.
                   SupervisorViewsCollection supervisorViews = WebController.GetViewsForSupervisor(m_userId);

                   for (int supervisorViewIndex = 0; supervisorViewIndex < supervisorViews.Count; supervisorViewIndex++)
                   {
                       SupervisorView supervisorView = supervisorViews[supervisorViewIndex];

                       supervisorViewIds.Add(supervisorView.ViewId);
                       supervisorViewIndexes.Add(supervisorViewIndex);
                       // Ensure a total is available for this view - if configured for system
                       includeTotalFlags.Add(supervisorView.HasTotal && m_permitSystemQueue);
                   }
               }

               // Example: with a manager interval of 2000 ms and the default factor of 15, a
               // wallboard viewer registers at 30000 ms.
               int registrationIntervalMs = RealtimeAlarmsManager.Instance.UpdateIntervalMs;

               if (m_wallboardModeEnabled)
               {
                  registrationIntervalMs *= m_wallboardIncreaseUpdateFactor;
               }

               for (int index = 0; index < supervisorViewIds.Count; index++)
               {
                  int supervisorViewId = supervisorViewIds[index];
	              int supervisorViewIndex = supervisorViewIndexes[index];

                  List<int> viewAgentHuntGroupIds = new List<int>();
                  List<StatGroup> viewStatGroupIds = new List<StatGroup>();
                  List<RealtimeViewComponent.ViewComponent> viewViewComponents = new List<RealtimeViewComponent.ViewComponent>();

                  // RegisterView fills the three empty lists passed to it and returns the
                  // registration ids for this view.
                  List<string> viewRegistrationIds = RealtimeRegistrationHelper.RegisterView(supervisorViewId, viewAgentHuntGroupIds, viewStatGroupIds, viewViewComponents, registrationIntervalMs, true, includeTotalFlags[index]);

                  // A view's results are kept only if it returned at least one id and all three
                  // filled lists match the id count. Otherwise the whole view is skipped, which
                  // keeps every list the same length.
                  if ((viewRegistrationIds.Count > 0) &&
                      (viewAgentHuntGroupIds.Count == viewRegistrationIds.Count) &&
                      (viewStatGroupIds.Count == viewRegistrationIds.Count) &&
                      (viewViewComponents.Count == viewRegistrationIds.Count))
                  {
                      agentHuntGroupIds.AddRange(viewAgentHuntGroupIds);
                      statGroupIds.AddRange(viewStatGroupIds);
                      viewComponents.AddRange(viewViewComponents);

	                  // Each registration of the view records the same view index and view id, so
	                  // the parallel lists stay aligned entry for entry.
	                  foreach (string registrationId in viewRegistrationIds)
	                  {
                         registrationIds.Add(registrationId);
                         viewIndexes.Add(supervisorViewIndex);
                         viewIds.Add(supervisorViewId);
	                  }
                  }
               }

               // All lists are assigned together at the end, so view state never holds lists of
               // different lengths.
               RegistrationIds = registrationIds;
               ViewIndexes = viewIndexes;
               ViewIds = viewIds;
               ViewComponents = viewComponents;
               AgentHuntGroupIds = agentHuntGroupIds;
               TargetIds = statGroupIds;
            }
        }

        /// <summary>
        /// Reads the text after the first underscore as a number from 0 to 3. For example "item_2"
        /// gives AllTeams. Null or empty input, a missing underscore or a number outside 0 to 3
        /// throws ApplicationException, and a non-numeric suffix makes int.Parse throw
        /// FormatException.
        /// </summary>
        private static AlarmViewerType UpdateAlarmView(string itemType)
        {
           if (string.IsNullOrEmpty(itemType))
              throw new ApplicationException("Unexpected dropped alarm item format - 1");

           AlarmViewerType newType;

           // Only the first underscore counts, so "a_b_1" leaves "b_1", which fails to parse.
           int index = itemType.IndexOf("_");

           if (-1 == index)
               throw new ApplicationException("Unexpected dropped alarm item format - 2");

           string typeString = itemType.Substring(index + 1);

           int itemTypeIndex = int.Parse(typeString);
           
           switch (itemTypeIndex) 
	       {
               case 0:
                  newType = AlarmViewerType.CurrentView;
                  break;
               case 1:
                  newType = AlarmViewerType.AlarmOnly;
                  break;
               case 2:
                  newType = AlarmViewerType.AllTeams;
                  break;
               case 3:
                  newType = AlarmViewerType.AllTeamsAlarmOnly;
                  break;
               default:
                  throw new ApplicationException("Unexpected dropped alarm item format - 3");
           }

           return newType;
        }

        /// <summary>
        /// Sets the title, then builds one extender and its polling script from the stored
        /// registrations. Nothing beyond the title is rendered when realtime statistics are off or
        /// nothing is registered.
        /// </summary>
        private void RenderAlarms()
        {
            RenderTitle();

            if (m_realtimeStatistics && (RegistrationIds.Count > 0))
            {
                List<RealtimeViewPopulation.AlarmRegisteredStatistics> registeredStatisticsSet = new List<RealtimeViewPopulation.AlarmRegisteredStatistics>();

                // The shared index reads the other five lists at the same position as each
                // registration id; this relies on RegisterStatistics storing them with equal
                // length.
                int index = 0;

                foreach (string registrationId in RegistrationIds)
                {
                    RealtimeViewPopulation.AlarmRegisteredStatistics registeredStatistics = new RealtimeViewPopulation.AlarmRegisteredStatistics();

                    registeredStatistics.RegistrationId = registrationId;
                    registeredStatistics.ViewIndex = ViewIndexes[index];
                    registeredStatistics.TargetId = TargetIds[index];
                    registeredStatistics.AgentHuntGroupId =  AgentHuntGroupIds[index];
                    registeredStatistics.ViewId =  ViewIds[index];
                    registeredStatistics.ViewComponent =  ViewComponents[index];

                    registeredStatisticsSet.Add(registeredStatistics);

                    index++;
                }

                // Now build the dynamically populated controls, handling sets of statistics for each
                Panel labelContainer = new Panel();
                // The ID comes from the control ID, so the top and bottom viewers on one page get
                // distinct containers.
                labelContainer.ID = this.ID + "LabelAlarms";
                PanelAlarmsContent.Controls.Add(labelContainer);

                RealtimeViewPopulation.AlarmsKey panelKey = new RealtimeViewPopulation.AlarmsKey();
                panelKey.RegisteredStatisticsSet = registeredStatisticsSet;
                panelKey.WallboardMode = m_wallboardModeEnabled;
                panelKey.ViewerIndex = m_viewerIndex;

                int updateIntervalMs = RealtimeAlarmsManager.Instance.UpdateIntervalMs;

                if (m_wallboardModeEnabled)
                {
                   updateIntervalMs *= m_wallboardIncreaseUpdateFactor;
                }

                panelKey.UpdateIntervalMs = updateIntervalMs;
                panelKey.SlowTicker = false;

                // The trailing underscore separates the key from the random number that the client
                // script appends on each poll. With CacheDynamicResults false, every request is a
                // fresh call.
                string populateLabelContextKey = RealtimeViewPopulation.CreateAlarmsKey(panelKey) + "_";

                AjaxControlToolkit.DynamicPopulateExtender dynamicPopulateExtender = new AjaxControlToolkit.DynamicPopulateExtender();
                dynamicPopulateExtender.ID = this.ID + "DynamicPopulateAlarmsExtender";
                dynamicPopulateExtender.BehaviorID = dynamicPopulateExtender.ID;
                dynamicPopulateExtender.CacheDynamicResults = false;
                dynamicPopulateExtender.ContextKey = populateLabelContextKey;

                // CurrentView and AllTeams render as a single-column list; the two alarm-only
                // types render as a ticker.
                if ((ViewerType == AlarmViewerType.CurrentView) || (ViewerType == AlarmViewerType.AllTeams))
                {
                    // Single column output
                    dynamicPopulateExtender.ServiceMethod = "DynamicPopulateAlarmsList";
                }
                else
                {
                    // Ticker output
                    dynamicPopulateExtender.ServiceMethod = "DynamicPopulateAlarmsTicker";
                }

                dynamicPopulateExtender.ServicePath = Global.DynamicAnonymousPage;
                dynamicPopulateExtender.ClearContentsDuringUpdate = false;
                dynamicPopulateExtender.TargetControlID = labelContainer.ID;
                PanelAlarmsContent.Controls.Add(dynamicPopulateExtender);

                // Stays empty unless audio applies, so the marker check in the script then does
                // nothing.
                string audioControlScript = string.Empty;

                // Whether or not to include logic for sounding critical alarm audio emission
                if ((m_wallboardModeEnabled == false) &&
                   (m_audioEnabled == true) &&
                   (Request.Browser.Win32 == true))
                {
                    // Include the logic to emit an audio alert if configured for this viewer
                    audioControlScript = @"emitAlarmAudio();";
                }

                string viewerID = this.ID;

                // Registers an interval timer under populate_ plus the viewer ID, unless one is
                // already registered and flagged for restart, and fires one populate after
                // InitialPopulateDelayMs. populate skips while a request is pending, looks up and
                // caches the behaviour and container, attaches the completion handler once, saves
                // the list's scroll position and requests content. handleAlarmAudio clears the
                // pending flag. If validatePoll accepts the content, it runs the audio script when
                // a fixed marker string is present and restores the scroll position after
                // m_scrollListDelayMs. Otherwise it empties the container.
                string scriptToStartPoll = @"if ((null == findClientTimer('populate_" + viewerID + @"')) || (false == findClientTimer('populate_" + viewerID + @"').restart)) 
                                                      { 
                                                         var handle = window.setInterval('populate_" + viewerID + @"()', " + updateIntervalMs.ToString() + @");
                                                         addClientTimer('populate_" + viewerID + @"', handle, " + updateIntervalMs.ToString() + @");
                                                      }
                                                      window.setTimeout('populate_" + viewerID + @"()', " + RealtimeViewer.InitialPopulateDelayMs.ToString() + @"); 
                                                      var m_populateCell_" + viewerID + @" = null;
                                                      var m_populateBeh_" + viewerID + @" = null;
                                                      var m_alarmRenderFn_" + viewerID + @" = null;
                                                      var m_alarmRenderPending_" + viewerID + @" = false;
                                                      var m_yPosList_" + viewerID + @" = 0;
                                                      function populate_" + viewerID + @"()
                                                      { 
                                                        if (true == m_alarmRenderPending_" + viewerID + @")
                                                            return;
                                                        if (null == m_populateBeh_" + viewerID + @")
                                                            m_populateBeh_" + viewerID + @" = $find('" + dynamicPopulateExtender.ID + @"');
                                                        var element = m_populateBeh_" + viewerID + @";
                                                        if (element)
                                                        { 
                                                            var rand = Math.floor(" + 100000 + @"*Math.random()); 
                                                            if (null == m_alarmRenderFn_" + viewerID + @")
                                                            {
                                                                m_alarmRenderFn_" + viewerID + @" = handleAlarmAudio_" + viewerID + @";
                                                                element.add_populated(m_alarmRenderFn_" + viewerID + @");
                                                            }
                                                            if (null == m_populateCell_" + viewerID + @")
                                                                m_populateCell_" + viewerID + @" = $get('" + labelContainer.ClientID + @"'); 
                                                            var label = m_populateCell_" + viewerID + @";
                                                            if (label)
                                                            {
                                                                if (label.childNodes.length > 0)
                                                                    m_yPosList_" + viewerID + @" = label.childNodes[0].scrollTop; 
                                                                label = null;
                                                            }
                                                            m_alarmRenderPending_" + viewerID + @" = true;
                                                            element.populate('" + dynamicPopulateExtender.ContextKey + @"' + rand);
                                                            element = null;
                                                        }
                                                      }
                                                      function handleAlarmAudio_" + viewerID + @"()
                                                      {
                                                            m_alarmRenderPending_" + viewerID + @" = false;
                                                            if (null == m_populateCell_" + viewerID + @")
                                                                m_populateCell_" + viewerID + @" = $get('" + labelContainer.ClientID + @"'); 
                                                            var label = m_populateCell_" + viewerID + @";
                                                            if (label)  
                                                            {                                                                 
                                                                var contents = label.innerHTML;
                                                                if (validatePoll(contents))
                                                                {
                                                                    if (contents.indexOf('08BCBEA9-230E-423b-A2A0-F15B003FF5D3') >= 0)
                                                                    {   
                                                                        " + audioControlScript + @"
                                                                    }
                                                                    window.setTimeout('var label = m_populateCell_" + viewerID + @"; if (label) { if (label.childNodes.length > 0) { label.childNodes[0].scrollTop = m_yPosList_" + viewerID + @"; } label=null; }', " + m_scrollListDelayMs + @");
                                                                }
                                                                else
                                                                {
                                                                    label.innerHTML='';
                                                                }
                                                                label = null;
                                                            }
                                                      }";

                // Ajaxified
                ScriptManager.RegisterStartupScript(Page, GetType(), this.ID + "scriptToDynamicallyPopulateAlarms", scriptToStartPoll, true);

                // Only wallboard mode starts the marquee. After m_startMarqueeDelayMs the script
                // calls start() on the element with ID WallboardTicker, if one is found.
                if (m_wallboardModeEnabled)
                {
                     // Start up the marquee with an appropriate pause   
                     string scriptToStartMarquee = @"window.setTimeout('startTicker()', " + m_startMarqueeDelayMs + @");
                                                    function startTicker()
                                                    {
                                                        var tickerElt = $get('WallboardTicker');
                                                        if (tickerElt)
                                                        {
                                                            tickerElt.start();
                                                            tickerElt = null;
                                                        }
                                                    }";

                     // Ajaxified
                     ScriptManager.RegisterStartupScript(Page, GetType(), this.ID + "scriptToStartMarquee", scriptToStartMarquee, true);
                }
            }
        }

        /// <summary>
        /// Maps each of the four displayable types to its localized header. Any other type, Hidden
        /// included, throws, which is why Hidden viewers skip RenderAlarms.
        /// </summary>
        private void RenderTitle()
       {
           switch (ViewerType)
	        {
              case AlarmViewerType.CurrentView:
                 LabelTitle.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_37");
                 break;
              case AlarmViewerType.AlarmOnly:
                 LabelTitle.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_38");
                 break;
              case AlarmViewerType.AllTeams:
                 LabelTitle.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_39");
                 break;
              case AlarmViewerType.AllTeamsAlarmOnly:
                 LabelTitle.Text = LocalizationHelper.GetStringResource("HEADER_TEXT_40");
                 break;
              default:
                    throw new ApplicationException("Unexpected alarm viewer type");
        }
           
        }

        /// <summary>
        /// Errors reach the user only when the host page derives from BasePage; on any other page
        /// they are just logged by the caller.
        /// </summary>
        private void ReportControlError(Exception ex)
        {
            BasePage basePage = this.Page as FrontEnd.BasePage;

            if (basePage != null)
            {
                basePage.ReportError(ex);
            }           
        }

        # endregion Private methods

        # region Private state

        // View state keys
        private const string m_registrationIdsStateKey = "AlarmViewer_RegistrationIds";
        /// <summary>
        /// Each list has its own key. View state belongs to each control instance, so two viewers
        /// on one page keep separate lists.
        /// </summary>
        private const string m_viewIndexesStateKey = "AlarmViewer_ViewIndexes";
        private const string m_viewIdsStateKey = "AlarmViewer_ViewIds";
        private const string m_viewComponentsStateKey = "AlarmViewer_ViewComponents";
        private const string m_agentHuntGroupIdsStateKey = "AlarmViewer_AgentHuntGroupIds"; 
        private const string m_targetIdsStateKey = "AlarmViewer_TargetIds";

        /// <summary>
        /// Used when the app setting is absent or fails to parse; it multiplies the poll interval
        /// in wallboard mode.
        /// </summary>
        private const int m_defaultWallboardIncreaseUpdateFactor = 15;
        private const int m_startMarqueeDelayMs = 2000;
        private const int m_scrollListDelayMs = 200;

        // Member variables
        private int m_hostViewId;
        private int m_hostViewIndex;
        private bool m_hostViewSystem;
        private int m_userId;
        private int m_viewerIndex; 
        private AlarmViewerType m_viewerType;
        /// <summary>
        /// Static, so it is read once from configuration and shared by every viewer instance.
        /// </summary>
        private static readonly int m_wallboardIncreaseUpdateFactor;
        /// <summary>
        /// Starts true, so a visible viewer renders on PreRender unless Page_Load or deletion turns
        /// it off.
        /// </summary>
        private bool m_renderAlarms = true;
        private bool m_wallboardModeEnabled;
        private bool m_permitUpdate;
        private bool m_permitSystemQueue;
        private bool m_realtimeStatistics;
        private bool m_audioEnabled;
        
        # endregion Private state

        # region Static constructors

        /// <summary>
        /// Loads the wallboard interval factor from the AlarmsViewerWallboardReduceUpdateFactor app
        /// setting.
        /// </summary>
        static AlarmViewer()
        {
            // The default is assigned before parsing, so a missing or non-numeric setting leaves
            // the factor at 15.
            m_wallboardIncreaseUpdateFactor = m_defaultWallboardIncreaseUpdateFactor;
            try
            {
                if (System.Configuration.ConfigurationManager.AppSettings["AlarmsViewerWallboardReduceUpdateFactor"] != null)
                {
                    m_wallboardIncreaseUpdateFactor = int.Parse(System.Configuration.ConfigurationManager.AppSettings["AlarmsViewerWallboardReduceUpdateFactor"]);
                }
            }
            catch (Exception ex)
            {
                // A bad setting is logged and reported through WebController and is not rethrown,
                // so the type still initializes and uses the default.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());

                WebController.ReportError(ex);
            }
        }

        # endregion Static constructors
    }
}
