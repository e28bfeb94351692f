using data.basictypes;
using MessageFormatException = data.basictypes.MessageFormatException;
using Cardinal = data.basictypes.Cardinal;
using IPAddress = data.basictypes.IPAddress;
using SSIMessagesEnum = data.enums.SSIMessagesEnum;
using CreateObjectException = data.CreateObjectException;
using SSACommException = comm.SSACommException;

namespace data.objects
{
    /// <summary> Object that encapsulates data that are received by Ping Event listener.</summary>
    
    [System.Serializable]
    public class PingResultsEvent : DataObject
    {
        /// <summary>Get the correlator value for this packet.  The correlator rebounds (0-FFFF,0).</summary>
        public const int ID_INSTANCE_TAG = 0;

        /// <summary>Get the sender address inserted into the packet that is sent.</summary>
        public const int ID_SENDER_ADDRESS = 1;

        /// <summary>Get the ping target address for whom the ping status is reported.</summary>
        public const int ID_PING_TARGET = 2;
        /// <summary> Get the number of PING packets sent to the target IP address. </summary>
        public const int ID_PACKETS_SENT = 3;

        /// <summary> Get the number of PING packets returned from the target IP address. </summary>
        public const int ID_RESPONSES_RECEIVED = 4;

        /// <summary> Get the minimum interval in milliseconds between the packet sent and the packet received. </summary>
        public const int ID_MINIMUM_TRIP_TIME = 5;

        /// <summary> Get the maximum interval in milliseconds between the packet sent and the packet received. </summary>
        public const int ID_MAXIMUM_TRIP_TIME = 6;

        /// <summary> Get the average interval in milliseconds between the packet sent and the packet received. </summary>
        public const int ID_AVERAGE_TRIP_TIME = 7;
        /// <summary>
        /// Kept from the Java form of this class; .NET serialization does not read this constant.
        /// </summary>
        private const long serialVersionUID = 1L;

        /// <summary> PingResultsEvent Constructor </summary>
        public PingResultsEvent() : base()
        {
            instanceTag = null;
            senderAddress = null;
            pingTarget = null;
            packetsSent = null;
            responsesReceived = null;
            minimumTripTime = null;
            maximumTripTime = null;
            averageTripTime = null;
        }

        /// <summary> PingResultsEvent Constructor </summary>
        public PingResultsEvent(int index)
            : base(index)
        {
            instanceTag = null;
            senderAddress = null;
            pingTarget = null;
            packetsSent = null;
            responsesReceived = null;
            minimumTripTime = null;
            maximumTripTime = null;
            averageTripTime = null;
        }

        /// <summary>
        /// All fields are nullable, and null means "not received in this message"; ToString skips
        /// null fields.
        /// </summary>
        protected data.basictypes.Cardinal instanceTag;
        protected data.basictypes.IPAddress senderAddress;
        protected data.basictypes.IPAddress pingTarget;
        protected data.basictypes.Cardinal packetsSent;
        protected data.basictypes.Cardinal responsesReceived;
        protected data.basictypes.Cardinal minimumTripTime;
        protected data.basictypes.Cardinal maximumTripTime;
        protected data.basictypes.Cardinal averageTripTime;

        /// <summary> Get the average interval in milliseconds between the packet sent and the packet received.  Application responding to the request must add in its latency in msec. </summary>
        public virtual data.basictypes.Cardinal getAverageTripTime()
        {
            // The value is passed through as decoded; any latency the responder adds is already in
            // it.
            return averageTripTime;
        }

        /// <summary>Get the correlator value for this packet.  The correlator rebounds (0-FFFF,0).</summary>
        public virtual data.basictypes.Cardinal getInstanceTag()
        {
            // The tag wraps from FFFF back to 0, so it can match an earlier request and must not
            // be treated as unique or as always increasing.
            return instanceTag;
        }

        /// <summary> Get the maximum interval in milliseconds between the packet sent and the packet received.  Application responding to the request must add in its latency in msec. </summary>
        public virtual data.basictypes.Cardinal getMaximumTripTime()
        {
            return maximumTripTime;
        }

        /// <summary> Get the minimum interval in milliseconds between the packet sent and the packet received.  Application responding to the request must add in its latency in msec. </summary>
        public virtual data.basictypes.Cardinal getMinimumTripTime()
        {
            return minimumTripTime;
        }

        /// <summary>Get the number of PING packets sent to the target IP address. This reports the actual number of packets that were sent. This could be less than the number requested if the ip stack cannot allocate the resources for the packets.</summary>
        public virtual data.basictypes.Cardinal getPacketsSent()
        {
            return packetsSent;
        }

