/*
 * Message counts for one hunt group's voice mailbox: new, read and unread, sent as public
 * serialized fields.
 */
using System.Runtime.Serialization;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class VoiceMessageBoxMsgStatus
    {
        [DataMember]
        public int HuntGroupId;
        [DataMember]
        public int NewMessages;
        [DataMember]
        public int ReadMessages;
        [DataMember]
        public int UnreadMessages;
    }
}
