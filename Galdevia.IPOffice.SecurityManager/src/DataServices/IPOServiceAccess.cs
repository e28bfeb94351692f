/*
 * Implements the client side of a framed request/response protocol over an already-connected
 * stream, together with the login handshake that has to run on that stream first. The static Login
 * methods open a connection through SslTcpClient and wrap its stream in an IPOConfigServiceAccess.
 * They fill that object's shared AccessRequest and then call NegotiateServiceAccess, which reads
 * access_ready, sends the request, answers an HMAC-SHA1 challenge and stores the final Result.
 * Because the handshake consumes the first packets on the stream, SwitchCommand is only usable
 * afterwards; it splits commands into fragments and reassembles fragmented replies. Every blocking
 * step waits at most MAX_WAIT milliseconds, failures end up in m_LastError or a false return, and
 * ServiceAccessHost owns the stream through Dispose.
 */
#define TRACE
#define DEBUG

using System;
using System.Diagnostics;

using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Collections;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Text;
using System.Windows.Forms;
using System.Net.Security;
using System.Net;
using System.IO;
using System.Security.Cryptography;



// Interface for Message Packets sent to and from the IP Office using the IPOServiceAccess
// IPOxxxxServiceAccess

namespace Galdevia.IPOffice.SecurityManager.DataServices
{
    // Base class for all IPOxxxxServiceAccesss
    public class IPOServiceAccess : IDisposable
    {
        /// <summary>
        /// Values stored in m_LastError: negative values are local outcomes (exception, timeout,
        /// success), while zero and up come from the first payload byte of an error reply.
        /// </summary>
        public enum eMsgErr
        {
            ErrLastException = -3,
            ErrCommsTimeout = -2,
            NoError = -1,

            ErrAccessDenied = 0,
        }
        /// <summary>
        /// Written to byte 1 of every command frame header; SwitchCommand only accepts replies
        /// whose byte 1 is MsgTypeResponse or MsgTypeError.
        /// </summary>
        public enum eMsgType
        {
            MsgTypeCommand = 1,
            MsgTypeResponse,
            MsgTypeError,
        }
        /// <summary>
        /// Numeric message IDs that SwitchCommand(int, ...) places in byte 0 of the frame header;
        /// the reply must echo the same ID.
        /// </summary>
        public enum eSecurityAdminMsgID
        {
            GetSecurityData = 0,
            SetSecurityData = 1,
            ResetSecurityData = 2,
            GetSecurityAccess = 3,
            ProtocolError = 4,
            LockSecurityData = 5,
            UnlockSecurityData = 6,
            ChangePassword = 7,
        }

        /// <summary>
        /// Values count up from 0 in declaration order, so for example GetConfigurationAccess is 8
        /// and ChangeParameter is 12 on the wire.
        /// </summary>
        public enum eConfigurationAdminMsgID
        {
            GetConfigurationData = 0,
            SetConfigurationData,
            MergeConfiguration,
            ResetConfigurationData,
            Reboot,
            RebootWhenFree,
            RebootTOD,
            GetAuditTrail,
            GetConfigurationAccess,
            LockConfigurationData,
            UnlockConfigurationData,
            ProtocolError,
            ChangeParameter,
        }

        /// <summary>
        /// Holds -1 (NoError) after construction and after each successful SwitchCommand, and
        /// otherwise the code of the most recent failure.
        /// </summary>
        protected int m_LastError;




        /// <summary>
        /// Lower bound on a handshake packet payload, checked by both the IPOPacket constructor and
        /// IPOPacket.UnPack.
        /// </summary>
        internal static readonly short MIN_PACKET_SIZE = 6;
        /// <summary>
        /// Upper bound on a handshake payload, and also the default fragment size and receive
        /// buffer size through GetMaxPacketSize.
        /// </summary>
        internal static readonly short MAX_PACKET_SIZE = 1024;
        internal static readonly short MAX_SECURITYDATA = 4096;

        /// <summary>
        /// Both SwitchCommand overloads and NegotiateServiceAccess size their buffers and fragments
        /// from this, so an override changes the fragmenting of outgoing commands as well.
        /// </summary>
        protected internal virtual short GetMaxPacketSize()
        {
            return MAX_PACKET_SIZE;
        }

        /// <summary>
        /// Closes and releases the wrapped stream; a second call finds m_Stream null and does
        /// nothing. Any later SwitchCommand(int, ...) hits the null stream inside its try block and
        /// reports ErrLastException.
        /// </summary>
        public void Dispose()
        {
            if (m_Stream != null)
            {
                m_Stream.Close();
                m_Stream.Dispose();
                m_Stream = null;
            }
        }
        // returns the first MAC address it associates with the address
        protected static byte[] MACFromIP(IPAddress address)
        {
            // enumerate all the network interfaces on this machine
            NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
            // look for NIC with the specified IP Address
            foreach (NetworkInterface at in adapters)
            {
                // Loopback adapters are skipped, so a loopback address never yields a MAC and the
                // method returns null.
                if (at.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    // get the network interface IP configuration
                    IPInterfaceProperties FoundNetworkInterfaceProperties = at.GetIPProperties();
                    // Every unicast address of every adapter is compared. The first adapter that
                    // holds the address and reports a 6-byte physical address wins; adapters with
                    // any other address length are passed over and the search continues.
                    for (int iLoop = 0; iLoop < FoundNetworkInterfaceProperties.UnicastAddresses.Count; iLoop++)
                    {
                        // Look for provided IP Address
                        if (address.Equals(FoundNetworkInterfaceProperties.UnicastAddresses[iLoop].Address))
                        {
                            // if found then return the MAC for this NIC
                            PhysicalAddress pa = at.GetPhysicalAddress();
                            if (pa.GetAddressBytes().Length == 6)
                            {
                                return pa.GetAddressBytes();
                            }
                        }
                    }
                }
            }
            // not found return null
            return null;
        }

