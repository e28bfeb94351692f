/*
 * Holds four transmit counters decoded from messages: byte and packet counts over five-second and
 * sixty-second windows. decodeFields fills one counter per call according to the field ID, and the
 * getters and ToString read the counters back. Nothing else in this class writes the fields, so a
 * counter not yet decoded stays null. Decoding errors are rethrown as DECODING_ERROR without any
 * logging.
 */
using System;

namespace data.objects
{

    /// <summary> Data object representing SSI Statistics </summary>
    public class SSIStats:DataObject
    {
        private const long serialVersionUID = 1L;

        /// <summary> ID of the list element in data object list which corresponds to the SSI bytes over the last 5 seconds </summary>
        public const int ID_SSI_TX_BYTES5SEC = 0;

        /// <summary> ID of the list element in data object list which corresponds to the SSI bytes over the last 60 seconds </summary>
        public const int ID_SSI_TX_BYTES60SEC = 1;

        /// <summary> ID of the list element in data object list which corresponds to the SSI number of packets over the last 5 seconds </summary>
        public const int ID_SSI_TX_PKTS5SEC = 2;

        /// <summary> ID of the list element in data object list which corresponds to the SSI number of packets over the last 60 seconds </summary>
        public const int ID_SSI_TX_PKTS60SEC = 3;

        /// <summary> SSI bytes over the last 5 seconds </summary>
        protected data.basictypes.Cardinal ssiTxBytes5Sec;

        /// <summary> SSI bytes over the last 60 seconds </summary>
        protected data.basictypes.Cardinal ssiTxBytes60Sec;

        /// <summary> SSI number of packets over the last 5 seconds </summary>
        protected data.basictypes.Cardinal ssiTxPkts5Sec;

        /// <summary> SSI number of packets over the last 60 seconds </summary>
        protected data.basictypes.Cardinal ssiTxPkts60Sec;
        /// <summary> Constructor </summary>
        public SSIStats()
        {
            // All counters start null, and ToString leaves them out until they are decoded.
            this.ssiTxBytes5Sec = null;
            this.ssiTxBytes60Sec = null;
            this.ssiTxPkts5Sec = null;
            this.ssiTxPkts60Sec = null;
        }

        /// <summary> Constructor with index</summary>
        public SSIStats(int index):base(index)
        {
            // Gives the same null state, with the index passed to the DataObject base constructor.
            this.ssiTxBytes5Sec = null;
            this.ssiTxBytes60Sec = null;
            this.ssiTxPkts5Sec = null;
            this.ssiTxPkts60Sec = null;
        }

        /// <summary> Gets SSI bytes over the last 5 seconds </summary>
        public virtual data.basictypes.Cardinal getSsiTxBytes5Sec()
        {
            return ssiTxBytes5Sec;
        }

        /// <summary> Gets SSI bytes over the last 60 seconds </summary>
        public virtual data.basictypes.Cardinal getSsiTxBytes60Sec()
        {
            return ssiTxBytes60Sec;
        }

        /// <summary> Gets SSI number of packets over the last 5 seconds </summary>
        public virtual data.basictypes.Cardinal getSsiTxPkts5Sec()
        {
            return ssiTxPkts5Sec;
        }

        /// <summary> Gets SSI number of packets over the last 60 seconds </summary>
        public virtual data.basictypes.Cardinal getSsiTxPkts60Sec()
        {
            return ssiTxPkts60Sec;
        }

        /// <summary> Returns a String representation of this object </summary>
        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            sb.Append("Index: ");
            sb.Append(getIndex());

            // Only decoded counters appear, each after a comma, e.g. "Index: 0, SSITxBytes5Sec:
            // 1200".
            if (ssiTxBytes5Sec != null)
            {
                sb.Append(", SSITxBytes5Sec: ");
                sb.Append(ssiTxBytes5Sec.ToString());
            }
            if (ssiTxBytes60Sec != null)
            {
                sb.Append(", SSITxBytes60Sec: ");
                sb.Append(ssiTxBytes60Sec.ToString());
            }
            if (ssiTxPkts5Sec != null)
            {
                sb.Append(", SSITxPkts5Sec: ");
                sb.Append(ssiTxPkts5Sec.ToString());
            }
            if (ssiTxPkts60Sec != null)
            {
                sb.Append(", SSITxPkts60Sec: ");
                sb.Append(ssiTxPkts60Sec.ToString());
            }

            return sb.ToString();
        }

        /// <summary> Decodes fields</summary>
        /// <param name="field">ID of the list element in data object list
        /// </param>
        public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
        {
            try
            {
                // IDs 0 to 3 map to the four counters, and a later decode of the same ID
                // overwrites the earlier value.
                switch (field.getIntValue())
                {

                    case ID_SSI_TX_BYTES5SEC:
                        ssiTxBytes5Sec = decodeCardinalField(field, data, message);
                        break;

                    case ID_SSI_TX_BYTES60SEC:
                        ssiTxBytes60Sec = decodeCardinalField(field, data, message);
                        break;

                    case ID_SSI_TX_PKTS5SEC:
                        ssiTxPkts5Sec = decodeCardinalField(field, data, message);
                        break;

                    case ID_SSI_TX_PKTS60SEC:
                        ssiTxPkts60Sec = decodeCardinalField(field, data, message);
                        break;

                    default:
                        // Any other ID throws a DECODING_ERROR without logging the ID.
                        throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
            }
            catch (global::data.basictypes.MessageFormatException)
            {
                // A malformed field is also reported only as a DECODING_ERROR; the original
                // exception is neither logged nor passed on.
                throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
            }

            // Null is returned for every successful decode, since there is no get-ref-object
            // branch here.
            return null;
        }
    }
}
