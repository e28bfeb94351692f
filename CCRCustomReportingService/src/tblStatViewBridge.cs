/*
 * Maps one row of the CCRModel tblStatViewBridge entity, which links a view, a view component and
 * a stat and records a create date, an optional destroy date and a sort position. The entity key
 * is composite: ViewID, ViewComponent, StatID and CreateDate together identify a row, so the same
 * view, component and stat can appear in several rows with different create dates. The factory
 * sets every non-nullable property and leaves DestroyDate null. Scalar setters run the partial
 * hook and change-tracker sequence, and three navigation properties go through the inherited
 * RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CCRCustomReportingService
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblStatViewBridge")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class tblStatViewBridge : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblStatViewBridge object.
        /// </summary>
        /// <param name="viewID">Initial value of the ViewID property.</param>
        /// <param name="viewComponent">Initial value of the ViewComponent property.</param>
        /// <param name="statID">Initial value of the StatID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="sortOrder">Initial value of the SortOrder property.</param>
        public static tblStatViewBridge CreatetblStatViewBridge(global::System.Int32 viewID, global::System.Int16 viewComponent, global::System.Int16 statID, global::System.DateTime createDate, global::System.Int32 sortOrder)
        {
            // Assignments go through the setters. The four key setters compare before notifying,
            // so passing 0 for ViewID or default(DateTime) for CreateDate leaves those setters
            // silent; the stored value is already the same.
            tblStatViewBridge tblStatViewBridge = new tblStatViewBridge();
            tblStatViewBridge.ViewID = viewID;
            tblStatViewBridge.ViewComponent = viewComponent;
            tblStatViewBridge.StatID = statID;
            // createDate becomes part of the key and is stored exactly as passed, with no
            // conversion of kind or time zone here.
            tblStatViewBridge.CreateDate = createDate;
            // DestroyDate is not a factory parameter, so a new bridge keeps DestroyDate null until
            // it is set explicitly.
            tblStatViewBridge.SortOrder = sortOrder;
            return tblStatViewBridge;
        }
        #endregion
        #region Simple Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 ViewID
        {
            get
            {
                return _ViewID;
            }
            set
            {
                // ViewID is one of four key members, so the notification sequence runs only for a
                // real change and assigning the current value does nothing.
                if (_ViewID != value)
                {
                    // The Changing hook sees the new value while _ViewID still holds the old one,
                    // so a partial implementation can compare the two or reject the change by
                    // throwing.
                    OnViewIDChanging(value);
                    ReportPropertyChanging("ViewID");
                    _ViewID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ViewID");
                    OnViewIDChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the first key member; it is 0 until assigned.
        /// </summary>
        private global::System.Int32 _ViewID;
        partial void OnViewIDChanging(global::System.Int32 value);
        partial void OnViewIDChanged();
        /// <summary>
        /// ViewComponent and StatID are Int16 here, as are ViewComponent and StatId in
        /// tblStatParameter, so only values from -32768 to 32767 can be held.
        /// </summary>
        private global::System.Int16 _ViewComponent;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 ViewComponent
        {
            get
            {
                return _ViewComponent;
            }
            set
            {
                // This key member is guarded like ViewID; each of the four key setters skips every
                // notification when the value is unchanged.
                if (_ViewComponent != value)
                {
                    OnViewComponentChanging(value);
                    ReportPropertyChanging("ViewComponent");
                    _ViewComponent = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ViewComponent");
                    OnViewComponentChanged();
                }
            }
        }
        partial void OnViewComponentChanging(global::System.Int16 value);
        partial void OnViewComponentChanged();
        private global::System.Int16 _StatID;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int16 StatID
        {
            get
            {
                return _StatID;
            }
            set
            {
                // StatID is also a key member, so replacing it on a tracked row changes which row
                // the object identifies, not just a column value.
                if (_StatID != value)
                {
                    OnStatIDChanging(value);
                    ReportPropertyChanging("StatID");
                    _StatID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StatID");
                    OnStatIDChanged();
                }
            }
        }
        partial void OnStatIDChanging(global::System.Int16 value);
        partial void OnStatIDChanged();
        private global::System.DateTime _CreateDate;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                // DateTime inequality compares ticks only. Two values with the same ticks but a
                // different Kind therefore count as equal, and the assignment is skipped.
                if (_CreateDate != value)
                {
                    OnCreateDateChanging(value);
                    ReportPropertyChanging("CreateDate");
                    // SetValidValue returns a DateTime unchanged, so no rounding or conversion
                    // happens in this setter.
                    _CreateDate = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CreateDate");
                    OnCreateDateChanged();
                }
            }
        }
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
                // DestroyDate is not a key and has no equality guard, so even setting it to its
                // current value, null included, reports a change.
                OnDestroyDateChanging(value);
                ReportPropertyChanging("DestroyDate");
                // The Nullable<DateTime> overload accepts null, which matches IsNullable=true in
                // the attribute above.
                _DestroyDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestroyDate");
                OnDestroyDateChanged();
            }
        }
        /// <summary>
        /// This is null until set; the factory never assigns it.
        /// </summary>
        private Nullable<global::System.DateTime> _DestroyDate;
        partial void OnDestroyDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDestroyDateChanged();
        private global::System.Int32 _SortOrder;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 SortOrder
        {
            get
            {
                return _SortOrder;
            }
            set
            {
                // SortOrder is a plain Int32 with no range or uniqueness check here, so negative
                // or repeated positions are stored as given.
                OnSortOrderChanging(value);
                ReportPropertyChanging("SortOrder");
                _SortOrder = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SortOrder");
                OnSortOrderChanged();
            }
        }
        partial void OnSortOrderChanging(global::System.Int32 value);
        partial void OnSortOrderChanged();
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatViewBridge_tblRTStatLookup", "tblRTStatLookup")]
        public tblRTStatLookup tblRTStatLookup
        {
            get
            {
                // Reads the related tblRTStatLookup through the
                // FK_tblStatViewBridge_tblRTStatLookup association. These names differ from the
                // ones in tblStatParameter, so the strings cannot be shared between the two
                // classes.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblStatViewBridge_tblRTStatLookup", "tblRTStatLookup").Value;
            }
            // Assigning an entity, or null, goes through Value on the same EntityReference and
            // changes the relationship in the object graph.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblStatViewBridge_tblRTStatLookup", "tblRTStatLookup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblRTStatLookup> tblRTStatLookupReference
        {
            get
            {
                // Returns the EntityReference rather than its Value, for callers that need Load or
                // the EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblStatViewBridge_tblRTStatLookup", "tblRTStatLookup");
            }
            set
            {
                // Null is ignored; only a non-null reference is passed to
                // InitializeRelatedReference, so this setter cannot clear the reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblRTStatLookup>("CCRModel.FK_tblStatViewBridge_tblRTStatLookup", "tblRTStatLookup", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatViewBridge_tblSupervisorView", "tblSupervisorView")]
        public tblSupervisorView tblSupervisorView
        {
            get
            {
                // This is the same association pattern for tblSupervisorView. The association and
                // role strings must match the attribute above for the RelationshipManager to find
                // the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblStatViewBridge_tblSupervisorView", "tblSupervisorView").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblStatViewBridge_tblSupervisorView", "tblSupervisorView").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSupervisorView> tblSupervisorViewReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblStatViewBridge_tblSupervisorView", "tblSupervisorView");
            }
            set
            {
                // As with the other Reference setters, null leaves the current reference
                // untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSupervisorView>("CCRModel.FK_tblStatViewBridge_tblSupervisorView", "tblSupervisorView", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatViewBridge_tblViewComponentLookup", "tblViewComponentLookup")]
        public tblViewComponentLookup tblViewComponentLookup
        {
            get
            {
                // Reads the related tblViewComponentLookup; the value is null when the reference
                // holds no entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblViewComponentLookup>("CCRModel.FK_tblStatViewBridge_tblViewComponentLookup", "tblViewComponentLookup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblViewComponentLookup>("CCRModel.FK_tblStatViewBridge_tblViewComponentLookup", "tblViewComponentLookup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblViewComponentLookup> tblViewComponentLookupReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblViewComponentLookup>("CCRModel.FK_tblStatViewBridge_tblViewComponentLookup", "tblViewComponentLookup");
            }
            set
            {
                // Only a non-null reference is initialized; null is silently ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblViewComponentLookup>("CCRModel.FK_tblStatViewBridge_tblViewComponentLookup", "tblViewComponentLookup", value);
                }
            }
        }
        #endregion

    }
}
