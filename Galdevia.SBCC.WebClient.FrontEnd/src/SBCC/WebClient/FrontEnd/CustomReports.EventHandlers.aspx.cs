namespace Galdevia.SBCC.WebClient.FrontEnd
{
	using System;
	using System.IO;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Text;
	using System.Globalization;
	using System.Collections.Generic;
	using System.Linq;
	using AjaxControlToolkit;
	using Galdevia.CCR.CustomReporting.BusinessLogic;
	using Galdevia.SBCC.Diagnostics;
	using Galdevia.SBCC.WebClient.BusinessLogic;
	using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;
	using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
	using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;
	using RecentReportFile = Galdevia.SBCC.WebClient.BusinessLogic.RecentReportFile;
	using RecentReportsCollection = Galdevia.SBCC.WebClient.BusinessLogic.RecentReportsCollection;
	using StandardParameters = Galdevia.SBCC.WebClient.ServiceAgents.customReportingService.StandardParameters;

	/// <summary>
	/// Web page to support all the Custom Report functions
	/// </summary>
	public partial class CustomReports : BasePage
	{
		#region Enumerations


		#endregion

		#region Event Handler Methods

        /// <summary>
        /// Handles the Click event of LinkView control to generate new custom report with given values
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
        protected void LinkConfigureReportMode_Click(object sender, EventArgs e)
        {
            try
            {
                //process existing report parameters if any
                if (!string.IsNullOrEmpty(this.ReportViewer1.GenerateGUID))
                {
                    //load existing report for possible modification
                    ReportList.SavedReportsDataTable srpt = GetSavedReportsList(true);
                    // Position of the current report's row in the saved list. It stays -1 when no
                    // row's ReportParameterId matches ReportParameterID, and then the
                    // drag-and-drop reload below is skipped.
                    int nIndex = -1;
                    int i = 0;
                    foreach (ReportList.SavedReportsRow rpt in srpt)
                    {
                        if (rpt.ReportParameterId == ReportParameterID)
                        {
                            nIndex = i;
                            break;
                        }
                        ++i;
                    }
                    //set drag container name
                    if (-1 != nIndex)
                    {
                        // Builds the drop item from the list ID and the row index, for example
                        // "<ID>_2" for the third row. HandleDragDrop reads this text, so it must
                        // be set before that call.
                        TextBoxDropItem.Text = DataListSavedReports.ID + "_" + nIndex.ToString();
                        // Reloads the saved report as if it had been dragged onto the viewer, so
                        // its parameters fill the configuration panel for editing.
                        this.HandleDragDrop();
                        //change sidebar pane index
                        this.AccordionMenu.SelectedIndex = 0;
                        // Kept in session alongside the accordion so the saved-reports pane stays
                        // selected on later requests.
                        SessionState.HistoricalReportsSidebarIndex = 0;
                    }
                }

                //change master panel visibility
                if (null != this.Master)
                {
                    // These master-page controls may be absent, so each lookup is null-checked and
                    // skipped when missing.
                    Button bttnGenerateOK = (this.Master.FindControl("ButtonGenerateOK") as Button);
                    if (null != bttnGenerateOK)
                    {
                        bttnGenerateOK.Visible = false;
                    }

                    Button bttnSave = (this.Master.FindControl("ButtonSave") as Button);
                    if (null != bttnSave)
                    {
                        bttnSave.Visible = true;
                    }

					{
						//set master page hint label text
						Label lbl = (this.Master.FindControl("LabelHistoricalHint") as Label);
						if (null != lbl)
						{
							lbl.Text = string.Format(LocalizationHelper.GetStringResource("INFO_MESSAGE_41"), "<br/>");
						}
					}
                }
                // Shows the master panel only after its buttons and hint text are set for
                // configure mode.
                this.ShowHideHistoricMasterPanel(true);

                //update master page buttons visibility
                this.m_configureLinkButton.Attributes.Remove("style");
                // Highlights Configure and resets Generate to the plain style, so exactly one of
                // the two looks active.
                this.m_configureLinkButton.Attributes.Add("style", "background:#ABABAB;font-weight:bold;color:#FFFFFF;");
                this.m_generateLinkButton.Attributes.Remove("style");
                this.m_generateLinkButton.Attributes.Add("style", "font-weight:bold;color:#000000;");

                // Runs after both link styles are set.
                UpdateSubMenuItems();

                //change sidebar selection
                this.PanelReportConfiguration.Enabled = true;
                this.EnableAdd(true);

                // The page works through partial postbacks, so the main update panel must be
                // refreshed explicitly for these changes to reach the browser.
                this.UpdatePanelMain.Update();
            }
            catch (Exception ex)
            {
                //Log the exception and end the response (this is possibly to an AJAX request)
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

		/// <summary>
		/// Handles the Click event of LinkView control to generate new custom report with given values
		/// </summary>
		/// <param name="sender">The source of the event</param>
		/// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
		protected void LinkView_Click(object sender, EventArgs e)
		{
			try
			{
                // Set the data for the chart to be built from
                if (ConnectionType.Saved == this.ReportConnectionType)
                {
                    // Saved reports are located by the key stored when the report was generated,
                    // together with the statistic groups it was built with.
                    this.ReportViewer1.GenerateGUID = this.GenerateKey;
                    this.ReportViewer1.StatisticGroups = this.CustomReportStatisticGroups;
                }
                else
                {
                    if (ConnectionType.Recent == this.ReportConnectionType)
                    {
                        // Recent reports are located by the connection id, which here holds the
                        // recent report's identifier rather than a generate key.
                        this.ReportViewer1.RecentGUID = this.ReportConnectionId;
                    }
                    else
                    {
                        // Any connection type other than Saved or Recent is rejected and goes
                        // through the error handler below.
                        throw new ApplicationException("Invalid report connecton type");
                    }
                }

				// Makes the viewer rebuild even when its inputs look unchanged.
				this.ReportViewer1.ForceUpdate = true;
			}
			catch (Exception ex)
			{
				// A ThreadAbortException is not logged, but it is still passed on to ReportError
				// like any other exception.
				if (ex as System.Threading.ThreadAbortException == null)
				{
					LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
				}
				WebController.ReportError(ex);
			}
		}

        /// <summary>
        /// Handles the Click event of ButtonOk used to remove saved report of recent report from list
        /// </summary>
        /// <param name="sender">The source of event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
        protected void ButtonDeleteOk_Click(object sender, EventArgs e)      
        {
            try
            {
                // The saved list takes precedence: the recent list is only looked at when no saved
                // row is selected.
                if (-1 != this.DataListSavedReports.SelectedIndex)
                {
                    //saved report list
                    ReportList.SavedReportsDataTable savedReports = GetSavedReportsList(true);

                    // The index can be stale if the list changed after the confirmation popup was
                    // shown, so it is bounds-checked first.
                    if (savedReports.Count > this.DataListSavedReports.SelectedIndex)
                    {
                        ReportList.SavedReportsRow report = savedReports[this.DataListSavedReports.SelectedIndex];
                        // DeleteReportName was stored when the confirmation was shown. The delete
                        // only goes ahead if the row at the index still has that name, so a
                        // shifted list cannot remove a different report.
                        if (report.SavedReportName.Equals(this.DeleteReportName))
                        {
                            // Deleting the saved report returns its schedule id, and 0 means no
                            // schedule. The scheduled task is removed only after the report
                            // itself.
                            int nScheduleId = WebController.DeleteSavedReport(report.ReportParameterId);
                            if (0 != nScheduleId)
                            {
                                ScheduledTaskController.DeleteTask(ScheduledTaskController.TaskType.CustomReport, nScheduleId);
                            }

                            // If the currently selected report matches the selected report index clear the 
                            // viewer, since it has just been removed
                            if (-1 != this.ReportParameterID && this.ReportParameterID == report.ReportParameterId)
                            {
                                ButtonCancel_Click(null, null);
                            }
                        }
                        // The selection and pending name are reset whether or not the delete ran,
                        // so a stale confirmation cannot be replayed.
                        this.DeleteReportName = string.Empty;
                        this.DataListSavedReports.SelectedIndex = -1;
                        EnableDelete(false);
                        EnableCopy(false);
                        // Fetched again without the cached copy so the rebind reflects the
                        // deletion.
                        savedReports = GetSavedReportsList(false);
                        this.BindReportMenuListControls();
                    }
                }
                else
                {
                    if (-1 != this.DataListRecentReports.SelectedIndex)
                    {
                        // recent report list
                        List<RecentReportFile> recentReports = GetRecentReportsList(this.LabelReportTypeName.Text);

                        if (recentReports.Count > this.DataListRecentReports.SelectedIndex)
                        {

                            // The timestamp is an ISO 8601 to specific the filename
                            // this is how we validate that we have the right file
                            if (recentReports[this.DataListRecentReports.SelectedIndex].Timestamp.ToString("u").Equals(this.DeleteReportName))
                            {
                                // If the currently selected report matches the selected report index clear the 
                                // viewer, since it has just been removed
                                if (recentReports[this.DataListRecentReports.SelectedIndex].Title.Equals(this.ReportViewer1.Title))
                                {
                                    this.ButtonCancel_Click(null, null);
                                }

                                // determine the path of the folder
                                string root = Server.MapPath(RecentReportsFolderName);
                                // Recent reports live in a folder per user, named by the user id
                                // under the recent-reports root.
                                string path = Path.Combine(root, SessionState.UserId.ToString());

                                RecentReportsCollection reports = new RecentReportsCollection(new DirectoryInfo(path));
                                // Removal goes through the collection built on the user's folder,
                                // not through the in-memory list read above.
                                reports.Remove(recentReports[this.DataListRecentReports.SelectedIndex]);
                            }
                            this.DeleteReportName = string.Empty;
                            this.DataListRecentReports.SelectedIndex = -1;
                            EnableDelete(false);
                            EnableCopy(false);
                            this.BindReportMenuListControls();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                //Log the exception and end the response (this is possibly to an AJAX request)
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of DDLScheduled control for automatic and manual schedule setting
        /// </summary>
        /// <param name="sender">The source of event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
        protected void DDLScheduled_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The value is compared with the localized resource text, so list item values must
                // come from the same resources.
                if (this.DDLScheduled.SelectedItem.Value == LocalizationHelper.GetStringResource("MANUAL"))
                {
                    this.DisplayManualScheduleControls();

                    if (-1 != this.ReportParameterID)
                    {
                        ReportSavedParameters srpt = WebController.LoadSavedReportParameterSet(this.ReportParameterID);
                        // Every level of the loaded parameters is checked, because a report with
                        // no id or no scheduled id has no schedule to remove. Zero means none.
                        if (null != srpt && 0 != srpt.ReportId && null != srpt.scheduledReportProperties && 0 != srpt.scheduledReportProperties.ScheduledReportID)
                        {
                            // Remembered so the existing schedule can be removed once the report
                            // is switched to manual.
                            this.DeleteScheduleID = srpt.scheduledReportProperties.ScheduledReportID;
                        }
                    }
                }
                else
                {
                    if (this.DDLScheduled.SelectedItem.Value == LocalizationHelper.GetStringResource("AUTOMATIC"))
                    {
                        // Only the two known values change the controls. Any other value leaves
                        // them as they are.
                        this.DisplayAutomaticSheduleControls();
                    }
                }

                //update supervisors report sidebar
                if (null != this.Master)
                {
                    UpdatePanel upHistoric = (this.Master.FindControl("UpdatePanelHistoric") as UpdatePanel);
                    if (null != upHistoric)
                    {
                        // The schedule controls sit in the master's historic panel, which
                        // refreshes separately from the main panel.
                        upHistoric.Update();
                    }
                }
            }
            catch (Exception ex)
            {
                //Log the exception and end the response (this is possibly to an AJAX request)
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of ButtonGenerateOK to generate new Custom Report using the values 
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
        protected void ButtonGenerateOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first so a message left over from an earlier attempt does not stay on
                // screen after a successful generate.
                this.LabelFailure.Text = string.Empty;

                if (this.Page.IsValid)
                {
					//validate report times
					if (this.CheckReportTimes())
					{
						//validate thresholds
						if (this.CheckThresholds())
						{
							// set the connection for the chart to be built from
							this.ReportConnectionId = this.CustomReportFilePath;
							// Generating always switches the viewer source to Saved, using the
							// custom report file path as the connection.
							this.ReportConnectionType = ConnectionType.Saved;

							//build report parameters
							ReportSavedParameters repParams = this.BuildReportParameters(0);

							ServiceAgents.customReportingService.StatisticGroups rptStatisticGroups = (ServiceAgents.customReportingService.StatisticGroups)this.CustomReportStatisticGroups;

							StandardParameters stdParam = new StandardParameters()
							{
								StartDate = repParams.StartDate,
								EndDate = repParams.EndDate,
								StartHours = repParams.StartTime,
								EndHours = repParams.EndTime,
								IncludeSaturdays = repParams.IncludeSaturdays,
								IncludeSundays = repParams.IncludeSundays,
								IncludeInternalCalls = repParams.IncludeInternal,
								AnswerThreshold = repParams.ASAThreshold,
								LostThreshold = repParams.LostCallThreshold,
								MinTalkThreshold = repParams.MinTalkTime,
								MaxTalkThreshold = repParams.MaxTalkTime,
								PreviewOnly = false
							};

							// Stays null unless a placeholder file exists and an in-page recent
							// entry is created. In that case a fresh path is built further down.
							string fileName = null;

							// determine the path of the folder
							string root = Server.MapPath(RecentReportsFolderName);
							string path = Path.Combine(root, SessionState.UserId.ToString());

							// load main report first then register for possibly delayed loading
							if (!this.CheckBoxNewWindow.Checked)
							{
								RecentReportsCollection reports = new RecentReportsCollection(new DirectoryInfo(path));

								//placeholder file
								string pPath = Server.MapPath(PlaceholderFileName);
								string tempFileName = null;
								// The finally block always deletes the temporary copy, including
								// when Add or any later step throws. Add is therefore expected to
								// keep its own file from the copy.
								try
								{
									if (File.Exists(pPath))
									{
										//move placeholder
										string ext = Path.GetExtension(pPath);
										string pDir = Path.GetDirectoryName(pPath);
										if (null != pDir)
										{
											// A GUID-named copy beside the placeholder, keeping
											// its extension, so concurrent requests never share a
											// file.
											tempFileName = Path.Combine(pDir, Guid.NewGuid().ToString() + ext);
											File.Copy(pPath, tempFileName);

											// Registers the new recent entry with size 0. The
											// render below writes into the file the entry points
											// to.
											RecentReportFile newReport = reports.Add(new FileInfo(tempFileName), 0, this.TextboxReportName.Text, this.LabelReportTypeName.Text);
											fileName = newReport.File.FullName;

											// Update our listing of recent reports
											this.BindReportMenuListControls();

											this.InitializeDropSources();
											this.DataListSavedReports.SelectedIndex = -1;

											// Select the report we just created
											this.DataListRecentReports.SelectedIndex = this.DataListRecentReports.Items.Count - 1;
											this.AccordionMenu.SelectedIndex = 1;
											SessionState.HistoricalReportsSidebarIndex = 1;
											this.EnableDelete(true);
											this.EnableCopy(false);

											//handle these as current report is Configure
											this.m_generateLinkButton.Attributes.Remove("style");
											this.m_configureLinkButton.Attributes.Remove("style");
											// With no saved parameter set (-1) the Generate and
											// Configure links have nothing to act on, so they are
											// disabled instead of styled.
											if (-1 == this.ReportParameterID)
											{
												this.m_generateLinkButton.Enabled = false;
												this.m_configureLinkButton.Enabled = false;
											}
											else
											{
												this.m_generateLinkButton.Attributes.Add("style", "font-weight:bold;color:#000000;");
												this.m_configureLinkButton.Attributes.Add("style", "font-weight:bold;color:#000000;");
											}
											this.UpdateSubMenuItems();
											this.EnableAdd(true);

											// The pane switch is run on the client after a delay
											// so the accordion's script setup has finished first.
											string script = "window.setTimeout('setAccordionPane(1)', " + ACCORDION_EVENT_SETUP_DELAY_MS.ToString() + ");";
											ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "setPaneScript", script, true);
										}
									}
								}
								finally
								{
									if (null != tempFileName && File.Exists(tempFileName))
									{
										File.Delete(tempFileName);
									}
								}
							}

							//create the render file
							if (null == fileName)
							{
								// Used for new-window renders or when no placeholder exists, for
								// example "<user folder>\<guid><placeholder extension>".
								fileName = Path.Combine(path, Guid.NewGuid().ToString() + Path.GetExtension(PlaceholderFileName));
							}

							// register for possibly delayed loading
							string reportGUIDString = WebController.RegisterReportForRendering(this.ReportConnectionId, stdParam, rptStatisticGroups, fileName, SessionState.UserId, this.TextboxReportName.Text, this.LabelReportTypeName.Text, !this.CheckBoxNewWindow.Checked);

							// Store the generation key for when we need it again for InitializeReportViewer
							// Setting this field will make it retrievable also from the ViewStates for Ajax callbacks
							this.GenerateKey = reportGUIDString;

							//redirect to report viewer with report parameters
							if (this.CheckBoxNewWindow.Checked)
							{
								// The new window's viewer finds the parameters in session through
								// this prefix plus the key, so they must be stored before the
								// window script runs.
								SessionStateManager.Set(m_sessionReportParameterKeyPrefix + reportGUIDString, repParams);

								//report viewer recent list reload
								this.IsRecentUpdatePending = true;

								string strReportViewerUrl = SiteMapHelper.CreateSitePath(new Uri("Supervisor/HistoricalReports/CustomReportViewer.aspx?ReportKey={0}", UriKind.Relative)).ToString();

								StringBuilder script = new StringBuilder();
								// AppendFormat fills the {0} in the viewer URL with the
								// URL-encoded report key.
								script.AppendFormat("window.open('" + strReportViewerUrl + "', '_blank', '');", Server.UrlEncode(reportGUIDString));
								ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "ShowReport", script.ToString(), true);
							}
							else
							{
								// update report viewer
								this.ReportViewer1.Title = this.TextboxReportName.Text;
								this.ReportViewer1.ReportSavedParameters = repParams;
								// Only sets a flag. The render itself happens later in the page
								// lifecycle.
								this.m_renderReport = true;
								this.HideReportsPanel();
							}

							//update report last run time
							if (-1 != this.ReportParameterID)
							{
								ReportSavedParameters srpt = WebController.LoadSavedReportParameterSet(this.ReportParameterID);
								if (null != srpt)
								{
									//update last run time
									srpt.LastRunDate = DateTime.Now;

									//update next run time formnanual execution
									if (null != srpt.NextRunDate && srpt.NextRunDate.Value == DateTime.MinValue)
									{
										srpt.NextRunDate = null;
									}

									WebController.UpdateReportParameters(srpt);
								}
								else
								{
									this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_70");
								}
							}
						}
						else
						{
							this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_66"); //Lost Calls Threshold must be greater than Minimum Talk Time.
							this.DDLLostCallsThreshold.Focus();
						}
					}
					else
					{
						this.LabelFailure.Text = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_38"); //start time must be earlier than end time
						this.TextBoxWorkingHoursStart.Focus();
					}
                }
                // Refreshed on every path, including validation failures, so the failure text and
                // focus reach the browser.
                this.UpdatePanelMain.Update();
            }
            catch (Exception ex)
            {
                //Log the exception and end the response (this is possibly to an AJAX request)
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of ButtonDelete to delete selected report from list
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
        protected void ButtonDeleteSelected_Click(object sender, EventArgs e)
        {
            try
            {
                if (-1 != this.DataListSavedReports.SelectedIndex)
                {
                    //saved user report list
                    ReportList.SavedReportsDataTable savedReports = GetSavedReportsList(true);

                    // The index is bounds-checked because the list can change between postbacks.
                    if (null != savedReports && savedReports.Count > this.DataListSavedReports.SelectedIndex)
                    {
                        this.LabelConfirmDeleteReport1.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_10"); //Are you sure you want to delete the custom report selected?
                        this.LabelConfirmDeleteReportName.Text = savedReports[this.DataListSavedReports.SelectedIndex].SavedReportName;
                        this.UpdatePanelMain.Update();

                        ScriptManager sm = ScriptManager.GetCurrent(this);
                        if (null != sm)
                        {
                            sm.SetFocus(this.ButtonDeleteOk);
                        }
                        this.PopUpConfirmDeleteReport.Show();

                        // Stored after the popup is set up. ButtonDeleteOk_Click compares against
                        // this name before deleting.
                        this.DeleteReportName = this.LabelConfirmDeleteReportName.Text;
                    }
                }
                else
                {
                    if (-1 != this.DataListRecentReports.SelectedIndex)
                    {
                        //recent report list
                        List<RecentReportFile> recentReports = GetRecentReportsList(this.LabelReportTypeName.Text);

                        if (recentReports.Count > this.DataListRecentReports.SelectedIndex)
                        {
                            RecentReportFile report = recentReports[this.DataListRecentReports.SelectedIndex];
                            string sTimeSeparator = CultureInfo.CurrentUICulture.DateTimeFormat.TimeSeparator;
                            this.LabelConfirmDeleteReport1.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_21"); //Are you sure you want to delete the selected report?

                            // Each time part is padded to two digits with the culture's separator,
                            // for example 9, 5 and 3 with ":" become "09:05:03".
                            this.LabelConfirmDeleteReportName.Text = report.Title + " " + report.Timestamp.ToShortDateString() + " " +
                                string.Format("{0:D2}{1}{2:D2}{3}{4:D2}", report.Timestamp.Hour, sTimeSeparator, report.Timestamp.Minute, sTimeSeparator, report.Timestamp.Second);
                            this.UpdatePanelMain.Update();

                            ScriptManager sm = ScriptManager.GetCurrent(this);
                            if (null != sm)
                            {
                                sm.SetFocus(this.ButtonDeleteOk);
                            }
                            this.PopUpConfirmDeleteReport.Show();

                            // The timestamp is an ISO 8601 to specific the filename
                            // this is how we validate that we have the right file
                            this.DeleteReportName = recentReports[this.DataListRecentReports.SelectedIndex].Timestamp.ToString("u");
                        }
                    }
                }
                // Resets the mode flag, so the target list is not treated as the supervisor copy
                // list.
                SessionState.TargetListIsSupervisors = false;
            }
            catch (Exception ex)
            {
                //Log the exception and end the response (this is possibly to an AJAX request)
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of ButtonCopySupervisors control
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ButtonCopySelected_Click(object sender, EventArgs e)
        {
			try
			{
				//handle target list
                if (-1 != this.DataListSavedReports.SelectedIndex)
                {
                    //get report name
                    ReportList.SavedReportsDataTable reports = GetSavedReportsList(true);
                    if (reports.Count > this.DataListSavedReports.SelectedIndex)
                    {
                        string sSelectedReportName = reports[this.DataListSavedReports.SelectedIndex].SavedReportName;

                        //set default params if current report is selected
                        ReportList.SavedReportsRow repRow = reports[this.DataListSavedReports.SelectedIndex];
                        if (repRow.SavedReportName.Equals(sSelectedReportName) && 0 != repRow.ReportParameterId)
                        {
                            bool bRetain; //ignored

                            //load and show prepared report
                            if (this.GetAndLoadSavedReportParameters(repRow.ReportParameterId, out bRetain))
                            {
                                // bRetain from the load controls whether the reports panel is
                                // reset when it is shown.
                                this.ShowReportsPanel(true, !bRetain);

                                this.PanelReportViewer.CssClass = "";
                                this.LabelPanelDragText.Visible = false;
                                this.UpdatePanelMain.Update();
                            }
                            else
                            {
                                this.DataListSavedReports.SelectedIndex = -1;
                                this.EnableDelete(false);
                                this.EnableCopy(false);
                                this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_70");
                                return;
                            }
                        }
                    }

                    //handle target list
                    this.LabelSelectTargets.Text = LocalizationHelper.GetStringResource("SELECT_SUPERVISORS") + LocalizationHelper.GetStringResource("SEPERATOR");
                    this.ButtonDone.Text = LocalizationHelper.GetStringResource("COPY"); //"Copy"

                    //get accessable supervisor list
                    List<string> userTargetsList = new List<string>();
                    TargetValuesCollection userTargets = WebController.GetAllSupervisors();
                    //sort
                    userTargets.Sort();
                    for (int i = 0; i < userTargets.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(userTargets[i].TargetValue))
                        {
                            userTargetsList.Add(userTargets[i].TargetValue);
                        }
                    }

                    //prepare view
                    this.CBLTargets.Items.Clear();
                    // With no supervisors, Done is disabled and focus moves to Cancel, so the
                    // dialog can only be closed.
                    if (userTargetsList.Count == 0)
                    {
                        this.ButtonDone.Enabled = false;
                        this.LabelNoTargets.Text = string.Empty;
                        this.LabelNoTargets.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_22"); //No supervisors defined.
                        this.LabelNoTargets.Visible = true;

                        ScriptManager sm = ScriptManager.GetCurrent(this);
                        if (null != sm)
                        {
                            sm.SetFocus(this.ButtonCopyCancel);
                        }
                    }
                    else
                    {
                        this.LabelNoTargets.Visible = false;
                        this.ButtonDone.Enabled = true;
                        this.CBLTargets.Items.Clear();
                        //copy all supervisors to target list
                        this.CBLTargets.DataSource = userTargetsList;
                        this.CBLTargets.DataBind();

                        //check chosen items if any
                        if (this.TextBoxTarget.Text.Length > 0)
                        {
                            List<string> names = new List<string>();
                            List<string> nameList = new List<string>(this.TextBoxTarget.Text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries));
                            foreach (string list in nameList)
                            {
                                string sName = list;
                                if (sName.EndsWith("\r"))
                                {
                                    sName = sName.Substring(0, (sName.Length - 1));
                                }
                                List<string> everyname = new List<string>(sName.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                                foreach (string supersisor in everyname)
                                {
                                    string sname = supersisor;
                                    if (sname.Length > 0)
                                    {
                                        names.Add(sname);
                                    }
                                }
                            }

                        }
                        ScriptManager sm = ScriptManager.GetCurrent(this);
                        if (null != sm)
                        {
                            sm.SetFocus(CBLTargets);
                        }
                    }

                    this.ButtonCopyCancel.Visible = true;

                    // Set before the popup opens so later handlers treat the target list as
                    // supervisors.
                    SessionState.TargetListIsSupervisors = true;
                    this.PopUpPanelSupervisors.Show();
                }
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
				WebController.ReportError(ex);
			}
        }

        /// <summary>
        /// Handles the Click event of the ButtonCopyOk control used for copying supervisors
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ButtonCopyOk_OnClick(object sender, EventArgs e)
        {
            //handle target list
            this.LabelSelectTargets.Text = LocalizationHelper.GetStringResource("SELECT_SUPERVISORS") + LocalizationHelper.GetStringResource("SEPERATOR");
            this.ButtonDone.Text = LocalizationHelper.GetStringResource("COPY"); //"Copy"
            this.PopUpPanelSupervisors.Show();
            this.PanelSelector.Enabled = true;
        }

        /// <summary>
        /// Handles the Click event of the ButtonNewTemplate control for creating new report
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
        protected void ButtonNewTemplate_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears state first so nothing from the previous report leaks into the new
                // template.
                this.ClearSessionAndViewstate();

                this.SetUpScreen();
                SessionState.TargetListIsSupervisors = false;

                this.DataListSavedReports.SelectedIndex = -1;
                this.DataListRecentReports.SelectedIndex = -1;
                this.EnableDelete(false);
                this.EnableCopy(false);
                this.UpdatePanelMain.Update();

                // A new report is named after its report type by default.
                this.TextboxReportName.Text = this.LabelReportTypeName.Text;
                this.DisplayManualScheduleControls();

                //Set panel values
                this.ShowReportsPanel(false, true);

                this.TextboxReportName.Focus();
                this.PanelReportViewer.CssClass = "";
                this.LabelPanelDragText.Visible = false;
                SessionState.TargetListIsSupervisors = false;
            }
            catch (Exception ex)
            {
                //Log the exception and end the response (this is possibly to an AJAX request)
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of ButtonCancel to clear all controls values and set default on a current web page
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data</param>
        protected void ButtonCancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Session and view state are cleared before the controls are reset, so the reset
                // values are not overwritten by stale state.
                this.ClearSessionAndViewstate();
                this.ClearValues();
                this.HideReportsPanel();
                this.SetUpScreen();

                //Restore the initial report view
                this.PanelReportViewer.CssClass = "dropTarget_dropped_Historic";
                this.LabelPanelDragText.Visible = true;

                this.EnableCopy(false);
                this.UpdatePanelMain.Update();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of ButtonSave control
        /// </summary>
        /// <param name="sender">The source of the event</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.LabelFailure.Text = string.Empty;

                if (this.Page.IsValid)
                {
					//validate report times
					if (this.CheckReportTimes())
					{
						//validate thresholds
						if (this.CheckThresholds())
						{
							string sval;
							//handle new report name
							if (-1 == this.ReportParameterID)
							{
								//check for existing report name
								int nPid;
								if (!CheckExistingReportName(this.TextboxReportName.Text, out nPid))
								{
									this.DataListSavedReports.SelectedIndex = -1;
									//save report - new
									sval = this.SaveUpdateExistingReport(true, 0, this.LabelReportTypeName.Text);
								}
								else
								{
									ScriptManager sm = ScriptManager.GetCurrent(this);
									if (null != sm)
									{
										sm.SetFocus(this.ButtonSaveErrorNo);
									}
									// When the name is taken nothing is saved, and sval is left
									// empty so the saved message does not appear.
									this.PopUpReportNameAlreadyExists.Show();
									sval = string.Empty;
								}
							}
							else
							{
								//check for changing report name
								ReportSavedParameters srpt = WebController.LoadSavedReportParameterSet(this.ReportParameterID);

								// Renaming a saved report saves a new report under the new name.
								// The original stays under its old name.
								if (srpt.SavedReportName != this.TextboxReportName.Text) // changing the report name - check for existing report name
								{
									int nPid;
									if (!this.CheckExistingReportName(this.TextboxReportName.Text, out nPid))
									{
										//no other report name - save as new
										this.DataListSavedReports.SelectedIndex = -1;
										//save report - new
										sval = this.SaveUpdateExistingReport(true, 0, this.LabelReportTypeName.Text);
									}
									else
									{
										ScriptManager sm = ScriptManager.GetCurrent(this);
										if (null != sm)
										{
											sm.SetFocus(this.ButtonSaveErrorNo);
										}
										this.PopUpReportNameAlreadyExists.Show();
										sval = string.Empty;
									}
								}
								else
								{
									//save report - existing
									sval = this.SaveUpdateExistingReport(false, 0, this.LabelReportTypeName.Text);
								}
							}

							//show message
							if (!string.IsNullOrEmpty(sval))
							{
								this.LblSaveOk.Text = sval;

								ScriptManager sm = ScriptManager.GetCurrent(this);
								if (null != sm)
								{
									sm.SetFocus(this.ButtonSaveOk);
								}
								this.PopUpReportSavedOk.Show();
							}
						}
						else
						{
							this.LabelFailure.Text = LocalizationHelper.GetStringResource("ERROR_MESSAGE_66"); //Lost Calls Threshold must be greater than Minimum Talk Time.
							this.DDLLostCallsThreshold.Focus();
						}
                    }
					else
					{
						this.LabelFailure.Text = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_38"); //start time must be earlier than end time
						this.TextBoxWorkingHoursStart.Focus();
					}
                }
                this.UpdatePanelMain.Update();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

		#endregion
    }
}
