namespace Galdevia.CCR.CustomReporting.DataAccess
{
    /// <summary>
    /// Supervisor information used during transactions with the database.
    /// </summary>
    public sealed class Supervisor : CSR
    {
        #region Private Fields

        private bool selfAdministrateViews;
        private bool enabled;
        private bool resetStatistics;
        private bool loggedIn;
        private bool audio;
        private bool helpTooltips;
        private bool highlightStatistics;

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance can self administer views.
        /// </summary>
        /// <value>
        /// <c>true</c> if [self administrate views]; otherwise, <c>false</c>.
        /// </value>
        public bool SelfAdministrateViews
        {
            get
            {
                return selfAdministrateViews;
            }

            set
            {
                selfAdministrateViews = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// </summary>
        /// <value><c>true</c> if enabled; otherwise, <c>false</c>.</value>
        public bool Enabled
        {
            get
            {
                return enabled;
            }

            set
            {
                enabled = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance can reset statistics.
        /// </summary>
        /// <value>
        /// <c>true</c> if [reset statistics]; otherwise, <c>false</c>.
        /// </value>
        public bool ResetStatistics
        {
            get
            {
                return resetStatistics;
            }

            set
            {
                resetStatistics = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is currently logged in.
        /// </summary>
        /// <value>
        /// <c>true</c> if logged in; otherwise, <c>false</c>.
        /// </value>
        public bool LoggedIn
        {
            get
            {
                return loggedIn;
            }

            set
            {
                loggedIn = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether audio alerts are enabled
        /// </summary>
        /// <value>
        /// <c>true</c> if [audio]; otherwise, <c>false</c>.
        /// </value>
        public bool Audio
        {
            get
            {
                return audio;
            }

            set
            {
                audio = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [help tooltips].
        /// </summary>
        /// <value><c>true</c> if [help tooltips]; otherwise, <c>false</c>.</value>
        public bool HelpTooltips
        {
            get
            {
                return helpTooltips;
            }

            set
            {
                helpTooltips = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [highlight statistics].
        /// </summary>
        /// <value><c>true</c> if [highlight statistics]; otherwise, <c>false</c>.</value>
        public bool HighlightStatistics
        {
            get
            {
                return highlightStatistics;
            }

            set
            {
                highlightStatistics = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Supervisor can force an Agents state.
        /// </summary>
        /// <value><c>true</c> if the Supervisor can force an Agents state; otherwise, <c>false</c>.</value>
        public bool ForceAgentState { get; set; }


        /// <summary>
        /// Gets or sets the number of days the a reports can be kept in the RecentReports directory for a user.
        /// </summary>
        /// <value>The NumOfDays.</value>
        public int RecentReportsArchiveDays { get; set; }


        /// <summary>
        /// Gets or sets a value indicating whether reports open in a new browser window.
        /// </summary>
        /// <value><c>true</c> if reports should open in a new browser window; otherwise, <c>false</c>.</value>
        public bool OpenReportsInNewWindow { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether logged off agents should be displayed.
        /// </summary>
        /// <value><c>true</c> if logged off agents should be displayed; otherwise, <c>false</c>.</value>
        public bool ShowLoggedOffAgents { get; set; }

        #endregion
    }
}
