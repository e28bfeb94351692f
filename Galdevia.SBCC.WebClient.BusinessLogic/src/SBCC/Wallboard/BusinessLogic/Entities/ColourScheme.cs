namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System.Windows.Media;

    /// <summary>
    /// Foreground and background colour pair that can be attached to a single cell or message bar.
    /// </summary>
    public class ColourScheme
    {
        /// <summary>
        /// Gets or sets the foreground color.
        /// </summary>
        /// <value>The foreground color.</value>
        public Color ForegroundColor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the color of the background.
        /// </summary>
        /// <value>The color of the background.</value>
        public Color BackgroundColor
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ColourScheme"/> class.
        /// </summary>
        public ColourScheme()
        {
        }
    }
}
