using System;
using System.Windows;
using System.Linq;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;
using Telerik.Windows.DragDrop;

namespace Galdevia.SBCC.Wallboard.BusinessLogic {
    /// <summary>
    /// The reason why a cell is closed
    /// </summary>
    public enum CloseReason {
        /// <summary>
        /// The cell was specifically closed (most likely by the user)
        /// </summary>
        CellClosed,
        /// <summary>
        /// The cell was closed because the application was shutting down
        /// </summary>
        ApplicationClosed,
        // the names the cells (032) and the page (091) use
        DragClose = CellClosed, FourWayRefresh = CellClosed, Settings = CellClosed, UserClose = CellClosed,
        UserInvoked = CellClosed, ApplicationClosing = ApplicationClosed
    }

    /// <summary>
    /// Specifies the state that the <see cref="IMovableEntityCell"/> is in
    /// </summary>
    public enum CellState {
	/// <summary>
	/// Neither available or queue or statistic are present
	/// </summary>
	NonePresent = 0x00,
	/// <summary>
	/// The available or the queue is present, but not the statistic
	/// </summary>
	QueuePresent = 0x01,
	/// <summary>
	/// The statistic is present, but not the available or queue
	/// </summary>
	StatisticPresent = 0x02,
	/// <summary>
	/// Both the available or queue and the statistic are present
	/// </summary>
	BothPresent = 0x03
    }
    
    /// <summary>
    /// A wallboard cell that can be moved, resized and updated with statistics.
    /// </summary>
    public interface IMovableEntityCell {

	#region Public Properties
        /// <summary>
        /// The row span this entity takes up.
        /// </summary>
        int RowSpan { get; }

        /// <summary>
        /// The column this entity takes up.
        /// </summary>
        int ColumnSpan { get; }

	/// <summary>
	/// Retreives the <see cref="QueueStatisticCell"/> that is being displayed in this cell.
	/// </summary>
	/// <remarks>
	/// This will be null if no queue exists or the queue statistic doesn't exist
	/// </remarks>
	QueueStatisticCell Statistic { get; }

        /// <summary>
        /// Gets whether the panel is currently highlighted or not.
        /// </summary>
        bool Highlighted { get; }
        #endregion

	#region Maximize Methods
        /// <summary>
        /// Determines how the cell should maximize.
        /// </summary>
        /// <param name="size">Size of the container of the MovableEntityCells</param>
        void Maximize(Size size);

        /// <summary>
        /// Determines how the cell should minimize.
        /// </summary>
        /// <param name="size">Size of the container of the MovableEntityCells</param>
        void Minimize(Size size);

        /// <summary>
        /// Determines how the cell should restore.
        /// </summary>
        /// <param name="size">Size of the container of the MovableEntityCells</param>
        void Restore(Size size);

        /// <summary>
        /// Resize the cell based on the container's size.
        /// </summary>
        /// <param name="size">The size of the container of the MovableEntityCells</param>
        void Resize(Size size);

	/// <summary>
	/// Sets the color set for this particular cell.
	/// </summary>
	/// <param name="brushSet">the brushes to apply to this cell</param>
	void SetColor(BrushSet brushSet);

	/// <summary>
	/// Applies the wallboard-wide font family to this cell's text.
	/// </summary>
	void SetFontFamily (System.Windows.Media.FontFamily familyName);

	/// <summary>
	/// Updates the statistics being shown in this cell
	/// </summary>
	/// <param name="value">the new value</param>
	/// <param name="updated">whether this value has been updated by the server or is from the client</param>
	/// <remarks>
	/// The callers cannot gurantee that spinning off threads doesn't cause issue, but the <c>UpdateStatistics</c> method
	/// should be thread safe.
	/// </remarks>
	void UpdateStatistic (StatisticUpdateManager.StatisticValue value, bool? updated);

	/// <summary>
	/// Called when the statistics coordinator updates the filters to show calculated statistics in this cell
	/// </summary>
	void RefreshSupervisorViewSettings ();

	/// <summary>
	/// Called when the statistics coordinator updates the filters to show calculated statistics in this cell
	/// </summary>
	void RefreshAlarmSettings ();

	/// <summary>
	/// Called when the statistics coordinator changes the automatic update interval.
	/// </summary>
	void RefreshUpdateInterval ();

	/// <summary>
	/// Action upon a refresh command to update the per cellular colours settings after an overall event.
	/// </summary>
	void RefreshPerCellColours ();

	/// <summary>
	/// One clears a user-set font size so automatic sizing applies again; the other brings the
	/// manual size back.
	/// </summary>
	void ResetManualFontSize ();
	void SetManualFontSize ();

	/// <summary>
	/// Returns false when the drop is rejected, with the reason in failureMessage for display.
	/// </summary>
	bool HandleDragDrop (DragDropItem item, Point mousePoint, out string failureMessage);

	/// <summary>
	/// Set true while a resize is under way so the cell can put off costly redraws until it gets
	/// false.
	/// </summary>
	void NotifyResizing (bool resizing);

	/// <summary>
	/// true pauses the cell's updates and false resumes them.
	/// </summary>
	void NotifySuspend (bool suspend);
	#endregion

	#region General Events Methods

	/// <summary>
	/// Called when the <see cref="IMovableEntityCell"/> is being closed.
	/// </summary>
	/// <param name="reason">
	/// the reason why the cell is being closed
	/// </param>
	void Close (CloseReason reason);

	/// <summary>
	/// Called before the html page is cleanly closed. Work that involves
	/// communicating with remote systems must be done here instead of
	/// <see cref="Close(CloseReason)"/>
	/// </summary>
	/// <returns>
	/// a session identification string that the browser is required to
	/// reissue when invoking the cell's control.
	/// this id can be a synchronization point
	/// </returns>
	string BeforeClose ();
	#endregion
    }
}
