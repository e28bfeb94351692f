/*
 * Runs the first load and every postback of a multi-step wizard that builds a custom report made
 * of several report objects, and handles a logo upload for it. On first load, Page_Load fills the
 * language list, creates a result item, grid list and table-field entry for each object slot, and
 * reads the "i" query value: it either starts a new report, recovers a saved wizard report, or
 * opens a report for update with its title locked. On postbacks, Page_Load copies the posted
 * grouping and sort choices into view state under keys that end with the current object index.
 * Page_PreRender then reads those keys back to reselect the dropdowns, writes step headers and
 * step titles from the step-index arithmetic, localises the pager and picks the form's default
 * button. The properties at the top keep wizard flags in view state so they survive between
 * requests. Each handler catches every exception, logs it and passes it to
 * WebController.ReportError instead of letting it escape.
 */
#region pragmas

#pragma warning disable 1591

#endregion pragmas

namespace Galdevia.SBCC.WebClient.FrontEnd 
{
	#region using
	
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Web;
	using System.Web.UI.WebControls;
    
    using Galdevia.CCR.CustomReporting.BusinessLogic;
	using Galdevia.SBCC.WebClient.BusinessLogic;
    using Galdevia.SBCC.WebClient.Controls;
    using Galdevia.SBCC.WebClient.ServiceAgents;
    using Galdevia.SBCC.Diagnostics;
    using CustomReportsCollection = Galdevia.SBCC.WebClient.BusinessLogic.CustomReportsCollection;
    using ExceptionParser = Galdevia.SBCC.Diagnostics.ExceptionParser;
    using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;

	#endregion

	/// <summary>
	/// Provides a custom options and generation wizard for the easy creation of reports based on templates
	/// </summary>
    public partial class CustomWizard : BasePage
	{
        #region Protected Props

        /// <summary>
        /// Step indexes held in view state. When nothing is stored, the getter returns a fresh
        /// empty list that is never saved, so adding to it has no lasting effect unless the list is
        /// assigned back through the setter.
        /// </summary>
        internal List<int> DisabledSteps
        {
            get 
            {
                // A null check is enough here because only the setter writes this key, and it
                // always stores a List<int>.
                if (ViewState[CustomWizard.VIEWSTATE_DISABLED_STEPS] != null)
                {
                    return (List<int>)ViewState[CustomWizard.VIEWSTATE_DISABLED_STEPS];
                }
                return new List<int>();
            }
            set 
            {
                ViewState[CustomWizard.VIEWSTATE_DISABLED_STEPS] = value;
            }
        }

        /// <summary>
        /// Step indexes held in view state. It works like DisabledSteps: an unset value reads as a
        /// new, unsaved empty list, so changes must be written back through the setter to persist.
        /// </summary>
        internal List<int> HiddenSteps
        {
            get
            {
                if (ViewState[CustomWizard.VIEWSTATE_HIDDEN_STEPS] != null)
                {
                    return (List<int>)ViewState[CustomWizard.VIEWSTATE_HIDDEN_STEPS];
                }
                return new List<int>();
            }
            set
            {
                ViewState[CustomWizard.VIEWSTATE_HIDDEN_STEPS] = value;
            }
        }

        /// <summary>
        /// Flag recovered from a saved wizard report. It reads as true until something sets it.
        /// </summary>
        internal bool GenerateAddTitle
        {
            set
            {
                ViewState[CustomWizard.VIEWSTATE_GENERATE_ADD_TITLE] = value;
            }
            get
            {
                // An unset key defaults to true, so a new report behaves as if the title is added.
                return (ViewState[CustomWizard.VIEWSTATE_GENERATE_ADD_TITLE] == null ? true : (bool)ViewState[CustomWizard.VIEWSTATE_GENERATE_ADD_TITLE]);
            }
        }

        /// <summary>
        /// Set to true only when an existing report that the wizard did not create is opened for
        /// update. It reads as false until then.
        /// </summary>
        internal bool GenerateUpdate
        {
            set
            {
                ViewState[CustomWizard.VIEWSTATE_GENERATE_UPDATE] = value;
            }
            get
            {
                return (ViewState[CustomWizard.VIEWSTATE_GENERATE_UPDATE] == null ? false : (bool)ViewState[CustomWizard.VIEWSTATE_GENERATE_UPDATE]);
            }
        }

        /// <summary>
        /// Shape value stored from a recovered wizard result. It reads as 0 when unset.
        /// </summary>
        internal int UpdateShape
        {
            set
            {
                ViewState[CustomWizard.VIEWSTATE_UPDATE_SHAPE] = value;
            }
            get
            {
                return (ViewState[CustomWizard.VIEWSTATE_UPDATE_SHAPE] == null ? 0 : (int)ViewState[CustomWizard.VIEWSTATE_UPDATE_SHAPE]);
            }
        }

