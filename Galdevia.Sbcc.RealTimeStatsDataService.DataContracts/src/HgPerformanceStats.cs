/*
 * Counts a hunt group's answered calls and how many of them met the SLA. GetAPF turns these into a
 * percentage, so 45 of 60 gives 75.
 */
namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts 
{
	public class HgPerformanceStats
	{
		private int _totalCallsAnswered;
		private int _totalCallsMeetingSLA;

		public int TotalCallsMeetingSLA
		{
			get { return _totalCallsMeetingSLA; }
			set { _totalCallsMeetingSLA = value; }
		}

		public int TotalCallsAnswered
		{
			get { return _totalCallsAnswered; }
			set { _totalCallsAnswered = value; }
		}

		public float GetAPF()
		{
			if (_totalCallsAnswered != 0)
			{
				return (((float) _totalCallsMeetingSLA/(float) _totalCallsAnswered)*100);
			}
			else
			{
				// With no answered calls the result is 100, so an idle group does not report zero.
				return 100;
			}
		}
	}
}
