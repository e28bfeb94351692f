namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Font family name and size. TitleBar and MessageBarCell derive from it, and cells use it to
    /// override the board font.
    /// </summary>
    public class FontStyle
    {
        /// <summary>
        /// Gets or sets the name of the family.
        /// </summary>
        /// <value>The name of the family.</value>
        public string FamilyName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the size.
        /// </summary>
        /// <value>The size.</value>
        public int Size
        {
            // Whole-number size; fractional sizes cannot be stored here.
            get;
            set;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="FontStyle"/> class.
        /// </summary>
        public FontStyle()
        {
        }
    }
}
