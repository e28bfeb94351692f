/*
 * Serves a diagnostics maintenance page with two actions: archiving trace data while keeping a
 * typed number of days, and deleting the realtime trace folder named in application settings.
 * OnPreInit attaches Page_Load, which checks who may see the page and then sets the captions. Each
 * button handler catches every exception, logs it through LoggingManager and passes it to
 * WebController.ReportError. The purge works bottom-up through two static helpers that ignore
 * deletion failures.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;
using System.Configuration;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System.IO;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// This is the trace archive
    /// </summary>
    public partial class DiagnosticArchive : BasePage
    {
        #region Overridden Methods - Required to wire up to events
        /// <summary>
        /// Raises the <see cref="E:System.Web.UI.Control.PreInit"></see> event at the beginning of page initialization.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"></see> object that contains the event data.</param>
        protected override void OnPreInit(EventArgs e)
        {
            // Without this subscription Page_Load, and with it the access check below, would never
            // run.
            base.OnPreInit(e);

            // Now we can wire up page events
            this.Load += new EventHandler(Page_Load);
        }
        #endregion
        #region Page Events
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                string permissionGrantedAccount = WebController.GetSystemSetting("DiagnosticAccount");
                // The signed-in name is compared with the DiagnosticAccount setting, ignoring
                // case. On a mismatch the user is sent home unless they hold the SuperAdmin role
                // and the setting is empty. For example, a blank setting admits any SuperAdmin,
                // while a non-blank setting admits only that one account. A null setting makes
                // ToLower throw, which the catch logs and reports.
                if (!this.Page.User.Identity.Name.ToLower().Equals(permissionGrantedAccount.ToLower()))
                {
                    if (SessionState.SelectedRole != UserRole.SuperAdmin ||
                       !string.IsNullOrEmpty(permissionGrantedAccount))
                    {
                        WebController.Home();
                    }
                }                

                SetUpLocalisedStrings();

                if (!IsPostBack)
                {
                    // Focus is set only on the first request, not on postbacks.
                    AjaxControlToolkit.Utility.SetFocusOnLoad(TextBoxDaysRetain);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ButtonArchive_Click(object sender, EventArgs e)
        {
            try
            {
                // Only entries of at most two characters are acted on, so 0 to 99 days. A longer
                // entry such as 120 does nothing and shows no message. An empty or non-numeric
                // entry passes this check and makes int.Parse throw, which the catch logs and
                // reports.
                if (TextBoxDaysRetain.Text.Length <= 2)
                {
                    int days = int.Parse(TextBoxDaysRetain.Text);
                    WebController.ArchiveTraces(days);
                    LabelArchiveStatus.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_2");
                    LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Trace data was archived", "DaysToRemain", days);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        protected void ButtonRealtimePurge_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing setting goes to the else branch, and its exception is caught by this
                // method's own catch.
                if (ConfigurationManager.AppSettings["RealtimeDiagnosticFileTracingFolderPath"] != null)
                {
                    string realtimeTracingFolderPath = ConfigurationManager.AppSettings["RealtimeDiagnosticFileTracingFolderPath"];
                    string realtimeTracingAbsoluteFolderPath = Server.MapPath("~");
                    // The setting is resolved against the application's physical root. With root
                    // C:\Site and setting Logs\Realtime the folder is C:\Site\Logs\Realtime. A
                    // rooted setting replaces the root entirely, because Path.Combine returns the
                    // second path when it is rooted.
                    realtimeTracingFolderPath = Path.Combine(realtimeTracingAbsoluteFolderPath, realtimeTracingFolderPath);

                    DirectoryInfo realtimeTracingDirectory = new DirectoryInfo(realtimeTracingFolderPath);
                    if (realtimeTracingDirectory.Exists)
                    {
                        DeleteDirectoryAndContents(realtimeTracingDirectory);
                    }

                    // The success text is shown whether or not the folder existed, and even if
                    // some files could not be deleted.
                    LabelRealtimePurgeStatus.Text = LocalizationHelper.GetStringResource("INFO_MESSAGE_31");
                }
                else
                {
                    throw new ApplicationException("Invalid realtime diagnostic tracing folder");
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Any value for the adv query key asks for the advanced summary; without the key the plain
        /// one is rendered. Unlike the other handlers, this one has no try/catch.
        /// </summary>
        protected void LinkSummary_Click(object sender, EventArgs e)
        {
            bool ShowAdvanced = false;

            if (Request.QueryString["adv"] != null)
            {
                ShowAdvanced = true;
            }

            WebController.RenderDiagnosticSummary(ShowAdvanced);
        }
        #endregion
        #region Public Properties

        /// <summary>
        /// Gets the Page Help Id, which is used to determine the open context sensitive help system
        /// </summary>
        /// <value>The help page ID.</value>
        public override int HelpPageID
        {
            get
            {
                return 12010;
            }
        }

        #endregion
        #region Helper Methods

        /// <summary>
        /// Sets up label, errors messages etc. from resource file
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            PanelArchive.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_9");
            PanelRealtimePurge.GroupingText = LocalizationHelper.GetStringResource("HEADER_TEXT_81");

            LinkSummary.Text = LocalizationHelper.GetStringResource("LINK_1");
            LabelNoOfDays.Text = LocalizationHelper.GetStringResource("LABEL_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            RequiredFieldValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_6");
            TextBoxWatermarkExtender1.WatermarkText = LocalizationHelper.GetStringResource("WATERMARK_3");
            RangeValidator1.ErrorMessage = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_7");
            Summary.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            ButtonArchive.Text = LocalizationHelper.GetStringResource("ARCHIVE");
            ButtonRealtimePurge.Text = LocalizationHelper.GetStringResource("PURGE_REALTIME");
        }

        /// <summary>
        /// Works depth-first: each subdirectory is handled before this directory's own files are
        /// cleared and the directory itself is deleted, so di is removed too, not just emptied. If
        /// the final Delete throws, for example because a file is still locked, the exception is
        /// ignored and the directory stays without any error being raised.
        /// </summary>
        static void DeleteDirectoryAndContents(DirectoryInfo di)
        {
            foreach (DirectoryInfo subdir in di.GetDirectories())
            {
                DeleteDirectoryAndContents(subdir);
            }

            CleanAllFilesInDirectory(di);

            try
            {
                di.Delete(true);
            }
            catch (Exception)
            { }                       
        }

        static void CleanAllFilesInDirectory(DirectoryInfo DirectoryToClean)
        {
            // Each file is deleted on its own, so one file that cannot be deleted does not stop
            // the rest; its exception is discarded.
            foreach (FileInfo file in DirectoryToClean.EnumerateFiles())
            {
                try
                {
                    file.Delete();
                }
                catch (Exception)
                { }               
            }
        }

        #endregion
    }
}
