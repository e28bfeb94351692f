/*
 * Two resource bundles, enums and general, each returning its static key/value CONTENTS table from
 * getContents for ListResourceBundle lookups.
 */
using System.Resources;

namespace res
{
    public class enums: java.util.ListResourceBundle
    {
        static readonly object[][] CONTENTS;
        public override object[][] getContents() => CONTENTS;
    }
    public class general: java.util.ListResourceBundle
    {
        static readonly object[][] CONTENTS;
        public override object[][] getContents() => CONTENTS;
    }
}
