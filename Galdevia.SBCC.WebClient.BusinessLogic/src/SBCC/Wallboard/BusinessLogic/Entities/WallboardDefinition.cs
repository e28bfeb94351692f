namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    /// <summary>
    /// Full description of a wallboard: grid size, bars, logo, background, colours, fonts and the
    /// entities placed on it.
    /// </summary>
    public sealed class WallboardDefinition
    {
        /// <summary>
        /// Gets or sets the opacity.
        /// </summary>
        /// <value>The opacity.</value>
        public double ContentOpacity
        {
            // Opacity applied to the cell content as a whole.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the rows.
        /// </summary>
        /// <value>The rows.</value>
        public int Rows
        {
            // Rows and Columns set the grid that each entity's Row and Column refer to.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the columns.
        /// </summary>
        /// <value>The columns.</value>
        public int Columns
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the title bar.
        /// </summary>
        /// <value>The title bar.</value>
        public TitleBar TitleBar
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the logo image.
        /// </summary>
        /// <value>The logo image.</value>
        public LogoImage LogoImage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the footer bar.  Defines color only if active color scheme is off
        /// </summary>
        /// <value>The footer bar.</value>
        public FooterBar FooterBar
        {
            // Its colour applies only when PerCellColorScheme is off.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the movable entities.
        /// </summary>
        /// <value>The movable entities.</value>
        public List<MovableEntity> MovableEntities
        {
            // Every cell on the board, whether placed on the grid or positioned freely.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the color range used for background. Color transition defines from start to end color horizontally for whole wallboard, depends on rows/columns.
        /// </summary>
        /// <value>The background color range.</value>
        public ColorRange BackgroundColorRange
        {
            // Runs horizontally from the start colour to the end colour across the whole board.
            // How it is spread depends on the number of rows and columns.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the color of the foreground. Holds overall wallboard text color.
        /// </summary>
        /// <value>The color of the foreground.</value>
        public Color ForegroundColor
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the culture.
        /// </summary>
        /// <value>The name of the culture.</value>
        public string CultureName
        {
            // Culture used to format displayed values.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the background.
        /// </summary>
        /// <value>The background.</value>
        public Background Background
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the name of the font family. Holds overall wallboard font family.
        /// </summary>
        /// <value>The name of the font family.</value>
        public string FontFamilyName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the animation.
        /// </summary>
        /// <value>The type of the animation.</value>
        public AnimationType AnimationType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the aspect ratio.
        /// </summary>
        /// <value>The aspect ratio.</value>
        public AspectRatio AspectRatio
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the manual layout mode.
        /// </summary>
        /// <value>The manual layout mode.</value>
        public ManualLayout ManualLayoutMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [per cell color scheme].
        /// </summary>
        /// <value><c>true</c> if [per cell color scheme]; otherwise, <c>false</c>.</value>
        public bool PerCellColorScheme
        {
            // When true, each cell uses its own ColourScheme instead of the board-wide colours.
            get;
            set;
        }
    }
}
