using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// Grid template of a password column: masked text in view mode, a password box (ID = the field name)
    /// that keeps the stored value unless a new one is typed in edit mode.
    /// </summary>
    public class PasswordTemplateField : ITemplate
    {
        public const string Mask = "********";

        private readonly string m_dataField;
        private readonly bool m_edit;

        public PasswordTemplateField(string dataField, bool edit)
        {
            m_dataField = dataField;
            m_edit = edit;
        }

        public void InstantiateIn(Control container)
        {
            if (m_edit)
            {
                TextBox box = new TextBox();
                box.ID = m_dataField;
                box.TextMode = TextBoxMode.Password;
                box.DataBinding += (sender, e) => box.Attributes["value"] = Convert.ToString(DataBinder.Eval(((Control)sender).NamingContainer, "DataItem." + m_dataField));
                container.Controls.Add(box);
            }
            else
            {
                Label label = new Label();
                label.DataBinding += (sender, e) => label.Text = string.IsNullOrEmpty(Convert.ToString(DataBinder.Eval(((Control)sender).NamingContainer, "DataItem." + m_dataField))) ? string.Empty : Mask;
                container.Controls.Add(label);
            }
        }
    }
}
