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
    public class SwitchTypeArrayProxy
    {
        /// <summary>
        /// Presents each entry's SwitchType as a 1-based array over the shared collection.
        /// </summary>
        Collection<ConnectionSettings> _list = null;

        public SwitchTypeArrayProxy(Collection<ConnectionSettings> list)            
        {
            _list = list;
        }

        /// <summary>
        /// Reads outside 1..Count return String.Empty, so a missing entry looks like an empty
        /// switch type. Writes outside that range are dropped.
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
                        return _list[indexOffsetByMinusOne].SwitchType;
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

                    if (indexOffsetByMinusOne < _list.Count)
                    {
                        _list[indexOffsetByMinusOne].SwitchType = value;
                    }
                }                
            }
        }
    }
}
