namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Total Type functions.
    /// </summary>
    public enum TotalType
    {
        /// <summary>
        /// None.
        /// </summary>
        None = 0, // No Totals.
        /// <summary>
        /// Sum.
        /// </summary>
        Sum,
        /// <summary>
        /// Mean.
        /// </summary>
        Mean,
        /// <summary>
        /// Weighted Mean.
        /// </summary>
        WeightedMean,
        /// <summary>
        /// Maximum.
        /// </summary>
        Maximum,
        /// <summary>
        /// Minimum.
        /// </summary>
        Minimum
    };
}
