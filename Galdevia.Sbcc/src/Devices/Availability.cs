namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This enumeration defines whether availability is available, unavailable or unknown.
    /// </summary>
    public enum Availability
    {
        /// <summary>
        /// The in service state has been entered.
        /// </summary>
        Available = 0,

        /// <summary>
        /// The out of service state has been entered.
        /// </summary>
        Unavailable = 1,

       /// <summary>
        /// The availability is unknown.
        /// </summary>
        Unknown = 2,
        UNAVAILABLE = Unavailable,
        AVAILABLE = Available,
        NOT_AVAILABLE = Unavailable,
    }
}
