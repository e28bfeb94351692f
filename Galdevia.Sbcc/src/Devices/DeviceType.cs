namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This enumeration defines the device type.
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// The device is a non agent user.
        /// </summary>
        User = 0,

        /// <summary>
        /// The device is an agent.
        /// </summary>
        Agent = 1,

        /// <summary>
        /// The device is a hunt group.
        /// </summary>
        HuntGroup = 2,

        /// <summary>
        /// The device is a trunk group.
        /// </summary>
        TrunkGroup = 3,

        /// <summary>
        /// The device is a trunk channel.
        /// </summary>
        TrunkChannel = 4,

        /// <summary>
        /// The device is a hunt ground membership.
        /// </summary>
        HuntGroupMembership = 5,

        /// <summary>
        /// The device is a voicemail group.
        /// </summary>
        Voicemail = 6,
        HuntGroupMember,
        Trunk,
    }
}
