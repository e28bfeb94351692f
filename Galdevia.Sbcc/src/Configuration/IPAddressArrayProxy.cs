/*
 * Gives one-based indexed read and write access to the SwitchIP of each ConnectionSettings entry.
 * The collection is held by reference, so writes change the entries in the caller's own
 * collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Net;

namespace Galdevia.Sbcc.Configuration
{     
    public class IPAddressArrayProxy
    {
        Collection<ConnectionSettings> _list = null;

        public IPAddressArrayProxy(Collection<ConnectionSettings> list)            
        {
            _list = list;
        }

        public IPAddress this[int index]
        {
            get
            {
                // Index 1 maps to list position 0. Index 0, negatives and indexes past Count fall
                // through to IPAddress.None here and are ignored by the setter.
                if (index > 0)
                {
                    int indexOffsetByMinusOne = index - 1;

                    if (indexOffsetByMinusOne < _list.Count)
                    {
                        return _list[indexOffsetByMinusOne].SwitchIP;
                    }
                }
                return IPAddress.None;
            }
            set
            {
                if (index > 0)
                {
                    int indexOffsetByMinusOne = index - 1;

                    if (indexOffsetByMinusOne < _list.Count)
                    {
                        _list[indexOffsetByMinusOne].SwitchIP = value;
                    }
                }
            }
        }
    }
}
