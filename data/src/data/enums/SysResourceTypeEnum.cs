/*
 * Labels system resource channel kinds as codes 0 to 7, each constant equal to its label's
 * position, with 0 for "Invalid".
 */
using System;
using data.basictypes;

namespace data.enums
{
    public class SysResourceTypeEnum : SSIEnum
    {
        /// <summary>
        /// Index 7 reads "HighQualityConferenceChannel" for HQ_CONFERENCE_CHANNEL, and
        /// CONFERENCE_CHANNEL (5) reads "ConferenceChannel".
        /// </summary>
        private static readonly System.String[] stringRepresentation = new System.String[] { "Invalid", "DataChannel", "VCMChannel", "VMChannel", "ModemChannel", "ConferenceChannel", "EmbeddedChannel", "HighQualityConferenceChannel" };

        public SysResourceTypeEnum()
        {
        }

        public SysResourceTypeEnum(Cardinal value) : base(value)
        {
        }
        private const long serialVersionUID = 1L;
        public const int TYPE_INVALID = 0;
        public const int DATA_CHANNEL = 1;
        public const int VCM_CHANNEL = 2;
        public const int VM_CHANNEL = 3;
        public const int MODEM_CHANNEL = 4;
        public const int CONFERENCE_CHANNEL = 5;
        public const int EMBEDDED_CHANNEL = 6;
        public const int HQ_CONFERENCE_CHANNEL = 7;

        /// <summary>
        /// HQ_CONFERENCE_CHANNEL (7) is the last label, so a new channel kind must be appended
        /// after it and returned here instead.
        /// </summary>
        public override int getLastValue()
        {
            return HQ_CONFERENCE_CHANNEL;
        }

        public override System.String[] getStringRepresentations()
        {
            return stringRepresentation;
        }
    }
}
