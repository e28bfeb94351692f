/*
 * Holds nine independent on/off switches, one per bar graph, each a private bool exposed through a
 * plain property. ReportParameterBase derives from this class, so every report parameter object,
 * CLIParameters included, carries these flags. Nothing ties the flags to each other: any
 * combination can be set, including all false. A new instance starts with all nine false.
 */
namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    [System.Serializable()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class GraphReportBase
    {
        #region Private Variables
        
        /// <summary>
        /// Each field defaults to false, so a flag reads true only after it has been set. Adding a
        /// graph means adding a field and a public property, because XmlSerializer reads only
        /// public members.
        /// </summary>
        private bool csrBusyBarGraph;
        private bool asaBarGraph;
        private bool gosBarGraph;
        private bool lostCallsBarGraph;
        private bool trunkCapacityBarGraph;
        private bool callsWaitingBarGraph;
        private bool csrAvailabilityBarGraph;
        private bool abandonCallsBarGraph;
        private bool answeredCallsBarGraph;

        #endregion

        #region Public Properties

        public bool CsrBusyBarGraph
        {
            get { return this.csrBusyBarGraph; }
            set { this.csrBusyBarGraph = value; }
        }

        public bool AsaBarGraph
        {
            get { return this.asaBarGraph; }
            set { this.asaBarGraph = value; }
        }

        public bool GosBarGraph
        {
            get { return this.gosBarGraph; }
            set { this.gosBarGraph = value; }
        }

        public bool LostCallsBarGraph
        {
            get { return this.lostCallsBarGraph; }
            set { this.lostCallsBarGraph = value; }
        }

        public bool TrunkCapacityBarGraph
        {
            get { return this.trunkCapacityBarGraph; }
            set { this.trunkCapacityBarGraph = value; }
        }

        public bool CallsWaitingBarGraph
        {
            get { return this.callsWaitingBarGraph; }
            set { this.callsWaitingBarGraph = value; }
        }

        public bool CsrAvailabilityBarGraph
        {
            get { return this.csrAvailabilityBarGraph; }
            set { this.csrAvailabilityBarGraph = value; }
        }

        public bool AbandonCallsBarGraph
        {
            get { return this.abandonCallsBarGraph; }
            set { this.abandonCallsBarGraph = value; }
        }

        public bool AnsweredCallsBarGraph
        {
            get { return this.answeredCallsBarGraph; }
            set { this.answeredCallsBarGraph = value; }
        }

        #endregion
    }
}
