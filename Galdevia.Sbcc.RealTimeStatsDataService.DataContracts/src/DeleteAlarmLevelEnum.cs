using System.Linq;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// Members are ordered from strictest to most permissive; Strict is zero, so an unset level
    /// stays strict.
    /// </summary>
    [DataContract()]
    public enum DeleteAlarmLevelEnum
    {
        // -------------------------------------------------------------------------------- //  
        //                   Hierarchical Alarm Checking System                             //
        // --- Starts from the most Strict to the most permissive ------------------------- //

        /// <summary>
        /// Completely strict - all values have to match      
        ///     - if the database stat doesnt match the cache one.
        ///     - if only one of the hint doesnt match. 
        /// </summary>
        [EnumMember()]
        Strict = 0,

        /// <summary>
        /// Perform the deletion based on the cache.
        ///     - match the database stat with the one in the request.
        ///     
        /// </summary>
        [EnumMember()]
        AcceptDatabase,

        /// <summary>
        /// Perform the deletion based in the cache alarm.
        /// </summary>
        [EnumMember()]
        AcceptCache,

        /// <summary>
        /// Perform deletion based on the ID solely.
        /// </summary>
        [EnumMember()]
        AcceptIDOnly,
    }


}
