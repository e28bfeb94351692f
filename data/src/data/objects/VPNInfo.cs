/*
 * Decodes VPN status carried in SSI messages into a tree of data objects. VPNInfo holds a keyed
 * list of tunnels and a keyed list of SSL VPN services, and each list element is a one-field
 * wrapper around a Tunnel or an SSLVPNService; each service in turn holds a keyed list of alarm
 * entries. The caller hands each object's decodeFields a field number (or, for the lists, an
 * element index) together with the bit data and the message. The object either stores the decoded
 * value in a public member or, for get-reference messages, returns what decodeGetRefObjectMessage
 * yields. Failures are rethrown as SSACommException with DECODING_ERROR for MessageFormatException
 * and IMPLEMENTATION_ERROR for CreateObjectException. Getters and ToString only read members,
 * which stay null until their field has been decoded.
 */
using System;
using comm;
using Galdevia.Sbcc.EventLogging;
using data.basictypes;
using data.enums;

namespace data.objects
{
    /// <summary>
    /// Root object whose two field numbers map to the tunnel list and the SSL VPN service list.
    /// Both lists stay null until a message carries that field, so callers of the getters must
    /// allow for null.
    /// </summary>
    public class VPNInfo : DataObject
    {
        private const long serialVersionUID = (long)0x1L;
        /// <summary>
        /// These are the field numbers decodeFields switches on. Renumbering one changes which
        /// incoming field fills which list.
        /// </summary>
        public const int ID_TUNNELS = 0;
        public const int ID_SSL_VPN_SERVICES = 1;
        /// <summary>
        /// Set only by decodeFields for field 0. The current value is passed into decodeListField
        /// along with the list type's name, and the result replaces it.
        /// </summary>
        public VPNInfo.TunnelsList tunnels;
        public VPNInfo.SSLVPNServicesList sslServices;
        #region Method
        /// <summary>
        /// Both constructors leave the lists null. The index form hands its index to DataObject,
        /// and ToString reports it through getIndex.
        /// </summary>
        public VPNInfo()
            : base()
        {
            tunnels = null;
            sslServices = null;
        }

        public VPNInfo(int index)
            : base(index)
        {
            tunnels = null;
            sslServices = null;
        }

        /// <summary>
        /// Called once per incoming field, and field.getIntValue() picks the member. For a
        /// get-reference message, the current list (possibly null) goes to
        /// decodeGetRefObjectMessage and that result is returned at once, leaving the member
        /// untouched. For any other message, the list is decoded, stored, and null is returned.
        /// Example: field 1 with an ordinary message replaces sslServices and returns null.
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
        {
            try
            {
                switch (field.getIntValue())
                {
                    case ID_TUNNELS:
                        // The get-reference check has to come before decoding so that such a
                        // request never overwrites the stored list.
                        if (message.isGetRefObject())
                            return decodeGetRefObjectMessage(data, tunnels);
                        else
                            tunnels = (VPNInfo.TunnelsList)decodeListField(field, data, message, (VPNInfo.TunnelsList)tunnels, java.lang.Class.FromType(typeof(VPNInfo.TunnelsList)).getName());
                        break;
                    case ID_SSL_VPN_SERVICES:
                        if (message.isGetRefObject())
                            return decodeGetRefObjectMessage(data, sslServices);
                        else
                            sslServices = (VPNInfo.SSLVPNServicesList)decodeListField(field, data, message, (VPNInfo.SSLVPNServicesList)sslServices, java.lang.Class.FromType(typeof(VPNInfo.SSLVPNServicesList)).getName());
                        break;
                   // Any field number other than 0 or 1 is logged and rejected with
                   // DECODING_ERROR.
                   default:
                        TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new SSACommException(SSACommException.DECODING_ERROR);
                }
            }
            catch (MessageFormatException formatException)
            {
                // A malformed field is logged with the name getFieldIDName gives it, then surfaces
                // to the caller only as a DECODING_ERROR SSACommException built from the error
                // code alone.
                TraceLogger.LogException(formatException);
                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + formatException.Message);
                throw new SSACommException(SSACommException.DECODING_ERROR);
            }
            catch (CreateObjectException createException)
            {
                // A CreateObjectException is reported as IMPLEMENTATION_ERROR, which lets callers
                // tell it apart from malformed data.
                TraceLogger.LogException(createException);
                throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
            }
            // Reached only after an ordinary decode has stored its value. Null here means the
            // field was taken into this object and nothing is handed back.
            return null;
        }

        /// <summary>
        /// Returns the list as last decoded, or null if no message has carried field 1 yet.
        /// </summary>
        public virtual VPNInfo.SSLVPNServicesList getSSLVPNServices()
        {
            return sslServices;
        }

        /// <summary>
        /// Returns the list as last decoded, or null if no message has carried field 0 yet.
        /// </summary>
        public virtual VPNInfo.TunnelsList getTunnels()
        {
            return tunnels;
        }

