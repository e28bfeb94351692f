using System;
using System.Net;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// Grid template of an IP address column: a label bound to the data field, or in edit mode a text box
    /// (ID = the field name) with a validator that accepts only an IPv4 address.
    /// </summary>
    public class IPTemplateField : ITemplate
    {
        private readonly string m_dataField;
        private readonly bool m_edit;

        public IPTemplateField(string dataField, bool edit)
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
                box.MaxLength = 15;
                box.DataBinding += (sender, e) => box.Text = Convert.ToString(DataBinder.Eval(((Control)sender).NamingContainer, "DataItem." + m_dataField));
                container.Controls.Add(box);
                CustomValidator validator = new CustomValidator();
                validator.ControlToValidate = box.ID;
                validator.Text = "*";
                validator.ServerValidate += (sender, e) => e.IsValid = IsValidAddress(e.Value);
                container.Controls.Add(validator);
            }
            else
            {
                Label label = new Label();
                label.DataBinding += (sender, e) => label.Text = Convert.ToString(DataBinder.Eval(((Control)sender).NamingContainer, "DataItem." + m_dataField));
                container.Controls.Add(label);
            }
        }

        /// <summary>Four dot-separated numbers 0-255.</summary>
        public static bool IsValidAddress(string value)
        {
            IPAddress address;
            return !string.IsNullOrEmpty(value) && value.Split('.').Length == 4 && IPAddress.TryParse(value, out address)
                && address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork;
        }
    }
}