        /// <summary>
        /// Controls whether choosing a first sort field also enables the second sort dropdown in
        /// Page_PreRender. It defaults to true when unset.
        /// </summary>
        internal bool EnableIntermediateSteps
        {
            set 
            {
                ViewState[CustomWizard.VIEWSTATE_ENABLE_INTERMEDIATE_STEPS] = value;
            }
            get 
            {
                return (ViewState[CustomWizard.VIEWSTATE_ENABLE_INTERMEDIATE_STEPS] == null ? true : (bool)ViewState[CustomWizard.VIEWSTATE_ENABLE_INTERMEDIATE_STEPS]);
            }
        }

        #endregion

        #region Page Methods

        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Holds the lock object taken in the setup loop. It is declared outside the try block
            // but is not read after the lock.
            object syncTableFieldsObj = null;
            try
            {
                #region First time page setup

                // All one-time setup happens only on the first GET. Later requests rebuild their
                // state from view state and the posted form instead.
                if (!Page.IsPostBack)
                {
                    #region Basic setup

                    this.Setup();

                    // A new GUID for each first load. It prefixes the m_tableFields keys, so
                    // entries from separate wizard instances sharing that dictionary do not
                    // collide.
                    this.TextBoxMoveKey.Text = Guid.NewGuid().ToString();

                    #region Setup Languages

                    // Fills the language dropdown from the available cultures.
                    List<LocalizationHelper.GlobalCulture> cultures = LocalizationHelper.AvailableGlobalLanguages;
                    string culture = string.Empty;

                    // An item is added only when its CultureName differs from the previous entry's
                    // name, so runs of repeated names keep just their first value. For the names
                    // A, A, B, A the list gets A, B, A.
                    foreach (var globalCulture in cultures)
                    {
                        if (culture == string.Empty)
                        {
                            culture = globalCulture.CultureName;
                            ListItem newCulture = new ListItem(globalCulture.CultureName, globalCulture.CultureValue);
                            this.DropDownListLanguage.Items.Add(newCulture);
                        }
                        else if (culture != globalCulture.CultureName)
                        {
                            culture = globalCulture.CultureName;
                            ListItem newCulture = new ListItem(globalCulture.CultureName, globalCulture.CultureValue);
                            this.DropDownListLanguage.Items.Add(newCulture);
                        }
                    }

                    // The browser's preferred culture is selected only if the list holds an item
                    // with that value. Otherwise the dropdown keeps its default selection.
                    string preferredCulture = LocalizationHelper.SelectPreferredLanguage(Request);
                    var prefItem = this.DropDownListLanguage.Items.FindByValue(preferredCulture);
                    if (prefItem != null)
                    {
                        this.DropDownListLanguage.SelectedValue = preferredCulture;
                    }
                   
                    #endregion

                    #region Setup data

                    // Must run before the loop, because the loop reads m_autoSelectIndexes.
                    EnsureDataSetIndexes();

                    int objectIndex;
                    // The bound uses <=, so the loop runs m_lengthPlaceholders + 1 times. With 3
                    // placeholders it prepares object slots 0 to 3.
                    for (objectIndex = 0; objectIndex <= m_lengthPlaceholders; objectIndex++)
			        {
				        SetObject(objectIndex, this.CreateWizardResultItem());
                        SetGridItems(objectIndex, new List<GridItem>());

                        // Writes to the shared m_tableFields dictionary are serialised on
                        // m_syncTableFieldsObj. The dictionary key is the move key followed by the
                        // object index, for example "<guid>0" and "<guid>1".
                        lock (syncTableFieldsObj = m_syncTableFieldsObj)
				        {
					        m_tableFields.Add(this.TextBoxMoveKey.Text + objectIndex.ToString(), new List<int>());
                            // When the call-centre data set has an auto-select index, each object
                            // starts with that index as its only table field. Otherwise its list
                            // stays empty.
                            if (m_autoSelectIndexes.ContainsKey(DataSets.CallCenterDataSet.ToString()))
					        {
						        m_tableFields[this.TextBoxMoveKey.Text + objectIndex.ToString()].Add(m_autoSelectIndexes[DataSets.CallCenterDataSet.ToString()]);
					        }
				        }

                        // Runs after the slot's result item, grid list and table fields exist.
                        this.SetupDefaultResults(objectIndex);
			        }

                    this.SetupDisabledSteps();

                    this.DisableButtonsOnClick();

                    this.EnableAdvancedMode(false);

                    #endregion

                    #region Init Images

                    // The logo folder path is resolved only while it is still null, so it is
                    // mapped once and then reused by ButtonPreviewImage_Click.
                    if (m_temporaryImagesFolderPath == null)
                    {
                        m_temporaryImagesFolderPath = System.Web.HttpContext.Current.Server.MapPath(LOGO_IMAGES_FOLDER_NAME);
                    }
                    
                    #endregion

                    #endregion
                    #region Recover or load from report file

                    // Without an "i" value the wizard is disabled and an error message is shown. A
                    // value of -1 starts a new report, and any other number is read as an index
                    // into the user's saved reports.
                    if (!string.IsNullOrEmpty(Request.QueryString["i"]))
                    {
                        // A value that is not a number makes int.Parse throw, and the outer catch
                        // logs and reports it.
                        int reportID = int.Parse(Request.QueryString["i"]);
                        if (reportID != -1)
                        {
                            // Saved reports are read from a subfolder named after the current user
                            // ID, so the index refers to that user's files only.
                            string reportFolder = Server.MapPath("~/supervisor/historicalreports/custom/");
                            string destinationFolder = Path.Combine(reportFolder, SessionState.UserId.ToString());
                            CustomReportsCollection customReports = new CustomReportsCollection(new DirectoryInfo(destinationFolder));
                            // An index at or beyond the file count throws ApplicationException,
                            // which the outer catch logs and reports.
                            if (customReports.ReportFiles.Count > reportID)
                            {
                                // Reports created by the wizard can be fully recovered for
                                // editing. Other reports only keep their title and get a new
                                // layout generated for update.
                                if (customReports.ReportFiles[reportID].IsWizardCreated)
                                {
                                    #region load the full state for the wizard and recover the wizard on success

                                    try
                                    {
                                        bool addTitle;
                                        int shape;
                                        // Rebuilds the wizard result from the saved file and
                                        // outputs its shape and add-title flag. Any failure here
                                        // is handled by the inner catch, which disables only the
                                        // wizard instead of running the outer error path.
                                        WizardResult result = WizardGenerator.Recover(customReports.ReportFiles[reportID].File.FullName, m_temporaryImagesFolderPath, SessionState.SessionId, out shape, out addTitle);
                                        this.SetWizardResult(result, shape);
                                        // When the saved report did not add the title itself, the
                                        // title text comes from the report file's title.
                                        if (!addTitle)
                                        {
                                            this.TextBoxTitle.Text = customReports.ReportFiles[reportID].Title;
                                        }
                                        this.GenerateAddTitle = addTitle;
                                        this.UpdateShape = (int)result.Shape;

                                        // Only a recovered shape of 3 switches the wizard into
                                        // advanced mode. m_setAdvancedModeBox then carries that
                                        // choice to Page_PreRender, which ticks the mode check box
                                        // once.
                                        switch (shape)
                                        {
                                            case 3: 
                                                this.EnableAdvancedMode(true);
                                                m_setAdvancedModeBox = true;
                                                break;
                                            default:
                                                break;
                                        }

                                        // Marks every recovered object as completed. For example,
                                        // 3 items give 2, so Page_PreRender titles objects 0 to 2
                                        // with their type and subtitle.
                                        MaxObjectsCompleted = result.Items.Count - 1;

                                        AjaxControlToolkit.Utility.SetFocusOnLoad(this.TextBoxTitle);
                                    }
                                    catch (Exception e1)
                                    {
                                        // A failed recovery leaves the page showing the error text
                                        // plus the report title and the full exception message.
                                        // The wizard stays disabled.
                                        this.WizardCtrl.Enabled = false;
                                        ExceptionParser parser = new ExceptionParser(e1);
                                        this.SetMessage(LocalizationHelper.GetStringResource("WIZARD_ERROR_7") + " '" + customReports.ReportFiles[reportID].Title + "' :  " + parser.GetFullMessage());
                                    }

                                    #endregion
                                }
                                else
                                {
                                    #region load the title for updates only and disable the title editing

                                    // Locks every title, logo, size and shape control.
                                    // Page_PreRender reads TextBoxTitle.Enabled to choose the
                                    // header wording, so disabling it here also selects the
                                    // update-style header text.
                                    this.TextBoxTitle.Enabled = this.PanelColorTitle.Enabled = this.PickerColorTitle.Enabled = this.RadioButtonImage.Enabled = this.FileLogo.Enabled = this.ButtonPreview.Enabled = this.ImageLogo.Enabled = this.DropDownListSize.Enabled = this.DropDownListShape.Enabled = false;
                                    this.TextBoxTitle.Text = customReports.ReportFiles[reportID].Title;
                                    this.GenerateUpdate = true;
                                    AjaxControlToolkit.Utility.SetFocusOnLoad(this.RadioButtonLayout);

                                    #endregion
                                }
                            }
                            else
                            {
                                throw new ApplicationException("Invalid report index for wizard invocation");
                            }
                        }
                        else 
                        {
                            AjaxControlToolkit.Utility.SetFocusOnLoad(this.TextBoxTitle);
                        }
                        // Runs for both new and existing reports, but only after the index has
                        // been checked.
                        this.SetupFinalButton(reportID);
                    }
                    else
                    {
                        this.WizardCtrl.Enabled = false;
                        this.SetMessage(LocalizationHelper.GetStringResource("WIZARD_ERROR_4"));
                    }

                    #endregion

                    // Localises the page text once, after the title and controls for the chosen
                    // mode are set.
                    this.SetUpLocalisedStrings();
                }
                else
                {
                    // On postback, each grouping and sort value in the form is saved under a key
                    // ending in the current object index. This keeps a separate choice for each
                    // report object, and Page_PreRender reselects it later.
                    if (this.Request.Form[this.DropDownGroupingField.UniqueID] != null)
                    {
                        this.ViewState["DropDownGroupingField" + this.CurrentObjectIndex.ToString()] = this.Request.Form[this.DropDownGroupingField.UniqueID];
                    }
                    // A check box posts a value only when checked. So when the check box is
                    // missing but the grouping dropdown was posted, the step was shown with the
                    // box unchecked, and the stored expand flag is removed.
                    if (this.Request.Form[this.CheckBoxGroupExpand.UniqueID] != null)
                    {
                        this.ViewState["DropDownGroupingExpand" + this.CurrentObjectIndex.ToString()] = this.Request.Form[this.CheckBoxGroupExpand.UniqueID];
                    }
                    else if (this.Request.Form[this.DropDownGroupingField.UniqueID] != null)
                    {
                        this.ViewState.Remove("DropDownGroupingExpand" + this.CurrentObjectIndex.ToString());
                    }
                    if (this.Request.Form[this.DropDownSortField1.UniqueID] != null)
                    {
                        this.ViewState["DropDownSortField1" + this.CurrentObjectIndex.ToString()] = this.Request.Form[this.DropDownSortField1.UniqueID];
                    }
                    if (this.Request.Form[this.DropDownSortField2.UniqueID] != null)
                    {
                        this.ViewState["DropDownSortField2" + this.CurrentObjectIndex.ToString()] = this.Request.Form[this.DropDownSortField2.UniqueID];
                    }
                }

                #endregion 1st Page Load

                // This pager and grid setup runs on every request, first load and postback alike.
                // The pager is built with 5 as its numeric setting.
                m_fullGridPager = new FullGridPager(this.GridSummary, 5, LocalizationHelper.GetStringResource("CUSTOM_REPORT_PAGE"), LocalizationHelper.GetStringResource("CUSTOM_REPORT_OF"), LocalizationHelper.GetStringResource("WIZARD_LABEL_51")); 
                // The page size comes from the dropdown's selected value, which must parse as an
                // integer.
                this.GridSummary.PageSize = int.Parse(this.DropDownPageSize.SelectedValue);
                
                // Binds the grid to the current object's items, so the grid changes when the
                // wizard moves to another object.
                this.GridSummary.DataSource = GetGridItems(this.CurrentObjectIndex);
                this.GridSummary.DataBind();

                // Only columns 1 to 4 get localised headers. Column 0 keeps its markup header.
                this.GridSummary.Columns[1].HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_88");
                this.GridSummary.Columns[2].HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_89");
                this.GridSummary.Columns[3].HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_90");
                this.GridSummary.Columns[4].HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_91");

            }
            catch (Exception exception)
            {
                // Any failure in the load is logged with the full exception text and then passed
                // to the shared error reporter, so the page does not throw.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, exception.ToString());
                WebController.ReportError(exception);
            }
        }

