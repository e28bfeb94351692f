namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System.Windows.Media;

    public class TitleBar : FontStyle
    {
        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>The caption.</value>
        public string Caption
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the color of the foreground.
        /// </summary>
        /// <value>The color of the foreground.</value>
        public Color ForegroundColor
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TitleBar"/> class.
        /// </summary>
        public TitleBar()
        {
        }
    }
}
