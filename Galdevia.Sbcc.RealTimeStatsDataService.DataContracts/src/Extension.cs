/*
 * Holds the serializable identity of a switch extension: its ID, switch, user name and number, and
 * its create and destroy dates. The call counters carry no [DataMember], so they stay in memory
 * only. The constructor starts them at zero and sets DestroyDate to DateTime.MinValue, the same
 * value as an unset date.
 */
using System;
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts 
{
	[DataContract]
	public class Extension
	{
		public int Answered;
		public int Broken;

		[DataMember] public DateTime CreateDate;

		[DataMember] public DateTime DestroyDate;

		[DataMember] public int ExtensionID;
		public int Incoming;
		public int InternalAnswered;
		public int InternalLost;
		public int InternalMade;
		public int InternalRecvd;
		public int InternalRefused;
		public int Lost;
		public int Missed;
		public int Outgoing;
		public int Refused;
		public int RefusedLost;
		[DataMember] public int SwitchID;
		[DataMember] public string UserName;
		[DataMember] public string UserNumber;

		public Extension()
		{
			DestroyDate = DateTime.MinValue;
			Answered = 0;
			Missed = 0;
			Lost = 0;
			Broken = 0;
			Refused = 0;
			RefusedLost = 0;
			Incoming = 0;
			Outgoing = 0;
			InternalMade = 0;
			InternalRecvd = 0;
			InternalAnswered = 0;
			InternalLost = 0;
			InternalRefused = 0;
		}
	}
}
