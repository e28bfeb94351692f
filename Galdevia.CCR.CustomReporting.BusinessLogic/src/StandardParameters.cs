/*
 * Holds the filter settings for a report and turns them into stored-procedure arguments. Validate
 * fills empty hours and unset dates with defaults and adds the hour-of-day spans to dates at
 * midnight. It also clamps any date later than now, remembering the requested date in a private
 * property so each later call restores it and clamps again against the new current time.
 * ToObjectParameters passes values on as they stand, and GetHoursBreakdown and GetSpan parse the
 * hour strings. Equality and hashing use the twelve public filter values but not SuppressCache or
 * the remembered dates, and a static constructor reads the PreviewModeOnly app setting that
 * Validate applies.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Configuration;
using System.Xml.Serialization;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    /// <summary>
    /// Report parameters
    /// </summary>
    [Serializable]
    public class StandardParameters
    {
        #region Private members

        /// <summary>
        /// Set only by the static constructor from configuration; when true, Validate forces
        /// PreviewOnly on for every instance.
        /// </summary>
        static readonly bool m_previewModeOnly = false;

        #endregion Private members


        #region Public properties

        /// <summary>
        /// Start date to filter report
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// End date to filter report
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Start hours
        /// </summary>
        public string StartHours { get; set; }

        /// <summary>
        /// End hours
        /// </summary>
        public string EndHours { get; set; }

        /// <summary>
        /// Include call detail records recorded on
        /// Saturdays?
        /// </summary>
        public bool IncludeSaturdays { get; set; }

        /// <summary>
        /// Include call detail records recorded on
        /// Sundays?
        /// </summary>
        public bool IncludeSundays { get; set; }

        /// <summary>
        /// Include internal calls (included external)
        /// </summary>
        public bool IncludeInternalCalls { get; set; }

        /// <summary>
        /// Threshold in seconds for an answered call
        /// </summary>
        public int AnswerThreshold { get; set; }

        /// <summary>
        /// Threshold in seconds for a call marked as lost
        /// </summary>
        public int LostThreshold { get; set; }

        /// <summary>
        /// Min TimeToTalk value
        /// </summary>
        public int MinTalkThreshold { get; set; }

        /// <summary>
        /// Max TimeToTalk value
        /// </summary>
        public int MaxTalkThreshold { get; set; }

        /// <summary>
        /// Preview only mode?
        /// </summary>
        public bool PreviewOnly { get; set; }

        /// <summary>
        /// Suppress data cache?
        /// </summary>
        [XmlIgnore]
        public bool SuppressCache { get; private set; }


        #endregion Public properties


        #region Private properties

        /// <summary>
        /// Future dates that Validate replaced with the current time; DateTime.MinValue means no
        /// date was clamped.
        /// </summary>
        DateTime OriginalStartDate { get; set; }
        DateTime OriginalEndDate { get; set; }

        #endregion Private properties


        #region Constructors

        /// <summary>
        /// Static initialization
        /// </summary>
        static StandardParameters()
        {
            // A missing setting leaves preview mode off; a present value must be a form bool.Parse
            // accepts, such as true or False, otherwise the exception surfaces as a
            // TypeInitializationException on first use of the class.
            if(null != ConfigurationManager.AppSettings["PreviewModeOnly"])
            {
                m_previewModeOnly = bool.Parse(ConfigurationManager.AppSettings["PreviewModeOnly"]);
            }
        }

        #endregion Constructors



        #region Public methods

        /// <summary>
        /// Validates the properties of the object and initializes
        /// any that are undefined (presumably by the user) with
        /// suitable defaults
        /// </summary>
        public void Validate(bool allowDefaultDates)
        {
            // Empty hours default to the whole day, 00:00 to 23:59, which also keeps the later
            // GetSpan calls from throwing.
            if (string.IsNullOrEmpty(StartHours))
            {
                StartHours = "00:00";
            }

            if (string.IsNullOrEmpty(EndHours))
            {
                EndHours = "23:59";
            }

            // Dot separators are accepted as input, so 08.30 becomes 08:30 before anything parses
            // it.
            StartHours = StartHours.Replace('.', ':');
            EndHours = EndHours.Replace('.', ':');

            // DateTime.MinValue stands for an unset date; with defaults allowed, an unset start
            // widens the range to ten years back and turns on all three inclusion flags, while an
            // unset end becomes today at midnight.
            if (allowDefaultDates)
            {
                // Default start date
                if (StartDate.Equals(DateTime.MinValue))
                {
                    StartDate = DateTime.Today.AddYears(-10);
                    IncludeSaturdays = IncludeSundays = IncludeInternalCalls = true;
                }

                // Default end date
                if (EndDate.Equals(DateTime.MinValue))
                {
                    EndDate = DateTime.Today;
                }
            }

            // Ensure start date <= end date
            if (StartDate > EndDate)
            {
                // An inverted range collapses to the end date, e.g. start 10 March and end 3 March
                // both become 3 March.
                StartDate = EndDate;
            }

            // Ensure .Time() values are set on dates
            if (StartDate.TimeOfDay.Equals(TimeSpan.Zero))
            {
                // Dates carrying no time of day get the hour spans added, so 5 January 00:00 with
                // StartHours 08:30 becomes 5 January 08:30, and an end of 6 January with EndHours
                // 23:59 becomes 6 January 23:59.
                StartDate += HoursStartSpan;
            }

            if (EndDate.TimeOfDay.Equals(TimeSpan.Zero))
            {
                EndDate += HoursEndSpan;
            }

            // Default StartDate
            if (!OriginalStartDate.Equals(DateTime.MinValue))
            {
                // On a repeat call the remembered future start is put back before the comparison
                // with now, so the range is clamped again to the current time instead of keeping
                // the time of the first call.
                StartDate = OriginalStartDate;
            }
            if (StartDate > DateTime.Now)
            {
                OriginalStartDate = StartDate;
                StartDate = DateTime.Now;
                // Once any date is clamped the flag stays true, as the shown code never sets it
                // back to false.
                SuppressCache = true;
            }

            // Default EndDate
            if (!OriginalEndDate.Equals(DateTime.MinValue))
            {
                EndDate = OriginalEndDate;
            }
            if (EndDate > DateTime.Now)
            {
                OriginalEndDate = EndDate;
                EndDate = DateTime.Now;
                SuppressCache = true;
            }

            // Truncate milliseconds
            StartDate = StartDate.Subtract(TimeSpan.FromMilliseconds(StartDate.Millisecond));
            // Subtracting the Millisecond component removes whole milliseconds, e.g. 10:15:30.250
            // becomes 10:15:30.000.
            EndDate = EndDate.Subtract(TimeSpan.FromMilliseconds(EndDate.Millisecond));

            // Validate non-date parameter values
            if (AnswerThreshold < 0) AnswerThreshold = 0;
            // Negative thresholds are raised to zero, e.g. -5 becomes 0; positive values are kept
            // as given.
            if (LostThreshold < 0) LostThreshold = 0;
            if (MaxTalkThreshold < 0) MaxTalkThreshold = 0;
            if (MinTalkThreshold < 0) MinTalkThreshold = 0;

            // The configuration setting can only force preview mode on; when it is off, the
            // caller's PreviewOnly value is kept.
            if (m_previewModeOnly) PreviewOnly = true;
        }


        /// <summary>
        /// Integer hour and minute fields filled by GetHoursBreakdown.
        /// </summary>
        public class Hours 
        {
            public int StartHour { get; set; }
            public int StartMinute { get; set; }
            public int EndHour { get; set; }
            public int EndMinute { get; set; }
        }
        

        /// <summary>
        /// Gets a list of ObjectParameters suitable for passing as
        /// stored procedure parameters
        /// </summary>
        /// <returns>List of ObjectParameter values</returns>
        public IList<ObjectParameter> ToObjectParameters()
        {
            // Builds eleven parameters in a fixed order with values copied from the properties as
            // they stand; PreviewOnly and SuppressCache are not passed, and nothing here calls
            // Validate, so unvalidated values such as empty hours go through unchanged.
            List<ObjectParameter> p = new List<ObjectParameter>();
            ObjectParameter tmp = new ObjectParameter("startDate", typeof(DateTime));
            tmp.Value = StartDate;
            p.Add(tmp);
            tmp = new ObjectParameter("endDate", typeof(DateTime));
            tmp.Value = EndDate;
            p.Add(tmp);
            tmp = new ObjectParameter("startHours", typeof(string));
            tmp.Value = StartHours;
            p.Add(tmp);
            tmp = new ObjectParameter("endHours", typeof(string));
            tmp.Value = EndHours;
            p.Add(tmp);
            tmp = new ObjectParameter("includeSaturdays", typeof(bool));
            tmp.Value = IncludeSaturdays;
            p.Add(tmp);
            tmp = new ObjectParameter("includeSundays", typeof(bool));
            tmp.Value = IncludeSundays;
            p.Add(tmp);
            tmp = new ObjectParameter("includeInternalCalls", typeof(bool));
            tmp.Value = IncludeInternalCalls;
            p.Add(tmp);
            tmp = new ObjectParameter("answerThreshold", typeof(int));
            tmp.Value = AnswerThreshold;
            p.Add(tmp);
            tmp = new ObjectParameter("lostThreshold", typeof(int));
            tmp.Value = LostThreshold;
            p.Add(tmp);
            tmp = new ObjectParameter("minTalkThreshold", typeof(int));
            tmp.Value = MinTalkThreshold;
            p.Add(tmp);
            tmp = new ObjectParameter("maxTalkThreshold", typeof(int));
            tmp.Value = MaxTalkThreshold;
            p.Add(tmp);

            return p;
        }

        /// <summary>
        /// Evaluates the hour properties (string) and converts
        /// these to a more usable (int,ints) format
        /// </summary>
        public Hours GetHoursBreakdown()
        {
            // Each string is split at its first colon, so 08:30 gives 8 and 30 and a bare 8 gives
            // 8 and 0; a seconds part such as 08:30:15 leaves 30:15 as the minute text and
            // int.Parse throws, and null hours throw before parsing, so this relies on hours
            // already set by Validate.
            string startHour = StartHours;
            string endHour = EndHours;

            string startMinute = "0";
            string endMinute = "0";

            int pos = StartHours.IndexOf(":");
            if (-1 != pos)
            {
                startHour = StartHours.Substring(0, pos);
                startMinute = StartHours.Substring(pos + 1);
            }

            pos = EndHours.IndexOf(":");
            if (-1 != pos)
            {
                endHour = EndHours.Substring(0, pos);
                endMinute = EndHours.Substring(pos + 1);
            }

            return new Hours()
            {
                StartHour = int.Parse(startHour),
                StartMinute = int.Parse(startMinute),
                EndHour = int.Parse(endHour),
                EndMinute = int.Parse(endMinute)
            };
        }


        #endregion Public methods


        #region Private methods

        /// <summary>
        /// Do the hours span midnight?
        /// </summary>
        public bool IsMidnightSpanned { get { return HoursStartSpan > HoursEndSpan; } }

        /// <summary>
        /// Get the hours span for the start
        /// </summary>
        TimeSpan HoursStartSpan { get { return GetSpan(StartHours); } }

        /// <summary>
        /// Get the hours span for the end
        /// </summary>
        TimeSpan HoursEndSpan { get { return GetSpan(EndHours); } }

        /// <summary>
        /// Accepts H, H:M or H:M:S and sums the parts, e.g. 08:30:15 gives 8 h 30 min 15 s; null or
        /// empty input throws ApplicationException and non-numeric parts make int.Parse throw
        /// FormatException.
        /// </summary>
        static TimeSpan GetSpan(string str)
        {
            TimeSpan ts;

            if (!string.IsNullOrEmpty(str))
            {
                int pos = str.IndexOf(":");
                if (-1 != pos)
                {
                    string minStr = str.Substring(pos + 1);
                    int hour = int.Parse(str.Substring(0, pos));

                    pos = minStr.IndexOf(":");
                    if (-1 != pos)
                    {
                        int min = int.Parse(minStr.Substring(0, pos));
                        int sec = int.Parse(minStr.Substring(pos + 1));
                        ts = TimeSpan.FromHours(hour) + TimeSpan.FromMinutes(min) + TimeSpan.FromSeconds(sec);
                    }
                    else
                    {
                        int min = int.Parse(minStr);
                        ts = TimeSpan.FromHours(hour) + TimeSpan.FromMinutes(min);
                    }
                }
                else
                {
                    int hours = int.Parse(str);
                    ts = TimeSpan.FromHours(hours);
                }

            }
            else
            {
                throw new ApplicationException("Invalid property value for time span calculation");
            }

            return ts;
        }

        #endregion Private methods



        #region Overrides

        /// <summary>
        /// Sums the hashes of the same twelve properties that Equals compares, so equal objects
        /// hash alike; a null StartHours or EndHours throws here.
        /// </summary>
        public override int GetHashCode()
        {
            return (
                StartDate.GetHashCode() +
                EndDate.GetHashCode() +
                StartHours.GetHashCode() +
                EndHours.GetHashCode() +
                IncludeSaturdays.GetHashCode() +
                IncludeSundays.GetHashCode() +
                IncludeInternalCalls.GetHashCode() +
                AnswerThreshold.GetHashCode() +
                LostThreshold.GetHashCode() +
                PreviewOnly.GetHashCode() +
                MinTalkThreshold.GetHashCode() +
                MaxTalkThreshold.GetHashCode()
                );
        }

        /// <summary>
        /// Compares the twelve filter values only, so two objects differing just in SuppressCache
        /// or the remembered original dates count as equal; any argument that is not a
        /// StandardParameters, including null, gives false.
        /// </summary>
        public override bool Equals(object obj)
        {
            StandardParameters a = obj as StandardParameters;
            return
                 (null != a) &&
                 (a.StartDate == this.StartDate) &&
                 (a.EndDate == this.EndDate) &&
                 (a.StartHours == this.StartHours) &&
                 (a.EndHours == this.EndHours) &&
                 (a.IncludeSaturdays == this.IncludeSaturdays) &&
                 (a.IncludeSundays == this.IncludeSundays) &&
                 (a.IncludeInternalCalls == this.IncludeInternalCalls) &&
                 (a.AnswerThreshold == this.AnswerThreshold) &&
                 (a.LostThreshold == this.LostThreshold) &&
                 (a.PreviewOnly == this.PreviewOnly) &&
                 (a.MinTalkThreshold == this.MinTalkThreshold) &&
                 (a.MaxTalkThreshold == this.MaxTalkThreshold);
        }

        public static bool operator ==(StandardParameters a, StandardParameters b)
        {
            // The same reference, including both operands null, is equal.
            if (object.ReferenceEquals(a, b)) return true;
            // Casting to object keeps these null checks from calling this operator again and
            // recursing.
            if (((object)a == null) || ((object)b == null)) return false;
            return
                a.StartDate == b.StartDate &&
                a.EndDate == b.EndDate &&
                a.StartHours == b.StartHours &&
                a.EndHours == b.EndHours &&
                a.IncludeSaturdays == b.IncludeSaturdays &&
                a.IncludeSundays == b.IncludeSundays &&
                a.IncludeInternalCalls == b.IncludeInternalCalls &&
                a.AnswerThreshold == b.AnswerThreshold &&
                a.LostThreshold == b.LostThreshold &&
                a.PreviewOnly == b.PreviewOnly &&
                a.MinTalkThreshold == b.MinTalkThreshold &&
                a.MaxTalkThreshold == b.MaxTalkThreshold;
        }

        public static bool operator !=(StandardParameters a, StandardParameters b)
        {
            // Defined as the negation of == so the two operators cannot disagree.
            return !(a == b);
        }

        #endregion Overrides
    }
}
