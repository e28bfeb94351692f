/*
 * Compares SwitchCallIdentifierPair values through the pair's own Equals, and hashes the switch
 * key together with the call identifier parsed from its string value.
 */
using System.Collections.Generic;

namespace Galdevia.Sbcc.Encoders
{
    [System.Serializable]
    public class SwitchCallIdentifierPairComparer : IEqualityComparer<SwitchCallIdentifierPair>
    {
        public bool Equals(SwitchCallIdentifierPair x, SwitchCallIdentifierPair y)
        {
            // A null on either side, even on both, counts as unequal.
            if (x != null)
                if (y != null)
                {
                    if (x.Equals(y))
                        return true;
                }
            return false;
        }

        public int GetHashCode(SwitchCallIdentifierPair x)
        {
            int value;

            if (int.TryParse(x.Value, out value))
            {
                // Example: Key 3 with Value "42" hashes to 300000042.
                return (x.Key * 100000000) + value;
            }

            // All non-numeric values share the hash -1.
            return -1;
        }
    }
}
