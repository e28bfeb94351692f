/*
 * Holds RTP quality-of-service measurements for one indexed object: round trip delay, receive and
 * transmit jitter, receive and transmit packet loss fraction, and an update interval command.
 * decodeFields is called once per field ID with the message bits and stores each decoded value in
 * a public field, so any field not yet decoded stays null. The plain getters return the raw
 * Cardinal values. The Formatted getters wrap those values in a FormattedValue together with a
 * scale factor and one of two number formats shared by all instances. The shared formats and the
 * suffix are built lazily by the first constructor call and reused afterwards.
 */
using System;
using System.Text;

using data.basictypes;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
    /// <summary> Data object representing RTPQoS</summary>
    public class RTPQoS : DataObject
    {
        // Class attributes
        // -----------------------------------------------------------
        /// <summary> Generated serial field </summary>
        private const long serialVersionUID = 1L;

        /// <summary> ID of the round trip delay list element in data object list </summary>
        public const int ID_ROUND_TRIP_DELAY = 0;

        /// <summary> ID of the receive jitter list element in data object list </summary>
        public const int ID_RECEIVE_JITTER = 1;

        /// <summary> ID of the receive packet loss fraction list element in data object list </summary>
        public const int ID_RECEIVE_PACKET_LOSS_FRACTION = 2;

        /// <summary> ID of the transmit jitter list element in data object list </summary>
        public const int ID_TRANSMIT_JITTER = 3;

        /// <summary> ID of the transmit packet loss fraction list element in data object list </summary>
        public const int ID_TRANSMIT_PACKET_LOSS_FRACTION = 4;

        /// <summary> ID of the update interval list element in data object list </summary>
        public const int ID_UPDATE_INTERVAL = 5;

        /// <summary> One fraction digit number format </summary>
        private static java.text.NumberFormat oneFractionDigit = null;

        /// <summary> Two fraction digit percentage number format </summary>
        private static java.text.NumberFormat percentTwoFractionDigit = null;

        /// <summary> "ms" string </summary>
        private static string msSuffix = null;

        // Instance variables
        // ------------------------------------------------------------
        /// <summary> Round trip delay in ms</summary>
        public data.basictypes.Cardinal roundTripDelay = null;

        /// <summary> Receive jitter in ms </summary>
        public data.basictypes.Cardinal receiveJitter = null;

        /// <summary> Receive packet loss fraction </summary>
        public data.basictypes.Cardinal receivePacketLossFraction = null;

        /// <summary> Transmit jitter in ms </summary>
        public data.basictypes.Cardinal transmitJitter = null;

        /// <summary> Transmit packet loss fraction </summary>
        public data.basictypes.Cardinal transmitPacketLossFraction = null;

        /// <summary> Update interval </summary>
        public UpdateIntervalCommand updateInterval = null;
        
        /// <summary>
        /// Resets the three shared formatting fields to null when the type is first used, so the
        /// first instance constructor finds them unset and builds them.
        /// </summary>
        static RTPQoS()
        {
            oneFractionDigit = null;
            percentTwoFractionDigit = null;
            msSuffix = null;
        }

        // Constructors
        // -----------------------------------------------------------

        /// <summary> Constructor </summary>
        public RTPQoS()
        {
            // All instances share these static objects; only the first constructor call creates
            // them and every later instance reuses them, so changing their settings here changes
            // the output of every RTPQoS.
            if (oneFractionDigit == null)
            {
                oneFractionDigit = java.text.NumberFormat.getNumberInstance();
                // Caps output at one decimal place, so a value that reaches this format as 3.74
                // renders as 3.7.
                oneFractionDigit.setMaximumFractionDigits(1);
            }
            if (percentTwoFractionDigit == null)
            {
                // The percent format multiplies its input by 100 and adds the percent sign, and
                // two fraction digits keep a value such as 0.1523 as 15.23%.
                percentTwoFractionDigit = java.text.NumberFormat.getPercentInstance();
                percentTwoFractionDigit.setMaximumFractionDigits(2);
            }
            if (msSuffix == null)
            {
                // The suffix text is read from DataProp under the key RTPQoS.0 and is handed to
                // the delay and jitter formatters.
                msSuffix = prop.DataProp.getString("RTPQoS.0");
            }
        }

        // Methods
        // ------------------------------------------------------------

        /// <summary> Decodes fields </summary>
        /// <param name ="field">Field ID
        /// </param>
        public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
        {
            // Any MessageFormatException from a field decoder is logged and becomes a
            // DECODING_ERROR, and a CreateObjectException is logged and becomes an
            // IMPLEMENTATION_ERROR.
            try
            {
                // The field ID selects which member receives the decoded value; IDs 0 to 5 match
                // the ID_ constants, and any other value ends in the default branch.
                switch (field.getIntValue())
                {

                    case ID_ROUND_TRIP_DELAY:
                        // Each Cardinal case overwrites the previous value, so decoding the same
                        // ID twice keeps only the latest one.
                        roundTripDelay = decodeCardinalField(field, data, message);
                        break;

                    case ID_RECEIVE_JITTER:
                        receiveJitter = decodeCardinalField(field, data, message);
                        break;

                    case ID_RECEIVE_PACKET_LOSS_FRACTION:
                        receivePacketLossFraction = decodeCardinalField(field, data, message);
                        break;

                    case ID_TRANSMIT_JITTER:
                        transmitJitter = decodeCardinalField(field, data, message);
                        break;

                    case ID_TRANSMIT_PACKET_LOSS_FRACTION:
                        transmitPacketLossFraction = decodeCardinalField(field, data, message);
                        break;

                    case ID_UPDATE_INTERVAL:
                        // For a get-ref-object message the update interval is not replaced; the
                        // current updateInterval, possibly null, is handed to
                        // decodeGetRefObjectMessage and that result is returned instead of null.
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, updateInterval);
                        }
                        else
                        {
                            // Otherwise the command is decoded by class name with the existing
                            // updateInterval passed in, and the result is cast back to
                            // UpdateIntervalCommand.
                            updateInterval = (UpdateIntervalCommand)decodeCommandField(data, message, updateInterval, java.lang.Class.FromType(typeof(UpdateIntervalCommand)).getName(), false, false);
                        }
                        break;

                    default:
                        // Unknown IDs are logged and rejected with a DECODING_ERROR, so the caller
                        // gets an exception rather than a silently skipped field.
                        TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
            }
            catch (global::data.basictypes.MessageFormatException e)
            {
                TraceLogger.LogException(e);
                // The readable name from getFieldIDName is logged so the field that failed can be
                // identified.
                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
                throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
            }
            catch (CreateObjectException ex)
            {
                TraceLogger.LogException(ex);
                throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
            }

            // Null is the normal result for every case except the get-ref-object branch above.
            return null;
        }

        /// <summary> Gets receive jitter in ms </summary>
        public virtual data.basictypes.Cardinal getReceiveJitter()
        {
            return receiveJitter;
        }

        /// <summary> Gets receive jitter in ms, formatted </summary>
        /// <returns> Receive jitter in ms in a format like "3.7 ms"
        /// </returns>
        public virtual views.util.FormattedValue getReceiveJitterFormatted()
        {
            // Passes the raw jitter, a 0.001 scale factor, the shared one-digit format, null as
            // the fourth argument and the shared suffix to FormattedValue; a null receiveJitter is
            // passed through as is.
            return new views.util.FormattedValue(receiveJitter, 0.001, oneFractionDigit, null, msSuffix);
        }

        /// <summary> Gets receive packet loss fraction </summary>
        public virtual data.basictypes.Cardinal getReceivePacketLossFraction()
        {
            return receivePacketLossFraction;
        }

        /// <summary> Gets receive packet loss fraction, formatted </summary>
        /// <returns> Receive packet loss fraction in a format like "15%"
        /// </returns>
        public virtual views.util.FormattedValue getReceivePacketLossFractionFormatted()
        {
            // Uses a 0.0001 factor with the shared percent format and no suffix, since the percent
            // format supplies its own percent sign.
            return new views.util.FormattedValue(receivePacketLossFraction, 0.0001, percentTwoFractionDigit);
        }

        /// <summary> Gets round trip delay in ms </summary>
        public virtual data.basictypes.Cardinal getRoundTripDelay()
        {
            return roundTripDelay;
        }

        /// <summary> Gets round trip delay in ms, formatted </summary>
        /// <returns> Round trip delay in ms in a format like "3.7 ms"
        /// </returns>
        public virtual views.util.FormattedValue getRoundTripDelayFormatted()
        {

            // Uses the same factor, format and suffix as the jitter formatters, so all three time
            // values render alike.
            return new views.util.FormattedValue(roundTripDelay, 0.001, oneFractionDigit, null, msSuffix);
        }

        /// <summary> Gets transmit jitter in ms </summary>
        public virtual data.basictypes.Cardinal getTransmitJitter()
        {
            return transmitJitter;
        }

        /// <summary> Gets transmit jitter in ms, formatted </summary>
        /// <returns> Transmit jitter in ms in a format like "3.7 ms"
        /// </returns>
        public virtual views.util.FormattedValue getTransmitJitterFormatted()
        {
            return new views.util.FormattedValue(transmitJitter, 0.001, oneFractionDigit, null, msSuffix);
        }

        /// <summary> Gets transmit packet loss fraction </summary>
        public virtual data.basictypes.Cardinal getTransmitPacketLossFraction()
        {
            return transmitPacketLossFraction;
        }

        /// <summary> Gets transmit packet loss fraction, formatted </summary>
        /// <returns> Transmit packet loss fraction in a format like "15%"
        /// </returns>
        public virtual views.util.FormattedValue getTransmitPacketLossFractionFormatted()
        {
            // Mirrors the receive variant, so both loss fractions use the same factor and the same
            // two-digit percent format.
            return new views.util.FormattedValue(transmitPacketLossFraction, 0.0001, percentTwoFractionDigit);
        }

        /// <summary> Gets update interval </summary>
        public virtual UpdateIntervalCommand getUpdateInterval()
        {
            return updateInterval;
        }

        /// <summary> Returns true if update interval is set </summary>
        public virtual bool isSetUpdateInterval()
        {
            // This is only a null check; any non-null command counts as set, whatever it contains.
            if (updateInterval == null)
            {
                return false;
            }

            return true;
        }

        /// <summary> Returns a String representation of this object </summary>
        public override string ToString()
        {
            // Output starts with the index, then appends only the fields that are non-null, each
            // after a comma, e.g. "Index: 2, Receive Jitter: 40" when only the receive jitter was
            // decoded.
            StringBuilder sb = new StringBuilder();

            sb.Append("Index: ");
            sb.Append(getIndex());

            if (roundTripDelay != null)
            {
                sb.Append(", Round Trip Delay: ");
                sb.Append(roundTripDelay.ToString());
            }
            if (receiveJitter != null)
            {
                sb.Append(", Receive Jitter: ");
                sb.Append(receiveJitter.ToString());
            }
            if (receivePacketLossFraction != null)
            {
                sb.Append(", Receive Packet Loss Fraction: ");
                sb.Append(receivePacketLossFraction.ToString());
            }
            if (transmitJitter != null)
            {
                sb.Append(", Transmit Jitter: ");
                sb.Append(transmitJitter.ToString());
            }
            if (transmitPacketLossFraction != null)
            {
                sb.Append(", Transmit Packet Loss Fraction: ");
                sb.Append(transmitPacketLossFraction.ToString());
            }
            if (isSetUpdateInterval())
            {
                // The update interval's own text is wrapped in parentheses to set it apart from
                // the flat fields before it.
                sb.Append(", Update Interval: (");
                sb.Append(updateInterval.ToString());
                sb.Append(")");
            }

            return sb.ToString();
        }
    }
}
