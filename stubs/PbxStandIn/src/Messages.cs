// Stand-in for the PBX (a device, not rebuilt): the switch's status tree and the status-interface
// messages written from it with the data package's own basic types (the encoding the client decodes).
using System;
using System.Collections.Generic;
using data;
using data.basictypes;

namespace PbxStandIn
{
    /// <summary>
    /// One node of the switch's status tree: a basic value, or a content of numbered children
    /// (the fields of an object or the entries of a list, both written as { number value } END).
    /// </summary>
    public sealed class Node
    {
        public readonly SortedDictionary<int, Node> Children = new SortedDictionary<int, Node>();
        public Action<BitArray> Value;

        public Node Child(int key)
        {
            Node child;
            if (!Children.TryGetValue(key, out child))
            {
                child = new Node();
                Children[key] = child;
            }
            return child;
        }

        public Node Find(IList<int> path)
        {
            Node node = this;
            foreach (int key in path)
            {
                if (!node.Children.TryGetValue(key, out node))
                {
                    return null;
                }
            }
            return node;
        }

        /// <summary>Copies the values of another tree into this one.</summary>
        public void Merge(Node other)
        {
            if (other.Value != null)
            {
                Value = other.Value;
                Children.Clear();
                return;
            }
            foreach (KeyValuePair<int, Node> c in other.Children)
            {
                Child(c.Key).Merge(c.Value);
            }
        }

        public void Encode(BitArray bits)
        {
            if (Value != null)
            {
                Value(bits);
                return;
            }
            foreach (KeyValuePair<int, Node> c in Children)
            {
                new Cardinal(c.Key).encode(bits);
                c.Value.Encode(bits);
            }
            Messages.End(bits);
        }

        public Node Text(int key, string value) { Child(key).Value = b => new SSIString(value).encode(b); return this; }
        public Node Keypad(int key, string digits) { Child(key).Value = b => new KeypadSequence(digits).encode(b); return this; }
        public Node Number(int key, long value) { Child(key).Value = b => new Cardinal(value).encode(b); return this; }
        public Node Flag(int key, bool value) { Child(key).Value = b => b.addIntValueToEnd(value ? 1 : 0, 1); return this; }
        public Node Address(int key, string ip) { Child(key).Value = b => new data.basictypes.IPAddress(ip).encode(b); return this; }
        public Node UpTime(int key, Func<long> millis) { Child(key).Value = b => new SwitchTime(millis()).encode(b); return this; }

        /// <summary>A reference: the identifier path below the switch, then END.</summary>
        public Node Reference(int key, params int[] path)
        {
            Child(key).Value = b =>
            {
                foreach (int p in path) new Cardinal(p).encode(b);
                Messages.End(b);
            };
            return this;
        }

        public Node Time(int key, DateTime local)
        {
            Child(key).Value = b =>
            {
                AbsoluteTime t = new AbsoluteTime();
                t.setTime((long)(local.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalMilliseconds);
                t.encode(b);
            };
            return this;
        }
    }

    /// <summary>Writes the messages of the status stream.</summary>
    public static class Messages
    {
        public const int SingleFieldValue = 0, StructuredFieldValues = 1, FieldDeleted = 2;
        public const int StartOfData = 36, EndOfBlock = 37, InsufficientPrivilege = 41, ExecuteResponse = 42;

        public static void End(BitArray bits) { Cardinal c = new Cardinal(); c.setEnd(true); c.encode(bits); }

        /// <summary>3 bits for field messages (0 single, 1 structured, 2 deleted), 6 for the others.</summary>
        public static void Type(BitArray bits, int type) { bits.addIntValueToEnd(type, type < 8 ? 3 : 6); }

        /// <summary>A field message: the path from the switch down to the node, its value, END for each level.</summary>
        public static void Write(BitArray bits, int type, IList<int> path, Node node)
        {
            Type(bits, type);
            foreach (int key in path) new Cardinal(key).encode(bits);
            node.Encode(bits);
            for (int i = 0; i < path.Count; i++) End(bits);
        }

        /// <summary>Fills the last byte with the stuffing pattern 0..01.</summary>
        public static void Pad(BitArray bits)
        {
            int rest = bits.length() % 8;
            if (rest != 0) bits.addIntValueToEnd(1, 8 - rest);
        }

        public static byte[] ToBytes(BitArray bits) { return (byte[])(Array)bits.toByteArray(); }
    }
}
