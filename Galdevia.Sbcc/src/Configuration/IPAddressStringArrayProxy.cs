/*
 * Exposes the Switch text of each ConnectionSettings entry as a one-based, enumerable sequence of
 * strings over a collection shared by reference. A string written through the indexer is parsed
 * into the entry's SwitchIP. The iterator walks indexes 1 through Count by calling back into the
 * proxy's indexer, so both types follow the same one-based rule.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.Collections;

namespace Galdevia.Sbcc.Configuration
{
     

    /// <summary>
    /// Make the collection of ConnectionSettings appear like an array.  This is
    /// needed because the generic Collection type, does not allow indexing access
    /// via the [] operator.
    /// </summary>
    public class IPAddressStringArrayProxy : IEnumerable
    {
        Collection<ConnectionSettings> _list = null;

        public IPAddressStringArrayProxy(Collection<ConnectionSettings> list)            
        {
            _list = list;
        }

        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Reads return the entry's Switch string, while writes set its SwitchIP. Index 1 is list
        /// position 0, and out-of-range reads give String.Empty.
        /// </summary>
        public string this[int index]
        {
            get
            {
                if (index > 0)
                {
                    int indexOffsetByMinusOne = index - 1;

                    if (indexOffsetByMinusOne < _list.Count)
                    {
                        return _list[indexOffsetByMinusOne].Switch;
                    }
                }
                return
                    String.Empty;
            }
            set
            {                
                if (index > 0)
                {
                    int indexOffsetByMinusOne = index - 1;

                    IPAddress ipAddress = IPAddress.None;

                    // A string that IPAddress.TryParse rejects, including null, leaves the entry
                    // unchanged, as does an index past Count.
                    if (IPAddress.TryParse(value, out ipAddress))
                    {
                        if (indexOffsetByMinusOne < _list.Count)
                        {
                            _list[indexOffsetByMinusOne].SwitchIP = (ipAddress);                        
                        }
                    }
                }
            }
        }

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return new IPAddressStringArrayProxyIterator(this);
        }

        #endregion
    }

    /// <summary>
    /// Non-generic enumerator that keeps a position in the proxy's one-based index space, starting
    /// at -1 before the first MoveNext.
    /// </summary>
    public class IPAddressStringArrayProxyIterator : IEnumerator
    {
        IPAddressStringArrayProxy _value = null;
        int index = -1;

        public IPAddressStringArrayProxyIterator(IPAddressStringArrayProxy value)
        {
            _value = value;
            Reset();
        }

        #region IEnumerator Members

        public object Current
        {
            get
            {
                if (_value != null)
                {
                    if (index == 0)
                    {
                        if((_value.Count + 1) > 0)                    
                        {
                            return _value[0];
                        }
                    }
                    else
                    {
                        // Before the first MoveNext, index -1 passes this check and the proxy's
                        // indexer answers String.Empty for it.
                        if ((index) <  (_value.Count + 1))
                        {
                            return _value[index];
                        }
                    }
                }
                    
                return null;
            }
        }

        public bool MoveNext()
        {
            // The first call moves from -1 to 1 and returns true only when the proxy holds at
            // least one entry.
            if (index == -1)
            {
                index = 1;
                if (_value != null)
                {
                    if (_value.Count > 0)
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (_value != null)
                {
                    // With Count 2, the calls move -1 to 1, then 1 to 2, then stop because 2 is
                    // not below Count, so Current yields the entries at list positions 0 and 1.
                    if (index < _value.Count)
                    {
                        index++;
                        return (true);
                    }
                }
            }

            return false;
        }

        public void Reset()
        {
            // Returning to -1 makes the next MoveNext restart at index 1.
            index = -1;
        }

        #endregion
    }
}
