/*
 * Describes one switch: its addresses, MAC halves, firmware, credentials, configuration status,
 * and create and destroy dates. Every field is a contract member.
 */
using System;
using System.Runtime.Serialization;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts 
{
	/// <summary>
	/// The explicit Name and Namespace fix the wire contract as SwitchUnitMessage, so renaming the
	/// class or moving it to another namespace leaves serialized messages unchanged.
	/// </summary>
	[DataContract(Name = "SwitchUnitMessage",Namespace = "http://vendor.example/Sbcc/RealTimeStat/2008/01/DataContracts")]
	public class SwitchUnit
	{
		[DataMember] public DateTime CreateDate;

		[DataMember] public string DAIP;
		[DataMember] public DateTime DestroyDate;
		[DataMember] public string DomainName;
		[DataMember] public string FirmwareVersion;
		[DataMember] public string IP;
		[DataMember] public DateTime LastConfigMerge;
		[DataMember] public long MacAddressLower;
		[DataMember] public long MacAddressUpper;
		[DataMember] public string Name;

		[DataMember] public string SSIPassword;
		[DataMember] public string SSIUserName;
		[DataMember] public int SwitchID;

		[DataMember] public SwitchConfigurationStatus Status;

		/// <summary>
		/// These defaults apply only to objects built in code. DataContractSerializer skips
		/// constructors, so a deserialized SwitchUnit keeps whatever Status and DestroyDate the
		/// message carried.
		/// </summary>
		public SwitchUnit()
		{
			DestroyDate = DateTime.MinValue;
			Status = SwitchConfigurationStatus.Active;
		}
	}
}
