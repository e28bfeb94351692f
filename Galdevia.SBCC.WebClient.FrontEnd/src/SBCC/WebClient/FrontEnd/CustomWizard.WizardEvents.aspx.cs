/*
 * Handles the custom report wizard's button and navigation events, from building or updating a
 * report file to validating each report object. On Finish, the collected WizardResult is written
 * into a uniquely named temporary .rdl file, which starts as a blank landscape or portrait
 * template or as a copy of the existing report. WizardGenerator fills it, ReportParser checks it
 * and lists its fields and data sets, and the file is stored in the user's CustomReportsCollection
 * before the report list is rendered. The query string value "i" picks the mode: -1 is a new
 * report, and any other value is the index of an existing one. Sidebar and Previous navigation
 * save the current object's controls with GetWizardResultItem/SetObject before changing
 * CurrentObjectIndex and loading another object with SetWizardResultItem. The shared m_tableFields
 * dictionary is read and changed only under m_syncTableFieldsObj, keyed by TextBoxMoveKey.Text,
 * with the object index appended for per-object entries.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using AjaxControlToolkit;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WebClient.BusinessLogic;
using System.Web.UI.WebControls;
using System.Net.Mail;
using System.Linq;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Xml.Linq;
using System.ServiceModel;
using CustomReportsCollection = Galdevia.SBCC.WebClient.BusinessLogic.CustomReportsCollection;
using ExceptionParser = Galdevia.SBCC.Diagnostics.ExceptionParser;
using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;
using Utility = AjaxControlToolkit.Utility;


namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomWizard : BasePage
    {
        #region Events

        /// <summary>
        /// Builds the report and saves it. The temp file, generation, parsing and storing all run
        /// inside an inner try that turns failures into a page message. An invalid index or a bad
        /// query string reaches the outer catch instead, which logs the error and hands it to
        /// WebController.
        /// </summary>
        protected void WizardCtrl_FinishButtonClick(object sender, WizardNavigationEventArgs e)
        {
            try
            {
                // The lock is needed because m_tableFields is shared and other handlers change it.
                // Removing the entry stored under the bare key drops this wizard session's
                // table-field data before the page leaves the wizard.
                lock (m_syncTableFieldsObj)
                {
                    m_tableFields.Remove(TextBoxMoveKey.Text);

                }
                // int.Parse throws when "i" is missing or not numeric, and the outer catch reports
                // that. lastIndex is later overwritten with the new report's display index, so the
                // list render can point at the saved report.
                int lastIndex = int.Parse(Request.QueryString["i"]);
                // Stays true unless an inner catch records a generation failure. In that case the
                // report list is not rendered and the user stays on the wizard and sees the
                // message.
                bool success = true;

                // Reads the whole wizard state from the controls once, so both the new and the
                // update branches generate from the same snapshot.
                Galdevia.SBCC.WebClient.BusinessLogic.WizardResult wizardResult = GetWizardResult();

                switch (lastIndex)
                {
                    case -1: // new
                        {
                            string baseReportPath = System.Web.HttpContext.Current.Server.MapPath("~");
                            if(baseReportPath != null)
                            {
                                string templateRdlPath;
                                // The chosen shape decides the template: Landscape uses the base
                                // report, and any other shape uses the portrait base report.
                                if (wizardResult.Shape == WizardResult.WizardShape.Landscape)
                                {
                                    templateRdlPath = Path.Combine(baseReportPath, "Supervisor\\\\HistoricalReports\\\\RDL\\\\Base Report.rdl");
                                }
                                else
                                {
                                    templateRdlPath = Path.Combine(baseReportPath, "Supervisor\\\\HistoricalReports\\\\RDL\\\\Base Report Portrait.rdl");
                                }
                                string webRootPath = Server.MapPath("~");
                                string folderPath = Path.Combine(webRootPath, m_temporaryReportsFolderName);
                                // The temporary folder under the web root is created on first use,
                                // so the File.Copy below has a destination.
                                if (!Directory.Exists(folderPath))
                                {
                                    Directory.CreateDirectory(folderPath);
                                }
                                // A new GUID file name keeps concurrent requests from sharing a
                                // temp file. File.Copy without overwrite would throw if the name
                                // already existed.
                                string tempFilePath = Path.Combine(folderPath, Guid.NewGuid().ToString() + ".rdl");
                                try
                                {
                                    File.Copy(templateRdlPath, tempFilePath);

                                    // The level switch is AllLevels when intermediate steps are
                                    // enabled and FirstLevelOnly otherwise. In the update call,
                                    // the last three arguments are chartOnly, IsWizardCreated and
                                    // GenerateAddTitle. Here they are false, false and true, so a
                                    // new report is generated in full with a title added.
                                    WizardGenerator.Generate(wizardResult, tempFilePath,
                                        EnableIntermediateSteps ? (int)WizardGenerator.LevelSwitch.AllLevels : (int)WizardGenerator.LevelSwitch.FirstLevelOnly,
                                        EnableIntermediateSteps, false, false, true);

                                    // Parsing the generated file checks it before it is stored. An
                                    // invalid result throws into the inner catch, so a broken file
                                    // never reaches the collection.
                                    ReportParser parser = new ReportParser(tempFilePath);
                                    if (!parser.Valid)
                                    {
                                        throw new System.ApplicationException("Wizard generator produced an invalid report file");
                                    }

                                    IList<string> dataFields = parser.GetDataFieldsReferenced();
                                    // Starts from no flags and adds each StatisticGroups value
                                    // whose fields the report references. For example, if the data
                                    // fields match two groups, the result carries both flags and
                                    // no others.
                                    StatisticGroups groups = (StatisticGroups)0;
                                    foreach (StatisticGroups item in Enum.GetValues(typeof(StatisticGroups)))
                                    {
                                        bool isFieldReferenced = StatisticsGroupMappings.IsGroupReferenced(item, dataFields);
                                        if (isFieldReferenced)
                                        {
                                            groups = groups.Set(item);
                                        }
                                    }
                                    // Joins the referenced data set names with commas, so data
                                    // sets A and B are stored as "A,B".
                                    string dataSets = String.Join(",", parser.GetDataSetsReferenced().ToArray());

                                    webRootPath = Server.MapPath("~/supervisor/historicalreports/custom/");
                                    // Reports are stored per user, in a folder named after the
                                    // session's UserId under the custom reports directory.
                                    string reportsPath = Path.Combine(webRootPath, Galdevia.SBCC.WebClient.BusinessLogic.SessionState.UserId.ToString());
                                    CustomReportsCollection customReports = new CustomReportsCollection(new DirectoryInfo(reportsPath));

                                    int existingReportIndex;
                                    // Resolves a title clash. Say "Sales" exists: the new report
                                    // becomes "Sales" plus the postfix, replacing any report
                                    // already under that name, and the original "Sales" is kept.
                                    // If the title already ends with the postfix, the report with
                                    // that exact title is replaced instead.
                                    if ((customReports.GetByTitle(wizardResult.Title, out existingReportIndex) != null))
                                    {
                                        string newTitle = wizardResult.Title + WIZARD_REPORT_NAME_POSTFIX;
                                        if (wizardResult.Title.EndsWith(WIZARD_REPORT_NAME_POSTFIX))
                                        {
                                            customReports.Remove(existingReportIndex);
                                            newTitle = wizardResult.Title;
                                        }
                                        else
                                        {
                                            if (customReports.GetByTitle(newTitle, out existingReportIndex) != null)
                                            {
                                                customReports.Remove(existingReportIndex);
                                            }
                                        }
                                        // After adding, lastIndex becomes the display index of the
                                        // stored title, so the rendered list refers to this
                                        // report.
                                        customReports.Add(new FileInfo(tempFilePath), newTitle, groups, dataSets, true);
                                        lastIndex = customReports.GetDisplayIndexByTitle(newTitle);
                                    }
                                    else
                                    {
                                        customReports.Add(new FileInfo(tempFilePath), wizardResult.Title, groups, dataSets, true);
                                        lastIndex = customReports.GetDisplayIndexByTitle(wizardResult.Title);
                                    }

                                }
                                catch (Exception ex)
                                {
                                    // Generation errors are shown on the page with the full
                                    // exception text after the WIZARD_ERROR_8 resource. Clearing
                                    // success stops the list render.
                                    ExceptionParser parser = new ExceptionParser(ex);
                                    SetMessage(LocalizationHelper.GetStringResource("WIZARD_ERROR_8") + " :  " + parser.GetFullMessage());
                                    success = false;
                                }
                                finally
                                {
                                    // The finally block removes the temporary file whether
                                    // generation succeeded or failed, so temp files do not build
                                    // up in the folder.
                                    if (File.Exists(tempFilePath))
                                    {
                                        File.Delete(tempFilePath);
                                    }
                                }
                            }
                        }
                        break;
                    // Any index other than -1 updates the existing report at that position in
                    // ReportFiles.
                    default: // update
                        {
                            string webRootPath = Server.MapPath("~/supervisor/historicalreports/custom/");
                            string reportsPath = Path.Combine(webRootPath, Galdevia.SBCC.WebClient.BusinessLogic.SessionState.UserId.ToString());
                            CustomReportsCollection customReports = new CustomReportsCollection(new DirectoryInfo(reportsPath));
                            // Only the upper bound is checked here. When the index is out of
                            // range, the throw below goes to the outer catch rather than the page
                            // message.
                            if (customReports.ReportFiles.Count > lastIndex)
                            {
                                // obtain a temp file
                                webRootPath = Server.MapPath("~");
                                string folderPath = Path.Combine(webRootPath, m_temporaryReportsFolderName);
                                if (!Directory.Exists(folderPath))
                                {
                                    Directory.CreateDirectory(folderPath);
                                }
                                string tempFilePath = Path.Combine(folderPath, Guid.NewGuid().ToString() + ".rdl");
                                try
                                {
                                    // Unless the report is rebuilt from a blank template, only
                                    // chart content is regenerated in the copied file.
                                    bool chartOnly = true;
                                    // A wizard-created report whose shape was changed since it was
                                    // loaded is rebuilt from a fresh template, because the old
                                    // layout cannot be reused. UpdateShape is the shape recorded
                                    // when ButtonReset_Click recovered the report.
                                    if (customReports.ReportFiles[lastIndex].IsWizardCreated && UpdateShape != (int)wizardResult.Shape)
                                    {
                                        // start with  a new empty template
                                        string baseReportPath = System.Web.HttpContext.Current.Server.MapPath("~");
                                        string templateRdlPath;
                                        if (wizardResult.Shape == WizardResult.WizardShape.Landscape)
                                        {
                                            templateRdlPath = Path.Combine(baseReportPath, "Supervisor\\\\HistoricalReports\\\\RDL\\\\Base Report.rdl");
                                        }
                                        else
                                        {
                                            templateRdlPath = Path.Combine(baseReportPath, "Supervisor\\\\HistoricalReports\\\\RDL\\\\Base Report Portrait.rdl");
                                        }

                                        File.Copy(templateRdlPath, tempFilePath);
                                        chartOnly = false;
                                    }
                                    else //start with a copy of the report xml file
                                    {
                                        // Otherwise generation starts from a copy of the stored
                                        // report, so content the wizard does not produce is
                                        // carried over.
                                        File.Copy(customReports.ReportFiles[lastIndex].File.FullName, tempFilePath);
                                    }


                                    // The flags pass chartOnly, whether the report came from the
                                    // wizard, and GenerateAddTitle, which ButtonReset_Click set
                                    // from the recovered report.
                                    WizardGenerator.Generate(wizardResult, tempFilePath,
                                     EnableIntermediateSteps ? (int)WizardGenerator.LevelSwitch.AllLevels : (int)WizardGenerator.LevelSwitch.FirstLevelOnly,
                                     EnableIntermediateSteps, chartOnly, customReports.ReportFiles[lastIndex].IsWizardCreated, GenerateAddTitle);
                                    

                                    // The same validation as for a new report: an invalid file
                                    // throws before the stored report is touched.
                                    ReportParser parser = new ReportParser(tempFilePath);
                                    if (!parser.Valid)
                                    {
                                        throw new System.ApplicationException("Wizard generator produced an invalid report file");
                                    }

                                    IList<string> dataFields = parser.GetDataFieldsReferenced();
                                    // Group flags and data sets are recomputed from the
                                    // regenerated file, because the update may change which fields
                                    // are referenced.
                                    StatisticGroups groups = (StatisticGroups)0;
                                    foreach (StatisticGroups item in Enum.GetValues(typeof(StatisticGroups)))
                                    {
                                        bool isFieldReferenced = StatisticsGroupMappings.IsGroupReferenced(item, dataFields);
                                        if (isFieldReferenced)
                                        {
                                            groups = groups.Set(item);
                                        }
                                    }
                                    string  dataSets = String.Join(",", parser.GetDataSetsReferenced().ToArray());

                                    // The old entry is removed before the new file is added under
                                    // the wizard title. lastIndex is not recomputed here, so the
                                    // list is rendered with the original index.
                                    customReports.Remove(lastIndex);
                                    customReports.Add(new FileInfo(tempFilePath), wizardResult.Title, groups, dataSets, true);
                                    
                                    
                                }
                                catch (Exception ex)
                                {
                                    ExceptionParser parser = new ExceptionParser(ex);
                                    SetMessage(LocalizationHelper.GetStringResource("WIZARD_ERROR_8") + " :  " + parser.GetFullMessage());
                                    success = false;
                                }
                                finally
                                {
                                    if (File.Exists(tempFilePath))
                                    {
                                        File.Delete(tempFilePath);
                                    }
                                }
                            }
                            else
                            {
                                // Caught by the outer handler, which logs the error and reports it
                                // through WebController.
                                throw new System.ApplicationException("Invalid report index for wizard generator invocation");
                            }
                        }
                        break;
                }

                // Only a successful save leaves the wizard and shows the report list.
                if (success)
                {
                    WebController.RenderCustomReports(lastIndex);
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the inner try blocks, including a failure in SetMessage
                // itself, is logged as an error and passed to WebController.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Sidebar clicks are mapped onto object switching. Step indexes run as: the first steps,
        /// one placeholder per object, the object steps, a second block of placeholders, then the
        /// finish step. With, for example, 3 first steps, 5 placeholders and 4 object steps,
        /// indexes 3–7 select objects 0–4, indexes 12–16 are summary steps, and anything above 16
        /// is the finish.
        /// </summary>
        protected void WizardCtrl_SideBarButtonClick(object sender, WizardNavigationEventArgs e)
        {
            try
            {
                int objCount = GetObjectCount();

                // transition from final summary/location/link steps

                if (e.NextStepIndex >= m_lengthFirstSteps && e.NextStepIndex < m_lengthFirstSteps + m_lengthPlaceholders && MaxObjectsCompleted >= (e.NextStepIndex - m_lengthFirstSteps))
                {
                    // The current object's controls are saved first. Otherwise its edits would be
                    // lost when another object's values are loaded.
                    Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItemCur = GetWizardResultItem(CurrentObjectIndex);
                    SetObject(CurrentObjectIndex, wizardResultItemCur);

                    CurrentObjectIndex = e.NextStepIndex - m_lengthFirstSteps;
                    // Records the index of the first step after the placeholders in
                    // m_overrideActiveStepIndex.
                    m_overrideActiveStepIndex = m_lengthFirstSteps + m_lengthPlaceholders;

                    Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItem = GetObject(CurrentObjectIndex);
                    if (wizardResultItem == null)
                    {
                        throw new System.ApplicationException("Invalid report object");
                    }
                    SetWizardResultItem(wizardResultItem);

                    SetupDisabledSteps();
                    // Unlike the summary branches, which pass true, this call passes false for the
                    // direction flag.
                    NextButtonClick(e, false);
                }
                // move to next summary step
                else if (e.NextStepIndex > 0 + m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps - 1 && e.NextStepIndex <= m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps + m_lengthPlaceholders - 1)
                {
                    

                    string message;
                    // Leaving a summary step requires the current object to be valid. On failure,
                    // the message is shown and the navigation is cancelled.
                    if (!ValidateObject(out message))
                    {
                        SetMessage(message);
                        e.Cancel = true;
                    }
                    else
                    {
                        Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItemCur = GetWizardResultItem(CurrentObjectIndex);
                        SetObject(CurrentObjectIndex, wizardResultItemCur);

                        // MaxObjectsCompleted only ever rises here, which unlocks sidebar jumps to
                        // the objects completed so far.
                        if (MaxObjectsCompleted < CurrentObjectIndex)
                        {
                            MaxObjectsCompleted = CurrentObjectIndex;
                        }

                        // A summary step leads to the next object. In the example layout, step 12
                        // gives 12 - (3 + 4 + 5) + 1 = object 1.
                        CurrentObjectIndex = e.NextStepIndex - (m_lengthFirstSteps + m_lengthObjectSteps + m_lengthPlaceholders) + 1;
                        m_overrideActiveStepIndex = m_lengthFirstSteps + m_lengthPlaceholders;

                        Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItem = GetObject(CurrentObjectIndex);
                        if (wizardResultItem == null)
                        {
                            throw new System.ApplicationException("Invalid report object");
                        }
                        SetWizardResultItem(wizardResultItem);

                        SetupDisabledSteps();

                        NextButtonClick(e, true);
                    }
                }
                // summary finish button
                else if (e.NextStepIndex > m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps + m_lengthPlaceholders - 1)
                {
                    // With a single object, only the on-screen controls need to be validated.
                    if (objCount == 1)
                    {
                        string message;
                        if (!ValidateObject(out message))
                        {
                            SetMessage(message);
                            e.Cancel = true;
                        }
                        else
                        {

                            Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItemCur = GetWizardResultItem(CurrentObjectIndex);
                            SetObject(CurrentObjectIndex, wizardResultItemCur);

                            NextButtonClick(e, true);
                        }
                    }
                    else
                    {
                        // When some objects were never completed, each of them from
                        // MaxObjectsCompleted + 1 onwards is validated from its stored item. The
                        // first failure is reported with a 1-based position. For example, with 3
                        // objects and MaxObjectsCompleted 0, objects 1 and 2 are checked, and a
                        // failure on object 2 reads "3 of 3".
                        if(MaxObjectsCompleted != objCount-1)
                        {   //check that all objects not yet completed are valid
                            for (int i = MaxObjectsCompleted + 1; i < objCount; i++)
                            {
                                string message;
                                if (!ValidateObject(out message, i))
                                {
                                    SetMessage(LocalizationHelper.GetStringResource("WIZARD_LABEL_68") + " " + (i + 1).ToString() + " " + LocalizationHelper.GetStringResource("OF") + " " + objCount.ToString() + ": " + message);
                                    e.Cancel = true;
                                    break;
                                }
                            }
                            if(!e.Cancel)
                            {
                                Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItemCur = GetWizardResultItem(CurrentObjectIndex);
                                SetObject(CurrentObjectIndex, wizardResultItemCur);

                                NextButtonClick(e, true);
                            }
                            
                        }
                        else
                        {
                            // Every object has been completed, so the current one is saved and
                            // navigation continues without further checks.
                            Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItemCur = GetWizardResultItem(CurrentObjectIndex);
                            SetObject(CurrentObjectIndex, wizardResultItemCur);

                            NextButtonClick(e, true);
                        } 
                    }
                }
                else//normal step transition
                {
                    // For any other step change, the direction flag is true only when moving
                    // forward.
                    NextButtonClick(e,  e.NextStepIndex > e.CurrentStepIndex);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Shows text in the label that belongs to the active step: the start label on step 0, the
        /// finish label on the step just past the second placeholder block, and the step label
        /// everywhere else. A missing label throws to the caller's handler.
        /// </summary>
        private void SetMessage(string text)
        {
            Label label;
            if (WizardCtrl.ActiveStepIndex == 0)    // start/choose
            {
                label = FindControl("LabelStartMessage") as Label;
            }
            else if((m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps + m_lengthPlaceholders) == WizardCtrl.ActiveStepIndex)
            {
                label = FindControl("LabelFinishMessage") as Label;
            }
            else
            {
                label = FindControl("LabelStepMessage") as Label;
            }

            if (label != null)
            {
                label.Text = text;
            }
            else
            {
                throw new System.ApplicationException("Unable to find error message control");
            }
        }
        

        /// <summary>
        /// Leaves the wizard without saving. Shared table fields are dropped under the lock, and
        /// the list is rendered at the index the wizard was opened with.
        /// </summary>
        protected void WizardCtrl_CancelButtonClick(object sender, EventArgs e)
        {
            try
            {
                lock (m_syncTableFieldsObj)
                {
                    m_tableFields.Remove(TextBoxMoveKey.Text);

                }
                int lastIndex = int.Parse(Request.QueryString["i"]);
                WebController.RenderCustomReports(lastIndex);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Loads the initial wizard state. A new report gets default controls and an empty title.
        /// An existing wizard-created report is rebuilt from its file, and other existing reports
        /// get a restricted form with design-level controls disabled.
        /// </summary>
        protected void ButtonReset_Click(object sender, EventArgs e)
        {
            try
            {
                int lastIndex = int.Parse(Request.QueryString["i"]);
                switch (lastIndex)
                {
                    case -1:    // new
                        ResetControls();
                        TextBoxTitle.Text = String.Empty;
                        break;
                    default:    // update
                        string webRootPath = Server.MapPath("~/supervisor/historicalreports/custom/");
                        string reportsPath = Path.Combine(webRootPath, Galdevia.SBCC.WebClient.BusinessLogic.SessionState.UserId.ToString());
                        CustomReportsCollection customReports = new CustomReportsCollection(new DirectoryInfo(reportsPath));

                        if (customReports.ReportFiles.Count > lastIndex)
                        {
                            if (customReports.ReportFiles[lastIndex].IsWizardCreated) // is wizard created hide title to prevent duplicate wizard title
                            {
                                try
                                {
                                    int currentLevel;
                                    bool existing;
                                    // Recover rebuilds the WizardResult from the stored report
                                    // file, using the temporary images folder and the session id.
                                    // It also returns the generation level and the existing flag.
                                    Galdevia.SBCC.WebClient.BusinessLogic.WizardResult wizardResult = WizardGenerator.Recover(customReports.ReportFiles[lastIndex].File.FullName, m_temporaryImagesFolderPath, Galdevia.SBCC.WebClient.BusinessLogic.SessionState.SessionId, out currentLevel, out existing);
                                    SetWizardResult(wizardResult, currentLevel);
                                    
                                    // The stored title goes into the textbox only when existing is
                                    // false. GenerateAddTitle keeps existing so that Finish passes
                                    // it back to the generator.
                                    if (!existing)
                                    {
                                        TextBoxTitle.Text = customReports.ReportFiles[lastIndex].Title;
                                    }
                                    GenerateAddTitle = existing;
                                    // The shape at load time is kept so that Finish can detect a
                                    // shape change and rebuild from a template.
                                    UpdateShape = (int)wizardResult.Shape;
                                    if(currentLevel == (int)WizardGenerator.LevelSwitch.AllLevels)
                                    {
                                        EnableAdvancedMode(true);
                                    }
                                    else
                                    {
                                        EnableAdvancedMode(false);
                                    }
                                    m_setAdvancedModeBox = (currentLevel == (int)WizardGenerator.LevelSwitch.AllLevels);
                                    // Every recovered object counts as completed, so all of them
                                    // are reachable from the sidebar. For example, 3 items give
                                    // MaxObjectsCompleted = 2.
                                    MaxObjectsCompleted = wizardResult.Items.Count - 1;
                                    Utility.SetFocusOnLoad(TextBoxTitle);
                                }
                                catch (Exception ex)
                                {
                                    // A report that cannot be recovered disables the whole wizard.
                                    // The error message names the report title.
                                    WizardCtrl.Enabled = false;
                                    ExceptionParser parser = new ExceptionParser(ex);
                                    SetMessage(LocalizationHelper.GetStringResource("WIZARD_ERROR_7") + " '" + customReports.ReportFiles[lastIndex].Title + "' :  " + parser.GetFullMessage());
                                }
                            }
                            else
                            {
                                // For a report the wizard did not create, the title, title colour,
                                // logo, size and shape controls are disabled so that they cannot
                                // be changed. Finish starts from a copy of the existing file in
                                // this case.
                                TextBoxTitle.Enabled =
                                    PanelColorTitle.Enabled =
                                    PickerColorTitle.Enabled =
                                    RadioButtonImage.Enabled =
                                    FileLogo.Enabled = ButtonPreview.Enabled =
                                    ImageLogo.Enabled =
                                    DropDownListSize.Enabled =
                                    DropDownListShape.Enabled =
                                    false;                  
                                ResetControls();
                                TextBoxTitle.Text = customReports.ReportFiles[lastIndex].Title;
                                GenerateUpdate = true;
                                Utility.SetFocusOnLoad(RadioButtonLayout);
                            }
                        }
                        else
                        {
                            throw new System.ApplicationException("Invalid report index for wizard invocation");
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Returns every control to its default and rebuilds stored state for object slots 0
        /// through m_lengthPlaceholders inclusive, which is m_lengthPlaceholders + 1 slots.
        /// </summary>
        private void ResetControls()
        {
            EnableAdvancedMode(false);
            m_setAdvancedModeBox = false;
            RadioButtonLayout.SelectedIndex = RadioType.SelectedIndex = RadioDataSet.SelectedIndex = RadioButtonImage.SelectedIndex = RadioButtonChartType.SelectedIndex = RadioButtonChartColour.SelectedIndex = 0;
            DropDownListShape.SelectedIndex = DropDownListSize.SelectedIndex = DropDownPageSize.SelectedIndex = 0;

            // The preferred language is selected only when the language list contains it.
            // Otherwise the list keeps its current selection.
            string lang = LocalizationHelper.SelectPreferredLanguage(Request);
            ListItem item = DropDownListLanguage.Items.FindByValue(lang);
            if (item != null)
            {
                DropDownListLanguage.SelectedValue = lang;
            }

            TextBoxSubTitle.Text = String.Empty;
            PanelColorTitle.BackColor = GetColor("#000000");
            PanelColorSubTitle.BackColor = GetColor(DEFAULT_TABLE_SUB_TITLE_COLOUR);
            PanelColorChart1.BackColor = PanelColorChart2.BackColor = GetColor("#000000");
            PanelColorTable1.BackColor = GetColor(DEFAULT_TABLE_BACKGROUND_COLOUR);
            PanelColorTable2.BackColor = GetColor(DEFAULT_TABLE_FOREGROUND_COLOUR);
            PanelColorTable3.BackColor = GetColor(DEFAULT_TABLE_HEADER_BACKGROUND_COLOUR);
            PanelColorTable4.BackColor = GetColor(DEFAULT_TABLE_HEADER_FOREGROUND_COLOUR);

            DropDownChartCategory.Items.Clear();
            DropDownChartField.Items.Clear();
            DropDownChartFunction.Items.Clear();

            DropDownMatrixCategory1.Items.Clear();
            DropDownMatrixCategory2.Items.Clear();
            DropDownMatrixField.Items.Clear();
            DropDownMatrixFunction.Items.Clear();

            DropDownFilterField.Items.Clear();
            DropDownChartFilterField.Items.Clear();
            DropDownMatrixFilterField1.Items.Clear();
            DropDownMatrixFilterField2.Items.Clear();

            DropDownSortField1.Items.Clear();
            DropDownSortField2.Items.Clear();
            DropDownSortDirection1.SelectedIndex = DropDownSortDirection2.SelectedIndex = DropDownChartSortDirection.SelectedIndex = DropDownMatrixSortDirection1.SelectedIndex = DropDownMatrixSortDirection2.SelectedIndex = 0;

            DropDownGroupingField.Items.Clear();

            CheckBoxChart3D.Checked = CheckBoxGroupExpand.Checked = CheckBoxShowValues.Checked = CheckBoxSummaryOnly.Checked = CheckBoxSummaryRowCount.Checked = CheckBoxRowNumbers.Checked = CheckBoxShowLegend.Checked = false;
            CheckBoxCheckerboard.Checked = true;

            ImageLogo.ImageUrl = String.Empty;
            ImageLogo.Visible = false;

            // For each slot, clears its grouping and sort view-state keys, stores a fresh result
            // item and an empty grid list, and applies the defaults for that slot.
            for (int s = 0; s <= m_lengthPlaceholders; s++)
            {
                ViewState["DropDownGroupingField" + s] = ViewState["DropDownGroupingExpand" + s] = ViewState["DropDownSortField1" + s] = ViewState["DropDownSortField2" + s] = null;
                SetObject(s, CreateWizardResultItem());
                SetGridItems(s, new List<GridItem>());
                ButtonInsert.Enabled = true;
                GridSummary.EditIndex = -1;
                GridSummary.PageIndex = 0;

                lock (m_syncTableFieldsObj)
                {
                    if (m_tableFields.ContainsKey(TextBoxMoveKey.Text + CurrentObjectIndex))
                    {
                        m_tableFields[TextBoxMoveKey.Text + CurrentObjectIndex].Clear();
                    }
                }
                SetupDefaultResults(s);
            }
        }

        /// <summary>
        /// Going back from the first object step moves to the previous object instead of leaving
        /// the object steps. This applies only when the current step is within the range just after
        /// the first steps, an earlier object exists, and that object was completed. For example,
        /// with 3 first steps and 5 placeholders, this covers current steps 4–8.
        /// </summary>
        protected void WizardCtrl_PreviousButtonClick(object sender, WizardNavigationEventArgs e)
        {
            try
            {
                if (e.CurrentStepIndex > m_lengthFirstSteps && e.CurrentStepIndex - 1 < (m_lengthFirstSteps + m_lengthPlaceholders) && MaxObjectsCompleted >= (CurrentObjectIndex - 1) && -1 != MaxObjectsCompleted && CurrentObjectIndex > 0)
                {
                    // Saves the current object, then loads the previous one into the controls. A
                    // missing stored object throws to the outer handler.
                    Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItemCur = GetWizardResultItem(CurrentObjectIndex);
                    SetObject(CurrentObjectIndex, wizardResultItemCur);

                    CurrentObjectIndex--;

                    Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem wizardResultItem = GetObject(CurrentObjectIndex);
                    if (wizardResultItem == null)
                    {
                        throw new System.ApplicationException("Invalid report object");
                    }
                    SetWizardResultItem(wizardResultItem);

                    SetupDisabledSteps();
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
                WebController.ReportError(ex);
            }
        }

        /// <summary>
        /// Validates the object currently in the controls. Only a table, which is selection 0 of
        /// RadioType, is checked, so any other type passes.
        /// </summary>
        private bool ValidateObject(out string message)
        {
            bool valid = true;
            message = null;

            if (RadioType.SelectedIndex == 0)   // table
            {
                lock (m_syncTableFieldsObj)
                {
                    // A table is invalid when it has no field entry or no fields, or when it has
                    // exactly one field while a grouping is selected (index not 0).
                    if (m_tableFields.ContainsKey(TextBoxMoveKey.Text + CurrentObjectIndex))                        
                    {
                        // validate that the current table has sufficient location/link fields
                        if (GetTableFields(CurrentObjectIndex).Count == 0)
                        {
                            message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1")+LocalizationHelper.GetStringResource("SEPERATOR")+"<br/>"+LocalizationHelper.GetStringResource("WIZARD_ERROR_3");
                            valid = false;
                        }
                        else if (GetTableFields(CurrentObjectIndex).Count == 1 && DropDownGroupingField.SelectedIndex != 0)
                        {
                            message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1")+LocalizationHelper.GetStringResource("SEPERATOR")+"<br/>"+LocalizationHelper.GetStringResource("WIZARD_ERROR_5");
                            valid = false;
                        }
                    }
                    else
                    {
                        message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1")+LocalizationHelper.GetStringResource("SEPERATOR")+"<br/>"+LocalizationHelper.GetStringResource("WIZARD_ERROR_3");
                        valid = false;
                    }
                }
                // check edit state
                if (valid && GridSummary.EditIndex != -1)
                {
                    message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR") + "<br/>" + LocalizationHelper.GetStringResource("WIZARD_ERROR_6");
                    valid = false;
                }
            }

            return valid;
        }

        /// <summary>
        /// Validates a stored object by index rather than the on-screen controls. A missing item is
        /// invalid. For tables, the same field rules apply, but the grouping test reads the stored
        /// TableGroupingField and compares it with "[None]".
        /// </summary>
        private bool ValidateObject(out string message, int objectIndex)
        {
            bool valid = true;
            message = null;

            Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem item = GetWizardResultItem(objectIndex);

            if (item != null)
            {
                if (item.Type == Galdevia.SBCC.WebClient.BusinessLogic.WizardResultItem.WizardType.Table)   // table
                {
                    lock (m_syncTableFieldsObj)
                    {
                        if (m_tableFields.ContainsKey(TextBoxMoveKey.Text + objectIndex))
                        {
                            // validate that the table has sufficient location/link fields
                            if (GetTableFields(objectIndex).Count == 0)
                            {
                                message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1")+LocalizationHelper.GetStringResource("SEPERATOR")+"<br/>"+LocalizationHelper.GetStringResource("WIZARD_ERROR_3");
                                valid = false;
                            }
                            else if (GetTableFields(objectIndex).Count == 1 && GetObject(objectIndex) != null && !("[None]".Equals(GetObject(objectIndex).TableGroupingField)))
                            {
                                message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1")+LocalizationHelper.GetStringResource("SEPERATOR")+"<br/>"+LocalizationHelper.GetStringResource("WIZARD_ERROR_5");
                                valid = false;
                            }
                        }
                        else
                        {
                            message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1")+LocalizationHelper.GetStringResource("SEPERATOR")+"<br/>"+LocalizationHelper.GetStringResource("WIZARD_ERROR_3");
                            valid = false;
                        }
                    }
                    // check edit state
                    if (valid && objectIndex == CurrentObjectIndex && GridSummary.EditIndex != -1)
                    {
                        message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR") + "<br/>" + LocalizationHelper.GetStringResource("WIZARD_ERROR_6");
                        valid = false;
                    }
                }
            }
            else
            {
                message = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1")+LocalizationHelper.GetStringResource("SEPERATOR")+"<br/>"+LocalizationHelper.GetStringResource("WIZARD_ERROR_3");
                valid = false;
            }


            return valid;
        }
        #endregion
    }
}
