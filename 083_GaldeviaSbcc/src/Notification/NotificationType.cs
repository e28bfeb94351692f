namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    /// Type of device that the change notification is applicable to.
    /// </summary>
    public enum NotificationType
    {
        /// <summary>
        /// Lower-case member names; value zero is unknown, the default.
        /// </summary>
        unknown ,
        user ,
        agent ,
        localhuntgroup ,
        queue ,
        trunk ,
        voipTrunk ,
        channel ,
        voicemail ,
        autoattendant ,
        mailbox ,
        callflow ,
        call ,
        conference ,
        numbers ,
        distributedhuntgroup ,
        /// <summary>
        /// unknownTrunk, park and ars come after distributedhuntgroup, so existing numeric values
        /// are kept.
        /// </summary>
        unknownTrunk,
        park,
        /// <summary>
        /// Last member, with no trailing comma.
        /// </summary>
        ars,
        FacilityDevice,
        Extension,
        AcdEquipment,
        Huntgroup,
        ExternalDevice,
        AnnouncementDevice,
        VoiceMailSystem,
        Ccd,
        Sip,
        VectorDirectoryNumber,
        StationTrunkChannel,
        RoutingTrunkGroup,
        VoiceMailGroup,
        ParkedCall,
        IncomingTrunk,
        OutgoingTrunk,
        HGStart,
        ExtensionWithAddress,
        HGEnqueue,
        ManualServiceEnd,
        ParkSlot,
        ReceivingEndIsUnknown,
        HuntGroup,
        OXTrunk,
        IXTrunk,
        Proceeding,
        voip,
        Trunk = trunk,
        Agent = agent,
        User = user,
        Voicemail = voicemail,
        VoiceMail = voicemail,
        UnknownTrunk = unknownTrunk,
        huntgroup = HuntGroup,
    }
}
