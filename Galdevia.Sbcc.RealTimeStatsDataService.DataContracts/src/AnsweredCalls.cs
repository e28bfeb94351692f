/*
 * A tally for one hunt group that splits answered calls into external and internal counts. Both
 * counts start at zero.
 */
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts 
{
	[DataContract]
	public class AnsweredCalls
	{
		[DataMember] public int AnsweredCount;
		[DataMember] public int HGID;
		[DataMember] public int InternalAnsweredCount;

		public AnsweredCalls()
		{
			AnsweredCount = 0;
			InternalAnsweredCount = 0;
			HGID = 0;
		}
	}
}
