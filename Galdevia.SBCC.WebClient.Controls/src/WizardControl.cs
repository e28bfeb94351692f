using System.Web.UI;
using System.Web.UI.WebControls;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// A Wizard whose FindControl stays within its own naming container. Works around Mono: Mono's
    /// Control.FindControl asks the naming container above when an id is not found, up to the page, and a page
    /// whose FindControl looks into its wizard (the custom report wizard's does, for the controls of the steps and
    /// the navigation templates) then loops until the stack overflows. .NET returns null there.
    /// </summary>
    public class WizardControl : Wizard
    {
        protected override Control FindControl(string id, int pathOffset)
        {
            if (id.IndexOf(IdSeparator, pathOffset) != -1) return base.FindControl(id, pathOffset);
            EnsureChildControls();
            return FindIn(this, pathOffset > 0 ? id.Substring(pathOffset) : id);
        }

        private static Control FindIn(Control parent, string id)
        {
            foreach (Control child in parent.Controls)
            {
                if (child.ID == id) return child;
                if (!(child is INamingContainer) && child.HasControls())
                {
                    Control found = FindIn(child, id);
                    if (found != null) return found;
                }
            }
            return null;
        }
    }
}
