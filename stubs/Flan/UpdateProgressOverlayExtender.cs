// Stand-in for Flan's UpdateProgressOverlayExtender: an extender of an UpdateProgress (TargetControlID) that
// lays the progress panel over another control (ControlToOverlayID) while a partial postback runs. Here it
// only sets the overlay style of the progress control; the toolkit's client behaviour is not part of it.
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;

namespace Flan.Controls
{
    public enum OverlayType
    {
        Control,
        Browser
    }

    public class UpdateProgressOverlayExtender : ExtenderControlBase
    {
        [ExtenderControlProperty]
        public string ControlToOverlayID
        {
            get { return GetPropertyValue<string>("ControlToOverlayID", string.Empty); }
            set { SetPropertyValue<string>("ControlToOverlayID", value); }
        }

        [ExtenderControlProperty]
        public string CssClass
        {
            get { return GetPropertyValue<string>("CssClass", string.Empty); }
            set { SetPropertyValue<string>("CssClass", value); }
        }

        [ExtenderControlProperty]
        public OverlayType OverlayType
        {
            get { return GetPropertyValue<OverlayType>("OverlayType", OverlayType.Control); }
            set { SetPropertyValue<OverlayType>("OverlayType", value); }
        }

        [ExtenderControlProperty]
        public int TargetCssZIndex
        {
            get { return GetPropertyValue<int>("TargetCssZIndex", 1000); }
            set { SetPropertyValue<int>("TargetCssZIndex", value); }
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            // Mono's UpdateProgress takes no attributes: there the overlay's class and style are left off.
            IAttributeAccessor progress = TargetControl as IAttributeAccessor;
            if (TargetControl is UpdateProgress && progress != null && Enabled)
            {
                progress.SetAttribute("class", CssClass);
                progress.SetAttribute("style", "position:absolute;z-index:" + TargetCssZIndex);
            }
        }
    }
}
