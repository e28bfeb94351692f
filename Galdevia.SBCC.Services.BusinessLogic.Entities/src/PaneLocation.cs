namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Pane Location functions.
    /// </summary>
    public enum PaneLocation
    {
        /// <summary>
        /// Sets the left part of the layout.
        /// </summary>
        Left = 1,
        /// <summary>
        /// Sets the top part of the right of layout.
        /// </summary>
        RightTop = 2,
        /// <summary>
        /// Sets the bottom part of the right layout.
        /// </summary>
        RightBottom = 3,
        /// <summary>
        /// Sets the top part of the layout.
        /// </summary>
        Ticker = 4
    };
}
