using System;
using Galdevia.Sbcc.Notification;

namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    ///   IVoicemailHandler is the definition of a class to hold the list of voicemails. This class
    ///   will typically serve as a caching definition to improve the speed of lookups.
    /// </summary>
    public interface IVoicemailHandler
    {
        /// <summary>
        /// Count and the indexer give positional access to the cached voicemail notifications.
        /// </summary>
        int Count { get; }
        /// <summary>
        /// A single voicemail group identifier is held, which differs from the per-switch trunk and
        /// park lookups.
        /// </summary>
        String VoicemailGroupIdentifier { get; }
        IVoicemailNotification VoicemailNotifications(int i);
        /// <summary>
        /// Returns the identifier for a voicemail channel; AddVoicemailChannel registers a new
        /// channel and returns its identifier.
        /// </summary>
        string RetrieveChannelIdentifier(int switchIdentifier, string voicemailChannel);
        string AddVoicemailChannel(int switchIdentifier, string voicemailChannel);

    }
}
