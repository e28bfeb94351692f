using System;
using Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService;

namespace Galdevia.SBCC.Wallboard.BusinessLogic
{
    /// <summary>
    /// Works out whether a scheduled supervisor message is active at the server time and how long
    /// it should run. Start and end times are "HH:mm" strings.
    /// </summary>
    public static class WallboardMessageHandler
    {
        /// <summary>
        /// Used when the computed end is already past, so the message still runs for one minute.
        /// </summary>
        private static readonly TimeSpan MINIMUM_TIMESPAN = new TimeSpan(0, 0, 1, 0);//take a minute at time if endTime is less than startTime

        /// <summary>
        /// Both time strings must contain "H:m" parts, or the split and Convert calls throw.
        /// </summary>
        public static TimeSpan RunUntil(string endTime, DateTime serverTime, string startTime)
        {
            string[] EndTimeField = endTime.Split(new char[]{':'}); 
            string[] StartTimeField = startTime.Split(new char[]{':'});
            // Only whole seconds are removed and milliseconds stay, so the result can come out
            // slightly short of a full minute.
            DateTime _CurrentTime = serverTime.Subtract(new TimeSpan(0, 0, 0, serverTime.TimeOfDay.Seconds));//miliseconds included, resulting in shorter run time

            DateTime _FinishTime = new DateTime(_CurrentTime.Year, _CurrentTime.Month, _CurrentTime.Day, System.Convert.ToInt32(EndTimeField[0]), System.Convert.ToInt32(EndTimeField[1]), 0);

            TimeSpan _DisplayEndTime = new TimeSpan(System.Convert.ToInt32(EndTimeField[0]), System.Convert.ToInt32(EndTimeField[1]), 0);
            TimeSpan _DisplayStartTime = new TimeSpan(System.Convert.ToInt32(StartTimeField[0]), System.Convert.ToInt32(StartTimeField[1]), 0);
            // A start after the end means the window crosses midnight, so an end earlier in the
            // day than now moves to tomorrow.
            if (_DisplayStartTime > _DisplayEndTime)//go to next day
            {
                if (_FinishTime.Hour < _CurrentTime.Hour || (_FinishTime.Hour == _CurrentTime.Hour && _FinishTime.Minute < _CurrentTime.Minute))
                    _FinishTime = new DateTime(_CurrentTime.Date.AddDays(1).Year, _CurrentTime.Date.AddDays(1).Month, _CurrentTime.Date.AddDays(1).Day, System.Convert.ToInt32(EndTimeField[0]), System.Convert.ToInt32(EndTimeField[1]), 0);
            }
            // Compares hours only. For example, at 14:30 with an end of 14:10, the finish stays
            // today and the result is negative, which becomes one minute.
            if (_FinishTime.Hour < _CurrentTime.Hour)
                _FinishTime = new DateTime(_CurrentTime.Date.AddDays(1).Year, _CurrentTime.Date.AddDays(1).Month, _CurrentTime.Date.AddDays(1).Day, System.Convert.ToInt32(EndTimeField[0]), System.Convert.ToInt32(EndTimeField[1]), 0);

            TimeSpan output = _FinishTime.Subtract(_CurrentTime);
            if (output.Ticks < 0)
                output = MINIMUM_TIMESPAN;
           
            return output;
        }

