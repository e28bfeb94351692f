/*
 * Converts time values reported by the switch into .NET DateTime and TimeSpan values, and turns a
 * switch trunk list into CSTA identifiers. An AbsoluteTime is read as a java.util.Date and rebuilt
 * field by field in AbsoluteTimeToDateTime, which every method taking an AbsoluteTime calls first.
 * A SwitchTime is read as a Date whose getTime millisecond count is added to that base as an
 * offset. The GetOldestTime overloads pick the latest of several offsets or dates, and
 * SwitchTimeToElapsedTime reduces one offset to a span. The trunk conversion runs under one static
 * lock shared by all its calls.
 */
using System;
using System.Collections.ObjectModel;
using data.basictypes;
using Galdevia.Sbcc.EventLogging;
using Galdevia.Sbcc.CSTA;
using static data.objects.CallEnd;
using java.util;
using System.Globalization;

namespace Galdevia.Sbcc.Support
{
    /// <summary>
    /// Helpers for calculating and parsing time information
    /// </summary>
    public static class SSADateTimeHelpers
    {
        /// <summary>
        /// Calculate the absolute date/time for a SwitchTime object
        /// </summary>
        /// <param name="currentSwitchTime">Current/Absolute time from the switch</param>
        /// <param name="relativeEndTime">Relative time to Add to Current</param>
        /// <returns></returns>
        public static DateTime DecodeSwitchTime(AbsoluteTime currentSwitchTime, SwitchTime relativeEndTime)
        {
            // A null switch time yields DateTime.MinValue here, so the result becomes an offset
            // from MinValue instead of an error.
            DateTime current = AbsoluteTimeToDateTime(currentSwitchTime);
            DateTime relative = DateTime.MinValue;

            // getTime is used as a plain duration, not a calendar instant: a base of 10:00:00 with
            // getTime 1500 gives 10:00:01.5. A null offset returns the base unchanged.
            if (relativeEndTime != null)
                relative = current.AddMilliseconds(((Date)relativeEndTime).getTime());
            else
                relative = current;

            return relative;
        }

        /// <summary>
        /// Calculate the absolute time for a SwitchTime value.
        /// </summary>
        /// <param name="currentSwitchTime">Current/Absolute time from the switch</param>
        /// <param name="time1">Relative switch time</param>
        /// <returns>Absolute date for the SwitchTime</returns>
        public static DateTime GetTime(AbsoluteTime currentSwitchTime, SwitchTime time1)
        {
            // Produces the same value as the AbsoluteTime overload of DecodeSwitchTime: base plus
            // offset, or the base alone when time1 is null.
            DateTime current = AbsoluteTimeToDateTime(currentSwitchTime);
            DateTime newTime = DateTime.MinValue;

            if (time1 != null)
            {
                newTime = current.AddMilliseconds(((Date)time1).getTime());
                return newTime;
            }

            return (current);
        }

        /// <summary>
        /// Return the latest date passed in, ignoring DateTime.MaxValue values
        /// </summary>
        /// <param name="date1">DateTime 1</param>
        /// <param name="date2">DateTime 2</param>
        /// <param name="date3">DateTime 3</param>
        /// <returns>Latest DateTime of the three passed in</returns>
        public static DateTime GetOldestTime(DateTime date1, DateTime date2, DateTime date3)
        {
            // DateTime.MaxValue counts as "not set". The nesting branches on which of date3, date2
            // and date1 are set and returns the largest remaining value. For example, date1 =
            // MaxValue, date2 = 09:00 and date3 = 10:00 take the inner else branch and return
            // 10:00.
            if (date3 != DateTime.MaxValue)
            {
                if (date2 != DateTime.MaxValue)
                {
                    if (date1 != DateTime.MaxValue)
                    {
                        if (date1 > date2)
                        {
                            if (date1 > date3)
                                return date1;
                            else
                                return date3;
                        }
                        else
                        {
                            if (date2 > date3)
                                return date2;
                            else
                                return date3;
                        }
                    }
                    else
                    {
                        if (date2 > date3)
                            return date2;
                        else
                            return date3;
                    }
                }
                else
                {
                    if (date1 != DateTime.MaxValue)
                    {
                        if (date1 > date3)
                            return date1;
                        else
                            return date3;
                    }
                    else
                        return date3;
                }
            }
            else
            {
                // With date3 unset only date1 and date2 are compared. If date2 is also unset,
                // date1 is returned without a check, so three MaxValue inputs give MaxValue back.
                if (date2 != DateTime.MaxValue)
                {
                    if (date1 != DateTime.MaxValue)
                    {
                        if (date1 > date2)
                            return date1;
                        else
                            return date2;
                    }
                    else
                        return date2;
                }
                else
                    return date1;
            }
        }


