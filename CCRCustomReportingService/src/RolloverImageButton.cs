/*
 * Extends the standard image button so that hovering the mouse over it swaps in a second image and
 * moving away restores the normal one. It does this by writing inline onmouseover and onmouseout
 * script when the control renders. The hover URL is kept in view state, so it persists across
 * postbacks like other control properties.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;

namespace CCRCustomReportingService
{
    [DefaultProperty("ImageUrl"), ToolboxData("<{0}:RolloverImageButton runat=server></{0}:RolloverImageButton>")]
    public class RolloverImageButton : ImageButton
    {
        /// <summary>
        /// View state key that holds RolloverImageUrl; changing it means values already saved under
        /// the old key are no longer read.
        /// </summary>
        private const string imageRolloverURLViewstateKey = "RolloverImageUrl";

        [Category("Appearance")]
        [Bindable(true)]
        [DefaultValue("")]
        [Description("Specifies the image URL for the image button when the mouse is hovered over the button.")]
        public string RolloverImageUrl
        {
            get
            {
                // An unset key reads as an empty string rather than null.
                object rolloverImageUrl = ViewState[imageRolloverURLViewstateKey];
                if (rolloverImageUrl != null)
                {
                    return (rolloverImageUrl as string);
                }
                else
                {
                    return string.Empty;
                }
            }
            set
            {
                ViewState[imageRolloverURLViewstateKey] = value;
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (writer == null)
            {
                throw new ArgumentNullException("writer", "Unable to render ticker due to null writer");
            }

            // Handlers already set through Attributes are kept and appended after the image swap,
            // so both run; a missing handler becomes an empty string before concatenation.
            string existingMouseOver = this.Attributes["onmouseover"];
            if (string.IsNullOrEmpty(existingMouseOver))
            {
                existingMouseOver = string.Empty;
            }

            string existingMouseOut = this.Attributes["onmouseout"];
            if (string.IsNullOrEmpty(existingMouseOut))
            {
                existingMouseOut = string.Empty;
            }

            // Example: with RolloverImageUrl "~/img/hover.png" and an existing onmouseover of
            // "track();", the attribute holds the swap script with the resolved path in quotes,
            // followed by "track();".
            writer.AddAttribute("onmouseover", "var mouseOverImage = '" + ResolveClientUrl(RolloverImageUrl) + "'; this.src = mouseOverImage; " + existingMouseOver);
            writer.AddAttribute("onmouseout", "var mouseOutImage = '" + ResolveClientUrl(ImageUrl) + "'; this.src = mouseOutImage; " + existingMouseOut);

            base.AddAttributesToRender(writer);
        }
    }
}