        /// <summary>
        /// Milliseconds allowed for each write or read wait, and also set as the stream's own
        /// timeouts; the constructor may replace the default of 30000 from the registry.
        /// </summary>
        private int MAX_WAIT = 30000;
        private Stream m_Stream = null;

        delegate void AsyncRead(IAsyncResult ar);
        /// <summary>
        /// Wraps the empty Read method and is handed to BeginRead in NegotiateServiceAccess;
        /// completion is detected only through the wait handle, not by this callback.
        /// </summary>
        AsyncCallback m_readComplete = null;
        /// <summary>
        /// Holds the payload of the access_ready packet from the last handshake, or null if the
        /// handshake failed before that point.
        /// </summary>
        private AccessReady m_AccessReady = null;
        /// <summary>
        /// Created once per instance. The Login methods fill it through the AccessRequest property
        /// before negotiation, and NegotiateServiceAccess packs it and keys the HMAC with its
        /// PasswordBE.
        /// </summary>
        private AccessRequest m_AccessRequest = new AccessRequest();
        /// <summary>
        /// Holds the last result or non-challenge reply from the handshake; it is reset to null at
        /// the start of each negotiation.
        /// </summary>
        private Result m_Result = null;
        /// <summary>
        /// Message of the last exception caught in SwitchCommand(int, ...), paired with m_LastError
        /// set to ErrLastException.
        /// </summary>
        protected string m_LastException = null;
        void Read(IAsyncResult ar)
        {
        }

        /// <summary>
        /// Takes ownership of the stream: Dispose closes it. The registry value under the current
        /// user's hive, if present, overrides MAX_WAIT. If the value is missing, the default is
        /// kept. A value that is not numeric makes Convert.ToInt32 throw out of the constructor.
        /// </summary>
        public IPOServiceAccess(Stream client)
        {
            m_LastError = -1;
            m_Stream = client;
            // get max wait for comms timeout
            m_readComplete = new AsyncCallback(Read);
            //get default value from the registry
            RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\Galdevia\IP400\Manager");
            if (rk != null)
            {
                MAX_WAIT = Convert.ToInt32(rk.GetValue("MAX_WAIT", MAX_WAIT));
                string str = string.Format("MAX_WAIT = {0:d}", MAX_WAIT);
                System.Diagnostics.Trace.WriteLine(str);
            }
        }
        internal AccessReady AccessReady
        {
            get
            {
                return m_AccessReady;
            }
        }
        public AccessRequest AccessRequest
        {
            get
            {
                return m_AccessRequest;
            }
        }
        /// <summary>
        /// Sends the UTF-8 text as-is with no frame header, then does one read into a zeroed buffer
        /// of GetMaxPacketSize bytes. The whole buffer is returned, so bytes past the reply stay
        /// zero and the reply length is not reported. A timeout returns null, and an exception
        /// returns an all-zero buffer.
        /// </summary>
        internal byte[] SwitchCommand(string strCommand)
        {

            // setup packet
            byte[] bArray = new byte[GetMaxPacketSize()];
            try
            {

                //write packet to the Security Manager Interface
                byte[] tmpArray = Encoding.UTF8.GetBytes(strCommand);
                IAsyncResult ar = m_Stream.BeginWrite(tmpArray, 0, tmpArray.Length, null, null);
                // WaitOne gives up after MAX_WAIT; the IsCompleted check is what tells a finished
                // write from a timed-out one.
                ar.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                if (!ar.IsCompleted)
                    return null;

                //get response packet
                ar = m_Stream.BeginRead(bArray, 0, bArray.Length, null, null);
                ar.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                if (!ar.IsCompleted)
                    return null;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.StackTrace);
                Array.Clear(bArray, 0, bArray.Length);
            }
            return (bArray);
        }

        public int LastErrorCode
        {
            get { return m_LastError; }
        }
        /// <summary>
        /// Returns the numeric code as text, for example "-2" after a comms timeout; derived
        /// classes can override it to give readable text.
        /// </summary>
        public virtual string GetLastError()
        {
            //  Translate the eMsgErr into readable message
            return (string.Format("{0}", m_LastError));
        }

        /// <summary>
        /// Prefixes the trace line with the local time as hours:minutes:seconds:hundredths, so the
        /// gaps between reads and writes show up in the trace.
        /// </summary>
        private void LogTimedEvent(string message)
        {
            System.Diagnostics.Trace.WriteLine(string.Format("{0} {1}", DateTime.Now.ToString("HH:mm:ss:ff"), message));
        }

