/*
 * Defines the bit flags, held in a long, that are OR-ed together to record why a call state
 * changed. Each primary member has one bit of its own, and the alias members reuse a primary
 * member's bit. The members from SbccState onward use bits above the low 32, so combined values
 * must stay in a long.
 */
using System;

namespace Galdevia.Sbcc.State
{
    /// <summary>
    /// With Flags, a combined value formats as its member names joined by commas; where several
    /// names share one bit, only one of them appears.
    /// </summary>
    [Flags]
    public enum ReasonForChange : long
    {
        /// <summary>
        /// HasFlag(NoChange) is true for every value, so a value with no reason has to be tested
        /// with equality to zero.
        /// </summary>
        NoChange                     = 0,
        AgentChange                  = 0x1,
        HuntGroupChange              = 0x2,
        AnsweredCall                 = 0x4,
        CallChange                   = 0x10,
        CallDestroying               = 0x20,
        EndChange                    = 0x40,
        StateChange                  = 0x80,
        Transfer                     = 0x100,
        VoicemailAnnotation          = 0x200,
        QueueChange                  = 0x400,
        VoicemailAnsweredOrLost      = 0x800,
        Other                        = 0x1000,
        ParkedChange                 = 0x2000,
        VoipTrunk                    = 0x4000,
        InitiatingEndChange          = 0x8000,
        ReceivingEndChange           = 0x10000,
        TrunkChange                  = 0x20000,
        VoicemailChange              = 0x40000,
        AgentChangeToTrunk           = 0x80000,
        StateNotHolding              = 0x100000,
        FrontEndedByVoicemail        = 0x200000,
        TransferReturn               = 0x400000,
        HuntGroupsEqual              = 0x800000,
        MightHaveChangedState        = 0x1000000,
        StateChangeProvided          = 0x2000000,
        NewTarget                    = 0x4000000,
        HuntGroupDifference          = 0x8000000,
        AgentProvided                = 0x10000000,
        HuntGroupTransferInformation = 0x20000000,
        AccountCode =                  0x40000000,
        /// <summary>
        /// This member fills the unused 0x8 bit between AnsweredCall and CallChange, so nothing
        /// overlaps; for example, AnsweredCall | QueueingReengaged gives 0xC.
        /// </summary>
        QueueingReengaged            = 0x8,
        /// <summary>
        /// Names the encoders use for the reasons above.
        /// </summary>
        None                         = NoChange,
        /// <summary>
        /// Each alias equals its primary member, so HasFlag(State) and HasFlag(StateChange) are the
        /// same test, and adding an alias never takes a new bit.
        /// </summary>
        State                        = StateChange,
        StateChanged                 = StateChange,
        CallStateChange              = StateChange,
        EndStateChange               = EndChange,
        HuntGroup                    = HuntGroupChange,
        HGChanged                    = HuntGroupChange,
        HGIDChange                   = HuntGroupChange,
        AnsweredFlag                 = AnsweredCall,
        AccountCodeChange            = AccountCode,
        VoiceMail                    = VoicemailChange,
        TrunkId                      = TrunkChange,
        NewCall                      = CallChange,
        TransferAssistance           = Transfer,
        AgentToAgentChange           = AgentChange,
        EndEndFromAgentToTrunk       = AgentChangeToTrunk,
        InitiatingRoutingChange      = InitiatingEndChange,
        CausedByQueued               = QueueChange,
        DestroyDateTime              = CallDestroying,
        /// <summary>
        /// Reasons past the 32 bits of the values above.
        /// </summary>
        SbccState                    = 0x100000000L,
        CreateDateChange             = 0x200000000L,
        VoicemailTransition          = 0x400000000L,
        ZeroEndContinuation          = 0x800000000L,
        SwitchBased                  = 0x1000000000L,
        SetToSkillNo                 = 0x2000000000L,
        SCNStateChange               = 0x4000000000L,
        LocksfteySignalling          = 0x8000000000L,
        DisplayNumberChange          = 0x10000000000L,
        DataUpdatefromCSTA           = 0x20000000000L,
        ChainedConferenceFixApplied  = 0x40000000000L,
        CausedByRemoteAdded          = 0x80000000000L,
        /// <summary>
        /// This is the highest bit in use, bit 44, so a new reason would start at 0x200000000000L.
        /// </summary>
        BillingTransferAssistance    = 0x100000000000L,
    }
}
