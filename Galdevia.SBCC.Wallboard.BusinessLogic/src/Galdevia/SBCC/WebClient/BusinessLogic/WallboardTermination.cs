/*
 * Holds the single key name used at termination, for the message bar session ID.
 */
using System.Windows;
using System.Windows.Markup;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class WallboardTermination
    {
        #region Public Constants
        public const string MessageBarSessionIdKeyName = "MessageBarSessionId";
        #endregion
    }
}
