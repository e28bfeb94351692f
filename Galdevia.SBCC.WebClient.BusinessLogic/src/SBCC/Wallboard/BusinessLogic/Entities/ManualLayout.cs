namespace Galdevia.SBCC.Wallboard.BusinessLogic.Entities
{
    /// <summary>
    /// Board-wide switch for free positioning of entities.
    /// </summary>
    public class ManualLayout
    {
        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ManualLayout"/> is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool Enabled { get; set; }
        /// <summary>
        /// Font size to restore when the manual layout is reset.
        /// </summary>
        public int ResetFontSize { get; set; }
    }
}
