using System;

namespace Galdevia.Sbcc.State
{
    /// <summary>
    /// Each member except NoChange is a single bit, so several reasons combine with bitwise OR, and
    /// a value of zero means no reason is set.
    /// </summary>
    [Flags]
    public enum ReasonForChange
    {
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
        /// Listed last but takes the one bit left free, 0x8, between AnsweredCall (0x4) and
        /// CallChange (0x10); a new member must not reuse it.
        /// </summary>
        QueueingReengaged            = 0x8      
    }
}
