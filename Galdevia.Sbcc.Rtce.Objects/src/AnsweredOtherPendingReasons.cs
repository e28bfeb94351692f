using System;

namespace Galdevia.Sbcc.Rtce.Objects
{
    /// <summary>
    /// A list of what made a customer go to pendingAnsweredOther
    /// </summary>
    [Serializable()]
    public enum AnsweredOtherPendingReasons
    {
        /// <summary>
        /// no change
        /// </summary>
        NoChange = 0,

        /// <summary>
        ///    An agent made the change
        /// </summary>
        AgentChange = 1,

        /// <summary>
        ///  A trunk made the chage
        /// </summary>
        TrunkChange = 2,

        /// <summary>
        /// Voicemail hangup made the change
        /// </summary>
        VoicemailChange = 3,

        /// <summary>
        /// Transfer made the change
        /// </summary>
        TransferChange = 4,
        ANSWEREDLOST_AgentChange,
        AgentToTrunk,
        AgentToVoicemail,
        SupervisorIntrusion,
        ParkUnpark,
        None,
        TransferSetup,
    } // End of pending states Enumeration
}
