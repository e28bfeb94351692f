/*
 * Defines four row shapes mapped to EDM complex types in the CCRModel namespace: interval counts,
 * outgoing counts, threshold-dependent counts and averages, and timecard totals. Each one derives
 * from ComplexObject and is marked for both DataContract and binary serialization. Each has a
 * static factory that takes a value for every non-nullable property and assigns it through the
 * property setters. Every setter runs the same five steps in order: a partial Changing hook,
 * ReportPropertyChanging, SetValidValue, ReportPropertyChanged, then a partial Changed hook. The
 * string properties reject null when assigned; the numeric ones store any value of their type.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CCRCustomReportingService
{
    #region Complex Types
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsIntervalResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class spCustomReportsIntervalResult : ComplexObject
    {
        /// <summary>
        /// Create a new spCustomReportsIntervalResult object.
        /// </summary>
        /// <param name="callsWithinAnswerInterval">Initial value of the CallsWithinAnswerInterval property.</param>
        /// <param name="callsWithin2AnswerInterval">Initial value of the CallsWithin2AnswerInterval property.</param>
        /// <param name="callsWithin3AnswerInterval">Initial value of the CallsWithin3AnswerInterval property.</param>
        /// <param name="callsWithin4AnswerInterval">Initial value of the CallsWithin4AnswerInterval property.</param>
        /// <param name="callsWithin5AnswerInterval">Initial value of the CallsWithin5AnswerInterval property.</param>
        /// <param name="callsWithin6AnswerInterval">Initial value of the CallsWithin6AnswerInterval property.</param>
        /// <param name="callsAbove6AnswerInterval">Initial value of the CallsAbove6AnswerInterval property.</param>
        /// <param name="targetName">Initial value of the TargetName property.</param>
        /// <param name="callsWithinLostInterval">Initial value of the CallsWithinLostInterval property.</param>
        /// <param name="callsWithin2LostInterval">Initial value of the CallsWithin2LostInterval property.</param>
        /// <param name="callsWithin3LostInterval">Initial value of the CallsWithin3LostInterval property.</param>
        /// <param name="callsWithin4LostInterval">Initial value of the CallsWithin4LostInterval property.</param>
        /// <param name="callsWithin5LostInterval">Initial value of the CallsWithin5LostInterval property.</param>
        /// <param name="callsWithin6LostInterval">Initial value of the CallsWithin6LostInterval property.</param>
        /// <param name="callsAbove6LostInterval">Initial value of the CallsAbove6LostInterval property.</param>
        public static spCustomReportsIntervalResult CreatespCustomReportsIntervalResult(global::System.Int32 callsWithinAnswerInterval, global::System.Int32 callsWithin2AnswerInterval, global::System.Int32 callsWithin3AnswerInterval, global::System.Int32 callsWithin4AnswerInterval, global::System.Int32 callsWithin5AnswerInterval, global::System.Int32 callsWithin6AnswerInterval, global::System.Int32 callsAbove6AnswerInterval, global::System.String targetName, global::System.Int32 callsWithinLostInterval, global::System.Int32 callsWithin2LostInterval, global::System.Int32 callsWithin3LostInterval, global::System.Int32 callsWithin4LostInterval, global::System.Int32 callsWithin5LostInterval, global::System.Int32 callsWithin6LostInterval, global::System.Int32 callsAbove6LostInterval)
        {
            // The parameterless constructor leaves every Int32 at 0 and TargetName at null. The
            // assignments below then replace those defaults one by one. An instance built with new
            // rather than this factory keeps those defaults until each property is set.
            spCustomReportsIntervalResult spCustomReportsIntervalResult = new spCustomReportsIntervalResult();
            // Assigning through the property rather than the backing field runs the Changing hook,
            // the change notifications and validation for every value. The new object has no
            // parent yet, so the notifications here only raise the PropertyChanging and
            // PropertyChanged events to any listeners.
            spCustomReportsIntervalResult.CallsWithinAnswerInterval = callsWithinAnswerInterval;
            spCustomReportsIntervalResult.CallsWithin2AnswerInterval = callsWithin2AnswerInterval;
            spCustomReportsIntervalResult.CallsWithin3AnswerInterval = callsWithin3AnswerInterval;
            spCustomReportsIntervalResult.CallsWithin4AnswerInterval = callsWithin4AnswerInterval;
            spCustomReportsIntervalResult.CallsWithin5AnswerInterval = callsWithin5AnswerInterval;
            spCustomReportsIntervalResult.CallsWithin6AnswerInterval = callsWithin6AnswerInterval;
            spCustomReportsIntervalResult.CallsAbove6AnswerInterval = callsAbove6AnswerInterval;
            // TargetName is the only reference-typed argument. Its setter throws
            // ConstraintException on null, so a call such as passing null here aborts the factory
            // before it returns. The answer counts above have already been assigned to an object
            // that is then discarded.
            spCustomReportsIntervalResult.TargetName = targetName;
            // The parameter list puts TargetName between the seven answer counts and the seven
            // lost counts. All fourteen counts are Int32 and are matched by position, so two
            // swapped arguments compile without any warning and land in the wrong bucket.
            spCustomReportsIntervalResult.CallsWithinLostInterval = callsWithinLostInterval;
            spCustomReportsIntervalResult.CallsWithin2LostInterval = callsWithin2LostInterval;
            spCustomReportsIntervalResult.CallsWithin3LostInterval = callsWithin3LostInterval;
            spCustomReportsIntervalResult.CallsWithin4LostInterval = callsWithin4LostInterval;
            spCustomReportsIntervalResult.CallsWithin5LostInterval = callsWithin5LostInterval;
            spCustomReportsIntervalResult.CallsWithin6LostInterval = callsWithin6LostInterval;
            spCustomReportsIntervalResult.CallsAbove6LostInterval = callsAbove6LostInterval;
            // The returned object has no parent. To be tracked it has to be assigned to a complex
            // property of an entity; until then, changes to it only raise events on the object
            // itself.
            return spCustomReportsIntervalResult;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithinAnswerInterval
        {
            // Reads the backing field directly. It raises no notification and runs no hook, so
            // reads never mark anything as changed.
            get
            {
                return _CallsWithinAnswerInterval;
            }
            // The order inside this setter matters. The Changing hook runs first and can reject
            // the value while nothing has changed yet. ReportPropertyChanging precedes the store
            // so listeners can still read the old value. ReportPropertyChanged follows it so they
            // see the new one.
            set
            {
                // Receives the incoming value while _CallsWithinAnswerInterval still holds the old
                // one. An exception thrown here leaves the field and all listeners untouched.
                OnCallsWithinAnswerIntervalChanging(value);
                // When this object sits in a complex property of a tracked entity, ComplexObject
                // forwards the report to that parent, so the whole complex property is treated as
                // modified, not just this member. The string has to match the property name,
                // because listeners identify the member by it.
                ReportPropertyChanging("CallsWithinAnswerInterval");
                // For an Int32, SetValidValue returns the value unchanged. No range is enforced,
                // so negative counts such as -3 are stored as given.
                _CallsWithinAnswerInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithinAnswerInterval");
                // Runs after listeners have been told of the change. A hook that reads the
                // property here sees the value just stored.
                OnCallsWithinAnswerIntervalChanged();
            }
        }
        /// <summary>
        /// Holds the count and starts at 0. The [Serializable] attribute lets binary serialization
        /// write this field directly, without going through the setter. The DataContractSerializer
        /// instead uses the DataMember property.
        /// </summary>
        private global::System.Int32 _CallsWithinAnswerInterval;
        /// <summary>
        /// This is a partial method with no body in this declaration. A call to a partial method
        /// that has no implementing declaration is omitted, together with the evaluation of its
        /// arguments, so the setter's hook call costs nothing unless a body exists.
        /// </summary>
        partial void OnCallsWithinAnswerIntervalChanging(global::System.Int32 value);
        /// <summary>
        /// Paired with the Changing hook above. It takes no argument because the new value is
        /// already readable through the property when it runs.
        /// </summary>
        partial void OnCallsWithinAnswerIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin2AnswerInterval
        {
            // Returns the second of the seven answer counts with no side effects.
            get
            {
                return _CallsWithin2AnswerInterval;
            }
            set
            {
                // This setter follows the same five-step sequence as CallsWithinAnswerInterval.
                // The only difference is the property name passed to the reports, which must stay
                // in step with the property's own name.
                OnCallsWithin2AnswerIntervalChanging(value);
                ReportPropertyChanging("CallsWithin2AnswerInterval");
                // The value passes through unchanged; 0 and negative numbers are both accepted.
                _CallsWithin2AnswerInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin2AnswerInterval");
                OnCallsWithin2AnswerIntervalChanged();
            }
        }
        /// <summary>
        /// Defaults to 0 until set through the property or the factory.
        /// </summary>
        private global::System.Int32 _CallsWithin2AnswerInterval;
        partial void OnCallsWithin2AnswerIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin2AnswerIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin3AnswerInterval
        {
            get
            {
                // Third answer count, read straight from its field.
                return _CallsWithin3AnswerInterval;
            }
            set
            {
                // The hook sees the new value before the field changes. Throwing here is the only
                // point where the class can veto a value for this property.
                OnCallsWithin3AnswerIntervalChanging(value);
                ReportPropertyChanging("CallsWithin3AnswerInterval");
                // Stored only after ReportPropertyChanging has fired, so a tracking parent records
                // the prior value first.
                _CallsWithin3AnswerInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin3AnswerInterval");
                OnCallsWithin3AnswerIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin3AnswerInterval;
        partial void OnCallsWithin3AnswerIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin3AnswerIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin4AnswerInterval
        {
            get
            {
                // Fourth answer count; reading it never raises events.
                return _CallsWithin4AnswerInterval;
            }
            set
            {
                OnCallsWithin4AnswerIntervalChanging(value);
                ReportPropertyChanging("CallsWithin4AnswerInterval");
                // As with the other counts, there is no upper or lower bound; any Int32 is kept.
                _CallsWithin4AnswerInterval = StructuralObject.SetValidValue(value);
                // Fires only after the store succeeds. If the Changing hook throws, neither report
                // reaches listeners.
                ReportPropertyChanged("CallsWithin4AnswerInterval");
                OnCallsWithin4AnswerIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin4AnswerInterval;
        partial void OnCallsWithin4AnswerIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin4AnswerIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin5AnswerInterval
        {
            get
            {
                // Fifth answer count in the series.
                return _CallsWithin5AnswerInterval;
            }
            set
            {
                OnCallsWithin5AnswerIntervalChanging(value);
                ReportPropertyChanging("CallsWithin5AnswerInterval");
                // This setter stores the fifth count with the same notification order as the
                // others in the series.
                _CallsWithin5AnswerInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin5AnswerInterval");
                OnCallsWithin5AnswerIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin5AnswerInterval;
        partial void OnCallsWithin5AnswerIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin5AnswerIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin6AnswerInterval
        {
            get
            {
                // Sixth answer count in the series, read without side effects.
                return _CallsWithin6AnswerInterval;
            }
            set
            {
                OnCallsWithin6AnswerIntervalChanging(value);
                ReportPropertyChanging("CallsWithin6AnswerInterval");
                // The sixth count is stored unchanged after the Changing notification.
                _CallsWithin6AnswerInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin6AnswerInterval");
                OnCallsWithin6AnswerIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin6AnswerInterval;
        partial void OnCallsWithin6AnswerIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin6AnswerIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsAbove6AnswerInterval
        {
            get
            {
                // Seventh and last answer count, read straight from its field.
                return _CallsAbove6AnswerInterval;
            }
            set
            {
                // Last of the answer-series setters. It uses the same hook, notification and store
                // order, with its own property name in both reports.
                OnCallsAbove6AnswerIntervalChanging(value);
                ReportPropertyChanging("CallsAbove6AnswerInterval");
                // Any Int32 is accepted here, including 0 and negative values.
                _CallsAbove6AnswerInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsAbove6AnswerInterval");
                OnCallsAbove6AnswerIntervalChanged();
            }
        }
        /// <summary>
        /// Starts at 0; the factory always overwrites it.
        /// </summary>
        private global::System.Int32 _CallsAbove6AnswerInterval;
        partial void OnCallsAbove6AnswerIntervalChanging(global::System.Int32 value);
        partial void OnCallsAbove6AnswerIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TargetName
        {
            get
            {
                // Can return null for an instance that was built with new and never had TargetName
                // assigned. The non-null rule applies only when the value is set.
                return _TargetName;
            }
            set
            {
                // The hook runs before validation, so it can receive null. A null value still
                // reaches the hook and is rejected only on the following lines.
                OnTargetNameChanging(value);
                ReportPropertyChanging("TargetName");
                // Passing false for isNullable makes SetValidValue throw ConstraintException on
                // null. This happens after ReportPropertyChanging has already fired, and the field
                // keeps its old value. An empty string is not null and is stored as given.
                _TargetName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TargetName");
                // Reached only when the value was non-null and the store succeeded.
                OnTargetNameChanged();
            }
        }
        /// <summary>
        /// Null until the first successful assignment. The setter never writes null into it.
        /// </summary>
        private global::System.String _TargetName;
        partial void OnTargetNameChanging(global::System.String value);
        partial void OnTargetNameChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithinLostInterval
        {
            get
            {
                // First of the seven lost counts; they mirror the answer series field for field.
                return _CallsWithinLostInterval;
            }
            set
            {
                // The setter runs the same five steps as the answer counts. Only the member name
                // in the reports differs.
                OnCallsWithinLostIntervalChanging(value);
                ReportPropertyChanging("CallsWithinLostInterval");
                // The first lost count is stored unchanged; it has no relation to or check against
                // the answer counts.
                _CallsWithinLostInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithinLostInterval");
                OnCallsWithinLostIntervalChanged();
            }
        }
        /// <summary>
        /// Backing field of the first lost count; it defaults to 0.
        /// </summary>
        private global::System.Int32 _CallsWithinLostInterval;
        partial void OnCallsWithinLostIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithinLostIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin2LostInterval
        {
            get
            {
                // Second lost count, read without notification.
                return _CallsWithin2LostInterval;
            }
            set
            {
                OnCallsWithin2LostIntervalChanging(value);
                ReportPropertyChanging("CallsWithin2LostInterval");
                // The second lost count is stored without any range check.
                _CallsWithin2LostInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin2LostInterval");
                OnCallsWithin2LostIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin2LostInterval;
        partial void OnCallsWithin2LostIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin2LostIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin3LostInterval
        {
            get
            {
                // Third lost count in the series.
                return _CallsWithin3LostInterval;
            }
            set
            {
                OnCallsWithin3LostIntervalChanging(value);
                ReportPropertyChanging("CallsWithin3LostInterval");
                // Assigned only after the Changing report, so a tracking parent records the change
                // before the field moves.
                _CallsWithin3LostInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin3LostInterval");
                OnCallsWithin3LostIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin3LostInterval;
        partial void OnCallsWithin3LostIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin3LostIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin4LostInterval
        {
            get
            {
                // Fourth lost count.
                return _CallsWithin4LostInterval;
            }
            set
            {
                OnCallsWithin4LostIntervalChanging(value);
                ReportPropertyChanging("CallsWithin4LostInterval");
                // The value passes through SetValidValue unchanged.
                _CallsWithin4LostInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin4LostInterval");
                OnCallsWithin4LostIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin4LostInterval;
        partial void OnCallsWithin4LostIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin4LostIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin5LostInterval
        {
            get
            {
                // Fifth lost count in the series.
                return _CallsWithin5LostInterval;
            }
            set
            {
                OnCallsWithin5LostIntervalChanging(value);
                ReportPropertyChanging("CallsWithin5LostInterval");
                // The fifth lost count is stored with no range check, like the others.
                _CallsWithin5LostInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin5LostInterval");
                OnCallsWithin5LostIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin5LostInterval;
        partial void OnCallsWithin5LostIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin5LostIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithin6LostInterval
        {
            get
            {
                // Sixth lost count, returned straight from its field.
                return _CallsWithin6LostInterval;
            }
            set
            {
                OnCallsWithin6LostIntervalChanging(value);
                ReportPropertyChanging("CallsWithin6LostInterval");
                // The sixth lost count follows the same store order as its neighbours.
                _CallsWithin6LostInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithin6LostInterval");
                OnCallsWithin6LostIntervalChanged();
            }
        }
        private global::System.Int32 _CallsWithin6LostInterval;
        partial void OnCallsWithin6LostIntervalChanging(global::System.Int32 value);
        partial void OnCallsWithin6LostIntervalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsAbove6LostInterval
        {
            get
            {
                // Seventh and last lost count.
                return _CallsAbove6LostInterval;
            }
            set
            {
                OnCallsAbove6LostIntervalChanging(value);
                ReportPropertyChanging("CallsAbove6LostInterval");
                // The last lost count is stored as given; the class does not enforce any sum
                // across the fourteen counts.
                _CallsAbove6LostInterval = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsAbove6LostInterval");
                OnCallsAbove6LostIntervalChanged();
            }
        }
        /// <summary>
        /// Defaults to 0; the factory's final argument sets it.
        /// </summary>
        private global::System.Int32 _CallsAbove6LostInterval;
        partial void OnCallsAbove6LostIntervalChanging(global::System.Int32 value);
        partial void OnCallsAbove6LostIntervalChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsOutgoingResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class spCustomReportsOutgoingResult : ComplexObject
    {
        /// <summary>
        /// Create a new spCustomReportsOutgoingResult object.
        /// </summary>
        /// <param name="callsOutgoing">Initial value of the CallsOutgoing property.</param>
        /// <param name="targetName">Initial value of the TargetName property.</param>
        public static spCustomReportsOutgoingResult CreatespCustomReportsOutgoingResult(global::System.Int32 callsOutgoing, global::System.String targetName)
        {
            // This factory builds the smallest of the four shapes: one count and one name. The
            // count is assigned first, so a null name throws only after CallsOutgoing has already
            // been set on the discarded object.
            spCustomReportsOutgoingResult spCustomReportsOutgoingResult = new spCustomReportsOutgoingResult();
            spCustomReportsOutgoingResult.CallsOutgoing = callsOutgoing;
            // A null targetName throws ConstraintException here, so the factory never returns an
            // instance with a null name. For example, passing 4 and null throws, while passing 4
            // and an empty string succeeds.
            spCustomReportsOutgoingResult.TargetName = targetName;
            // The returned instance has no parent until it is assigned to an entity's complex
            // property.
            return spCustomReportsOutgoingResult;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsOutgoing
        {
            get
            {
                // Returns the outgoing count with no side effects.
                return _CallsOutgoing;
            }
            set
            {
                // The setter runs the same five-step sequence as in the other shapes: hook,
                // Changing report, store, Changed report, hook.
                OnCallsOutgoingChanging(value);
                ReportPropertyChanging("CallsOutgoing");
                // Any Int32 is stored, including negative values.
                _CallsOutgoing = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsOutgoing");
                OnCallsOutgoingChanged();
            }
        }
        /// <summary>
        /// Backing field of the outgoing count; it starts at 0.
        /// </summary>
        private global::System.Int32 _CallsOutgoing;
        partial void OnCallsOutgoingChanging(global::System.Int32 value);
        partial void OnCallsOutgoingChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TargetName
        {
            get
            {
                // Returns null if this instance was built with new and its name was never
                // assigned.
                return _TargetName;
            }
            set
            {
                OnTargetNameChanging(value);
                ReportPropertyChanging("TargetName");
                // A null value throws ConstraintException at this point. The Changing report has
                // already fired, but the field keeps its previous value.
                _TargetName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TargetName");
                OnTargetNameChanged();
            }
        }
        /// <summary>
        /// The setter never stores null in this field.
        /// </summary>
        private global::System.String _TargetName;
        partial void OnTargetNameChanging(global::System.String value);
        partial void OnTargetNameChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsThresholdDependentResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class spCustomReportsThresholdDependentResult : ComplexObject
    {
        /// <summary>
        /// Create a new spCustomReportsThresholdDependentResult object.
        /// </summary>
        /// <param name="callsWithinAnswerThreshold">Initial value of the CallsWithinAnswerThreshold property.</param>
        /// <param name="callsWithinLostThreshold">Initial value of the CallsWithinLostThreshold property.</param>
        /// <param name="callsAnsweredByQueue">Initial value of the CallsAnsweredByQueue property.</param>
        /// <param name="callsOverflowAnswered">Initial value of the CallsOverflowAnswered property.</param>
        /// <param name="averageAnswerTimeSeconds">Initial value of the AverageAnswerTimeSeconds property.</param>
        /// <param name="averageAbandonTimeSeconds">Initial value of the AverageAbandonTimeSeconds property.</param>
        /// <param name="targetName">Initial value of the TargetName property.</param>
        public static spCustomReportsThresholdDependentResult CreatespCustomReportsThresholdDependentResult(global::System.Int32 callsWithinAnswerThreshold, global::System.Int32 callsWithinLostThreshold, global::System.Int32 callsAnsweredByQueue, global::System.Int32 callsOverflowAnswered, global::System.Double averageAnswerTimeSeconds, global::System.Int32 averageAbandonTimeSeconds, global::System.String targetName)
        {
            // The assignments follow the factory's parameter order. Four Int32 counts come first,
            // then one Double and one Int32 average, then the name. Because
            // AverageAbandonTimeSeconds is Int32 while AverageAnswerTimeSeconds is Double, the two
            // averages are not interchangeable positionally.
            spCustomReportsThresholdDependentResult spCustomReportsThresholdDependentResult = new spCustomReportsThresholdDependentResult();
            spCustomReportsThresholdDependentResult.CallsWithinAnswerThreshold = callsWithinAnswerThreshold;
            spCustomReportsThresholdDependentResult.CallsWithinLostThreshold = callsWithinLostThreshold;
            spCustomReportsThresholdDependentResult.CallsAnsweredByQueue = callsAnsweredByQueue;
            spCustomReportsThresholdDependentResult.CallsOverflowAnswered = callsOverflowAnswered;
            // The Double average keeps fractional seconds; the next assignment's Int32 average
            // holds whole seconds only.
            spCustomReportsThresholdDependentResult.AverageAnswerTimeSeconds = averageAnswerTimeSeconds;
            spCustomReportsThresholdDependentResult.AverageAbandonTimeSeconds = averageAbandonTimeSeconds;
            // Set last, so a null name throws only after all six numeric values have been assigned
            // to the object being discarded.
            spCustomReportsThresholdDependentResult.TargetName = targetName;
            return spCustomReportsThresholdDependentResult;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithinAnswerThreshold
        {
            get
            {
                // Returns the threshold count straight from its field.
                return _CallsWithinAnswerThreshold;
            }
            set
            {
                OnCallsWithinAnswerThresholdChanging(value);
                ReportPropertyChanging("CallsWithinAnswerThreshold");
                // The threshold count is stored unchanged; no bound is checked.
                _CallsWithinAnswerThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithinAnswerThreshold");
                OnCallsWithinAnswerThresholdChanged();
            }
        }
        private global::System.Int32 _CallsWithinAnswerThreshold;
        partial void OnCallsWithinAnswerThresholdChanging(global::System.Int32 value);
        partial void OnCallsWithinAnswerThresholdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsWithinLostThreshold
        {
            get
            {
                // Lost-within-threshold count, read without notification.
                return _CallsWithinLostThreshold;
            }
            set
            {
                OnCallsWithinLostThresholdChanging(value);
                ReportPropertyChanging("CallsWithinLostThreshold");
                // The lost-within-threshold count is stored with the same notification order as
                // the answered count.
                _CallsWithinLostThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsWithinLostThreshold");
                OnCallsWithinLostThresholdChanged();
            }
        }
        private global::System.Int32 _CallsWithinLostThreshold;
        partial void OnCallsWithinLostThresholdChanging(global::System.Int32 value);
        partial void OnCallsWithinLostThresholdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsAnsweredByQueue
        {
            get
            {
                // Read-only access to the queue-answered count.
                return _CallsAnsweredByQueue;
            }
            set
            {
                OnCallsAnsweredByQueueChanging(value);
                ReportPropertyChanging("CallsAnsweredByQueue");
                // Nothing here relates this count to the threshold counts; each value is stored
                // independently.
                _CallsAnsweredByQueue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsAnsweredByQueue");
                OnCallsAnsweredByQueueChanged();
            }
        }
        private global::System.Int32 _CallsAnsweredByQueue;
        partial void OnCallsAnsweredByQueueChanging(global::System.Int32 value);
        partial void OnCallsAnsweredByQueueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 CallsOverflowAnswered
        {
            get
            {
                // Overflow-answered count, read from its field.
                return _CallsOverflowAnswered;
            }
            set
            {
                OnCallsOverflowAnsweredChanging(value);
                ReportPropertyChanging("CallsOverflowAnswered");
                // The overflow count is stored as given after the Changing report.
                _CallsOverflowAnswered = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallsOverflowAnswered");
                OnCallsOverflowAnsweredChanged();
            }
        }
        private global::System.Int32 _CallsOverflowAnswered;
        partial void OnCallsOverflowAnsweredChanging(global::System.Int32 value);
        partial void OnCallsOverflowAnsweredChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double AverageAnswerTimeSeconds
        {
            get
            {
                // Returns the Double exactly as stored; no rounding is applied on read.
                return _AverageAnswerTimeSeconds;
            }
            set
            {
                OnAverageAnswerTimeSecondsChanging(value);
                ReportPropertyChanging("AverageAnswerTimeSeconds");
                // For a Double, SetValidValue passes the value through unchanged, so values such
                // as 12.5, or even NaN, are stored as given.
                _AverageAnswerTimeSeconds = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AverageAnswerTimeSeconds");
                OnAverageAnswerTimeSecondsChanged();
            }
        }
        /// <summary>
        /// Starts at 0.0 until assigned.
        /// </summary>
        private global::System.Double _AverageAnswerTimeSeconds;
        partial void OnAverageAnswerTimeSecondsChanging(global::System.Double value);
        partial void OnAverageAnswerTimeSecondsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 AverageAbandonTimeSeconds
        {
            get
            {
                // Returns whole seconds; any fraction was already gone before the value reached
                // this property.
                return _AverageAbandonTimeSeconds;
            }
            set
            {
                OnAverageAbandonTimeSecondsChanging(value);
                ReportPropertyChanging("AverageAbandonTimeSeconds");
                // An Int32 store with no range check; 0 is a valid stored value.
                _AverageAbandonTimeSeconds = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AverageAbandonTimeSeconds");
                OnAverageAbandonTimeSecondsChanged();
            }
        }
        private global::System.Int32 _AverageAbandonTimeSeconds;
        partial void OnAverageAbandonTimeSecondsChanging(global::System.Int32 value);
        partial void OnAverageAbandonTimeSecondsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TargetName
        {
            get
            {
                // Null only on an instance whose name was never assigned.
                return _TargetName;
            }
            set
            {
                OnTargetNameChanging(value);
                ReportPropertyChanging("TargetName");
                // This setter applies the same non-null rule as the other TargetName setters: null
                // throws ConstraintException, and an empty string is kept.
                _TargetName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TargetName");
                OnTargetNameChanged();
            }
        }
        /// <summary>
        /// Never set to null by the setter.
        /// </summary>
        private global::System.String _TargetName;
        partial void OnTargetNameChanging(global::System.String value);
        partial void OnTargetNameChanged();
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsTimecardResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class spCustomReportsTimecardResult : ComplexObject
    {
        /// <summary>
        /// Create a new spCustomReportsTimecardResult object.
        /// </summary>
        /// <param name="inboundDuration">Initial value of the InboundDuration property.</param>
        /// <param name="outboundDuration">Initial value of the OutboundDuration property.</param>
        /// <param name="answeredCount">Initial value of the AnsweredCount property.</param>
        /// <param name="outboundCount">Initial value of the OutboundCount property.</param>
        /// <param name="refusedCount">Initial value of the RefusedCount property.</param>
        /// <param name="shiftDuration">Initial value of the ShiftDuration property.</param>
        /// <param name="lunchDuration">Initial value of the LunchDuration property.</param>
        /// <param name="breakDuration">Initial value of the BreakDuration property.</param>
        /// <param name="inboundAverageDuration">Initial value of the InboundAverageDuration property.</param>
        /// <param name="outboundAverageDuration">Initial value of the OutboundAverageDuration property.</param>
        /// <param name="totalAverageDuration">Initial value of the TotalAverageDuration property.</param>
        /// <param name="answerTimeAverage">Initial value of the AnswerTimeAverage property.</param>
        /// <param name="aPFWithinThreshold">Initial value of the APFWithinThreshold property.</param>
        /// <param name="aPFTotalCount">Initial value of the APFTotalCount property.</param>
        /// <param name="aPFLostBeforeThreshold">Initial value of the APFLostBeforeThreshold property.</param>
        /// <param name="answeredWithinThreshold">Initial value of the AnsweredWithinThreshold property.</param>
        /// <param name="answeredExternalNonQueue">Initial value of the AnsweredExternalNonQueue property.</param>
        /// <param name="targetName">Initial value of the TargetName property.</param>
        public static spCustomReportsTimecardResult CreatespCustomReportsTimecardResult(global::System.Int64 inboundDuration, global::System.Int64 outboundDuration, global::System.Int64 answeredCount, global::System.Int32 outboundCount, global::System.Int32 refusedCount, global::System.Int64 shiftDuration, global::System.Int64 lunchDuration, global::System.Int64 breakDuration, global::System.Int32 inboundAverageDuration, global::System.Int32 outboundAverageDuration, global::System.Int32 totalAverageDuration, global::System.Double answerTimeAverage, global::System.Int64 aPFWithinThreshold, global::System.Int64 aPFTotalCount, global::System.Int64 aPFLostBeforeThreshold, global::System.Int64 answeredWithinThreshold, global::System.Int64 answeredExternalNonQueue, global::System.String targetName)
        {
            // This factory has the largest parameter list of the four shapes, with eighteen
            // values. It mixes Int64, Int32 and Double parameters, so an argument placed one slot
            // off may still compile through an implicit widening conversion, for example an int
            // passed where a long is expected.
            spCustomReportsTimecardResult spCustomReportsTimecardResult = new spCustomReportsTimecardResult();
            spCustomReportsTimecardResult.InboundDuration = inboundDuration;
            spCustomReportsTimecardResult.OutboundDuration = outboundDuration;
            // AnsweredCount is Int64 while OutboundCount and RefusedCount on the next lines are
            // Int32. Adding them together gives a long result, and assigning a long back to an
            // Int32 property needs an explicit cast.
            spCustomReportsTimecardResult.AnsweredCount = answeredCount;
            spCustomReportsTimecardResult.OutboundCount = outboundCount;
            spCustomReportsTimecardResult.RefusedCount = refusedCount;
            spCustomReportsTimecardResult.ShiftDuration = shiftDuration;
            spCustomReportsTimecardResult.LunchDuration = lunchDuration;
            spCustomReportsTimecardResult.BreakDuration = breakDuration;
            // The three average durations are Int32 even though the totals above are Int64. An
            // average is stored as a separate value, not computed from the totals by this class.
            spCustomReportsTimecardResult.InboundAverageDuration = inboundAverageDuration;
            spCustomReportsTimecardResult.OutboundAverageDuration = outboundAverageDuration;
            spCustomReportsTimecardResult.TotalAverageDuration = totalAverageDuration;
            // AnswerTimeAverage is the only Double in this shape and keeps fractional values.
            spCustomReportsTimecardResult.AnswerTimeAverage = answerTimeAverage;
            spCustomReportsTimecardResult.APFWithinThreshold = aPFWithinThreshold;
            spCustomReportsTimecardResult.APFTotalCount = aPFTotalCount;
            spCustomReportsTimecardResult.APFLostBeforeThreshold = aPFLostBeforeThreshold;
            spCustomReportsTimecardResult.AnsweredWithinThreshold = answeredWithinThreshold;
            spCustomReportsTimecardResult.AnsweredExternalNonQueue = answeredExternalNonQueue;
            // Set last, so a null name throws ConstraintException after all seventeen numbers have
            // been assigned to the discarded instance.
            spCustomReportsTimecardResult.TargetName = targetName;
            // The returned instance has no parent until it is assigned to a complex property.
            return spCustomReportsTimecardResult;
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 InboundDuration
        {
            get
            {
                // Returns the 64-bit inbound duration with no side effects.
                return _InboundDuration;
            }
            set
            {
                OnInboundDurationChanging(value);
                ReportPropertyChanging("InboundDuration");
                // For an Int64, SetValidValue returns the value unchanged; durations are not
                // checked for sign.
                _InboundDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InboundDuration");
                OnInboundDurationChanged();
            }
        }
        private global::System.Int64 _InboundDuration;
        partial void OnInboundDurationChanging(global::System.Int64 value);
        partial void OnInboundDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 OutboundDuration
        {
            get
            {
                // Returns the outbound duration total.
                return _OutboundDuration;
            }
            set
            {
                OnOutboundDurationChanging(value);
                ReportPropertyChanging("OutboundDuration");
                // The outbound duration is stored as given, after ReportPropertyChanging.
                _OutboundDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OutboundDuration");
                OnOutboundDurationChanged();
            }
        }
        private global::System.Int64 _OutboundDuration;
        partial void OnOutboundDurationChanging(global::System.Int64 value);
        partial void OnOutboundDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 AnsweredCount
        {
            get
            {
                // Read as Int64, unlike the two Int32 counts that follow it.
                return _AnsweredCount;
            }
            set
            {
                OnAnsweredCountChanging(value);
                ReportPropertyChanging("AnsweredCount");
                // Stores the 64-bit answered count without any bound check.
                _AnsweredCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnsweredCount");
                OnAnsweredCountChanged();
            }
        }
        private global::System.Int64 _AnsweredCount;
        partial void OnAnsweredCountChanging(global::System.Int64 value);
        partial void OnAnsweredCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OutboundCount
        {
            get
            {
                // Returns the 32-bit outbound count.
                return _OutboundCount;
            }
            set
            {
                OnOutboundCountChanging(value);
                ReportPropertyChanging("OutboundCount");
                // The outbound count is stored unchanged; negative values are accepted.
                _OutboundCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OutboundCount");
                OnOutboundCountChanged();
            }
        }
        private global::System.Int32 _OutboundCount;
        partial void OnOutboundCountChanging(global::System.Int32 value);
        partial void OnOutboundCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 RefusedCount
        {
            get
            {
                // Returns the refused count.
                return _RefusedCount;
            }
            set
            {
                OnRefusedCountChanging(value);
                ReportPropertyChanging("RefusedCount");
                // The refused count is stored with the usual order: hook, Changing report, store,
                // Changed report, hook.
                _RefusedCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("RefusedCount");
                OnRefusedCountChanged();
            }
        }
        private global::System.Int32 _RefusedCount;
        partial void OnRefusedCountChanging(global::System.Int32 value);
        partial void OnRefusedCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 ShiftDuration
        {
            get
            {
                // Returns the shift duration total.
                return _ShiftDuration;
            }
            set
            {
                OnShiftDurationChanging(value);
                ReportPropertyChanging("ShiftDuration");
                // The class does not check the shift duration against the lunch and break
                // durations; each is stored independently.
                _ShiftDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ShiftDuration");
                OnShiftDurationChanged();
            }
        }
        private global::System.Int64 _ShiftDuration;
        partial void OnShiftDurationChanging(global::System.Int64 value);
        partial void OnShiftDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 LunchDuration
        {
            get
            {
                // Returns the lunch duration.
                return _LunchDuration;
            }
            set
            {
                OnLunchDurationChanging(value);
                ReportPropertyChanging("LunchDuration");
                // The lunch duration is stored as given.
                _LunchDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LunchDuration");
                OnLunchDurationChanged();
            }
        }
        private global::System.Int64 _LunchDuration;
        partial void OnLunchDurationChanging(global::System.Int64 value);
        partial void OnLunchDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 BreakDuration
        {
            get
            {
                // Returns the break duration.
                return _BreakDuration;
            }
            set
            {
                OnBreakDurationChanging(value);
                ReportPropertyChanging("BreakDuration");
                // The break duration is stored unchanged after the Changing notification.
                _BreakDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BreakDuration");
                OnBreakDurationChanged();
            }
        }
        private global::System.Int64 _BreakDuration;
        partial void OnBreakDurationChanging(global::System.Int64 value);
        partial void OnBreakDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 InboundAverageDuration
        {
            get
            {
                // Returns the inbound average as a whole number.
                return _InboundAverageDuration;
            }
            set
            {
                OnInboundAverageDurationChanging(value);
                ReportPropertyChanging("InboundAverageDuration");
                // Any Int32 is stored; the value is not derived from InboundDuration and
                // AnsweredCount here.
                _InboundAverageDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("InboundAverageDuration");
                OnInboundAverageDurationChanged();
            }
        }
        private global::System.Int32 _InboundAverageDuration;
        partial void OnInboundAverageDurationChanging(global::System.Int32 value);
        partial void OnInboundAverageDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 OutboundAverageDuration
        {
            get
            {
                // Returns the outbound average.
                return _OutboundAverageDuration;
            }
            set
            {
                OnOutboundAverageDurationChanging(value);
                ReportPropertyChanging("OutboundAverageDuration");
                // The outbound average is stored as given; nothing checks it against
                // OutboundDuration or OutboundCount.
                _OutboundAverageDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OutboundAverageDuration");
                OnOutboundAverageDurationChanged();
            }
        }
        private global::System.Int32 _OutboundAverageDuration;
        partial void OnOutboundAverageDurationChanging(global::System.Int32 value);
        partial void OnOutboundAverageDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 TotalAverageDuration
        {
            get
            {
                // Returns the total average as a whole number.
                return _TotalAverageDuration;
            }
            set
            {
                OnTotalAverageDurationChanging(value);
                ReportPropertyChanging("TotalAverageDuration");
                // The total average is stored unchanged after the Changing report.
                _TotalAverageDuration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalAverageDuration");
                OnTotalAverageDurationChanged();
            }
        }
        private global::System.Int32 _TotalAverageDuration;
        partial void OnTotalAverageDurationChanging(global::System.Int32 value);
        partial void OnTotalAverageDurationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Double AnswerTimeAverage
        {
            get
            {
                // Returns the Double answer-time average exactly as stored.
                return _AnswerTimeAverage;
            }
            set
            {
                OnAnswerTimeAverageChanging(value);
                ReportPropertyChanging("AnswerTimeAverage");
                // Double values, including fractions, pass through SetValidValue unchanged.
                _AnswerTimeAverage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnswerTimeAverage");
                OnAnswerTimeAverageChanged();
            }
        }
        private global::System.Double _AnswerTimeAverage;
        partial void OnAnswerTimeAverageChanging(global::System.Double value);
        partial void OnAnswerTimeAverageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 APFWithinThreshold
        {
            get
            {
                // Returns the first of the three APF values, all of which are Int64.
                return _APFWithinThreshold;
            }
            set
            {
                OnAPFWithinThresholdChanging(value);
                ReportPropertyChanging("APFWithinThreshold");
                // Stored without any relation enforced to APFTotalCount.
                _APFWithinThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("APFWithinThreshold");
                OnAPFWithinThresholdChanged();
            }
        }
        private global::System.Int64 _APFWithinThreshold;
        partial void OnAPFWithinThresholdChanging(global::System.Int64 value);
        partial void OnAPFWithinThresholdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 APFTotalCount
        {
            get
            {
                // Returns the APF total as stored.
                return _APFTotalCount;
            }
            set
            {
                OnAPFTotalCountChanging(value);
                ReportPropertyChanging("APFTotalCount");
                // Nothing checks that this total is at least APFWithinThreshold plus
                // APFLostBeforeThreshold; each value is set on its own.
                _APFTotalCount = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("APFTotalCount");
                OnAPFTotalCountChanged();
            }
        }
        private global::System.Int64 _APFTotalCount;
        partial void OnAPFTotalCountChanging(global::System.Int64 value);
        partial void OnAPFTotalCountChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 APFLostBeforeThreshold
        {
            get
            {
                // Returns the third APF value.
                return _APFLostBeforeThreshold;
            }
            set
            {
                OnAPFLostBeforeThresholdChanging(value);
                ReportPropertyChanging("APFLostBeforeThreshold");
                // Stored unchanged, including 0 or negative values.
                _APFLostBeforeThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("APFLostBeforeThreshold");
                OnAPFLostBeforeThresholdChanged();
            }
        }
        private global::System.Int64 _APFLostBeforeThreshold;
        partial void OnAPFLostBeforeThresholdChanging(global::System.Int64 value);
        partial void OnAPFLostBeforeThresholdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 AnsweredWithinThreshold
        {
            get
            {
                // Returns the answered-within-threshold count as Int64.
                return _AnsweredWithinThreshold;
            }
            set
            {
                OnAnsweredWithinThresholdChanging(value);
                ReportPropertyChanging("AnsweredWithinThreshold");
                // The answered-within-threshold count is stored as given; there is no comparison
                // with AnsweredCount.
                _AnsweredWithinThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnsweredWithinThreshold");
                OnAnsweredWithinThresholdChanged();
            }
        }
        private global::System.Int64 _AnsweredWithinThreshold;
        partial void OnAnsweredWithinThresholdChanging(global::System.Int64 value);
        partial void OnAnsweredWithinThresholdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 AnsweredExternalNonQueue
        {
            get
            {
                // Returns the external non-queue answered count.
                return _AnsweredExternalNonQueue;
            }
            set
            {
                OnAnsweredExternalNonQueueChanging(value);
                ReportPropertyChanging("AnsweredExternalNonQueue");
                // The last numeric setter in this shape stores its value with the same sequence
                // and no range check.
                _AnsweredExternalNonQueue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnsweredExternalNonQueue");
                OnAnsweredExternalNonQueueChanged();
            }
        }
        private global::System.Int64 _AnsweredExternalNonQueue;
        partial void OnAnsweredExternalNonQueueChanging(global::System.Int64 value);
        partial void OnAnsweredExternalNonQueueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TargetName
        {
            get
            {
                // Null only if the instance was built with new and its name never assigned.
                return _TargetName;
            }
            set
            {
                // Like every TargetName hook, this one can receive null, because validation runs
                // only after it returns.
                OnTargetNameChanging(value);
                ReportPropertyChanging("TargetName");
                // A null value throws ConstraintException after the Changing report has fired. The
                // field keeps its prior value, and neither the Changed report nor the Changed hook
                // runs.
                _TargetName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TargetName");
                OnTargetNameChanged();
            }
        }
        /// <summary>
        /// Holds the name once a non-null value has been assigned; the setter never writes null
        /// here.
        /// </summary>
        private global::System.String _TargetName;
        partial void OnTargetNameChanging(global::System.String value);
        partial void OnTargetNameChanged();
    }

    #endregion

}
