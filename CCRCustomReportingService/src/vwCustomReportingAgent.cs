/*
 * Combines an Entity Framework entity read from the vwCustomReportingAgent view with a set of
 * in-memory report figures. The Edm-mapped properties (i3 as key, s-prefixed strings and dates,
 * i1) use the same change-tracked setter pattern as the other entities. The plain c-, d- and L
 * auto-properties are not mapped and are not DataMember, so the context never tracks them and
 * DataContractSerializer skips them. They are filled by the Assign methods, each copying one
 * statistics object into its own group of properties. Duration figures are converted with
 * TimeSpan.FromSeconds and passed to TimespanFormatter with the caller's culture, while count and
 * average fields are copied as numbers.
 */
using System;
using System.Data.Objects.DataClasses;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Globalization;

namespace CCRCustomReportingService
{
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="vwCustomReportingAgent")]
    public partial class vwCustomReportingAgent : EntityObject, ICustomReportingAgent
    {
        /// <summary>
        /// Sets the key and every non-nullable mapped column. s17, s1, s3, s4, s6 and s7 stay null,
        /// and all unmapped statistics stay at their default values until an Assign method runs.
        /// </summary>
        public static vwCustomReportingAgent CreatevwCustomReportingAgent(int i3, string s12, string s13, string s14, string s15, global::System.DateTime s16, string s2, global::System.DateTime s5, int i1)
        {
            vwCustomReportingAgent vwcustomreportingagent = new vwCustomReportingAgent();
            vwcustomreportingagent.i3 = i3;
            vwcustomreportingagent.s12 = s12;
            vwcustomreportingagent.s13 = s13;
            vwcustomreportingagent.s14 = s14;
            vwcustomreportingagent.s15 = s15;
            vwcustomreportingagent.s16 = s16;
            vwcustomreportingagent.s2 = s2;
            vwcustomreportingagent.s5 = s5;
            vwcustomreportingagent.i1 = i1;
            return vwcustomreportingagent;
        }
        private int _i3;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int i3
        {
            get
            {
                return _i3;
            }
            set
            {
                // Assigning the same key again raises no change notification, so an attached
                // entity is not marked as having its key edited.
                if (_i3 != value)
                {
                    ReportPropertyChanging("i3");
                    _i3 = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("i3");
                }
            }
        }
        /// <summary>
        /// XmlElement(IsNullable = true) makes XmlSerializer write a null string as an element
        /// marked xsi:nil rather than leaving the element out. On this property, though, the
        /// setter's false flag means a null can never be stored.
        /// </summary>
        private string _s12;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [XmlElement(IsNullable = true)]
        [DataMember()]
        public string s12
        {
            get
            {
                return _s12;
            }
            set
            {
                ReportPropertyChanging("s12");
                // A null value throws ConstraintException because the column is non-nullable; s13,
                // s14, s15 and s2 behave the same way.
                _s12 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s12");
            }
        }

        private string _s13;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [XmlElement(IsNullable = true)]
        [DataMember()]
        public string s13
        {
            get
            {
                return _s13;
            }
            set
            {
                ReportPropertyChanging("s13");
                _s13 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s13");
            }
        }

        private string _s14;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [XmlElement(IsNullable = true)]
        [DataMember()]
        public string s14
        {
            get
            {
                return _s14;
            }
            set
            {
                ReportPropertyChanging("s14");
                _s14 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s14");
            }
        }
    
        private string _s15;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [XmlElement(IsNullable = true)]
        [DataMember()]
        public string s15
        {
            get
            {
                return _s15;
            }
            set
            {
                ReportPropertyChanging("s15");
                _s15 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s15");
            }
        }
    
        private global::System.DateTime _s16;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime s16
        {
            get
            {
                return _s16;
            }
            set
            {
                ReportPropertyChanging("s16");
                _s16 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s16");
            }
        }
    
        /// <summary>
        /// Nullable date column that the factory does not set. A null here simply means the view
        /// returned no value.
        /// </summary>
        private Nullable<global::System.DateTime> _s17;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s17
        {
            get
            {
                return _s17;
            }
            set
            {
                ReportPropertyChanging("s17");
                _s17 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s17");
            }
        }
    
        private string _s1;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMember()]
        public string s1
        {
            get
            {
                return _s1;
            }
            set
            {
                ReportPropertyChanging("s1");
                // Passing true allows null, which matches IsNullable=true for this column; s3 and
                // s7 follow the same rule.
                _s1 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s1");
            }
        }
    
        private string _s2;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [XmlElement(IsNullable = true)]
        [DataMember()]
        public string s2
        {
            get
            {
                return _s2;
            }
            set
            {
                ReportPropertyChanging("s2");
                _s2 = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("s2");
            }
        }
    
        private string _s3;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMember()]
        public string s3
        {
            get
            {
                return _s3;
            }
            set
            {
                ReportPropertyChanging("s3");
                _s3 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s3");
            }
        }
    
        private Nullable<global::System.DateTime> _s4;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s4
        {
            get
            {
                return _s4;
            }
            set
            {
                ReportPropertyChanging("s4");
                _s4 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s4");
            }
        }

        private global::System.DateTime _s5;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime s5
        {
            get
            {
                // Non-nullable DateTime: if this column is never set, it holds default(DateTime)
                // rather than null.
                return _s5;
            }
            set
            {
                ReportPropertyChanging("s5");
                _s5 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s5");
            }
        }
    
        private Nullable<global::System.DateTime> _s6;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> s6
        {
            get
            {
                return _s6;
            }
            set
            {
                ReportPropertyChanging("s6");
                _s6 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("s6");
            }
        }
    
        private string _s7;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [XmlElement(IsNullable = true)]
        [DataMember()]
        public string s7
        {
            get
            {
                return _s7;
            }
            set
            {
                ReportPropertyChanging("s7");
                _s7 = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("s7");
            }
        }
    
        private int _i1;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int i1
        {
            get
            {
                return _i1;
            }
            set
            {
                ReportPropertyChanging("i1");
                // Non-key column, so there is no equality check and assigning the same value still
                // counts as a change.
                _i1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("i1");
            }
        }
    
        /// <summary>
        /// From here down, the properties have no Edm mapping and no change notifications. Setting
        /// them never marks the entity modified, and SaveChanges cannot write them back.
        /// </summary>
        public long c11 { get; set; }

        public long c12 { get; set; }

        public long c13 { get; set; }

        public long c14 { get; set; }

        public long c15 { get; set; }

        public long c16 { get; set; }

        public long c17 { get; set; }

        /// <summary>
        /// Filled by AssignAgentBasicStatistics but left out of XML output; c19, c80, c81 and c141
        /// to c147 are excluded the same way.
        /// </summary>
        [XmlIgnore]
        public long c18 { get; set; }

        [XmlIgnore]
        public long c19 { get; set; }

        public long c96 { get; set; }

        public long c97 { get; set; }

        /// <summary>
        /// Formatted-duration strings from AssignAgentTimeStatistics. A null appears in XML as a
        /// nil element, so the element is still written out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string c39 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c40 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c41 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c42 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c43 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c44 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c45 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c46 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c47 { get; set; }

        [XmlElement(IsNullable = true)]
        public string c48 { get; set; }

        public long c63 { get; set; }

        [XmlIgnore]
        public long c80 { get; set; }

        [XmlIgnore]
        public long c81 { get; set; }

        /// <summary>
        /// Holds AverageAnswerTimeSeconds as a raw double, so unlike the duration strings it is not
        /// formatted for any culture.
        /// </summary>
        public double c82 { get; set; }

        /// <summary>
        /// Timecard durations are stored as formatted strings, while the counts next to them (c102
        /// to c104, c112 to c116) stay numeric.
        /// </summary>
        public string c100 { get; set; }

        public string c101 { get; set; }

        public long c102 { get; set; }

        public long c103 { get; set; }

        public long c104 { get; set; }

        public string c105 { get; set; }

        public string c106 { get; set; }

        public string c107 { get; set; }

        public string c108 { get; set; }

        public string c109 { get; set; }

        public string c110 { get; set; }

        public double c111 { get; set; }

        public long c112 { get; set; }

        public long c113 { get; set; }

        public long c114 { get; set; }

        public long c115 { get; set; }

        public long c116 { get; set; }

        public long c134 { get; set; }

        public long c135 { get; set; }

        public long c136 { get; set; }

        public long c137 { get; set; }

        public long c138 { get; set; }

        public long c139 { get; set; }

        public long c140 { get; set; }

        [XmlIgnore]
        public long c141 { get; set; }

        [XmlIgnore]
        public long c142 { get; set; }

        [XmlIgnore]
        public long c143 { get; set; }

        [XmlIgnore]
        public long c144 { get; set; }

        [XmlIgnore]
        public long c145 { get; set; }

        [XmlIgnore]
        public long c146 { get; set; }

        [XmlIgnore]
        public long c147 { get; set; }

        public long c177 { get; set; }

        public float d42 { get; set; }

        public float d43 { get; set; }

        public float d65 { get; set; }

        [XmlElement(IsNullable = true)]
        public string d51 { get; set; }

        public bool L { get; set; }

        /// <summary>
        /// Declared without override, so it hides EntityObject.EntityKey only when the object is
        /// accessed through this class type; code holding it as EntityObject still reaches the base
        /// key. The ignore attributes keep it out of XML and SOAP output.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        public System.Data.EntityKey EntityKey
        {
            get
            {
                // Always null through this type, and the empty setter discards any assignment made
                // through this type.
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Copies eleven call counters into c11 to c19, c96 and c97. A null argument throws
        /// NullReferenceException on the first read, and calling the method again overwrites the
        /// earlier values.
        /// </summary>
        public void AssignAgentBasicStatistics(IBasicStatistics basicStatistics)
        {
            this.c11 = basicStatistics.CallsTotal;
            this.c12 = basicStatistics.CallsCustomer;
            this.c13 = basicStatistics.CallsPresented;
            this.c14 = basicStatistics.CallsAnswered;
            this.c15 = basicStatistics.CallsLost;
            this.c16 = basicStatistics.CallsRefused;
            this.c17 = basicStatistics.CallsRoutedToVoicemail;
            // These two overflow counters are filled like the rest, but XmlIgnore keeps them out
            // of XML output.
            this.c18 = basicStatistics.CallsOverflowAnswered;
            this.c19 = basicStatistics.CallsOverflowLost;
            this.c96 = basicStatistics.CallsRoutedToOther;
            this.c97 = basicStatistics.CallsTransferred;
        }

        /// <summary>
        /// Turns ten second counts into TimeSpans and formats each with the given culture. For
        /// example, RingingTimeSeconds 125 becomes a TimeSpan of 2 minutes 5 seconds before it
        /// reaches TimespanFormatter.
        /// </summary>
        public void AssignAgentTimeStatistics(ITimeStatistics timeStatistics, CultureInfo culture)
        {
            // TimeSpan.FromSeconds throws OverflowException if the seconds are beyond the TimeSpan
            // range, and ArgumentException if they are NaN, leaving the properties before this
            // line already updated.
            this.c39 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HuntGroupEnabledTimeSeconds), culture);
            this.c40 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.RingingTimeSeconds), culture);
            this.c41 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInboundTimeSeconds), culture);
            this.c42 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkOutboundTimeSeconds), culture);
            this.c43 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.TalkInternalTimeSeconds), culture);
            this.c44 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.BusyNotAvailableTimeSeconds), culture);
            this.c45 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.AfterCallWorkTimeSeconds), culture);
            this.c46 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.HoldTimeSeconds), culture);
            this.c47 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.OffHookTimeSeconds), culture);
            this.c48 = TimespanFormatter.Format(TimeSpan.FromSeconds(timeStatistics.NonQueueTimeSeconds), culture);
        }

        /// <summary>
        /// Copies four values straight across: three counters and one average kept in seconds. The
        /// culture argument is passed in, but this method does not use it to format anything.
        /// </summary>
        public void AssignAgentThresholdDependantStatistics(IThresholdDependantStatistics thresholdDependantStatistics, CultureInfo culture)
        {
            this.c63 = thresholdDependantStatistics.CallsWithinAnswerThreshold;
            this.c80 = thresholdDependantStatistics.CallsAnsweredByQueue;
            this.c81 = thresholdDependantStatistics.CallsOverflowAnswered;
            this.c82 = thresholdDependantStatistics.AverageAnswerTimeSeconds;
        }

        /// <summary>
        /// Mixes two kinds of field. Seven duration fields go through TimeSpan.FromSeconds and the
        /// formatter, while counts, threshold figures and AnswerTimeAverage are copied as numbers.
        /// </summary>
        public void AssignAgentTimecardStatistics(ITimecardStatistics timecardStatistics, CultureInfo culture)
        {
            this.c100 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.InboundDuration), culture);
            this.c101 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.OutboundDuration), culture);
            this.c102 = timecardStatistics.AnsweredCount;
            this.c103 = timecardStatistics.OutboundCount;
            this.c104 = timecardStatistics.RefusedCount;
            this.c105 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.ShiftDuration), culture);
            this.c106 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.LunchDuration), culture);
            this.c107 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.BreakDuration), culture);
            // Averages are formatted as durations too: for example, InboundAverageDuration 45.5
            // becomes a TimeSpan of 45.5 seconds before formatting.
            this.c108 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.InboundAverageDuration), culture);
            this.c109 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.OutboundAverageDuration), culture);
            this.c110 = TimespanFormatter.Format(TimeSpan.FromSeconds(timecardStatistics.TotalAverageDuration), culture);
            // Copied as a raw number, unlike the other averages above, which are formatted as
            // durations.
            this.c111 = timecardStatistics.AnswerTimeAverage;
            this.c112 = timecardStatistics.APFWithinThreshold;
            this.c113 = timecardStatistics.APFTotalCount;
            this.c114 = timecardStatistics.APFLostBeforeThreshold;
            this.c115 = timecardStatistics.AnsweredWithinThreshold;
            this.c116 = timecardStatistics.AnsweredExternalNonQueue;
        }

        /// <summary>
        /// Fills two seven-step ladders: answered-call buckets go into c134 to c140, and lost-call
        /// buckets go into c141 to c147, which are hidden from XML output.
        /// </summary>
        public void AssignAgentIntervalStatistics(IIntervalStatistics intervalStatistics, CultureInfo culture)
        {
            this.c134 = intervalStatistics.CallsWithinAnswerInterval;
            this.c135 = intervalStatistics.CallsWithin2AnswerInterval;
            this.c136 = intervalStatistics.CallsWithin3AnswerInterval;
            this.c137 = intervalStatistics.CallsWithin4AnswerInterval;
            this.c138 = intervalStatistics.CallsWithin5AnswerInterval;
            this.c139 = intervalStatistics.CallsWithin6AnswerInterval;
            this.c140 = intervalStatistics.CallsAbove6AnswerInterval;
            this.c141 = intervalStatistics.CallsWithinLostInterval;
            this.c142 = intervalStatistics.CallsWithin2LostInterval;
            this.c143 = intervalStatistics.CallsWithin3LostInterval;
            this.c144 = intervalStatistics.CallsWithin4LostInterval;
            this.c145 = intervalStatistics.CallsWithin5LostInterval;
            this.c146 = intervalStatistics.CallsWithin6LostInterval;
            this.c147 = intervalStatistics.CallsAbove6LostInterval;
        }

        /// <summary>
        /// Sets only c177 from the outgoing call count; no other property is touched.
        /// </summary>
        public void AssignAgentOutgoingStatistics(IOutgoingStatistics outgoingStatistics, CultureInfo culture)
        {
            this.c177 = outgoingStatistics.CallsOutgoing;
        }
    }
}
