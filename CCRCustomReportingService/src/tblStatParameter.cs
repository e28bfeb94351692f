/*
 * Maps one row of the CCRModel tblStatParameter entity for the Entity Framework object context: a
 * name and value pair tied to a view, a view component and a stat. The static factory fills every
 * non-nullable scalar. Each scalar setter then runs a partial Changing hook, the change-tracker
 * notification, the field write, the Changed notification and a partial Changed hook, in that
 * order. Three navigation properties read and write related entities through the
 * RelationshipManager inherited from EntityObject, and each is paired with a Reference property
 * that exposes the EntityReference itself. Id is the only entity key.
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
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblStatParameter")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public partial class tblStatParameter : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblStatParameter object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="viewId">Initial value of the ViewId property.</param>
        /// <param name="viewComponent">Initial value of the ViewComponent property.</param>
        /// <param name="statId">Initial value of the StatId property.</param>
        /// <param name="parameterName">Initial value of the ParameterName property.</param>
        /// <param name="parameterValue">Initial value of the ParameterValue property.</param>
        public static tblStatParameter CreatetblStatParameter(global::System.Int32 id, global::System.Int32 viewId, global::System.Int16 viewComponent, global::System.Int16 statId, global::System.String parameterName, global::System.String parameterValue)
        {
            // The new object is created here and not attached to any context. Each property is
            // then assigned through its setter, so every assignment raises the same change
            // notifications that a later edit would.
            tblStatParameter tblStatParameter = new tblStatParameter();
            tblStatParameter.Id = id;
            tblStatParameter.ViewId = viewId;
            tblStatParameter.ViewComponent = viewComponent;
            tblStatParameter.StatId = statId;
            // ParameterName and ParameterValue are non-nullable strings, so passing null for
            // either makes the setter throw instead of returning an object with a missing value.
            tblStatParameter.ParameterName = parameterName;
            tblStatParameter.ParameterValue = parameterValue;
            return tblStatParameter;
        }
        #endregion
        #region Simple Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // Id is the entity key, so the notification sequence runs only for a real change,
                // and assigning the value it already holds does nothing. The other setters in this
                // class have no such guard.
                if (_Id != value)
                {
                    // The Changing hook runs while the old value is still stored, so an
                    // implementation in another part of this partial class can inspect the new
                    // value or reject it by throwing.
                    OnIdChanging(value);
                    // ReportPropertyChanging has to come before the field write and
                    // ReportPropertyChanged after it. The tracker expects the same property name
                    // in both calls, so these strings must match the property name exactly.
                    ReportPropertyChanging("Id");
                    // For an Int32, SetValidValue returns the value as given; setting Id to 42,
                    // for example, stores 42.
                    _Id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("Id");
                    OnIdChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it is 0 until the factory or a setter assigns it.
        /// </summary>
        private global::System.Int32 _Id;
        /// <summary>
        /// This is declared without a body. If no other part of the class implements it, the
        /// declaration and every call to it are dropped, so it costs nothing at run time.
        /// </summary>
        partial void OnIdChanging(global::System.Int32 value);
        partial void OnIdChanged();
        private global::System.Int32 _ViewId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 ViewId
        {
            get
            {
                return _ViewId;
            }
            set
            {
                // Unlike Id, ViewId runs the full sequence even when the new value equals the old
                // one, so the change tracker is told of a change on every assignment.
                OnViewIdChanging(value);
                ReportPropertyChanging("ViewId");
                _ViewId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ViewId");
                OnViewIdChanged();
            }
        }
        partial void OnViewIdChanging(global::System.Int32 value);
        partial void OnViewIdChanged();
        private global::System.Int16 _ViewComponent;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 ViewComponent
        {
            get
            {
                return _ViewComponent;
            }
            set
            {
                OnViewComponentChanging(value);
                ReportPropertyChanging("ViewComponent");
                // ViewComponent is an Int16, so callers that hold an int must cast it, and only
                // values from -32768 to 32767 can be stored.
                _ViewComponent = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ViewComponent");
                OnViewComponentChanged();
            }
        }
        partial void OnViewComponentChanging(global::System.Int16 value);
        partial void OnViewComponentChanged();
        private global::System.Int16 _StatId;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 StatId
        {
            get
            {
                return _StatId;
            }
            set
            {
                OnStatIdChanging(value);
                ReportPropertyChanging("StatId");
                // StatId is also an Int16 and, like the other non-key setters, it reports a change
                // on every assignment.
                _StatId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatId");
                OnStatIdChanged();
            }
        }
        partial void OnStatIdChanging(global::System.Int16 value);
        partial void OnStatIdChanged();
        private global::System.String _ParameterName;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ParameterName
        {
            get
            {
                return _ParameterName;
            }
            set
            {
                OnParameterNameChanging(value);
                ReportPropertyChanging("ParameterName");
                // Passing false as the nullability flag makes SetValidValue throw a
                // ConstraintException for null. The throw comes after ReportPropertyChanging, so
                // the field keeps its old value and neither ReportPropertyChanged nor
                // OnParameterNameChanged runs.
                _ParameterName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ParameterName");
                OnParameterNameChanged();
            }
        }
        partial void OnParameterNameChanging(global::System.String value);
        partial void OnParameterNameChanged();
        private global::System.String _ParameterValue;
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.String ParameterValue
        {
            get
            {
                return _ParameterValue;
            }
            set
            {
                OnParameterValueChanging(value);
                ReportPropertyChanging("ParameterValue");
                // This uses the same null check as ParameterName: a null value throws here, the
                // old value stays, and the Changed notification and hook are skipped.
                _ParameterValue = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ParameterValue");
                OnParameterValueChanged();
            }
        }
        partial void OnParameterValueChanging(global::System.String value);
        partial void OnParameterValueChanged();
        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatParameters_tblRTStatLookup", "tblRTStatLookup")]
        public tblRTStatLookup tblRTStatLookup
        {
            get
            {
                // Returns the related tblRTStatLookup held by the EntityReference for the named
                // association and role. The value is null when the reference holds no entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblStatParameters_tblRTStatLookup", "tblRTStatLookup").Value;
            }
            // Setting Value changes the relationship through that same EntityReference, so
            // assigning null removes the related stat lookup from this object's graph.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblStatParameters_tblRTStatLookup", "tblRTStatLookup").Value = value;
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
                // Returns the EntityReference object rather than the related entity, which gives
                // callers members such as Load and EntityKey.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRTStatLookup>("CCRModel.FK_tblStatParameters_tblRTStatLookup", "tblRTStatLookup");
            }
            set
            {
                // A null assignment is ignored, so this setter never clears the existing
                // reference; only a non-null value is handed to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblRTStatLookup>("CCRModel.FK_tblStatParameters_tblRTStatLookup", "tblRTStatLookup", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatParameters_tblSupervisorView", "tblSupervisorView")]
        public tblSupervisorView tblSupervisorView
        {
            get
            {
                // This follows the same pattern as tblRTStatLookup but for the tblSupervisorView
                // association. The association and role strings must match those in the attribute
                // above, or the RelationshipManager will not find the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblStatParameters_tblSupervisorView", "tblSupervisorView").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblStatParameters_tblSupervisorView", "tblSupervisorView").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSupervisorView>("CCRModel.FK_tblStatParameters_tblSupervisorView", "tblSupervisorView");
            }
            set
            {
                // As with the other Reference setters, null leaves the current reference in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSupervisorView>("CCRModel.FK_tblStatParameters_tblSupervisorView", "tblSupervisorView", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatParameters_tblViewComponentLookup", "tblViewComponentLookup")]
        public tblViewComponentLookup tblViewComponentLookup
        {
            get
            {
                // Reads the related tblViewComponentLookup through its own association; it has the
                // same null behaviour as the other navigation getters.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblViewComponentLookup>("CCRModel.FK_tblStatParameters_tblViewComponentLookup", "tblViewComponentLookup").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblViewComponentLookup>("CCRModel.FK_tblStatParameters_tblViewComponentLookup", "tblViewComponentLookup").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblViewComponentLookup>("CCRModel.FK_tblStatParameters_tblViewComponentLookup", "tblViewComponentLookup");
            }
            set
            {
                // Null is ignored here too; only a non-null reference is initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblViewComponentLookup>("CCRModel.FK_tblStatParameters_tblViewComponentLookup", "tblViewComponentLookup", value);
                }
            }
        }
        #endregion

    }
}
