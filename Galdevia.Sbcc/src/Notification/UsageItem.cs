/*
 * Tracks how many uses are open now and the highest count reached through AddValue. AddValue
 * raises the current count, an internal total and the peak, while RemoveValue and the Current
 * setter change only the current count.
 */
using Galdevia.Sbcc.Configuration;

namespace Galdevia.Sbcc.Notification
{
	public class UsageItem
	{
		private int _current = 0;
		public int Current
		{ 
			get
			{
				return _current;
			}
			set
			{
				_current = value;
			}
		}

		private int _total = 0;
		private int _max = 0;
		public int Max
		{
			get
			{
				return _max;
			}
		}
		public void AddValue()
		{
			_current++;
			_total++;
			if (_current > _max)
			{
				_max = _current;
			}
		}
		public void RemoveValue()
		{
			_current--;
		}
	}
}
