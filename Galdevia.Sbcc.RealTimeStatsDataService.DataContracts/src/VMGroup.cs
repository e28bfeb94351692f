/*
 * Serializable description of a switch's voicemail group. It holds its ID, name, owning switch,
 * and create and destroy dates. Each channel in its list carries a name, an AAName and a voicemail
 * entry point.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts 
{
	[DataContract]
	public class VMChannel
	{
		[DataMember] public string AAName;

		[DataMember] public string Name;
		[DataMember] public string VMEntrypoint;
	}

	[DataContract]
	public class VMGroup
	{
		[DataMember] public List<VMChannel> ChannelList;

		[DataMember] public DateTime CreateDate;

		[DataMember] public DateTime DestroyDate;

		[DataMember] public string Name;

		[DataMember] public int SwitchID;

		[DataMember] public Int16 VoicemailGroupID;
	}
}