        /// <summary>
        /// Sends usLength bytes of bComamndData as one or more frames, then collects the reply
        /// frames until one arrives without the fragment bit. Returns true only when every frame
        /// went out and the whole reply came back as a Response. Otherwise m_LastError tells why: a
        /// timeout, an exception, or the server's error byte. bComamndData is only read, never
        /// reassigned.
        /// </summary>
        public bool SwitchCommand(int msg, int usLength, ref byte[] bComamndData,
                                  out byte[] bResponseData)
        {
            bool ret = false;
            bResponseData = null;
            try
            {
                // The stream timeouts are set as well as the wait-handle limit, so a stream that
                // honours its own timeouts also fails within MAX_WAIT.
                m_Stream.ReadTimeout = MAX_WAIT;
                m_Stream.WriteTimeout = MAX_WAIT;

                //setup Header
                UInt16 offset = 6;
                int dataToSend = 0;
                int length = usLength;
                // The do loop always sends at least one frame, so a zero-length command goes out
                // as a single 6-byte header.
                do
                {
                    // Example with usLength 2500 and a maximum of 1024: the frames carry 1024,
                    // 1024 and 452 bytes, taken from offsets 0, 1024 and 2048. The first two
                    // frames have 0x80 set in byte 2.
                    int thisLen = Math.Min(length, GetMaxPacketSize());
                    int len = thisLen;
                    byte[] bPacket = new byte[thisLen + offset];
                    bPacket[0] = (byte)msg;                                  // Message ID
                    bPacket[1] = (byte)eMsgType.MsgTypeCommand;//Packet Type
                    // Byte 2 takes the bits above 24 of the length, which is zero for any fragment
                    // up to 1024 bytes; the flag is ORed in later.
                    bPacket[2] = (byte)(thisLen / 0x1000000);                // Fragment Bit 
                    thisLen = thisLen & 0x00ffffff;
                    // Example for 452 bytes: byte 3 is 0x00, byte 4 is 0x01 and byte 5 is 0xC4.
                    bPacket[3] = (byte)(thisLen / 0x10000);    // Length High
                    thisLen = thisLen & 0x0000ffff;
                    bPacket[4] = (byte)(thisLen / 0x100);    // Length Low
                    thisLen = thisLen & 0x000000ff;
                    bPacket[5] = (byte)(thisLen % 0x100);

                    // The remaining count is reduced before the test, so only frames that still
                    // have data behind them get the 0x80 flag.
                    length -= len;
                    if (length > 0)
                        bPacket[2] |= 0x80;
                    // Skipping the copy for an empty fragment lets callers pass a null command
                    // array when usLength is 0, as LoadIPOConfigData does.
                    if (len != 0)
                        Array.Copy(bComamndData, (dataToSend * GetMaxPacketSize()), bPacket, offset, len);
                    ++dataToSend;

                    //write packet to the Security Manager Interface
                    IAsyncResult ar = m_Stream.BeginWrite(bPacket, 0, bPacket.Length, null, null);
                    ar.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                    // On a write timeout the method returns false at once, even if earlier
                    // fragments of this command were already sent.
                    if (!ar.IsCompleted)
                    {
                        m_LastError = (int)eMsgErr.ErrCommsTimeout;
                        System.Diagnostics.Trace.WriteLine(GetLastError());
                        LogTimedEvent("Write error");
                        return ret;
                    }
                    else
                        m_Stream.EndWrite(ar);


                } while (length > 0);

                // Collects the payload bytes of all reply fragments in order;
                // ToArray(typeof(Byte)) turns them back into a byte array.
                ArrayList DataBuffer = new ArrayList();

                bool fragment = false;
                do
                {

                    // get Packet Header
                    byte[] bHeader = new byte[offset];
                    LogTimedEvent("Read");
                    int T = 0;
                    int W = bHeader.Length;
                    // A stream read may return fewer bytes than asked for, so the loop continues
                    // from offset T until all 6 header bytes are in. A read of 0 bytes means the
                    // peer closed the connection; the resulting IOException becomes
                    // ErrLastException in the catch block.
                    do
                    {
                        int B = W - T;
                        if (T != 0)
                        {
                            System.Diagnostics.Trace.WriteLine("Fragmented header");
                        }
                        IAsyncResult ar1 = m_Stream.BeginRead(bHeader, T, B, null, null);
                        ar1.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                        if (!ar1.IsCompleted)
                        {
                            m_LastError = (int)eMsgErr.ErrCommsTimeout;
                            System.Diagnostics.Trace.WriteLine(GetLastError());
                            LogTimedEvent("Read error");
                            return ret;
                        }
                        int nRead = m_Stream.EndRead(ar1);
                        if (nRead == 0)
                            throw new IOException("Connection closed");
                        T += nRead;
                    } while (T < W);

                    // The reply must echo the command's message ID and be a Response or Error
                    // frame; anything else throws and the call fails with ErrLastException.
                    if (bHeader[0] == (byte)msg &&
                        (bHeader[1] == (byte)IPOServiceAccess.eMsgType.MsgTypeResponse ||
                        bHeader[1] == (byte)IPOServiceAccess.eMsgType.MsgTypeError))
                    {
                        // The 0x80 bit in byte 2 means another reply frame follows, and it keeps
                        // the outer loop reading.
                        if ((bHeader[2] & 0x80) == 0x80)
                            fragment = true;
                        else
                            fragment = false;

                        // The payload length is rebuilt from bytes 3 to 5 as big-endian, so bytes
                        // 0x00, 0x01, 0xC4 give 452; the low bits of byte 2 are not used.
                        int dataLength = 0;
                        dataLength = bHeader[3] * 0x10000;      // Length High
                        dataLength += bHeader[4] * 0x100;      // Length Med
                        dataLength += bHeader[5];      // Length Low
                        if (dataLength != 0)
                        {
                            byte[] bData = new byte[dataLength];
                            {
                                int received = 0;
                                // The same partial-read loop as for the header, run until exactly
                                // dataLength payload bytes of this fragment have been received.
                                do
                                {
                                    int B = dataLength - received;

                                    IAsyncResult ar1 = m_Stream.BeginRead(bData, received, B, null, null);
                                    ar1.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                                    if (!ar1.IsCompleted)
                                    {
                                        m_LastError = (int)eMsgErr.ErrCommsTimeout;
                                        System.Diagnostics.Trace.WriteLine(GetLastError());
                                        LogTimedEvent("Read error");
                                        return ret;
                                    }
                                    int nRead = m_Stream.EndRead(ar1);
                                    if (nRead == 0)
                                        throw new IOException("Connection closed");
                                    received += nRead;
                                } while (received < dataLength);
                                DataBuffer.AddRange(bData);
                            }
                        }
                        // For an error frame, the first byte collected so far becomes m_LastError.
                        // In IPOConfigServiceAccess.eMsgErr, for example, 6 is ErrDataLock. An
                        // error frame with no payload gives an empty array, whose index throws and
                        // ends as ErrLastException.
                        if (bHeader[1] == (byte)IPOServiceAccess.eMsgType.MsgTypeError)
                        {

                            byte[] arrDB = (byte[])DataBuffer.ToArray(typeof(Byte));
                            m_LastError = arrDB[0];
                            System.Diagnostics.Trace.WriteLine(GetLastError());
                            return ret;
                        }
                    }
                    else
                    {
                        bResponseData = null;
                        throw (new Exception());
                    }
                } while (fragment);

                // When the reply carried no payload, bResponseData stays null even though the call
                // succeeds, so callers must check for null.
                if (DataBuffer.Count != 0)
                {
                    bResponseData = (byte[])DataBuffer.ToArray(typeof(Byte));
                }
                m_LastError = (int)eMsgErr.NoError;
                ret = true;
            }
            catch (Exception e)
            {
                // Any exception, including a closed connection or an unexpected header, is logged,
                // and its message is kept in m_LastException; the method then returns false.
                System.Diagnostics.Trace.WriteLine(e.Message);
                m_LastException = e.Message;
                m_LastError = (int)eMsgErr.ErrLastException;
                LogTimedEvent(e.Message);
            }
            return ret;
        }


