// Stand-in for the PBX (a device, not rebuilt): writes status-interface messages with the data
// package's own basic types (the encoding the client decodes).
using System;
using data;
using data.basictypes;

namespace PbxStandIn
{
    internal sealed class Messages
    {
        private readonly BitArray bits = new BitArray();

        public Messages Field(int id) { new Cardinal(id).encode(bits); return this; }
        public Messages End() { Cardinal c = new Cardinal(); c.setEnd(true); c.encode(bits); return this; }
        public Messages Text(int id, string value) { Field(id); new SSIString(value).encode(bits); return this; }
        public Messages Number(int id, long value) { Field(id); new Cardinal(value).encode(bits); return this; }
        public Messages Keypad(int id, string digits) { Field(id); new KeypadSequence(digits).encode(bits); return this; }
        public Messages Flag(int id, bool value) { Field(id); bits.addIntValueToEnd(value ? 1 : 0, 1); return this; }

        /// <summary>A reference: the identifier path below the switch, then END.</summary>
        public Messages Reference(int id, params int[] path)
        {
            Field(id);
            foreach (int p in path) new Cardinal(p).encode(bits);
            return End();
        }

        public Messages Time(int id, DateTime local)
        {
            Field(id);
            AbsoluteTime t = new AbsoluteTime();
            t.setTime((long)(local.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalMilliseconds);
            t.encode(bits);
            return this;
        }

        public Messages UpTime(int id, long millis) { Field(id); new SwitchTime(millis).encode(bits); return this; }

        /// <summary>3 bits for field messages (0 single, 1 structured, 2 deleted), 6 for commands.</summary>
        public Messages Message(int type) { bits.addIntValueToEnd(type, type < 8 ? 3 : 6); return this; }

        public Messages Sequence(int sequence) { new Cardinal(sequence).encode(bits); return this; }

        /// <summary>Fills the last byte with the stuffing pattern 0..01.</summary>
        public Messages Pad()
        {
            int rest = bits.length() % 8;
            if (rest != 0) bits.addIntValueToEnd(1, 8 - rest);
            return this;
        }

        public byte[] ToBytes() { return (byte[])(Array)bits.toByteArray(); }
    }
}
