using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// The pages' validation summary: a ValidationSummary that lists the messages of every failed validator
    /// of its group (HeaderText first) as a bulleted list.
    /// </summary>
    [ToolboxData("<{0}:CustomValidationSummary runat=server></{0}:CustomValidationSummary>")]
    public class CustomValidationSummary : ValidationSummary
    {
        public CustomValidationSummary()
        {
            DisplayMode = ValidationSummaryDisplayMode.BulletList;
        }
    }
}
