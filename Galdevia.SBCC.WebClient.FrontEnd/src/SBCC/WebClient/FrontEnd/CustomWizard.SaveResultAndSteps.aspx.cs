/*
 * Loads a saved wizard result back into the wizard page's controls and works out which wizard
 * steps are disabled or hidden. SetWizardResultItem goes through the saved item section by
 * section: report type and dataset, the table field list kept in a shared dictionary under a lock,
 * the filter, grouping and sort lists, the chart and matrix lists rebuilt from the dataset's data
 * fields, style colours, the subtitle, and the summary grid rows, which it sorts and stores with
 * SetGridItems. The dataset must be selected first, because every later list is built from
 * RadioDataSet.SelectedValue. SetupDisabledSteps turns the radio type, the object count and the
 * current object index into step numbers offset from m_lengthFirstSteps, m_lengthPlaceholders and
 * m_lengthObjectSteps. It then fills DisabledSteps and HiddenSteps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.SBCC.WebClient.BusinessLogic;
using LocalizationHelper = Galdevia.SBCC.WebClient.BusinessLogic.LocalizationHelper;

namespace Galdevia.SBCC.WebClient.FrontEnd
{
    /// <summary>
    /// The page for launching the wizard for creating tables and charts.
    /// </summary>
    public partial class CustomWizard : BasePage
    {
        #region Method called when exiting wizard

        /// <summary>
        /// Sets the items in the wizard to the saved values.
        /// </summary>
        /// <param name="wizardResultItem">The wizard result item containing the saved values.</param>
        private void SetWizardResultItem(WizardResultItem wizardResultItem)
        {
            // Save in Page part 1

            RadioType.SelectedIndex = (int)wizardResultItem.Type;

            // Looks up the saved dataset among the radio list's item values; the result is null
            // when that dataset is not in the list.
            ListItem item = RadioDataSet.Items.FindByValue(wizardResultItem.Dataset);
            if (item != null)
            {
                // A list control reports the first item whose Selected flag is set, so without
                // this clear an earlier selected item would keep winning over the one selected
                // next.
                RadioDataSet.SelectedIndex = -1;      // Make previously selected item no longer selected.
                item.Selected = true;                 // Select new item.
            }
            else
            {
                // An unknown saved dataset falls back to the first one, and every later list is
                // then built for that dataset instead.
                RadioDataSet.SelectedIndex = 0;
            }

            // Save in Page part 2

            int fieldPos;
            // The lock guards m_tableFields; the check, clear and refill of this key all happen
            // inside it, so no other holder of the lock sees a half-filled list.
            lock (m_syncTableFieldsObj)
            {
                // The key joins the move-key text and the object index, e.g. text "k" with index 2
                // gives "k2"; the entry must already exist before this method runs, or the load
                // stops with an exception.
                if (!m_tableFields.ContainsKey(TextBoxMoveKey.Text + CurrentObjectIndex))
                {
                    throw new ApplicationException("Invalid set of table fields");
                }

                // The list holds field positions, not names; it is emptied and then refilled in
                // saved order, and a null TableFields leaves it empty.
                m_tableFields[TextBoxMoveKey.Text + CurrentObjectIndex].Clear();
                if (wizardResultItem.TableFields != null)
                {
                    foreach (string tableField in wizardResultItem.TableFields)
                    {
                        // Each position is resolved against the dataset chosen above, so the same
                        // field name can map to a different index in another dataset.
                        fieldPos = GetDataFieldIndex(RadioDataSet.SelectedValue, tableField);
                        m_tableFields[TextBoxMoveKey.Text + CurrentObjectIndex].Add(fieldPos);
                    }
                }
            }

            // Runs only after the table field positions for the current object have been rebuilt.
            SetupDragDropContent();
            
            // Tooltip keys are matched against lower-cased filter names below, so lookups ignore
            // the case of the filter name.
            Dictionary<string, string> tooltips = LoadFiltersTooltipHelp(HttpContext.Current.Server.MapPath("~"));

            // Each of the four filter lists restarts with a localized "ALL" entry whose value is
            // "All", so index 0 is the no-filter choice that the fallbacks below select.
            DropDownFilterField.Items.Clear();
            ListItem allItem = new ListItem(LocalizationHelper.GetStringResource("ALL"), "All");
            DropDownFilterField.Items.Add(allItem);

            DropDownChartFilterField.Items.Clear();
            // A fresh ListItem is built for every list because a ListItem is a reference object,
            // and a shared one would carry its Selected flag and attributes into every list that
            // holds it.
            allItem = new ListItem(LocalizationHelper.GetStringResource("ALL"), "All");
            DropDownChartFilterField.Items.Add(allItem);

            DropDownMatrixFilterField1.Items.Clear();
            allItem = new ListItem(LocalizationHelper.GetStringResource("ALL"), "All");
            DropDownMatrixFilterField1.Items.Add(allItem);

            DropDownMatrixFilterField2.Items.Clear();
            allItem = new ListItem(LocalizationHelper.GetStringResource("ALL"), "All");
            DropDownMatrixFilterField2.Items.Add(allItem);

            // Every filter name of the selected dataset goes into all four lists, but only the
            // table filter list gets the tooltip title attribute.
            foreach (string filterFieldName in GetFilters(RadioDataSet.SelectedValue))
            {
                ListItem item2 = new ListItem(filterFieldName);
                if (tooltips.ContainsKey(filterFieldName.ToLower()))
                {
                    // Single quotes are swapped for the text "&#39" before the tooltip is stored
                    // in the title attribute.
                    item2.Attributes["title"] = tooltips[filterFieldName.ToLower()].Replace("'", "&#39");
                }
                DropDownFilterField.Items.Add(item2);

                item2 = new ListItem(filterFieldName);
                DropDownChartFilterField.Items.Add(item2);

                item2 = new ListItem(filterFieldName);
                DropDownMatrixFilterField1.Items.Add(item2);

                item2 = new ListItem(filterFieldName);
                DropDownMatrixFilterField2.Items.Add(item2);
            }

            // Setting SelectedValue needs the saved value to be an existing item in the list; an
            // empty saved value selects the first entry instead.
            if (!string.IsNullOrEmpty(wizardResultItem.TableGroupingField))
            {
                DropDownGroupingField.SelectedValue = wizardResultItem.TableGroupingField;
            }
            else
            {
                DropDownGroupingField.SelectedIndex = 0;
            }

            CheckBoxGroupExpand.Checked = wizardResultItem.TableGroupingExpand;
            // The expand checkbox keeps its restored checked state but is greyed out whenever
            // grouping is "[None]".
            if (DropDownGroupingField.SelectedValue.Equals("[None]"))
            {
                CheckBoxGroupExpand.Enabled = false;
            }
            else
            {
                CheckBoxGroupExpand.Enabled = true;
            }

            // For these four datasets the grouping list is locked, though the saved grouping value
            // was already applied above.
            if ((RadioDataSet.SelectedValue == DatasetMappings.DataSetNameMapping[DataSets.ABANDONED_CALL]) ||
                (RadioDataSet.SelectedValue == DatasetMappings.DataSetNameMapping[DataSets.CALL]) ||
                (RadioDataSet.SelectedValue == DatasetMappings.DataSetNameMapping[DataSets.ACW]) ||
                (RadioDataSet.SelectedValue == DatasetMappings.DataSetNameMapping[DataSets.RECORDINGS_REPORT])
               )
            {
                DropDownGroupingField.Enabled = false;
            }
            else
            {
                DropDownGroupingField.Enabled = true;
            }

            // ACW and recordings datasets are also in the grouping set above, so for them grouping
            // and all four filter lists end up disabled together.
            if ((RadioDataSet.SelectedValue == DatasetMappings.DataSetNameMapping[DataSets.ACW]) ||
                (RadioDataSet.SelectedValue == DatasetMappings.DataSetNameMapping[DataSets.RECORDINGS_REPORT])
               )
            {
                DropDownFilterField.Enabled = DropDownChartFilterField.Enabled =
                    DropDownMatrixFilterField1.Enabled = DropDownMatrixFilterField2.Enabled = false;
            }
            else
            {
                DropDownFilterField.Enabled = DropDownChartFilterField.Enabled =
                    DropDownMatrixFilterField1.Enabled = DropDownMatrixFilterField2.Enabled = true;
            }

            // As with grouping, a non-empty saved filter must match an item already added from
            // GetFilters, or "All" otherwise.
            if (!string.IsNullOrEmpty(wizardResultItem.TableFilterField))
            {
                DropDownFilterField.SelectedValue = wizardResultItem.TableFilterField;
            }
            else
            {
                DropDownFilterField.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(wizardResultItem.TableSortField1))
            {
                DropDownSortField1.SelectedValue = wizardResultItem.TableSortField1;
            }
            else
            {
                DropDownSortField1.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(wizardResultItem.TableSortField2))
            {
                DropDownSortField2.SelectedValue = wizardResultItem.TableSortField2;
            }
            else
            {
                DropDownSortField2.SelectedIndex = 0;
            }

            // The second sort list is turned off for "[None]", turned on only when intermediate
            // steps are enabled, and otherwise keeps whatever Enabled state it already had.
            if (DropDownSortField2.SelectedValue.Equals("[None]"))
            {
                DropDownSortField2.Enabled = false;
            }
            else if (EnableIntermediateSteps)
            {
                DropDownSortField2.Enabled = true;
            }

            // Directions are matched by localized label text, label 69 for ascending and label 70
            // for any other value, so the list item values must be those strings in the current
            // culture.
            if (wizardResultItem.TableSortDirection1 == SortDirection.Ascending)
            {
                DropDownSortDirection1.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_69");
            }
            else
            {
                DropDownSortDirection1.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_70");
            }

            if (wizardResultItem.TableSortDirection2 == SortDirection.Ascending)
            {
                DropDownSortDirection2.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_69");
            }
            else
            {
                DropDownSortDirection2.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_70");
            }

            // Save in Page part 3

            RadioButtonChartType.SelectedIndex = (int)wizardResultItem.ChartType;

            // Only the category list is cleared here before the data field loop fills it.
            DropDownChartCategory.Items.Clear();
            // Data fields are addressed from 1 up to the returned count, so the loop is 1-based.
            int tableDataFieldCount = GetDataFieldCount(RadioDataSet.SelectedValue, out int tableFieldCount);
            for (int i = 1; i <= tableDataFieldCount; i++)
            {
                // Fields flagged as non-report data are left out of both the category and the
                // series lists.
                string fieldLabel = GetDataField(RadioDataSet.SelectedValue, i, out bool nonReportData);

                if (!nonReportData)
                {
                    // A label L containing the date/time grouping marker expands to six entries,
                    // "L in 15 Minutes" through "L in Months"; a saved category field must match
                    // one of these exact strings.
                    if (fieldLabel.Contains(GROUPING_DATE_TIME_FIELD))
                    {
                        DropDownChartCategory.Items.Add(fieldLabel + " in 15 Minutes");
                        DropDownChartCategory.Items.Add(fieldLabel + " in 30 Minutes");
                        DropDownChartCategory.Items.Add(fieldLabel + " in Hours");
                        DropDownChartCategory.Items.Add(fieldLabel + " in Days");
                        DropDownChartCategory.Items.Add(fieldLabel + " in Weeks");
                        DropDownChartCategory.Items.Add(fieldLabel + " in Months");
                    }
                    else
                    {
                        DropDownChartCategory.Items.Add(fieldLabel);
                    }

                    // Only numeric fields are offered as chart series, while categories take every
                    // report field.
                    if (ReportGenerator.IsFieldNumeric(fieldLabel))
                    {
                        DropDownChartField.Items.Add(fieldLabel);
                    }
                }
            }

            // Each function name is localized by a key with spaces turned into underscores, e.g.
            // an entry "A B" looks up "WIZARD_AGGREGATE_A_B".
            foreach (string fieldLabel in AGGREGATE_FUNCTIONS)
            {
                DropDownChartFunction.Items.Add(LocalizationHelper.GetStringResource("WIZARD_AGGREGATE_" + fieldLabel.Replace(" ", "_")));
            }

            if (!string.IsNullOrEmpty(wizardResultItem.ChartCategoryField))
            {
                DropDownChartCategory.SelectedValue = wizardResultItem.ChartCategoryField;
            }
            else
            {
                DropDownChartCategory.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(wizardResultItem.ChartSeriesField))
            {
                DropDownChartField.SelectedValue = wizardResultItem.ChartSeriesField;
            }
            else
            {
                // With no saved series field the second entry is chosen rather than the first.
                DropDownChartField.SelectedIndex = 1;
            }

            // The saved function maps to list index value minus one, so function value 1 selects
            // the first entry; the check keeps the index below the item count, and a value of 0
            // gives -1, which clears the selection.
            if (DropDownChartFunction.Items.Count > ((int)wizardResultItem.ChartFunction - 1))
            {
                DropDownChartFunction.SelectedIndex = (int)wizardResultItem.ChartFunction - 1;
            }

            if (!string.IsNullOrEmpty(wizardResultItem.ChartFilterField))
            {
                DropDownChartFilterField.SelectedValue = wizardResultItem.ChartFilterField;
            }
            else
            {
                DropDownChartFilterField.SelectedIndex = 0;
            }

            if (wizardResultItem.ChartSortDirection == SortDirection.Ascending)
            {
                DropDownChartSortDirection.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_69");
            }
            else
            {
                DropDownChartSortDirection.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_70");
            }

            // The matrix lists repeat the chart pass, but each of the two categories gets the six
            // time-bucket entries and the matrix field list takes every report field, numeric or
            // not.
            DropDownMatrixCategory1.Items.Clear();
            tableDataFieldCount = GetDataFieldCount(RadioDataSet.SelectedValue, out tableFieldCount);
            for (int i = 1; i <= tableDataFieldCount; i++)
            {
                string fieldLabel = GetDataField(RadioDataSet.SelectedValue, i, out bool nonReportData);

                if (!nonReportData)
                {
                    if (fieldLabel.Contains(GROUPING_DATE_TIME_FIELD))
                    {
                        DropDownMatrixCategory1.Items.Add(fieldLabel + " in 15 Minutes");
                        DropDownMatrixCategory1.Items.Add(fieldLabel + " in 30 Minutes");
                        DropDownMatrixCategory1.Items.Add(fieldLabel + " in Hours");
                        DropDownMatrixCategory1.Items.Add(fieldLabel + " in Days");
                        DropDownMatrixCategory1.Items.Add(fieldLabel + " in Weeks");
                        DropDownMatrixCategory1.Items.Add(fieldLabel + " in Months");

                        DropDownMatrixCategory2.Items.Add(fieldLabel + " in 15 Minutes");
                        DropDownMatrixCategory2.Items.Add(fieldLabel + " in 30 Minutes");
                        DropDownMatrixCategory2.Items.Add(fieldLabel + " in Hours");
                        DropDownMatrixCategory2.Items.Add(fieldLabel + " in Days");
                        DropDownMatrixCategory2.Items.Add(fieldLabel + " in Weeks");
                        DropDownMatrixCategory2.Items.Add(fieldLabel + " in Months");
                    }
                    else
                    {
                        DropDownMatrixCategory1.Items.Add(fieldLabel);
                        DropDownMatrixCategory2.Items.Add(fieldLabel);
                    }

                    // Unlike the chart series list, the matrix field list is not limited to
                    // numeric fields.
                    DropDownMatrixField.Items.Add(fieldLabel);
                }
            }

            foreach (string fieldLabel in AGGREGATE_FUNCTIONS)
            {
                DropDownMatrixFunction.Items.Add(LocalizationHelper.GetStringResource("WIZARD_AGGREGATE_" + fieldLabel.Replace(" ", "_")));
            }
            
            if (!string.IsNullOrEmpty(wizardResultItem.MatrixCategoryField1))
            {
                DropDownMatrixCategory1.SelectedValue = wizardResultItem.MatrixCategoryField1;
            }
            else
            {
                DropDownMatrixCategory1.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(wizardResultItem.MatrixCategoryField2))
            {
                DropDownMatrixCategory2.SelectedValue = wizardResultItem.MatrixCategoryField2;
            }
            else
            {
                // Defaults of index 0, 1 and 2 for the two categories and the field pick three
                // different entries when nothing was saved.
                DropDownMatrixCategory2.SelectedIndex = 1;
            }

            if (!string.IsNullOrEmpty(wizardResultItem.MatrixField))
            {
                DropDownMatrixField.SelectedValue = wizardResultItem.MatrixField;
            }
            else
            {
                DropDownMatrixField.SelectedIndex = 2;
            }

            // Same minus-one mapping and bound check as the chart function.
            if (DropDownMatrixFunction.Items.Count > ((int)wizardResultItem.MatrixFunction - 1))
            {
                DropDownMatrixFunction.SelectedIndex = (int)wizardResultItem.MatrixFunction - 1;
            }

            if (!string.IsNullOrEmpty(wizardResultItem.MatrixFilterField1))
            {
                DropDownMatrixFilterField1.SelectedValue = wizardResultItem.MatrixFilterField1;
            }
            else
            {
                DropDownMatrixFilterField1.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(wizardResultItem.MatrixFilterField2))
            {
                DropDownMatrixFilterField2.SelectedValue = wizardResultItem.MatrixFilterField2;
            }
            else
            {
                DropDownMatrixFilterField2.SelectedIndex = 0;
            }

            if (wizardResultItem.MatrixSortDirection1 == SortDirection.Ascending)
            {
                DropDownMatrixSortDirection1.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_69");
            }
            else
            {
                DropDownMatrixSortDirection1.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_70");
            }

            if (wizardResultItem.MatrixSortDirection2 == SortDirection.Ascending)
            {
                DropDownMatrixSortDirection2.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_69");
            }
            else
            {
                DropDownMatrixSortDirection2.SelectedValue = LocalizationHelper.GetStringResource("WIZARD_LABEL_70");
            }

            // Save in PageStyle part 1

            CheckBoxCheckerboard.Checked = wizardResultItem.TableCheckerboard;
            // The saved row count flag drives the row number checkbox.
            CheckBoxRowNumbers.Checked = wizardResultItem.TableRowCount;
            CheckBoxSummaryOnly.Checked = wizardResultItem.TableSummaryOnly;
            
            // The colour panels act as swatches: each shows its colour through BackColor, even for
            // foreground colours, and an empty saved value falls back to a default constant.
            if (!string.IsNullOrEmpty(wizardResultItem.TableBackgroundColour))
            {
                PanelColorTable1.BackColor = GetColor(wizardResultItem.TableBackgroundColour);
            }
            else
            {
                PanelColorTable1.BackColor = GetColor(DEFAULT_TABLE_BACKGROUND_COLOUR);
            }

            if (!string.IsNullOrEmpty(wizardResultItem.TableForegroundColour))
            {
                PanelColorTable2.BackColor = GetColor(wizardResultItem.TableForegroundColour);
            }
            else
            {
                PanelColorTable2.BackColor = GetColor(DEFAULT_TABLE_FOREGROUND_COLOUR);
            }

            if (!string.IsNullOrEmpty(wizardResultItem.TableHeaderBackgroundColour))
            {
                PanelColorTable3.BackColor = GetColor(wizardResultItem.TableHeaderBackgroundColour);
            }
            else
            {
                PanelColorTable3.BackColor = GetColor(DEFAULT_TABLE_HEADER_BACKGROUND_COLOUR);
            }

            if (!string.IsNullOrEmpty(wizardResultItem.TableHeaderForegroundColour))
            {
                PanelColorTable4.BackColor = GetColor(wizardResultItem.TableHeaderForegroundColour);
            }
            else
            {
                PanelColorTable4.BackColor = GetColor(DEFAULT_TABLE_HEADER_FOREGROUND_COLOUR);
            }

            // Save in PageStyle part 2

            if (!string.IsNullOrEmpty(wizardResultItem.ChartAxisForegroundColour))
            {
                PanelColorChart1.BackColor = GetColor(wizardResultItem.ChartAxisForegroundColour);
            }
            else
            {
                // With no saved axis colour the swatch defaults to black, given here as a literal
                // rather than a constant.
                PanelColorChart1.BackColor = GetColor("#000000");
            }

            if (!string.IsNullOrEmpty(wizardResultItem.ChartLabelForegroundColour))
            {
                PanelColorChart2.BackColor = GetColor(wizardResultItem.ChartLabelForegroundColour);
            }
            else
            {
                PanelColorChart2.BackColor = GetColor(DEFAULT_CHART_LABEL_FOREGROUND_COLOUR);
            }

            CheckBoxChart3D.Checked = wizardResultItem.Chart3D;
            CheckBoxShowLegend.Checked = wizardResultItem.ChartShowLegend;
            CheckBoxShowValues.Checked = wizardResultItem.ChartShowValues;

            // Only the pie flag from the chart type lookup is used here: the legend checkbox can
            // be changed only for pie-style charts.
            WizardGenerator.GetChartTypes(wizardResultItem.ChartType.ToString(), out string seriesChartTypeSelected, out string seriesChartType, out bool enableSeries, out bool isPie);
            CheckBoxShowLegend.Enabled = isPie;

            // Save in PageStyle part 3

            RadioButtonChartColour.SelectedIndex = (int)wizardResultItem.ChartColourScheme;

            // Save in PageStyle part 4

            TextBoxSubTitle.Text = wizardResultItem.SubTitle;

            // The subtitle colour falls back to the table subtitle default when nothing was saved.
            if (!string.IsNullOrEmpty(wizardResultItem.SubTitleColour))
            {
                PanelColorSubTitle.BackColor = GetColor(wizardResultItem.SubTitleColour);
            }
            else
            {
                PanelColorSubTitle.BackColor = GetColor(DEFAULT_TABLE_SUB_TITLE_COLOUR);
            }

            //Save in PageSummary part 1
            List<GridItem> dataSource = new List<GridItem>();
            // Each saved summary field becomes a grid row holding localized display text rather
            // than enum values, so the grid shows and sorts by that text.
            if (wizardResultItem.TableSummaryFields != null)
            {
                GridItem item2;

                foreach (WizardResultItem.WizardSummaryField summaryField in wizardResultItem.TableSummaryFields)
                {
                    item2 = new GridItem();
                    item2.LabelCaption = summaryField.CaptionText;
                    item2.DropDownField = summaryField.Field;
                    if (summaryField.Function != WizardResultItem.WizardAggregateFunction.None)
                    {
                        // The function enum uses the same minus-one offset into
                        // AGGREGATE_FUNCTIONS as the chart and matrix lists before the name is
                        // localized.
                        item2.DropDownFunction = LocalizationHelper.GetStringResource("WIZARD_AGGREGATE_" + AGGREGATE_FUNCTIONS[(int)summaryField.Function - 1].Replace(" ", "_"));
                    }
                    else
                    {
                        item2.DropDownFunction = LocalizationHelper.GetStringResource("NONE");
                    }

                    // Above maps to label 75, below to label 72, and any other location to the
                    // localized "BOTH".
                    if (summaryField.Location == WizardResultItem.WizardSummaryField.WizardSummaryLocation.AboveTable)
                    {
                        item2.RadioButtonLocation = LocalizationHelper.GetStringResource("WIZARD_LABEL_75");
                    }
                    else if (summaryField.Location == WizardResultItem.WizardSummaryField.WizardSummaryLocation.BelowTable)
                    {
                        item2.RadioButtonLocation = LocalizationHelper.GetStringResource("WIZARD_LABEL_72");
                    }
                    else
                    {
                        item2.RadioButtonLocation = LocalizationHelper.GetStringResource("BOTH");
                    }

                    dataSource.Add(item2);
                }
            }

            // The current object's sort column defaults to the caption when none has been stored.
            string sortExpression = GetSortExpression(CurrentObjectIndex) ?? "LabelCaption";
            SortDirection sortDirection = GetSortDirection(CurrentObjectIndex);
            // Rows compare on the chosen column and break ties by caption, and descending reverses
            // both, e.g. two rows with field "F" and captions "a" and "b" give a, b ascending and
            // b, a descending.
            dataSource.Sort(delegate(GridItem a, GridItem b)
                                {
                                    switch (sortExpression)
                                    {
                                        case "LabelCaption":
                                            if (sortDirection == SortDirection.Ascending)
                                            {
                                                // Captions go through string.Compare, which accepts
                                                // null, while the other columns call CompareTo on
                                                // the left-hand row's value, so those values need to
                                                // be non-null.
                                                return string.Compare(a.LabelCaption, b.LabelCaption);
                                            }
                                            return string.Compare(b.LabelCaption, a.LabelCaption);
                                        case "DropDownField":
                                            if (sortDirection == SortDirection.Ascending)
                                            {
                                                int p = a.DropDownField.CompareTo(b.DropDownField);
                                                if (p == 0)
                                                {
                                                    return string.Compare(a.LabelCaption, b.LabelCaption);
                                                }
                                                return p;
                                            }
                                            else
                                            {
                                                int p = b.DropDownField.CompareTo(a.DropDownField);
                                                if (p == 0)
                                                {
                                                    return string.Compare(b.LabelCaption, a.LabelCaption);
                                                }
                                                return p;
                                            }
                                        case "DropDownFunction":
                                            if (sortDirection == SortDirection.Ascending)
                                            {
                                                int p = a.DropDownFunction.CompareTo(b.DropDownFunction);
                                                if (p == 0)
                                                {
                                                    return string.Compare(a.LabelCaption, b.LabelCaption);
                                                }
                                                return p;
                                            }
                                            else
                                            {
                                                int p = b.DropDownFunction.CompareTo(a.DropDownFunction);
                                                if (p == 0)
                                                {
                                                    return string.Compare(b.LabelCaption, a.LabelCaption);
                                                }
                                                return p;
                                            }
                                        case "RadioButtonLocation":
                                            if (sortDirection == SortDirection.Ascending)
                                            {
                                                int p = a.RadioButtonLocation.CompareTo(b.RadioButtonLocation);
                                                if (p == 0)
                                                {
                                                    return string.Compare(a.LabelCaption, b.LabelCaption);
                                                }
                                                return p;
                                            }
                                            else
                                            {
                                                int p = b.RadioButtonLocation.CompareTo(a.RadioButtonLocation);
                                                if (p == 0)
                                                {
                                                    return string.Compare(b.LabelCaption, a.LabelCaption);
                                                }
                                                return p;
                                            }
                                    }
                                    // A column name outside these four throws, but only once the
                                    // list has two or more rows, because sorting fewer rows never
                                    // calls the comparison.
                                    throw new ApplicationException("Invalid sort expression for grid");
                                }
                              );

            // The sorted rows are stored for the current object index, the same index used for the
            // table field key above.
            SetGridItems(CurrentObjectIndex, dataSource);

            CheckBoxSummaryRowCount.Checked = wizardResultItem.TableSummaryRowCount;
        }

        #endregion

        #region Control wizard steps

        /// <summary>
        /// Determine which wizard steps should be disabled or hidden.
        /// </summary>
        private void SetupDisabledSteps()
        {
            // Step numbers are offsets from base = m_lengthFirstSteps + m_lengthPlaceholders; e.g.
            // with 3 first steps and 4 placeholders the base is 7, and a table disables steps 10
            // and 11.
            List<int> ds = new List<int>();

            // Disable/Show Charts/Table
            if (RadioType.SelectedIndex == 0)       // Table
            {
                // Table disables offsets 3 and 4, chart disables 2, 4 and 5, and matrix disables
                // 2, 3, 5 and 6; any other index disables nothing and leaves the styling panels as
                // they were.
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 3);
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 4);

                PanelChartStyling.Visible = false;
                PanelTableStyling.Visible = true;
            }
            else if (1 == RadioType.SelectedIndex)      // Chart
            {
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 2);
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 4);
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 5);

                PanelChartStyling.Visible = true;
                PanelTableStyling.Visible = false;
            }
            else if (2 == RadioType.SelectedIndex)        // Matrix
            {
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 2);
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 3);
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 5);
                ds.Add(m_lengthFirstSteps + m_lengthPlaceholders + 6);
            }

            DisabledSteps = ds;

            List<int> hs = new List<int>();

            int objCount = GetObjectCount();
            int currIndex = CurrentObjectIndex;

            // Hides the leading placeholder steps from the current index onward; e.g. 4
            // placeholders and index 1 hide steps m_lengthFirstSteps+1 to +3.
            for (int i = currIndex; i < m_lengthPlaceholders; i++)
            {
                hs.Add(m_lengthFirstSteps + i);
            }

            // Hides trailing placeholders after the object steps starting at objCount-1-currIndex;
            // e.g. 3 objects, index 1 and 4 placeholders give a start of 1, so offsets 1 to 3 of
            // that block are hidden.
            for (int i = objCount - 1 - currIndex; i < m_lengthPlaceholders; i++)
            {
                hs.Add(m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps + i);
            }

            // Offsets 3 and 4 after the base are hidden for every report type.
            hs.Add(m_lengthFirstSteps + m_lengthPlaceholders + 3);
            hs.Add(m_lengthFirstSteps + m_lengthPlaceholders + 4);

            // Hide when in create mode - new objects are created from no data
            if (!EnableIntermediateSteps)
            {
                // In create mode offsets 0, 5 and 6 are hidden too, and offset 3 is added again;
                // the list keeps the duplicate.
                hs.Add(m_lengthFirstSteps + m_lengthPlaceholders);
                hs.Add(m_lengthFirstSteps + m_lengthPlaceholders + 5);
                hs.Add(m_lengthFirstSteps + m_lengthPlaceholders + 6);
                hs.Add(m_lengthFirstSteps + m_lengthPlaceholders + 3);
            }

            HiddenSteps = hs;

            // Hidden steps are also appended to the disabled set through the DisabledSteps
            // property after it was assigned.
            DisabledSteps.AddRange(hs);
        }

        #endregion
    }
}
