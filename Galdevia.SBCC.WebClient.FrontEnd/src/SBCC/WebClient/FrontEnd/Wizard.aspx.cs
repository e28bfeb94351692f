/*
 * Drives part of a multi-step report wizard page: it fills the per-object summary labels, switches
 * between simple and advanced modes, mirrors colour picker choices onto preview panels, and
 * renders the editable summary grid of caption, field, aggregate and location items. Mode
 * switching hides or shows the layout, logo and sort controls, then recomputes step states through
 * SetupDisabledSteps. For each grid row, RowCreated styles headers, the insert row and the edit
 * and action links, then RowDataBound fills the row's controls from the current object's GridItem
 * list. All per-object state is read and written through CurrentObjectIndex and the object getters
 * and setters, and most handlers log and report their errors instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
public partial class CustomWizard : BasePage
{
    /// <summary>
    /// Fills the summary labels of wizard object objectIndex with defaults: the chosen dataset and
    /// type, the list of table fields, no grouping, no filter and no summary fields. If any of the
    /// six labels is missing, an ApplicationException is thrown.
    /// </summary>
    private void SetupDefaultResults(int objectIndex)
    {
        // Summary labels are found by name, with the object index as a suffix; for object 2 the
        // first lookup is LabelResultDataSet_2.
        Label labelResultDataSet = FindControl("LabelResultDataSet_" + objectIndex) as Label;
        Label labelResultType = FindControl("LabelResultType_" + objectIndex) as Label;
        Label labelResultDataFields = FindControl("LabelResultDataFields_" + objectIndex) as Label;
        Label labelResultGroupField = FindControl("LabelGroupField_" + objectIndex) as Label;
        Label labelResultFilter = FindControl("LabelFilter_" + objectIndex) as Label;
        Label labelResultSummaryFields = FindControl("LabelSummaryFields_" + objectIndex) as Label;

        if (labelResultDataSet != null && labelResultType != null && labelResultDataFields != null &&
            labelResultGroupField != null && labelResultFilter != null && labelResultSummaryFields != null)
        {
            // SelectedItem is read directly, so both radio lists need a selection before this
            // runs.
            labelResultDataSet.Text = RadioDataSet.SelectedItem.Text;
            labelResultType.Text = RadioType.SelectedItem.Text;
            labelResultDataFields.Text = string.Empty;
            // Builds a comma-separated list from the current object's field indices and appends ",
            // " after each name; fields A and B give "A, B, " before trimming.
            foreach (int index in GetTableFields(CurrentObjectIndex))
            {
                bool restricted;
                labelResultDataFields.Text += GetDataField(RadioDataSet.SelectedValue, index, out restricted) + ", ";
            }
            // The trailing separator is dropped only when the text is longer than the separator
            // itself; "A, B, " (6 characters) becomes "A, B", and with no fields the text stays
            // empty.
            if (labelResultDataFields.Text.Length > ", ".Length)
                labelResultDataFields.Text = labelResultDataFields.Text.Substring(
                    0, labelResultDataFields.Text.Length - ", ".Length);
            // The group field shows the NONE text in brackets, while the filter and summary labels
            // show the plain ALL and NONE texts.
            labelResultGroupField.Text = "[" + LocalizationHelper.GetStringResource("NONE") + "]";
            labelResultFilter.Text = LocalizationHelper.GetStringResource("ALL");
            labelResultSummaryFields.Text = LocalizationHelper.GetStringResource("NONE");
        }
        else
            throw new ApplicationException("Unable to find wizard summary items");
    }

    /// <summary>
    /// Handles the simple-mode check box. Unchecking it while an object after the first is active
    /// saves that object, rewinds to object 0 and its summary step, reloads object 0 into the
    /// controls and recomputes step states. Both checking and unchecking then call
    /// EnableAdvancedMode with the new state.
    /// </summary>
    protected void CheckBoxSimpleMode_Checked(object sender, EventArgs e)
    {
        try
        {
            CheckBox checkBoxEnable = sender as CheckBox;
            if (checkBoxEnable != null)
            {
                if (!checkBoxEnable.Checked && CurrentObjectIndex > 0)
                {
                    // the first object needs to be 'simple' however the current object index is not, so normalize the items
                    //
                    WizardResultItem wri = GetWizardResultItem(CurrentObjectIndex);
                    // The step values are stored under the current index before that index is
                    // reset to 0; doing it afterwards would write them into object 0 instead.
                    SetObject(CurrentObjectIndex, wri);

                    CurrentObjectIndex = 0;
                    // Both counters return to 0, so the wizard continues from the first object.
                    MaxObjectsCompleted = 0;

                    // go to indexed summary step
                    //
                    WizardCtrl.ActiveStepIndex = m_lengthFirstSteps + m_lengthPlaceholders;

                    // reload step values
                    //
                    wri = GetObject(CurrentObjectIndex);
                    // A missing object 0 is treated as an error and reaches the catch below.
                    if (null == wri)
                        throw new ApplicationException("Invalid report object");

                    // Loads object 0's stored values back into the wizard controls before the step
                    // states are recomputed.
                    SetWizardResultItem(wri);

                    // update step positions and enabled states for summary table area
                    //
                    SetupDisabledSteps();
                }

                // Runs after any rewind above, so entering simple mode applies the mode settings
                // while object 0 is current.
                EnableAdvancedMode(checkBoxEnable.Checked);
            }
        }
        catch (Exception ex)
        {
            // Errors from any step are logged with their full text and passed to
            // WebController.ReportError; this handler does not rethrow them.
            Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry( System.Diagnostics.TraceEventType.Error, ex.ToString () );
            WebController.ReportError(ex);
        }
    }

    /// <summary>
    /// Shows and enables the advanced-only controls when advanced is true, and hides, disables and
    /// resets them to fixed defaults when false. Each branch sets EnableIntermediateSteps and then
    /// calls SetupDisabledSteps. The advanced branch also recounts the current object's grid items
    /// by location and writes that count into its summary label.
    /// </summary>
    private void EnableAdvancedMode(bool advanced)
    {
        if (!advanced)
        {
            // simple mode always defaults back to table layout
            //
            RadioButtonLayout.SelectedIndex = 0;

            // results label
            //
            for (int i = 0; i < GetObjectCount(); i++)
            {
                // Every existing object's summary label gets the same simple-mode text, which
                // replaces any location counts written in advanced mode.
                Label labelResultSummaryFields = FindControl("LabelSummaryFields_" + i.ToString()) as Label;
                if (labelResultSummaryFields != null)
                    labelResultSummaryFields.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_84");
            }

            // summary layout
            //
            for (int i = GetObjectCount(); i <= m_lengthPlaceholders; i++)
            {
                // Hides the fieldsets from the first unused object index through
                // m_lengthPlaceholders inclusive. With 2 objects and 4 placeholders, FieldSet_2 to
                // FieldSet_4 are hidden. Any fieldset missing in that range throws.
                HtmlGenericControl fieldSet = FindControl("FieldSet_" + i.ToString()) as HtmlGenericControl;
                if (fieldSet != null)
                    fieldSet.Visible = false;
                else
                    throw new ApplicationException("Unable to find summary control");
            }

            // layout style
            //
            RadioButtonLayout.Enabled = DropDownListLanguage.Enabled = false;
            RadioButtonLayout.Visible = LabelLayout.Visible = DropDownListLanguage.Visible = LabelLanguage.Visible = ImageLanguage.Visible = false;

            // logo picture
            //
            DropDownListSize.SelectedIndex = 0;
            // Logo size and shape are forced to their first and second entries before the lists
            // are hidden, so simple mode always works with those two values.
            DropDownListShape.SelectedIndex = 1;

            DropDownListSize.Enabled = DropDownListShape.Enabled = false;
            DropDownListSize.Visible = DropDownListShape.Visible = false;

            LabelSize.Visible = false;
            ImageRuler.Visible = false;

            FileLogo.Enabled = ButtonPreview.Enabled = ImageLogo.Enabled = RadioButtonImage.Enabled = false;
            FileLogo.Visible = ButtonPreview.Visible = ImageLogo.Visible = RadioButtonImage.Visible = false;

            LabelFileLogo.Visible = LabelImage.Visible = LabelOptional1.Visible = LabelOptional2.Visible = false;
            ImagePicture.Visible = ImageAlignment.Visible = false;

            // step are settled relative to the simple/advanced mode
            //
            EnableIntermediateSteps = false;
            // The flag is set before SetupDisabledSteps is called, and the advanced branch keeps
            // the same order.
            SetupDisabledSteps();

            // sorting option
            //
            DropDownSortDirection1.SelectedValue = DropDownSortDirection2.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_69");
            // Both sort directions get the same localized value, and all sort field and direction
            // lists are disabled as well as hidden.
            DropDownSortField1.Enabled = DropDownSortDirection1.Enabled = DropDownSortField2.Enabled = DropDownSortDirection2.Enabled = false;
            DropDownSortField1.Visible = DropDownSortDirection1.Visible = DropDownSortField2.Visible = DropDownSortDirection2.Visible = false;
            LabelOptional3.Visible = LabelSortField1.Visible = LabelSortField2.Visible = ImageSortOrder1.Visible = ImageSortOrder2.Visible = false;
        }
        else
        {
            // layout style
            //
            RadioButtonLayout.Enabled = DropDownListLanguage.Enabled = true;
            RadioButtonLayout.Visible = LabelLayout.Visible = DropDownListLanguage.Visible = LabelLanguage.Visible = ImageLanguage.Visible = true;

            // logo picture
            //
            if (!GenerateUpdate)
            {
                // Runs only when GenerateUpdate is false. Otherwise these logo controls still
                // become visible below but keep whatever enabled state they already had.
                DropDownListSize.Enabled = DropDownListShape.Enabled = true;
                FileLogo.Enabled = ButtonPreview.Enabled = ImageLogo.Enabled = RadioButtonImage.Enabled = true;
            }
            DropDownListSize.Visible = DropDownListShape.Visible = true;

            LabelSize.Visible = true;
            ImageRuler.Visible = true;

            FileLogo.Visible = ButtonPreview.Visible = RadioButtonImage.Visible = true;
            LabelFileLogo.Visible = LabelImage.Visible = LabelOptional1.Visible = LabelOptional2.Visible = true;
            ImagePicture.Visible = ImageAlignment.Visible = true;

            // The logo image is shown again only when it already has a URL.
            if (!string.IsNullOrEmpty(ImageLogo.ImageUrl))
                ImageLogo.Visible = true;

            // summary values
            //
            EnableIntermediateSteps = true;
            SetupDisabledSteps();

            // grid options
            //
            if (RadioDataSet.SelectedValue == Galdevia.CCR.CustomReporting.BusinessLogic.DatasetMappings.DataSetNameMapping[Galdevia.CCR.CustomReporting.BusinessLogic.DataSets.WorkLoadSummary] ||
                RadioDataSet.SelectedValue == Galdevia.CCR.CustomReporting.BusinessLogic.DatasetMappings.DataSetNameMapping[Galdevia.CCR.CustomReporting.BusinessLogic.DataSets.AgentSkillSummary])
            {
                // For the WorkLoadSummary and AgentSkillSummary datasets the sort lists are
                // visible but disabled; every other dataset enables them.
                DropDownSortField1.Enabled = DropDownSortDirection1.Enabled = DropDownSortField2.Enabled = DropDownSortDirection2.Enabled = false;
            }
            else
            {
                DropDownSortField1.Enabled = DropDownSortDirection1.Enabled = DropDownSortField2.Enabled = DropDownSortDirection2.Enabled = true;
            }

            DropDownSortField1.Visible = DropDownSortDirection1.Visible = DropDownSortField2.Visible = DropDownSortDirection2.Visible = true;
            LabelOptional3.Visible = LabelSortField1.Visible = LabelSortField2.Visible = ImageSortOrder1.Visible = ImageSortOrder2.Visible = true;

            // Only the current object's summary label is rewritten here, and a missing label
            // throws.
            Label labelResultSummaryFields = FindControl("LabelSummaryFields_" + CurrentObjectIndex.ToString()) as Label;
            if (labelResultSummaryFields != null)
            {
                int locationGrid = 0;
                int locationSummary = 0;

                // A null item list throws; an empty list leaves both counters at 0.
                List<GridItem> gridItems = GetGridItems(CurrentObjectIndex);
                if (gridItems != null)
                {
                    foreach (GridItem item in gridItems)
                    {
                        // Items whose location equals the WIZARD_LABEL_75 text count toward
                        // locationGrid, and items equal to WIZARD_LABEL_72 count toward
                        // locationSummary. Any other value, such as the BOTH entry, counts toward
                        // both.
                        if (LocalizationHelper.GetStringResource("WIZARD_LABEL_75").Equals(item.RadioButtonLocation))
                            locationGrid++;
                        else if (LocalizationHelper.GetStringResource("WIZARD_LABEL_72").Equals(item.RadioButtonLocation))
                            locationSummary++;
                        else
                        {
                            locationGrid++;
                            locationSummary++;
                        }
                    }
                }
                else
                    throw new ApplicationException("Invalid grid summary object");

                // Example: items located grid, summary and both give locationGrid 2 and
                // locationSummary 2, shown as "2 (summary text), 2 (grid text)". Two grid-only
                // items give "2 (grid text)", and no items give the NONE text.
                if (locationGrid > 0 && locationSummary > 0)
                    labelResultSummaryFields.Text = locationSummary.ToString() + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_72") + "), " + locationGrid.ToString() + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_75") + ")";
                else if (locationGrid > 0)
                    labelResultSummaryFields.Text = locationGrid.ToString() + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_75") + ")";
                else if (locationSummary > 0)
                    labelResultSummaryFields.Text = locationSummary.ToString() + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_72") + ")";
                else
                    labelResultSummaryFields.Text = LocalizationHelper.GetStringResource("NONE");
            }
            else
                throw new ApplicationException("Unable to find one or more result controls");
        }
    }

    /// <summary>
    /// Each picker handler copies the picked colour onto the background of its matching preview
    /// panel; the eight handlers differ only in which picker and panel they pair.
    /// </summary>
    protected void PickerColorTitle_SelectedColorChanged(object obj, EventArgs e)
    {
        PanelColorTitle.BackColor = PickerColorTitle.SelectedColor;
    }

    protected void PickerColorSubTitle_SelectedColorChanged(object obj, EventArgs e)
    {
        PanelColorSubTitle.BackColor = PickerColorSubTitle.SelectedColor;
    }

    protected void PickerColorTable1_SelectedColorChanged(object obj, EventArgs e)
    {
        PanelColorTable1.BackColor = PickerColorTable1.SelectedColor;
    }

    protected void PickerColorTable2_SelectedColorChanged(object obj, EventArgs e)
    {
        PanelColorTable2.BackColor = PickerColorTable2.SelectedColor;
    }

    protected void PickerColorTable3_SelectedColorChanged(object obj, EventArgs e)
    {
        PanelColorTable3.BackColor = PickerColorTable3.SelectedColor;
    }

    protected void PickerColorTable4_SelectedColorChanged(object obj, EventArgs e)
    {
        PanelColorTable4.BackColor = PickerColorTable4.SelectedColor;
    }

    protected void PickerColorChart1_SelectedColorChanged(object obj, EventArgs e)
    {
        PanelColorChart1.BackColor = PickerColorChart1.SelectedColor;
    }

    protected void PickerColorChart2_SelectedColorChanged(object obj, EventArgs e)
    {
        PanelColorChart2.BackColor = PickerColorChart2.SelectedColor;
    }

    /// <summary>
    /// After binding, builds the custom pager inside the bottom pager row and groups its page
    /// links. The page-size list is enabled only when the grid shows at least one row.
    /// </summary>
    protected void GridSummary_DataBound(object sender, EventArgs e)
    {
        try
        {
            m_fullGridPager.CreateCustomPager(GridSummary.BottomPagerRow);
            m_fullGridPager.PageGroups(GridSummary.BottomPagerRow);

            if (GridSummary.Rows.Count == 0)
                DropDownPageSize.Enabled = false;
            else
                DropDownPageSize.Enabled = true;
        }
        catch (Exception exGridDataBound)
        {
            Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry( System.Diagnostics.TraceEventType.Error, exGridDataBound.ToString () );
            WebController.ReportError(exGridDataBound);
        }
    }

    /// <summary>
    /// Runs as each grid row is created, before that row's data binding. Header cells get sort
    /// styling, an edit-mode lock and tooltips. Data rows get insert-row styling, sort-column
    /// highlighting, localized edit or action links and a per-row ID for their hover menu. Every
    /// row of any type then gets border styling on its cells.
    /// </summary>
    protected void GridSummary_RowCreated(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.Header)
            {
                // default for new items
                //
                if (GetSortExpression(CurrentObjectIndex) == null) 
                {
                    // An object with no stored sort expression defaults to LabelCaption ascending.
                    // The default is stored before it is read back below.
                    SetSortExpression(CurrentObjectIndex, "LabelCaption");
                    SetSortDirection(CurrentObjectIndex, SortDirection.Ascending);
                }

                // (1) in the case of sort column styling, these need to be old/current
                // (2) in the case of action styling, this is always the 'new' action
                //
                // (1) accomodates right aligning of controls and is done here as postback re-ordering allow
                //          the direction and expression to reach RowDataBind() out-of-order
                //
                string sortExpression = GetSortExpression(CurrentObjectIndex);
                SortDirection sortDirection = GetSortDirection(CurrentObjectIndex);

                // Header cells that hold controls must start with a LinkButton, the sort link, or
                // the code throws; cells without controls are skipped.
                foreach (TableCell tc in e.Row.Cells)
                {
                    if (tc.HasControls())
                    {
                        LinkButton lb = tc.Controls[0] as LinkButton;
                        if (lb != null)
                        {
                            // The header whose CommandArgument equals the stored sort expression
                            // gets the ascending or descending header class.
                            if (sortExpression == lb.CommandArgument)
                            {
                                if (sortDirection == SortDirection.Ascending)
                                    tc.CssClass = "wizard-grid-view-sortascheader";
                                else
                                    tc.CssClass = "wizard-grid-view-sortdescheader";
                            }

                            // While any row is being edited (EditIndex not -1), each header cell
                            // with a sort link is disabled.
                            if (-1 != GridSummary.EditIndex)
                                tc.Enabled = false;

                            lb.ToolTip = LocalizationHelper.GetStringResource("WIZARD_LABEL_71") + " '" + lb.Text + "'";
                        }
                        else
                            throw new ApplicationException("Unexpected grid table header layout");
                    }
                }
            }
            else if (e.Row.RowType == DataControlRowType.DataRow)
            {
                //
                // THIS CODE GETS EXECUTED BEFORE RowDataBound() - BE ONLY AWARE OF THE CODE APPEARING UNDERNEATH THIS 'COMMENT'-BLOCK
                //

                List<GridItem> gridItems = GetGridItems(CurrentObjectIndex);
                // Both checks must pass before gridItems[0] is read below; a null list or an empty
                // list throws.
                if (gridItems == null)
                    throw new ApplicationException("Invalid grid summary object");

                if (gridItems.Count == 0)
                    throw new ApplicationException("Invalid summary item count");

                // looks for a honest to goodness 'no-data' insert row being created to restyle it as an edit row
                //
                // a hybrid 'insert' row object needs to have an 'invalid' datakey in the first position
                //
                bool isInsertRow = false;
                // The first row is styled as an insert row when the first item's DataKey is "-1".
                // Such a row skips the sort-column highlight below.
                if (e.Row.RowIndex == 0)
                    if (gridItems[0].DataKey == (-1).ToString())
                    {
                        e.Row.CssClass = "wizard-grid-view-insertrow";
                        e.Row.ForeColor = GRID_COLOUR_EDIT_FOREGROUND;
                        e.Row.Font.Bold = true;
                        isInsertRow = true;
                    }

                // (2) accomodates right aligning of controls and is done here as postback re-ordering allow
                //          the direction and expression to reach RowDataBind() out-of-order
                //
                if (!isInsertRow)
                {
                    string sortExpression = GetSortExpression(CurrentObjectIndex);
                    // Finds the first column whose SortExpression equals the stored one and styles
                    // that cell in this row. The position check stops if the column index is not a
                    // valid cell of this row.
                    foreach (DataControlField dcf in GridSummary.Columns)
                    {
                        if (dcf.SortExpression == sortExpression)
                        {
                            int dataItemIndex = GridSummary.Columns.IndexOf(dcf);
                            if (-1 == dataItemIndex || dataItemIndex >= e.Row.Cells.Count)
                                break;
                            
                            // Alternate rows and other rows get different sort-cell classes, so
                            // the highlighted column keeps the row striping.
                            if (e.Row.RowState == DataControlRowState.Alternate)
                                e.Row.Cells[dataItemIndex].CssClass = "wizard-grid-view-sortaltrow";
                            else
                                e.Row.Cells[dataItemIndex].CssClass = "wizard-grid-view-sortrow";

                            break;
                        }
                    }
                }

                // management of action controls
                //
                if (-1 != GridSummary.EditIndex)
                {
                    // In edit mode, the edited row gets the edit style and its Update and Cancel
                    // links are labelled. Its update link reads INSERT when it is the first row
                    // and the first item's DataKey is "-1", and UPDATE otherwise. Every other row
                    // has its hover menu disabled and only its edit and delete links labelled.
                    if (e.Row.RowIndex == GridSummary.EditIndex)
                    {
                        e.Row.CssClass = "wizard-grid-view-editrow";
                        e.Row.ForeColor = GRID_COLOUR_EDIT_FOREGROUND;

                        LinkButton linkUpdate = e.Row.FindControl("LinkUpdate") as LinkButton;
                        if (linkUpdate != null)
                        {
                            if (e.Row.RowIndex == 0)
                            {
                                if (gridItems[0].DataKey == (-1).ToString())
                                {
                                    linkUpdate.Text = LocalizationHelper.GetStringResource("INSERT");
                                    linkUpdate.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_27");
                                }
                                else
                                {
                                    linkUpdate.Text = LocalizationHelper.GetStringResource("UPDATE");
                                    linkUpdate.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_15");
                                }
                            }
                            else
                            {
                                linkUpdate.Text = LocalizationHelper.GetStringResource("UPDATE");
                                linkUpdate.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_15");
                            }
                        }
                        else
                            throw new ApplicationException("Unable to find menu item control");

                        LinkButton linkCancel = e.Row.FindControl("LinkCancel") as LinkButton;
                        if (linkCancel != null)
                        {
                            linkCancel.Text = LocalizationHelper.GetStringResource("CANCEL");
                            linkCancel.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_16");
                        }
                        else
                            throw new ApplicationException("Unable to find menu control");
                    }
                    else
                    {
                        // A direct cast is used here, so a HoverMenu control of another type
                        // raises an exception, which the catch below logs and reports.
                        AjaxControlToolkit.HoverMenuExtender extender = (AjaxControlToolkit.HoverMenuExtender)e.Row.FindControl("HoverMenu");
                        if (null != extender)
                            extender.Enabled = false;
                        else
                            throw new ApplicationException("Unable to find menu control");

                        LinkButton linkEdit = e.Row.FindControl("LinkEdit") as LinkButton;
                        if (linkEdit != null)
                        {
                            linkEdit.Text = LocalizationHelper.GetStringResource("EDIT");
                            linkEdit.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_13");
                        }
                        else
                            throw new ApplicationException("Unable to find menu control");

                        LinkButton linkDelete = e.Row.FindControl("LinkDelete") as LinkButton;
                        if (linkDelete != null)
                        {
                            linkDelete.Text = LocalizationHelper.GetStringResource("DELETE");
                            linkDelete.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_14");
                        }
                        else
                            throw new ApplicationException("Unable to find menu control");
                    }

                    // The pager's text colour follows edit mode: the edit colour while any row is
                    // being edited, the normal colour otherwise.
                    GridSummary.PagerStyle.ForeColor = GRID_COLOUR_EDIT_FOREGROUND;
                }
                else
                {
                    GridSummary.PagerStyle.ForeColor = GRID_COLOUR_NORMAL_FOREGROUND;

                    // With no row being edited, every data row only needs its edit and delete
                    // links labelled.
                    LinkButton linkEdit = e.Row.FindControl("LinkEdit") as LinkButton;
                    if (linkEdit != null)
                    {
                        linkEdit.Text = LocalizationHelper.GetStringResource("EDIT");
                        linkEdit.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_13");
                    }
                    else
                        throw new ApplicationException("Unable to find menu control");

                    LinkButton linkDelete = e.Row.FindControl("LinkDelete") as LinkButton;
                    if (linkDelete != null)
                    {
                        linkDelete.Text = LocalizationHelper.GetStringResource("DELETE");
                        linkDelete.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_14");
                    }
                    else
                        throw new ApplicationException("Unable to find menu control");
                }

                // no need to compare against: (e.Row.RowType == DataControlRowType.DataRow)
                //
                HoverMenuExtender hoverMenu = (HoverMenuExtender)e.Row.FindControl("HoverMenu");
                // Each data row gets an ID from its row index, such as GridSummaryRow3, and the
                // row's hover menu is given that ID as its TargetControlID so it attaches to its
                // own row.
                if (hoverMenu != null)
                {
                    e.Row.ID = "GridSummaryRow" + e.Row.RowIndex;
                    hoverMenu.TargetControlID = e.Row.ID;
                }
                else
                    throw new ApplicationException("Unable to find menu control");
            }

            // Applies to every row type, including headers. The last cell gets the grid background
            // colour, and each other cell gets the border class appended after any class set
            // above; the leading space keeps the two classes apart.
            e.Row.Cells[e.Row.Cells.Count - 1].BackColor = GRID_COLOUR_BACKGROUND;
            for (int i = 0; i < e.Row.Cells.Count - 1; i++) //except the last cell
            {
                TableCell tc = e.Row.Cells[i];
                tc.CssClass += " wizard-cellborder";
            }
        }
        catch (Exception exGridRowCreated)
        {
            Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry( System.Diagnostics.TraceEventType.Error, exGridRowCreated.ToString () );
            WebController.ReportError(exGridRowCreated);
        }
    }

    /// <summary>
    /// Fills each data row's controls from the matching GridItem of the current object: the
    /// caption, field list, aggregate function list and location radio list. Each list is rebuilt
    /// on every bind and is enabled only on the row being edited.
    /// </summary>
    protected void GridSummary_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
    {
        try
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                List<GridItem> gridItems = GetGridItems(CurrentObjectIndex);
                if (gridItems == null)
                    throw new ApplicationException("Invalid grid summary object");

                // The item index combines page and row position. With PageSize 10, PageIndex 2 and
                // RowIndex 3 the item is gridItems[23]; an index at or past the list count throws.
                if (GridSummary.PageSize * GridSummary.PageIndex + e.Row.RowIndex >= gridItems.Count)
                    throw new ApplicationException("Invalid summary row index");

                GridItem item = gridItems[GridSummary.PageSize * GridSummary.PageIndex + e.Row.RowIndex];
                if (item == null)
                    throw new ApplicationException("Invalid grid item for summary row");

                // toggle between static and dynamic computed fields
                //
                Label labelCaption = (Label)e.Row.FindControl("LabelCaption");
                // Display rows hold a LabelCaption label, while edit rows hold a TextBoxCaption
                // with a watermark instead. A row with neither throws.
                if (labelCaption != null)
                {
                    labelCaption.Text = item.LabelCaption;
                    labelCaption.ToolTip = labelCaption.Text;
                }
                else
                {
                    TextBox textCaption = (TextBox)e.Row.FindControl("TextBoxCaption");
                    AjaxControlToolkit.TextBoxWatermarkExtender watermarkCaption = (AjaxControlToolkit.TextBoxWatermarkExtender)e.Row.FindControl("WatermarkCaption");
                    if (textCaption != null && watermarkCaption != null)
                    {
                        textCaption.Text = item.LabelCaption;
                        textCaption.ToolTip = textCaption.Text;
                        watermarkCaption.WatermarkText = LocalizationHelper.GetStringResource("WIZARD_WATERMARK_2");
                    }
                    else
                        throw new ApplicationException("Unable to find summary item control");
                }


                //
                // call 'LoadFieldsTooltipHelp' only here or change the first parameter to a 'Dictionary'
                //
                Dictionary<string, string> fieldsTooltipHelp = LoadFieldsTooltipHelp(System.Web.HttpContext.Current.Server.MapPath("~"), true);


                DropDownList dropDownField = (DropDownList)e.Row.FindControl("DropDownField");
                if (dropDownField != null)
                {
                    int timeDateFieldCount;
                    // Field indices run from 1 through the count returned for the selected
                    // dataset, inclusive.
                    int dataFieldCount = GetDataFieldCount(RadioDataSet.SelectedValue, out timeDateFieldCount);

                    dropDownField.Items.Clear();
                    for (int fieldIndex = 1; fieldIndex <= dataFieldCount; fieldIndex++)
                    {
                        bool isTimeDateField;
                        string dataField = GetDataField(RadioDataSet.SelectedValue, fieldIndex, out isTimeDateField);

                        // Text fields are left out of the list. Each remaining field gets one of
                        // two background shades depending on isTimeDateField, and the onchange
                        // script below reads that shade back.
                        if (!ReportGenerator.IsFieldText(dataField))
                        {
                            ListItem lit = new ListItem(dataField);

                            if (isTimeDateField)
                                lit.Attributes.Add("style", "background-color: #d0d0d0;");
                            else
                                lit.Attributes.Add("style", "background-color: #f0f0f0;");

                            // Tooltip help is looked up by the lower-cased field name, and single
                            // quotes are replaced with a character reference before the text goes
                            // into the title attribute.
                            if (fieldsTooltipHelp.ContainsKey(dataField.ToLower()))
                                lit.Attributes["title"] = fieldsTooltipHelp[dataField.ToLower()].Replace("'", "&#39");

                            dropDownField.Items.Add(lit);
                        }
                    }

                    // The stored field is selected by its text; if that text is not in the rebuilt
                    // list, nothing is selected.
                    ListItem liSelFieldItem = dropDownField.Items.FindByText(item.DropDownField.ToString());
                    if (null != liSelFieldItem)
                        liSelFieldItem.Selected = true;

                    // Enabled only for the row being edited; with no edit (EditIndex -1), or with
                    // another row being edited, the list is disabled.
                    if (-1 == GridSummary.EditIndex)
                        dropDownField.Enabled = false;
                    else if (GridSummary.EditIndex == e.Row.RowIndex)
                        dropDownField.Enabled = true;
                    else
                        dropDownField.Enabled = false;

                    // enable updates




                    DropDownList dropDownFunc =
                        (DropDownList)e.Row.FindControl("DropDownFunction");
                    if (dropDownFunc != null)
                    {
                        // Client script: when the chosen field option's background style contains
                        // FIELD_BACKGROUND_DERIVED_RGB, only the first function option, the NONE
                        // entry added below, stays enabled and selected. Otherwise the first
                        // option is disabled, the rest are enabled, and a NONE selection moves to
                        // the second option.
                        dropDownField.Attributes.Add("onchange",
                              "var list2 = $get('" + dropDownFunc.ClientID + "'); \r\n" +
                               @"if (null != list2)
                                 {
                                    if (-1 != this.options[this.selectedIndex].style.backgroundColor.indexOf('" + FIELD_BACKGROUND_DERIVED_RGB + @"'))
                                    { 
                                        list2.options[0].disabled = false;
                                        for (var i=1; i<list2.options.length; i++)
                                            list2.options[i].disabled = true;
                                        list2.selectedIndex = 0; 
                                    }
                                    else
                                    {
                                        list2.options[0].disabled = true;
                                        for (var i=1; i<list2.options.length; i++)
                                            list2.options[i].disabled = false;
                                        if (list2.selectedIndex == 0)
                                            list2.selectedIndex = 1; 
                                    }

                                    list2 = null;
                                 }");

                        // A startup script calls the field list's onchange handler once after the
                        // page loads, so the function list matches the initially selected field.
                        // The registration key includes the row index, so each row registers its
                        // own script.
                        string jsScriptFireChanged = "var list = $get('" + dropDownField.ClientID + "'); if (list) { list.onchange(); list = null; }";
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), this.ID + "FireOnChange" + e.Row.RowIndex.ToString(), jsScriptFireChanged, true);
                    }
                }
                else
                    throw new ApplicationException("Unable to find summary item control");

                DropDownList dropDownFunction = (DropDownList)e.Row.FindControl("DropDownFunction");
                if (dropDownFunction != null)
                {
                    dropDownFunction.Items.Clear();
                    dropDownFunction.Items.Add(LocalizationHelper.GetStringResource("NONE"));
                    // Function entries are added by localization key: NONE comes first, then one
                    // entry per AGGREGATE_FUNCTIONS value with its spaces turned into underscores,
                    // so a value "A B" uses the key WIZARD_AGGREGATE_A_B. The client script relies
                    // on NONE sitting at index 0.
                    foreach (string entry in AGGREGATE_FUNCTIONS)
                        dropDownFunction.Items.Add(LocalizationHelper.GetStringResource("WIZARD_AGGREGATE_" + entry.Replace(" ", "_")));

                    // Selection and enabled state follow the same rules as the field list: the
                    // entry is matched by text, and the list is enabled only on the edited row.
                    ListItem liSelFunctionItem = dropDownFunction.Items.FindByText(item.DropDownFunction.ToString());
                    if (null != liSelFunctionItem)
                        liSelFunctionItem.Selected = true;

                    if (-1 == GridSummary.EditIndex)
                        dropDownFunction.Enabled = false;
                    else if (GridSummary.EditIndex == e.Row.RowIndex)
                        dropDownFunction.Enabled = true;
                    else
                        dropDownFunction.Enabled = false;
                }
                else
                    throw new ApplicationException("Unable to find summary item control");

                RadioButtonList radioButtonList = (RadioButtonList)e.Row.FindControl("RadioButtonLocation");
                if (radioButtonList != null)
                {
                    radioButtonList.Items.Clear();

                    ListItem liLocationRadioItemGrid = new ListItem(LocalizationHelper.GetStringResource("WIZARD_LABEL_75"));
                    // When the grouping list is on its first entry, the grid and both locations
                    // are disabled, which leaves only the summary location to pick.
                    if (DropDownGroupingField.SelectedIndex == 0) liLocationRadioItemGrid.Enabled = false;
                    radioButtonList.Items.Add(liLocationRadioItemGrid);

                    ListItem liLocationRadioItemSummary = new ListItem(LocalizationHelper.GetStringResource("WIZARD_LABEL_72"));
                    radioButtonList.Items.Add(liLocationRadioItemSummary);

                    ListItem liLocationRadioItemMixed = new ListItem(LocalizationHelper.GetStringResource("BOTH"));
                    if (DropDownGroupingField.SelectedIndex == 0) liLocationRadioItemMixed.Enabled = false;
                    radioButtonList.Items.Add(liLocationRadioItemMixed);

                    // The item's stored location is selected by text; a value that matches none of
                    // the three entries leaves nothing selected.
                    ListItem liLocationRadioItem = radioButtonList.Items.FindByText(item.RadioButtonLocation.ToString());
                    if (null != liLocationRadioItem)
                        liLocationRadioItem.Selected = true;

                    if (-1 == GridSummary.EditIndex)
                        radioButtonList.Enabled = false;
                    else if (GridSummary.EditIndex == e.Row.RowIndex)
                        radioButtonList.Enabled = true;
                    else
                        radioButtonList.Enabled = false;
                }
                else
                    throw new ApplicationException("Unable to find summary item control");
            }
        }
        catch (Exception exGridRowDataBound)
        {
            Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry( System.Diagnostics.TraceEventType.Error, exGridRowDataBound.ToString () );
            WebController.ReportError(exGridRowDataBound);
        }
    }

    /// <summary>
    /// Page changes are allowed only when no row is being edited; during an edit the change is
    /// cancelled. In both cases the grid is rebound from the current object's items, so its rows
    /// are created and bound again.
    /// </summary>
    protected void GridSummary_PageIndexChanging(object sender, GridViewPageEventArgs e)
    {
        try
        {
            if (-1 == GridSummary.EditIndex)
                GridSummary.PageIndex = e.NewPageIndex;
            else
                e.Cancel = true;

            GridSummary.DataSource = GetGridItems(CurrentObjectIndex);
            GridSummary.DataBind();
        }
        catch (Exception exGridPageIndex)
        {
            Galdevia.SBCC.Diagnostics.LoggingManager.Instance.AddEntry( System.Diagnostics.TraceEventType.Error, exGridPageIndex.ToString () );
            WebController.ReportError(exGridPageIndex);
        }
    }
}
}
