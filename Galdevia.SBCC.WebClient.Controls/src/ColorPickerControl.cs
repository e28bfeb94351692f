/*
 * Renders a composite control holding one auto-posting drop-down of fixed colour names and keeps
 * the chosen colour in view state. CreateChildControls builds the list and wires its change
 * handler, which stores the posted colour and raises SelectedColorChanged. OnPreRender then
 * selects the stored colour, appending it as an extra item when the palette lacks it, and copies
 * Enabled, the background and any client click script to the list.
 */
using System;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// A colour picker: a drop-down of the named web colours (each shown in its colour) that posts back and
    /// raises SelectedColorChanged when another colour is chosen.
    /// </summary>
    [ToolboxData("<{0}:ColorPickerControl runat=server></{0}:ColorPickerControl>")]
    public class ColorPickerControl : CompositeControl
    {
        private static readonly string[] m_palette = { "Black", "White", "Red", "Maroon", "Orange", "Yellow", "Olive", "Lime", "Green",
            "Aqua", "Teal", "Blue", "Navy", "Fuchsia", "Purple", "Silver", "Gray" };

        private DropDownList m_list;

        public event EventHandler SelectedColorChanged;

        public Color SelectedColor
        {
            // Until a colour is stored this returns Black, so a new control shows Black selected.
            get { object o = ViewState["SelectedColor"]; return o == null ? Color.Black : (Color)o; }
            set { ViewState["SelectedColor"] = value; }
        }

        /// <summary>Client script run when the colour list is clicked.</summary>
        public string ColorButtonClientClick
        {
            get { return (string)ViewState["ColorButtonClientClick"] ?? string.Empty; }
            set { ViewState["ColorButtonClientClick"] = value; }
        }

        protected override void CreateChildControls()
        {
            Controls.Clear();
            m_list = new DropDownList();
            m_list.ID = "ColorList";
            m_list.AutoPostBack = true;
            foreach (string name in m_palette)
            {
                // Each item's value is the colour as ColorTranslator writes it for HTML. That
                // value also becomes the item's background, so each entry shows in its own colour.
                ListItem item = new ListItem(name, ColorTranslator.ToHtml(Color.FromName(name)));
                item.Attributes["style"] = "background-color:" + item.Value;
                m_list.Items.Add(item);
            }
            m_list.SelectedIndexChanged += (sender, e) =>
            {
                // FromHtml reverses the ToHtml used when the items were built, turning the posted
                // value back into a Color before the event is raised.
                SelectedColor = ColorTranslator.FromHtml(m_list.SelectedValue);
                if (SelectedColorChanged != null)
                {
                    SelectedColorChanged(this, EventArgs.Empty);
                }
            };
            Controls.Add(m_list);
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            string value = ColorTranslator.ToHtml(SelectedColor);
            // A colour set from code is matched against the item values. When no item matches, a
            // new item labelled and valued with that HTML text is appended so it can still be
            // shown selected.
            ListItem selected = m_list.Items.FindByValue(value);
            if (selected == null)
            {
                selected = new ListItem(value, value);
                m_list.Items.Add(selected);
            }
            m_list.ClearSelection();
            selected.Selected = true;
            // Enabled is copied on every render, so disabling the composite disables the inner
            // list too.
            m_list.Enabled = Enabled;
            // The closed list takes the selected colour as its background, so the current choice
            // is visible without opening it.
            m_list.Style["background-color"] = value;
            if (!string.IsNullOrEmpty(ColorButtonClientClick))
            {
                m_list.Attributes["onclick"] = ColorButtonClientClick;
            }
        }
    }
}
