using System;
using Telerik.Windows.Controls;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Galdevia.SBCC.Foundation.ServiceAgents.managementService;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// The settings window of a ranked agents (league table) cell, whose events report changed settings, shown data,
    /// manual font size and colour scheme to the cell. Its markup, with the controls that edit them, is not in the tree:
    /// the window opens empty.
    /// </summary>
    public class RankedAgentsSettings : SettingsWindow
    {
        private WallboardDefinitionManager m_definitionMgr;
        private RankedAgentsCell m_cell;
        private System.Windows.Point m_position;

        public event EventHandler SettingsChanged;
        public event EventHandler ShowDataChanged;
        public event EventHandler ManualFontSizeChanged;
        public event EventHandler ColorSchemeChanged;

        /// <summary>The cell to edit; the window opens at position.</summary>
        public void Setup(WallboardDefinitionManager definitionMgr, RankedAgentsCell cell, System.Windows.Point position)
        {
            m_definitionMgr = definitionMgr;
            m_cell = cell;
            m_position = position;
        }
    }
}
