/*
 * Extends the vwCustomReportingAlarm entity with the alarm view's named columns. The properties
 * with backing fields are entity-mapped: each setter reports the change before and after storing
 * it, and the attribute's IsNullable matches whether the CLR type is nullable. The trigger type,
 * activity type, statistic and alarm type arrive as short codes. The string auto-properties at the
 * end are unmapped and carry no change notification, so they stay null, and serialize as null,
 * until code assigns them.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// The view's alarm columns that the alarm data set reads by name, and the texts derived from them.
    /// </summary>
    public partial class vwCustomReportingAlarm
    {
        /// <summary>
        /// The view never gives a null raise time, so this is a plain DateTime; AlarmClearTime
        /// below is its nullable counterpart.
        /// </summary>
        private DateTime _AlarmRaiseTime;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime AlarmRaiseTime
        {
            get
            {
                return this._AlarmRaiseTime;
            }
            set
            {
                // Changing is reported before the assignment and Changed after it. Dropping or
                // swapping either call would leave the tracker with a wrong original value or
                // modified state.
                this.ReportPropertyChanging("AlarmRaiseTime");
                this._AlarmRaiseTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AlarmRaiseTime");
            }
        }

        /// <summary>
        /// This is null when the row has no clear time, so readers must check HasValue before using
        /// it, for example before subtracting AlarmRaiseTime.
        /// </summary>
        private DateTime? _AlarmClearTime;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public DateTime? AlarmClearTime
        {
            get
            {
                return this._AlarmClearTime;
            }
            set
            {
                this.ReportPropertyChanging("AlarmClearTime");
                this._AlarmClearTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AlarmClearTime");
            }
        }

        /// <summary>
        /// A non-null int column; EntityKeyProperty=false, so it is not part of the entity key.
        /// </summary>
        private int _AccountId;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int AccountId
        {
            get
            {
                return this._AccountId;
            }
            set
            {
                this.ReportPropertyChanging("AccountId");
                this._AccountId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AccountId");
            }
        }

        /// <summary>
        /// Stored as short to match the column, so only values within short's range can pass
        /// through this property.
        /// </summary>
        private short _AlarmTriggerType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short AlarmTriggerType
        {
            get
            {
                return this._AlarmTriggerType;
            }
            set
            {
                this.ReportPropertyChanging("AlarmTriggerType");
                this._AlarmTriggerType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AlarmTriggerType");
            }
        }

        /// <summary>
        /// The activity type is always present, but the ID below may be null, so a row can name a
        /// type with no specific queue or activity.
        /// </summary>
        private short _QueueOrAgentActivityType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short QueueOrAgentActivityType
        {
            get
            {
                return this._QueueOrAgentActivityType;
            }
            set
            {
                this.ReportPropertyChanging("QueueOrAgentActivityType");
                this._QueueOrAgentActivityType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QueueOrAgentActivityType");
            }
        }

        private int? _QueueOrAgentActivityID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public int? QueueOrAgentActivityID
        {
            get
            {
                return this._QueueOrAgentActivityID;
            }
            set
            {
                this.ReportPropertyChanging("QueueOrAgentActivityID");
                this._QueueOrAgentActivityID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("QueueOrAgentActivityID");
            }
        }

        private short _StatisticID;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short StatisticID
        {
            get
            {
                return this._StatisticID;
            }
            set
            {
                this.ReportPropertyChanging("StatisticID");
                this._StatisticID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StatisticID");
            }
        }

        private short _AlarmType;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short AlarmType
        {
            get
            {
                return this._AlarmType;
            }
            set
            {
                this.ReportPropertyChanging("AlarmType");
                this._AlarmType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AlarmType");
            }
        }

        /// <summary>
        /// Value is nullable while ExpectedLevel is not, so any comparison of the two must handle a
        /// missing Value first.
        /// </summary>
        private double? _Value;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public double? Value
        {
            get
            {
                return this._Value;
            }
            set
            {
                this.ReportPropertyChanging("Value");
                this._Value = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Value");
            }
        }

        private double _ExpectedLevel;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public double ExpectedLevel
        {
            get
            {
                return this._ExpectedLevel;
            }
            set
            {
                this.ReportPropertyChanging("ExpectedLevel");
                this._ExpectedLevel = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ExpectedLevel");
            }
        }

        /// <summary>
        /// Unmapped: without EdmScalarPropertyAttribute the entity model neither fills nor tracks
        /// Duration or the name texts below. They are null until assigned and reach clients only
        /// through DataMemberAttribute serialization.
        /// </summary>
        [DataMemberAttribute()]
        public string Duration { get; set; }

        [DataMemberAttribute()]
        public string AlarmTrigger { get; set; }

        [DataMemberAttribute()]
        public string QueueOrAgentActivityGroup { get; set; }

        [DataMemberAttribute()]
        public string QueueOrAgentActivityName { get; set; }

        [DataMemberAttribute()]
        public string StatisticName { get; set; }

        [DataMemberAttribute()]
        public string AlarmTypeName { get; set; }

    }
}
