using System;
using Telerik.Windows.Controls;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// The settings window of a single-statistic cell (as StatisticsSettings is of a statistics table), whose events
    /// report changed supervisor view settings, alarm settings, manual font size and colour scheme to the cell. Its
    /// markup, with the controls that edit them, is not in the tree: the window opens empty.
    /// </summary>
    public class StatisticSettings : SettingsWindow
    {
        public class ViewSettingsChangedEventArgs : EventArgs
        {
            public ViewSettingsChangedEventArgs(ViewSettings supervisorViewSettings)
            {
                SupervisorViewSettings = supervisorViewSettings;
            }

            public ViewSettings SupervisorViewSettings { get; private set; }
        }

        public delegate void ViewSettingsChangedEventHandler(object sender, ViewSettingsChangedEventArgs e);

        private WallboardDefinitionManager m_definitionMgr;
        private QueueStatisticCell m_statistic;
        private ViewSettings m_viewSettings;

        public event ViewSettingsChangedEventHandler ViewSettingsChanged;
        public event EventHandler AlarmSettingsChanged;
        public event EventHandler ManualFontSizeChanged;
        public event EventHandler ColorSchemeChanged;

        public void Setup(WallboardDefinitionManager definitionMgr, QueueStatisticCell statistic, ViewSettings viewSettings)
        {
            m_definitionMgr = definitionMgr;
            m_statistic = statistic;
            m_viewSettings = viewSettings;
        }
    }
}
