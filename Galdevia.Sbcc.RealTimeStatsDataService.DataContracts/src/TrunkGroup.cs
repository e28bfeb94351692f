/*
 * Serializable description of a switch's trunk group: its ID, name, owning switch, create and
 * destroy dates, and its channels listed by name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts 
{
	[DataContract]
	public class TrunkChannel
	{
		[DataMember] public string Name;
	}

	[DataContract]
	public class TrunkGroup
	{
		[DataMember] public List<TrunkChannel> ChannelList;

		[DataMember] public DateTime CreateDate;

		[DataMember] public DateTime DestroyDate;

		[DataMember] public string Name;

		[DataMember] public int SwitchID;

		[DataMember] public Int16 TrunkGroupID;
	}
}
