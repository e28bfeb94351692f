namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Scrolling message bar. It inherits font family and size from FontStyle and adds motion and
    /// styling.
    /// </summary>
    public class MessageBarCell : FontStyle
    {
        /// <summary>
        /// Gets or sets the speed.
        /// </summary>
        /// <value>The speed.</value>
        public int Speed
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>The direction.</value>
        public MessageBarDirection Direction
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the maximum size.
        /// </summary>
        /// <value>The maximum size.</value>
        public int MaximumSize
        {
            // Upper limit on the bar's size.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="MessageBarCell"/> is highlighted.
        /// </summary>
        /// <value><c>true</c> if highlighted; otherwise, <c>false</c>.</value>
        public bool Highlighted
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the colour scheme.
        /// </summary>
        /// <value>The colour scheme.</value>
        public ColourScheme ColourScheme
        {
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageBarCell"/> class.
        /// </summary>
        public MessageBarCell()
        {
        }
    }
}
