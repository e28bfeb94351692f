using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using data;
using data.basictypes;

namespace Data.Tests
{
    /// <summary>
    /// The switch side of the status interface for the tests: writes SSI messages with the data
    /// package's own basic types, records them in a status file, and answers the login handshake
    /// and data requests of OnlineConnection on a local port.
    /// </summary>
    internal sealed class SsiPeer : IDisposable
    {
        public const int CommandStartOfData = 36;
        public const int CommandEndOfBlock = 37;

        private readonly BitArray bits = new BitArray();

        public BitArray Bits { get { return bits; } }

        public SsiPeer Field(int id) { new Cardinal(id).encode(bits); return this; }

        public SsiPeer End() { Cardinal c = new Cardinal(); c.setEnd(true); c.encode(bits); return this; }

        public SsiPeer Text(int id, string value) { Field(id); new SSIString(value).encode(bits); return this; }

        public SsiPeer Number(int id, long value) { Field(id); new Cardinal(value).encode(bits); return this; }

        public SsiPeer Keypad(int id, string digits) { Field(id); new KeypadSequence(digits).encode(bits); return this; }

        /// <summary>A message type: 3 bits for the field messages (0 single, 1 structured, 2 deleted), 6 for commands.</summary>
        public SsiPeer Message(int type) { bits.addIntValueToEnd(type, type < 8 ? 3 : 6); return this; }

        public SsiPeer StartOfData(int sequence) { Message(CommandStartOfData); new Cardinal(sequence).encode(bits); return this; }

        /// <summary>Closes the block and fills its last byte with the stuffing pattern 0..01.</summary>
        public SsiPeer EndOfBlock()
        {
            Message(CommandEndOfBlock);
            return Pad();
        }

        /// <summary>Fills the last byte with the stuffing pattern 0..01 (after a message outside a block).</summary>
        public SsiPeer Pad()
        {
            int rest = bits.length() % 8;
            if (rest != 0)
            {
                bits.addIntValueToEnd(1, 8 - rest);
            }
            return this;
        }

        public SsiPeer Time(int id, DateTime local)
        {
            Field(id);
            AbsoluteTime t = new AbsoluteTime();
            t.setTime((long)(local.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalMilliseconds);
            t.encode(bits);
            return this;
        }

        public SsiPeer UpTime(int id, long millis) { Field(id); new SwitchTime(millis).encode(bits); return this; }

        public byte[] ToBytes()
        {
            return (byte[])(Array)bits.toByteArray();
        }

        /// <summary>A status (snapshot) file holding the bytes, written through the package's own ConfigFile.</summary>
        public void WriteSnapshotFile(string path)
        {
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.ReadWrite))
            {
                util.ConfigFile cf = new util.ConfigFile(fs, "rw");
                util.SnapShotHeader header = new util.SnapShotHeader();
                header.setIServiceInterfaceVersion(14);
                header.setCapabilities(ByteBuffer.wrap(new sbyte[] { 1, 2 }));
                header.setStrAppName("Data.Tests");
                header.setStrAppVer("1");
                header.setStrClientIP("127.0.0.1");
                header.setStrNameMachine("test");
                header.setStrNameUser("tester");
                cf.setSsHeader(header);
                cf.writeSnapshotRecordHeader(true);
                cf.writeSnapshotHeader();
                cf.write(bits.toByteArray());
                cf.close();
            }
        }

        public void Dispose()
        {
            if (listener != null)
            {
                listener.Stop();
            }
        }

        #region switch end of the login handshake

        private TcpListener listener;

        public string LoginUser;

        /// <summary>The client's stream once logged in, for unsolicited updates.</summary>
        public NetworkStream Client;
        public bool ResponseValid;
        public List<byte[]> Requests = new List<byte[]>();

