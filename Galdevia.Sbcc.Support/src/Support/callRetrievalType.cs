using System;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// Types of retrieval of calls
    /// </summary>
[Serializable()]
    public enum callRetrievalType
    {
        /// <summary>
        /// Neither historic or current calls should be returned
        /// </summary>
        Nothing,
        /// <summary>
        /// Only active calls should be returned
        /// </summary>
        Active,
        /// <summary>
        /// Only current calls should be returned
        /// </summary>
        Current,
        /// <summary>
        /// All calls should be returned
        /// </summary>
        All
    }
}
