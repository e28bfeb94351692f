using System;
using System.Collections.Generic;

namespace Galdevia.Sbcc.Sessions
{
    public class DataConnectorManagerIterator : System.Collections.IEnumerator
    {
        //this holds the collection
        private DataConnectorManager _value;
        //this is the default position for the index
        private int index = -1;

        //constructor takes the collection as a parameter
        public DataConnectorManagerIterator(DataConnectorManager value)
        {
            _value = value;
            this.Reset();
        }

        //returns the item at the cursor's position
        public object Current
        {
            get
            {
                if (_value != null)
                {
                    // Before the first MoveNext, Current already returns the first item of a
                    // non-empty collection.
                    if ((index == -1))
                    {
                        //this is for the very first call
                        if (_value.Count > 0)
                        {
                            return _value[0];
                        }
                    }
                    else
                    {
                        // Count is read on each call, so a collection that has shrunk gives null
                        // here.
                        if (((index >= 0)
                                    && (index 
                                        < _value.Count)))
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
            //this is for the very first call to MoveNext()
            if ((index == -1))
            {
                // Index becomes 0 even when empty or null, so later calls take the else branch and
                // return false.
                index = (index + 1);
                if (_value != null)
                {
                    if ((_value.Count > 0))
                    {
                        return true;
                    }
                }
            }
            else
            {
                if (_value != null)
                {
                    // Index stops at Count - 1, so after this returns false Current still returns
                    // the last item; with 3 items it stays at 2.
                    if ((index 
                                < (_value.Count - 1)))
                    {
                        index = (index + 1);
                        return true;
                    }
                }
            }
            //if at any point this should return false, it signals the
            //end of the collection
            return false;
        }

        public void Reset()
        {
            index = -1;
        }
    }
}
