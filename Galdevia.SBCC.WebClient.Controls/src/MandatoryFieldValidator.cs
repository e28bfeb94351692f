using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// A required field validator that also shows a marker control (ControlToHideIfValid, e.g. a "*" label)
    /// only while the field is invalid.
    /// </summary>
    [ToolboxData("<{0}:MandatoryFieldValidator runat=server></{0}:MandatoryFieldValidator>")]
    public class MandatoryFieldValidator : RequiredFieldValidator
    {
        public string ControlToHideIfValid
        {
            get { return (string)ViewState["ControlToHideIfValid"] ?? string.Empty; }
            set { ViewState["ControlToHideIfValid"] = value; }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            if (!string.IsNullOrEmpty(ControlToHideIfValid))
            {
                WebControl marker = NamingContainer.FindControl(ControlToHideIfValid) as WebControl;
                if (marker != null)
                {
                    marker.Style[HtmlTextWriterStyle.Visibility] = IsValid ? "hidden" : "visible";
                }
            }
        }
    }
}
