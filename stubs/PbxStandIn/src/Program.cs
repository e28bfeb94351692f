// Stand-in for the PBX (a device, not rebuilt): serves a small configured system over the status
// interface on localhost (login handshake, requests, monitored updates, commands), plays calls
// through it, refuses every licence request, and answers the WhoIs2 discovery query.
//   PbxStandIn.exe [/port:50804] [/user:sbcc] [/password:sbcc] [/config:pbx.conf] [/playcall:<seconds>] [/step:<ms>] [/whois:50794]
// The status interface listens on port+4 (default 50808), as the client expects. A line "call" on
// stdin plays a call; /playcall plays one that many seconds after each login.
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
using data.objects;
using IPAddress = System.Net.IPAddress;

namespace PbxStandIn
{
    /// <summary>
    /// Main turns each /key:value or -key:value argument into a lower-cased option, loads the
    /// configured system, and builds a PbxServer, which subscribes to the system's Changed event
    /// when it is constructed. Start runs background threads: one accepts TCP clients and serves
    /// each on its own thread, one updates the switch's up time every HeartbeatMillis until the
    /// server is disposed, and one answers discovery datagrams when the discovery port is positive.
    /// A client joins the shared clients list only after Handshake succeeds; Requests then parses
    /// its buffered bytes and returns how many it used, so a request's unused tail stays pending
    /// for the next read. Broadcast sends each change only to clients with a monitored path that
    /// matches the change's path over the shorter of the two, so an empty monitored path receives
    /// every change. The clients list, each client's monitored paths, each stream and the system's
    /// tree are each guarded by their own lock.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            foreach (string arg in args)
            {
                string[] kv = arg.TrimStart('/', '-').Split(new[] { ':' }, 2);
                options[kv[0].ToLowerInvariant()] = kv.Length == 2 ? kv[1] : "";
            }
            Func<string, string, string> opt = (k, d) => options.ContainsKey(k) ? options[k] : d;
            PbxSystem system = PbxSystem.Load(opt("config", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbx.conf")));
            PbxServer server = new PbxServer(system, opt("user", "sbcc"), opt("password", "sbcc"));
            server.PlayCallAfterLogin = int.Parse(opt("playcall", "-1"));
            server.StepMillis = int.Parse(opt("step", "2000"));
            int port = int.Parse(opt("port", "50804"));
            server.Start(port, int.Parse(opt("whois", "50794")));
            Console.WriteLine("PBX stand-in \"{0}\": status interface on 127.0.0.1:{1}; type \"call\" to play a call", system.Name, port + 4);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "call")
                {
                    server.PlayCallLater(0);
                }
            }
            // Without a console (started in the background) it keeps serving.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    /// <summary>The switch end of the status interface for each client that connects.</summary>
    public sealed class PbxServer : IDisposable
    {
        private readonly PbxSystem system;
        private readonly string user, password;
        private readonly List<Client> clients = new List<Client>();
        private TcpListener listener;
        private UdpClient discovery;

        /// <summary>Seconds after each login at which a call is played; negative: none.</summary>
        public int PlayCallAfterLogin = -1;
        public int StepMillis = 2000;
        /// <summary>How often the switch's up time is sent, so a client never sees the switch silent.</summary>
        public int HeartbeatMillis = 5000;
        private volatile bool stopped;

        public PbxServer(PbxSystem system, string user, string password)
        {
            this.system = system;
            this.user = user;
            this.password = password;
            system.Changed += Broadcast;
        }

        private sealed class Client
        {
            public NetworkStream Stream;
            public short ConnectionId;
            public byte[] Nonce;
            public readonly List<int[]> Monitored = new List<int[]>();
        }

        public void Start(int basePort, int whoisPort)
        {
            listener = new TcpListener(IPAddress.Loopback, basePort + 4);
            listener.Start();
            Background(() =>
            {
                while (true)
                {
                    TcpClient c;
                    try { c = listener.AcceptTcpClient(); }
                    catch (SocketException) { return; }
                    catch (ObjectDisposedException) { return; }
                    Background(() => Serve(c));
                }
            });
            Background(() =>
            {
                while (!stopped)
                {
                    Thread.Sleep(HeartbeatMillis);
                    Node tick = new Node();
                    tick.Value = b => new SwitchTime(system.UpTime()).encode(b);
                    system.Update(new[] { Switch.ID_SWITCH_UP_TIME }, tick);
                }
            });
            if (whoisPort > 0)
            {
                discovery = new UdpClient(new IPEndPoint(IPAddress.Loopback, whoisPort));
                Background(AnswerDiscovery);
            }
        }