        public static bool IsValidMessage(WallboardMessage message)
        {
            // Instant messages skip every schedule check.
            if (message.instantMessage)
                return true;

            DateTime _CurrentTime;
            _CurrentTime = message.serverTime.Subtract(message.serverTime.TimeOfDay);//removes time of day from the date time

            bool check = false;
            // The expiry date is compared with midnight of the server day, so a message stays
            // valid for the whole of its expiry day.
            if (message.expiryDate < _CurrentTime)//Takes into account the DateTime of the server.
                return false;

            _CurrentTime = message.serverTime;//get time with time of day

            switch (message.frequency)
            {
                case 1: //ONE_TIME
                    check = true;
                    break;
                case 2: // WEEKLY
                    if (message.weeklyDayOfWeek == Convert.ToInt32(_CurrentTime.DayOfWeek))
                        check = true;
                    break;
                case 3: // MONTHLY
                    {
                        if (message.monthlyOption == 1)//DayOfMonth
                        {
                            // On the last day of the month, a day-of-month later than the month's
                            // length still matches; for example, the 31st runs on 30 April.
                            if (message.monthlyDayOfMonth > _CurrentTime.Day)//Run if last day of current month as there will be no match in next month's day of month.
                            {
                                if (_CurrentTime.Day == DateTime.DaysInMonth(_CurrentTime.Year, _CurrentTime.Month))
                                    check = true;
                            }
                            if (message.monthlyDayOfMonth == _CurrentTime.Day)
                                check = true;
                        }
                        else//do the dayUtils thing.
                        {
                            // monthlyOccurence is stored zero-based and turned into a one-based
                            // count here.
                            DateTime targetDate = GetXDayOfMonth(message.monthlyDayOfWeek, message.monthlyOccurence + 1, _CurrentTime);
                            if (targetDate != DateTime.MinValue)//returns minimum if no possible occurence.
                            {
                                if (targetDate == _CurrentTime.Subtract(_CurrentTime.TimeOfDay))
                                    check = true;
                            }
                        }
                        break;
                    }
            }

            if (check)
            {
                string[] StartStopTimeField;
                TimeSpan _StartTime;
                TimeSpan _StopTime;
                TimeSpan _CurrentTimeOnly;

                StartStopTimeField = message.startTime.Split(new char[] { ':' });
                _StartTime = new TimeSpan(Convert.ToInt32(StartStopTimeField[0]), Convert.ToInt32(StartStopTimeField[1]), 0);

                StartStopTimeField = message.endTime.Split(new char[] { ':' });
                _StopTime = new TimeSpan(Convert.ToInt32(StartStopTimeField[0]), Convert.ToInt32(StartStopTimeField[1]), 0);

                _CurrentTimeOnly = new TimeSpan(_CurrentTime.Hour, _CurrentTime.Minute, 0);

                //Check time to see if message is active.
                if (_StartTime <= _CurrentTimeOnly && _StopTime >= _CurrentTimeOnly)
                {
                }
                else if (_StartTime > _StopTime && (_StartTime <= _CurrentTimeOnly || _StopTime >= _CurrentTimeOnly))
                {
                }
                else
                    check = false;
            }

            return check;
        }

        // Calculate a specifically numbered X day of Y month, as well as the first (DayNumber = 1) day.
        // an example call would be GetXDayOfMonth((int)DayOfWeek.Thursday, 3, DateTime.Today);
        // this would get the third thursday of the current month.
        // as a brief description; we take the basic first day of the month and subtract the datetime from the first day of the week.

        private static DateTime GetXDayOfMonth(int dayOfWeek, int dayNumber, DateTime useThisDate)
        {
            // first day of the current month.
            DateTime firstDayOfMonth = new DateTime(useThisDate.Year, useThisDate.Month, 1);

            // we add the number of days to get to the first ?day? of that month.
            DateTime targetDate = firstDayOfMonth.AddDays((dayOfWeek - (int)firstDayOfMonth.DayOfWeek));

            // if our first day falls short of the days being desired, we simply add 7 days to it to go onto the second week of that month
            // ie, if the 4th day of the month is friday, and we requested a monday, the code above would have made 4 minus 5, thusly -1
            // we then secondly add the missing 7 days, resulting in the first instance of a monday in the month.
            if (targetDate < firstDayOfMonth)
            {
                targetDate = targetDate.AddDays(7);
            }

            // build a forward limiter on the next month in order to keep the process within the current month.
            DateTime nextMonth = firstDayOfMonth.AddMonths(1);
            // The first matching weekday on or after the next month's 1st bounds the loop to the
            // current month's occurrences.
            DateTime limitDate = nextMonth.AddDays((dayOfWeek - (int)nextMonth.DayOfWeek));
            if (limitDate < nextMonth)
            {
                limitDate = limitDate.AddDays(7);
            }

            DateTime actualDate = DateTime.MinValue;



            int count = 1;
            while (targetDate < limitDate)
            {
                if (count == dayNumber)
                {
                    actualDate = targetDate;
                    break;
                }
                targetDate = targetDate.AddDays(7);
                count++;
            }
            
            if (actualDate == DateTime.MinValue)
            {
                actualDate = targetDate;
                // The loop ran past the month, so step back one week to the last occurrence that
                // exists.
                if (actualDate > firstDayOfMonth.AddMonths(1).AddDays(-1))
                {
                    actualDate = actualDate.AddDays(-7);
                }
            }
            
            return actualDate;
        }
    }
}