        /// <summary>
        /// Handles the PreRender event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            #region Pre render (before load state orcourring on post back)

            try
            {
                #region Deal with the mode check box

                // The simple-mode check box can only be changed on step 0. On later steps it is
                // shown but disabled.
                if (m_CheckBoxSimpleMode != null)
                {
                    RegisterForSyncPostback(m_CheckBoxSimpleMode);
                    m_CheckBoxSimpleMode.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_50");
                    if (this.WizardCtrl.ActiveStepIndex == 0)
                    {
                        m_CheckBoxSimpleMode.Enabled = true;
                        // m_setAdvancedModeBox works as a one-shot value: Page_Load sets it when
                        // recovering an advanced report, it is applied here once, and it is then
                        // cleared so later renders keep the user's own choice.
                        if (m_setAdvancedModeBox != null)
                        {
                            m_CheckBoxSimpleMode.Checked = (bool)m_setAdvancedModeBox;
                            m_setAdvancedModeBox = null;
                        }
                    }
                    else
                    {
                        m_CheckBoxSimpleMode.Enabled = false;
                    }
                }

                #endregion

                #region Override next and previous steps for specialised requirements
                /// This is used after step completion and stack bound changes have been made which affect the HasNextStep and HasPreviousStep overrides

                if (m_overrideActiveStepIndex != -1)
                {
                    // -1 means there is no pending override. A set value moves the wizard to that
                    // step and is then reset, so it applies for only one render.
                    if (m_overrideActiveStepIndex != this.WizardCtrl.ActiveStepIndex)
                    {
                        this.WizardCtrl.ActiveStepIndex = m_overrideActiveStepIndex;
                    }
                    m_overrideActiveStepIndex = -1;
                }

                #endregion

                #region Irrespective of add/update mode
                
                /// Calculate the report object count for the wizard changes
                int objectCount = this.GetObjectCount();

                #region Specific steps for different modes
                // Headers and control restoring apply only when the page was opened with an "i"
                // value. Without it, only the step titles, pager text, scripts and default button
                // below are set.
                if (!string.IsNullOrEmpty(Request.QueryString["i"]))/// Save mode: Add or update
                {
                    int reportID = int.Parse(Request.QueryString["i"]);
                    // Title and subtitle are HTML-encoded before they are joined into the header,
                    // because the header text is rendered as markup.
                    string headerTitle = HttpUtility.HtmlEncode(this.TextBoxTitle.Text);
                    string headerSubTitle = HttpUtility.HtmlEncode(this.TextBoxSubTitle.Text);
                    /// Initial page zero title header
                    /// in all cases except step zero and the finish step change the title
                 
                    int finalStep = 0
                        + (m_lengthFirstSteps)
                        + (m_lengthPlaceholders)
                        + (m_lengthObjectSteps)
                        + (m_lengthPlaceholders);
                    // Using the example numbers, steps 2 to 13 are the middle range handled here,
                    // steps 14 and up use the final-step branch, and steps 0 and 1 use the
                    // preamble branch.
                    if (this.WizardCtrl.ActiveStepIndex >= m_lengthFirstSteps && this.WizardCtrl.ActiveStepIndex < finalStep - 1)
                    {
                        #region Update the header prefix

                        /// End report object steps (prior to the last action step the CurrentObjectIndex is incremented)
                        if (this.WizardCtrl.ActiveStepIndex > m_lengthFirstSteps + m_lengthPlaceholders)
                        {
                            // Header wording depends on the mode. A saved report with an editable
                            // title uses WIZARD_LABEL_65, a title-locked update uses
                            // WIZARD_LABEL_66, and a new report (-1) uses WIZARD_LABEL_67.
                            if (reportID != -1)
                            {
                                if (this.TextBoxTitle.Enabled)
                                {
                                    // The counter is 1-based. With current object 1 of 3 the
                                    // header ends in "(2 OF 3)", using the localised word for OF.
                                    this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_65") + " '" + headerTitle + "' - " + headerSubTitle + " (" + (this.CurrentObjectIndex + 1).ToString() + " " + LocalizationHelper.GetStringResource("OF") + " " + objectCount.ToString() + ")";
                                }
                                else
                                {
                                    this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_66") + " '" + headerTitle + "' - " + headerSubTitle + " (" + (this.CurrentObjectIndex + 1).ToString() + " " + LocalizationHelper.GetStringResource("OF") + " " + objectCount.ToString() + ")";
                                }
                            }
                            else
                            {
                                /// Since the title is enabled for new reports, it is pointless to differentiate the enabled/disabled title cases unless the final step
                                this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_67") + " '" + headerTitle + "' - " + headerSubTitle + " (" + (this.CurrentObjectIndex + 1).ToString() + " " + LocalizationHelper.GetStringResource("OF") + " " + objectCount.ToString() + ")";
                            }
                        }
                        else/// Enter preamble: title, size always known from the page restore settings
                        {
                            if (reportID != -1)
                            {
                                if (this.TextBoxTitle.Enabled)
                                {
                                    this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_65") + " '" + headerTitle + "'";
                                }
                                else
                                {
                                    this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_66") + " '" + headerTitle + "'";
                                }
                            }
                            else
                            {
                                this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_67") + " '" + headerTitle + "'";
                            }
                        }

                        #endregion

                        // Only offsets 2, 3 and 4 past the first steps plus placeholders get this
                        // setup. With 2 first steps and 3 placeholders, that is steps 7, 8 and 9.
                        if (this.WizardCtrl.ActiveStepIndex > m_lengthFirstSteps + m_lengthPlaceholders + 1 && this.WizardCtrl.ActiveStepIndex < m_lengthFirstSteps + m_lengthPlaceholders + 5)
                        {
                            #region Initial page content setup

                            // The drag-and-drop content must exist before the table scripts are
                            // written and the dropdowns reselected.
                            this.SetupDragDropContent();

                            this.WriteTableClientScripts();

                            /// restore settings after a basic state manager overwrite strips it
                            if (this.ViewState["DropDownGroupingField" + this.CurrentObjectIndex.ToString()] != null)
                            {
                                // Finds the item whose text equals the stored string. If no such
                                // item exists, the dropdown keeps its current selection.
                                ListItem selectedGroupField = this.DropDownGroupingField.Items.FindByText(((string)this.ViewState["DropDownGroupingField" + this.CurrentObjectIndex.ToString()]).ToString());
                                if (selectedGroupField != null)
                                {
                                    // Clears the current selection before marking the stored item.
                                    // A DropDownList with two items marked selected throws when it
                                    // renders.
                                    this.DropDownGroupingField.SelectedIndex = -1;
                                    selectedGroupField.Selected = true;
                                    // Only a selection past the first item enables the expand
                                    // check box.
                                    if (this.DropDownGroupingField.SelectedIndex > 0)
                                    {
                                        this.CheckBoxGroupExpand.Enabled = true;
                                    }
                                }
                                // The expand flag is checked only when a grouping value was
                                // stored, and only its presence matters, not its value.
                                if (this.ViewState["DropDownGroupingExpand" + this.CurrentObjectIndex.ToString()] != null)
                                {
                                   this.CheckBoxGroupExpand.Checked = true;
                                }
                            }

                            if (this.ViewState["DropDownSortField1" + this.CurrentObjectIndex.ToString()] != null)
                            {
                                ListItem selectedSortField = this.DropDownSortField1.Items.FindByText(((string)this.ViewState["DropDownSortField1" + this.CurrentObjectIndex.ToString()]).ToString());
                                if (selectedSortField != null)
                                {
                                    this.DropDownSortField1.SelectedIndex = -1;
                                    selectedSortField.Selected = true;
                                    // The second sort dropdown is enabled only when a first sort
                                    // field was restored and EnableIntermediateSteps is true.
                                    if (this.EnableIntermediateSteps)
                                    {
                                        this.DropDownSortField2.Enabled = true;/// Default behaviour is to allow second level sorts
                                    }
                                }
                            }
                            if (this.ViewState["DropDownSortField2" + this.CurrentObjectIndex.ToString()] != null)
                            {
                                ListItem selectedSortField = this.DropDownSortField2.Items.FindByText(((string)this.ViewState["DropDownSortField2" + this.CurrentObjectIndex.ToString()]).ToString());
                                if (selectedSortField != null)
                                {
                                    this.DropDownSortField2.SelectedIndex = -1;
                                    selectedSortField.Selected = true;
                                }
                            }

                            #endregion
                        }
                    }
                    else if (this.WizardCtrl.ActiveStepIndex >= finalStep - 1)
                    {
                        #region Final step

                        // The final step repeats the middle-step restore, but it also tracks
                        // whether any value was reapplied.
                        this.SetupDragDropContent();

                        // Becomes true as soon as any grouping, expand or sort value is reapplied
                        // from view state.
                        bool setToModified = false;

                        /// restore settings after a basic state manager overwrite strips it
                        if (this.ViewState["DropDownGroupingField" + this.CurrentObjectIndex.ToString()] != null)
                        {
                            ListItem selectedGroupField = this.DropDownGroupingField.Items.FindByText(((string)this.ViewState["DropDownGroupingField" + this.CurrentObjectIndex.ToString()]).ToString());
                            if (selectedGroupField != null)
                            {
                                this.DropDownGroupingField.SelectedIndex = -1;
                                selectedGroupField.Selected = true;
                                // Marks that the stored object must be rebuilt from the reselected
                                // controls.
                                setToModified = true;
                                if (this.DropDownGroupingField.SelectedIndex > 0)
                                {
                                    this.CheckBoxGroupExpand.Enabled = true;
                                }
                            }
                            if (this.ViewState["DropDownGroupingExpand" + this.CurrentObjectIndex.ToString()] != null)
                            {
                                this.CheckBoxGroupExpand.Checked = true;
                                setToModified = true;
                            }
                        }

                        if (this.ViewState["DropDownSortField1" + this.CurrentObjectIndex.ToString()] != null)
                        {
                            ListItem selectedSortField = this.DropDownSortField1.Items.FindByText(((string)this.ViewState["DropDownSortField1" + this.CurrentObjectIndex.ToString()]).ToString());
                            if (selectedSortField != null)
                            {
                                this.DropDownSortField1.SelectedIndex = -1;
                                selectedSortField.Selected = true;
                                // A restored first sort field also counts as a change to save
                                // back.
                                setToModified = true;
                                if (this.EnableIntermediateSteps)
                                {
                                    this.DropDownSortField2.Enabled = true;/// Default behaviour is to allow second level sorts
                                }
                            }
                        }
                        if (this.ViewState["DropDownSortField2" + this.CurrentObjectIndex.ToString()] != null)
                        {
                            ListItem selectedSortField = this.DropDownSortField2.Items.FindByText(((string)this.ViewState["DropDownSortField2" + this.CurrentObjectIndex.ToString()]).ToString());
                            if (selectedSortField != null)
                            {
                                this.DropDownSortField2.SelectedIndex = -1;
                                selectedSortField.Selected = true;
                                setToModified = true;
                            }
                        }

                        /// restore settings after a basic state manager overwrite strips it
                        if (setToModified)
                        {
                            // Rebuilds the current object's result from the restored controls and
                            // stores it again, so the final step works with the restored choices.
                            WizardResultItem current = this.GetWizardResultItem(this.CurrentObjectIndex);
                            SetObject(this.CurrentObjectIndex, current);
                        }

                        #region Final page title header

                        // Same three-way header wording as the middle steps, but with the title
                        // only and no subtitle or counter.
                        if (reportID != -1)
                        {
                            if (this.TextBoxTitle.Enabled)
                            {
                                this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_65") + " '" + headerTitle + "'";
                            }
                            else
                            {
                                this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_66") + " '" + headerTitle + "'";
                            }
                        }
                        else
                        {
                            this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_67") + " '" + headerTitle + "'";
                        }

                        #endregion

                        #endregion
                    }
                    else/// first and place holder steps before the empty first report (i.e. increase on next load)
                    {
                        #region Pre report page entry title header
                        // Preamble steps show only the mode label, because no title has been
                        // entered yet.
                        if (reportID != -1)
                        {
                            if (this.TextBoxTitle.Enabled)
                            {
                                this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_65");
                            }
                            else
                            {
                                this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_66");
                            }
                        }
                        else
                        {
                            this.WizardCtrl.HeaderText = LocalizationHelper.GetStringResource("WIZARD_LABEL_67");
                        }
                        #endregion
                    }
                }
                #endregion

                #region Sample step header titles (include subtitle)
                /// Set all the other headers irrespective of the wizard mode

                if (objectCount > 1)
                {
                    #region multiple report object headers

                    // Each object except the current one gets its step title here. Earlier objects
                    // are titled at their placeholder step, and later ones at a step after the
                    // current object's steps.
                    for (int objectIndex = 0; objectIndex < objectCount; objectIndex++)
			        {
                        if (this.CurrentObjectIndex == objectIndex)
                        {
                            continue;/// The setting of the active object wizard step will have already been done above
                        }

                        #region Step for each report object

                        // Completed objects are titled with their type and subtitle. Objects not
                        // yet reached get a generic numbered title instead.
                        if (this.MaxObjectsCompleted >= objectIndex)
                        {
				            WizardResultItem item = GetObject(objectIndex);
                            if (item == null)
                            {
                                // A missing object for a completed index throws, and the catch
                                // below logs and reports it.
                                throw new ApplicationException("Invalid report object");
                            }
                            string type;
					        // Chart and PivotTable each have their own label. Any other type falls
					        // back to WIZARD_LABEL_72.
					        switch (item.Type)
					        {
						        case WizardResultItem.WizardType.Chart:
							        type = LocalizationHelper.GetStringResource("WIZARD_LABEL_73");
							        break;
						        case WizardResultItem.WizardType.PivotTable:
							        type = LocalizationHelper.GetStringResource("WIZARD_LABEL_74");
							        break;
						        default:
							        type = LocalizationHelper.GetStringResource("WIZARD_LABEL_72");
							        break;
					        }

                            // Example with 2 first steps, 3 placeholders and 7 object steps: when
                            // the current object is 1, object 0 is titled at step 2 + 0 = 2, and
                            // object 2 at step 2 + 3 + 7 + 2 - 1 = 13.
                            if (this.CurrentObjectIndex > objectIndex)/// Earlier
                            {
                                this.WizardCtrl.WizardSteps[m_lengthFirstSteps + objectIndex].Title = type + " - " + HttpUtility.HtmlEncode(item.SubTitle);
                            }
                            else/// later
                            {
                                this.WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps + objectIndex - 1].Title = type + " - " + HttpUtility.HtmlEncode(item.SubTitle);
                            }
                        }
                        else
                        {
                            // Uncompleted objects are always later than the current one, so they
                            // use the later-step formula. Their title shows a 1-based counter such
                            // as "(3 OF 3)".
                            this.WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps + objectIndex - 1].Title = LocalizationHelper.GetStringResource("WIZARD_LABEL_68") + " (" + (objectIndex + 1).ToString() + " " + LocalizationHelper.GetStringResource("OF") + " " + objectCount.ToString() + ")";
                        }

                        #endregion
			        }
                    #endregion
                }

                #endregion
                
                #region Set the report page control appearance
                /// Add in the text and tooltip support for localisation
                if (this.GridSummary.BottomPagerRow != null)
                {
                    // The pager row comes from a template, so each control is looked up by ID. The
                    // texts are set only if all nine controls are found.
                    Label labelPageGroups = this.GridSummary.BottomPagerRow.FindControl("LabelPageGroups") as Label;
                    LinkButton lnkLastPage = this.GridSummary.BottomPagerRow.FindControl("lnkLastPage") as LinkButton;
                    LinkButton lnkFirstPage = this.GridSummary.BottomPagerRow.FindControl("lnkFirstPage") as LinkButton;
                    Image imageFirstPage = this.GridSummary.BottomPagerRow.FindControl("ImageFirstPage") as Image;
                    Image imageLastPage = this.GridSummary.BottomPagerRow.FindControl("ImageLastPage") as Image;
                    Image imgPrevPage = this.GridSummary.BottomPagerRow.FindControl("imgPrevPage") as Image;
                    Image imgNextPage = this.GridSummary.BottomPagerRow.FindControl("imgNextPage") as Image;
                    TextBox textBoxPageCurrent = this.GridSummary.BottomPagerRow.FindControl("TextBoxPageCurrent") as TextBox;
                    DropDownList dropDownPageGroups = this.GridSummary.BottomPagerRow.FindControl("DropDownPageGroups") as DropDownList;
                    if (labelPageGroups != null && lnkLastPage != null && lnkFirstPage != null && imageFirstPage != null && imageLastPage != null && imgPrevPage != null && imgNextPage != null && textBoxPageCurrent != null && dropDownPageGroups != null)
                    {
                        labelPageGroups.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_34") + LocalizationHelper.GetStringResource("SEPERATOR");
                        dropDownPageGroups.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_12");
                        lnkLastPage.Text = LocalizationHelper.GetStringResource("LAST");
                        lnkLastPage.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_11");
                        lnkFirstPage.Text = LocalizationHelper.GetStringResource("FIRST");
                        lnkFirstPage.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_8");
                        imageFirstPage.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_1");
                        imageFirstPage.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_8");
                        imageLastPage.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_2");
                        imageLastPage.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_11");
                        imgPrevPage.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_9");
                        imgNextPage.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_10");
                        textBoxPageCurrent.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_7");
                    }
                }
                #endregion

                #region write client side scripts whilst not re-rendering count 0 (i.e. starter steps)
                /// Executed after the drag and drop is setup
                this.WriteClientScripts();
                #endregion

                #region Default the tab order control to the next button to match the post back since active step changes go through a page load

                /// Setting the default button based on the page type 
                switch (this.WizardCtrl.ActiveStep.StepType)
                {
                    case WizardStepType.Start:
                        this.Page.Form.DefaultButton = this.FindControl("StartNextButton").UniqueID;
                        break;
                    case WizardStepType.Step:
                        this.Page.Form.DefaultButton = this.FindControl("StepNextButton").UniqueID;
                        break;
                    case WizardStepType.Finish:
                        this.Page.Form.DefaultButton = this.FindControl("StepFinishButton").UniqueID;
                        break;
                    default:
                        this.Page.Form.DefaultButton = this.FindControl("StepNextButton").UniqueID;
                        break;
                }

                #endregion

                #endregion
            }
            catch (Exception exception)
            {
                // Errors during pre-render are logged and reported in the same way as in
                // Page_Load.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, exception.ToString());
                WebController.ReportError(exception);
            }
            #endregion
        }

        #endregion

        #region Help Functions

        /// <summary>
        /// Gets the help page ID.
        /// </summary>
        /// <value>The help page ID.</value>
        public override int HelpPageID
        {
            // Returns a help ID from the active step's offset past the first steps plus
            // placeholders. Offsets 2, 5 and 6 have their own IDs, and every other step gets 2014.
            get
            {
                if (this.WizardCtrl.ActiveStepIndex == m_lengthFirstSteps + m_lengthPlaceholders + 2)
                {
                    return 2016;
                }

                if (this.WizardCtrl.ActiveStepIndex == m_lengthFirstSteps + m_lengthPlaceholders + 5)
                {
                    return 2017;
                }

                if (this.WizardCtrl.ActiveStepIndex == m_lengthFirstSteps + m_lengthPlaceholders + 6)
                {
                    return 2018;
                }

                return 2014;
            }
        }

        /// <summary>
        /// Checks an uploaded logo, saves it to the temporary images folder and shows a preview.
        /// The file name and saved path are kept so later steps can use them.
        /// </summary>
        protected void ButtonPreviewImage_Click(object sender, EventArgs e)
        {
            try
            {
                // The upload is accepted when the control reports a file or holds any bytes.
                // Otherwise the message WIZARD_ERROR_2 is shown and the logo is cleared.
                if (this.FileLogo.HasFile || this.FileLogo.FileBytes.Length > 0)
                {
                    string extension = Path.GetExtension(this.FileLogo.FileName);
                    // Accepts only files up to FILE_UPLOAD_MAX_BYTES with a .jpg, .jpeg, .png,
                    // .gif or .bmp extension, compared in lower case so ".PNG" also passes.
                    // Anything else shows WIZARD_ERROR_1.
                    if (this.FileLogo.FileBytes.Length <= FILE_UPLOAD_MAX_BYTES && extension != null && (extension.ToLower().Equals(".jpg") || extension.ToLower().Equals(".png") || extension.ToLower().Equals(".gif") || extension.ToLower().Equals(".bmp") || extension.ToLower().Equals(".jpeg")))
                    {
                        // Creates the temporary folder on first use so that SaveAs has a place to
                        // write.
                        if (!Directory.Exists(m_temporaryImagesFolderPath))
                        {
                            Directory.CreateDirectory(m_temporaryImagesFolderPath);
                        }
                        // The file is named after the session ID plus the extension. A new upload
                        // in the same session with the same extension therefore replaces the
                        // earlier file.
                        string destinationTempFilePath = Path.Combine(m_temporaryImagesFolderPath, Session.SessionID.ToString() + Path.GetExtension(this.FileLogo.FileName));
                        this.FileLogo.SaveAs(destinationTempFilePath);
                        this.ImageLogo.ImageUrl = "~/Supervisor/HistoricalReports/CustomLogos/" + Session.SessionID.ToString() + Path.GetExtension(this.FileLogo.FileName);
                        this.ImageLogo.Visible = true;

                        // Both the original file name and the saved path are kept. A rejected
                        // upload clears only LogoImageFile.
                        this.LogoImageFile = this.FileLogo.FileName;
                        this.LogoImageUploadedFile = destinationTempFilePath;

                        // The image option can be chosen only after a logo has been previewed
                        // successfully.
                        this.RadioButtonImage.Enabled = true;
                    }
                    else
                    {
                        this.LabelImageMessage.Text = LocalizationHelper.GetStringResource("WIZARD_ERROR_1");
                        this.ImageLogo.Visible = false;
                        this.LogoImageFile = string.Empty;
                    }
                }
                else
                {
                    this.LabelImageMessage.Text = LocalizationHelper.GetStringResource("WIZARD_ERROR_2");
                    this.ImageLogo.Visible = false;
                    this.LogoImageFile = string.Empty;
                }
            }
            catch (Exception exception)
            {
                // Upload or save failures are logged and reported, so the page keeps its earlier
                // logo state.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, exception.ToString());
                WebController.ReportError(exception);
            }
        }

        #endregion
	}
}
#region pragmas

#pragma warning restore 1591

#endregion
