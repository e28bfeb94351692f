/*
 * Contracts linking extensions to hunt groups: ExtensionToHG wraps a list of extension, hunt group
 * and creation date records.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts 
{
	[DataContract]
	public class ExtensionHG
	{
		[DataMember] public DateTime CreateDate;

		[DataMember] public int ExtensionID;

		[DataMember] public int HGID;
	}

	[DataContract]
	public class ExtensionToHG
	{
		[DataMember] public List<ExtensionHG> ExtHGList;
	}
}