        public void Dispose()
        {
            stopped = true;
            system.Changed -= Broadcast;
            if (listener != null) listener.Stop();
            if (discovery != null) discovery.Close();
            lock (clients)
            {
                foreach (Client c in clients) c.Stream.Close();
                clients.Clear();
            }
        }

        public void PlayCallLater(int seconds)
        {
            Background(() => { Thread.Sleep(seconds * 1000); system.PlayCall(StepMillis); });
        }

        private static void Background(ThreadStart work)
        {
            Thread t = new Thread(work);
            t.IsBackground = true;
            t.Start();
        }

        private static bool Covers(int[] monitored, int[] path)
        {
            for (int i = 0; i < monitored.Length && i < path.Length; i++)
            {
                if (monitored[i] != path[i]) return false;
            }
            return true;
        }

        /// <summary>Sends a change, as an update outside any block, to each client monitoring it.</summary>
        private void Broadcast(int type, int[] path, Node change)
        {
            lock (clients)
            {
                foreach (Client c in clients)
                {
                    lock (c)
                    {
                        if (!c.Monitored.Exists(m => Covers(m, path))) continue;
                    }
                    BitArray bits = new BitArray();
                    Messages.Write(bits, type, path, change);
                    Messages.Pad(bits);
                    Send(c, bits);
                }
            }
        }

