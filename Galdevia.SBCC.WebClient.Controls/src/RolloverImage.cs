/*
 * Renders an image that swaps its source to RolloverImageUrl on mouse-over and back to ImageUrl on
 * mouse-out, using inline script attributes written just before the tag is rendered.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// An Image that shows RolloverImageUrl while the mouse is over it, as RolloverImageButton does for
    /// image buttons.
    /// </summary>
    [ToolboxData("<{0}:RolloverImage runat=server></{0}:RolloverImage>"), DefaultProperty("ImageUrl")]
    public class RolloverImage : Image
    {
        /// <summary>
        /// The view-state key under which RolloverImageUrl is stored.
        /// </summary>
        private const string imageRolloverURLViewstateKey = "RolloverImageUrl";

        [Category("Appearance"), DefaultValue(""), Bindable(true)]
        public string RolloverImageUrl
        {
            get
            {
                object o = ViewState[imageRolloverURLViewstateKey];
                return o != null ? (string)o : string.Empty;
            }
            set
            {
                ViewState[imageRolloverURLViewstateKey] = value;
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            try
            {
                if (!string.IsNullOrEmpty(RolloverImageUrl))
                {
                    // Any onmouseover script the page set is appended after the source swap. The
                    // attribute is then removed from Attributes so the base render does not write
                    // a second onmouseover; onmouseout is handled the same way.
                    writer.AddAttribute("onmouseover", "this.src = '" + this.ResolveClientUrl(RolloverImageUrl) + "'; " + (this.Attributes["onmouseover"] ?? string.Empty));
                    writer.AddAttribute("onmouseout", "this.src = '" + this.ResolveClientUrl(this.ImageUrl) + "'; " + (this.Attributes["onmouseout"] ?? string.Empty));
                    this.Attributes.Remove("onmouseover");
                    this.Attributes.Remove("onmouseout");
                }
                // When no rollover URL is set, the attributes are rendered by the base class alone
                // and no swap script is added.
                base.AddAttributesToRender(writer);
            }
            catch (Exception ex)
            {
                // An exception while adding attributes is logged as an error and not rethrown, so
                // the page still renders.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
            }
        }
    }
}
