/*
 * Defines the message for one agent activity. It carries the agent, the hunt group and original
 * hunt group, an optional reason, an optional list of target hunt groups (HuntGroupAssistance, one
 * per group with its flags) and optional call details. The record ID, the transferred call list ID
 * and the persistence and expiry flags are not contract members, so they are not serialized.
 * ToString turns the message into a single log line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
	[DataContract]
	public class HuntGroupAssistance
	{
		[DataMember]
		public bool Active;
		[DataMember]
		public int HGID;
		[DataMember]
		public bool Member;
		[DataMember]
		public bool IsLoggedOnSystem;
	}

	[DataContract]
	public class AgentActivity
	{
		[DataMember] public short ActivityID;
		public long AgentActivityRecordId;
		[DataMember] public int AgentID;
		[DataMember] public Int64 CallListID;
		[DataMember]public Guid CallListUID;
		public Int64 TransferredCallListId;
		[DataMember] public Guid TransferredCallGuid;
		[DataMember] public Int16 CallCategoryId;
		[DataMember] public Int16 TransferredCallCategoryId;
		[DataMember] public DateTime TrunkSiezureTime;
		[DataMember] public short CallTargetIndex;
		[DataMember] public short CallInformationAction;
		[DataMember] public bool IsTransferSetup;
		[DataMember] public DateTime EndDate;
		public bool hasBeenPersisted;
		public bool expiredCandidate;
		public DateTime expireTime;
		[DataMember] public int HGID;
		[DataMember] public int OriginalHGID;
		[DataMember] public bool isAdded;
		[DataMember] public bool IsForced;
		[DataMember] public string ReasonCode;
		[DataMember] public string ReasonDescription;
		[DataMember] public DateTime StartDate;
		[DataMember] public int SupervisorID;
		[DataMember] public List<HuntGroupAssistance> TargetHuntGroups;
		[DataMember] public string NumberDialled;

		/// <summary>
		/// Optional parts appear only when they are set. For example, AgentID 5, HGID 2,
		/// OriginalHGID 2, ActivityID 1, no reason, null targets, an empty Guid and no number gives
		/// "AgentActivityMsgReceived  AgentId = 5 HGId = 2 Original HGId = 2 ActivityId = 1
		/// TargetList = Non Specific". The two spaces come from the prefix and the next label.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			builder.Append("AgentActivityMsgReceived ");
			builder.Append(" AgentId = ");
			builder.Append(AgentID);
			builder.Append(" HGId = ");
			builder.Append(HGID);
			builder.Append(" Original HGId = ");
			builder.Append(OriginalHGID);
			builder.Append(" ActivityId = ");
			builder.Append(ActivityID);
			// ReasonDescription is written only together with ReasonCode. A null description adds
			// nothing after its label.
			if (!string.IsNullOrEmpty(ReasonCode))
			{
				builder.Append(" ReasonCode = ");
				builder.Append(ReasonCode);
				builder.Append(" ReasonDescription = ");
				builder.Append(ReasonDescription);
			}
			builder.Append(" TargetList = ");
			
			// A null list reads "Non Specific", while an empty list prints only " HGIds = " with
			// no IDs after it.
			if (null == TargetHuntGroups)
			{
				builder.Append("Non Specific");
			}
			else
			{
				builder.Append(" HGIds = ");
				// Every ID is followed by a comma, so targets 3 and 7 give "3,7,".
				foreach (HuntGroupAssistance huntGroupAssistence in TargetHuntGroups)
				{
					builder.Append(huntGroupAssistence.HGID.ToString());
					builder.Append(",");
				}
			}
			// Guid.Empty counts as no call, and the call part is then left out.
			if (CallListUID != Guid.Empty)
			{
				builder.Append(" Call Activity = ");
				builder.Append(CallListUID.ToString());
			}
			if (!string.IsNullOrEmpty(NumberDialled))
			{
				builder.Append(" Number Dialled = ");
				builder.Append(NumberDialled);
			}
			return builder.ToString();
		}
	}
}
