namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Embedded web page that can span several grid rows and columns.
    /// </summary>
    public class WebBrowserCell
    {
        /// <summary>
        /// Gets or sets the row span
        /// </summary>
        /// <value>The row span</value>
        public int RowSpan
        {
            // RowSpan and ColumnSpan are not initialised here and start at 0.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the column span
        /// </summary>
        /// <value>The column span</value>
        public int ColumnSpan
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the URL.
        /// </summary>
        /// <value>The URL.</value>
        public string URL
        {
            get;
            set;
        }
    }
}
