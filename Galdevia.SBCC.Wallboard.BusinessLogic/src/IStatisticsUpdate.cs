using System.Collections.Generic;
using System.Threading;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.BusinessLogic {
    /// <summary>
    /// Call back interface that cells implement to update the statistics being shown in the cells
    /// </summary>
    public interface IStatisticsUpdate {

	#region Public Methods
	/// <summary>
	/// Updates the statistics for this cell based on the information given
	/// </summary>
	/// <param name="values">the cells&apos; metadata information with the updated values to be displayed</param>
	/// <param name="updated">whether this update was updated by server or is a calculated value from the last value</param>
	/// <param name="modified">
	/// defines if the values provided has been modified since the last value.
	/// If there are no changes the cell need not do any update
	/// </param>
	/// <param name="completedEvent">signalled once the update has been handled</param>
	void UpdateStatistics (Dictionary<QueueStatisticCell, StatisticUpdateManager.StatisticValue> values, bool? updated, 
	    bool modified, ManualResetEvent completedEvent);
	#endregion
    }
}
