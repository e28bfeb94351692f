/*
 * A user control that shows a localized message in its label each time it loads and implements the
 * dashboard pane interface with fixed answers. It reports no queue, statistic, statistic type or
 * time period options, no default statistics, no tall rendering and no refresh on load, and it
 * allows duplicates. The settable members are auto-properties that keep whatever the host assigns.
 */
using System;
using Galdevia.SBCC.WebClient.BusinessLogic;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using System.Collections.Generic;
using Galdevia.SBCC.WebClient.DashboardHelper;
using System.ServiceModel;
using Galdevia.SBCC.WebClient.ServiceAgents;
using Galdevia.SBCC.WebClient.Controls;
using System.Web.UI.DataVisualization.Charting;
using System.Drawing.Drawing2D;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;


namespace Galdevia.SBCC.WebClient.FrontEnd
{    
    public class DuplicatePane : System.Web.UI.UserControl, IDashboardPane
    {
        protected System.Web.UI.WebControls.Label LabelDuplicate;

        protected override void OnInit(EventArgs e)
        {
			base.OnInit(e);
            // Page_Load is subscribed here explicitly; without it the handler would only run if
            // the page auto-wires events, and the label would keep the text from its markup.
            this.Load += new EventHandler(Page_Load);
        }

        protected void Page_Load(Object sender, EventArgs e)
        {
            // Set on every load, postbacks included, from the string resource keyed
            // ERROR_MESSAGE_60.
            LabelDuplicate.Text = LocalizationHelper.GetStringResource ("ERROR_MESSAGE_60");
        }
         
        #region IDashBoardPane Members

	    public QueueSelectionOptions SupportedQueueSelectionOption
	    {
		    get { return QueueSelectionOptions.None; }
	    }

	    public StatisticSelectionOptions SupportedStatisticSelectionOption
	    {
		    get { return StatisticSelectionOptions.None; }
	    }

	    public StatisticTypeOptions SupportedStatisticTypes
	    {
		    get { return StatisticTypeOptions.None; }
	    }

	    public DashboardTimePeriods SupportedTimePeriods
	    {
            get { return DashboardTimePeriods.None; }
	    }

	    public List<int> DefaultStatistics
	    {
		    // A new empty list is built on each read, so a caller that adds to it changes nothing
		    // the pane keeps.
		    get { return new List<int> (); }
	    }

	    public DashboardTimePeriods DefaultTimePeriod
	    {
		    get { return DashboardTimePeriods.None; }
	    }

	    public QueueDefaultOptions DefaultQueuesOption
	    {
		    get { return QueueDefaultOptions.None; }
	    }

	    public bool TallRenderingAvailable
	    {
		    get { return false; }
	    }

	    /// <summary>
	    /// This and the auto-properties below are only stored; no code in this control reads them.
	    /// </summary>
	    public int ViewID
	    {
		    get;
		    set;
	    }

	    public DashboardTimePeriods TimePeriod
	    {
		    get;
		    set;
	    }

	    public HuntGroupCollection SupervisorHuntGroups
	    {
		    get;
		    set;
	    }

	    public AgentCollection SystemAgents
	    {
		    get;
		    set;
	    }

	    public DashboardPane DashboardPane
	    {
		    get;
		    set;
	    }

	    public DashboardPaneDefinition PaneDefinition
	    {
		    get;
		    set;
	    }

	    public bool PaneDefinitionUpdated
	    {
		    get;
		    set;
	    }

        public bool PaneRefreshed
        {
            get;
            set;
        }

        public Boolean RequiresRefreshOnLoad
        {
            get {return false;}
        }

        public Boolean DuplicatesPermitted
        {
            get { return true; }
        }

	    #endregion
    }
}
