using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;


namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// Reason-code text per switch. Each switch has its own list, indexed from 0.
    /// </summary>
    [CLSCompliant(true)]
    public class ReasonList : IReasonList
    {
        /// <summary>
        /// Returns the reason based on switchIdentifier and index.
        /// </summary>
        public string Reason(int switchIdentifier, int index)
        {
            ArrayList reasons = null;
            Monitor.Enter(_reasonLock);
            try
            {
                if (_switchReasons.TryGetValue(switchIdentifier, out reasons))
                {
                    if (index >= 0 && index < reasons.Count)
                    {
                        return (string)reasons[index];
                    }
                }

                // Returned for an unknown switch or an index outside the list.
                return "Unavailable";
            }
            finally { Monitor.Exit(_reasonLock); }
        }

        /// <summary>
        /// Sets an index and value for a given switchIdentifier.
        /// </summary>
        public void SetReason(int switchIdentifier, int index, string value)
        {
            ArrayList reasons = null;
            Monitor.Enter(_reasonLock);
            try
            {
                if (!_switchReasons.ContainsKey(switchIdentifier))
                {
                    reasons = new ArrayList();
                    _switchReasons.Add(switchIdentifier, reasons);
                }
                else
                {
                    _switchReasons.TryGetValue(switchIdentifier, out reasons);
                }

                if (reasons != null)
                {
                    // An index past the end appends instead. For example, setting index 7 on a
                    // three-entry list stores the value at index 3. A negative index reaches the
                    // indexer and throws.
                    if (index < reasons.Count)
                    {
                        reasons[index] = value;
                    }
                    else
                    {
                        reasons.Add(value);
                    }
                }
            }
            finally { Monitor.Exit(_reasonLock); }
        }

        /// <summary>
        /// Returns the number of reasons in all the Switch lists.
        /// </summary>
        public int Count
        {
            // Sum of the entries across every switch's list.
            get
            {
                int result = 0;
                foreach (ArrayList reasons in _switchReasons.Values)
                {
                    result += reasons.Count;
                }

                return result;
            }
        }

        /// <summary>
        /// Reset a switch's reasons.
        /// </summary>
        public void Reset(int switchIdentifier)
        {
            // -1 stands for no switch and is ignored. An unknown switch is a no-op.
            if (switchIdentifier != -1 && _switchReasons != null)
            {
                if (_switchReasons.ContainsKey(switchIdentifier))
                {
                    _switchReasons.Remove(switchIdentifier);
                }
            }
        }

        /// <summary>
        /// Guards the dictionary and its lists in Reason and SetReason.
        /// </summary>
        private object _reasonLock = new object();

        /// <summary>
        /// A dictionary of ArrayLists.  The key is the switch, so that
        /// there can be multiple switches being used.  
        /// </summary>
        private Dictionary<int, System.Collections.ArrayList> _switchReasons =
            new Dictionary<int, ArrayList>();
    }
}