        /// <summary>
        /// Runs the handshake: read access_ready, send access_request, read challenge, send the
        /// HMAC response, then read the result. Returns true only when the last packet is a result
        /// whose Status is not Failed. Each step waits at most MAX_WAIT, and any early exit returns
        /// false.
        /// </summary>
        public bool NegotiateServiceAccess()
        {

            bool ret = false;

            try
            {
                // One buffer is reused for all three reads. Each packet is taken from a single
                // BeginRead, and UnPack parses it from offset 0, using the length field to ignore
                // leftover bytes.
                byte[] bArray = new byte[GetMaxPacketSize()];
                // If the stream cannot be read, the method returns false and leaves the earlier
                // m_AccessReady and m_Result untouched.
                if (m_Stream.CanRead)
                {
                    // Both fields are cleared first, so values from a previous handshake never
                    // survive a failed one.
                    m_AccessReady = null;
                    m_Result = null;
                    IAsyncResult ar = m_Stream.BeginRead(bArray, 0, bArray.Length, m_readComplete, null);
                    ar.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                    if (!ar.IsCompleted)
                        return ret;
                    m_Stream.EndRead(ar);


                    IPOPacket IPOP = new IPOPacket();
                    if (!IPOP.UnPack(bArray))
                        return ret;
                    // The first packet has to be access_ready; its payload is kept and its
                    // connection ID is echoed in the request.
                    if (IPOP.ServiceAccessMessageCode != eServiceAccessMessageCode.access_ready)
                        return ret;
                    m_AccessReady = new AccessReady(IPOP.Raw);
                    byte[] code;
                    if (!m_AccessRequest.Pack(out code))
                        return ret;

                    // The IPOPacket constructor keeps no payload when code is shorter than 6 or
                    // longer than 1024 bytes. Pack then returns a null buffer, and the BeginWrite
                    // that follows throws, which the catch block turns into a false return.
                    IPOP = new IPOPacket(eServiceAccessMessageCode.access_request, IPOP.ConnectionID, code);

                    byte[] buffer = null;
                    IPOP.Pack(out buffer);
                    ar = m_Stream.BeginWrite(buffer, 0, buffer.Length, null, null);
                    ar.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                    if (!ar.IsCompleted)
                        return ret;
                    m_Stream.EndWrite(ar);

                    ar = m_Stream.BeginRead(bArray, 0, bArray.Length, m_readComplete, null);
                    ar.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                    if (!ar.IsCompleted)
                        return ret;
                    m_Stream.EndRead(ar);

                    IPOP = new IPOPacket();
                    if (!IPOP.UnPack(bArray))
                        return ret;
                    // Any reply other than a challenge is stored as m_Result, and the method
                    // returns false even if that result reports success.
                    if (IPOP.ServiceAccessMessageCode != eServiceAccessMessageCode.challenge)
                    {
                        m_Result = new Result(IPOP.Raw);
                        return ret;
                    }
                    Challenge chall = new Challenge(IPOP.Raw);
                    // HMAC key: the PasswordBE bytes followed by the challenge packet's connection
                    // ID as two big-endian bytes, so an ID of 0x1234 appends 0x12, 0x34.
                    byte[] ba = m_AccessRequest.PasswordBE;
                    byte[] ba2 = new byte[ba.Length + 2];
                    Array.Copy(ba, ba2, ba.Length);
                    ba2[ba.Length] = (byte)(IPOP.ConnectionID / 256);
                    ba2[ba.Length + 1] = (byte)(IPOP.ConnectionID % 256);

                    // HMAC-SHA1 over the challenge Nonce gives a 20-byte digest. Response.Pack
                    // prefixes a length byte, making a 21-byte payload that passes the 6 to 1024
                    // check.
                    HMACSHA1 hmacsha1 = new HMACSHA1(ba2);
                    byte[] hashValue;
                    // The return value of ComputeHash is not kept; the Hash property read next
                    // holds the same digest.
                    hmacsha1.ComputeHash(chall.Nonce);
                    hashValue = hmacsha1.Hash;
                    Response resp = new Response(hashValue);

                    if (!resp.Pack(out code))
                        return ret;

                    // The response echoes the connection ID of the challenge packet, which is the
                    // same ID used in the key.
                    IPOP = new IPOPacket(eServiceAccessMessageCode.response, IPOP.ConnectionID, code);
                    IPOP.Pack(out buffer);
                    ar = m_Stream.BeginWrite(buffer, 0, buffer.Length, null, null);
                    ar.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                    if (!ar.IsCompleted)
                        return ret;
                    m_Stream.EndWrite(ar);

                    ar = m_Stream.BeginRead(bArray, 0, bArray.Length, m_readComplete, null);
                    ar.AsyncWaitHandle.WaitOne(MAX_WAIT, false);
                    if (!ar.IsCompleted)
                        return ret;
                    m_Stream.EndRead(ar);

                    IPOP = new IPOPacket();
                    if (!IPOP.UnPack(bArray))
                        return ret;
                    if (IPOP.ServiceAccessMessageCode != eServiceAccessMessageCode.result)
                        return ret;

                    m_Result = new Result(IPOP.Raw);
                    // Only a Failed status is treated as a refusal; any other status value lets
                    // the handshake succeed.
                    if (m_Result.Status == eStatus.Failed)
                        return ret;

                    ret = true;
                }
            }
            catch (Exception e)
            {
                // Exceptions are traced and the method returns false without changing m_LastError.
                System.Diagnostics.Trace.WriteLine("Failed " + e.Message);
                System.Diagnostics.Trace.WriteLine(e.StackTrace);
            }
            return ret;
        }
        /// <summary>
        /// Null until the handshake gets as far as a challenge-less reply or the final result
        /// packet; the Login methods leave the handshake outcome here.
        /// </summary>
        public Result Result
        {
            get
            {
                return m_Result;
            }
        }
    };


    /// <summary>
    /// Connects to the SystemStatusInterface service but wraps the stream in an
    /// IPOConfigServiceAccess; only the AccessRequest initialiser differs from the configuration
    /// login.
    /// </summary>
    public class IPOSystemStatusInterfaceServiceAccess : IPOServiceAccess
    {
        public IPOSystemStatusInterfaceServiceAccess(Stream client)
            : base(client)
        {
        }
        /// <summary>
        /// iRet reports only the connection step. NegotiateServiceAccess's return value is not
        /// kept, so callers judge the login from host.ServiceAccess.Result. A null Result means no
        /// result or challenge-less reply was received.
        /// </summary>
        public static ServiceAccessHost Login(string UserName, string Password,
                                IPAddress address, string MACAddress, bool bSecure)
        {
            ServiceAccessHost host = new ServiceAccessHost();
            try
            {
                SslTcpClient client = new SslTcpClient();
                host.iRet = client.NegotiateConnection(address.ToString(), MACAddress, eServiceID.SystemStatusInterface, bSecure);

                //If the connection failed, store the certificate error for additional investigation
                if (host.iRet == (int)SslTcpClient.eConnectMsg.ConnectFail)
                {
                    // The certificate error is copied only for ConnectFail; other connection
                    // failure codes leave CertificateError null.
                    host.CertificateError = client.CertificateError;
                }
                if (host.iRet != (int)SslTcpClient.eConnectMsg.ConnectSucceed)
                {
                    host.ServiceAccess = null;
                    return host;
                }
                // The host takes over the client's stream through the service access object, and
                // ServiceAccessHost.Dispose closes it.
                host.ServiceAccess = new IPOConfigServiceAccess(client.Stream);
                AccessRequest areq = IPOAccessRequestManager.InitialiseSystemStatusInterface(
                                host.ServiceAccess.AccessRequest);
                areq.UserName = UserName;
                areq.Password = Password;
                areq.NTUserName = SystemInformation.UserName;
                areq.IPv4 = client.LocalAddress;
                // The MAC of the local adapter holding the connection's local address, or null
                // when MACFromIP finds none.
                areq.MACAddress = MACFromIP(client.LocalAddress);
                host.ServiceAccess.NegotiateServiceAccess();

            }
            catch (Exception e)
            {
                // After an exception the host is returned as far as it was filled, so
                // ServiceAccess may be set even though the handshake did not finish.
                System.Diagnostics.Trace.Write(e.Message);
            }
            return host;
        }
    };

    /// <summary>
    /// Same flow as the system status login: it also passes eServiceID.SystemStatusInterface to
    /// NegotiateConnection, and only the AccessRequest initialiser differs.
    /// </summary>
    public class IPOSmallBusinessContactCenterServiceAccess : IPOServiceAccess
    {
        public IPOSmallBusinessContactCenterServiceAccess(Stream client)
            : base(client)
        {
        }
        public static ServiceAccessHost Login(string UserName, string Password,
                                IPAddress address, string MACAddress, bool bSecure)
        {
            ServiceAccessHost host = new ServiceAccessHost();
            try
            {
                SslTcpClient client = new SslTcpClient();
                host.iRet = client.NegotiateConnection(address.ToString(), MACAddress, eServiceID.SystemStatusInterface, bSecure);

                //If the connection failed, store the certificate error for additional investigation
                if (host.iRet == (int)SslTcpClient.eConnectMsg.ConnectFail)
                {
                    host.CertificateError = client.CertificateError;
                }
                if (host.iRet != (int)SslTcpClient.eConnectMsg.ConnectSucceed)
                {
                    host.ServiceAccess = null;
                    return host;
                }
                host.ServiceAccess = new IPOConfigServiceAccess(client.Stream);
                AccessRequest areq = IPOAccessRequestManager.InitialiseIPOCCRInterface(
                                host.ServiceAccess.AccessRequest);
                areq.UserName = UserName;
                areq.Password = Password;
                areq.NTUserName = SystemInformation.UserName;
                areq.IPv4 = client.LocalAddress;
                areq.MACAddress = MACFromIP(client.LocalAddress);
                host.ServiceAccess.NegotiateServiceAccess();

            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.Message);

            }
            return host;
        }
    };
    public class IPOConfigServiceAccess : IPOServiceAccess
    {
        /// <summary>
        /// Extends the base error codes with the server's error byte values 1 to 13, which
        /// SwitchCommand stores in m_LastError from an error reply.
        /// </summary>
        public enum eMsgErr
        {
            ErrLastException = -3,
            ErrCommsTimeout = -2,
            NoError = -1,

            ErrAccessDenied = 0,
            ErrInternalError = 1,
            ErrBadMsgID = 2,
            ErrBadType = 3,
            ErrBadLength = 4,
            ErrSessionTimeout = 5,
            ErrDataLock = 6,
            ErrDataUnlock = 7,
            ErrDataStorageLocked = 8,
            ErrBadDataFormat = 9,
            ErrSystemBusy = 10,
            ErrServiceUnavailable = 11,
            ErrProtocolTimeout = 12,
            ErrLastError = 13,
        }


        public IPOConfigServiceAccess(Stream client)
            : base(client)
        {
        }

        /// <summary>
        /// Typed wrapper that sends the configuration message ID as the frame's byte 0.
        /// </summary>
        public bool SwitchCommand(eConfigurationAdminMsgID msg, int usLength,
                                    ref byte[] bComamndData,
                                  out byte[] bResponseData)
        {
            return (base.SwitchCommand((int)msg, usLength, ref bComamndData,
                                     out bResponseData));

        }
        /// <summary>
        /// Same flow as the other logins, but it connects to eServiceID.Configuration and uses the
        /// configuration AccessRequest initialiser.
        /// </summary>
        public static ServiceAccessHost Login(string UserName, string Password,
                                IPAddress address, string MACAddress, bool bSecure)
        {
            //Standard login to the configuration service on the IP Office
            ServiceAccessHost host = new ServiceAccessHost();
            try
            {
                SslTcpClient client = new SslTcpClient();
                host.iRet = client.NegotiateConnection(address.ToString(), MACAddress, eServiceID.Configuration, bSecure);

                //If the connection failed, store the certificate error for additional investigation
                if (host.iRet == (int)SslTcpClient.eConnectMsg.ConnectFail)
                {
                    host.CertificateError = client.CertificateError;
                }
                if (host.iRet != (int)SslTcpClient.eConnectMsg.ConnectSucceed)
                {
                    host.ServiceAccess = null;
                    return host;
                }
                host.ServiceAccess = new IPOConfigServiceAccess(client.Stream);
                AccessRequest areq = IPOAccessRequestManager.InitialiseConfiguration(
                                host.ServiceAccess.AccessRequest);
                areq.UserName = UserName;
                areq.Password = Password;
                areq.NTUserName = SystemInformation.UserName;
                areq.IPv4 = client.LocalAddress;
                areq.MACAddress = MACFromIP(client.LocalAddress);
                host.ServiceAccess.NegotiateServiceAccess();

            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.Message);
            }
            return host;
        }        

        /// <summary>
        /// This function logs on to the configuration service using the given
        /// secure configuration port number.
        /// </summary>
        public static ServiceAccessHost SecureLogin(string UserName, string Password,
                                IPAddress address, string MACAddress, bool bSecure, int secureConfigPortNumber)
        {
            // Unlike Login, the connection is tried at most twice on the given port, and the retry
            // happens only when the result is ConnectFail. Any other failure code stops after the
            // first attempt.
            ServiceAccessHost host = new ServiceAccessHost();
            try
            {
                SslTcpClient client = null;
                int iAttempt = 0;
                do
                {
                    //If the previous connection failed, dispose of it and try once more
                    if (host.iRet != (int)SslTcpClient.eConnectMsg.ConnectSucceed)
                    {
                        if (client != null)
                        {
                            client.Dispose();
                            client = null;
                        }
                    }
                    client = new SslTcpClient();
                    host.iRet = client.NegotiateConnection(address.ToString(), MACAddress, eServiceID.Configuration, bSecure, secureConfigPortNumber);
                    iAttempt++;

                } while (iAttempt < 2 && host.iRet == (int)SslTcpClient.eConnectMsg.ConnectFail);

                //If the connection failed, store the certificate error for additional investigation
                if (host.iRet == (int)SslTcpClient.eConnectMsg.ConnectFail)
                {
                    host.CertificateError = client.CertificateError;
                }

                if (host.iRet != (int)SslTcpClient.eConnectMsg.ConnectSucceed)
                {
                    host.ServiceAccess = null;
                    return host;
                }
                host.ServiceAccess = new IPOConfigServiceAccess(client.Stream);
                AccessRequest areq = IPOAccessRequestManager.InitialiseConfiguration(
                                host.ServiceAccess.AccessRequest);
                areq.UserName = UserName;
                areq.Password = Password;
                areq.NTUserName = SystemInformation.UserName;
                areq.IPv4 = client.LocalAddress;
                areq.MACAddress = MACFromIP(client.LocalAddress);
                host.ServiceAccess.NegotiateServiceAccess();

            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.Message);
            }
            return host;
        }
        /// <summary>
        /// Sends GetConfigurationData with no payload and wraps the reply bytes in a MemoryStream.
        /// Returns null on failure. A successful reply with no payload also gives null, because
        /// constructing a MemoryStream from null throws and is caught.
        /// </summary>
        public MemoryStream LoadIPOConfigData()
        {
            MemoryStream ms = null;
            try
            {
                byte[] tmp = null;
                byte[] bResponse;
                if (SwitchCommand(eConfigurationAdminMsgID.GetConfigurationData, 0, ref tmp,
                                 out bResponse))
                    ms = new System.IO.MemoryStream(bResponse);

            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.Message);

            }
            return ms;
        }

        /// <summary>
        /// Sends the entire stream contents, from position 0, as SetConfigurationData, fragmented
        /// by SwitchCommand. A null stream throws inside the try block, and the method returns
        /// false.
        /// </summary>
        public bool SaveIPOConfigData(MemoryStream ms)
        {
            bool bRetVal = false;
            try
            {
                byte[] tmp = ms.ToArray();
                byte[] bResponse;
                if (SwitchCommand(eConfigurationAdminMsgID.SetConfigurationData,
                                  tmp.Length, ref tmp,
                                 out bResponse))
                    bRetVal = true;

            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.Message);
            }
            return bRetVal;
        }
        /// <summary>
        /// Reads the reply as 4-byte big-endian words with the top bit cleared. For example, 0x80
        /// 0x00 0x01 0x02 gives 258. Trailing bytes beyond a multiple of 4 are ignored, and a
        /// failed or empty reply gives an empty array.
        /// </summary>
        public long[] GetConfigurationAccess()
        {
            long[] ul = new long[0];
            byte[] bComamndData = new byte[0];
            byte[] bResponseData;
            if (SwitchCommand(eConfigurationAdminMsgID.GetConfigurationAccess,
                0, ref bComamndData, out bResponseData) && bResponseData != null)
            {
                int count = bResponseData.Length / 4;
                ul = new long[count];
                for (int i = 0; i < count; ++i)
                {
                    ul[i] += bResponseData[i * 4 + 0];
                    ul[i] <<= 8;
                    ul[i] += bResponseData[i * 4 + 1];
                    ul[i] <<= 8;
                    ul[i] += bResponseData[i * 4 + 2];
                    ul[i] <<= 8;
                    ul[i] += bResponseData[i * 4 + 3];
                    ul[i] &= 0x7fffffff;
                }
            }
            return ul;
        }
        /// <summary>
        /// Only the first word is tested, ANDed with the flag value of right. For example,
        /// rights[0] = 6 and a right of 2 give true. An empty array means no rights.
        /// </summary>
        public static bool HasRights(long[] rights, ManagedConfigServiceAccessType right)
        {
            if (rights.Length == 0)
            {
                return false;
            }
            long right1 = rights[0] & (int)right;
            return right1 != 0;
        }

    };
    class IPOPacketBase
    {
        internal IPOPacketBase() { }
        /// <summary>
        /// Calls to these helpers are dropped from callers compiled without DEBUG; this file
        /// defines DEBUG, so its packet traces stay in.
        /// </summary>
        [Conditional("DEBUG")]
        internal static void Trace(string str, byte[] raw)
        {
            StringBuilder message = new StringBuilder(str);
            message.Append(" ");
            foreach (byte rb in raw)
            {
                message.AppendFormat("0x{0:x2} ", rb);
            }
            Debug.WriteLine(message);
        }
        [Conditional("DEBUG")]
        internal protected void Trace(byte[] raw)
        {
            StringBuilder message = new StringBuilder();
            foreach (byte rb in raw)
            {
                message.AppendFormat("0x{0:x2} ", rb);
            }
            Debug.WriteLine(message);
        }
    };


    /// <summary>
    /// Handshake frame: byte 0 message code, bytes 1 and 2 the big-endian connection ID, bytes 3
    /// and 4 the big-endian payload length, then the payload. The payload length must be 6 to 1024
    /// bytes.
    /// </summary>
    sealed class IPOPacket : IPOPacketBase
    {
        eServiceAccessMessageCode m_eServiceAccessMessageCode;
        ushort m_ConnectionID;
        ushort m_length;
        byte[] m_raw;

        public eServiceAccessMessageCode ServiceAccessMessageCode
        {
            get
            {
                return m_eServiceAccessMessageCode;
            }
        }
        public ushort ConnectionID
        {
            get
            {
                return m_ConnectionID;
            }
        }
        public byte[] Raw
        {
            get
            {
                return m_raw;
            }
        }

        internal IPOPacket()
        {

        }

        /// <summary>
        /// Copies the payload. If it is null or outside 6 to 1024 bytes, m_raw stays null and the
        /// code and ID keep their defaults, so a later Pack fails.
        /// </summary>
        internal IPOPacket(eServiceAccessMessageCode ServiceAccessMessageCode, ushort ConnectionID,
                            byte[] raw)
        {
            try
            {
                m_raw = null;
                if (raw == null || raw.Length < IPOServiceAccess.MIN_PACKET_SIZE ||
                    raw.Length > IPOServiceAccess.MAX_PACKET_SIZE)
                    return;
                //
                m_raw = new byte[raw.Length];
                Array.Copy(raw, m_raw, raw.Length);

                m_eServiceAccessMessageCode = ServiceAccessMessageCode;
                m_ConnectionID = ConnectionID;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
        }
        /// <summary>
        /// Example: access_request with connection ID 0x0102 and a 30-byte payload gives the header
        /// bytes code, 0x01, 0x02, 0x00, 0x1E, followed by the 30 payload bytes.
        /// </summary>
        internal bool Pack(out byte[] raw)
        {
            bool ret = false;
            raw = null;
            if (m_raw == null)
                return ret;
            try
            {
                m_length = (ushort)(m_raw.Length);
                raw = new byte[m_length + 5];
                //
                raw[0] = (byte)m_eServiceAccessMessageCode;
                raw[1] = (byte)(m_ConnectionID / 256);
                raw[2] = (byte)(m_ConnectionID % 256);
                //
                raw[3] = (byte)(m_length / 256);
                raw[4] = (byte)(m_length % 256);

                Array.Copy(m_raw, 0, raw, 5, m_length);
                Trace("Packing ", raw);
                ret = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            return ret;
        }

        /// <summary>
        /// Reads the length from bytes 3 and 4 and rejects values outside 6 to 1024. The buffer
        /// must hold the 5 header bytes plus that length, or Array.Copy throws and the method
        /// returns false. Fields already set before a failure keep their new values.
        /// </summary>
        internal bool UnPack(byte[] raw)
        {
            bool ret = false;
            try
            {
                if (raw.Length < 4)
                    return ret;
                //
                m_length = (ushort)raw[3];
                m_length *= 0x100;
                m_length += raw[4];
                if (m_length < IPOServiceAccess.MIN_PACKET_SIZE ||
                    m_length > IPOServiceAccess.MAX_PACKET_SIZE)
                    return ret;
                //
                m_raw = null;
                m_raw = new byte[m_length];
                //
                m_eServiceAccessMessageCode = (eServiceAccessMessageCode)raw[0];
                // The connection ID is big-endian: bytes 0x12, 0x34 give 0x1234.
                m_ConnectionID = (ushort)(raw[1] * 256);
                m_ConnectionID += raw[2];
                //
                Array.Copy(raw, 5, m_raw, 0, m_length);
                // A separate copy of exactly header plus payload is traced, so the rest of the
                // reused receive buffer is not dumped.
                byte[] tRaw = new byte[m_length + 5];
                Array.Copy(raw, 0, tRaw, 0, m_length + 5);

                Trace("UnPacking ", tRaw);
                //

                ret = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.Message);
            }
            return ret;
        }
    };
    /// <summary>
    /// Handshake response payload: one length byte followed by the digest bytes; a length above 255
    /// would wrap in the byte cast.
    /// </summary>
    sealed class Response
    {
        byte[] bValue;
        internal Response(byte[] arr)
        {
            bValue = arr;
        }

        /// <summary>
        /// Replaces the bytes that the next Pack call will send.
        /// </summary>
        public byte[] Value
        {
            set
            {
                bValue = value;
            }
        }

        internal bool Pack(out byte[] raw)
        {
            bool ret = false;
            raw = null;
            try
            {
                raw = new byte[bValue.Length + 1];
                raw[0] = (byte)(bValue.Length);
                Array.Copy(bValue, 0, raw, 1, bValue.Length);
                ret = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.Write(e.Message);
            }
            return ret;
        }
    };
    /// <summary>
    /// Decoded handshake result. Status starts as Succeeded and Cause as NoCause, and these
    /// defaults stay when the payload is shorter than 6 bytes.
    /// </summary>
    public sealed class Result
    {
        eStatus m_Status = eStatus.Succeeded;
        eCause m_Cause = eCause.NoCause;
        int m_Data;

        public eStatus Status
        {
            get
            {
                return m_Status;
            }
        }
        public eCause Cause
        {
            get
            {
                return m_Cause;
            }
        }
        public int Data
        {
            get
            {
                return m_Data;
            }
        }
        public Result(byte[] raw)
        {
            UnPack(raw);
        }

        internal bool UnPack(byte[] raw)
        {
            bool ret = false;
            try
            {
                if (raw.Length < 6)
                    return ret;

                //
                m_Status = (eStatus)(raw[0]);
                m_Cause = (eCause)(raw[1]);
                m_Data = raw[2];
                m_Data <<= 8;
                m_Data += raw[3];
                m_Data <<= 8;
                m_Data += raw[4];
                m_Data <<= 8;
                m_Data += raw[5];
                ret = true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
            return ret;
        }
    };

    /// <summary>
    /// packs the security password type into a byte array
    /// </summary>
    sealed class SecurityPasswordType
    {
        /// <summary>
        /// The password type written as the first byte by Pack; it defaults to
        /// SecurityAdministrator.
        /// </summary>
        ePasswordType m_Type = ePasswordType.SecurityAdministrator;
        string m_UserName;
        string m_OldPassword;
        string m_NewPassword;

        public ePasswordType PasswordType
        {
            get { return m_Type; }
            set { m_Type = value; }

        }

        public string UserName
        {
            get
            {
                return m_UserName;
            }
            // Values longer than 127 characters are cut to 127. Assigning null throws from the
            // Length check, as in the two password setters.
            set
            {
                m_UserName = value;
                if (m_UserName.Length > 127)
                {
                    m_UserName = m_UserName.Substring(0, 127);
                }
            }
        }
        public string OldPassword
        {
            get { return m_OldPassword; }
            set
            {
                m_OldPassword = value;
                if (m_OldPassword.Length > 127)
                {
                    m_OldPassword = m_OldPassword.Substring(0, 127);
                }
            }
        }
        public string NewPassword
        {
            get { return m_NewPassword; }
            set
            {
                m_NewPassword = value;
                if (m_NewPassword.Length > 127)
                {
                    m_NewPassword = m_NewPassword.Substring(0, 127);
                }
            }
        }

        /// <summary>
        /// Layout: type byte, user name, 00 00, old password, 00 00, new password, 00 00, with text
        /// in UTF-16 big-endian. For example, user "ab", old "x" and new "y" give 1+4+2+2+2+2+2 =
        /// 15 bytes.
        /// </summary>
        public void Pack(out byte[] raw)
        {
            int len = 0;
            byte[] sUserName = new byte[] { };
            // A null user name writes only its two-byte terminator. The passwords are not
            // null-checked, so a null password makes GetBytes throw.
            if (UserName != null)
            {
                sUserName = Encoding.BigEndianUnicode.GetBytes(UserName);
            }
            byte[] sNull = new byte[] { 0x00, 0x00 };

            byte[] sOldPassword = new byte[] { };
            sOldPassword = Encoding.BigEndianUnicode.GetBytes(OldPassword);

            byte[] sNewPassword = new byte[] { };
            sNewPassword = Encoding.BigEndianUnicode.GetBytes(NewPassword);

            raw = new byte[1 +
                           sUserName.Length +
                           sOldPassword.Length +
                           sNewPassword.Length +
                           sNull.Length * 3];

            raw[len++] = (byte)m_Type;

            if (sUserName.Length != 0)
            {
                sUserName.CopyTo(raw, len);
                len += sUserName.Length;
            }
            sNull.CopyTo(raw, len);
            len += sNull.Length;

            sOldPassword.CopyTo(raw, len);
            len += sOldPassword.Length;

            sNull.CopyTo(raw, len);
            len += sNull.Length;

            sNewPassword.CopyTo(raw, len);
            len += sNewPassword.Length;

            sNull.CopyTo(raw, len);
            len += sNull.Length;

        }
    };


    /// <summary>
    /// Result of a Login call: the connection code, the certificate error for a ConnectFail, and
    /// the service access object that owns the stream.
    /// </summary>
    public class ServiceAccessHost : IDisposable
    {
        string m_CertificateError;
        IPOServiceAccess m_ServiceAccess = null;
        int m_iRet = 0;
        public ServiceAccessHost() { }
        public ServiceAccessHost(IPOServiceAccess serviceAccess, int iRet)
        {
            ServiceAccess = serviceAccess;
            this.iRet = iRet;
        }
        /// <summary>
        /// Disposes the service access, which closes its stream, then drops the reference, so
        /// repeated calls do nothing.
        /// </summary>
        public void Dispose()
        {
            if (ServiceAccess != null)
            {
                ServiceAccess.Dispose();
                ServiceAccess = null;
            }
        }
        public IPOServiceAccess ServiceAccess
        {
            get
            {
                return m_ServiceAccess;
            }
            set
            {
                m_ServiceAccess = value;
            }
        }
        /// <summary>
        /// Holds the SslTcpClient.eConnectMsg code of the connection step, and 0 until a login sets
        /// it.
        /// </summary>
        public int iRet
        {
            get
            {
                return m_iRet;
            }
            set
            {
                m_iRet = value;
            }
        }

        public string CertificateError
        {
            get { return this.m_CertificateError; }
            set { this.m_CertificateError = value; }
        }
    }
}
