using System;
using System.Collections.ObjectModel;

namespace Galdevia.Sbcc.Configuration
{
    /// <summary>
    /// Make the collection of ConnectionSettings appear like an array.  This is
    /// needed because the generic Collection type, does not allow indexing access
    /// via the [] operator.
    /// </summary>
    public class ConnectionSettingsProxy
    {
        /// <summary>
        /// The caller's collection is held by reference, so writes through the indexer change that
        /// same collection.
        /// </summary>
        Collection<ConnectionSettings> _list = null;

        public ConnectionSettingsProxy(Collection<ConnectionSettings> list)
        {
            _list = list;
        }

        /// <summary>
        /// Indexes are 1-based: [1] is the first entry. Reads at zero, below zero or past Count
        /// return ConnectionSettings.None, and writes there are silently dropped.
        /// </summary>
        public ConnectionSettings this[int index]
        {
            get
            {
                if (index > 0)
                {
                    int indexOffsetByMinusOne = index - 1;

                    if (indexOffsetByMinusOne < _list.Count)
                    {
                        return _list[indexOffsetByMinusOne];
                    }
                }

                return ConnectionSettings.None;
            }
            set
            {
                if (index > 0)
                {
                    int indexOffsetByMinusOne = index - 1;

                    if (indexOffsetByMinusOne < _list.Count)
                    {
                        _list[indexOffsetByMinusOne] = value;
                    }
                }
            }
        }
    }
}
