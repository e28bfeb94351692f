using System;
using Galdevia.Sbcc.Rtce.AlarmsManager;

namespace Galdevia.Sbcc.Rtce.Interfaces
{
    /// <summary>
    /// The interface that any subscriber of AlarmManager would have to implement
    /// in order to receive alarm events.
    /// AlarmManager will generate an event whenever an alarm condition is met and
    /// the subscriber should have a mechanism to handle it.
    /// </summary>
    interface IAlarmCondition
    {
        /// <summary>
        /// The event to be used for informing the subscriber of some alarm event
        /// </summary>
        event EventHandler<AlarmsManager.AlarmsManager.AlarmRaisedEventArgs> AlarmConditionChangedEvent;

        /// <summary>
        /// Process any alarm conditions based on the current available stat item
        /// </summary>
        /// <param name="stat"></param>
        void ValidateCondition(RealTimeStatNotification stat);

        /// <summary>
        /// Process any alarm conditions based on pre-cached stat values
        /// </summary>
        void ValidateCondition();
    }

}
