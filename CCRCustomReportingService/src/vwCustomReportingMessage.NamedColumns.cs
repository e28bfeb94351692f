/*
 * Extends the vwCustomReportingMessage entity with the message view's named columns. The
 * properties with backing fields are entity-mapped and report every change to the entity's tracker
 * around the assignment. The time-of-day columns are held as strings rather than times, and the
 * recurrence settings as short codes. The auto-properties at the end are unmapped: they hold null
 * or 0 until code assigns them, and they reach clients only through DataMemberAttribute
 * serialization.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// The view's wallboard message columns that the message data set reads by name, and the texts derived from them.
    /// </summary>
    public partial class vwCustomReportingMessage
    {
        /// <summary>
        /// A non-null DateTime. DaysLeft below is not bound to the view, so it does not follow this
        /// value unless code sets it.
        /// </summary>
        private DateTime _ExpiryDate;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime ExpiryDate
        {
            get
            {
                return this._ExpiryDate;
            }
            set
            {
                this.ReportPropertyChanging("ExpiryDate");
                this._ExpiryDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExpiryDate");
            }
        }

        /// <summary>
        /// Held as text, so comparing or ordering times of day needs parsing first; the setter
        /// keeps the text as given.
        /// </summary>
        private string _StartTimeOfDay;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string StartTimeOfDay
        {
            get
            {
                return this._StartTimeOfDay;
            }
            set
            {
                this.ReportPropertyChanging("StartTimeOfDay");
                this._StartTimeOfDay = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StartTimeOfDay");
            }
        }

        private string _EndTimeOfDay;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string EndTimeOfDay
        {
            get
            {
                return this._EndTimeOfDay;
            }
            set
            {
                this.ReportPropertyChanging("EndTimeOfDay");
                this._EndTimeOfDay = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("EndTimeOfDay");
            }
        }

        /// <summary>
        /// ColourCode may be null. The unmapped Colour property below is separate and does not
        /// change when this one changes.
        /// </summary>
        private string _ColourCode;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string ColourCode
        {
            get
            {
                return this._ColourCode;
            }
            set
            {
                this.ReportPropertyChanging("ColourCode");
                this._ColourCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ColourCode");
            }
        }

        /// <summary>
        /// Each recurrence setting is a short code with no null state. Setting it leaves the
        /// unmapped MonthlyOption and MonthlyDayOfWeekOption strings untouched.
        /// </summary>
        private short _MonthlyRecurrenceType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short MonthlyRecurrenceType
        {
            get
            {
                return this._MonthlyRecurrenceType;
            }
            set
            {
                this.ReportPropertyChanging("MonthlyRecurrenceType");
                this._MonthlyRecurrenceType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyRecurrenceType");
            }
        }

        private short _MonthsOfRecurrenceType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short MonthsOfRecurrenceType
        {
            get
            {
                return this._MonthsOfRecurrenceType;
            }
            set
            {
                this.ReportPropertyChanging("MonthsOfRecurrenceType");
                this._MonthsOfRecurrenceType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthsOfRecurrenceType");
            }
        }

        private short _MonthlyDayOfWeekRecurrenceType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short MonthlyDayOfWeekRecurrenceType
        {
            get
            {
                return this._MonthlyDayOfWeekRecurrenceType;
            }
            set
            {
                this.ReportPropertyChanging("MonthlyDayOfWeekRecurrenceType");
                this._MonthlyDayOfWeekRecurrenceType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyDayOfWeekRecurrenceType");
            }
        }

        [DataMemberAttribute()]
        public string Colour { get; set; }

        /// <summary>
        /// An int that defaults to 0, so an unset DaysLeft reads the same as zero days.
        /// </summary>
        [DataMemberAttribute()]
        public int DaysLeft { get; set; }

        [DataMemberAttribute()]
        public string Frequency { get; set; }

        [DataMemberAttribute()]
        public string MonthlyOption { get; set; }

        [DataMemberAttribute()]
        public string MonthlyDayOfWeekOption { get; set; }

    }
}
