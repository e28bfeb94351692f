using System;
using System.IO;
using System.Net;
using System.Text;

namespace Galdevia.IPOffice.SecurityManager.DataServices
{
    /// <summary>
    /// Access Ready (message code 1), the switch's first message: protocol version, switch
    /// variant and the switch's software version (major, minor, build).
    /// </summary>
    sealed class AccessReady
    {
        public byte ProtocolVersion;
        public byte Variant;
        public IPOVersion Version = new IPOVersion();

        internal AccessReady(byte[] raw)
        {
            if (raw != null && raw.Length >= 2)
            {
                ProtocolVersion = raw[0];
                Variant = raw[1];
                if (raw.Length >= 8)
                {
                    Version.UnPack(raw, 2);
                }
            }
        }
    }

    /// <summary>
    /// Access Request (message code 2): the application asking for a service, with its version,
    /// the access it wants, its capabilities, and the user it logs in as.
    /// Layout: application id, version (6 bytes), access type, capability count and capabilities,
    /// user info, user name (length + UTF-16 big-endian with byte-order mark), 0, then the
    /// Windows user name (same form), the local IPv4 address and MAC address.
    /// </summary>
    public sealed class AccessRequest
    {
        public eApplicationID ApplicationID;
        public IPOVersion ApplicationVersion = new IPOVersion();
        public byte[] AccessType = new byte[1];
        public byte[] Capabilities = new byte[0];
        public byte[] UserInfo = new byte[1];
        public string UserName = string.Empty;
        public string Password = string.Empty;
        public string NTUserName = string.Empty;
        public IPAddress IPv4;
        public byte[] MACAddress;

        /// <summary>Text as the switch keys it: byte-order mark + UTF-16 big-endian.</summary>
        private static byte[] UnicodeBig(string text)
        {
            byte[] body = Encoding.BigEndianUnicode.GetBytes(text ?? string.Empty);
            byte[] result = new byte[body.Length + 2];
            result[0] = 0xFE;
            result[1] = 0xFF;
            Array.Copy(body, 0, result, 2, body.Length);
            return result;
        }

        /// <summary>The password bytes that key the HMAC of the challenge's nonce.</summary>
        public byte[] PasswordBE
        {
            get { return UnicodeBig(Password); }
        }

        internal bool Pack(out byte[] raw)
        {
            raw = null;
            try
            {
                MemoryStream m = new MemoryStream();
                m.WriteByte((byte)ApplicationID);
                byte[] version = new byte[6];
                ApplicationVersion.Pack(ref version, 0);
                m.Write(version, 0, version.Length);
                m.Write(AccessType, 0, AccessType.Length);
                m.WriteByte((byte)Capabilities.Length);
                m.Write(Capabilities, 0, Capabilities.Length);
                m.Write(UserInfo, 0, UserInfo.Length);
                byte[] user = UnicodeBig(UserName);
                m.WriteByte((byte)user.Length);
                m.Write(user, 0, user.Length);
                m.WriteByte(0);
                byte[] ntUser = UnicodeBig(NTUserName);
                m.WriteByte((byte)ntUser.Length);
                m.Write(ntUser, 0, ntUser.Length);
                byte[] address = IPv4 != null ? IPv4.GetAddressBytes() : new byte[4];
                m.Write(address, 0, address.Length);
                byte[] mac = MACAddress ?? new byte[6];
                m.Write(mac, 0, mac.Length);
                raw = m.ToArray();
                return true;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                return false;
            }
        }
    }

    /// <summary>
    /// Challenge (message code 3): interface id and version, the switch's capabilities and the
    /// nonce the client answers with its HMAC.
    /// </summary>
    sealed class Challenge
    {
        public byte InterfaceID;
        public byte InterfaceVersion;
        public byte[] Capabilities = new byte[0];
        public byte[] Nonce = new byte[0];

        internal Challenge(byte[] raw)
        {
            if (raw == null || raw.Length < 3)
            {
                return;
            }
            InterfaceID = raw[0];
            InterfaceVersion = raw[1];
            int count = raw[2];
            int offset = 3;
            if (raw.Length < offset + count + 1)
            {
                return;
            }
            Capabilities = new byte[count];
            Array.Copy(raw, offset, Capabilities, 0, count);
            offset += count;
            int nonceLength = Math.Min(raw[offset], raw.Length - offset - 1);
            Nonce = new byte[nonceLength];
            Array.Copy(raw, offset + 1, Nonce, 0, nonceLength);
        }
    }
}

namespace Galdevia.IPOffice.SecurityManager.DataServices
{
    public partial class SslTcpClient
    {
        /// <summary>What NegotiateConnection returns.</summary>
        public enum eConnectMsg
        {
            ConnectSocketFail = -2,
            ConnectFail = -1,
            ConnectError = 0,
            ConnectSucceed = 1
        }
    }
}