        /// <summary>
        /// Starts with "Index: n" and appends each list in parentheses only when it is non-null.
        /// Example: if only tunnels were decoded, the result reads "Index: 3, Tunnels: (...)". The
        /// list text may span several lines, because list ToString separates elements with
        /// newlines.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("Index: ");
            sb.Append(getIndex());
            if (tunnels != null)
            {
                sb.Append(", Tunnels: (");
                sb.Append(tunnels.ToString());
                sb.Append(")");
            }
            if (sslServices != null)
            {
                sb.Append(", SSLVPNServices: (");
                sb.Append(sslServices.ToString());
                sb.Append(")");
            }
            return sb.ToString();
        }
        #endregion

        #region Inner Class
        /// <summary>
        /// Element type of SSLVPNAlarmList. It is a wrapper whose only field, number 0, is an
        /// embedded Alarm.SSLVPNAlarm, so each alarm gets an index within its list.
        /// </summary>
        public class SSLVPNAlarmEntry : DataObject
        {
            private const long serialVersionUID = (long)0x1L;
            public const int ID_ALARM_INFO = 0;
            public Alarm.SSLVPNAlarm SSLVPNAlarm;
            #region Method
            public SSLVPNAlarmEntry()
                : base()
            {
                SSLVPNAlarm = null;
            }

            public SSLVPNAlarmEntry(int index)
                : base(index)
            {
                SSLVPNAlarm = null;
            }

            /// <summary>
            /// Rejects any field number other than 0 before looking at the message. For field 0, a
            /// get-reference message returns the get-ref result for the current alarm; any other
            /// message decodes the embedded alarm into SSLVPNAlarm and returns null. Unlike
            /// VPNInfo, failures here are rethrown without logging.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                try
                {
                    if (field.getIntValue() != ID_ALARM_INFO)
                        throw new SSACommException(SSACommException.DECODING_ERROR);
                    if (message.isGetRefObject())
                        return decodeGetRefObjectMessage(data, SSLVPNAlarm);
                    else
                        this.SSLVPNAlarm = (Alarm.SSLVPNAlarm)decodeEmbeddedObjectField(data, message, this.SSLVPNAlarm, java.lang.Class.FromType(typeof(Alarm.SSLVPNAlarm)).getName());
                }
                catch (MessageFormatException)
                {
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException)
                {
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual Alarm.SSLVPNAlarm getSSLVPNAlarm()
            {
                return this.SSLVPNAlarm;
            }

            /// <summary>
            /// Produces "Index: n", followed by the alarm in parentheses once one has been decoded.
            /// </summary>
            public override string ToString()
            {
                string ret = "Index: " + getIndex();
                if (SSLVPNAlarm != null)
                {
                    ret = ret + ", SSLVPNAlarm: (" + SSLVPNAlarm.ToString() + ")";
                }
                return ret;
            }
            #endregion
        }

        /// <summary>
        /// Sorted, keyed list of SSLVPNAlarmEntry objects. Its decodeFields receives an element
        /// index in the Cardinal instead of a field number.
        /// </summary>
        public class SSLVPNAlarmList : SortedDataObjectList
        {
            private const long serialVersionUID = (long)-276816124815611858L;
            /// <summary>
            /// For get-reference messages, only the element index is passed to
            /// decodeGetRefObjectMessage and that result is returned. Otherwise the list-level
            /// decodeListField is called with the entry type's name and the index, its result is
            /// discarded, and null is returned.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    else
                    {
                        // This overload takes the element type name and an index, not a field and
                        // a current value as the object-level calls do.
                        decodeListField(data, message, java.lang.Class.FromType(typeof(VPNInfo.SSLVPNAlarmEntry)).getName(), index.getIntValue());
                    }
                }
                catch (MessageFormatException)
                {
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException)
                {
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            /// <summary>
            /// Fetches the value stored under key and casts it to SSLVPNAlarmEntry. The cast throws
            /// InvalidCastException if a stored value is of another type.
            /// </summary>
            public virtual VPNInfo.SSLVPNAlarmEntry getElement(int key)
            {
                return (VPNInfo.SSLVPNAlarmEntry)this.get(key);
            }

            /// <summary>
            /// Joins each entry's ToString in the order values() yields them, with a newline
            /// between entries and none after the last. An empty list gives an empty string.
            /// Example: two entries give "Index: 1...\nIndex: 4...".
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder ret = new System.Text.StringBuilder("");
                if (!this.isEmpty())
                {
                    Object[] array = this.values().toArray();
                    for (int i = 0; i < array.Length; i++)
                    {
                        ret.Append(((VPNInfo.SSLVPNAlarmEntry)array[i]).ToString());
                        if (i < (array.Length - 1))
                            ret.Append("\n");
                    }
                }
                return ret.ToString();
            }
        }

        /// <summary>
        /// Status and settings of one SSL VPN service, decoded one field at a time. The 28 field
        /// numbers, 0 to 27, each map to exactly one member.
        /// </summary>
        public class SSLVPNService : DataObject
        {
            private const long serialVersionUID = (long)0x1L;

            /// <summary>
            /// Wire field numbers for decodeFields. They run contiguously from 0, and the switch
            /// has one case per constant, so adding a field means adding both a constant and a
            /// case.
            /// </summary>
            public const int ID_NAME = 0;
            public const int ID_SERVER_TYPE = 1;
            public const int ID_SERVER_ADDRESS = 2;
            public const int ID_PROTOCOL = 3;
            public const int ID_LOCAL_TCP_ADDRESS = 4;
            public const int ID_LOCAL_TCP_PORT = 5;
            public const int ID_REMOTE_TCP_ADDRESS = 6;
            public const int ID_REMOTE_TCP_PORT = 7;
            public const int ID_LOCAL_UDP_ADDRESS = 8;
            public const int ID_LOCAL_UDP_PORT = 9;
            public const int ID_REMOTE_UDP_ADDRESS = 10;
            public const int ID_REMOTE_UDP_PORT = 11;
            public const int ID_LAST_CONNECT_TIME = 12;
            public const int ID_MISSED_HEARTBEATS = 13;
            public const int ID_MISSED_KEEPALIVES = 14;
            public const int ID_FALLBACK = 15;
            public const int ID_SET_FALLBACK = 16;
            public const int ID_LAST_DISCONNECT_TIME = 17;
            public const int ID_TUNNEL_IP_ADDRESS = 18;
            public const int ID_TUNNEL_SUBNET_MASK = 19;
            public const int ID_TUNNEL_GW_ADDRESS = 20;
            public const int ID_TUNNEL_DOMAIN = 21;
            public const int ID_PRIMARY_DNS_ADDRESS = 22;
            public const int ID_SECONDARY_DNS_ADDRESS = 23;
            public const int ID_PRIMARY_WINS_ADDRESS = 24;
            public const int ID_SECONDARY_WINS_ADDRESS = 25;
            public const int ID_ALARM_LIST = 26;
            public const int ID_ACCOUNT_NAME = 27;

            public SSIString name;
            public SSLServerTypeEnum serverType;
            public SSIString serverAddress;
            public TransportProtocolEnum protocol;
            public IPAddress localTCPAddress;
            public Cardinal localTCPPort;
            public IPAddress remoteTCPAddress;
            public Cardinal remoteTCPPort;
            public IPAddress localUDPAddress;
            public Cardinal localUDPPort;
            public IPAddress remoteUDPAddress;
            public Cardinal remoteUDPPort;
            public SwitchTime lastConnectTime;
            public Cardinal missedHeartbeats;
            public Cardinal missedKeepalives;
            /// <summary>
            /// A plain bool, so unlike the other members it cannot be null and starts as false. As
            /// a result, ToString always prints it and isInFallback cannot tell "reported false"
            /// from "never decoded".
            /// </summary>
            public bool fallback;
            /// <summary>
            /// Holds a Command rather than a value. Together with alarmList, it is one of only two
            /// members whose decoding honours get-reference messages.
            /// </summary>
            public Command setFallback;
            public SwitchTime lastDisconnectTime;
            public IPAddress tunnelIPAddress;
            public IPAddress tunnelSubnetMask;
            public IPAddress tunnelGWAddress;
            public SSIString tunnelDomain;
            public IPAddress primaryDNSAddress;
            public IPAddress secondaryDNSAddress;
            public IPAddress primaryWINSAddress;
            public IPAddress secondaryWINSAddress;
            public VPNInfo.SSLVPNAlarmList alarmList;
            public SSIString accountName;
            #region Method
            /// <summary>
            /// Every reference member starts null and fallback starts false. The two constructors
            /// differ only in whether an index reaches DataObject.
            /// </summary>
            public SSLVPNService()
                : base()
            {
                this.name = null;
                this.serverType = null;
                this.serverAddress = null;
                this.protocol = null;
                this.localTCPAddress = null;
                this.localTCPPort = null;
                this.remoteTCPAddress = null;
                this.remoteTCPPort = null;
                this.localUDPAddress = null;
                this.localUDPPort = null;
                this.remoteUDPAddress = null;
                this.remoteUDPPort = null;
                this.lastConnectTime = null;
                this.missedHeartbeats = null;
                this.missedKeepalives = null;
                this.fallback = false;
                this.setFallback = null;
                this.lastDisconnectTime = null;
                this.tunnelIPAddress = null;
                this.tunnelSubnetMask = null;
                this.tunnelGWAddress = null;
                this.tunnelDomain = null;
                this.primaryDNSAddress = null;
                this.secondaryDNSAddress = null;
                this.primaryWINSAddress = null;
                this.secondaryWINSAddress = null;
                this.alarmList = null;
                this.accountName = null;
            }

            /// <summary>
            /// Same initial state as the parameterless constructor, except that DataObject keeps
            /// the given index for getIndex.
            /// </summary>
            public SSLVPNService(int index)
                : base(index)
            {
                this.name = null;
                this.serverType = null;
                this.serverAddress = null;
                this.protocol = null;
                this.localTCPAddress = null;
                this.localTCPPort = null;
                this.remoteTCPAddress = null;
                this.remoteTCPPort = null;
                this.localUDPAddress = null;
                this.localUDPPort = null;
                this.remoteUDPAddress = null;
                this.remoteUDPPort = null;
                this.lastConnectTime = null;
                this.missedHeartbeats = null;
                this.missedKeepalives = null;
                this.fallback = false;
                this.setFallback = null;
                this.lastDisconnectTime = null;
                this.tunnelIPAddress = null;
                this.tunnelSubnetMask = null;
                this.tunnelGWAddress = null;
                this.tunnelDomain = null;
                this.primaryDNSAddress = null;
                this.secondaryDNSAddress = null;
                this.primaryWINSAddress = null;
                this.secondaryWINSAddress = null;
                this.alarmList = null;
                this.accountName = null;
            }

            /// <summary>
            /// Switches on the field number and decodes into the matching member, using the typed
            /// helper for its kind (string, enum, IP address, Cardinal, SwitchTime, boolean). Those
            /// cases do not look at whether the message is a get-reference one. Only fields 16 and
            /// 26 check this and return the get-ref result early. Each ordinary decode replaces the
            /// member, and the method returns null.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                try
                {
                    switch (field.getIntValue())
                    {
                        case ID_NAME:
                            name = decodeSSIStringField(field, data, message);
                            break;

                        case ID_SERVER_TYPE:
                            // Enum fields pass the enum's class name to decodeEnumField and cast
                            // the returned object back to that enum type.
                            serverType
                                    = (SSLServerTypeEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(SSLServerTypeEnum)).getName());
                            break;

                        case ID_SERVER_ADDRESS:
                            serverAddress = decodeSSIStringField(field, data, message);
                            break;

                        case ID_PROTOCOL:
                            protocol
                                    = (TransportProtocolEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(TransportProtocolEnum)).getName());
                            break;

                        case ID_LOCAL_TCP_ADDRESS:
                            localTCPAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_LOCAL_TCP_PORT:
                            localTCPPort = decodeCardinalField(field, data, message);
                            break;

                        case ID_REMOTE_TCP_ADDRESS:
                            remoteTCPAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_REMOTE_TCP_PORT:
                            remoteTCPPort = decodeCardinalField(field, data, message);
                            break;

                        case ID_LOCAL_UDP_ADDRESS:
                            localUDPAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_LOCAL_UDP_PORT:
                            localUDPPort = decodeCardinalField(field, data, message);
                            break;

                        case ID_REMOTE_UDP_ADDRESS:
                            remoteUDPAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_REMOTE_UDP_PORT:
                            remoteUDPPort = decodeCardinalField(field, data, message);
                            break;

                        case ID_LAST_CONNECT_TIME:
                            lastConnectTime = decodeSwitchTimeField(field, data, message);
                            break;

                        case ID_MISSED_HEARTBEATS:
                            missedHeartbeats = decodeCardinalField(field, data, message);
                            break;

                        case ID_MISSED_KEEPALIVES:
                            missedKeepalives = decodeCardinalField(field, data, message);
                            break;

                        // decodeBooleanField yields a bool directly, so this member is overwritten
                        // with true or false and never becomes null.
                        case ID_FALLBACK:
                            fallback = decodeBooleanField(field, data, message);
                            break;

                        case ID_SET_FALLBACK:
                            // The get-reference check must stay ahead of decodeCommandField so
                            // that such a request returns the existing command instead of
                            // replacing it. The current command and the Command type name are
                            // passed in, and the result replaces setFallback.
                            if (message.isGetRefObject())
                                return decodeGetRefObjectMessage(data, setFallback);
                            else
                                setFallback = decodeCommandField(data, message, setFallback, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
                            break;

                        case ID_LAST_DISCONNECT_TIME:
                            lastDisconnectTime = decodeSwitchTimeField(field, data, message);
                            break;

                        case ID_TUNNEL_IP_ADDRESS:
                            tunnelIPAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_TUNNEL_SUBNET_MASK:
                            tunnelSubnetMask = decodeIPAddressField(field, data, message);
                            break;

                        case ID_TUNNEL_GW_ADDRESS:
                            tunnelGWAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_TUNNEL_DOMAIN:
                            tunnelDomain = decodeSSIStringField(field, data, message);
                            break;

                        case ID_PRIMARY_DNS_ADDRESS:
                            primaryDNSAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_SECONDARY_DNS_ADDRESS:
                            secondaryDNSAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_PRIMARY_WINS_ADDRESS:
                            primaryWINSAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_SECONDARY_WINS_ADDRESS:
                            secondaryWINSAddress = decodeIPAddressField(field, data, message);
                            break;

                        case ID_ALARM_LIST:
                            // Same pattern as VPNInfo's lists. A get-reference message returns the
                            // get-ref result for the current alarm list; otherwise the list is
                            // decoded from the current one and replaces it.
                            if (message.isGetRefObject())
                                return decodeGetRefObjectMessage(data, alarmList);
                            else
                                alarmList = (VPNInfo.SSLVPNAlarmList)decodeListField(field, data, message, (VPNInfo.SSLVPNAlarmList)alarmList, java.lang.Class.FromType(typeof(VPNInfo.SSLVPNAlarmList)).getName());
                            break;

                        case ID_ACCOUNT_NAME:
                            accountName = decodeSSIStringField(field, data, message);
                            break;

                        // Numbers outside 0 to 27 are rejected with DECODING_ERROR. Unlike VPNInfo
                        // and Tunnel, this class logs nothing first.
                        default:
                            throw new SSACommException(SSACommException.DECODING_ERROR);

                    }
                }
                catch (MessageFormatException)
                {
                    // Malformed data maps to DECODING_ERROR and object-creation failure to
                    // IMPLEMENTATION_ERROR, without logging the original exception.
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException)
                {
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            /// <summary>
            /// Like the other getters below, it returns the member exactly as decoded, which is
            /// null until its field has arrived.
            /// </summary>
            public virtual SSIString getAccountName()
            {
                return accountName;
            }

            public virtual VPNInfo.SSLVPNAlarmList getAlarmList()
            {
                return alarmList;
            }

            /// <summary>
            /// Exposes the field-16 member setFallback under a different name; it is null until a
            /// command field has been decoded.
            /// </summary>
            public virtual Command getFallbackCommand()
            {
                return setFallback;
            }

            public virtual SwitchTime getLastConnectionTime()
            {
                return lastConnectTime;
            }

            public virtual SwitchTime getLastDisconnectionTime()
            {
                return lastDisconnectTime;
            }

            public virtual IPAddress getLocalTCPAddress()
            {
                return localTCPAddress;
            }

            public virtual Cardinal getLocalTCPPort()
            {
                return localTCPPort;
            }

            public virtual IPAddress getLocalUDPAddress()
            {
                return localUDPAddress;
            }

            public virtual Cardinal getLocalUDPPort()
            {
                return localUDPPort;
            }

            public virtual Cardinal getMissedHeartbeats()
            {
                return missedHeartbeats;
            }

            public virtual Cardinal getMissedKeepalives()
            {
                return missedKeepalives;
            }

            public virtual SSIString getName()
            {
                return name;
            }

            public virtual IPAddress getPrimaryDNSAddress()
            {
                return primaryDNSAddress;
            }

            public virtual IPAddress getPrimaryWINSAddress()
            {
                return primaryWINSAddress;
            }

            public virtual TransportProtocolEnum getProtocol()
            {
                return protocol;
            }

            public virtual IPAddress getRemoteTCPAddress()
            {
                return remoteTCPAddress;
            }

            public virtual Cardinal getRemoteTCPPort()
            {
                return remoteTCPPort;
            }

            public virtual IPAddress getRemoteUDPAddress()
            {
                return remoteUDPAddress;
            }

            public virtual Cardinal getRemoteUDPPort()
            {
                return remoteUDPPort;
            }

            public virtual IPAddress getSecondaryDNSAddress()
            {
                return secondaryDNSAddress;
            }

            public virtual IPAddress getSecondaryWINSAddress()
            {
                return this.secondaryWINSAddress;
            }

            public virtual SSIString getServerAddress()
            {
                return this.serverAddress;
            }

            public virtual SSLServerTypeEnum getServerType()
            {
                return this.serverType;
            }

            public virtual SSIString getTunnelDomain()
            {
                return this.tunnelDomain;
            }

            public virtual IPAddress getTunnelGWAddress()
            {
                return this.tunnelGWAddress;
            }

            public virtual IPAddress getTunnelIPAddress()
            {
                return this.tunnelIPAddress;
            }

            public virtual IPAddress getTunnelSubnetMask()
            {
                return this.tunnelSubnetMask;
            }

            /// <summary>
            /// Returns false both when the service reported false and when field 15 has never been
            /// decoded, since the bool cannot record absence.
            /// </summary>
            public virtual bool isInFallback()
            {
                return this.fallback;
            }

            /// <summary>
            /// Appends ", Label: value" for each non-null member in field-number order. There is no
            /// index prefix, because SSLVPNServiceInfo.ToString adds its own. Example: with only
            /// the name decoded, the result is ", Name: &lt;name&gt;, Fallback: &lt;flag text&gt;".
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder ret = new System.Text.StringBuilder();
                if (name != null)
                {
                    ret.Append(", Name: ");
                    ret.Append(name.ToString());
                }
                if (serverType != null)
                {
                    ret.Append(", ServerType: ");
                    ret.Append(serverType.ToString());
                }
                if (serverAddress != null)
                {
                    ret.Append(", ServerAddress: ");
                    ret.Append(serverAddress.ToString());
                }
                if (protocol != null)
                {
                    ret.Append(", Protocol: ");
                    ret.Append(protocol.ToString());
                }
                if (localTCPAddress != null)
                {
                    ret.Append(", localTCPAddress: ");
                    ret.Append(localTCPAddress.ToString());
                }
                if (localTCPPort != null)
                {
                    ret.Append(", localTCPPort: ");
                    ret.Append(localTCPPort.ToString());
                }
                if (remoteTCPAddress != null)
                {
                    ret.Append(", EemoteAddress: ");
                    ret.Append(remoteTCPAddress.ToString());
                }
                if (remoteTCPPort != null)
                {
                    ret.Append(", remoteTCPPort: ");
                    ret.Append(remoteTCPPort.ToString());
                }
                if (localUDPAddress != null)
                {
                    ret.Append(", LocalUDPAddress: ");
                    ret.Append(localUDPAddress.ToString());
                }
                if (localUDPPort != null)
                {
                    ret.Append(", LocalUDPPort: ");
                    ret.Append(localUDPPort.ToString());
                }
                if (remoteUDPAddress != null)
                {
                    ret.Append(", RemoteUDPAddress: ");
                    ret.Append(remoteUDPAddress.ToString());
                }
                if (remoteUDPPort != null)
                {
                    ret.Append(", RemoteUDPPort: ");
                    ret.Append(remoteUDPPort.ToString());
                }
                if (lastConnectTime != null)
                {
                    ret.Append(", LastConnectTime: ");
                    ret.Append(lastConnectTime.ToString());
                }
                if (missedHeartbeats != null)
                {
                    ret.Append(", MissedHeartbeats: ");
                    ret.Append(missedHeartbeats.ToString());
                }
                if (missedKeepalives != null)
                {
                    ret.Append(", MissedKeepalives: ");
                    ret.Append(missedKeepalives.ToString());
                }
                // The flag is appended unconditionally because a bool has no unset state. Its text
                // comes from BooleantoString rather than bool formatting.
                ret.Append(", Fallback: ");
                ret.Append(BooleantoString(fallback));
                if (setFallback != null)
                {
                    ret.Append(", SetFallback: ");
                    ret.Append(setFallback.ToString());
                }
                if (lastDisconnectTime != null)
                {
                    ret.Append(", LastDisconnectTime: ");
                    ret.Append(lastDisconnectTime.ToString());
                }
                if (tunnelIPAddress != null)
                {
                    ret.Append(", TunnelIPAddress: ");
                    ret.Append(tunnelIPAddress.ToString());
                }
                if (tunnelSubnetMask != null)
                {
                    ret.Append(", TunnelSubnetMask: ");
                    ret.Append(tunnelSubnetMask.ToString());
                }
                if (tunnelGWAddress != null)
                {
                    ret.Append(", TunnelGWAddress: ");
                    ret.Append(tunnelGWAddress.ToString());
                }
                if (tunnelDomain != null)
                {
                    ret.Append(", TunnelDomain: ");
                    ret.Append(tunnelDomain.ToString());
                }
                if (primaryDNSAddress != null)
                {
                    ret.Append(", PrimaryDNSAddress: ");
                    ret.Append(primaryDNSAddress.ToString());
                }
                if (secondaryDNSAddress != null)
                {
                    ret.Append(", SecondaryDNSAddress: ");
                    ret.Append(secondaryDNSAddress.ToString());
                }
                if (primaryWINSAddress != null)
                {
                    ret.Append(", PrimaryWINSAddress: ");
                    ret.Append(primaryWINSAddress.ToString());
                }
                if (secondaryWINSAddress != null)
                {
                    ret.Append(", SecondaryWINSAddress: ");
                    ret.Append(secondaryWINSAddress.ToString());
                }
                // The alarm list's own ToString puts newlines between entries, so this part spans
                // several lines when more than one alarm is present.
                if (alarmList != null)
                {
                    ret.Append(", AlarmList: ");
                    ret.Append(alarmList.ToString());
                }
                if (accountName != null)
                {
                    ret.Append(", AccountName: ");
                    ret.Append(accountName.ToString());
                }
                return ret.ToString();
            }
            #endregion
        }

        /// <summary>
        /// Element type of SSLVPNServicesList. It is a wrapper whose single field 0 embeds one
        /// SSLVPNService, which gives each service an index in the list.
        /// </summary>
        public class SSLVPNServiceInfo : DataObject
        {
            private const long serialVersionUID = (long)0x1L;
            public const int ID_SSL_TUNNEL_INFO = 0;

            public VPNInfo.SSLVPNService sslTunnelInfo;
            #region Method
            public SSLVPNServiceInfo()
                : base()
            {
                this.sslTunnelInfo = null;
            }

            public SSLVPNServiceInfo(int index)
                : base(index)
            {
                this.sslTunnelInfo = null;
            }

            /// <summary>
            /// Accepts field 0 only and rejects anything else with DECODING_ERROR. A get-reference
            /// message returns the get-ref result for the current service; any other message
            /// decodes the embedded SSLVPNService, stores it in sslTunnelInfo, and returns null.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                try
                {
                    if (field.getIntValue() != ID_SSL_TUNNEL_INFO)
                        throw new SSACommException(SSACommException.DECODING_ERROR);
                    if (message.isGetRefObject())
                        return decodeGetRefObjectMessage(data, sslTunnelInfo);
                    else
                        this.sslTunnelInfo = (VPNInfo.SSLVPNService)decodeEmbeddedObjectField(data, message, this.sslTunnelInfo, java.lang.Class.FromType(typeof(VPNInfo.SSLVPNService)).getName());
                }
                catch (MessageFormatException)
                {
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException)
                {
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            /// <summary>
            /// Returns the embedded service, which is null until field 0 has been decoded.
            /// </summary>
            public virtual VPNInfo.SSLVPNService getSSLVPNServiceInfo()
            {
                return this.sslTunnelInfo;
            }

            /// <summary>
            /// Wraps the service's text in parentheses after "Index: n". Because that text begins
            /// with ", " once any service field is set, the result reads "Index: n,
            /// SSLVPNServiceInfo: (, Name: ...)".
            /// </summary>
            public override string ToString()
            {
                string ret = "Index: " + getIndex();
                if (sslTunnelInfo != null)
                {
                    ret = ret + ", SSLVPNServiceInfo: (" + sslTunnelInfo.ToString() + ")";
                }
                return ret;
            }
            #endregion
        }

        /// <summary>
        /// Keyed list of SSLVPNServiceInfo wrappers. decodeFields receives an element index and
        /// follows the same two paths as SSLVPNAlarmList.
        /// </summary>
        public class SSLVPNServicesList : SortedDataObjectList
        {
            private const long serialVersionUID = 1928715093900130973L;
            /// <summary>
            /// Forwards the index, not a field number. A get-reference message returns the get-ref
            /// result for that index; any other message decodes an SSLVPNServiceInfo at that index
            /// through the list-level decodeListField and returns null.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    else
                    {
                        this.decodeListField(data, message, java.lang.Class.FromType(typeof(VPNInfo.SSLVPNServiceInfo)).getName(), index.getIntValue());
                    }
                }
                catch (MessageFormatException)
                {
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException)
                {
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            /// <summary>
            /// Fetches the wrapper stored under key. The cast throws InvalidCastException if a
            /// stored value is not an SSLVPNServiceInfo.
            /// </summary>
            public virtual VPNInfo.SSLVPNServiceInfo getElement(int key)
            {
                return (VPNInfo.SSLVPNServiceInfo)this.get(key);
            }

            /// <summary>
            /// Puts one wrapper per line with no trailing newline, and gives an empty string for an
            /// empty list. Since each service prints on one line unless it has several alarms, a
            /// line does not always equal one service.
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder ret = new System.Text.StringBuilder("");
                if (!this.isEmpty())
                {
                    Object[] array = this.values().toArray();
                    for (int i = 0; i < array.Length; i++)
                    {
                        ret.Append(((VPNInfo.SSLVPNServiceInfo)array[i]).ToString());
                        if (i < (array.Length - 1))
                            ret.Append("\n");
                    }
                }
                return ret.ToString();
            }
        }

        /// <summary>
        /// One tunnel's name, type, remote endpoint and associated flag, decoded from field numbers
        /// 0 to 3. None of these fields check for get-reference messages.
        /// </summary>
        public class Tunnel : DataObject
        {
            private const long serialVersionUID = (long)0x1L;
            public const int ID_NAME = 0;
            public const int ID_TYPE = 1;
            public const int ID_REMOTE_ENDPOINT = 2;
            public const int ID_ASSOCIATED = 3;

            public SSIString name;
            public TunnelTypeEnum type;
            public IPAddress remoteEndpoint;
            /// <summary>
            /// Starts false and cannot be null, so isAssociated returns false both when the tunnel
            /// reported false and when field 3 never arrived.
            /// </summary>
            public bool associated;
            #region Method
            public Tunnel()
                : base()
            {
                this.name = null;
                this.type = null;
                this.remoteEndpoint = null;
                this.associated = false;
            }

            public Tunnel(int index)
                : base(index)
            {
                this.name = null;
                this.type = null;
                this.remoteEndpoint = null;
                this.associated = false;
            }

            /// <summary>
            /// Same switch-and-store pattern as SSLVPNService, but with logging. Unknown numbers
            /// are logged before DECODING_ERROR, and a malformed field is logged under the name
            /// getFieldIDName gives it. Every accepted field replaces its member, and null is
            /// returned.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                try
                {
                    switch (field.getIntValue())
                    {
                        case ID_NAME:
                            this.name = this.decodeSSIStringField(field, data, message);
                            break;
                        case ID_TYPE:
                            this.type = (TunnelTypeEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(TunnelTypeEnum)).getName());
                            break;
                        case ID_REMOTE_ENDPOINT:
                            this.remoteEndpoint = decodeIPAddressField(field, data, message);
                            break;
                        case ID_ASSOCIATED:
                            this.associated = decodeBooleanField(field, data, message);
                            break;
                        default:
                            TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new SSACommException(SSACommException.DECODING_ERROR);
                    }
                }
                catch (MessageFormatException formatException)
                {
                    TraceLogger.LogException(formatException);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + formatException.Message);
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException createException)
                {
                    TraceLogger.LogException(createException);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual SSIString getName()
            {
                return this.name;
            }

            public virtual IPAddress getRemoteEndpoint()
            {
                return this.remoteEndpoint;
            }

            public virtual TunnelTypeEnum getType()
            {
                return this.type;
            }

            public virtual bool isAssociated()
            {
                return this.associated;
            }

            /// <summary>
            /// Always starts with "Index: n" and always ends with the associated flag. The flag
            /// goes through StringBuilder's bool overload, so it prints as True or False. Example:
            /// "Index: 2, Name: &lt;name&gt;, Associated: False" when only the name was decoded.
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append("Index: ");
                sb.Append(getIndex());
                if (this.name != null)
                {
                    sb.Append(", Name: ");
                    sb.Append(this.name.ToString());
                }
                if (this.type != null)
                {
                    sb.Append(", Type: ");
                    sb.Append(this.type.ToString());
                }
                if (this.remoteEndpoint != null)
                {
                    sb.Append(", RemoteEndpoint: ");
                    sb.Append(this.remoteEndpoint.ToString());
                }
                sb.Append(", Associated: ");
                sb.Append(this.associated);
                return sb.ToString();
            }
            #endregion
        }

        /// <summary>
        /// Element type of TunnelsList. It wraps one Tunnel under field 0, so each tunnel gets an
        /// index in the list.
        /// </summary>
        public class TunnelInfo : DataObject
        {
            private const long serialVersionUID = (long)0x1L;
            public const int ID_TUNNEL_INFO = 0;

            public VPNInfo.Tunnel tunnelInfo;
            #region Method
            public TunnelInfo()
                : base()
            {
                this.tunnelInfo = null;
            }

            public TunnelInfo(int index)
                : base(index)
            {
                this.tunnelInfo = null;
            }

            /// <summary>
            /// Tests for field 0 with an if/else instead of a switch. Unknown numbers are logged
            /// and rejected, and a get-reference message returns the get-ref result for the current
            /// tunnel without replacing it. Any other message decodes the embedded Tunnel into
            /// tunnelInfo and returns null.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                try
                {
                    if (field.getIntValue() == ID_TUNNEL_INFO)
                    {
                        if (message.isGetRefObject())
                            return decodeGetRefObjectMessage(data, tunnelInfo);
                        else
                            tunnelInfo = (VPNInfo.Tunnel)decodeEmbeddedObjectField(data, message, tunnelInfo, java.lang.Class.FromType(typeof(VPNInfo.Tunnel)).getName());
                    }
                    else
                    {
                        TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new SSACommException(SSACommException.DECODING_ERROR);
                    }
                }
                catch (MessageFormatException formatException)
                {
                    TraceLogger.LogException(formatException);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + formatException.Message);
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException createException)
                {
                    TraceLogger.LogException(createException);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual VPNInfo.Tunnel getTunnelInfo()
            {
                return tunnelInfo;
            }

            /// <summary>
            /// Nests the tunnel's own text, which starts with the tunnel's own "Index:", inside
            /// parentheses after this wrapper's index. Example: "Index: 1, TunnelInfo: (Index: 1,
            /// Name: ...)".
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder ret = new System.Text.StringBuilder();
                ret.Append("Index: ");
                ret.Append(getIndex());
                if (this.tunnelInfo != null)
                {
                    ret.Append(", TunnelInfo: (");
                    ret.Append(tunnelInfo.ToString());
                    ret.Append(")");
                }
                return ret.ToString();
            }
            #endregion
        }

        /// <summary>
        /// Keyed list of TunnelInfo wrappers. Unlike the other two lists, it logs decode failures,
        /// including the element index, before rethrowing them.
        /// </summary>
        public class TunnelsList : SortedDataObjectList
        {
            private const long serialVersionUID = 1928715093900130973L;
            /// <summary>
            /// A get-reference message returns the get-ref result for the given index. Otherwise a
            /// TunnelInfo is decoded at that index through the list-level decodeListField, and null
            /// is returned.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    else
                    {
                        this.decodeListField(data, message, java.lang.Class.FromType(typeof(VPNInfo.TunnelInfo)).getName(), index.getIntValue());
                    }
                }
                catch (MessageFormatException formatException)
                {
                    TraceLogger.LogException(formatException);
                    // The message names the index rather than a field, because this method
                    // receives list positions instead of field numbers.
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + formatException.Message);
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException createException)
                {
                    TraceLogger.LogException(createException);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            /// <summary>
            /// Fetches the wrapper stored under key. The cast throws InvalidCastException if a
            /// stored value is not a TunnelInfo.
            /// </summary>
            public virtual VPNInfo.TunnelInfo getElement(int key)
            {
                return (VPNInfo.TunnelInfo)this.get(key);
            }

            /// <summary>
            /// Gives one TunnelInfo per line with no trailing newline, or an empty string when the
            /// list is empty. VPNInfo.ToString places this text inside its "Tunnels: (...)"
            /// parentheses.
            /// </summary>
            public override string ToString()
            {
                System.Text.StringBuilder ret = new System.Text.StringBuilder();
                if (!this.isEmpty())
                {
                    Object[] array = this.values().toArray();
                    for (int i = 0; i < array.Length; i++)
                    {
                        ret.Append(((VPNInfo.TunnelInfo)array[i]).ToString());
                        if (i < (array.Length - 1))
                            ret.Append("\n");
                    }
                }
                return ret.ToString();
            }
        }
        #endregion
    }
}