        /// <summary>
        /// Calculate the latest time from two switchtimes.
        /// </summary>
        /// <param name="currentSwitchTime">Current/Absolute time from the switch</param>
        /// <param name="time1">Relative switch time 1</param>
        /// <param name="time2">Relative switch time 2</param>
        /// <returns></returns>
        public static DateTime GetOldestTime(AbsoluteTime currentSwitchTime, SwitchTime time1, SwitchTime time2)
        {
            // A null currentSwitchTime makes the base MinValue, and the chosen offset is added to
            // that.
            DateTime current = AbsoluteTimeToDateTime(currentSwitchTime);
            DateTime newTime = DateTime.MinValue;

            if (time1 != null)
            {
                if (time2 != null)
                {
                    // Date.before is true only when time1 is strictly earlier, so equal offsets
                    // use time1. With a base of 10:00:00, time1 = 5000 ms and time2 = 12000 ms,
                    // time2 wins and the result is 10:00:12.
                    if (((Date)time1).before((Date)time2))
                    {
                        newTime = current.AddMilliseconds(((Date)time2).getTime());
                    }
                    else
                    {
                        newTime = current.AddMilliseconds(((Date)time1).getTime());
                    }
                }
                else
                {
                    newTime = current.AddMilliseconds(((Date)time1).getTime());
                }
            }
            else
            {
                // With time1 missing, time2 alone is applied. If both are null, the bare base time
                // is returned.
                if (time2 != null)
                {
                    newTime = current.AddMilliseconds(((Date)time2).getTime());
                }
                else
                {
                    newTime = current;
                }
            }
            return (newTime);
        }

        /// <summary>
        /// Calculate the latest time from three switchtimes.
        /// </summary>
        /// <param name="currentSwitchTime">Current/Absolute time from the switch</param>
        /// <param name="time1">Relative switch time 1</param>
        /// <param name="time2">Relative switch time 2</param>
        /// <param name="time3">Relative switch time 3</param>
        /// <returns></returns>
        public static DateTime GetOldestTime(AbsoluteTime currentSwitchTime, SwitchTime time1, SwitchTime time2, SwitchTime time3)
        {
            DateTime current = AbsoluteTimeToDateTime(currentSwitchTime);
            DateTime newTime = DateTime.MinValue;

            // The offsets are compared pairwise with Date.before. The larger of time1 and time2 is
            // kept and then compared against time3, so the result is the base plus the largest
            // non-null offset.
            if (time1 != null)
            {
                if (time2 != null || time3 != null)
                {
                    if (time3 != null)
                    {
                        if (time2 != null)
                        {
                            if (((Date)time1).before((Date)time2))
                            {
                                if (((Date)time2).before((Date)time3))
                                {
                                    newTime = current.AddMilliseconds(((Date)time3).getTime());
                                }
                                else
                                {
                                    newTime = current.AddMilliseconds(((Date)time2).getTime());
                                }
                            }
                            else
                            {
                                if (((Date)time1).before((Date)time3))
                                {
                                    newTime = current.AddMilliseconds(((Date)time3).getTime());
                                }
                                else
                                {
                                    newTime = current.AddMilliseconds(((Date)time1).getTime());
                                }
                            }
                        }
                        else
                        {
                            // time2 is null on this path, so only time1 and time3 compete.
                            if (((Date)time1).before((Date)time3))
                            {
                                newTime = current.AddMilliseconds(((Date)time3).getTime());
                            }
                            else
                            {
                                newTime = current.AddMilliseconds(((Date)time1).getTime());
                            }
                        }
                    }
                    else
                    {
                        // This path is reached only with time3 null, so the outer test guarantees
                        // time2 is non-null here.
                        if (time2 != null)
                        {
                            if (((Date)time1).before((Date)time2))
                            {
                                newTime = current.AddMilliseconds(((Date)time2).getTime());
                            }
                            else
                            {
                                newTime = current.AddMilliseconds(((Date)time1).getTime());
                            }
                        }
                    }
                }
                else
                {
                    // Only time1 is set, so its offset is applied directly.
                    newTime = current.AddMilliseconds(((Date)time1).getTime());
                }
            }
            else if (time2 != null || time3 != null)
            {
                // Delegates to the two-offset overload, which handles time2 and time3 alone and
                // converts the base again.
                newTime = GetOldestTime(currentSwitchTime, time2, time3);
            }

            // If all three offsets are null, newTime keeps its MinValue start instead of the base
            // time. The two-offset overload returns the base in that case.
            return (newTime);
        }

