/*
 * Builds a diagnostics web page that gathers live counters, stored exceptions, cache and session
 * contents, service status, process and thread-pool figures and proxy settings. Each group becomes
 * an HTML fragment placed in its own panel. Two static switches, read once from app settings,
 * decide whether the page works at all and whether callers other than the local host may use it.
 * The report is built in one pass during PreRender inside a single try block, so any failure
 * replaces the whole debug panel with an error message. Four buttons run maintenance actions
 * behind the same access check, and because ASP.NET raises postback click events before PreRender,
 * the report shown after a click already reflects its effect.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Configuration;
using System.Web.Security;
using System.Collections.Generic;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;

using System.Threading;
using System.Collections;

using System.ServiceModel.Channels;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.SBCC.WebClient.BusinessLogic;
using System.Diagnostics;
using System.Net;
using Galdevia.CCR.CustomReporting.BusinessLogic;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
   public partial class Debug : System.Web.UI.Page
   {
      /// <summary>
      /// Master switch for the page. It starts true and is overwritten only when the
      /// DebugWebPageEnabled setting is present and parses.
      /// </summary>
      private static readonly bool m_enabled = true;
      /// <summary>
      /// When true, the local-address check is skipped. It stays false unless
      /// DebugWebPageAllowRemote is present and parses.
      /// </summary>
      private static readonly bool m_allowRemote;
      /// <summary>
      /// Created at the start of Page_PreRender with ThreadPriority.Highest and reset in
      /// Page_Unload, so it spans the report build of one request.
      /// </summary>
      private ThreadPrioritySetter m_threadPriority;

      /// <summary>
      /// Runs once per app domain before the page type is first used, so a change to these settings
      /// takes effect only when the app domain reloads.
      /// </summary>
      static Debug()
      {
         try
         {
            // Each setting is optional, and a missing key leaves its field at its initial value.
            // Boolean.Parse accepts only "true" or "false" (case and surrounding white space
            // ignored) and throws on anything else.
            if (ConfigurationManager.AppSettings["DebugWebPageEnabled"] != null)
            {
               m_enabled = Boolean.Parse(ConfigurationManager.AppSettings["DebugWebPageEnabled"]);
            }
            // Parsed after the enabled switch, so a bad enabled value throws first and this
            // setting is then never read.
            if (ConfigurationManager.AppSettings["DebugWebPageAllowRemote"] != null)
            {
               m_allowRemote = Boolean.Parse(ConfigurationManager.AppSettings["DebugWebPageAllowRemote"]);
            }
         }
         catch (Exception ex)
         {
            // A parse failure is logged and reported rather than rethrown, because an exception
            // escaping a static constructor would leave the page type unusable for the life of the
            // app domain.
            LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
            WebController.ReportErrorChild(ex);
         }
      }

      /// <summary>
      /// Subscribing after base.OnPreInit ties Page_PreRender and Page_Unload to this page instance
      /// for the current request.
      /// </summary>
      protected override void OnPreInit(EventArgs e)
      {
         base.OnPreInit(e);

         this.PreRender += new EventHandler(this.Page_PreRender);
         this.Unload += new EventHandler(this.Page_Unload);
      }

      protected void Page_PreRender(object sender, EventArgs e)
      {
         try
         {
            // Created before the access checks, so the denied paths also have a setter for
            // Page_Unload to reset.
            m_threadPriority = new ThreadPrioritySetter(ThreadPriority.Highest);
            if (m_enabled)
            {
               if (m_allowRemote || Request.UserHostAddress.Equals("127.0.0.1") || Request.UserHostAddress.ToLower().Equals("localhost"))
               {
                  // Fetched once. Its Count feeds both the summary in the RSM panel and the
                  // breakdown title, and the table loop later reads it while holding
                  // DebugRegistrationsLock.
                  List<RealtimeStatisticsManager.RealtimeViewerStatistics> registrations = RealtimeStatisticsManager.Instance.DebugRegistrations;

                  StringBuilder report = new StringBuilder();
                  // Error section: the last reported error, two pending counts, then two tables of
                  // handled errors. The first table takes its ID column from the dictionary key;
                  // the second uses each error's own ID.
                  report.Append("<b>Last Error Reported</b> = " + DisplayError.LastErrorReported);
                  report.Append("<br/>");
                  report.Append("<b>Pending Error Count, specific session</b> = " + ClientErrorManager.GetBackgroundExceptions().Count);
                  report.Append("<br/>");
                  report.Append("<b>Pending Error Count, non-specific session</b> = " + ClientErrorManager.GetExceptions().Count);
                  report.Append("<br/>");
                  report.Append("<b>Handled Errors, specific session (" + ClientErrorManager.GetHandledExceptions().Count + ")</b>");
                  report.Append("<table border=\"1\" width=\"100%\">");
                  report.Append("<th>ID</th><th>Details</th>");
                  // Exception text comes from ToString, so each cell holds the type, message and
                  // stack trace.
                  foreach (KeyValuePair<string, ClientErrorManager.ClientError> clientError in ClientErrorManager.GetHandledExceptions())
                  {
                     report.Append("<tr>");
                     report.Append("<td>" + clientError.Key + "</td>");
                     report.Append("<td>" + clientError.Value.Exception.ToString() + "</td>");
                     report.Append("</tr>");
                  }
                  report.Append("</table>");
                  report.Append("<b>Handled Errors, non-specific session (" + ClientErrorManager.GetHandledBackgroundExceptions().Count + ")</b>");
                  report.Append("<table border=\"1\" width=\"100%\">");
                  report.Append("<th>ID</th><th>Details</th>");
                  foreach (ClientErrorManager.ClientError clientError in ClientErrorManager.GetHandledBackgroundExceptions())
                  {
                     report.Append("<tr>");
                     report.Append("<td>" + clientError.ID + "</td>");
                     report.Append("<td>" + clientError.Exception.ToString() + "</td>");
                     report.Append("</tr>");
                  }
                  report.Append("</table>");
                  // Every section ends the same way: the built HTML is wrapped in a
                  // LiteralControl, which renders its text as is, and added to that section's
                  // panel before the builder is replaced.
                  LiteralControl literal = new LiteralControl(report.ToString());
                  ERPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  report.Append("<b>Registration Count</b> = " + registrations.Count);
                  report.Append("<br/>");
                  report.Append("<b>Update Count</b> = " + RealtimeStatisticsManager.Instance.DebugUpdateCount);
                  report.Append("<br/>");
                  // The "F1" format gives one decimal place, so an average of 12.345 ms shows as
                  // "12.3ms".
                  report.Append("<b>Average Update Time</b> = " + RealtimeStatisticsManager.Instance.DebugAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  report.Append("<b>Average Service Time</b> = " + RealtimeStatisticsManager.Instance.DebugAverageServiceTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  report.Append("<b>Modified Count</b> = " + RealtimeStatisticsManager.Instance.DebugModifiedCount);
                  report.Append("<br/>");
                  // A null exception property still prints its label with an empty value, so each
                  // section keeps the same rows whether or not a failure was recorded.
                  if (RealtimeStatisticsManager.Instance.Exception != null)
                  {
                     report.Append("<b>Exception</b> = " + RealtimeStatisticsManager.Instance.Exception.ToString());
                  }
                  else
                  {
                     report.Append("<b>Exception</b> = ");
                  }
                  report.Append("<br/>");
                  if (RealtimeCalculationManager.ResetException != null)
                  {
                     report.Append("<b>Reset Exception</b> = " + RealtimeCalculationManager.ResetException.ToString());
                  }
                  else
                  {
                     report.Append("<b>Reset Exception</b> = ");
                  }
                  literal = new LiteralControl(report.ToString());
                  RSMPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  // Web method counters, page update counters and the last web method exception
                  // all go into the RV panel.
                  report.Append("<b>Web Method Values Update Count</b> = " + DynamicPopulate.DebugWebMethodValuesUpdateCount);
                  report.Append("<br/>");
                  report.Append("<b>Web Method Values Average Update Time</b> = " + DynamicPopulate.DebugWebMethodValuesAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  report.Append("<b>Web Method Alarm List Update Count</b> = " + DynamicPopulate.DebugWebMethodAlarmListUpdateCount);
                  report.Append("<br/>");
                  report.Append("<b>Web Method Alarm List Average Update Time</b> = " + DynamicPopulate.DebugWebMethodAlarmListAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  report.Append("<b>Web Method Marker Update Count</b> = " + DynamicPopulate.DebugWebMethodMarkerUpdateCount);
                  report.Append("<br/>");
                  report.Append("<b>Web Method Marker Average Update Time</b> = " + DynamicPopulate.DebugWebMethodMarkerAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");

                  report.Append("<b>Page Update Count</b> = " + RealtimeViewer.DebugPageUpdateCount);
                  report.Append("<br/>");
                  report.Append("<b>Page Average Update Time</b> = " + RealtimeViewer.DebugPageAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  if (RealtimeViewer.WebMethodException != null)
                  {
                     report.Append("<b>Web Method Exception</b> = " + RealtimeViewer.WebMethodException.ToString());
                  }
                  else
                  {
                     report.Append("<b>Web Method Exception</b> = ");
                  }
                  literal = new LiteralControl(report.ToString());
                  RVPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  // The DP panel holds only the last DynamicPopulate exception.
                  if (DynamicPopulate.DynamicPopulateException != null)
                  {
                     report.Append("<b>Dynamic Populate Exception</b> = " + DynamicPopulate.DynamicPopulateException.ToString());
                  }
                  else
                  {
                     report.Append("<b>Dynamic Populate Exception</b> = ");
                  }
                  literal = new LiteralControl(report.ToString());
                  DPPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  // The supervisor view, view settings and realtime alarms managers each get a
                  // panel of their own showing queue size, update count, average update time and
                  // their stored exception.
                  report.Append("<b>Queue Size</b> = " + SupervisorViewManager.Instance.DebugQueueSize);
                  report.Append("<br/>");
                  report.Append("<b>Update Count</b> = " + SupervisorViewManager.Instance.DebugUpdateCount);
                  report.Append("<br/>");
                  report.Append("<b>Average Update Time</b> = " + SupervisorViewManager.Instance.DebugAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  if (SupervisorViewManager.Instance.Exception != null)
                  {
                     report.Append("<b>Exception</b> = " + SupervisorViewManager.Instance.Exception.ToString());
                  }
                  else
                  {
                     report.Append("<b>Exception</b> = ");
                  }
                  literal = new LiteralControl(report.ToString());
                  SVMPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  report.Append("<b>Queue Size</b> = " + ViewSettingsManager.Instance.DebugQueueSize);
                  report.Append("<br/>");
                  report.Append("<b>Update Count</b> = " + ViewSettingsManager.Instance.DebugUpdateCount);
                  report.Append("<br/>");
                  report.Append("<b>Average Update Time</b> = " + ViewSettingsManager.Instance.DebugAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  if (ViewSettingsManager.Instance.Exception != null)
                  {
                     report.Append("<b>Exception</b> = " + ViewSettingsManager.Instance.Exception.ToString());
                  }
                  else
                  {
                     report.Append("<b>Exception</b> = ");
                  }
                  literal = new LiteralControl(report.ToString());
                  VSPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  report.Append("<b>Queue Size</b> = " + RealtimeAlarmsManager.Instance.DebugQueueSize);
                  report.Append("<br/>");
                  report.Append("<b>Update Count</b> = " + RealtimeAlarmsManager.Instance.DebugUpdateCount);
                  report.Append("<br/>");
                  report.Append("<b>Average Update Time</b> = " + RealtimeAlarmsManager.Instance.DebugAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  if (RealtimeAlarmsManager.Instance.ManagementException != null)
                  {
                     report.Append("<b>Management Exception</b> = " + RealtimeAlarmsManager.Instance.ManagementException.ToString());
                  }
                  else
                  {
                     report.Append("<b>Management Exception</b> = ");
                  }
                  literal = new LiteralControl(report.ToString());
                  RAMPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  // Service status section: the pending flag, the number of known statuses, update
                  // figures and the hostname map. A table of the statuses follows in SSMSPanel.
                  report.Append("<b>Status Pending</b> = " + ServiceStatusManager.StatusPending.ToString());
                  report.Append("<br/>");
                  report.Append("<b>Status Count</b> = " + ServiceStatusManager.CurrentStatus.Count.ToString());
                  report.Append("<br/>");
                  report.Append("<b>Update Count</b> = " + ServiceStatusManager.DebugUpdateCount);
                  report.Append("<br/>");
                  report.Append("<b>Average Update Time</b> = " + ServiceStatusManager.DebugAverageUpdateTimeMs.ToString("F1") + "ms");
                  report.Append("<br/>");
                  // Joins the map into "key=value" pairs separated by ", ". With entries a→x and
                  // b→y it yields "a=x, b=y", and an empty map leaves nothing after the count.
                  String mapping = String.Empty;
                  foreach (String ipaddress in ServiceStatusManager.HostnameIPMap.Keys)
                  {
                     // Only the first pair is written without a leading separator.
                     if (String.IsNullOrEmpty(mapping))
                     {
                        mapping += ipaddress + "=" + ServiceStatusManager.HostnameIPMap[ipaddress];
                     }
                     else
                     {
                        mapping += (", " + ipaddress + "=" + ServiceStatusManager.HostnameIPMap[ipaddress]);
                     }
                  }
                  report.Append("<b>Hostname Map Size</b> = " + ServiceStatusManager.HostnameIPMap.Count + " : " + mapping);
                  report.Append("<br/>");
                  if (ServiceStatusManager.ManagementException != null)
                  {
                     report.Append("<b>Exception</b> = " + ServiceStatusManager.ManagementException.ToString());
                  }
                  else
                  {
                     report.Append("<b>Exception</b> = ");
                  }
                  literal = new LiteralControl(report.ToString());
                  SSMPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  report.Append("<table border=\"1\" width=\"100%\">");
                  report.Append("<th>Service</th><th>Instance</th><th>Version</th><th>Running</th><th>Communication Open</th><th>Last Event Time</th>");
                  // One row per status, with service, instance, version, running and communication
                  // flags and last event time, each taken from ToString.
                  foreach (ServiceStatusManager.ServiceStatus serviceStatus in ServiceStatusManager.CurrentStatus)
                  {
                     report.Append("<tr>");
                     report.Append("<td>" + serviceStatus.Service.ToString() + "</td>");
                     report.Append("<td>" + serviceStatus.Instance.ToString() + "</td>");
                     report.Append("<td>" + serviceStatus.Version.ToString() + "</td>");
                     report.Append("<td>" + serviceStatus.Running.ToString() + "</td>");
                     report.Append("<td>" + serviceStatus.CommunicationOpen.ToString() + "</td>");
                     report.Append("<td>" + serviceStatus.LastEventTime.ToString() + "</td>");
                     report.Append("</tr>");
                  }
                  report.Append("</table>");
                  literal = new LiteralControl(report.ToString());
                  SSMSPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  Process currentProcess = Process.GetCurrentProcess();
                  report.Append("<b>Process ID</b> = " + currentProcess.Id.ToString());
                  report.Append("<br/>");
                  // Dividing bytes by 1024 twice gives megabytes, so 52,428,800 bytes shows as
                  // "50.0MB". The Double cast keeps the division from truncating to whole numbers.
                  report.Append("<b>Working Set</b> = " + ((Double)currentProcess.WorkingSet64 / 1024 / 1024).ToString("F1") + "MB");
                  report.Append("<br/>");
                  report.Append("<b>Peak Working Set</b> = " + ((Double)currentProcess.PeakWorkingSet64 / 1024 / 1024).ToString("F1") + "MB");
                  report.Append("<br/>");
                  // GetTotalMemory(false) returns the managed heap estimate without forcing a
                  // collection first, so it can include garbage not yet collected.
                  report.Append("<b>GC Allocated</b> = " + ((Double)GC.GetTotalMemory(false) / 1024 / 1024).ToString("F1") + "MB");
                  report.Append("<br/>");
                  report.Append("<b>Handle Count</b> = " + currentProcess.HandleCount.ToString());
                  report.Append("<br/>");
                  report.Append("<b>Thread Count</b> = " + currentProcess.Threads.Count.ToString());
                  report.Append("<br/>");
                  report.Append("<b>Uptime</b> = ");
                  // Uptime is local now minus the process's local start time.
                  TimeSpan uptime = DateTime.Now - currentProcess.StartTime;
                  // Whole days come from truncating TotalDays, and the other parts from the
                  // TimeSpan components. For 1 day, 2 h, 3 min and 4 s it prints "1 days, 2 hours,
                  // 03 minutes, 04 seconds".
                  report.Append(String.Format("{0:D1} days, {1:D1} hours, {2:D2} minutes, {3:D2} seconds", (int)uptime.TotalDays, uptime.Hours, uptime.Minutes, uptime.Seconds));
                  literal = new LiteralControl(report.ToString());
                  PPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  // Each counter is printed as its key and its value's ToString, in the
                  // dictionary's enumeration order.
                  foreach (KeyValuePair<string, object> pair in RealtimeStatisticsManager.Instance.DebugThreadPoolCounters)
                  {
                     report.Append("<b>" + pair.Key + "</b> = " + pair.Value.ToString());
                     report.Append("<br/>");
                  }
                  literal = new LiteralControl(report.ToString());
                  RSMTPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  report.Append("<table border=\"1\" width=\"100%\">");
                  report.Append("<th>User ID</th><th>View ID</th><th>View Component</th><th>Modified Count</th><th>Last Update Time</th><th>Last Request Time</th><th>Timeout</th><th>Failure Count</th><th>Maximum Failures Flag</th><th>Updating Flag</th><th>Statistics Result Count</th><th>Reference Count</th>");
                  // The registration rows are built while holding DebugRegistrationsLock, the lock
                  // the manager exposes for this list.
                  lock (RealtimeStatisticsManager.DebugRegistrationsLock)
                  {
                     foreach (RealtimeStatisticsManager.RealtimeViewerStatistics registration in registrations)
                     {
                        report.Append("<tr>");
                        // A supervisor name is looked up only when a management service agent is
                        // present in session state. Without an agent, or when the lookup returns
                        // null, the cell shows the bare ID; looked-up names are HTML-encoded
                        // before being written.
                        if (SessionState.ManagementServiceAgent != null) 
                        {                          
                           Supervisor supervisor = WebController.GetSupervisor(registration.UserId);
                           if (supervisor != null) 
                           {
                              report.Append("<td>" + registration.UserId + " (" + Server.HtmlEncode(supervisor.Username) + ")</td>");
                           } 
                           else 
                           {
                              report.Append("<td>" + registration.UserId + "</td>");
                           }
                        } 
                        else 
                        {
                           report.Append("<td>" + registration.UserId + "</td>");
                        }
                        if (SessionState.ManagementServiceAgent != null) 
                        {                          
                           // Same pattern for the view column: the view name is added in brackets
                           // only when the lookup succeeds.
                           SupervisorView supervisorView = WebController.GetViewForSupervisor(registration.UserId, registration.ViewId);
                           if (supervisorView != null) 
                           {
                              report.Append("<td>" + registration.ViewId + " (" + Server.HtmlEncode(supervisorView.Name) + ")</td>");
                           } 
                           else 
                           {
                              report.Append("<td>" + registration.ViewId + "</td>");
                           }
                        } 
                        else 
                        {
                           report.Append("<td>" + registration.ViewId + "</td>");
                        }
                        report.Append("<td>" + registration.ViewComponent.ToString() + "</td>");
                        report.Append("<td>" + registration.ModifiedCount + "</td>");
                        report.Append("<td>" + registration.LastUpdated.ToString() + "</td>");
                        report.Append("<td>" + registration.LastRequested.ToString() + "</td>");
                        report.Append("<td>" + registration.RegistrationTimeout.ToString() + "</td>");
                        report.Append("<td>" + registration.UpdateFailureCount.ToString() + "</td>");
                        report.Append("<td>" + registration.MaximumFailuresReached.ToString() + "</td>");
                        report.Append("<td>" + registration.IsUpdating.ToString() + "</td>");
                        // A registration that has no statistics result yet gets an empty cell
                        // rather than a count.
                        if (registration.StatisticsResult != null) 
                        {
                           report.Append("<td>" + registration.StatisticsResult.Count + "</td>");
                        } 
                        else 
                        {
                           report.Append("<td></td>");
                        }
                        report.Append("<td>" + registration.ReferenceCount + "</td>");
                        report.Append("</tr>");
                     }
                  }
                  report.Append("</table>");
                  literal = new LiteralControl(report.ToString());
                  RSMBPanel.Controls.Add(literal);
                  // The panel title repeats the registration count, for example ending in "(3)"
                  // for three registrations.
                  RSMBPanel.GroupingText = "Realtime Statistics Manager - Registration Breakdown (" + registrations.Count + ")";

                  report = new StringBuilder();
                  int availWorkerThreads;
                  int availAsyncIOThreads;
                  int maxWorkerThreads;
                  int maxAsyncIOThreads;
                  int minWorkerThreads;
                  int minAsyncIOThreads;
                  // Worker and I/O completion thread figures. Maximum minus available gives the
                  // number in use: 400 maximum and 390 available means 10 busy.
                  ThreadPool.GetAvailableThreads(out availWorkerThreads, out availAsyncIOThreads);
                  ThreadPool.GetMaxThreads(out maxWorkerThreads, out maxAsyncIOThreads);
                  ThreadPool.GetMinThreads(out minWorkerThreads, out minAsyncIOThreads);
                  report.Append("<b>Available Worker</b> = " + availWorkerThreads);
                  report.Append("<br/>");
                  report.Append("<b>Maximum Worker</b> = " + maxWorkerThreads);
                  report.Append("<br/>");
                  report.Append("<b>Minimum Worker</b> = " + minWorkerThreads);
                  report.Append("<br/>");
                  report.Append("<b>Available IO</b> = " + availAsyncIOThreads);
                  report.Append("<br/>");
                  report.Append("<b>Maximum IO</b> = " + maxAsyncIOThreads);
                  report.Append("<br/>");
                  report.Append("<b>Minimum IO</b> = " + minAsyncIOThreads);
                  literal = new LiteralControl(report.ToString());
                  ATPPanel.Controls.Add(literal);

                  report = new StringBuilder();
                  // Report section: UI report counts, active and queued service report
                  // connections, and the last cancel exception.
                  report.Append("<b>Active UI Reports</b> = " + ReportViewer.DebugActiveReports);
                  report.Append("<br/>");
                  report.Append("<b>Generating UI Reports</b> = " + ReportViewer.DebugGeneratingReports);
                  report.Append("<br/>");
                  report.Append("<b>Active Service Reports</b> = " + WebController.GetReportConnectionActiveSize());
                  report.Append("<br/>");
                  report.Append("<b>Queued Service Reports</b> = " + WebController.GetReportConnectionQueueSize());
                  report.Append("<br/>");
                  if (HistoricalReportManager.CancelReportException != null)
                  {
                     report.Append("<b>Cancel Exception</b> = " + HistoricalReportManager.CancelReportException.ToString());
                  }
                  else
                  {
                     report.Append("<b>Cancel Exception</b> = ");
                  }
                  literal = new LiteralControl(report.ToString());
                  HRPanel.Controls.Add(literal);

                  // Counts only the cache entries actually listed below, so the panel title and
                  // the clear button reflect listed entries, not the size of the table.
                  int count = 0;
                  report = new StringBuilder();
                  // The table may be null, in which case the section stays empty and the count
                  // stays zero.
                  Hashtable hashtable = GlobalCache.DebugCacheContents;
                  if (hashtable != null)
                  {
                     foreach (DictionaryEntry entry in hashtable)
                     {
                        CacheItem item = (CacheItem)entry.Value;
                        // Only each item's first expiration is checked. An entry is listed only
                        // when that expiration is an AbsoluteTime; entries with no expirations or
                        // another kind are skipped and not counted.
                        if (item.GetExpirations().Length > 0 && item.GetExpirations()[0] is Microsoft.Practices.EnterpriseLibrary.Caching.Expirations.AbsoluteTime)
                        {
                           // Collections also show their element count next to their ToString
                           // text.
                           if (item.Value is System.Collections.ICollection)
                           {
                              report.Append("<b>" + entry.Key + "</b> = " + item.Value + ", Count = " + ((ICollection)item.Value).Count +
                                         " (Expires: " + ((Microsoft.Practices.EnterpriseLibrary.Caching.Expirations.AbsoluteTime)item.GetExpirations()[0]).AbsoluteExpirationTime + ")");
                           }
                           else
                           {
                              report.Append("<b>" + entry.Key + "</b> = " + item.Value + " (Expires: " + ((Microsoft.Practices.EnterpriseLibrary.Caching.Expirations.AbsoluteTime)item.GetExpirations()[0]).AbsoluteExpirationTime + ")");
                           }
                           report.Append("<br/>");
                           count++;
                        }
                     }
                  }
                  literal = new LiteralControl(report.ToString());
                  CPanel.Controls.Add(literal);
                  CPanel.GroupingText = "Global Cache Provider (" + count + ")";
                  // With nothing listed, the clear-cache button is disabled for this render.
                  if (count == 0)
                  {
                     ButtonClearCache.Enabled = false;
                  }

                  // When session state is unavailable, the panel shows only a title saying so.
                  if (SessionState.IsAvailable)
                  {
                     report = new StringBuilder();
                     ICollection<string> sessionContents = SessionState.SessionContents;
                     // Each key's value is read through SessionStateManager and null values are
                     // skipped, but the title count still uses all keys. Five keys with two null
                     // values therefore give three lines under "Count=5".
                     foreach (String key in sessionContents)
                     {
                        Object value = SessionStateManager.Get(key);
                        if (value != null)
                        {
                           if (value is System.Collections.ICollection)
                           {
                              // Keys and values pass through Server.HtmlEncode, so any markup in
                              // them appears as text.
                              report.Append("<b>" + Server.HtmlEncode(key) + "</b> = " + Server.HtmlEncode(value.ToString()) + ", Count = " + ((ICollection)value).Count);
                           }
                           else
                           {
                              report.Append("<b>" + Server.HtmlEncode(key) + "</b> = " + Server.HtmlEncode(value.ToString()));
                           }
                           report.Append("<br/>");
                        }
                     }
                     literal = new LiteralControl(report.ToString());
                     SPanel.Controls.Add(literal);
                     SPanel.GroupingText = "Session State Provider (ID=" + SessionState.SessionId + ", Count=" + sessionContents.Count + ")";
                  }
                  else
                  {
                     SPanel.GroupingText = "Session State Provider (Unavailable)";
                  }

                  // The BCK panel collects the last map, dashboard and CSTA initialization
                  // exceptions, plus the CSTA initialization duration.
                  report = new StringBuilder();
                  if (EnterMap.WebMethodException != null)
                  {
                     report.Append("<b>CLI Map Exception</b> = " + EnterMap.WebMethodException.ToString());
                  }
                  else
                  {
                     report.Append("<b>CLI Map Exception</b> =");
                  }
                  report.Append("<br/>");
                  if (RealtimeDashboard.WebMethodException != null)
                  {
                     report.Append("<b>Dashboard Web Method Exception</b> = " + RealtimeDashboard.WebMethodException.ToString());
                  }
                  else
                  {
                     report.Append("<b>Dashboard Web Method Exception</b> = ");
                  }
                  report.Append("<br/>");
                  if (CSTAIntegrationServiceManager.InitializeException != null)
                  {
                     report.Append("<b>CSTA Initialize Exception</b> = " + CSTAIntegrationServiceManager.InitializeException.ToString());
                  }
                  else
                  {
                     report.Append("<b>CSTA Initialize Exception</b> = ");
                  }
                  report.Append("<br/>");
                  report.Append("<b>CSTA Initialize Duration</b> = " + CSTAIntegrationServiceManager.InitializeDuration.ToString());
                  report.Append("<br/>");
                  literal = new LiteralControl(report.ToString());
                  BCKPanel.Controls.Add(literal);

                  // HTTP
                  Uri siteUri = new Uri("http://www.microsoft.com/", UriKind.Absolute);
                  // Asks the system proxy which proxy it would use for a fixed absolute probe
                  // address. An answer equal to the probe address is taken to mean requests go
                  // direct.
                  Uri systemProxy = WebProxyConfiguration.SystemProxy.GetProxy(siteUri);
                  report = new StringBuilder();
                  // When a proxy is in use, its host, port, scheme and full URI are listed
                  // together with the configured Specified and Authenticated flags. Otherwise only
                  // Specified and a no-proxy line are shown.
                  if (!systemProxy.Equals(siteUri))
                  {
                     report.Append("<b>Specified</b> = " + WebProxyConfiguration.Specified.ToString());
                     report.Append("<br/>");
                     report.Append("<b>Host</b> = " + systemProxy.Host);
                     report.Append("<br/>");
                     report.Append("<b>Port #</b> = " + systemProxy.Port);
                     report.Append("<br/>");
                     report.Append("<b>Scheme</b> = " + systemProxy.Scheme);
                     report.Append("<br/>");
                     report.Append("<b>Authenticated</b> = " + WebProxyConfiguration.Authenticated.ToString());
                     if (systemProxy.AbsoluteUri != null)
                     {
                        report.Append("<br/>");
                        report.Append("<b>URL</b> = " + systemProxy.AbsoluteUri);
                     }
                  }
                  else
                  {
                     report.Append("<b>Specified</b> = " + WebProxyConfiguration.Specified.ToString());
                     report.Append("<br/>");
                     report.Append("<b>No proxy in use</b>");
                  }
                  literal = new LiteralControl(report.ToString());
                  ProxyPanel.Controls.Add(literal);

                  // Called only on the successful path; the denied and failure paths skip it.
                  BasePage.SetPageExpiry(Response);                  
               }
               else
               {
                  // Reached when remote access is off and the caller's address is neither of the
                  // two local forms checked above.
                  PanelError.Visible = true;
                  PanelDebug.Visible = false;
                  LabelFailure.Text = "This page is only available on the web server";
               }
            }
            else
            {
               // Reached when the enabled switch is false.
               PanelError.Visible = true;
               PanelDebug.Visible = false;
               LabelFailure.Text = "This page is not available";
            }
         }
         catch (Exception ex)
         {
            // An exception from any section hides the whole debug panel, including sections
            // already filled, and shows the full exception text instead.
            PanelError.Visible = true;
            PanelDebug.Visible = false;
            LabelFailure.Text = "Internal Failure: " + ex.ToString();
         }
      }

      /// <summary>
      /// Used by the button handlers and evaluated for the caller of the postback. Click handlers
      /// run before PreRender, so this check guards each action on its own, apart from the report's
      /// check.
      /// </summary>
      private bool IsAccessAllowed()
      {
         return m_enabled && (m_allowRemote || Request.UserHostAddress.Equals("127.0.0.1") || Request.UserHostAddress.ToLower().Equals("localhost"));
      }

      /// <summary>
      /// Restores whatever the ThreadPrioritySetter changed at PreRender. Any exception from Reset
      /// is swallowed, so unloading the page never fails.
      /// </summary>
      protected void Page_Unload(object sender, EventArgs e)
      {
         try
         {
            m_threadPriority.Reset();
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Clears the global cache through WebController. The PreRender that follows in the same
      /// request then lists only what remains, so the cache panel count shows the cleared state.
      /// </summary>
      protected void ButtonClearCache_Click(object sender, EventArgs e)
      {
         try
         {
            if (IsAccessAllowed())
            {
               WebController.DebugClearGlobalCache();
            }
         }
         catch (Exception ex)
         {
            // Only the failure label is updated. The report still builds during PreRender unless
            // it fails on its own.
            LabelFailure.Text = "Internal Failure: " + ex.ToString();
         }
      }

      /// <summary>
      /// Removes every realtime viewer registration through WebController. The breakdown built
      /// later in the same request shows the result.
      /// </summary>
      protected void ButtonClearRegistrations_Click(object sender, EventArgs e)
      {
         try
         {
            if (IsAccessAllowed())
            {
               WebController.RemoveAllViewerStatistics();
            }
         }
         catch (Exception ex)
         {
            LabelFailure.Text = "Internal Failure: " + ex.ToString();
         }
      }

      protected void ButtonCollect_Click(object sender, EventArgs e)
      {
         try
         {
            if (IsAccessAllowed())
            {
               // The first collection queues finalizable objects, WaitForPendingFinalizers lets
               // their finalizers run, and the second collection reclaims what those finalizers
               // released. The GC Allocated figure rendered afterwards therefore shows the reduced
               // heap.
               GC.Collect();
               GC.WaitForPendingFinalizers();
               GC.Collect();
            }
         }
         catch (Exception ex)
         {
            LabelFailure.Text = "Internal Failure: " + ex.ToString();
         }
      }

      /// <summary>
      /// Deletes all scheduled tasks through ScheduledTaskController when the caller passes the
      /// access check.
      /// </summary>
      protected void ButtonDeleteScheduledTasks_Click(object sender, EventArgs e)
      {
         try
         {
            if (IsAccessAllowed())
            {
               ScheduledTaskController.DeleteAllTasks();
            }
         }
         catch (Exception ex)
         {
            LabelFailure.Text = "Internal Failure: " + ex.ToString();
         }
      }
   }
}
