/*
 * Exposes a live view of a tree map's values: cn answers size and contains by asking the enclosing
 * map, and each iterator it hands out, co, walks the map's entry set and returns the value of each
 * entry. Nothing is copied, so removing through the iterator removes that entry from the map.
 */
using System;
using com.ms.vjsharp.cor;


namespace jp.sysavo.jsharp.util
{
    [JavaInterfaces("1;java/util/Map;"), JavaFlags(1056)]
    public abstract class AbstractTreeMap : java.util.TreeMap, java.util.Map {
        [InnerAttribute(), JavaFlags(32)]
        public partial class cn : AbstractCollection {
            public override int size() {
                return jo.size();
            }
            public override bool contains(Object value) {
                return jo.containsValue(value);
            }
            public override java.util.Iterator iterator() {
                return new cn.co(this);
            }
            public cn(AbstractTreeMap map) {
                 {
                    jo = map;
                    if ((object)map == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(map); }
                }
            }
            [InnerAttribute(), JavaInterfaces("1;java/util/Iterator;"), JavaFlags(32)]
            public partial class co : java.util.Iterator {
                public virtual bool hasNext() {
                    return map_iterator.hasNext();
                }
                public virtual Object next() {
                    // Values come out in the entry set's order, which for a TreeMap is ascending
                    // key order, so a value stored under several keys appears once per key.
                    return ((java.util.Map.Entry)(map_iterator.next())).getValue();
                }
                public virtual void remove() {
                    map_iterator.remove();
                }
                public co(cn values) {
                     {
                        
                        jq = values;
                        if (values == null) { com.ms.vjsharp.lang.ObjectImpl.getClass(values); }
                        // The entry iterator is taken once here, so each co is single-pass and a
                        // fresh one is built on every iterator() call.
                        map_iterator = jq.jo.entrySet().iterator();
                    }
                }
                [JavaFlags(4227077), JavaThrownExceptions("1;java/lang/CloneNotSupportedException;")]
                public virtual Object MemberwiseClone() {
                    com.ms.vjsharp.lang.ObjectImpl.clone(this);
                    // The copy is shallow and shares map_iterator with the original, so advancing
                    // one advances both.
                    return base.MemberwiseClone();
                }
                [JavaFlags(4227073)]
                public override String ToString() {
                    return com.ms.vjsharp.lang.ObjectImpl.jloToString(this);
                }
            }
        }
    }

}
