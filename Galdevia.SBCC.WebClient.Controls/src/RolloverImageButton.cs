using System;
using System.ComponentModel;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Galdevia.SBCC.Diagnostics;


namespace Galdevia.SBCC.WebClient.Controls
{
    /// <summary>
    /// Derived class from ImageButton that adds in URL images for mouse hovering
    /// </summary>
    [ToolboxData("<{0}:RolloverImageButton runat=server></{0}:RolloverImageButton>"), DefaultProperty("ImageUrl")]
    public class RolloverImageButton : ImageButton
    {
        /// <summary>
        /// ViewState key for the rollover image
        /// </summary>
        private const string imageRolloverURLViewstateKey = "RolloverImageUrl";

        /// <summary>
        /// Public API to get/set the rollover image
        /// </summary>
        [Category("Appearance"), DefaultValue(""), Bindable(true), Description("Specifies the image URL for the image button when the mouse is hovered over the button.")]
        public string RolloverImageUrl
        {
            get
            {
                // A missing entry reads as an empty string, so callers and the resolve step below
                // never see null.
                object o = ViewState[imageRolloverURLViewstateKey];
                if (o != null)
                    return o as string;
                else
                    return string.Empty;
            }
            set
            {
                ViewState[imageRolloverURLViewstateKey] = value;
            }
        }

        /// <summary>
        /// Adds the onMouseOver and onMouseOut attributes
        /// </summary>
        /// <param name="writer">The html writer</param>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            try
            {
                if (writer == null)
                    throw new ArgumentNullException("writer", "Unable to render ticker due to null writer");

                string onMouseOver = this.Attributes["onmouseover"];
                if (string.IsNullOrEmpty(onMouseOver))
                    onMouseOver = string.Empty;               

                string onMouseOut = this.Attributes["onmouseout"];
                if (string.IsNullOrEmpty(onMouseOut))
                    onMouseOut = string.Empty;

                // Our swap script goes first and any onmouseover set through Attributes is
                // appended after it, so both run; with no hover image set the swap is not
                // written.
                if (!string.IsNullOrEmpty(RolloverImageUrl))
                    writer.AddAttribute("onmouseover", "var mouseOverImage = '" + this.ResolveClientUrl(RolloverImageUrl) + "'; this.src = mouseOverImage; " + onMouseOver);
                // Restores the normal ImageUrl on mouse out, again ahead of any caller-supplied
                // onmouseout script.
                writer.AddAttribute("onmouseout", "var mouseOutImage = '" + this.ResolveClientUrl(this.ImageUrl) + "'; this.src = mouseOutImage; " + onMouseOut);

                // Our two attributes are added before the base call; the base still writes the
                // entries from Attributes, so the same event name can reach the tag twice.
                base.AddAttributesToRender(writer);
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so the button renders without its
                // attributes rather than failing the page.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
            }
        }
    }
    /// <summary>
    /// Control for implementing a marquee ticker control
    /// </summary>
    public class Ticker : WebControl
    {
        /// <summary>
        /// Enum describing how the ticker behaves at the end of the movement
        /// </summary>
        public enum TickerType
        {
            /// <summary>
            /// The lower-cased member names are written straight into the marquee behavior
            /// attribute, so renaming a member changes the HTML.
            /// </summary>
            Scroll = 0,
            Alternate = 1,
            Slide = 2
        }

        /// <summary>
        /// Enum describing how the ticker scrolls
        /// </summary>
        public enum TickerDirection
        {
            /// <summary>
            /// As with TickerType, the lower-cased name becomes the marquee direction attribute.
            /// </summary>
            Left = 0,
            Right = 1,
            Up = 2,
            Down = 3
        }

        /// <summary>
        /// Text of the tick
        /// </summary>
        private string m_text = string.Empty;

        /// <summary>
        /// Type of ticker
        /// </summary>
        private TickerType m_type;

        /// <summary>
        /// Ticker direction
        /// </summary>
        private TickerDirection m_direction;

        /// <summary>
        /// Ticker scroll amount
        /// </summary>
        private int m_scrollAmount = 15;

        /// <summary>
        /// Ticker scroll delay
        /// </summary>
        private int m_scrollDelay = 100;

        /// <summary>
        /// Ticket loop amount
        /// </summary>
        private int m_loop;

        /// <summary>
        /// Ticker pause on mouse over
        /// </summary>
        private bool m_pauseOnMouseOver;

        /// <summary>
        /// Text of the tick
        /// </summary>
        public string Text
        {
            get{return m_text;}
            set{m_text = value;}
        }

        /// <summary>
        /// Type of movement
        /// </summary>
        public TickerType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        /// <summary>
        /// Direction of movement
        /// </summary>
        public TickerDirection Direction
        {
            get { return m_direction; }
            set { m_direction = value; }
        }

        /// <summary>
        /// Scroll amount
        /// </summary>
        public int ScrollAmount
        {
            get { return m_scrollAmount; }
            set { m_scrollAmount = value; }
        }

        /// <summary>
        /// Scroll delay
        /// </summary>
        public int ScrollDelay
        {
            get { return m_scrollDelay; }
            set { m_scrollDelay = value; }
        }

        /// <summary>
        /// Number of times to loop before stopping
        /// </summary>
        public int Loop
        {
            get { return m_loop; }
            set { m_loop = value; }
        }

        /// <summary>
        /// Pause on mouse over
        /// </summary>
        public bool PauseOnMouseOver
        {
            get { return m_pauseOnMouseOver; }
            set { m_pauseOnMouseOver = value; }
        }
        
        /// <summary>
        /// Render the defined ticker
        /// </summary>
        /// <param name="writer">HTML Writer</param>
        protected override void Render(HtmlTextWriter writer)
        {
            try
            {
                if (writer == null)
                    throw new ArgumentNullException("writer", "Unable to render ticker due to null writer");

                // build the ticker html
                System.Text.StringBuilder sbTicker = new System.Text.StringBuilder();
                sbTicker.Append("<marquee ");

                // ID, CssClass and the numeric settings are written without encoding; only the
                // text body is HTML-encoded.
                sbTicker.Append("id='" + ID + "' ");

                // Loop defaults to 0 and is written as is, with no range check.
                sbTicker.Append("loop='" + Loop + "' ");

                sbTicker.Append("behavior='" + Type.ToString().ToLower() + "' ");

                if (PauseOnMouseOver == true)
                {
                    sbTicker.Append("onmouseover='this.stop();' ");
                    sbTicker.Append("onmouseout='this.start();' ");
                }

                // Width and height are written only when set, leaving the browser default size
                // otherwise.
                if (Unit.Empty != Width)
                    sbTicker.Append("width='" + Width.ToString() + "' ");

                if (Unit.Empty != Height)
                    sbTicker.Append("height='" + Height.ToString() + "' ");

                // The defaults of 15 and 100 apply unless the page sets other values.
                sbTicker.Append("scrollamount='" + ScrollAmount.ToString() + "' ");

                sbTicker.Append("scrolldelay='" + ScrollDelay.ToString() + "' ");

                sbTicker.Append("direction='" + Direction.ToString().ToLower() + "' ");

                if (CssClass != null)
                    sbTicker.Append("class='" + CssClass + "' ");

                sbTicker.Append(">" + HttpUtility.HtmlEncode(Text) + "</marquee>");

                // write out the ticker
                writer.Write(sbTicker.ToString());
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a failed ticker renders nothing instead of
                // breaking the page.
                LoggingManager.Instance.AddEntry(System.Diagnostics.TraceEventType.Error, ex.ToString());
            }
        }
    }
}
