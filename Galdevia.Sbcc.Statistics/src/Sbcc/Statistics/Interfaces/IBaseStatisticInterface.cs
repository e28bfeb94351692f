namespace Galdevia.Sbcc.Statistics.Interfaces {
    using System;

    /// <summary>
    /// Interface used to observe the activities of a statistic
    /// </summary>
    public interface IBaseStatisticInterface {
        /// <summary>
        /// ID that this class subscriber is interested in
        /// </summary>
        /// <returns></returns>
        int GetStatID();
        /// <summary>
        /// Fired when a new update arrives
        /// </summary>
        event EventHandler<AsaStatChangedEventArgs> StatValueUpdatedEvent;
    }
}
