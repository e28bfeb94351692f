/*
 * Declares the row type for the wizard's grid, the enums that name its groups of steps, and
 * SetUpLocalisedStrings, which fills every step title, caption, tooltip, watermark and button text
 * from LocalizationHelper string resources. Step titles are reached by computed index: the first
 * steps, then placeholder steps, then the object steps, then placeholders again, then the final
 * summary. The three length fields therefore have to agree with the steps the wizard actually
 * holds. Most captions have the SEPERATOR resource appended. Controls looked up by ID are set only
 * when found, while directly named controls and step indices are assumed to exist.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using System.Web.Security;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;

using System.ServiceModel;

using MattBerseth.WebControls.AJAX;
using AjaxControlToolkit;

using Microsoft.Practices.EnterpriseLibrary.Caching.CacheStore;
using Microsoft.Practices.EnterpriseLibrary.Caching;


using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Security;
using Galdevia.SBCC.WallboardMessageBroker;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.DashboardHelper;
using Galdevia.SBCC.WebClient.ServiceAgents;


namespace Galdevia.SBCC.WebClient.FrontEnd
{
    public partial class CustomWizard : BasePage
    {
        #region Local Data Members

        /// <summary>
        /// Starts at -1, a value that no wizard step index can equal.
        /// </summary>
        private int m_overrideActiveStepIndex = -1;

        /// <summary>
        /// Holds one grid row's settings as plain strings, and every property is null until it is
        /// assigned.
        /// </summary>
        public class GridItem
        {
            // labels to insert into Grid
            public string DataKey {get; set;}
            public string LabelCaption {get; set;}
            // drop-downs and functions
            public string DropDownField {get; set;}
            public string DropDownFunction {get; set;}
            // radio button
            public string RadioButtonLocation {get; set;}
        }

        // first steps
        internal enum FirstSteps
        {
            /// <summary>
            /// The only member, so Intro is 0, the same index whose title is set from
            /// WIZARD_STEP_1.
            /// </summary>
            Intro
        }
        // object steps
        internal enum ObjectSteps
        {
            /// <summary>
            /// ObjectName through Styling take the values 0 to 6, the same offsets that are added
            /// to the first object step's index for the titles WIZARD_STEP_2 to WIZARD_STEP_8.
            /// </summary>
            ObjectName,
            Dataset,
            TableFields,
            ChartFields,
            MatrixFields,
            TableSummary,
            Styling
        }
        // final steps
        internal enum FinalSteps
        {
            /// <summary>
            /// Summary's title comes from WIZARD_STEP_9, at the index computed last in
            /// SetUpLocalisedStrings.
            /// </summary>
            Summary
        }

        /// <summary>
        /// Every text comes from LocalizationHelper.GetStringResource, so changing the language
        /// means changing the resources and not this code. Steps are indexed directly into
        /// WizardSteps, and an index past the end of that collection throws before any later
        /// control is set.
        /// </summary>
        private void SetUpLocalisedStrings()
        {
            // overall
            Summary1.HeaderText = LocalizationHelper.GetStringResource("VALIDATION_MESSAGE_1") + LocalizationHelper.GetStringResource("SEPERATOR");

            // The intro step is always at index 0, whatever the length fields hold.
            WizardCtrl.WizardSteps[0].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_1");
            // The first object step comes after the first steps and one run of placeholders. If
            // the lengths were 1 first step and 2 placeholders, ObjectName's title would go to
            // index 3 and Styling's (offset +6) to index 9.
            WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_2");
            WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + 1].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_3");
            WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + 2].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_4");
            WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + 3].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_5");
            WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + 4].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_6");
            WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + 5].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_7");
            WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + 6].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_8");
            // Placeholders are counted twice, once before and once after the object steps. With 1
            // first step, 2 placeholders and 7 object steps, the final summary's index is 1 + 2 +
            // 7 + 2 = 12.
            WizardCtrl.WizardSteps[m_lengthFirstSteps + m_lengthPlaceholders + m_lengthObjectSteps + m_lengthPlaceholders].Title = LocalizationHelper.GetStringResource("WIZARD_STEP_9");

            // The assignment chains from right to left, so the resource is read once and all nine
            // optional labels end up with the same text.
            LabelOptional1.Text = LabelOptional2.Text = LabelOptional3.Text = LabelOptional4.Text = LabelOptional5.Text =
                LabelOptional6.Text = LabelOptional7.Text = LabelOptional8.Text = LabelOptional9.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_4");

            // step 1 (intro)
            Label1.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_1") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelSize.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_2") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelLayout.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_3") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelImage.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_5") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelLanguage.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_6") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelFileLogo.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_82") + LocalizationHelper.GetStringResource("SEPERATOR");
            // The preview button's caption comes from SELECT, not from the PREVIEW resource that
            // the navigation preview buttons use.
            ButtonPreview.Text = LocalizationHelper.GetStringResource("SELECT");

            // step 2 (object name)
            ValidatorTitle.ErrorMessage = LocalizationHelper.GetStringResource("WIZARD_VALIDATION_MESSAGE_1");
            ImageColorTitle.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_3");
            // Both watermarks, the one for the title and the one for the subtitle, use
            // WIZARD_WATERMARK_1.
            Water1.WatermarkText = LocalizationHelper.GetStringResource("WIZARD_WATERMARK_1");
            Label3.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_7") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label4.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_8") + LocalizationHelper.GetStringResource("SEPERATOR");
            ImageColorSubTitle.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_4");
            Water2.WatermarkText = LocalizationHelper.GetStringResource("WIZARD_WATERMARK_1");

            // step 3 (table fields)
            Label5.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_9") + LocalizationHelper.GetStringResource("SEPERATOR");
            // Unlike its neighbours, this caption gets no SEPERATOR appended.
            Label6.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_10");
            Label7.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_11") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label8.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_12") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelSortField1.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_13") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label9.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_14") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelSortField2.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_15") + LocalizationHelper.GetStringResource("SEPERATOR");
            // Check box captions sit beside the box, so they are set without a separator.
            CheckBoxGroupExpand.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_42");
            ImageArrow.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_5");
            ImageArrow2.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_6");

            // step 4 (chart fields)
            Label10.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_16") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label11.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_17") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label12.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_18") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label13.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_19") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label14.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_20") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label15.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_21") + LocalizationHelper.GetStringResource("SEPERATOR");

            // step 5 (matrix fields)
            Label24.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_30") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label26.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_33");

            // step 6 (table summary)
            Label29.Text = LocalizationHelper.GetStringResource("WARNING_MESSAGE_3");
            CheckBoxSummaryRowCount.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_43");
            ButtonInsert.Text = LocalizationHelper.GetStringResource("NEW");
            // The delete confirmation shows YES and NO as its captions, and its tooltips come from
            // separate resources.
            ButtonDeleteOK.Text = LocalizationHelper.GetStringResource("YES");
            ButtonDeleteCancel.Text = LocalizationHelper.GetStringResource("NO");
            ButtonDeleteOK.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_26");
            ButtonDeleteCancel.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_19");
            ButtonInsert.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_17");
            DropDownPageSize.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_18");
            // A Label renders Text as markup without encoding, so the img tag shows as an icon in
            // front of the localised empty-grid message.
            LabelGridSummaryEmpty.Text = "<img src='../../images/summary.png' alt='' style='vertical-align:middle;' /> " + LocalizationHelper.GetStringResource("WIZARD_LABEL_83");
            // These set the captions of the grid pager's first-page and last-page links.
            GridSummary.PagerSettings.LastPageText = LocalizationHelper.GetStringResource("LAST");
            GridSummary.PagerSettings.FirstPageText = LocalizationHelper.GetStringResource("FIRST");

            // step 7 (styling)
            LabelTableColour1.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_35") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelTableColour2.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_36") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelTableColour3.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_37") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelTableColour4.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_38") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelChartColour1.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_39") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelChartColour2.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_40") + LocalizationHelper.GetStringResource("SEPERATOR");
            LabelChartColour.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_41") + LocalizationHelper.GetStringResource("SEPERATOR");
            CheckBoxCheckerboard.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_44");
            CheckBoxRowNumbers.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_45");
            CheckBoxSummaryOnly.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_46");
            CheckBoxChart3D.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_47");
            CheckBoxShowLegend.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_48");
            CheckBoxShowValues.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_49");
            // Each colour picker image has its own tooltip resource, numbered 20 to 25.
            ImageColorTable1.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_20");
            ImageColorTable2.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_21");
            ImageColorTable3.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_22");
            ImageColorTable4.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_23");
            ImageColorChart1.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_24");
            ImageColorChart2.ToolTip = LocalizationHelper.GetStringResource("WIZARD_TOOLTIP_25");

            // step 9 (final summary)
            Label28.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_58") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label25.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_31") + LocalizationHelper.GetStringResource("SEPERATOR");
            Label27.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_32") + LocalizationHelper.GetStringResource("SEPERATOR");

            // steps 3 to 8
            for (int x = 1; x <= m_lengthPlaceholders + 1; x++)
            {
                // x runs from 1 to m_lengthPlaceholders + 1 inclusive. With 2 placeholders, the
                // loop looks up the suffixes 1, 2 and 3. Each as-cast yields null if no control
                // with that ID is found or if the control is not a Label.
                Label labelObjectType = FindControl("LabelObjectType" + x) as Label;
                Label labelDataType = FindControl("LabelTypeOfData" + x) as Label;
                Label labelDataFieldsType = FindControl("LabelDataFields" + x) as Label;
                Label labelGroupFieldType = FindControl("LabelGroupField" + x) as Label;
                Label labelFilterFieldType = FindControl("LabelFilter" + x) as Label;
                Label labelSummaryFieldType = FindControl("LabelSummaryFields" + x) as Label;
                // All six labels for an index must be found, and if any one is missing, none of
                // that index's labels is set.
                if (labelObjectType != null &&
                    labelDataType != null &&
                    labelDataFieldsType != null &&
                    labelGroupFieldType != null &&
                    labelFilterFieldType != null &&
                    labelSummaryFieldType != null
                )
                {
                    // Every index gets the same six captions, WIZARD_LABEL_52 to WIZARD_LABEL_57.
                    labelObjectType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_52") + LocalizationHelper.GetStringResource("SEPERATOR");
                    labelDataType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_53") + LocalizationHelper.GetStringResource("SEPERATOR");
                    labelDataFieldsType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_54") + LocalizationHelper.GetStringResource("SEPERATOR");
                    labelGroupFieldType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_55") + LocalizationHelper.GetStringResource("SEPERATOR");
                    labelFilterFieldType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_56") + LocalizationHelper.GetStringResource("SEPERATOR");
                    labelSummaryFieldType.Text = LocalizationHelper.GetStringResource("WIZARD_LABEL_57") + LocalizationHelper.GetStringResource("SEPERATOR");
                }
            }

            // navigation buttons
            Button btn;
            // Each navigation button is looked up by ID, and one that is not found keeps its
            // markup text. The Next pair shares NEXT, the Previous pair PREVIOUS, the Preview pair
            // PREVIEW, and the three Cancel buttons CANCEL.
            btn = FindControl("StartNextButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("NEXT");
            }
            btn = FindControl("StepNextButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("NEXT");
            }
            btn = FindControl("StepPreviousButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("PREVIOUS");
            }
            btn = FindControl("PreviewButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("PREVIEW");
            }
            btn = FindControl("PreviewFinishButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("PREVIEW");
            }
            btn = FindControl("StepPreviousFinishButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("PREVIOUS");
            }
            btn = FindControl("CancelButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("CANCEL");
            }
            btn = FindControl("CancelFinishButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("CANCEL");
            }
            btn = FindControl("CancelStartButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("CANCEL");
            }
            btn = FindControl("ResetStartButton") as Button;
            if (btn != null)
            {
                btn.Text = LocalizationHelper.GetStringResource("RESET");
            }
        }
        #endregion
    }
}
