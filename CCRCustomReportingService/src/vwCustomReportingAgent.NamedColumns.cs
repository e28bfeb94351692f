/*
 * Extends the vwCustomReportingAgent entity with the agent view's named columns. The four
 * properties with backing fields are entity-mapped scalars, and each setter wraps the store in
 * ReportPropertyChanging and ReportPropertyChanged so the entity's change tracking sees both the
 * old and the new value. The auto-properties after them carry only DataMemberAttribute. They
 * travel with the serialized entity but are not bound to a view column and raise no change
 * notification, so they hold 0, 0.0 or null until code sets them.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// The view's agent columns that the agent data set reads by name, and the figures derived from them.
    /// </summary>
    public partial class vwCustomReportingAgent
    {
        private int _AgentHGBridgeID;

        /// <summary>
        /// IsNullable=false means the view column always has a value, so the field is a plain int
        /// with no null state.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int AgentHGBridgeID
        {
            get
            {
                return this._AgentHGBridgeID;
            }
            set
            {
                // The change is reported before the field is written so the tracker can keep the
                // original value. The name string must match the property name exactly.
                this.ReportPropertyChanging("AgentHGBridgeID");
                this._AgentHGBridgeID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AgentHGBridgeID");
            }
        }

        private string _AgentName;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string AgentName
        {
            get
            {
                return this._AgentName;
            }
            set
            {
                this.ReportPropertyChanging("AgentName");
                // The true argument lets SetValidValue accept a null name, which matches
                // IsNullable=true on the attribute.
                this._AgentName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AgentName");
            }
        }

        private DateTime _FirstSegmentStartTime;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime FirstSegmentStartTime
        {
            get
            {
                return this._FirstSegmentStartTime;
            }
            set
            {
                this.ReportPropertyChanging("FirstSegmentStartTime");
                this._FirstSegmentStartTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FirstSegmentStartTime");
            }
        }

        /// <summary>
        /// This is nullable because the attribute allows a null column: unlike
        /// FirstSegmentStartTime, it may have no value.
        /// </summary>
        private DateTime? _LastSegmentStartTime;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public DateTime? LastSegmentStartTime
        {
            get
            {
                return this._LastSegmentStartTime;
            }
            set
            {
                this.ReportPropertyChanging("LastSegmentStartTime");
                this._LastSegmentStartTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastSegmentStartTime");
            }
        }

        /// <summary>
        /// From here on the properties are unmapped. They have no EdmScalarPropertyAttribute, so
        /// the entity model neither fills nor tracks them.
        /// </summary>
        [DataMemberAttribute()]
        public long FollowWorkItemTime { get; set; }

        [DataMemberAttribute()]
        public string GroupMembership { get; set; }

        [DataMemberAttribute()]
        public long LoggedIn { get; set; }

        [DataMemberAttribute()]
        public long NotReadyOnBusy { get; set; }

        [DataMemberAttribute()]
        public long TimeOnHold { get; set; }

        [DataMemberAttribute()]
        public long TimeTalking { get; set; }

        [DataMemberAttribute()]
        public long NumberOfSales { get; set; }

        [DataMemberAttribute()]
        public long NumberOfSalesInternalCall { get; set; }

        [DataMemberAttribute()]
        public long NumberOfSalesExternalCall { get; set; }

        /// <summary>
        /// The rate and percentage figures use floating types, so they can hold fractions that the
        /// long counts and times above cannot.
        /// </summary>
        [DataMemberAttribute()]
        public double NumberOfSalesRate { get; set; }

        [DataMemberAttribute()]
        public float PercentageActiveTime { get; set; }

        [DataMemberAttribute()]
        public float SalesTimeEffort { get; set; }

        [DataMemberAttribute()]
        public float SalesTimeAllocation { get; set; }

    }
}
