using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Galdevia.Sbcc.Configuration
{
    /// <summary>
    /// Make the collection of ConnectionSettings appear like an array.  This is
    /// needed because the generic Collection type, does not allow indexing access
    /// via the [] operator.
    /// </summary>
    public class PortArrayProxy
    {
        /// <summary>
        /// Presents each entry's Port as a 1-based array over the shared collection.
        /// </summary>
        Collection<ConnectionSettings> _list = null;

        public PortArrayProxy(Collection<ConnectionSettings> list)
        {
            _list = list;
        }
        
        /// <summary>
        /// Reads outside 1..Count return -1 to mark a missing entry. Writes outside that range are
        /// ignored without an error.
        /// </summary>
        public int this[int index]
        {
            get
            {                
                if (index > 0)
                {
                    int indexOffsetByMinusOne = index - 1;

                    if (indexOffsetByMinusOne < _list.Count)
                    {
                        return _list[indexOffsetByMinusOne].Port;
                    }
                }
                return
                    -1;
            }
            set
            {
                if (index > 0)
                {
                    int indexOffsetByMinusOne = index - 1;

                    if (indexOffsetByMinusOne < _list.Count)
                    {
                        _list[indexOffsetByMinusOne].Port = value;
                    }
                }
            }
        }
    }
}
