/*
 * Defines five named activity values, numbered zero through four in declaration order because none
 * sets a value explicitly.
 */
using Galdevia.SBCC.DataAccess;
using System.Data.SqlTypes;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.Sbcc.RealTimeStatsEngine.DataTier
{
    public enum RequiredActivity
    {
        CompleteActivity,
        IncompleteActivity,
        SupressActivity,
        NullActivity,
        HoldActivity
    }


}
