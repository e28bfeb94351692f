namespace Galdevia.Sbcc.Database
{
    /// <summary>
    /// Defines the outcome of a database connection attempt.
    /// </summary>
    public enum DatabaseConnectionEnumeration
    {
        /// <summary>
        /// The member names are spelled as declared. Their numeric values may be stored or
        /// compared, so keep them fixed.
        /// </summary>
        connectionSucceeed = 0,
        connectionFailed = 1,
        reconnectionSucceeded = 2,
        reconnectionFailed = 3,
        unknown = 4,
        DATABASE_CONNECTION_RESUMED = reconnectionSucceeded,
        DATABASE_CONNECT = connectionSucceeed,
        ConnectionError = connectionFailed,
        Connected = connectionSucceeed,
    }
}
