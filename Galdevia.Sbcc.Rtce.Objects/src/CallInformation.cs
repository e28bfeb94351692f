/*
 * Abstract base holding the per-call fields shared by every call-information object and filling
 * them from a CallEnd and its parent CallList. The constructor calls InitialiseCallInformation,
 * which copies list-level data first, then call-end data, then marks Action as Denitialised.
 * Subclass constructors run afterwards and replace Action. Update merges a newer ICallInformation
 * into this instance, and Clone is left for subclasses to supply.
 */
using System;
using Galdevia.Sbcc.Calls;
using Galdevia.Sbcc.Calls.CallInformation;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Rtce.Objects
{

	public abstract class CallInformation : ICallInformation, ICloneable
	{
		#region Private Fields

		private int callId;
		private Guid callGuid;
		private Guid relatedCallGuid;
		private Guid transferredCallGuid;
		private CallDirection direction;
		private bool isHGCall;
		private bool isAnswerd;
		private bool isMade;
		private bool isTransferSetup;
		private int hgId;
		private int originalHgId;
		private DateTime trunkSiezedTime;
		private DateTime eventTimeStamp;
		private CallInformationActionState action;
		private Int16 callTargetIndex;

		#endregion

		#region Properties

		public int CallId
		{
			get { return callId; }
			set { callId = value; }
		}

		public Guid CallGuid
		{
			get { return callGuid; }
			set { callGuid = value; }
		}

		public Guid RelatedCallGuid
		{
			get { return relatedCallGuid; }
			set { relatedCallGuid = value; }
		}

		public Guid TransferredCallGuid
		{
			get { return transferredCallGuid; }
			set { transferredCallGuid = value; }
		}

		public CallDirection Direction
		{
			get { return direction; }
			set { direction = value; }
		}

		public bool IsHGCall
		{
			get { return isHGCall; }
			set { isHGCall = value; }
		}

		public int HGId
		{
			get { return hgId; }
			set { hgId = value; }
		}

		public int OriginalHGId
		{
			get { return originalHgId; }
			set { originalHgId = value; }
		}

		public DateTime TrunkSiezedTime
		{
			get { return trunkSiezedTime; }
			set { trunkSiezedTime = value; }
		}

		public bool IsAnswered
		{
			get { return isAnswerd; }
			set { isAnswerd = value; }
		}

		public bool IsMade
		{
			get { return isMade; }
			set { isMade = value; }
		}

		public bool IsTransferSetup
		{
			get { return isTransferSetup; }
			set { isTransferSetup = value; }
		}

		public DateTime EventTimeStamp
		{
			get { return eventTimeStamp; }
			set { eventTimeStamp = value; }
		}

		public CallInformationActionState Action
		{
			get { return action; }
			set { action = value; }
		}

		public Int16 CallTargetIndex
		{
			get { return callTargetIndex; }
			set { callTargetIndex = value; }
		}

		#endregion

		#region Constructor

		/// <summary>
		/// InitialiseCallInformation is virtual and called from here, so an override runs before
		/// the subclass's own constructor body.
		/// </summary>
		public CallInformation(CallEnd callEnd)
		{
			InitialiseCallInformation(callEnd);
		}

		#endregion

		#region Public Methods

		//
		// Summary: Maps call end info and parent call list info to get a new call information
		//
		// Params:  CallEnd object (ignored when null)
		//
		// Returns: Nothing
		//
		public virtual void InitialiseCallInformation(CallEnd callEnd)
		{
			// A null CallEnd leaves every field, Action included, at its default;
			// BaseCallInformation.Clone relies on this. A null Parent skips only the list-level
			// copy.
			if (callEnd != null)
			{
				// The two copy steps write disjoint fields, so neither overwrites the other.
				CopyParentCallInformation(callEnd.Parent);
				CopyThisCallEndInformation(callEnd);
				Action = CallInformationActionState.Denitialised;
			}
		}

		/// <summary>
		/// Copies every field from newCallInformation except CallGuid, so this instance keeps its
		/// own CallGuid; a null argument throws on the first line.
		/// </summary>
		public virtual void Update(ICallInformation newCallInformation)
		{
			CallId = newCallInformation.CallId;
			Direction = newCallInformation.Direction;
			HGId = newCallInformation.HGId;
			OriginalHGId = newCallInformation.OriginalHGId;
			IsHGCall = newCallInformation.IsHGCall;
			TrunkSiezedTime = newCallInformation.TrunkSiezedTime;
			RelatedCallGuid = newCallInformation.RelatedCallGuid;
			this.transferredCallGuid = newCallInformation.TransferredCallGuid;
			this.EventTimeStamp = newCallInformation.EventTimeStamp;
			this.IsMade = newCallInformation.IsMade;
			this.isTransferSetup = newCallInformation.IsTransferSetup;
			Action = newCallInformation.Action;
			CallTargetIndex = newCallInformation.CallTargetIndex;

			// IsAnswered only moves from false to true. True here with false incoming stays true;
			// false here with true incoming becomes true.
			if (!IsAnswered)
			{
				IsAnswered = newCallInformation.IsAnswered;
			}
		}

		/// <summary>
		/// Returns null here; BaseCallInformation overrides it with a field-by-field copy.
		/// </summary>
		public virtual Object Clone()
		{
			return null;
		}

		#endregion

		#region Private Methods

		private void CopyThisCallEndInformation(CallEnd callEnd)
		{
			if (callEnd != null)
			{
				this.isHGCall = callEnd.IsHGCall;
				this.hgId = callEnd.HGID;
				this.originalHgId = callEnd.OriginalHGID;
				// The call end counts as answered if either IsAnswered or FirstAnswered is set.
				this.isAnswerd = callEnd.IsAnswered || callEnd.FirstAnswered;
				this.isMade = callEnd.IEndFlag;
				this.trunkSiezedTime = callEnd.TrunkSiezedTime;
				this.eventTimeStamp = callEnd.EventTimeStamp;
				this.callTargetIndex = callEnd.CurrentAgentTargetIndex;
			}
		}

		private void CopyParentCallInformation(CallList callList)
		{
			if (callList != null)
			{
				// Direction is CategoryID cast straight to CallDirection with no range check, so
				// an id with no matching enum member is kept as a bare number.
				this.direction = (CallDirection)callList.CategoryID;
				this.callId = callList.CallID;
				this.callGuid = callList.CallListUID;
				this.relatedCallGuid = callList.RelatedCallGuid;
				this.transferredCallGuid = callList.TransferredCallGuid;
				this.isTransferSetup = callList.IsTransferSetup;
			}
		}

		#endregion

	}
}
