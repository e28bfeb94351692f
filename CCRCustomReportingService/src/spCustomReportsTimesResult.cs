/*
 * Holds one row of time totals as an Entity Framework complex type in the CCRModel model: ten
 * 64-bit second counts plus a required TargetName string. Values come in either all at once
 * through the factory method or one at a time through the setters. Every setter takes the same
 * three steps: announce the coming change, validate and store the value in a private field, then
 * announce the completed change. Because of this, change tracking and any owning entity see both
 * sides of each edit. The type is also marked for serialization and as a data contract that
 * preserves references.
 */
using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CCRCustomReportingService
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmComplexTypeAttribute(NamespaceName="CCRModel", Name="spCustomReportsTimesResult")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class spCustomReportsTimesResult : ComplexObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new spCustomReportsTimesResult object.
        /// </summary>
        /// <param name="huntGroupEnabledTimeSeconds">Initial value of the HuntGroupEnabledTimeSeconds property.</param>
        /// <param name="ringingTimeSeconds">Initial value of the RingingTimeSeconds property.</param>
        /// <param name="talkInboundTimeSeconds">Initial value of the TalkInboundTimeSeconds property.</param>
        /// <param name="talkOutboundTimeSeconds">Initial value of the TalkOutboundTimeSeconds property.</param>
        /// <param name="talkInternalTimeSeconds">Initial value of the TalkInternalTimeSeconds property.</param>
        /// <param name="busyNotAvailableTimeSeconds">Initial value of the BusyNotAvailableTimeSeconds property.</param>
        /// <param name="afterCallWorkTimeSeconds">Initial value of the AfterCallWorkTimeSeconds property.</param>
        /// <param name="holdTimeSeconds">Initial value of the HoldTimeSeconds property.</param>
        /// <param name="offHookTimeSeconds">Initial value of the OffHookTimeSeconds property.</param>
        /// <param name="nonQueueTimeSeconds">Initial value of the NonQueueTimeSeconds property.</param>
        /// <param name="targetName">Initial value of the TargetName property.</param>
        public static spCustomReportsTimesResult CreatespCustomReportsTimesResult(global::System.Int64 huntGroupEnabledTimeSeconds, global::System.Int64 ringingTimeSeconds, global::System.Int64 talkInboundTimeSeconds, global::System.Int64 talkOutboundTimeSeconds, global::System.Int64 talkInternalTimeSeconds, global::System.Int64 busyNotAvailableTimeSeconds, global::System.Int64 afterCallWorkTimeSeconds, global::System.Int64 holdTimeSeconds, global::System.Int64 offHookTimeSeconds, global::System.Int64 nonQueueTimeSeconds, global::System.String targetName)
        {
            // Fills the object through its public setters rather than its fields, so each value
            // gets the same validation and notifications as a later edit; example: passing 3600
            // for huntGroupEnabledTimeSeconds raises a changing and a changed notice for that
            // property and stores 3600.
            spCustomReportsTimesResult spCustomReportsTimesResult = new spCustomReportsTimesResult();
            spCustomReportsTimesResult.HuntGroupEnabledTimeSeconds = huntGroupEnabledTimeSeconds;
            spCustomReportsTimesResult.RingingTimeSeconds = ringingTimeSeconds;
            spCustomReportsTimesResult.TalkInboundTimeSeconds = talkInboundTimeSeconds;
            spCustomReportsTimesResult.TalkOutboundTimeSeconds = talkOutboundTimeSeconds;
            spCustomReportsTimesResult.TalkInternalTimeSeconds = talkInternalTimeSeconds;
            spCustomReportsTimesResult.BusyNotAvailableTimeSeconds = busyNotAvailableTimeSeconds;
            spCustomReportsTimesResult.AfterCallWorkTimeSeconds = afterCallWorkTimeSeconds;
            spCustomReportsTimesResult.HoldTimeSeconds = holdTimeSeconds;
            spCustomReportsTimesResult.OffHookTimeSeconds = offHookTimeSeconds;
            spCustomReportsTimesResult.NonQueueTimeSeconds = nonQueueTimeSeconds;
            // TargetName is set last; if it is null its setter throws, so the factory never
            // returns an object with a null name, even though the ten counts were already assigned
            // on the instance that is lost.
            spCustomReportsTimesResult.TargetName = targetName;
            return spCustomReportsTimesResult;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 HuntGroupEnabledTimeSeconds
        {
            get
            {
                // Getters return the field directly and raise nothing; a property never assigned
                // reads as 0.
                return _HuntGroupEnabledTimeSeconds;
            }
            set
            {
                // The changing notice comes before the store, so a listener reading the property
                // at that moment still sees the old value.
                this.ReportPropertyChanging("HuntGroupEnabledTimeSeconds");
                // For a long, validation accepts every value, including zero and negatives, and
                // returns it unchanged; no range check applies.
                _HuntGroupEnabledTimeSeconds = StructuralObject.SetValidValue(value);
                // Raised only after the field holds the new value, so listeners reading the
                // property here see the update.
                this.ReportPropertyChanged("HuntGroupEnabledTimeSeconds");
            }
        }
        /// <summary>
        /// Backing field for HuntGroupEnabledTimeSeconds; assigning it directly would bypass both
        /// notifications.
        /// </summary>
        private global::System.Int64 _HuntGroupEnabledTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 RingingTimeSeconds
        {
            get
            {
                return _RingingTimeSeconds;
            }
            set
            {
                // Each notice names its property by a string literal, which has to match the
                // property name exactly, or the change is reported under a name that does not
                // exist.
                this.ReportPropertyChanging("RingingTimeSeconds");
                _RingingTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RingingTimeSeconds");
            }
        }
        /// <summary>
        /// Starts at 0 on an object made with new, before any setter runs.
        /// </summary>
        private global::System.Int64 _RingingTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 TalkInboundTimeSeconds
        {
            get
            {
                return _TalkInboundTimeSeconds;
            }
            set
            {
                this.ReportPropertyChanging("TalkInboundTimeSeconds");
                // Same order as every other setter: notify, store, notify; dropping either call
                // would let change tracking miss this edit.
                _TalkInboundTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TalkInboundTimeSeconds");
            }
        }
        /// <summary>
        /// Being a 64-bit count, this can hold totals above the 32-bit limit of 2,147,483,647
        /// seconds.
        /// </summary>
        private global::System.Int64 _TalkInboundTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 TalkOutboundTimeSeconds
        {
            get
            {
                return _TalkOutboundTimeSeconds;
            }
            set
            {
                this.ReportPropertyChanging("TalkOutboundTimeSeconds");
                // Assigning the value the property already holds still raises both notices; the
                // setter does not compare old and new.
                _TalkOutboundTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TalkOutboundTimeSeconds");
            }
        }
        /// <summary>
        /// Backing field for TalkOutboundTimeSeconds, read and written only by its property and by
        /// serialization.
        /// </summary>
        private global::System.Int64 _TalkOutboundTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 TalkInternalTimeSeconds
        {
            get
            {
                return _TalkInternalTimeSeconds;
            }
            set
            {
                this.ReportPropertyChanging("TalkInternalTimeSeconds");
                // The value passes through validation unchanged, so a negative count supplied by
                // the caller is stored as given.
                _TalkInternalTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TalkInternalTimeSeconds");
            }
        }
        /// <summary>
        /// Backing field for TalkInternalTimeSeconds; defaults to 0 until assigned.
        /// </summary>
        private global::System.Int64 _TalkInternalTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 BusyNotAvailableTimeSeconds
        {
            get
            {
                return _BusyNotAvailableTimeSeconds;
            }
            set
            {
                this.ReportPropertyChanging("BusyNotAvailableTimeSeconds");
                // Notification name and property name must stay in step if either is renamed.
                _BusyNotAvailableTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("BusyNotAvailableTimeSeconds");
            }
        }
        private global::System.Int64 _BusyNotAvailableTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 AfterCallWorkTimeSeconds
        {
            get
            {
                return _AfterCallWorkTimeSeconds;
            }
            set
            {
                this.ReportPropertyChanging("AfterCallWorkTimeSeconds");
                // Example: setting 45 here raises changing for "AfterCallWorkTimeSeconds", stores
                // 45, then raises changed for the same name.
                _AfterCallWorkTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AfterCallWorkTimeSeconds");
            }
        }
        private global::System.Int64 _AfterCallWorkTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 HoldTimeSeconds
        {
            get
            {
                return _HoldTimeSeconds;
            }
            set
            {
                this.ReportPropertyChanging("HoldTimeSeconds");
                // Like the other count setters, this cannot fail for any long value.
                _HoldTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("HoldTimeSeconds");
            }
        }
        private global::System.Int64 _HoldTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 OffHookTimeSeconds
        {
            get
            {
                return _OffHookTimeSeconds;
            }
            set
            {
                this.ReportPropertyChanging("OffHookTimeSeconds");
                // Notice, store, notice; the order matters for any listener that compares old and
                // new values.
                _OffHookTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("OffHookTimeSeconds");
            }
        }
        private global::System.Int64 _OffHookTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 NonQueueTimeSeconds
        {
            get
            {
                return _NonQueueTimeSeconds;
            }
            set
            {
                this.ReportPropertyChanging("NonQueueTimeSeconds");
                // Last of the ten second counts; each of them follows the same set pattern.
                _NonQueueTimeSeconds = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NonQueueTimeSeconds");
            }
        }
        private global::System.Int64 _NonQueueTimeSeconds;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String TargetName
        {
            get
            {
                return _TargetName;
            }
            set
            {
                this.ReportPropertyChanging("TargetName");
                // The false argument marks the string as non-nullable: null throws a
                // ConstraintException before the field changes, although the changing notice has
                // already gone out.
                _TargetName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("TargetName");
            }
        }
        /// <summary>
        /// Backing field for TargetName; null on an object made with new until a value is assigned.
        /// </summary>
        private global::System.String _TargetName;

        #endregion

    }
}
