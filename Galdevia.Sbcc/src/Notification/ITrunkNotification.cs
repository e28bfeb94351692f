namespace Galdevia.Sbcc.Notification
{
    /// <summary>
    ///   ITrunkNotification is the definition of the class of methods and
    ///   properties for access to the stored information in notifications 
    ///   representing trunks.
    /// </summary>
    public interface ITrunkNotification : IBaseNotification
    {
        /// <summary>
        /// The host identifier distinguishes trunks with the same name hosted on different
        /// switches.
        /// </summary>
        string HostIdentifier { get; set; }
        /// <summary>
        /// A trunk group holds channels; Count and GetChannel index over them.
        /// </summary>
        int Count { get; }
        ITrunkNotification GetChannel(int index);

        /// <summary>
        /// Whether this trunk uses VoIP, which matches the voipTrunk notification type.
        /// </summary>
        bool IsVoip { get; }
        /// <summary>
        /// True for the fallback trunk returned by GetUnknownTrunkObject.
        /// </summary>
        bool IsUnknown { get; }
    }
}
