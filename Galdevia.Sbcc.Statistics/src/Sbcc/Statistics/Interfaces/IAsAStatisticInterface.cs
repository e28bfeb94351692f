namespace Galdevia.Sbcc.Statistics.Interfaces {
    using System;

    /// <summary>
    /// Interface used by subscribers to this type of Statistic
    /// </summary>
    public interface IAsAStatisticInterface: IBaseStatisticInterface {
        /// <summary>
        /// Get method for current ASAT value
        /// </summary>
        /// <returns></returns>
        float GetASAT();
        /// <summary>
        /// Get method for current ASA percentage value
        /// </summary>
        /// <returns></returns>
        float GetASAPercentage();
        /// <summary>
        /// Get method for current GOS value
        /// </summary>
        /// <returns></returns>
        float GetGOS();
    }

    /// <summary>
    /// Interface used by subscribers to this type of Statistic
    /// </summary>
    public interface IAsaStatSnapShotEventInterface
    {
        /// <summary>
        /// Use to pass the snapshot of the data associated during an asa transaction
        /// </summary>
        event EventHandler<AsaStatSnapShotChangedEventArgs> StatSnapShotUpdatedEvent;
    }
}
