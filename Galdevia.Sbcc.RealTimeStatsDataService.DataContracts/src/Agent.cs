/*
 * Holds one agent's identity and live call statistics. Under DataContractSerializer only the
 * [DataMember] members go on the wire: the ID, name, username, extension, switch, create and
 * destroy dates, short name, email ID and marker info. Every counter, the state fields and the
 * per-group lists stay in memory only. The constructor creates the collections so that callers can
 * add to them without null checks, and it starts every counter at zero.
 */
using System;
using System.Collections.Generic;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts 
{
	using System.Runtime.Serialization;

	[DataContract]
	public class Agent
	{
		/// <summary>
		/// Allocated with room for 20 entries and keyed by an int. It is not part of the contract,
		/// so it never leaves the process.
		/// </summary>
		public Dictionary<int, DateTime> AccumulatedStateTimes;
		int agentId;
		/// <summary>
		/// Each AnsweredCalls entry carries its own HGID, so this list can hold separate answered
		/// and internal-answered counts for several hunt groups.
		/// </summary>
		public List<AnsweredCalls> Answered;
		public int AnsweredOther;
		public int AnsweredOtherInternal;
		public int AnsweredVoiceMail;
		public int AnsweredVoiceMailInternal;
		public int Broken;

		[DataMember] public DateTime CreateDate;
		public int DDIAnswered;
		public int DDIInternalAnswered;
		public int DDITransferedFrom;
		public int DDIInternalTransferedFrom;
		public int DDILost;
		public int DDIInternalLost;

		[DataMember] public DateTime DestroyDate;
		[DataMember] public string EmailID;
		[DataMember] public string Extension;
		private string fullname;
		private string username;
		public int HuntGroupIdForState;
		public int Incoming;
		public int InternalLost;
		public int InternalMade;
		public int InternalRecvd;
		public int InternalRefused;
		public int Lost;
		int _overflowedAnswered;
		int _overflowedAnsweredInternal;
		int _overflowedLost;
		int _overflowedLostInternal;
		/// <summary>
		/// Unlike most collections here, this dictionary is serialized, so every MarkerInfoType key
		/// and MarkerInfo value must itself be serializable.
		/// </summary>
		[DataMember] public Dictionary<MarkerInfoType, MarkerInfo> MarkerInfo;
		public int Missed;
		public int Outgoing;
		public int OutgoingTrunkSiezed;
		public int Refused;
		public int RefusedLost;

		[DataMember] public string ShortName;
		public int State;
		public DateTime StateTime;

		[DataMember] public int SwitchID;

		int _transferedFrom;
		int _transferedFromInternal;
		int _transferedTo;
		int _transferedToInternal;
		public List<Guid> CallListuid;//we wont serialize this data just internal usage
		/// <summary>
		/// DataContractSerializer builds objects without running constructors. A deserialized Agent
		/// therefore has null AccumulatedStateTimes, Answered and CallListuid, and only the
		/// serialized members are filled in.
		/// </summary>
		public Agent()
		{
			// DateTime.MinValue equals default(DateTime), so this matches an Agent whose
			// DestroyDate was never set.
			DestroyDate = DateTime.MinValue;
			DDIAnswered = 0;
			AccumulatedStateTimes = new Dictionary<int, DateTime>(20);
			MarkerInfo = new Dictionary<MarkerInfoType, MarkerInfo>();
			Answered = new List<AnsweredCalls>();
			CallListuid = new List<Guid>();
			Missed = 0;
			Lost = 0;
			Broken = 0;
			Refused = 0;
			RefusedLost = 0;
			Incoming = 0;
			Outgoing = 0;
			InternalMade = 0;
			InternalRecvd = 0;
			DDIInternalAnswered = 0;
			InternalLost = 0;
			InternalRefused = 0;
			_overflowedAnswered = 0;
			_overflowedAnsweredInternal = 0;
			_overflowedLost = 0;
			_overflowedLostInternal = 0;
			_transferedFrom = 0;
			_transferedFromInternal = 0;
			_transferedTo = 0;
			_transferedToInternal = 0;
			AnsweredOther = 0;
			AnsweredOtherInternal = 0;
			AnsweredVoiceMail = 0;
			AnsweredVoiceMailInternal = 0;
			DDITransferedFrom = 0;
			DDIInternalTransferedFrom = 0;
			DDILost = 0;
			DDIInternalLost = 0;
		}

		/// <summary>
		/// The contract member is this property, named AgentID; the backing field agentId is not
		/// marked. FullName and Username follow the same pattern.
		/// </summary>
		[DataMember]
		public int AgentID
		{
			get { return agentId; }
			set { agentId = value; }
		}

		[DataMember]
		public string FullName
		{
			get { return fullname; }
			set { fullname = value; }
		}

		[DataMember]
		public string Username
		{
			get { return username; }
			set { username = value; }
		}

		/// <summary>
		/// The overflow and transfer properties below lack [DataMember], so their counts stay local
		/// to the process that keeps them.
		/// </summary>
		public int OverflowedAnswered
		{
			get { return _overflowedAnswered; }
			set { _overflowedAnswered = value; }
		}

		public int OverflowedAnsweredInternal
		{
			get { return _overflowedAnsweredInternal; }
			set { _overflowedAnsweredInternal = value; }
		}

		public int OverflowedLost
		{
			get { return _overflowedLost; }
			set { _overflowedLost = value; }
		}

		public int OverflowedLostInternal
		{
			get { return _overflowedLostInternal; }
			set { _overflowedLostInternal = value; }
		}

		public int TransferedFrom
		{
			get { return _transferedFrom; }
			set { _transferedFrom = value; }
		}

		public int TransferedFromInternal
		{
			get { return _transferedFromInternal; }
			set { _transferedFromInternal = value; }
		}

		public int TransferedTo
		{
			get { return _transferedTo; }
			set { _transferedTo = value; }
		}

		public int TransferedToInternal
		{
			get { return _transferedToInternal; }
			set { _transferedToInternal = value; }
		}
	}
}