        /// <summary>Get the ping target address for whom the ping status is reported.</summary>
        public virtual data.basictypes.IPAddress getPingTarget()
        {
            return pingTarget;
        }

        /// <summary> Get the number of PING packets returned from the target IP address. </summary>
        public virtual data.basictypes.Cardinal getResponsesReceived()
        {
            return responsesReceived;
        }

        /// <summary>Get the sender address inserted into the packet that is sent.</summary>
        public virtual data.basictypes.IPAddress getSenderAddress()
        {
            return senderAddress;
        }

        /// <summary> Override the toString method from the Object class </summary>
        public override string ToString()
        {
            System.Text.StringBuilder retVal = new System.Text.StringBuilder();
            retVal.Append("Index: ");
            // The index is always printed; the other fields appear only once they have been
            // decoded.
            retVal.Append(getIndex());

            if (instanceTag != null)
            {
                retVal.Append(", InstanceTag: ");
                retVal.Append(instanceTag.ToString());
            }
            if (senderAddress != null)
            {
                retVal.Append(", SenderAddress: ");
                retVal.Append(senderAddress.ToString());
            }
            if (pingTarget != null)
            {
                retVal.Append(", PingTarget: ");
                retVal.Append(pingTarget.ToString());
            }
            if (packetsSent != null)
            {
                retVal.Append(", PacketsSent: ");
                retVal.Append(packetsSent.ToString());
            }
            if (responsesReceived != null)
            {
                retVal.Append(", ResponsesReceived: ");
                retVal.Append(responsesReceived.ToString());
            }
            if (minimumTripTime != null)
            {
                retVal.Append(", MinimumTripTime: ");
                retVal.Append(minimumTripTime.ToString());
            }
            if (maximumTripTime != null)
            {
                retVal.Append(", MaximumTripTime: ");
                retVal.Append(maximumTripTime.ToString());
            }
            if (averageTripTime != null)
            {
                retVal.Append(", AverageTripTime: ");
                retVal.Append(averageTripTime.ToString());
            }
            return retVal.ToString();
        }
        /// <summary> Decode a single field in the message. 
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, data.basictypes.Cardinal field)
        {
            try
            {
                switch (field.getIntValue())
                {

                    // The instance tag starts a new result: reading it clears every other field,
                    // so values from an earlier ping cannot mix with this one. The tag therefore
                    // has to come before the other fields in the message, or they are wiped.
                    case ID_INSTANCE_TAG: // Get the correlator value for this packet

                        instanceTag = decodeCardinalField(field, data, message);
                        senderAddress = null;
                        pingTarget = null;
                        packetsSent = null;
                        responsesReceived = null;
                        minimumTripTime = null;
                        maximumTripTime = null;
                        averageTripTime = null;

                        break;

                    case ID_SENDER_ADDRESS: // Get the sender address inserted into the packet that is sent

                        senderAddress = decodeIPAddressField(field, data, message);

                        break;

                    case ID_PING_TARGET: // Get the ping target address for whom the ping status is reported

                        pingTarget = decodeIPAddressField(field, data, message);

                        break;

                    case ID_PACKETS_SENT: // Get the number of PING packets sent to the target IP address

                        packetsSent = decodeCardinalField(field, data, message);

                        break;

                    case ID_RESPONSES_RECEIVED: // Get the number of PING packets returned from the target IP address

                        responsesReceived = decodeCardinalField(field, data, message);

                        break;

                    case ID_MINIMUM_TRIP_TIME: // Get the minimum interval in msecs between the packet sent and the packet received

                        minimumTripTime = decodeCardinalField(field, data, message);

                        break;

                    case ID_MAXIMUM_TRIP_TIME: // Get the maximum interval in msecs between the packet sent and the packet received

                        maximumTripTime = decodeCardinalField(field, data, message);

                        break;

                    case ID_AVERAGE_TRIP_TIME: // Get the average interval in msecs between the packet sent and the packet received

                        averageTripTime = decodeCardinalField(field, data, message);

                        break;
                    default:
                        // Any index outside 0 to 7 is rejected as invalid data instead of being
                        // ignored.
                        throw new SSACommException(SSACommException.ERR_INVALID_APP_DATA);
                }
            }
            catch (MessageFormatException)
            {
                // Unlike Module, this does not log the format error before turning it into
                // ERR_INVALID_APP_DATA, so the original message is lost.
                throw new SSACommException(SSACommException.ERR_INVALID_APP_DATA);
            }
            // This object has no embedded sub-objects, so decoding never hands back another object
            // to continue with.
            return null;
        }
    }
} 
