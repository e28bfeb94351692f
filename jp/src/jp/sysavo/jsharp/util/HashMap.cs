/*
 * bx is a collection view backed by the enclosing HashMap: its size reads the map's fp field
 * directly, its iterator is whatever the map's iterator(1) produces, and clear empties the whole
 * map rather than a separate copy.
 */
using System;
using com.ms.vjsharp.cor;


namespace jp.sysavo.jsharp.util
{
    [JavaInterfaces("3;java/util/Map;System/ICloneable;java/io/Serializable;")]
    public partial class HashMap : java.util.HashMap, java.util.Map, System.ICloneable, java.io.Serializable {
        [JavaFlags(32), InnerAttribute()]
        public partial class bx : AbstractCollection {
            public override int size() {
                return je.fp;
            }
            public override java.util.Iterator iterator() {
                return je.iterator(1);
            }
            public override void clear() {
                je.clear();
            }
            public bx(HashMap map) {
                 {
                    je = map;
                    if ((object)map == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(map); }
                }
            }
        }
    }

}
