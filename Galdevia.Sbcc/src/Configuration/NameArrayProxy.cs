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
    public class NameArrayProxy
    {        
        /// <summary>
        /// Presents each entry's User as a 1-based array over the shared collection.
        /// </summary>
        Collection<ConnectionSettings> _list = null;

        public NameArrayProxy(Collection<ConnectionSettings> list)            
        {
            _list = list;
        }

        /// <summary>
        /// Reads outside 1..Count give String.Empty, which matches an empty user name. Writes
        /// outside that range are ignored.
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
                        return _list[indexOffsetByMinusOne].User;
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
                        _list[indexOffsetByMinusOne].User = value;
                    }
                }
            }
        }
    }
}
