/*
 * Turns the wizard's web form controls into WizardResult and WizardResultItem objects that
 * describe a custom report. GetWizardResult takes the page-level settings (logo, layout, size,
 * shape, language, title), then gathers one item per report object through GetObjectCount and
 * GetObject, and stops at the first null item. GetWizardResultItem reads a single set of item
 * controls; its objectIndex only picks which stored table-field list is used, and it holds a lock
 * while reading the shared m_tableFields store. CreateWizardResultItem builds a default table item
 * that reads only the selected dataset value from the form.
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
    public partial class CustomWizard : BasePage
    {
        #region object persistance #####################################################
        /// <summary>
        /// This method reads the form and returns user selections as a WizardResult
        /// </summary>
        private WizardResult GetWizardResult()
        {
            WizardResult result = new WizardResult();

            // A logo counts only when LogoImageFile is non-empty, and the uploaded name is copied
            // only with it, so an empty logo clears both names together.
            if (LogoImageFile != null && !string.IsNullOrEmpty(LogoImageFile))
            {
                result.LogoImageFileName = LogoImageFile;
                result.LogoImageUploadedFileName = LogoImageUploadedFile;
            }
            else
            {
                result.LogoImageFileName = result.LogoImageUploadedFileName = string.Empty;
            }
            // These casts rely on each control's item order matching the enum's member order, so
            // SelectedIndex 2 becomes the enum value 2.
            result.LogoImagePosition = (WizardResult.WizardImagePosition)RadioButtonImage.SelectedIndex;
            result.Layout = (WizardResult.WizardLayout)RadioButtonLayout.SelectedIndex;
            result.Size = (WizardResult.WizardSize)DropDownListSize.SelectedIndex;
            result.Shape = (WizardResult.WizardShape)DropDownListShape.SelectedIndex;
            // Language is kept as the selected value string, not as an index, unlike the settings
            // above.
            result.Language = DropDownListLanguage.SelectedValue;

            result.Title = TextBoxTitle.Text;
            // Colours are read from the preview panel's BackColor and stored as text through
            // GetColorString.
            result.TitleColour = GetColorString(PanelColorTitle.BackColor);

            result.Items = new List<WizardResultItem>();
            // With a count of 0 the loop does not run and Items is an empty list rather than null.
            int count = GetObjectCount();
            for (int i = 0; i < count; i++)
            {
                WizardResultItem resultItem = GetObject(i);
                // A single missing object aborts the whole result, so callers never receive a
                // partial item list.
                if (resultItem == null) { throw new ApplicationException("Invalid report object"); }
                result.Items.Add(resultItem);
            }
            return result;
        }

        /// <summary>
        /// This method creates a new WizardResultItem object containing initial
        /// values set to the available default.
        /// </summary>
        private WizardResultItem CreateWizardResultItem()
        {
            // create object with default values
            WizardResultItem resultItem = new WizardResultItem();

            resultItem.Type = WizardResultItem.WizardType.Table;
            // The default dataset is the first key of WizardGenerator.DataSetFieldValues; First()
            // throws InvalidOperationException if that collection has no keys.
            resultItem.Dataset = (from x in WizardGenerator.DataSetFieldValues.Keys select x).First();
            resultItem.SubTitleColour = DEFAULT_TABLE_SUB_TITLE_COLOUR;

            resultItem.TableFields = new List<string>();

            //Automatically selected indexes
            if (m_autoSelectIndexes.ContainsKey(DataSets.QueueRealTime.ToString()))
            {
                bool isAggregate;
                // The auto-selected index is resolved against RadioDataSet.SelectedValue, the
                // dataset currently chosen on the form, not against the Dataset value set above;
                // the aggregate flag is not used here.
                resultItem.TableFields.Add(GetDataField(RadioDataSet.SelectedValue, m_autoSelectIndexes[DataSets.QueueRealTime.ToString()], out isAggregate));
            }
            // These literal strings are the default selections for grouping, filter and first sort
            // field.
            resultItem.TableGroupingField = "[None]";
            resultItem.TableFilterField = "All";
            resultItem.TableSortField1 = "[Default]";

            resultItem.TableBackgroundColour = DEFAULT_TABLE_BACKGROUND_COLOUR;
            resultItem.TableForegroundColour = DEFAULT_TABLE_FOREGROUND_COLOUR;
            resultItem.TableHeaderBackgroundColour = DEFAULT_TABLE_HEADER_BACKGROUND_COLOUR;
            resultItem.TableHeaderForegroundColour = DEFAULT_TABLE_HEADER_FOREGROUND_COLOUR;

            // A new item starts with an empty summary list, so it has no summary rows until some
            // are added.
            resultItem.TableSummaryFields = new List<WizardResultItem.WizardSummaryField>();

            // Checkerboard is on by default, while the other boolean table options keep their type
            // defaults.
            resultItem.TableCheckerboard = true;

            return resultItem;
        }

        /// <summary>
        /// This method reads the form and returns user selections as a WizardResultItem object
        /// </summary>
        private WizardResultItem GetWizardResultItem(int objectIndex)
        {
            // get contents of form and create object
            WizardResultItem resultItem = new WizardResultItem();

            // The type cast follows the RadioType item order, as in the page-level casts.
            resultItem.Type = (WizardResultItem.WizardType)RadioType.SelectedIndex;
            resultItem.Dataset = RadioDataSet.SelectedValue;

            bool isAggregate;
            // The lock serialises access to m_tableFields and the field lookups that follow, so
            // the existence check and the reads see the same entry.
            lock (m_syncTableFieldsObj)
            {
                resultItem.TableFields = new List<string>();
                // Entries are keyed by TextBoxMoveKey.Text followed by the object index, so a key
                // text of "abc" and index 2 give the key "abc2"; a missing key throws before any
                // field is read.
                if (!m_tableFields.ContainsKey(TextBoxMoveKey.Text + objectIndex))
                {
                    throw new ApplicationException("Invalid set of table fields");
                }

                foreach (int fieldIndex in GetTableFields(objectIndex))
                {
                    // Each stored field index is turned into a field name for the selected
                    // dataset.
                    resultItem.TableFields.Add(GetDataField(RadioDataSet.SelectedValue, fieldIndex, out isAggregate));
                }
            }
            resultItem.TableGroupingField = DropDownGroupingField.SelectedValue;
            resultItem.TableGroupingExpand = CheckBoxGroupExpand.Checked;
            resultItem.TableFilterField = DropDownFilterField.SelectedValue;
            resultItem.TableSortField1 = DropDownSortField1.SelectedValue;
            resultItem.TableSortField2 = DropDownSortField2.SelectedValue;

            // The direction is Ascending only when the selection equals the localized
            // WIZARD_LABEL_69 text; any other value, including an empty one, gives Descending. The
            // same rule is used for every sort direction below.
            if (DropDownSortDirection1.SelectedValue.Equals(LocalizationHelper.GetStringResource("WIZARD_LABEL_69")))
            {
                resultItem.TableSortDirection1 = SortDirection.Ascending;
            }
            else
            {
                resultItem.TableSortDirection1 = SortDirection.Descending;
            }
            if (DropDownSortDirection2.SelectedValue.Equals(LocalizationHelper.GetStringResource("WIZARD_LABEL_69")))
            {
                resultItem.TableSortDirection2 = SortDirection.Ascending;
            }
            else
            {
                resultItem.TableSortDirection2 = SortDirection.Descending;
            }

            resultItem.ChartType = (WizardResultItem.WizardChartType)RadioButtonChartType.SelectedIndex;
            resultItem.ChartCategoryField = DropDownChartCategory.SelectedValue;
            resultItem.ChartSeriesField = DropDownChartField.SelectedValue;
            // The function list is offset by one, so its first entry (index 0) maps to enum value
            // 1.
            resultItem.ChartFunction = (WizardResultItem.WizardAggregateFunction)(DropDownChartFunction.SelectedIndex + 1);
            resultItem.ChartFilterField = DropDownChartFilterField.SelectedValue;
            if (DropDownChartSortDirection.SelectedValue.Equals(LocalizationHelper.GetStringResource("WIZARD_LABEL_69")))
            {
                resultItem.ChartSortDirection = SortDirection.Ascending;
            }
            else
            {
                resultItem.ChartSortDirection = SortDirection.Descending;
            }

            resultItem.MatrixCategoryField1 = DropDownMatrixCategory1.SelectedValue;
            resultItem.MatrixCategoryField2 = DropDownMatrixCategory2.SelectedValue;
            resultItem.MatrixField = DropDownMatrixField.SelectedValue;
            // The matrix function uses the same offset by one as the chart function.
            resultItem.MatrixFunction = (WizardResultItem.WizardAggregateFunction)(DropDownMatrixFunction.SelectedIndex + 1);
            resultItem.MatrixFilterField1 = DropDownMatrixFilterField1.SelectedValue;
            resultItem.MatrixFilterField2 = DropDownMatrixFilterField2.SelectedValue;
            if (DropDownMatrixSortDirection1.SelectedValue.Equals(LocalizationHelper.GetStringResource("WIZARD_LABEL_69")))
            {
                resultItem.MatrixSortDirection1 = SortDirection.Ascending;
            }
            else
            {
                resultItem.MatrixSortDirection1 = SortDirection.Descending;
            }
            if (DropDownMatrixSortDirection2.SelectedValue.Equals(LocalizationHelper.GetStringResource("WIZARD_LABEL_69")))
            {
                resultItem.MatrixSortDirection2 = SortDirection.Ascending;
            }
            else
            {
                resultItem.MatrixSortDirection2 = SortDirection.Descending;
            }

            // These table, chart and subtitle options are read the same way whatever the item
            // type.
            resultItem.TableCheckerboard = CheckBoxCheckerboard.Checked;
            resultItem.TableRowCount = CheckBoxRowNumbers.Checked;
            resultItem.TableSummaryOnly = CheckBoxSummaryOnly.Checked;

            resultItem.TableBackgroundColour = GetColorString(PanelColorTable1.BackColor);
            resultItem.TableForegroundColour = GetColorString(PanelColorTable2.BackColor);
            resultItem.TableHeaderBackgroundColour = GetColorString(PanelColorTable3.BackColor);
            resultItem.TableHeaderForegroundColour = GetColorString(PanelColorTable4.BackColor);

            resultItem.Chart3D = CheckBoxChart3D.Checked;
            resultItem.ChartShowLegend = CheckBoxShowLegend.Checked;
            resultItem.ChartShowValues = CheckBoxShowValues.Checked;
            resultItem.ChartColourScheme = (WizardResultItem.WizardChartColourScheme)RadioButtonChartColour.SelectedIndex;
            resultItem.ChartAxisForegroundColour = GetColorString(PanelColorChart1.BackColor);
            resultItem.ChartLabelForegroundColour = GetColorString(PanelColorChart2.BackColor);

            resultItem.SubTitle = TextBoxSubTitle.Text;
            resultItem.SubTitleColour = GetColorString(PanelColorSubTitle.BackColor);

            // Without intermediate steps, summary fields come from the standard summary for the
            // dataset instead of the summary grid.
            if (!EnableIntermediateSteps)
            {
                resultItem.TableSummaryFields = GetStandardTableSummary(resultItem.Dataset);
            }
            else
            {
                resultItem.TableSummaryFields = new List<WizardResultItem.WizardSummaryField>();
                // Grid rows are fetched for CurrentObjectIndex rather than for the objectIndex
                // argument.
                List<GridItem> gridItems = GetGridItems(CurrentObjectIndex);
                if (gridItems != null)
                {
                    foreach (GridItem gridItem in gridItems)
                    {
                        WizardResultItem.WizardSummaryField summaryField = new WizardResultItem.WizardSummaryField();

                        summaryField.CaptionText = gridItem.LabelCaption;
                        summaryField.Field = gridItem.DropDownField;

                        bool isFound = false;
                        // Each grid row's function text is compared with the localized name of
                        // every AGGREGATE_FUNCTIONS entry, with spaces replaced by underscores in
                        // the resource id. The first match at position i gives enum value i + 1,
                        // so the third entry (i = 2) gives 3.
                        for (int i = 0; i < AGGREGATE_FUNCTIONS.Length; i++)
                        {
                            //Our Localization ids are named "WIZARD_AGGREGATE_" + AGGR
                            if (LocalizationHelper.GetStringResource("WIZARD_AGGREGATE_" + AGGREGATE_FUNCTIONS[i].Replace(" ", "_")).Equals(gridItem.DropDownFunction))
                            {
                                summaryField.Function = (WizardResultItem.WizardAggregateFunction)(i + 1);
                                isFound = true;
                                break;
                            }
                        }
                        // Text that matches no aggregate name, such as an empty selection, is
                        // stored as None.
                        if (!isFound)
                        {
                            //none
                            summaryField.Function = WizardResultItem.WizardAggregateFunction.None;
                        }

                        // Location also comes from localized text: WIZARD_LABEL_75 means Header,
                        // WIZARD_LABEL_72 means Footer, and anything else hides the field.
                        if (LocalizationHelper.GetStringResource("WIZARD_LABEL_75").Equals(gridItem.RadioButtonLocation))
                        {
                            summaryField.Location = WizardResultItem.WizardSummaryField.WizardSummaryLocation.Header;
                        }
                        else if (LocalizationHelper.GetStringResource("WIZARD_LABEL_72").Equals(gridItem.RadioButtonLocation))
                        {
                            summaryField.Location = WizardResultItem.WizardSummaryField.WizardSummaryLocation.Footer;
                        }
                        else
                        {
                            summaryField.Location = WizardResultItem.WizardSummaryField.WizardSummaryLocation.Hidden;
                        }
                        resultItem.TableSummaryFields.Add(summaryField);
                    }
                }
                else
                {
                    // A null grid list throws instead of producing an item with no summary.
                    throw new ApplicationException("Invalid grid summary object");
                }
            }
            // The summary row count option is read in both branches, whatever the source of the
            // summary fields.
            resultItem.TableSummaryRowCount = CheckBoxSummaryRowCount.Checked;

            return resultItem;
        }
        #endregion
    }   
}