        /// <summary>
        /// Convert a AbsoluteTime to a standard C# DateTime value.
        /// </summary>
        /// <param name="currentSwitchTime">Current/Absolute time from the switch</param>
        /// <returns></returns>
        public static DateTime AbsoluteTimeToDateTime(AbsoluteTime currentSwitchTime)
        {
            // A null input returns DateTime.MinValue, which the other helpers then use as their
            // base.
            DateTime time = DateTime.MinValue;
            if (currentSwitchTime != null)
            {
                // Date.getYear counts years from 1900 and getMonth counts from 0, hence the +1900
                // and +1. getDate is the day of the month. These getters read the Date in the Java
                // runtime's default time zone.
                int year = ((Date)currentSwitchTime).getYear() + 1900;
                int month = ((Date)currentSwitchTime).getMonth() + 1;
                int day = ((Date)currentSwitchTime).getDate();
                int hour = ((Date)currentSwitchTime).getHours();
                int min = ((Date)currentSwitchTime).getMinutes();
                int sec = ((Date)currentSwitchTime).getSeconds();
                // Milliseconds are not copied, so the result is truncated to whole seconds. Its
                // DateTimeKind is Unspecified.
                time = new DateTime(year, month, day, hour, min, sec);

            }
            return time;
        }


        /// <summary>
        /// Convert a SwitchTime to a long.
        /// </summary>
        /// <param name="relativeEndTime">SwitchTime value</param>
        /// <returns>SwitchTime as Int64</returns>
        public static long SwitchTimeToMilliseconds(SwitchTime relativeEndTime)
        {
            // A null SwitchTime counts as a zero offset.
            if (relativeEndTime != null)
            {
                return (((Date)relativeEndTime).getTime());
            }
            return 0;
        }

        /// <summary>
        /// Converts the given switch time value to a duration given an initialTime
        /// </summary>
        /// <param name="initialTime"></param>
        /// <param name="relativeEndTime"></param>
        /// <returns>The time after adding the relative end time to the initial time value</returns>
        public static DateTime DecodeSwitchTime(DateTime initialTime, SwitchTime relativeEndTime)
        {
            if (relativeEndTime != null)
            {
                // The long from getTime is widened to double for AddMilliseconds. The caller
                // supplies the base, so no AbsoluteTime conversion happens here.
                double millis = ((Date)relativeEndTime).getTime();
                DateTime finalTime = initialTime.AddMilliseconds(millis);
                return finalTime;
            }

            // With no offset the initial time passes through unchanged.
            return initialTime;
        }

        /// <summary>
        /// Decode a SwitchTime value into an elapsed time.
        /// </summary>
        /// <param name="currentSwitchTime">Current time from switch</param>
        /// <param name="durationEndTime">Duration end time from switch.</param>
        /// <returns></returns>
        public static TimeSpan SwitchTimeToElapsedTime(AbsoluteTime currentSwitchTime, SwitchTime durationEndTime)
        {
            // Both conversions start from the same AbsoluteTime, so the difference equals the
            // offset in durationEndTime. For example, 90000 ms gives 00:01:30, and a null duration
            // gives TimeSpan.Zero.
            DateTime currentTime = AbsoluteTimeToDateTime(currentSwitchTime);
            DateTime elapsedEndTime = DecodeSwitchTime(currentSwitchTime, durationEndTime);
            return (elapsedEndTime - currentTime);        
        }

    }

    /// <summary>
    /// Helpers for trunk calculations.
    /// </summary>
    public static class SSATrunkHelpers
    {
        /// <summary>
        /// One lock for the whole class, so concurrent calls to TrunkInformationFromTrunkList run
        /// one at a time.
        /// </summary>
        private static object trunkListLock = new object();

        /// <summary>
        /// Convert a TrunkList into a list of CSTASimpleIdentifier objects.
        /// </summary>
        /// <param name="trunklist"></param>
        /// <returns></returns>
        public static Collection<CSTASimpleIdentifier> TrunkInformationFromTrunkList(TrunkList trunklist)
        {
            // The collection is created up front, so a null or empty trunk list returns an empty
            // collection rather than null.
            Collection<CSTASimpleIdentifier> trunkdata = new Collection<CSTASimpleIdentifier>();

            if (trunklist != null)
            {
                lock (trunkListLock)
                {
                    try
                    {
                        if (trunklist.size() > 0)
                        {
                            TrunkEntry current;
                            CSTASimpleIdentifier newid;
                            // toArray copies the values into a new array before the loop, so the
                            // loop walks that copy rather than the live list.
                            object[] trunks = trunklist.values().toArray();
                            foreach (object o in trunks)
                            {
                                current = (TrunkEntry)o;
                                // Null entries are skipped and produce no identifier.
                                if (current != null)
                                {
                                    newid = new CSTASimpleIdentifier();
                                    // Name is set only when a trunk channel exists. Extension is
                                    // always set, to the entry index formatted with the invariant
                                    // culture so the digits do not depend on locale.
                                    if (current.getTrunkChannel() != null)
                                    {
                                        newid.Name = current.getTrunkChannel().ToString();
                                    }
                                    newid.Extension = current.getIndex().ToString(CultureInfo.InvariantCulture);
                                    trunkdata.Add(newid);
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is logged and not rethrown, so identifiers added before
                        // the failure are still returned.
                        TraceLogger.LogException(e);
                    }
                }
            }
            return trunkdata;
        }
    }
}
