using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Navigation;

using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.DragDrop;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// Provides useful methods for cells to adjust or update features regardless to its state.
    /// Primarily used for interaction with the main page controls through the PanelBar's panels.
    /// Initialize in the main page so that the cells have access to modifying the state.
    /// </summary>
    public interface IMainPageServices
    {
        #region Cell Interactions
        // Highlights the cell that has been left clicked.
        // If already highlighted, un-highlight.
        void SetCellHighlight(UserControl cell, bool highlighted);

        //Get the pixel size of the cell.
        System.Windows.Size GetCellSize(UserControl cell);

        //Set the background of the cell.
        void SetManualBackground(UserControl cell, Brush brush);

        //Get the background of the cell.
        Brush GetManualBackground(UserControl cell);

        //Set the font size of the cell.
        void SetPanelHeaderFontSize(UserControl cell, double size);

        //Get the font size of the cell.
        double GetPanelHeaderFontSize(UserControl cell);
        #endregion

        #region Services
        /// <summary>
        /// Handlers that the main page shares with cells so that dragging onto a panel is handled
        /// the same way everywhere.
        /// </summary>
        DragEventHandler PanelDrop { get; }
        DragEventHandler PanelDragOver { get; }
        #endregion
    }
}
