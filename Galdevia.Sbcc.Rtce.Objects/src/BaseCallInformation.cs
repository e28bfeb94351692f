/*
 * Concrete call-information classes, one for each of the sixteen CallInformationActionState values
 * handled here. Each subclass runs the CallInformation base constructor, which copies data from
 * the CallEnd and its parent CallList. The subclass then overwrites Action with its own state and,
 * in a few cases, adjusts IsAnswered, the HG fields or CallTargetIndex. GetCallInformation is the
 * factory that maps an action to the matching subclass. Clone builds a detached copy by setting
 * fields one by one, not from a CallEnd.
 */
using System;
using System.Text;
using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Rtce.Objects
{
	/// <summary>
	/// Adds cloning, the action-to-class factory and a debug string on top of CallInformation; it
	/// can also be created directly, as Clone does.
	/// </summary>
	public class BaseCallInformation : CallInformation, ICloneable
	{
		#region Constructor

		public BaseCallInformation(CallEnd callEnd)
			: base(callEnd)
		{
		}

		#endregion

		#region Public Methods

		public override Object Clone()
		{
			// Passing null makes the base constructor skip all copying, so every field starts at
			// its default before the assignments below fill it. The copy is always a
			// BaseCallInformation, whatever subclass this is; only the copied Action value carries
			// the state across.
			CallInformation returnValue = new BaseCallInformation(null);

			returnValue.CallId = CallId;
			returnValue.CallGuid = CallGuid;
			returnValue.RelatedCallGuid = RelatedCallGuid;
			returnValue.TransferredCallGuid = TransferredCallGuid;
			returnValue.Direction = Direction;
			returnValue.IsHGCall = IsHGCall;
			returnValue.HGId = HGId;
			returnValue.OriginalHGId = OriginalHGId;
			returnValue.TrunkSiezedTime = TrunkSiezedTime;
			returnValue.EventTimeStamp = EventTimeStamp;
			returnValue.IsAnswered = IsAnswered;
			returnValue.IsMade = IsMade;
			returnValue.Action = Action;
			returnValue.CallTargetIndex = CallTargetIndex;
			returnValue.IsTransferSetup = IsTransferSetup;

			return returnValue ;
		}

		/// <summary>
		/// Builds the subclass for action around callEnd, so the result has both the CallEnd data
		/// and the matching Action. Any action without a case, such as Denitialised, yields null,
		/// so callers need to check the result.
		/// </summary>
		public static ICallInformation GetCallInformation(CallEnd callEnd, CallInformationActionState action)
		{
			ICallInformation returnValue = null;

			switch (action)
			{
				case CallInformationActionState.Presented:
					returnValue = new PresentedCall(callEnd);
					break;

				case CallInformationActionState.Connected:
					returnValue = new ConnectedCall(callEnd);
					break;

				case CallInformationActionState.ConnectedDueToPickUp:
					returnValue = new ConnectedDueToPickUpCall(callEnd);
					break;

				case CallInformationActionState.ConnectedDueToUnpark:
					returnValue = new ConnectedDueToUnparkCall(callEnd);
					break;

				case CallInformationActionState.ConnectedDueToUnHeld:
					returnValue = new ConnectedDueToUnHeldCall(callEnd);
					break;

				case CallInformationActionState.Held:
					returnValue = new HeldCall(callEnd);
					break;

				case CallInformationActionState.TransferPending:
					returnValue = new TransferPendingCall(callEnd);
					break;

				case CallInformationActionState.Cleared:
					returnValue = new ClearedCall(callEnd);
					break;

				case CallInformationActionState.ClearedDueToVoicemail:
					returnValue = new ClearedDueToVoicemailCall(callEnd);
					break;

				case CallInformationActionState.ClearedDueToRefused:
					returnValue = new ClearedDueToRefusedCall(callEnd);
					break;

				case CallInformationActionState.ClearedDueToPark:
					returnValue = new ClearedDueToParkCall(callEnd);
					break;

				case CallInformationActionState.ClearedDueToPickup:
					returnValue = new ClearedDueToPickupCall(callEnd);
					break;

				case CallInformationActionState.ClearedDueToTransferComplete:
					returnValue = new ClearedDueToTransferCompleteCall(callEnd);
					break;

				case CallInformationActionState.Dialled:
					returnValue = new DialledCall(callEnd);
					break;

				case CallInformationActionState.ConnectedPostTransfer:
					returnValue = new ConnectedPostTransferCall(callEnd);
					break;

				case CallInformationActionState.Overflowing:
					returnValue = new OverflowingCall(callEnd);
					break;

				default:
					returnValue = null;
					break;
			}
			return returnValue;
		}

		/// <summary>
		/// Fields are appended with no separator between them. For example, CallId 5, HG 3, not
		/// answered, not made, index 0 and Connected give
		/// CallId:5HG:3IsAnswered:FalseIsMade:FalseCallTargetIndex:0Action:Connected.
		/// </summary>
		public override string ToString()
		{
			StringBuilder debugString = new StringBuilder();
			debugString.Append(string.Format("{0}:{1}", "CallId", CallId));
			debugString.Append(string.Format("{0}:{1}", "HG", HGId));
			debugString.Append(string.Format("{0}:{1}", "IsAnswered", IsAnswered));
			debugString.Append(string.Format("{0}:{1}", "IsMade", IsMade));
			debugString.Append(string.Format("{0}:{1}", "CallTargetIndex", CallTargetIndex));
			debugString.Append(string.Format("{0}:{1}", "Action", Action));

			return debugString.ToString();
		}
		#endregion
	}
    //Presented State
    public class PresentedCall : BaseCallInformation
    {
        /// <summary>
        /// Only Action changes; every other field keeps what the base constructor copied.
        /// </summary>
        public PresentedCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.Presented;
        }
    }

    //Connected State
    public class ConnectedCall : BaseCallInformation
    {
        public ConnectedCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.Connected;
        }
    }

    //Connected State due to pickup
    public class ConnectedDueToPickUpCall : BaseCallInformation
    {
        public ConnectedDueToPickUpCall(CallEnd callend)
            : base(callend)
        {
            // A pickup connection counts as answered whatever the CallEnd flags say, and the HG
            // values copied by the base constructor are zeroed and IsHGCall cleared.
            Action = CallInformationActionState.ConnectedDueToPickUp;
            IsAnswered = true;
            IsHGCall = false;
            HGId = 0;
            OriginalHGId = 0;
        }
    }

    //Connected State due to Unpark
    public class ConnectedDueToUnparkCall : BaseCallInformation
    {
        public ConnectedDueToUnparkCall(CallEnd callend)
            : base(callend)
        {
            // Same adjustments as the pickup case: IsAnswered forced true and the HG data cleared.
            Action = CallInformationActionState.ConnectedDueToUnpark;
            IsAnswered = true;
            IsHGCall = false;
            HGId = 0;
            OriginalHGId = 0;
        }
    }

    //Connected State due to UnHeld
    public class ConnectedDueToUnHeldCall : BaseCallInformation
    {
        public ConnectedDueToUnHeldCall(CallEnd callend)
            : base(callend)
        {
            // Only Action changes here; IsAnswered keeps the copied value.
            Action = CallInformationActionState.ConnectedDueToUnHeld;
        }
    }

    //Connected State due to Transfer Complete
    public class ConnectedPostTransferCall : BaseCallInformation
    {
        public ConnectedPostTransferCall(CallEnd calllend)
            : base(calllend)
        {
            Action = CallInformationActionState.ConnectedPostTransfer;
        }
    }

    //Held State
    public class HeldCall : BaseCallInformation
    {
        public HeldCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.Held;
        }
    }

    //TransferPending State
    public class TransferPendingCall : BaseCallInformation
    {
        public TransferPendingCall(CallEnd callEnd)
            : base(callEnd)
        {
            // Forces IsAnswered to false even if the CallEnd reported IsAnswered or FirstAnswered.
            Action = CallInformationActionState.TransferPending;
            IsAnswered = false;
        }
    }

    //Cleared State
    public class ClearedCall : BaseCallInformation
    {
        public ClearedCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.Cleared;
        }
    }

    //Cleared due to Voicemail
    public class ClearedDueToVoicemailCall : BaseCallInformation
    {
        public ClearedDueToVoicemailCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.ClearedDueToVoicemail;
        }
    }

    //Cleared due to Refused
    public class ClearedDueToRefusedCall : BaseCallInformation
    {
        public ClearedDueToRefusedCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.ClearedDueToRefused;
        }
    }

    //Cleared due to Park
    public class ClearedDueToParkCall : BaseCallInformation
    {
        public ClearedDueToParkCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.ClearedDueToPark;
        }
    }

    //Cleared due to Pickup
    public class ClearedDueToPickupCall : BaseCallInformation
    {
        public ClearedDueToPickupCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.ClearedDueToPickup;
        }
    }

    //Cleared due to Transfer Complete
    public class ClearedDueToTransferCompleteCall : BaseCallInformation
    {
        public ClearedDueToTransferCompleteCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.ClearedDueToTransferComplete;
            // Replaces the CurrentAgentTargetIndex copied by the base with the previous agent's
            // index. callend is read here without a null check, so a null CallEnd throws
            // NullReferenceException in this constructor.
            CallTargetIndex = callend.PreviousAgentTargetIndex;
        }
    }

    /// <summary>
    /// Subclass for the Dialled action; only Action is set beyond the copied data.
    /// </summary>
    public class DialledCall : BaseCallInformation
    {
        public DialledCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.Dialled;
        }
    }

    /// <summary>
    /// Subclass for the Overflowing action; the HG fields keep the values copied from the CallEnd.
    /// </summary>
    public class OverflowingCall : BaseCallInformation
    {
        public OverflowingCall(CallEnd callend)
            : base(callend)
        {
            Action = CallInformationActionState.Overflowing;
        }
    }
}
