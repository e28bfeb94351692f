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
        AnnouncementDevice,
        VoiceMailSystem,
        Ccd,
        Sip,
        VectorDirectoryNumber,
        RoutingTrunkGroup,
        VoiceMailGroup,
        ParkedCall,
        IncomingTrunk,
        OutgoingTrunk,
        HGStart,
        ManualServiceEnd,
        ParkSlot,
        ReceivingEndIsUnknown,
        HuntGroup,
        OXTrunk,
        IXTrunk,
        Proceeding,
        Agent = agent,
        User = user,
        Voicemail = voicemail,
        VoiceMail = voicemail,
        UnknownTrunk = unknownTrunk,
        huntgroup = HuntGroup,
        // The call encoder's (075) names for the devices above: an extension is a user, ACD equipment an
        // agent, an external device or a station's trunk channel a trunk; the trunk whose calls the encoder
        // leaves to the network (SCN) logic is the VoIP trunk to another switch.
        Extension = user,
        ExtensionWithAddress = user,
        AcdEquipment = agent,
        Huntgroup = localhuntgroup,
        HGEnqueue = queue,
        ExternalDevice = trunk,
        StationTrunkChannel = trunk,
        voip = voipTrunk,
        Trunk = voipTrunk,
    }
}
