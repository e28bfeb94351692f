using System;
using System.Globalization;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    ///  Time helper class to provid a consistent method for conversion of time to string and optimise performance of output
    /// </summary>
    public class TimeHelper
    {
        /// <summary>
        /// Converts the supplied time into a string
        /// </summary>
        /// <param name="activityTime">The supplied time</param>
        /// <returns>Time in string format</returns>
        public static string EncodeTime(DateTime activityTime)
        {           
            // Only two digits of fraction are shown, so 12:00:00.120 becomes "…12:00:00:12 ". The
            // seconds and fraction are joined by ':' rather than '.'.
            if (activityTime.Millisecond > 0)
            {
                return activityTime.ToString("yyyy/MM/dd HH:mm:ss:ff ", CultureInfo.InvariantCulture);
            }
            else               
            {
                if (activityTime.Equals(DateTime.MinValue))
                {
                    // DateTime.MinValue is written as a single "0". Every output ends with a
                    // trailing space.
                    return activityTime.ToString("0 ");
                }
                else
                {
                    return activityTime.ToString("yyyy/MM/dd HH:mm:ss ", CultureInfo.InvariantCulture);
                }                
            }            

        }
    }
}
