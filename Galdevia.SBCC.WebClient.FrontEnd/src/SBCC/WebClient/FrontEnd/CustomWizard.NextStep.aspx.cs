/*
 * Handles the Next button of a multi-step report wizard: it checks and saves what the user entered
 * on the step being left, fills the summary labels for the current report object, and then picks
 * the step to show next. Steps are found by their offset from m_lengthFirstSteps +
 * m_lengthPlaceholders. Offsets 0 to 6 form one object's cycle, and after offset 6 the cycle
 * restarts for the next object until the last object is done. Per-object controls are found by
 * name suffix (for example "LabelFilter_" + CurrentObjectIndex), and table fields live in
 * m_tableFields under m_syncTableFieldsObj. Setting e.Cancel stops navigation. Otherwise the
 * target step is moved past every index in DisabledSteps, and the chart and matrix lists are
 * filled on arrival.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;

using Galdevia.CCR.CustomReporting.BusinessLogic;

using Galdevia.SBCC.WebClient.BusinessLogic;
using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomWizard : BasePage
    {
        #region Controls Methods

        /// <summary>
        /// Occurs when the wizard is opening the next step at the client.
        /// </summary>
        /// <param name="e">The event data.</param>
        /// <param name="validate">True to validate the data of the current step.</param>
        private void NextButtonClick(WizardNavigationEventArgs e, bool validate = true)
        {
            if (0 == e.CurrentStepIndex)
            {
                // DisabledSteps is rebuilt here, before the skip loop at the end of the method
                // reads it.
                SetupDisabledSteps();

                int i;
                int ci = 0;
                // Enable FieldSets of objects groups 
                int objectcount = GetObjectCount();
                // FieldSet_0 to FieldSet_(objectcount - 1) are shown, one per report object. A
                // missing fieldset throws instead of being silently ignored.
                for (i = 0; i < objectcount; i++)
                {
                    HtmlGenericControl objGroup = FindControl("FieldSet_" + i) as HtmlGenericControl;
                    if (null != objGroup)
                    {
                        objGroup.Visible = true;
                    }
                    else
                    {
                        throw new ApplicationException("Unable to find summary control");
                    }
                }

                // Disable FieldSets of placeholders 
                for (ci = objectcount; ci <= m_lengthPlaceholders; ci++)
                {
                    HtmlGenericControl objPlaceholder = FindControl("FieldSet_" + ci) as HtmlGenericControl;
                    if (null != objPlaceholder)
                    {
                        objPlaceholder.Visible = false;
                    }
                    else
                    {
                        throw new ApplicationException("Unable to find summary control");
                    }
                }

                // The free-text title is HTML-encoded because Label.Text is rendered as-is. Size
                // and shape are joined with a space, for example "10 " + shape text.
                LabelResultTitle.Text = HttpUtility.HtmlEncode(TextBoxTitle.Text);
                LabelResultSize.Text = DropDownListSize.SelectedValue + " " + DropDownListShape.SelectedItem.Text;
                LabelResultLanguage.Text = DropDownListLanguage.SelectedItem.Text;
            }
            else if (m_lengthFirstSteps + m_lengthPlaceholders == e.CurrentStepIndex)
            {
                SetupDisabledSteps();

                Label labelResultType = FindControl("LabelResultType_" + this.CurrentObjectIndex) as Label;
                HtmlGenericControl objectFieldSetLegend = FindControl("FieldSetLegend_" + this.CurrentObjectIndex) as HtmlGenericControl;
                if (null != labelResultType && null != objectFieldSetLegend)
                {
                    labelResultType.Text = RadioType.SelectedItem.Text;
                    
                    string objectTitle;
                    // Radio index 1 maps to WIZARD_LABEL_73, index 2 to WIZARD_LABEL_74, and every
                    // other index, including 0 and -1, falls back to WIZARD_LABEL_72.
                    switch (RadioType.SelectedIndex)
                    {
                        case 1:
                            objectTitle = LocalizationHelper.GetStringResource("WIZARD_LABEL_73");
                            break;
                        case 2:
                            objectTitle = LocalizationHelper.GetStringResource("WIZARD_LABEL_74");
                            break;
                        default:
                            objectTitle = LocalizationHelper.GetStringResource("WIZARD_LABEL_72");
                            break;
                    }

                    // With a subtitle the legend reads "Title - Sub". Without one it gets a
                    // 1-based number, so object index 2 gives "Title 3". InnerText HTML-encodes
                    // the subtitle when it is rendered.
                    if (!string.IsNullOrEmpty(TextBoxSubTitle.Text))
                    {
                        objectFieldSetLegend.InnerText = objectTitle + " - " + TextBoxSubTitle.Text;
                    }
                    else
                    {
                        objectFieldSetLegend.InnerText = objectTitle + " " + (CurrentObjectIndex + 1);
                    }
                }
                else
                {
                    throw new ApplicationException("Unable to find one or more result controls");
                }
            }
            else if (m_lengthFirstSteps + m_lengthPlaceholders + 1 == e.CurrentStepIndex)
            {
                Label labelResultDataSet = FindControl("LabelResultDataSet_" + this.CurrentObjectIndex) as Label;
                if (null != labelResultDataSet)
                {
                    // The label holds the text of the dataset chosen last time for this object.
                    // Only a different choice clears the chart, matrix, summary grid and
                    // table-field data. Reopening the step with the same dataset keeps them.
                    if (!labelResultDataSet.Text.Equals(RadioDataSet.SelectedItem.Text))
                    {
                        // Erase the chart and matrix list data
                        DropDownChartCategory.Items.Clear();
                        DropDownChartField.Items.Clear();
                        DropDownChartFunction.Items.Clear();
                        DropDownMatrixCategory1.Items.Clear();
                        DropDownMatrixCategory2.Items.Clear();
                        DropDownMatrixField.Items.Clear();
                        DropDownMatrixFunction.Items.Clear();

                        // Erase canvas/summary data
                        SetGridItems(this.CurrentObjectIndex, new List<GridItem>());
                        ButtonInsert.Enabled = true;
                        GridSummary.EditIndex = -1;
                        GridSummary.PageIndex = 0;

                        // Erase table field data
                        lock (m_syncTableFieldsObj)
                        {
                            // Keys are TextBoxMoveKey.Text followed by the object index, so "k"
                            // with object 2 gives "k2". A missing key means the object's field set
                            // was never created, which is treated as an error.
                            if (m_tableFields.ContainsKey(TextBoxMoveKey.Text + this.CurrentObjectIndex))
                            {
                                m_tableFields[TextBoxMoveKey.Text + this.CurrentObjectIndex].Clear();
                            }
                            else
                            {
                                throw new ApplicationException("Invalid set of table fields");
                            }
                        }

                        labelResultDataSet.Text = RadioDataSet.SelectedItem.Text;
                    }
                }
                else
                {
                    throw new ApplicationException("Unable to find result control");
                }

                // Grouping is turned off for four dataset mappings and turned on for all others.
                // The group-expand box below is always disabled at this point.
                if (RadioDataSet.SelectedValue == Galdevia.CCR.CustomReporting.BusinessLogic.DatasetMappings.DataSetNameMapping[Galdevia.CCR.CustomReporting.BusinessLogic.DataSets.AgentStatistics] ||
                    RadioDataSet.SelectedValue == Galdevia.CCR.CustomReporting.BusinessLogic.DatasetMappings.DataSetNameMapping[Galdevia.CCR.CustomReporting.BusinessLogic.DataSets.AllAgentsStatistics] ||
                    RadioDataSet.SelectedValue == Galdevia.CCR.CustomReporting.BusinessLogic.DatasetMappings.DataSetNameMapping[Galdevia.CCR.CustomReporting.BusinessLogic.DataSets.HistoricalRunLengths] ||
                    RadioDataSet.SelectedValue == Galdevia.CCR.CustomReporting.BusinessLogic.DatasetMappings.DataSetNameMapping[Galdevia.CCR.CustomReporting.BusinessLogic.DataSets.AllDevicesStatistics])
                {
                    DropDownGroupingField.Enabled = false;
                }
                else
                {
                    DropDownGroupingField.Enabled = true;
                }
                CheckBoxGroupExpand.Enabled = false;

                // Two of those datasets also lose filtering and sorting. For the rest, filters are
                // enabled, but sorting is only switched on when EnableIntermediateSteps is set and
                // is otherwise left as it was.
                if (RadioDataSet.SelectedValue == Galdevia.CCR.CustomReporting.BusinessLogic.DatasetMappings.DataSetNameMapping[Galdevia.CCR.CustomReporting.BusinessLogic.DataSets.AllDevicesStatistics] ||
                    RadioDataSet.SelectedValue == Galdevia.CCR.CustomReporting.BusinessLogic.DatasetMappings.DataSetNameMapping[Galdevia.CCR.CustomReporting.BusinessLogic.DataSets.HistoricalRunLengths])
                {
                    DropDownFilterField.Enabled = DropDownChartFilterField.Enabled = DropDownMatrixFilterField1.Enabled = DropDownMatrixFilterField2.Enabled = false;
                    DropDownSortField1.Enabled = DropDownSortField2.Enabled = DropDownSortDirection1.Enabled = DropDownSortDirection2.Enabled = false;
                }
                else
                {
                    DropDownFilterField.Enabled = DropDownChartFilterField.Enabled = DropDownMatrixFilterField1.Enabled = DropDownMatrixFilterField2.Enabled = true;
                    if (EnableIntermediateSteps)
                    {
                        DropDownSortField1.Enabled = DropDownSortField2.Enabled = DropDownSortDirection1.Enabled = DropDownSortDirection2.Enabled = true;
                    }
                }

                // All four filter lists are rebuilt each time this step is left. The current
                // selections are saved first, each list is reset to "All" plus the new dataset's
                // filters, and the old selection is restored if its value still exists. Otherwise
                // the drop-down shows its first entry, "All".
                Dictionary<string, string> tipsDictionary = LoadFiltersTooltipHelp(HttpContext.Current.Server.MapPath("~"));
                string tempSelFil = DropDownFilterField.SelectedValue;
                string tempSelChartFil = DropDownChartFilterField.SelectedValue;
                string tempSelMatFil1 = DropDownMatrixFilterField1.SelectedValue;
                string tempSelMatFil2 = DropDownMatrixFilterField2.SelectedValue;
                DropDownFilterField.Items.Clear();
                DropDownFilterField.Items.Add(new ListItem(LocalizationHelper.GetStringResource("ALL"), "All"));
                DropDownChartFilterField.Items.Clear();
                DropDownChartFilterField.Items.Add(new ListItem(LocalizationHelper.GetStringResource("ALL"), "All"));
                DropDownMatrixFilterField1.Items.Clear();
                DropDownMatrixFilterField1.Items.Add(new ListItem(LocalizationHelper.GetStringResource("ALL"), "All"));
                DropDownMatrixFilterField2.Items.Clear();
                DropDownMatrixFilterField2.Items.Add(new ListItem(LocalizationHelper.GetStringResource("ALL"), "All"));

                foreach (string sColumn in GetFilters(RadioDataSet.SelectedValue))
                {
                    ListItem item = new ListItem(sColumn);
                    // Tooltip keys are looked up in lower case. Single quotes are replaced with
                    // the entity text "&#39", which has no trailing semicolon. Only the main
                    // filter list gets tooltips.
                    if (tipsDictionary.ContainsKey(sColumn.ToLower()))
                    {
                        item.Attributes["title"] = tipsDictionary[sColumn.ToLower()].Replace("'", "&#39");
                    }
                    DropDownFilterField.Items.Add(item);
                    // Each list gets its own ListItem, so that marking the restored item as
                    // selected, or adding a title attribute, affects only that one list.
                    item = new ListItem(sColumn);
                    DropDownChartFilterField.Items.Add(item);
                    item = new ListItem(sColumn);
                    DropDownMatrixFilterField1.Items.Add(item);
                    item = new ListItem(sColumn);
                    DropDownMatrixFilterField2.Items.Add(item);
                }

                // Restore selected filters
                ListItem ctrlFilFinder = DropDownFilterField.Items.FindByValue(tempSelFil);
                if (null != ctrlFilFinder)
                {
                    // The existing selection is cleared before the found item is marked, because a
                    // DropDownList fails to render with more than one selected item.
                    DropDownFilterField.SelectedIndex = -1;
                    ctrlFilFinder.Selected = true;
                }

                ctrlFilFinder = DropDownChartFilterField.Items.FindByValue(tempSelChartFil);
                if (null != ctrlFilFinder)
                {
                    DropDownChartFilterField.SelectedIndex = -1;
                    ctrlFilFinder.Selected = true;
                }

                ctrlFilFinder = DropDownMatrixFilterField1.Items.FindByValue(tempSelMatFil1);
                if (null != ctrlFilFinder)
                {
                    DropDownMatrixFilterField1.SelectedIndex = -1;
                    ctrlFilFinder.Selected = true;
                }

                ctrlFilFinder = DropDownMatrixFilterField2.Items.FindByValue(tempSelMatFil2);
                if (null != ctrlFilFinder)
                {
                    DropDownMatrixFilterField2.SelectedIndex = -1;
                    ctrlFilFinder.Selected = true;
                }
            }
            else if (m_lengthFirstSteps + m_lengthPlaceholders + 2 == e.CurrentStepIndex)
            {
                // The object is read from the page controls and stored under the current index
                // before validation, so it is kept even when navigation is cancelled.
                WizardResultItem item = GetWizardResultItem(this.CurrentObjectIndex);
                SetObject(this.CurrentObjectIndex, item);

                lock (m_syncTableFieldsObj)
                {
                    if (m_tableFields.ContainsKey(TextBoxMoveKey.Text + this.CurrentObjectIndex))
                    {
                        // Zero selected table fields gives WIZARD_ERROR_3. Exactly one field
                        // together with a grouping choice gives WIZARD_ERROR_5. Grouping counts as
                        // chosen when the drop-down's server-side index is not 0, or when the
                        // posted value differs from "[" + NONE text + "]". With two or more
                        // fields, grouping is allowed.
                        if (validate && GetTableFields(this.CurrentObjectIndex).Count == 0)
                        {
                            SetMessage(LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR") + "<br/>" + LocalizationHelper.GetStringResource("WIZARD_ERROR_3"));
                            e.Cancel = true;
                        }
                        else if (validate && 1 == GetTableFields(this.CurrentObjectIndex).Count &&
                            (0 != DropDownGroupingField.SelectedIndex ||
                            (Request.Form[DropDownGroupingField.UniqueID] != null && !Request.Form[DropDownGroupingField.UniqueID].Equals("[" + LocalizationHelper.GetStringResource("NONE") + "]"))))
                        {
                            SetMessage(LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR") + "<br/>" + LocalizationHelper.GetStringResource("WIZARD_ERROR_5"));
                            e.Cancel = true;
                        }
                        else
                        {
                            SetMessage(string.Empty);
                        }

                        Label labelResultDataFields = FindControl("LabelResultDataFields_" + this.CurrentObjectIndex) as Label;
                        Label labelGroupField = FindControl("LabelGroupField_" + this.CurrentObjectIndex) as Label;
                        Label labelFilter = FindControl("LabelFilter_" + this.CurrentObjectIndex) as Label;
                        if (null != labelResultDataFields && null != labelGroupField && null != labelFilter)
                        {
                            // Update all table fields
                            labelResultDataFields.Text = string.Empty;
                            // Field ids are turned into names for the selected dataset and joined
                            // with ", ". The trailing separator is then cut, so "A, B, " becomes
                            // "A, B". Text of length two or less is left untouched.
                            foreach (int id in GetTableFields(this.CurrentObjectIndex))
                            {
                                bool dummy;
                                labelResultDataFields.Text = labelResultDataFields.Text + GetDataField(RadioDataSet.SelectedValue, id, out dummy) + ", ";
                            }
                            if (labelResultDataFields.Text.Length > ", ".Length)
                            {
                                labelResultDataFields.Text = labelResultDataFields.Text.Substring(0, labelResultDataFields.Text.Length - ", ".Length);
                            }

                            Dictionary<string, string> tipsDictionaryFields = LoadFieldsTooltipHelp(HttpContext.Current.Server.MapPath("~"), true);
                            Dictionary<string, string> tipsDictionaryFilters = LoadFiltersTooltipHelp(HttpContext.Current.Server.MapPath("~"));

                            // Update group by field
                            string groupField;
                            // The value posted in the form is preferred to the control's
                            // server-side selection when building the grouping summary. The posted
                            // value is also used as the lookup key for the tooltip.
                            if (Request.Form[DropDownGroupingField.UniqueID] != null)
                            {
                                groupField = Request.Form[DropDownGroupingField.UniqueID];
                            }
                            else
                            {
                                groupField = DropDownGroupingField.SelectedItem.Text;
                            }
                            labelGroupField.Text = HttpUtility.HtmlEncode(groupField);
                            if (tipsDictionaryFields.ContainsKey(groupField.ToLower()))
                            {
                                labelGroupField.ToolTip = tipsDictionaryFields[groupField.ToLower()].Replace("'", "&#39");
                            }

                            // Update filters
                            labelFilter.Text = DropDownFilterField.SelectedItem.Text;
                            if (tipsDictionaryFilters.ContainsKey(labelFilter.Text.ToLower()))
                            {
                                labelFilter.ToolTip = tipsDictionaryFilters[labelFilter.Text.ToLower()].Replace("'", "&#39");
                            }
                        }
                        else
                        {
                            throw new ApplicationException("Unable to find one or more result controls");
                        }
                    }
                    else
                    {
                        throw new ApplicationException("Invalid set of table fields");
                    }
                }
            }
            else if (m_lengthFirstSteps + m_lengthPlaceholders + 3 == e.CurrentStepIndex)
            {
                Label labelResultDataFields = FindControl("LabelResultDataFields_" + this.CurrentObjectIndex) as Label;
                Label labelGroupField = FindControl("LabelGroupField_" + this.CurrentObjectIndex) as Label;
                Label labelFilter = FindControl("LabelFilter_" + this.CurrentObjectIndex) as Label;
                Label labelResultType = FindControl("LabelResultType_" + this.CurrentObjectIndex) as Label;
                Label labelSummaryFields = FindControl("LabelSummaryFields_" + this.CurrentObjectIndex) as Label;
                if (null != labelResultDataFields && null != labelGroupField && null != labelFilter && null != labelResultType && null != labelSummaryFields)
                {
                    Dictionary<string, string> tipsDictionary = LoadFiltersTooltipHelp(HttpContext.Current.Server.MapPath("~"));
                    labelResultDataFields.Text = DropDownChartCategory.SelectedValue + " / " + DropDownChartField.SelectedValue + " ( " + DropDownChartFunction.SelectedValue + " )";
                    labelGroupField.Text = LocalizationHelper.GetStringResource("NOT_APPLICABLE");
                    labelFilter.Text = DropDownChartFilterField.SelectedItem.Text;
                    if (tipsDictionary.ContainsKey(labelFilter.Text.ToLower()))
                    {
                        labelFilter.ToolTip = tipsDictionary[labelFilter.Text.ToLower()].Replace("'", "&#39");
                    }
                    // The chart type's value is appended in brackets to the object type text, for
                    // example "Type (Value)".
                    labelResultType.Text = RadioType.SelectedItem.Text + " (" + RadioButtonChartType.SelectedValue + ")";
                    labelSummaryFields.Text = LocalizationHelper.GetStringResource("NOT_APPLICABLE");
                }
                else
                {
                    throw new ApplicationException("Unable to find one or more result controls");
                }

                string dummy1;
                string dummy2;
                bool dummyLine;
                bool legend;
                // The radio's selected index is cast to WizardChartType, so the radio order must
                // match the enum order. Only the legend output is used, and it decides whether the
                // legend box can be ticked.
                WizardGenerator.GetChartTypes(((WizardResultItem.WizardChartType)this.RadioButtonChartType.SelectedIndex).ToString(),
                    out dummy1, out dummy2, out dummyLine, out legend);
                CheckBoxShowLegend.Enabled = legend;
            }
            else if (m_lengthFirstSteps + m_lengthPlaceholders + 4 == e.CurrentStepIndex)
            {
                Label labelResultDataFields = FindControl("LabelResultDataFields_" + this.CurrentObjectIndex) as Label;
                Label labelGroupField = FindControl("LabelGroupField_" + this.CurrentObjectIndex) as Label;
                Label labelFilter = FindControl("LabelFilter_" + this.CurrentObjectIndex) as Label;
                Label labelSummaryFields = FindControl("LabelSummaryFields_" + this.CurrentObjectIndex) as Label;
                if (null != labelResultDataFields && null != labelGroupField && null != labelFilter && null != labelSummaryFields)
                {
                    labelResultDataFields.Text = DropDownMatrixCategory1.SelectedValue + " - " + DropDownMatrixCategory2.SelectedValue + " / "
                        + DropDownMatrixField.SelectedValue + " ( " + DropDownMatrixFunction.SelectedValue + " )";
                    labelGroupField.Text = LocalizationHelper.GetStringResource("NOT_APPLICABLE");
                    labelFilter.Text = DropDownMatrixFilterField1.SelectedItem.Text + " - " + DropDownMatrixFilterField2.SelectedItem.Text;
                    labelSummaryFields.Text = LocalizationHelper.GetStringResource("NOT_APPLICABLE");
                }
                else
                {
                    throw new ApplicationException("Unable to find one or more result controls");
                }
            }
            else if (m_lengthFirstSteps + m_lengthPlaceholders + 5 == e.CurrentStepIndex)
            {
                if (-1 != this.GridSummary.EditIndex)
                {
                    SetMessage(LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR") + "<br/>" + LocalizationHelper.GetStringResource("WIZARD_ERROR_6"));
                    e.Cancel = true;
                }
                else
                {
                    SetMessage(string.Empty);
                }

                Label labelSummaryFields = FindControl("LabelSummaryFields_" + this.CurrentObjectIndex) as Label;
                if (null != labelSummaryFields)
                {
                    int totalNames = 0;
                    int totalLocations = 0;
                    List<GridItem> objects = GetGridItems(this.CurrentObjectIndex);
                    if (null != objects)
                    {
                        // An item whose RadioButtonLocation equals WIZARD_LABEL_75 counts as a
                        // name. One equal to WIZARD_LABEL_72 counts as a location. Any other value
                        // counts as both. Items valued [75, 72, other] give 2 names and 2
                        // locations.
                        foreach (GridItem o in objects)
                        {
                            if (LocalizationHelper.GetStringResource("WIZARD_LABEL_75").Equals(o.RadioButtonLocation))
                            {
                                ++totalNames;
                            }
                            else if (LocalizationHelper.GetStringResource("WIZARD_LABEL_72").Equals(o.RadioButtonLocation))
                            {
                                ++totalLocations;
                            }
                            else
                            {
                                ++totalNames;
                                ++totalLocations;
                            }
                        }
                    }
                    else
                    {
                        // A null grid list is an error, while an empty list is fine and leads to
                        // the NONE text.
                        throw new ApplicationException("Invalid grid summary object");
                    }

                    // Update totals of summary fields (headers)
                    if (totalNames > 0 && totalLocations > 0)
                    {
                        labelSummaryFields.Text = totalLocations + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_72") + "), " + totalNames + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_75") + ")";
                    }
                    else if (totalNames > 0)
                    {
                        labelSummaryFields.Text = totalNames + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_75") + ")";
                    }
                    else if (totalLocations > 0)
                    {
                        labelSummaryFields.Text = totalLocations + " (" + LocalizationHelper.GetStringResource("WIZARD_LABEL_72") + ")";
                    }
                    else
                    {
                        labelSummaryFields.Text = LocalizationHelper.GetStringResource("NONE");
                    }
                }
                else
                {
                    throw new ApplicationException("Unable to find one or more result controls");
                }


            }
            else if (m_lengthFirstSteps + m_lengthPlaceholders + 6 == e.CurrentStepIndex)
            {
                string validate_message;
                if (!validate || ValidateObject(out validate_message))
                {
                    WizardResultItem item = GetWizardResultItem(this.CurrentObjectIndex);
                    SetObject(this.CurrentObjectIndex, item);

                    // Only when this is not the last object. For the last object, navigation
                    // simply continues to e.NextStepIndex.
                    if (this.CurrentObjectIndex < GetObjectCount() - 1)
                    {
                        // MaxObjectsCompleted only grows, recording the highest object index
                        // finished so far.
                        if (MaxObjectsCompleted < this.CurrentObjectIndex)
                        {
                            this.MaxObjectsCompleted = this.CurrentObjectIndex;
                        }

                        ++this.CurrentObjectIndex;

                        // The override redirects navigation to the first step of the cycle,
                        // m_lengthFirstSteps + m_lengthPlaceholders, instead of the wizard's own
                        // next step.
                        m_overrideActiveStepIndex = m_lengthFirstSteps + m_lengthPlaceholders;
                        // Load info of next object
                        item = GetObject(this.CurrentObjectIndex);
                        if (null == item)
                        {
                            throw new ApplicationException("Invalid report object");
                        }
                        SetWizardResultItem(item);

                        SetupDisabledSteps();
                    }
                }
                else
                {
                    SetMessage(validate_message);
                    e.Cancel = true;
                }
            }

            // Runs only when no branch cancelled. The target is the override, if one is set,
            // otherwise the wizard's next step.
            if (!e.Cancel)
            {
                int stepIndex;
                if (-1 == m_overrideActiveStepIndex)
                {
                    stepIndex = e.NextStepIndex;
                }
                else
                {
                    stepIndex = m_overrideActiveStepIndex;
                }

                // Disabled steps are skipped forward one at a time. With a target of 8 and steps 8
                // and 9 disabled, the wizard lands on 10.
                while (DisabledSteps.Contains(stepIndex))
                {
                    ++stepIndex;
                }

                // ActiveStepIndex is only forced when the target differs from the wizard's own
                // next step.
                if (stepIndex != e.NextStepIndex)
                {
                    WizardCtrl.ActiveStepIndex = stepIndex;
                }

                // Arriving at the chart step fills its lists only if they are empty, which happens
                // the first time or after a dataset change cleared them.
                if (m_lengthFirstSteps + m_lengthPlaceholders + 3 == stepIndex)
                {
                    if (0 == DropDownChartCategory.Items.Count)
                    {
                        int otherCount;
                        int totalFields = GetDataFieldCount(RadioDataSet.SelectedValue, out otherCount);
                        // Field ids run from 1 to totalFields inclusive, and hidden fields are
                        // left out.
                        for (int i = 1; i <= totalFields; i++)
                        {
                            bool hidden;
                            string field = GetDataField(RadioDataSet.SelectedValue, i, out hidden);
                            if (!hidden)
                            {
                                // A field whose name contains GROUPING_DATE_TIME_FIELD is offered
                                // six times as a category, one per time bucket from "in 15
                                // Minutes" to "in Months".
                                if (field.Contains(GROUPING_DATE_TIME_FIELD))
                                {
                                    DropDownChartCategory.Items.Add(field + " in 15 Minutes");
                                    DropDownChartCategory.Items.Add(field + " in 30 Minutes");
                                    DropDownChartCategory.Items.Add(field + " in Hours");
                                    DropDownChartCategory.Items.Add(field + " in Days");
                                    DropDownChartCategory.Items.Add(field + " in Weeks");
                                    DropDownChartCategory.Items.Add(field + " in Months");
                                }
                                else
                                {
                                    DropDownChartCategory.Items.Add(field);
                                }

                                // Only numeric fields can be the chart's value field, while any
                                // visible field can be a category.
                                if (ReportGenerator.IsFieldNumeric(field))
                                {
                                    DropDownChartField.Items.Add(field);
                                }
                            }
                        }
                        // The first category and the second numeric field are preselected.
                        DropDownChartCategory.SelectedIndex = 0;
                        DropDownChartField.SelectedIndex = 1;

                        foreach (string func in AGGREGATE_FUNCTIONS)
                        {
                            // Each aggregate name is localized with spaces turned into
                            // underscores, so "A B" looks up "WIZARD_AGGREGATE_A_B".
                            DropDownChartFunction.Items.Add(LocalizationHelper.GetStringResource("WIZARD_AGGREGATE_" + func.Replace(" ", "_")));
                        }
                    }
                }
                else if (m_lengthFirstSteps + m_lengthPlaceholders + 4 == stepIndex)
                {
                    // Arriving at the matrix step fills its lists in the same way, with both
                    // category lists getting identical entries.
                    if (0 == DropDownMatrixCategory1.Items.Count)
                    {
                        int otherCount;
                        int totalFields = GetDataFieldCount(RadioDataSet.SelectedValue, out otherCount);
                        for (int i = 1; i <= totalFields; i++)
                        {
                            bool hidden;
                            string field = GetDataField(RadioDataSet.SelectedValue, i, out hidden);
                            if (!hidden)
                            {
                                if (field.Contains(GROUPING_DATE_TIME_FIELD))
                                {
                                    DropDownMatrixCategory1.Items.Add(field + " in 15 Minutes");
                                    DropDownMatrixCategory1.Items.Add(field + " in 30 Minutes");
                                    DropDownMatrixCategory1.Items.Add(field + " in Hours");
                                    DropDownMatrixCategory1.Items.Add(field + " in Days");
                                    DropDownMatrixCategory1.Items.Add(field + " in Weeks");
                                    DropDownMatrixCategory1.Items.Add(field + " in Months");

                                    DropDownMatrixCategory2.Items.Add(field + " in 15 Minutes");
                                    DropDownMatrixCategory2.Items.Add(field + " in 30 Minutes");
                                    DropDownMatrixCategory2.Items.Add(field + " in Hours");
                                    DropDownMatrixCategory2.Items.Add(field + " in Days");
                                    DropDownMatrixCategory2.Items.Add(field + " in Weeks");
                                    DropDownMatrixCategory2.Items.Add(field + " in Months");
                                }
                                else
                                {
                                    DropDownMatrixCategory1.Items.Add(field);
                                    DropDownMatrixCategory2.Items.Add(field);
                                }

                                // Unlike the chart, the matrix value list takes every visible
                                // field, numeric or not.
                                DropDownMatrixField.Items.Add(field);
                            }
                        }
                        // Indexes 0, 1 and 2 are preselected, so the two categories and the value
                        // start out on different entries.
                        DropDownMatrixCategory1.SelectedIndex = 0;
                        DropDownMatrixCategory2.SelectedIndex = 1;
                        DropDownMatrixField.SelectedIndex = 2;

                        foreach (string func in AGGREGATE_FUNCTIONS)
                        {
                            DropDownMatrixFunction.Items.Add(LocalizationHelper.GetStringResource("WIZARD_AGGREGATE_" + func.Replace(" ", "_")));
                        }
                    }
                }
                else if (m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps + m_lengthPlaceholders == stepIndex)
                {
                    int totalObjects = GetObjectCount();
                    this.MaxObjectsCompleted = this.CurrentObjectIndex = totalObjects - 1;
                    SetupDisabledSteps();
                }
            }
        }
        #endregion
    }
}
