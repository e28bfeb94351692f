/*
 * Holds realtime alarms as a list and orders them so raised alarms come before cleared,
 * deactivated or disabled ones, with other pairs ordered by the time each entered its status. Sort
 * wraps this rule in a comparison delegate that captures the requested direction and passes it to
 * the list's own sort.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public class RealtimeAlarmsCollection : List<RealtimeAlarmsManager.RealtimeAlarm> {
        public RealtimeAlarmsCollection(IEnumerable<RealtimeAlarmsManager.RealtimeAlarm> parameters)
        {
            this.AddRange(parameters);
        }

        public RealtimeAlarmsCollection()
        {
        }

        public void Sort(SortDirection direction)
        {
            Comparison<RealtimeAlarmsManager.RealtimeAlarm> compareAlarm = new Comparison<RealtimeAlarmsManager.RealtimeAlarm>(
                delegate(RealtimeAlarmsManager.RealtimeAlarm one, RealtimeAlarmsManager.RealtimeAlarm two) {

                    // Swapping the pair reverses every result, so descending puts raised alarms
                    // last and later entry times first.
                    if (SortDirection.Descending == direction)
                    {
                        RealtimeAlarmsManager.RealtimeAlarm temp = one;
                        one = two;
                        two = temp;
                    }
                    if ((one.StatusResult.currentStatus == AlarmStatus.Raised)
                        && (two.StatusResult.currentStatus == AlarmStatus.Cleared ||
                        two.StatusResult.currentStatus == AlarmStatus.Deactivated ||
                        two.StatusResult.currentStatus == AlarmStatus.Disabled)
                    )
                    {
                        return -1;
                    }
                    else if ((two.StatusResult.currentStatus == AlarmStatus.Raised)
                            && (one.StatusResult.currentStatus == AlarmStatus.Cleared ||
                            one.StatusResult.currentStatus == AlarmStatus.Deactivated ||
                            one.StatusResult.currentStatus == AlarmStatus.Disabled)
                    )
                    {
                        return 1;
                    }
                    else
                    {
                        // Reached for same-group pairs or any other status; two raised alarms
                        // entered five minutes apart give -1 ascending, earlier first.
                        return DateTime.Compare(one.StatusResult.timeEnteredStatus, two.StatusResult.timeEnteredStatus);
                    }
                }
            );

            // List sorting is unstable, so equal alarms keep no guaranteed order.
            this.Sort(compareAlarm);
        }
    }
}