        /// <summary>
        /// Serves one client on the SSI port (base port + 4): Access Ready, reads Login, sends a
        /// Challenge with a nonce, checks the HMAC-SHA1 response keyed with the password and the
        /// connection id, sends the Result; then answers each data request with an empty block
        /// that carries the given reply messages.
        /// </summary>
        public Thread Serve(int basePort, string password, Action<SsiPeer> reply)
        {
            listener = new TcpListener(System.Net.IPAddress.Loopback, basePort + 4);
            listener.Start();
            Thread t = new Thread(() =>
            {
                try
                {
                    using (TcpClient client = listener.AcceptTcpClient())
                    using (NetworkStream s = client.GetStream())
                    {
                        Handshake(s, password);
                        if (!ResponseValid)
                        {
                            return;
                        }
                        Client = s;
                        byte[] buffer = new byte[1500];
                        int n;
                        while ((n = s.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            byte[] request = new byte[n];
                            Array.Copy(buffer, request, n);
                            Requests.Add(request);
                            // Each request starts with its 6-bit type, then the sequence number, and is
                            // padded to whole bytes; one read can hold several (timestamping, then logging).
                            BitArray r = new BitArray();
                            r.setDontWait(true);
                            r.addBytesToEnd((sbyte[])(Array)request);
                            while (r.length() >= 16)
                            {
                                long before = r.length();
                                r.deleteFirstBits(6);
                                int sequence = new Cardinal(r).getIntValue();
                                r.deleteFirstBits((8 - (before - r.length()) % 8) % 8);
                                SsiPeer answer = new SsiPeer();
                                answer.StartOfData(sequence);
                                reply(answer);
                                answer.EndOfBlock();
                                byte[] bytes = answer.ToBytes();
                                s.Write(bytes, 0, bytes.Length);
                            }
                        }
                    }
                }
                catch (IOException)
                {
                }
                catch (SocketException)
                {
                }
            });
            t.IsBackground = true;
            t.Start();
            return t;
        }

        private static void WriteHeader(BinaryWriter w, byte type, short connectionId, int length)
        {
            w.Write(type);
            w.Write(System.Net.IPAddress.HostToNetworkOrder(connectionId));
            w.Write(System.Net.IPAddress.HostToNetworkOrder((short)length));
        }

        private static byte[] Receive(NetworkStream s)
        {
            byte[] buffer = new byte[2048];
            int n = s.Read(buffer, 0, buffer.Length);
            byte[] message = new byte[n];
            Array.Copy(buffer, message, n);
            return message;
        }

        private static void Send(NetworkStream s, MemoryStream m)
        {
            byte[] bytes = m.ToArray();
            s.Write(bytes, 0, bytes.Length);
        }

        private void Handshake(NetworkStream s, string password)
        {
            const short connectionId = 0x1234;
            MemoryStream m = new MemoryStream();
            BinaryWriter w = new BinaryWriter(m);
            // Access Ready: protocol version 1, variant 0, switch version 11.0 (no build number).
            WriteHeader(w, 1, connectionId, 8);
            w.Write(new byte[] { 1, 0, 11, 0, 0, 0, 0, 0 });
            Send(s, m);

            byte[] login = Receive(s);
            int userLength = login[16];
            // Names and passwords travel in UTF-16 big-endian with a byte-order mark (Java "UnicodeBig").
            LoginUser = Encoding.BigEndianUnicode.GetString(login, 19, userLength - 2);

            byte[] nonce = { 9, 8, 7, 6, 5, 4, 3, 2 };
            m = new MemoryStream();
            w = new BinaryWriter(m);
            // Challenge: interface 3 (SSI), interface version 14, one capability, the nonce.
            WriteHeader(w, 3, connectionId, 4 + 1 + nonce.Length + 1);
            w.Write(new byte[] { 3, 14, 1, 0, (byte)nonce.Length });
            w.Write(nonce);
            Send(s, m);

            byte[] response = Receive(s);
            byte[] digest = new byte[response[5]];
            Array.Copy(response, 6, digest, 0, digest.Length);
            byte[] passwordBytes = Encoding.BigEndianUnicode.GetBytes(password);
            byte[] key = new byte[2 + passwordBytes.Length + 2];
            key[0] = 0xFE;
            key[1] = 0xFF;
            passwordBytes.CopyTo(key, 2);
            key[key.Length - 2] = (byte)(connectionId >> 8);
            key[key.Length - 1] = unchecked((byte)connectionId);
            byte[] expected = new HMACSHA1(key).ComputeHash(nonce);
            ResponseValid = Convert.ToBase64String(expected) == Convert.ToBase64String(digest);

            m = new MemoryStream();
            w = new BinaryWriter(m);
            // Result: 1 = accepted; otherwise cause 100 = invalid user or password.
            WriteHeader(w, 5, connectionId, 6);
            w.Write(ResponseValid ? (byte)1 : (byte)0);
            w.Write(ResponseValid ? (byte)0 : (byte)100);
            w.Write(0);
            Send(s, m);
        }

        #endregion
    }
}
