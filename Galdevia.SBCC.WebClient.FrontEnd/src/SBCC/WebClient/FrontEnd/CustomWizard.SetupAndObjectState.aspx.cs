/*
 * Builds the report wizard's fixed choices and its per-position state. Setup fills the dataset,
 * sort, shape, size, image, type and filter lists, and takes filter tooltips from
 * LoadFiltersTooltipHelp. That method parses a help page once per preferred language and keeps the
 * result in GlobalCache under m_syncTooltips, and LoadFieldsTooltipHelp does the same for field
 * tooltips from two help pages. SetupFinalButton relabels the finish step for create, update or
 * insert, and DisableButtonsOnClick attaches client scripts that lock navigation buttons while a
 * postback runs. Wizard result items and grid items live in session state keyed by page position,
 * grid sort, page and delete indexes live in view state, and GetColor and GetColorString convert
 * between colours and '#RRGGBB' text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// Custom report wizard class
    /// </summary>
    public partial class CustomWizard : BasePage
    {
        #region Setup
        /// <summary>
        /// Initialize the wizard
        /// </summary>
        private void Setup()
        {
            // Adds one radio item per dataset key, in the dictionary's enumeration order. The item
            // value is the raw key, and the visible text is the localized name inside a span whose
            // title holds the localized tooltip. Both resources are looked up by appending the key
            // to WIZARD_NAME_DATASET_ and WIZARD_TOOLTIP_DATASET_.
            foreach (string dataset in WizardGenerator.DataSetFieldValues.Keys)
            {
                // Apostrophes in the tooltip are replaced with an HTML character reference before
                // the text goes into the single-quoted title attribute, so a quote in the text
                // does not end the attribute early.
                RadioDataSet.Items.Add(new ListItem(
                    "<span title='" + LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_DATASET_" + dataset).Replace("'", "&#39") + "'>" +
                    LocalizationHelper.GetStringResource("WIZARD_NAME_DATASET_" + dataset) +
                    "</span>", dataset));
            }

            // Selecting the first dataset here matters: the filter lists below are filled from
            // RadioDataSet.SelectedValue, so they start out holding that first dataset's filters.
            RadioDataSet.SelectedIndex = 0;

            // Each sort-direction list gets the same two localized entries in the same order, so a
            // given selected index means the same choice in every one of these lists.
            DropDownSortDirection1.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_69"));
            DropDownSortDirection1.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_70"));

            DropDownSortDirection2.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_69"));
            DropDownSortDirection2.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_70"));

            DropDownChartSortDirection.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_69"));
            DropDownChartSortDirection.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_70"));

            DropDownMatrixSortDirection1.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_69"));
            DropDownMatrixSortDirection1.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_70"));

            DropDownMatrixSortDirection2.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_69"));
            DropDownMatrixSortDirection2.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_70"));

            // Shape and size items are added from text alone, so each item's value equals its
            // localized text and therefore differs between languages, unlike the image and type
            // lists below.
            DropDownListShape.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_80"));
            DropDownListShape.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_81"));

            DropDownListSize.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_85"));
            DropDownListSize.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_86"));
            DropDownListSize.Items.Add(LocalizationHelper.GetStringResource("WIZARD_LABEL_87"));

            // The image-side choices pair an arrow image and localized text with the fixed values
            // 'Left' and 'Right', so SelectedValue is the same in every language; 'Left' is
            // preselected.
            RadioButtonImage.Items.Add(new ListItem("<img src='../../images/leftArrow.gif' alt='' class='vertical_align_middle' /> " + LocalizationHelper.GetStringResource("LEFT"), "Left"));
            RadioButtonImage.Items.Add(new ListItem("<img src='../../images/rightArrow.gif' alt='' class='vertical_align_middle' /> " + LocalizationHelper.GetStringResource("RIGHT"), "Right"));
            RadioButtonImage.SelectedIndex = 0;

            // Only a 'Table' type is offered here, and it is preselected so the list always has a
            // selection.
            RadioType.Items.Add(new ListItem("<img src='../../images/table.jpeg' alt='' class='vertical_align_middle' /> " + LocalizationHelper.GetStringResource("WIZARD_LABEL_72"), "Table"));
            RadioType.SelectedIndex = 0;

            {
                // Filter tooltips come from the cached help-page parse for the request's preferred
                // language. The keys are lower case with underscores turned into spaces, which is
                // why the lookups below lower-case the field name.
                Dictionary<string, string> filterTooltips = LoadFiltersTooltipHelp(HttpContext.Current.Server.MapPath("~"));
                // dropdown lists
                DropDownFilterField.Items.Clear();
                // Each filter list is cleared and then starts with an 'All' entry whose value
                // stays 'All' in every language, so the dataset's real filter fields follow it
                // from index 1.
                DropDownFilterField.Items.Add(new ListItem(LocalizationHelper.GetStringResource("ALL"), "All"));

                DropDownChartFilterField.Items.Clear();
                DropDownChartFilterField.Items.Add(new ListItem(LocalizationHelper.GetStringResource("ALL"), "All"));

                DropDownMatrixFilterField1.Items.Clear();
                DropDownMatrixFilterField1.Items.Add(new ListItem(LocalizationHelper.GetStringResource("ALL"), "All"));

                DropDownMatrixFilterField2.Items.Clear();
                DropDownMatrixFilterField2.Items.Add(new ListItem(LocalizationHelper.GetStringResource("ALL"), "All"));

                // Creates a separate ListItem for each list, so the four lists never share one
                // item object and its selection state. Example: a help label 'Field_Name' is
                // cached under 'field name', so a filter 'Field Name' lower-cases to that key and
                // gets its tooltip.
                foreach (string fieldValue in GetFilters(RadioDataSet.SelectedValue))
                {
                    ListItem item = new ListItem(fieldValue);
                    if (filterTooltips.ContainsKey(fieldValue.ToLower()))
                    {
                        // Only DropDownFilterField gets the tooltip title; the chart and matrix
                        // lists receive plain items. Apostrophes are encoded in the same way as in
                        // the dataset tooltips.
                        item.Attributes["title"] = filterTooltips[fieldValue.ToLower()].Replace("'", "&#39");
                    }

                    DropDownFilterField.Items.Add(item);

                    item = new ListItem(fieldValue);
                    DropDownChartFilterField.Items.Add(item);

                    item = new ListItem(fieldValue);
                    DropDownMatrixFilterField1.Items.Add(item);

                    item = new ListItem(fieldValue);
                    DropDownMatrixFilterField2.Items.Add(item);
                }

                // Grouping and sort lists start with a bracketed placeholder whose text is
                // localized but whose value stays '[None]' or '[Default]', so a selection can be
                // compared against those fixed values.
                DropDownGroupingField.Items.Clear();
                DropDownGroupingField.Items.Add(new ListItem("[" + LocalizationHelper.GetStringResource("NONE") + "]", "[None]"));

                DropDownSortField1.Items.Clear();
                DropDownSortField1.Items.Add(new ListItem("[" + LocalizationHelper.GetStringResource("DEFAULT") + "]", "[Default]"));

                DropDownSortField2.Items.Clear();
                DropDownSortField2.Items.Add(new ListItem("[" + LocalizationHelper.GetStringResource("NONE") + "]", "[None]"));
            }
        }

        #endregion

        #region additional finish button setup
        /// <summary>
        /// Setup the finish button based on whether this is an insert or an update
        /// </summary>
        private void SetupFinalButton(int reportIndex)
        {
            // lookup the finish button and make it an update!
            Button finishButton = FindControl("StepFinishButton") as Button;
            // The finish button is looked up by ID, and an ApplicationException is thrown when it
            // is missing. A reportIndex of -1 means a new report, so only the create labels are
            // set and no report file is read.
            if (finishButton != null)
            {
                // labels
                if (-1 == reportIndex)
                {
                    // create
                    finishButton.Text = LocalizationHelper.GetStringResource("CREATE");
                    LabelWelcome.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_59");
                    // The finish label ends with the SEPERATOR resource in every branch, so that
                    // separator must follow the label text wherever it is shown.
                    LabelFinish.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_60") + LocalizationHelper.GetStringResource("SEPERATOR");
                }
                else
                {
                    // update or insert
                    if (TextBoxTitle.Enabled) // making sure the last step button has the correct value
                        finishButton.Text = LocalizationHelper.GetStringResource("UPDATE");
                    else // to get here you are making a copy or updating the position of the report
                        finishButton.Text = LocalizationHelper.GetStringResource("INSERT");

                    // open report
                    string basePath = Server.MapPath("~/supervisor/historicalreports/custom/");
                    // Reports are read from a folder named after the current user's id under the
                    // custom reports path, so reportIndex refers to that user's ReportFiles
                    // collection in the order CustomReportsCollection lists it.
                    string dirPath = Path.Combine(basePath, SessionState.UserId.ToString());
                    CustomReportsCollection reports = new CustomReportsCollection(new DirectoryInfo(dirPath));
                    string title;
                    // An index at or past the file count throws. For example, with three report
                    // files index 2 reads the third title, while index 3 raises 'Invalid report
                    // index supplied'.
                    if (reports.ReportFiles.Count > reportIndex)
                    {
                        title = reports.ReportFiles[reportIndex].Title;
                        // TextBoxTitle.Enabled must already reflect the mode before this method
                        // runs, because it decides both the UPDATE or INSERT button text above and
                        // which pair of labels, 61/62 or 63/64, is shown with the quoted title.
                        if (TextBoxTitle.Enabled)// making sure the last step label has the correct value
                        {
                            LabelWelcome.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_61") + " '" + title + "'.";
                            LabelFinish.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_62") + " '" + title + "'" + LocalizationHelper.GetStringResource("SEPERATOR");
                        }
                        else
                        {
                            LabelWelcome.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_63") + " '" + title + "'.";
                            LabelFinish.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_64") + " '" + title + "'" + LocalizationHelper.GetStringResource("SEPERATOR");
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Invalid report index supplied");
                    }
                }
            }
            else
            {
                throw new ApplicationException("Unable to find wizard finish button");
            }
        }
        #endregion

        #region disable (multiclick) button
        /// <summary>
        /// Adds JavaScript to disable buttons on click
        /// </summary>
        private void DisableButtonsOnClick()
        {
            // Each optional wizard button is looked up by ID, and a missing one is simply skipped.
            // The forward buttons disable themselves and show the wait cursor only when
            // checkValid() returns true, but they still call __doPostBack with their ID. The
            // trailing 'return false' cancels the browser's own submit, so only that scripted
            // postback is sent.
            Button nextStartButton = FindControl("StartNextButton") as Button;
            if (nextStartButton != null)
            {
                nextStartButton.Attributes.Add("onclick", "this.disabled=checkValid();if (this.disabled) document.body.style.cursor='wait';__doPostBack('StartNextButton','');return false;");
            }

            Button nextStepButton = FindControl("StepNextButton") as Button;
            if (nextStepButton != null)
            {
                nextStepButton.Attributes.Add("onclick", "this.disabled=checkValid();if (this.disabled) document.body.style.cursor='wait';__doPostBack('StepNextButton','');return false;");
            }

            Button stepFinishButton = FindControl("StepFinishButton") as Button;
            if (stepFinishButton != null)
            {
                stepFinishButton.Attributes.Add("onclick", "this.disabled=checkValid();if (this.disabled) document.body.style.cursor='wait';__doPostBack('StepFinishButton','');return false;");
            }

            Button stepPreviousButton = FindControl("StepPreviousButton") as Button;
            if (stepPreviousButton != null)
            {
                // The back, preview, cancel and reset buttons skip validation. They always disable
                // themselves and set the wait cursor before posting back, which blocks a second
                // click while the request is in progress.
                stepPreviousButton.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('StepPreviousButton','');return false;");
            }

            Button stepPreviousFinishButton = FindControl("StepPreviousFinishButton") as Button;
            if (stepPreviousFinishButton != null)
            {
                stepPreviousFinishButton.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('StepPreviousFinishButton','');return false;");
            }

            Button previewButton = FindControl("PreviewButton") as Button;
            if (previewButton != null)
            {
                previewButton.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('PreviewButton','');return false;");
            }

            Button previewFinishButton = FindControl("PreviewFinishButton") as Button;
            if (previewFinishButton != null)
            {
                previewFinishButton.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('PreviewFinishButton','');return false;");
            }

            Button cancelButton = FindControl("CancelButton") as Button;
            if (cancelButton != null)
            {
                cancelButton.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('CancelButton','');return false;");
            }
            Button cancelFinishButton = FindControl("CancelFinishButton") as Button;
            if (cancelFinishButton != null)
            {
                cancelFinishButton.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('CancelFinishButton','');return false;");
            }
            Button cancelStartButton = FindControl("CancelStartButton") as Button;
            if (cancelStartButton != null)
            {
                cancelStartButton.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('CancelStartButton','');return false;");
            }

            Button resetStartButton = FindControl("ResetStartButton") as Button;
            if (resetStartButton != null)
            {
                resetStartButton.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('ResetStartButton','');return false;");
            }

            // These three buttons are used directly as page members with no null check, so they
            // must exist on the page or this line throws a NullReferenceException.
            ButtonDeleteOK.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('ButtonDeleteOK','');return false;");
            ButtonPreview.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('ButtonPreview','');return false;");
            ButtonInsert.Attributes.Add("onclick", "this.disabled=true;document.body.style.cursor='wait';__doPostBack('ButtonInsert','');return false;");
        }
        #endregion

        #region Object state
        /// <summary>
        /// Loads a wizard result item from session state
        /// </summary>
        /// <param name="objectNo">Position of item on wiard page</param>
        /// <returns>wizard result item</returns>
        private static WizardResultItem GetObject(int objectNo)
        {
            // Each position has its own session slot, keyed by combining SESSION_KEY_OBJECT with
            // the position. The 'as' cast yields null when nothing is stored there or the stored
            // value is of another type, so callers must handle null.
            return SessionStateManager.Get(SESSION_KEY_OBJECT + objectNo) as WizardResultItem;
        }

        /// <summary>
        /// Updated the wizard result item for the soecified position on the wizard page
        /// </summary>
        /// <param name="objectNo">Position of item on wiard page</param>
        /// <param name="wizardResultItem">Settings for the wizard page</param>
        private static void SetObject(int objectNo, WizardResultItem wizardResultItem)
        {
            // Uses the same position-based key that GetObject reads, and replaces whatever that
            // position held before.
            SessionStateManager.Set(SESSION_KEY_OBJECT + objectNo, wizardResultItem);
        }

        /// <summary>
        /// Gets the grid items on the seciried page cached in session state
        /// </summary>
        /// <param name="objectNo">Position of item on wiard page</param>
        /// <returns>grid items</returns>
        private static List<GridItem> GetGridItems(int objectNo)
        {
            // Grid items use a different key prefix from wizard result items, so both can be kept
            // for the same position. Returns null when no List<GridItem> is stored under the key.
            return SessionStateManager.Get(SESSION_KEY_GRID_ITEMS + objectNo) as List<GridItem>;
        }

        /// <summary>
        /// Sets the cached grid items for the specified page in session state
        /// </summary>
        /// <param name="objectNo">Position of item on wiard page</param>
        /// <param name="gridItems">Grid items</param>
        private static void SetGridItems(int objectNo, List<GridItem> gridItems)
        {
            // Writes under the same key that GetGridItems reads for this position.
            SessionStateManager.Set(SESSION_KEY_GRID_ITEMS + objectNo, gridItems);
        }

        /// <summary>
        /// The table summary a dataset gets when the user skips the summary step: the summary grid's
        /// starting content for a newly chosen dataset, which is empty.
        /// </summary>
        private static List<WizardResultItem.WizardSummaryField> GetStandardTableSummary(string dataset)
        {
            // A new empty list is created on each call, so a caller can add fields to it without
            // touching any other summary. The dataset argument does not change the result.
            return new List<WizardResultItem.WizardSummaryField>();
        }

        /// <summary>
        /// Gets cached grid items
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <returns>Grid fields</returns>
        public List<int> GetTableFields(int objectIndex)
        {
            // The lookup key is the text of TextBoxMoveKey followed by the index, so the same
            // index reaches different entries when that text differs.
            return m_tableFields[TextBoxMoveKey.Text + objectIndex];
        }

        /// <summary>
        /// Gets teh grid sort from view state
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <returns>sort expression</returns>
        public string GetSortExpression(int objectIndex)
        {
            // Returns null when no sort expression has been stored for this index, because view
            // state then holds nothing under that key.
            return ViewState[VIEWSTATE_SORT_EXPRESSION + objectIndex] as string;
        }

        /// <summary>
        /// Sets the grid sort in view state
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <param name="sortExpression">Expression</param>
        public void SetSortExpression(int objectIndex, string sortExpression)
        {
            ViewState[VIEWSTATE_SORT_EXPRESSION + objectIndex] = sortExpression;
        }

        /// <summary>
        /// Gets the grid sort direction from view state
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <returns>Sort direction</returns>
        public SortDirection GetSortDirection(int objectIndex)
        {
            // The direction is kept in view state as the enum's name, for example 'Descending',
            // and parsed back here. With nothing stored it defaults to Ascending.
            if (ViewState[VIEWSTATE_SORT_DIRECTION + objectIndex] != null)
            {
                return ParseEnum.Parse<SortDirection>(ViewState[VIEWSTATE_SORT_DIRECTION + objectIndex].ToString());
            }

            return SortDirection.Ascending;
        }

        /// <summary>
        /// Sets the grid sort direction in view state
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <param name="sortDirection">Direction</param>
        public void SetSortDirection(int objectIndex, SortDirection sortDirection)
        {
            // Stored as the enum name so that GetSortDirection can parse it back by name.
            ViewState[VIEWSTATE_SORT_DIRECTION + objectIndex] = sortDirection.ToString();
        }

        /// <summary>
        /// Gets the grid page index from view state
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <returns>Page index</returns>
        public int GetPageIndex(int objectIndex)
        {
            // The page index is kept as a string. -1 is returned when none has been stored, which
            // is distinct from every valid page, since page numbers start at 0.
            object pageIndex = ViewState[VIEWSTATE_PAGE_INDEX + objectIndex];
            if (pageIndex != null)
            {
                return int.Parse(pageIndex.ToString());
            }

            return -1;
        }

        /// <summary>
        /// Sets teh grid page index in view state
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <param name="pageIndex">Page index</param>
        public void SetPageIndex(int objectIndex, int pageIndex)
        {
            // Written as its decimal string, which int.Parse in GetPageIndex reads back; for
            // example, 3 is stored as "3".
            ViewState[VIEWSTATE_PAGE_INDEX + objectIndex] = pageIndex.ToString();
        }

        /// <summary>
        /// Gets the index of the row to delete from viewstate
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <returns>Page index</returns>
        public int GetDeleteIndex(int objectIndex)
        {
            // Uses the same string-in-view-state scheme as the page index, under its own key
            // prefix, and returns -1 when nothing has been recorded.
            object pageIndex = ViewState[VIEWSTATE_DELETE_INDEX + objectIndex];
            if (pageIndex != null)
            {
                return int.Parse(pageIndex.ToString());
            }

            return -1;
        }

        /// <summary>
        /// Sets the index of the delete item counter in viewstate
        /// </summary>
        /// <param name="objectIndex">Index of item</param>
        /// <param name="pageIndex">Page index</param>
        public void SetDeleteIndex(int objectIndex, int pageIndex)
        {
            // Stored as text under the delete key, for GetDeleteIndex to parse back.
            ViewState[VIEWSTATE_DELETE_INDEX + objectIndex] = pageIndex.ToString();
        }
        #endregion

        #region Tooltips

        /// <summary>
        /// Builds label-to-tooltip maps for wizard fields from available_statistics2_2.htm and then
        /// wizard_statistics.htm, keyed by the lower-cased label with underscores as spaces. The
        /// full map holds each row's paragraph HTML. The raw map, returned when raw is true, holds
        /// only the text of the paragraph's inner non-bold span, and gets an entry only when that
        /// span exists. Results are cached per preferred language, so each language is parsed once.
        /// </summary>
        private Dictionary<string, string> LoadFieldsTooltipHelp(string webBasePath, bool raw = false)
        {
            // Both maps are filled in the same pass because the cache stores them side by side for
            // each language.
            Dictionary<string, string> fieldTooltips = new Dictionary<string, string>();
            Dictionary<string, string> fieldRawTooltips = new Dictionary<string, string>();

            // The check and the add both happen under m_syncTooltips, so callers that share that
            // lock cannot both find the language missing and both call Add, which throws on a
            // duplicate key.
            lock (m_syncTooltips)
            {
                // A language is parsed only when the cache has no entry for it. An empty result is
                // still cached, so a missing help file is not re-read for that language.
                if (GlobalCache.WizardFieldTooltips == null || !GlobalCache.WizardFieldTooltips.ContainsKey(LocalizationHelper.SelectPreferredLanguage(Request)))
                {
                    // load the statistics help file
                    string helpPageHtml = ContextHelpManager.LoadHelpFile(webBasePath, "available_statistics2_2.htm", null);
                    if (!string.IsNullOrEmpty(helpPageHtml))
                    {
                        // Everything before the table header is dropped, so rows of earlier tables
                        // are never scanned. A file without the header adds nothing.
                        int headerPos = helpPageHtml.IndexOf("<span class=\"f_TableHeader\">");
                        if (-1 != headerPos)
                        {
                            helpPageHtml = helpPageHtml.Substring(headerPos);

                            int tempP = helpPageHtml.IndexOf("<tr ");
                            // Each pass trims helpPageHtml to the current row and then past the
                            // parts it consumes, so the next '<tr ' search finds a later row at a
                            // positive offset. If a row has no bold label span, the string still
                            // begins with that row, the next search returns 0, and the scan of
                            // this file stops.
                            while (tempP > 0)
                            {
                                helpPageHtml = helpPageHtml.Substring(tempP);

                                tempP = helpPageHtml.IndexOf("<span class=\"f_TableRow\" style=\"font-size: 7pt; font-weight: bold;\">");
                                if (-1 != tempP)
                                {
                                    // The label is the bold span's text up to '</span'; for
                                    // example, 'Field_Name' becomes the key 'field name'. When no
                                    // closing tag follows, the whole remaining text becomes the
                                    // label.
                                    string label = helpPageHtml.Substring(tempP + "<span class=\"f_TableRow\" style=\"font-size: 7pt; font-weight: bold;\">".Length);
                                    int endP = label.IndexOf("</span");
                                    if (-1 != endP)
                                    {
                                        label = label.Substring(0, endP);
                                    }

                                    label = label.Replace("_", " ").ToLower();

                                    helpPageHtml = helpPageHtml.Substring(tempP);

                                    // Two '<td ' openings after the label are skipped, so the
                                    // description paragraph is taken from the cell two columns to
                                    // the right of the label's cell.
                                    tempP = helpPageHtml.IndexOf("<td ");
                                    if (-1 != tempP)
                                    {
                                        helpPageHtml = helpPageHtml.Substring("<td ".Length + tempP);

                                        tempP = helpPageHtml.IndexOf("<td ");
                                        if (-1 != tempP)
                                        {
                                            helpPageHtml = helpPageHtml.Substring("<td ".Length + tempP);

                                            tempP = helpPageHtml.IndexOf("<p class=\"p_TableRow\">");
                                            if (-1 != tempP)
                                            {
                                                // add raw
                                                string tip = helpPageHtml.Substring(tempP + "<p class=\"p_TableRow\">".Length);
                                                endP = tip.IndexOf("</p");
                                                if (-1 != endP)
                                                {
                                                    tip = tip.Substring(0, endP);
                                                }

                                                helpPageHtml = helpPageHtml.Substring(tempP);

                                                if (!fieldTooltips.ContainsKey(label))
                                                {
                                                    fieldTooltips.Add(label, tip);
                                                }

                                                // The raw tip is only the text of the non-bold span
                                                // inside that paragraph, with the surrounding markup
                                                // removed. It is cut at '</span>', or runs to the
                                                // paragraph's end if no closing tag follows.
                                                tempP = tip.IndexOf("<span class=\"f_TableRow\" style=\"font-size: 7pt;\">");
                                                if (-1 != tempP)
                                                {
                                                    tip = tip.Substring("<span class=\"f_TableRow\" style=\"font-size: 7pt;\">".Length + tempP);
                                                    tempP = tip.IndexOf("</span>");
                                                    if (-1 != tempP)
                                                    {
                                                        tip = tip.Substring(0, tempP);
                                                    }

                                                    if (!fieldRawTooltips.ContainsKey(label))
                                                    {
                                                        fieldRawTooltips.Add(label, tip);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                tempP = helpPageHtml.IndexOf("<tr ");
                            }
                        }
                    }

                    // load the wizard statistics help file
                    helpPageHtml = ContextHelpManager.LoadHelpFile(webBasePath, "wizard_statistics.htm", null);
                    if (!string.IsNullOrEmpty(helpPageHtml))
                    {
                        int headerPos = helpPageHtml.IndexOf("<span class=\"f_TableHeader\">");
                        if (-1 != headerPos)
                        {
                            helpPageHtml = helpPageHtml.Substring(headerPos);

                            int tempP = helpPageHtml.IndexOf("<tr ");
                            while (tempP > 0)
                            {
                                helpPageHtml = helpPageHtml.Substring(tempP);

                                tempP = helpPageHtml.IndexOf("<span class=\"f_TableRow\" style=\"font-size: 7pt; font-weight: bold;\">");
                                if (-1 != tempP)
                                {
                                    string label = helpPageHtml.Substring(tempP + "<span class=\"f_TableRow\" style=\"font-size: 7pt; font-weight: bold;\">".Length);
                                    int endP = label.IndexOf("</span");
                                    if (-1 != endP)
                                    {
                                        label = label.Substring(0, endP);
                                    }

                                    label = label.Replace("_", " ").ToLower();

                                    helpPageHtml = helpPageHtml.Substring(tempP);

                                    tempP = helpPageHtml.IndexOf("<td ");
                                    if (-1 != tempP)
                                    {
                                        helpPageHtml = helpPageHtml.Substring("<td ".Length + tempP);

                                        tempP = helpPageHtml.IndexOf("<td ");
                                        if (-1 != tempP)
                                        {
                                            helpPageHtml = helpPageHtml.Substring("<td ".Length + tempP);

                                            tempP = helpPageHtml.IndexOf("<p class=\"p_TableRow\">");
                                            if (-1 != tempP)
                                            {
                                                // add raw
                                                string tip = helpPageHtml.Substring(tempP + "<p class=\"p_TableRow\">".Length);
                                                endP = tip.IndexOf("</p");
                                                if (-1 != endP)
                                                {
                                                    tip = tip.Substring(0, endP);
                                                }

                                                helpPageHtml = helpPageHtml.Substring(tempP);

                                                if (!fieldTooltips.ContainsKey(label))
                                                {
                                                    fieldTooltips.Add(label, tip);
                                                }

                                                tempP = tip.IndexOf("<span class=\"f_TableRow\" style=\"font-size: 7pt;\">");
                                                if (-1 != tempP)
                                                {
                                                    tip = tip.Substring("<span class=\"f_TableRow\" style=\"font-size: 7pt;\">".Length + tempP);
                                                    tempP = tip.IndexOf("</span>");
                                                    if (-1 != tempP)
                                                    {
                                                        tip = tip.Substring(0, tempP);
                                                    }

                                                    if (!fieldRawTooltips.ContainsKey(label))
                                                    {
                                                        fieldRawTooltips.Add(label, tip);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }

                                tempP = helpPageHtml.IndexOf("<tr ");
                            }
                        }
                    }


                    // The two cache dictionaries are created together on first use, and both
                    // receive this language's maps, so the cache-hit branch below can read both
                    // with the same key.
                    if (GlobalCache.WizardFieldTooltips == null)
                    {
                        GlobalCache.WizardFieldTooltips = new Dictionary<string, Dictionary<string, string>>();
                        GlobalCache.WizardRawFieldTooltips = new Dictionary<string, Dictionary<string, string>>();
                    }

                    GlobalCache.WizardFieldTooltips.Add(LocalizationHelper.SelectPreferredLanguage(Request), fieldTooltips);
                    GlobalCache.WizardRawFieldTooltips.Add(LocalizationHelper.SelectPreferredLanguage(Request), fieldRawTooltips);
                }
                else
                {
                    // On a cache hit nothing is parsed; both maps are taken from the cache under
                    // the request's preferred language.
                    fieldTooltips = GlobalCache.WizardFieldTooltips[LocalizationHelper.SelectPreferredLanguage(Request)];
                    fieldRawTooltips = GlobalCache.WizardRawFieldTooltips[LocalizationHelper.SelectPreferredLanguage(Request)];
                }
            }

            // raw selects the span-text map; otherwise the map holding the full paragraph HTML is
            // returned.
            if (raw)
            {
                return fieldRawTooltips;
            }

            return fieldTooltips;
        }

        /// <summary>
        /// Parses table_filter_definitions_custo.htm into a map from lower-cased filter label, with
        /// underscores as spaces, to the plain text of the non-bold span in its description. One
        /// map is cached per preferred language, under the same lock as the field tooltips. Unlike
        /// the field parser, it skips only one '&lt;td ' after the label, so it reads the adjacent
        /// cell. It stores only the span text, so a row without that span gets no entry.
        /// </summary>
        private Dictionary<string, string> LoadFiltersTooltipHelp(string webBasePath)
        {
            Dictionary<string, string> filterTooltips = new Dictionary<string, string>();

            // Uses the same check-then-add under the lock as the field tooltips, which keeps two
            // requests from adding the same language twice.
            lock (m_syncTooltips)
            {
                if (GlobalCache.WizardFilterTooltips == null || !GlobalCache.WizardFilterTooltips.ContainsKey(LocalizationHelper.SelectPreferredLanguage(Request)))
                {
                    string helpPageHtml = ContextHelpManager.LoadHelpFile(webBasePath, "table_filter_definitions_custo.htm", null);
                    if (!string.IsNullOrEmpty(helpPageHtml))
                    {
                        int headerPos = helpPageHtml.IndexOf("<span class=\"f_TableHeader\">");
                        if (-1 != headerPos)
                        {
                            helpPageHtml = helpPageHtml.Substring(headerPos);

                            int tempP = helpPageHtml.IndexOf("<tr ");
                            // The row scan and its stopping rule match the field parser: a row
                            // without the bold label span leaves the string at that row, and the
                            // loop ends.
                            while (tempP > 0)
                            {
                                helpPageHtml = helpPageHtml.Substring(tempP);

                                tempP = helpPageHtml.IndexOf("<span class=\"f_TableRow\" style=\"font-size: 7pt; font-weight: bold;\">");
                                if (-1 != tempP)
                                {
                                    string label = helpPageHtml.Substring(tempP + "<span class=\"f_TableRow\" style=\"font-size: 7pt; font-weight: bold;\">".Length);
                                    int endP = label.IndexOf("</span");
                                    if (-1 != endP)
                                    {
                                        label = label.Substring(0, endP);
                                    }

                                    label = label.Replace("_", " ").ToLower();

                                    helpPageHtml = helpPageHtml.Substring(tempP);

                                    tempP = helpPageHtml.IndexOf("<td ");
                                    if (-1 != tempP)
                                    {
                                        helpPageHtml = helpPageHtml.Substring("<td ".Length + tempP);

                                        tempP = helpPageHtml.IndexOf("<p class=\"p_TableRow\">");
                                        if (-1 != tempP)
                                        {
                                            // add raw
                                            string tip = helpPageHtml.Substring(tempP + "<p class=\"p_TableRow\">".Length);
                                            endP = tip.IndexOf("</p");
                                            if (-1 != endP)
                                            {
                                                tip = tip.Substring(0, endP);
                                            }

                                            helpPageHtml = helpPageHtml.Substring(tempP);

                                            tempP = tip.IndexOf("<span class=\"f_TableRow\" style=\"font-size: 7pt;\">");
                                            if (-1 != tempP)
                                            {
                                                tip = tip.Substring("<span class=\"f_TableRow\" style=\"font-size: 7pt;\">".Length + tempP);
                                                tempP = tip.IndexOf("</span>");
                                                if (-1 != tempP)
                                                {
                                                    tip = tip.Substring(0, tempP);
                                                }

                                                // The first tip found for a label is kept, and later
                                                // duplicates are ignored.
                                                if (!filterTooltips.ContainsKey(label))
                                                {
                                                    filterTooltips.Add(label, tip);
                                                }
                                            }
                                        }
                                    }
                                }

                                tempP = helpPageHtml.IndexOf("<tr ");
                            }
                        }
                    }

                    if (GlobalCache.WizardFilterTooltips == null)
                    {
                        GlobalCache.WizardFilterTooltips = new Dictionary<string, Dictionary<string, string>>();
                    }

                    // An empty map is cached too when the file is missing or has no table header.
                    // Later requests in that language then get no filter tooltips, and the file is
                    // not read again.
                    GlobalCache.WizardFilterTooltips.Add(LocalizationHelper.SelectPreferredLanguage(Request), filterTooltips);
                }
                else
                {
                    filterTooltips = GlobalCache.WizardFilterTooltips[LocalizationHelper.SelectPreferredLanguage(Request)];
                }
            }

            return filterTooltips;
        }
        #endregion

        #region Colours

        /// <summary>
        /// Converts a colour to a hex string
        /// </summary>
        /// <param name="color">Colour to convert</param>
        /// <returns>String formatted hex value</returns>
        private static string GetColorString(Color color)
        {
            // Builds '#RRGGBB' from the red, green and blue bytes. BitConverter.ToString on a
            // single byte gives two upper-case hex digits, so R=255, G=128, B=10 gives '#FF800A'.
            // The alpha channel is not included.
            string result = "#";
            string byteValue = BitConverter.ToString(new[] { color.R });
            result += byteValue;
            byteValue = BitConverter.ToString(new[] { color.G });
            result += byteValue;
            byteValue = BitConverter.ToString(new[] { color.B });
            result += byteValue;
            return result;
        }

        /// <summary>
        /// Converts a hex string to a colour
        /// </summary>
        /// <param name="hexValue">Hex value</param>
        /// <returns>Colour value</returns>
        private static Color GetColor(string hexValue)
        {
            // Accepts '#RRGGBB' or 'RRGGBB'; for example, '#FF800A' parses as 255, 128, 10 and
            // gives a fully opaque colour. Any other length is tried as a colour name such as
            // 'Red', and null or empty gives Transparent.
            if (!string.IsNullOrEmpty(hexValue))
            {
                try
                {
                    if (7 == hexValue.Length)
                    {
                        int red = int.Parse(hexValue.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                        int green = int.Parse(hexValue.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                        int blue = int.Parse(hexValue.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                        return Color.FromArgb(red, green, blue);
                    }

                    if (6 == hexValue.Length)
                    {
                        int red = int.Parse(hexValue.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                        int green = int.Parse(hexValue.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                        int blue = int.Parse(hexValue.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                        return Color.FromArgb(red, green, blue);
                    }

                    return Color.FromName(hexValue); // try searching for named colour
                }
                catch (Exception)
                {
                    // A string of the right length with non-hex characters, such as '#GG0000',
                    // makes int.Parse throw, and the whole value is then tried as a colour name
                    // instead.
                    return Color.FromName(hexValue);
                }
            }

            return Color.Transparent;
        }
        #endregion
    }
}
