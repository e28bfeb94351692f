/*
 * Gives the tooltip extender its design-time support by inheriting the toolkit's generic extender
 * designer unchanged.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using System.Web;
using AjaxControlToolkit.Design;

namespace Dorvotra.Extenders
{
    public class TooltipExtenderDesigner : ExtenderControlBaseDesigner<TooltipExtender>
    {
    }
}
