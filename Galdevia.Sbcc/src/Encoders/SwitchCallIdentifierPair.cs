/*
 * Keeps a process-wide registry of pairs, one inner Hashtable per integer key inside an outer
 * Hashtable, so that asking again for the same key and value returns the instance already stored.
 * RetrievePair adds entries, PairExists tests them, the two RemoveKeyList overloads drop them and
 * pairCount totals them. Each of these takes the one static lock, so a lookup and the add or
 * remove that follows it run as one step. Pairs compare case-insensitively and sort shorter values
 * first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Galdevia.Sbcc.Encoders
{
    [Serializable]
    public class SwitchCallIdentifierPair
        : IComparable, IComparable<SwitchCallIdentifierPair>
    {
        /// <summary>
        /// Selects which inner table in the registry holds this pair.
        /// </summary>
        private int _key;

        /// <summary>
        /// Used as the key inside the inner table, so registry lookups by value are exact string
        /// matches.
        /// </summary>
        private string _value;

        /// <summary>
        /// Sums the entry counts of every inner table under the lock; with nothing registered it
        /// returns 0.
        /// </summary>
        public static int pairCount()
        {
            int count = 0;
            lock (_pairLock)
            {
                foreach (Hashtable hash in _switchHashTables.Values)
                {
                    count += hash.Count;
                }
            }
            return count;
        }

        private List<int> registrations = new List<int>();

        /// <summary>
        /// Private, so instances come only from RetrievePair or the shared null pair.
        /// </summary>
        private SwitchCallIdentifierPair(int key, string value)
        {
            _key = key;
            _value = value;
        }

        /// <summary>
        /// Returns the one pair with key 0 and an empty value; it is never added to the registry.
        /// </summary>
        public static SwitchCallIdentifierPair RetrieveNullPair()
        {
            return _nullPair;
        }

        /// <summary>
        /// Removes each listed pair from the table for its own key and returns true if at least one
        /// entry was removed, so an empty list or pairs that are not registered give false.
        /// </summary>
        public static bool RemoveKeyList(List<SwitchCallIdentifierPair> keys)
        {
            int whatDeleted = 0;
            Hashtable hTable = null;

            lock (_pairLock) 
            {
                foreach (SwitchCallIdentifierPair key in keys)
                {
                    // The Hashtable indexer returns null for an unknown key, so pairs whose key
                    // has no table are skipped.
                    hTable = (Hashtable)_switchHashTables[key.Key];
                    if (hTable != null)
                    {
                        if (hTable.ContainsKey(key.Value)) 
                        {
                            hTable.Remove(key.Value);
                            whatDeleted++;
                        }
                    }
                }
            }

            return (whatDeleted > 0);
        }

        /// <summary>
        /// Same as the overload above, but every value is removed from the single table for
        /// switchId; an unknown switchId removes nothing and returns false.
        /// </summary>
        public static bool RemoveKeyList(int switchId, List<string> keyList) 
        {
            int whatDeleted = 0;
            Hashtable hTable = null;

            lock (_pairLock)
            {
                hTable = (Hashtable)_switchHashTables[switchId];

                if (hTable != null)
                {
                    foreach (string key in keyList)
                    {
                        if (hTable.ContainsKey(key)) 
                        {
                            hTable.Remove(key);
                            whatDeleted++;
                        }
                    }
                }
            }

            return (whatDeleted > 0);
        }

        public bool Register(Int32 value)
        {
            return false;
        }

        /// <summary>
        /// Returns the stored pair for key and value, or registers a new one and returns it.
        /// </summary>
        public static SwitchCallIdentifierPair RetrievePair(int key, string value) 
        {
            // Built before taking the lock and thrown away if the value is already registered, so
            // callers always get the stored instance.
            SwitchCallIdentifierPair pair = new SwitchCallIdentifierPair(key, value);
            Hashtable _table;

            lock (_pairLock)
            {
                _table = (Hashtable)_switchHashTables[key];

                if (_table != null)
                {
                    if (_table.ContainsKey(value)) 
                    { 
                        return (SwitchCallIdentifierPair)_table[value];
                    }
                    else
                    {
                        _table.Add(value, pair);
                    }
                }   
                else
                {
                    // The first value seen for a key creates that key's inner table.
                    _table = new Hashtable();
                    _switchHashTables.Add(key, _table);
                    _table.Add(value, pair);
                }
            }
            
            return pair;
        }

        /// <summary>
        /// Checks by key and value, not by instance, so any pair with the same Key and Value is
        /// reported as registered.
        /// </summary>
        public static bool PairExists(SwitchCallIdentifierPair value)
        {
            Hashtable _table;
            lock (_pairLock)
            {
                _table = (Hashtable)_switchHashTables[value.Key];

                if (_table != null)
                {
                    if (_table.ContainsKey(value.Value))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public int Key
        {
            get
            {
                return _key;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
        }

        public override string ToString()
        {
            return _key.ToString() + " " + _value.ToString();
        }

        /// <summary>
        /// Key must match exactly and Value ignoring case; any other object falls back to reference
        /// equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is SwitchCallIdentifierPair)
            {
                SwitchCallIdentifierPair objPair = (SwitchCallIdentifierPair)obj;

                if (objPair.Key == _key && objPair.Value.Equals(_value, StringComparison.InvariantCultureIgnoreCase))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
                return base.Equals(obj);
        }

        public int CompareTo(object obj)
        {
            if (obj is SwitchCallIdentifierPair)
            {
                SwitchCallIdentifierPair pair = (SwitchCallIdentifierPair)obj;
                return CompareTo(pair);
            }
            else
              return -1;
        }

        /// <summary>
        /// Orders by value length first, then key, then value ignoring case. For example a pair
        /// with value "7" sorts before one with value "12" whatever their keys are.
        /// </summary>
        public int CompareTo(SwitchCallIdentifierPair obj)
        {
            // Testing for null.
            if (obj != null)
            {
                if (obj.Key == _key && obj.Value.Equals(_value, StringComparison.InvariantCultureIgnoreCase))
                {
                    return 0;
                }
                else if (obj.Value.Length > _value.Length)
                {
                    return -1;
                }
                else if (obj.Value.Length < _value.Length)
                {
                    return 1;
                }
                else if (obj.Key != _key)
                {
                    return _key.CompareTo(obj.Key);
                }
                else
                {
                    return string.Compare(_value, obj.Value, StringComparison.InvariantCultureIgnoreCase);
                }
            }
            else
                return -1;
        }

        /// <summary>
        /// Numeric values are combined with the key; for example key 3 with value "42" gives
        /// 300000042. Values that do not parse use the base hash.
        /// </summary>
        public override int GetHashCode()
        {
            int valueIntegar;

            if (Int32.TryParse(_value, out valueIntegar))
            {
                int hashId = _key * 100000000 + valueIntegar; // The equals is a combination of key
                                                              // and value.  We expect this to be
                                                              // unique.  Typical value 2-113-912.
                return hashId;
            }
            else
            {
                return base.GetHashCode();
            }
        }


        /// <summary>
        /// Maps each key to its inner Hashtable of value to pair.
        /// </summary>
        private static Hashtable _switchHashTables = new Hashtable();

        private static SwitchCallIdentifierPair _nullPair = new SwitchCallIdentifierPair(0, string.Empty);

        /// <summary>
        /// Guards both levels of the registry.
        /// </summary>
        private static object _pairLock = new object();
    }

}
