/*
 * Holds whether a membership was active and the time of the event that recorded it.
 */
using System;

namespace Galdevia.Sbcc.Encoders
{
    public class PreviousMembership
    {
        bool _active;

        public bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        DateTime _eventTime;

        public DateTime EventTime
        {
            get { return _eventTime; }
            set { _eventTime = value; }
        }
    }
}