        private static void Send(Client c, BitArray bits)
        {
            byte[] bytes = Messages.ToBytes(bits);
            try
            {
                lock (c.Stream) c.Stream.Write(bytes, 0, bytes.Length);
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        private void Serve(TcpClient tcp)
        {
            Client c = new Client();
            try
            {
                using (tcp)
                using (c.Stream = tcp.GetStream())
                {
                    if (!Handshake(c))
                    {
                        return;
                    }
                    lock (clients) clients.Add(c);
                    if (PlayCallAfterLogin >= 0)
                    {
                        PlayCallLater(PlayCallAfterLogin);
                    }
                    byte[] buffer = new byte[4096];
                    List<byte> pending = new List<byte>();
                    int n;
                    while ((n = c.Stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        for (int i = 0; i < n; i++) pending.Add(buffer[i]);
                        pending.RemoveRange(0, Requests(c, pending.ToArray()));
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (clients) clients.Remove(c);
            }
        }

        private static int[] ReadIdentifier(BitArray r)
        {
            List<int> path = new List<int>();
            Cardinal field;
            while (!(field = new Cardinal(r)).isEnd())
            {
                path.Add(field.getIntValue());
            }
            return path.ToArray();
        }

        /// <summary>Skips the client's stuffing 0..01 to the next whole byte.</summary>
        private static void Unstuff(BitArray r, int total)
        {
            int rest = (total - r.length()) % 8;
            if (rest != 0) r.deleteFirstBits(8 - rest);
        }

        /// <summary>
        /// Answers the requests in what was received; each is padded to a whole byte. Returns the
        /// bytes used: a request not yet received in full waits for the rest.
        /// </summary>
        private int Requests(Client c, byte[] received)
        {
            BitArray r = new BitArray();
            r.setDontWait(true);
            r.addBytesToEnd((sbyte[])(Array)received);
            int total = r.length();
            while (r.length() >= 8)
            {
                int consumedBytes = (total - r.length()) / 8;
                BitArray answer = new BitArray();
                try
                {
                    int type = r.getIntValue(0, 5);
                    r.deleteFirstBits(6);
                    int sequence = new Cardinal(r).getIntValue();
                    switch (type)
                    {
                        case comm.SSI.COMMAND_RETRIEVE_DATA:
                        case comm.SSI.COMMAND_MONITOR_DATA:
                        case comm.SSI.COMMAND_MONITOR_UNTIL_DELETE_DATA:
                        case comm.SSI.COMMAND_STOP_MONITORING_DATA:
                            int count = new Cardinal(r).getIntValue();
                            List<int[]> paths = new List<int[]>();
                            for (int i = 0; i < count; i++) paths.Add(ReadIdentifier(r));
                            lock (c)
                            {
                                if (type == comm.SSI.COMMAND_MONITOR_DATA || type == comm.SSI.COMMAND_MONITOR_UNTIL_DELETE_DATA) c.Monitored.AddRange(paths);
                                if (type == comm.SSI.COMMAND_STOP_MONITORING_DATA) c.Monitored.RemoveAll(m => paths.Exists(p => Same(p, m)));
                            }
                            if (type != comm.SSI.COMMAND_STOP_MONITORING_DATA) Block(answer, sequence, paths);
                            break;
                        case comm.SSI.COMMAND_MONITOR_FULL_DATA_STRUCTURE:
                        case comm.SSI.COMMAND_RETRIEVE_CONFIG_AND_MONITOR_FULL_DATA_STRUCTURE:
                            lock (c) c.Monitored.Add(new int[0]);
                            Block(answer, sequence, new List<int[]> { new int[0] });
                            break;
                        case comm.SSI.COMMAND_RETRIEVE_FULL_DATA_SNAPSHOT:
                        case comm.SSI.COMMAND_RETRIEVE_CONFIG_AND_FULL_DATA_SNAPSHOT:
                            Block(answer, sequence, new List<int[]> { new int[0] });
                            break;
                        case comm.SSI.COMMAND_STOP_MONITOR_FULL_DATA_STRUCTURE:
                            lock (c) c.Monitored.RemoveAll(m => m.Length == 0);
                            break;
                        case comm.SSI.COMMAND_EXECUTE_COMMAND:
                            Command(c, received, consumedBytes, total / 8 - consumedBytes, ReadIdentifier(ReRead(received, consumedBytes)), sequence, answer);
                            Send(c, answer);
                            return received.Length;
                        case comm.SSI.COMMAND_ENABLE_TIME_STAMPING:
                        case comm.SSI.COMMAND_DISABLE_TIME_STAMPING:
                            break;
                        default:
                            return received.Length;
                    }
                    Unstuff(r, total);
                }
                catch (ArrayIndexOutOfBoundsException)
                {
                    return consumedBytes;
                }
                if (answer.length() > 0) Send(c, answer);
            }
            return received.Length;
        }

        private static bool Same(int[] a, int[] b)
        {
            return a.Length == b.Length && Covers(a, b);
        }

        /// <summary>The bits of a command after its type and sequence number (the identifier follows).</summary>
        private static BitArray ReRead(byte[] received, int offset)
        {
            BitArray r = new BitArray();
            r.setDontWait(true);
            byte[] rest = new byte[received.Length - offset];
            Array.Copy(received, offset, rest, 0, rest.Length);
            r.addBytesToEnd((sbyte[])(Array)rest);
            r.deleteFirstBits(6);
            new Cardinal(r);
            return r;
        }

        /// <summary>A block with the requested data: what the system holds at each path.</summary>
        private void Block(BitArray answer, int sequence, List<int[]> paths)
        {
            Messages.Type(answer, Messages.StartOfData);
            new Cardinal(sequence).encode(answer);
            lock (system.Root)
            {
                foreach (int[] path in paths)
                {
                    Node node = system.Root.Find(path);
                    if (node != null)
                    {
                        Messages.Write(answer, Messages.StructuredFieldValues, path, node);
                    }
                }
            }
            Messages.Type(answer, Messages.EndOfBlock);
            Messages.Pad(answer);
        }

        /// <summary>
        /// A command is the rest of the message less its last 20 bytes, an HMAC-SHA1 keyed with the
        /// password, the connection id and the login nonce. A wrong HMAC is answered as such; a
        /// licence request (anything under the switch's licence info) is refused for want of
        /// privilege; any other command is executed with an empty response.
        /// </summary>
        private void Command(Client c, byte[] received, int offset, int length, int[] target, int sequence, BitArray answer)
        {
            byte[] payload = new byte[Math.Max(0, length - 20)];
            Array.Copy(received, offset, payload, 0, payload.Length);
            byte[] digest = new byte[length - payload.Length];
            Array.Copy(received, offset + payload.Length, digest, 0, digest.Length);
            byte[] key = Concat(PasswordBytes(password), new[] { (byte)(c.ConnectionId >> 8), unchecked((byte)c.ConnectionId) }, c.Nonce);
            bool valid = Convert.ToBase64String(new HMACSHA1(key).ComputeHash(payload)) == Convert.ToBase64String(digest);
            if (valid && target.Length > 0 && target[0] == Switch.ID_LICENCE_INFO)
            {
                Messages.Type(answer, Messages.InsufficientPrivilege);
                new Cardinal(sequence).encode(answer);
            }
            else
            {
                Messages.Type(answer, Messages.ExecuteResponse);
                new Cardinal(sequence).encode(answer);
                Cardinal result = new Cardinal(0);
                if (!valid) result.setInvalidHMAC(true);
                result.encode(answer);
            }
            Messages.Pad(answer);
        }

        private static byte[] Concat(params byte[][] parts)
        {
            MemoryStream m = new MemoryStream();
            foreach (byte[] p in parts) m.Write(p, 0, p.Length);
            return m.ToArray();
        }

        /// <summary>Names and passwords travel in UTF-16 big-endian with a byte-order mark (Java "UnicodeBig").</summary>
        private static byte[] PasswordBytes(string text)
        {
            return Concat(new byte[] { 0xFE, 0xFF }, Encoding.BigEndianUnicode.GetBytes(text));
        }

        private static void Header(MemoryStream m, byte type, short connectionId, int length)
        {
            m.WriteByte(type);
            m.WriteByte((byte)(connectionId >> 8));
            m.WriteByte(unchecked((byte)connectionId));
            m.WriteByte((byte)(length >> 8));
            m.WriteByte((byte)length);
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

        /// <summary>
        /// Access Ready, Login, Challenge (nonce), Response (HMAC-SHA1 of the nonce keyed with the
        /// password and the connection id), Result: accepted only for the configured user and password.
        /// </summary>
        private bool Handshake(Client c)
        {
            NetworkStream s = c.Stream;
            c.ConnectionId = (short)new Random().Next(1, short.MaxValue);
            MemoryStream m = new MemoryStream();
            // Access Ready: protocol version 1, variant 0, switch version 11.0 (no build number).
            Header(m, 1, c.ConnectionId, 8);
            m.Write(new byte[] { 1, 0, 11, 0, 0, 0, 0, 0 }, 0, 8);
            Send(s, m);

            byte[] login = Receive(s);
            int userLength = login.Length > 16 ? login[16] : 0;
            string loginUser = userLength > 2 && login.Length >= 17 + userLength
                ? Encoding.BigEndianUnicode.GetString(login, 19, userLength - 2) : "";

            c.Nonce = new byte[16];
            new RNGCryptoServiceProvider().GetBytes(c.Nonce);
            m = new MemoryStream();
            // Challenge: interface 3 (status interface), interface version 14, one capability, the nonce.
            Header(m, 3, c.ConnectionId, 5 + c.Nonce.Length);
            m.Write(new byte[] { 3, 14, 1, 0, (byte)c.Nonce.Length }, 0, 5);
            m.Write(c.Nonce, 0, c.Nonce.Length);
            Send(s, m);

            byte[] response = Receive(s);
            bool accepted = false;
            if (response.Length > 6 && response[0] == 4 && response.Length >= 6 + response[5])
            {
                byte[] digest = new byte[response[5]];
                Array.Copy(response, 6, digest, 0, digest.Length);
                byte[] key = Concat(PasswordBytes(password), new[] { (byte)(c.ConnectionId >> 8), unchecked((byte)c.ConnectionId) });
                accepted = loginUser == user
                    && Convert.ToBase64String(new HMACSHA1(key).ComputeHash(c.Nonce)) == Convert.ToBase64String(digest);
            }

            m = new MemoryStream();
            // Result: 1 = accepted; otherwise cause 100 = invalid user or password.
            Header(m, 5, c.ConnectionId, 6);
            m.Write(new byte[] { accepted ? (byte)1 : (byte)0, accepted ? (byte)0 : (byte)100, 0, 0, 0, 0 }, 0, 6);
            Send(s, m);
            return accepted;
        }

        /// <summary>Answers each WhoIs2 query with the system's name, version and MAC address.</summary>
        private void AnswerDiscovery()
        {
            try
            {
                while (true)
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    discovery.Receive(ref from);
                    byte[] reply = Encoding.ASCII.GetBytes(string.Format("name=\"{0}\" version=\"{1}\" mac=\"{2}\"", system.Name, system.Version, system.Mac));
                    discovery.Send(reply, reply.Length, from);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }
    }
}
