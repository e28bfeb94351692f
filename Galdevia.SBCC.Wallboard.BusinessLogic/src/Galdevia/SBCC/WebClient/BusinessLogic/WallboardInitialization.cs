/*
 * Collects the key names under which the wallboard's start-up values are looked up. These cover
 * the supervisor, culture, animation and browser options, the page URLs, the management and
 * realtime service settings, the message broker settings, and the wallboard's own ID, name and
 * definition XML. It also defines the garbage collection modes, which are chosen through
 * GarbageCollectionModeKeyName. The class has constants and one enum, and no state or methods.
 */
using System.Windows;
using System.Windows.Markup;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static class WallboardInitialization
    {
        #region Public Constants

        public const string SupervisorUserIDKeyName = "SupervisorUserID";

        public const string SupervisorViewIDKeyName = "SupervisorViewID";

        public const string ImageUploadHandlerURLKeyName = "ImageUploadHandlerURL";

        public const string CultureNameKeyName = "CultureName";

        public const string FullAnimationModeKeyName = "FullAnimationMode";

        public const string LogoffURLKeyName = "LogoffURL";

        public const string HelpURLKeyName = "HelpURL";

        public const string BrowserEnabledKeyName = "BrowserEnabled";

        /// <summary>
        /// The enum has no Flags attribute, so the values are None=0, GC_Collection=1,
        /// App_Recycle=2 and Both=3. Because of this, GC_Collection | App_Recycle gives 3, which
        /// equals Both.
        /// </summary>
        public enum GarbageCollectionMode {
            /// <summary>
            /// the garbage collection mode is a error condition or not set
            /// </summary>
            None,

            /// <summary>
            /// we need to use the collection "recycle" method
            /// </summary>
            GC_Collection,

            /// <summary>
            /// we need the browser to change to a different bookmark on collection
            /// </summary>
            App_Recycle,

            /// <summary>
            /// we need to use both options of GC_Collection &amp; App_Recycle
            /// </summary>
            Both
        }

        public const string GarbageCollectionModeKeyName = "GarbageCollectionMode";

        /// <summary>
        /// The four ManagementService keys go together: the service URL, then the username, digest
        /// and session ID strings.
        /// </summary>
        public const string ManagementServiceURLKeyName = "ManagementServiceURL";

        public const string ManagementServiceUsernameKeyName = "ManagementServiceUsername";

        public const string ManagementServiceDigestKeyName = "ManagementServiceDigest";

        public const string ManagementServiceSessionIDKeyName = "ManagementServiceSessionID";

        public const string RealtimeCalculationServiceURLKeyName = "RealtimeCalculationServiceURL";

        public const string WallboardMessageBrokerSilverlightServiceAddressKeyName = "WallboardMessageBrokerSilverlightServiceAddress";

        public const string WallboardMessageBrokerInstantMessageTimeOutKeyName = "WallboardMessageBrokerInstantMessageTimeOut";

        /// <summary>
        /// The string "WallboardID" is the same as
        /// WallboardImageUploadDefinitions.PARAMETER_WallboardID.
        /// </summary>
        public const string WallboardIDKeyName = "WallboardID";

        public const string WallboardNameKeyName = "WallboardName";

        public const string WallboardDefinitionXMLKeyName = "WallboardDefinitionXML";

        public const string SessionEndURLKeyName = "SessionEndURL";

        public const string RealtimeDebugStatisticsEnabledKeyName = "RealtimeDebugStatisticsEnabled";

        public const string UniqueIDKeyName = "UniqueID";

        public const string BookmarkURLKeyName = "BookmarkURL";
        #endregion
    }
}
