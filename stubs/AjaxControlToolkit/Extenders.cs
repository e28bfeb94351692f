// Stand-in for the AjaxControlToolkit extenders and controls that the web client's pages use: each keeps the
// properties the pages set (view state) and does on the server what a plain ASP.NET control can; the toolkit's
// client behaviours (watermarks, popups, filtering, sliders, calendars ...) are client script and not part of it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public enum PopupControlPopupPosition
    {
        Center,
        Top,
        Left,
        Bottom,
        Right,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }

    /// <summary>Shows a watermark text in an empty text box: the text box's tooltip carries it here.</summary>
    public class TextBoxWatermarkExtender : ExtenderControlBase
    {
        public string WatermarkText
        {
            get { return GetPropertyValue<string>("WatermarkText", string.Empty); }
            set { SetPropertyValue<string>("WatermarkText", value); }
        }

        public string WatermarkCssClass
        {
            get { return GetPropertyValue<string>("WatermarkCssClass", string.Empty); }
            set { SetPropertyValue<string>("WatermarkCssClass", value); }
        }

        /// <summary>
        /// The toolkit shows WatermarkText inside the empty text box, styled with
        /// WatermarkCssClass, and clears it on focus; this stub never uses WatermarkCssClass and
        /// leaves alone any tooltip the page has set.
        /// </summary>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            WebControl target = TargetControl as WebControl;
            if (target != null && Enabled && string.IsNullOrEmpty(target.ToolTip))
            {
                target.ToolTip = WatermarkText;
            }
        }
    }

    /// <summary>Fills its target with the result of a page or service method (client side).</summary>
    public class DynamicPopulateExtender : ExtenderControlBase
    {
        public string ServicePath { get { return GetPropertyValue<string>("ServicePath", string.Empty); } set { SetPropertyValue<string>("ServicePath", value); } }
        public string ServiceMethod { get { return GetPropertyValue<string>("ServiceMethod", string.Empty); } set { SetPropertyValue<string>("ServiceMethod", value); } }
        public string ContextKey { get { return GetPropertyValue<string>("ContextKey", string.Empty); } set { SetPropertyValue<string>("ContextKey", value); } }
        public bool CacheDynamicResults { get { return GetPropertyValue<bool>("CacheDynamicResults", false); } set { SetPropertyValue<bool>("CacheDynamicResults", value); } }
        public bool ClearContentsDuringUpdate { get { return GetPropertyValue<bool>("ClearContentsDuringUpdate", true); } set { SetPropertyValue<bool>("ClearContentsDuringUpdate", value); } }
        public string PopulateTriggerControlID { get { return GetPropertyValue<string>("PopulateTriggerControlID", string.Empty); } set { SetPropertyValue<string>("PopulateTriggerControlID", value); } }
        public string UpdatingCssClass { get { return GetPropertyValue<string>("UpdatingCssClass", string.Empty); } set { SetPropertyValue<string>("UpdatingCssClass", value); } }
    }

    /// <summary>Pops a panel up next to its target (client side).</summary>
    public class PopupControlExtender : ExtenderControlBase
    {
        public string PopupControlID { get { return GetPropertyValue<string>("PopupControlID", string.Empty); } set { SetPropertyValue<string>("PopupControlID", value); } }
        public PopupControlPopupPosition Position { get { return GetPropertyValue<PopupControlPopupPosition>("Position", PopupControlPopupPosition.Bottom); } set { SetPropertyValue<PopupControlPopupPosition>("Position", value); } }
        public int OffsetX { get { return GetPropertyValue<int>("OffsetX", 0); } set { SetPropertyValue<int>("OffsetX", value); } }
        public int OffsetY { get { return GetPropertyValue<int>("OffsetY", 0); } set { SetPropertyValue<int>("OffsetY", value); } }
        public string CommitProperty { get { return GetPropertyValue<string>("CommitProperty", string.Empty); } set { SetPropertyValue<string>("CommitProperty", value); } }
    }

    /// <summary>Lets only some characters into its text box (client side).</summary>
    public class FilteredTextBoxExtender : ExtenderControlBase
    {
        public string ValidChars { get { return GetPropertyValue<string>("ValidChars", string.Empty); } set { SetPropertyValue<string>("ValidChars", value); } }
        public string InvalidChars { get { return GetPropertyValue<string>("InvalidChars", string.Empty); } set { SetPropertyValue<string>("InvalidChars", value); } }
        public string FilterType { get { return GetPropertyValue<string>("FilterType", string.Empty); } set { SetPropertyValue<string>("FilterType", value); } }
    }

    /// <summary>Up and down buttons of a numeric text box (client side).</summary>
    public class NumericUpDownExtender : ExtenderControlBase
    {
        public double Minimum { get { return GetPropertyValue<double>("Minimum", double.MinValue); } set { SetPropertyValue<double>("Minimum", value); } }
        public double Maximum { get { return GetPropertyValue<double>("Maximum", double.MaxValue); } set { SetPropertyValue<double>("Maximum", value); } }
        public double Step { get { return GetPropertyValue<double>("Step", 1); } set { SetPropertyValue<double>("Step", value); } }
        public int Width { get { return GetPropertyValue<int>("Width", 0); } set { SetPropertyValue<int>("Width", value); } }
    }

    /// <summary>A slider over a text box (client side).</summary>
    public class SliderExtender : ExtenderControlBase
    {
        public double Minimum { get { return GetPropertyValue<double>("Minimum", 0); } set { SetPropertyValue<double>("Minimum", value); } }
        public double Maximum { get { return GetPropertyValue<double>("Maximum", 100); } set { SetPropertyValue<double>("Maximum", value); } }
        public int Steps { get { return GetPropertyValue<int>("Steps", 0); } set { SetPropertyValue<int>("Steps", value); } }
        public string BoundControlID { get { return GetPropertyValue<string>("BoundControlID", string.Empty); } set { SetPropertyValue<string>("BoundControlID", value); } }
    }

    /// <summary>A date picker on a text box (client side).</summary>
    public class CalendarExtender : ExtenderControlBase
    {
        public string Format { get { return GetPropertyValue<string>("Format", "d"); } set { SetPropertyValue<string>("Format", value); } }
        public string TodaysDateFormat { get { return GetPropertyValue<string>("TodaysDateFormat", "MMMM d, yyyy"); } set { SetPropertyValue<string>("TodaysDateFormat", value); } }
        public string DaysModeTitleFormat { get { return GetPropertyValue<string>("DaysModeTitleFormat", "MMMM, yyyy"); } set { SetPropertyValue<string>("DaysModeTitleFormat", value); } }
        public System.Web.UI.WebControls.FirstDayOfWeek FirstDayOfWeek { get { return GetPropertyValue<System.Web.UI.WebControls.FirstDayOfWeek>("FirstDayOfWeek", System.Web.UI.WebControls.FirstDayOfWeek.Default); } set { SetPropertyValue<System.Web.UI.WebControls.FirstDayOfWeek>("FirstDayOfWeek", value); } }
        public string PopupButtonID { get { return GetPropertyValue<string>("PopupButtonID", string.Empty); } set { SetPropertyValue<string>("PopupButtonID", value); } }
    }

    /// <summary>An input mask on a text box (client side).</summary>
    public class MaskedEditExtender : ExtenderControlBase
    {
        public string Mask { get { return GetPropertyValue<string>("Mask", string.Empty); } set { SetPropertyValue<string>("Mask", value); } }
        public string MaskType { get { return GetPropertyValue<string>("MaskType", string.Empty); } set { SetPropertyValue<string>("MaskType", value); } }
    }

    /// <summary>Validates a masked text box on the server: a value unless IsValidEmpty (else EmptyValueMessage), a time of
    /// day when its ControlExtender's MaskType is Time (else InvalidValueMessage), and within MinimumValue..MaximumValue
    /// when both are numbers.</summary>
    public class MaskedEditValidator : BaseValidator
    {
        public string ControlExtender { get; set; }
        public bool IsValidEmpty { get; set; }
        public string MinimumValue { get; set; }
        public string MaximumValue { get; set; }
        public string EmptyValueMessage { get; set; }
        public string InvalidValueMessage { get; set; }

        public MaskedEditValidator()
        {
            IsValidEmpty = true;
        }

        /// <summary>
        /// The toolkit's validator also checks date and number masks, a ValidationExpression and
        /// the range, each with messages of its own; this one keeps ErrorMessage unchanged when a
        /// number is out of range.
        /// </summary>
        protected override bool EvaluateIsValid()
        {
            string value = GetControlValidationValue(ControlToValidate) ?? string.Empty;
            if (value.Trim().Length == 0)
            {
                if (!IsValidEmpty) ErrorMessage = EmptyValueMessage;
                return IsValidEmpty;
            }
            MaskedEditExtender extender = NamingContainer == null || string.IsNullOrEmpty(ControlExtender) ? null : NamingContainer.FindControl(ControlExtender) as MaskedEditExtender;
            DateTime time;
            if (extender != null && extender.MaskType == "Time" && !DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.NoCurrentDateDefault, out time))
            {
                ErrorMessage = InvalidValueMessage;
                return false;
            }
            double number, minimum, maximum;
            if (double.TryParse(value, out number) && double.TryParse(MinimumValue, out minimum) && double.TryParse(MaximumValue, out maximum))
            {
                return number >= minimum && number <= maximum;
            }
            return true;
        }
    }

    /// <summary>Collapses and expands a panel; the collapsed state is kept on the server.</summary>
    public class CollapsiblePanelExtender : ExtenderControlBase
    {
        public string CollapseControlID { get { return GetPropertyValue<string>("CollapseControlID", string.Empty); } set { SetPropertyValue<string>("CollapseControlID", value); } }
        public string ExpandControlID { get { return GetPropertyValue<string>("ExpandControlID", string.Empty); } set { SetPropertyValue<string>("ExpandControlID", value); } }
        public string TextLabelID { get { return GetPropertyValue<string>("TextLabelID", string.Empty); } set { SetPropertyValue<string>("TextLabelID", value); } }
        public string CollapsedText { get { return GetPropertyValue<string>("CollapsedText", string.Empty); } set { SetPropertyValue<string>("CollapsedText", value); } }
        public string ExpandedText { get { return GetPropertyValue<string>("ExpandedText", string.Empty); } set { SetPropertyValue<string>("ExpandedText", value); } }
        public bool Collapsed { get { return GetPropertyValue<bool>("Collapsed", false); } set { SetPropertyValue<bool>("Collapsed", value); } }

        /// <summary>The collapsed state as the client behaviour keeps it ("true"/"false"); setting it sets Collapsed.</summary>
        public string ClientState
        {
            get { return Collapsed ? "true" : "false"; }
            set { bool collapsed; if (bool.TryParse(value, out collapsed)) Collapsed = collapsed; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            WebControl target = TargetControl as WebControl;
            if (target != null && Enabled)
            {
                target.Style[HtmlTextWriterStyle.Display] = Collapsed ? "none" : string.Empty;
            }
            ITextControl label = NamingContainer == null || string.IsNullOrEmpty(TextLabelID) ? null : NamingContainer.FindControl(TextLabelID) as ITextControl;
            if (label != null)
            {
                label.Text = Collapsed ? CollapsedText : ExpandedText;
            }
        }
    }

    /// <summary>Shows a panel while the mouse is over its target (client side).</summary>
    public class HoverMenuExtender : ExtenderControlBase
    {
        public string PopupControlID { get { return GetPropertyValue<string>("PopupControlID", string.Empty); } set { SetPropertyValue<string>("PopupControlID", value); } }
        public string PopupPosition { get { return GetPropertyValue<string>("PopupPosition", string.Empty); } set { SetPropertyValue<string>("PopupPosition", value); } }
    }

    /// <summary>Animations while an update panel updates (client side).</summary>
    public class UpdatePanelAnimationExtender : ExtenderControlBase
    {
    }

    /// <summary>A password strength indicator (client side); the policy values are kept for the page.</summary>
    public class PasswordStrength : ExtenderControlBase
    {
        public int PreferredPasswordLength { get { return GetPropertyValue<int>("PreferredPasswordLength", 0); } set { SetPropertyValue<int>("PreferredPasswordLength", value); } }
        public int MinimumNumericCharacters { get { return GetPropertyValue<int>("MinimumNumericCharacters", 0); } set { SetPropertyValue<int>("MinimumNumericCharacters", value); } }
        public int MinimumSymbolCharacters { get { return GetPropertyValue<int>("MinimumSymbolCharacters", 0); } set { SetPropertyValue<int>("MinimumSymbolCharacters", value); } }
        public bool RequiresUpperAndLowerCaseCharacters { get { return GetPropertyValue<bool>("RequiresUpperAndLowerCaseCharacters", false); } set { SetPropertyValue<bool>("RequiresUpperAndLowerCaseCharacters", value); } }
        public int MinimumLowerCaseCharacters { get { return GetPropertyValue<int>("MinimumLowerCaseCharacters", 0); } set { SetPropertyValue<int>("MinimumLowerCaseCharacters", value); } }
        public int MinimumUpperCaseCharacters { get { return GetPropertyValue<int>("MinimumUpperCaseCharacters", 0); } set { SetPropertyValue<int>("MinimumUpperCaseCharacters", value); } }
    }

    /// <summary>A tab of a TabContainer: its header (text or template) and its content.</summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public class TabPanel : WebControl
    {
        public string HeaderText { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate HeaderTemplate { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate ContentTemplate { get; set; }

        public string OnClientClick { get; set; }

        internal Control Header { get; private set; }

        internal void EnsureChildControlsPublic()
        {
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            Header = new PlaceHolder();
            if (HeaderTemplate != null)
            {
                HeaderTemplate.InstantiateIn(Header);
            }
            else
            {
                // the header text is markup (the historical reports' tabs break their titles with <br/>)
                Header.Controls.Add(new LiteralControl(HeaderText ?? string.Empty));
            }
            Controls.Add(Header);
            if (ContentTemplate != null)
            {
                PlaceHolder content = new PlaceHolder();
                ContentTemplate.InstantiateIn(content);
                Controls.Add(content);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            EnsureChildControls();
            for (int i = 1; i < Controls.Count; i++)
            {
                Controls[i].RenderControl(writer);
            }
        }
    }

    /// <summary>Tabs: a header row of the tabs' headers and the content of the active tab.</summary>
    [ParseChildren(typeof(TabPanel), DefaultProperty = "Tabs")]
    public class TabContainer : WebControl
    {
        private readonly List<TabPanel> m_tabs = new List<TabPanel>();

        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        public List<TabPanel> Tabs
        {
            get { return m_tabs; }
        }

        public int ActiveTabIndex
        {
            get { object o = ViewState["ActiveTabIndex"]; return o == null ? 0 : (int)o; }
            set { ViewState["ActiveTabIndex"] = value; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            foreach (TabPanel tab in m_tabs)
            {
                Controls.Add(tab);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        /// <summary>
        /// Only the active tab's content is written here, unlike the toolkit's TabContainer, which
        /// writes every tab's content and switches between tabs in client script.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            EnsureChildControls();
            writer.RenderBeginTag(HtmlTextWriterTag.Div);
            for (int i = 0; i < m_tabs.Count; i++)
            {
                TabPanel tab = m_tabs[i];
                tab.EnsureChildControlsPublic();
                writer.AddAttribute(HtmlTextWriterAttribute.Class, i == ActiveTabIndex ? "ajax__tab_active" : "ajax__tab_tab");
                if (!string.IsNullOrEmpty(tab.OnClientClick))
                {
                    writer.AddAttribute(HtmlTextWriterAttribute.Onclick, tab.OnClientClick);
                }
                writer.RenderBeginTag(HtmlTextWriterTag.Span);
                tab.Header.RenderControl(writer);
                writer.RenderEndTag();
            }
            writer.RenderEndTag();
            if (ActiveTabIndex >= 0 && ActiveTabIndex < m_tabs.Count)
            {
                m_tabs[ActiveTabIndex].RenderControl(writer);
            }
        }
    }

    /// <summary>A pane of an Accordion: header and content templates.</summary>
    public class AccordionPane : WebControl
    {
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate Header { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateInstance(TemplateInstance.Single)]
        public ITemplate Content { get; set; }

        /// <summary>The templates' controls exist from Init on, as the pages set them in Page_Load.</summary>
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            PlaceHolder header = new PlaceHolder();
            if (Header != null) Header.InstantiateIn(header);
            Controls.Add(header);
            PlaceHolder content = new PlaceHolder();
            if (Content != null) Content.InstantiateIn(content);
            Controls.Add(content);
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }
    }

    /// <summary>Panes one above the other (all open: the folding is client script).</summary>
    [ParseChildren(true)]
    public class Accordion : WebControl
    {
        private readonly List<AccordionPane> m_panes = new List<AccordionPane>();

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<AccordionPane> Panes
        {
            get { return m_panes; }
        }

        public int SelectedIndex { get; set; }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            EnsureChildControls();
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            foreach (AccordionPane pane in m_panes)
            {
                Controls.Add(pane);
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }
    }

    public static class Utility
    {
        /// <summary>Focuses the control when the page has loaded.</summary>
        public static void SetFocusOnLoad(Control control)
        {
            if (control != null && control.Page != null)
            {
                control.Page.SetFocus(control);
            }
        }
    }
}
