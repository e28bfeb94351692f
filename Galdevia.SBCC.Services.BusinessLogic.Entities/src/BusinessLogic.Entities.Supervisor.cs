/*
 * Extends CSR with supervisor preferences: seven flags backed by private fields and four more
 * settings as auto-properties. Every member is a plain read-write value, and GenericUser derives
 * from this class without adding anything.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class Supervisor : CSR
    {
        #region Private variables
        
        /// <summary>
        /// All flags start false, so a new Supervisor has Enabled and LoggedIn false until they are
        /// set.
        /// </summary>
        private bool selfAdministrateViews;
        private bool enabled;
        private bool resetStatistics;
        private bool loggedIn;
        private bool audio;
        private bool helpTooltips;
        private bool highlightStatistics;

        #endregion

        #region Public properties

        public bool SelfAdministrateViews
        {
            get { return this.selfAdministrateViews; }
            set { this.selfAdministrateViews = value; }
        }

        public bool Enabled
        {
            get { return this.enabled; }
            set { this.enabled = value; }
        }

        public bool ResetStatistics
        {
            get { return this.resetStatistics; }
            set { this.resetStatistics = value; }
        }

        public bool LoggedIn
        {
            get { return this.loggedIn; }
            set { this.loggedIn = value; }
        }

        public bool Audio
        {
            get { return this.audio; }
            set { this.audio = value; }
        }

        public bool HelpTooltips
        {
            get { return this.helpTooltips; }
            set { this.helpTooltips = value; }
        }

        public bool HighlightStatistics
        {
            get { return this.highlightStatistics; }
            set { this.highlightStatistics = value; }
        }

        /// <summary>
        /// Both property styles serialize alike: XmlSerializer reads the public properties, and
        /// binary serialization writes every instance field, including those behind
        /// auto-properties.
        /// </summary>
        public bool ForceAgentState { get; set; }

        /// <summary>
        /// No range is checked; a zero or negative day count is stored as given.
        /// </summary>
        public int RecentReportsArchiveDays { get; set; }

        public bool OpenReportsInNewWindow { get; set; }

        public bool ShowLoggedOffAgents { get; set; }

        #endregion
    }
}
