/*
 * Maps one row of the CCRModel statistic lookup table onto an Entity Framework entity that an
 * object context can track, query and save. Scalar columns live in private backing fields. Each
 * public setter wraps its write between ReportPropertyChanging and ReportPropertyChanged so the
 * change tracker can record both the old and the new value. Related alarm, dashboard goal,
 * parameter, view bridge, alarm type and total type rows are not held in fields; every navigation
 * property asks the entity's RelationshipManager for them by relationship and role name. New rows
 * come from the static factory, which fills every non-nullable column and leaves the nullable ones
 * null.
 */
namespace CCRCustomReportingService {
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    #region Entities
    /// <summary>
    /// The EdmEntityType attribute binds this class to the tblRTStatLookup type of the CCRModel
    /// conceptual model, and its names must match that model or rows cannot be materialized into
    /// this class. IsReference=true makes the data contract serializer keep object identity. An
    /// entity reached twice through the related collections is then written once and referenced
    /// after that, instead of being serialized again.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblRTStatLookup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblRTStatLookup : EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new tblRTStatLookup object.
        /// </summary>
        /// <param name="statID">Initial value of the StatID property.</param>
        /// <param name="statName">Initial value of the StatName property.</param>
        /// <param name="statGroups">Initial value of the StatGroups property.</param>
        /// <param name="hasScope">Initial value of the HasScope property.</param>
        /// <param name="hasASAThreshold">Initial value of the HasASAThreshold property.</param>
        /// <param name="hasGOSThreshold">Initial value of the HasGOSThreshold property.</param>
        /// <param name="hasAlarms">Initial value of the HasAlarms property.</param>
        /// <param name="hasExtendedInformation">Initial value of the HasExtendedInformation property.</param>
        /// <param name="hasScopeOverflowed">Initial value of the HasScopeOverflowed property.</param>
        /// <param name="isPercentage">Initial value of the IsPercentage property.</param>
        /// <param name="isFloatingPoint">Initial value of the IsFloatingPoint property.</param>
        /// <param name="helpID">Initial value of the HelpID property.</param>
        /// <param name="totalTypeId">Initial value of the TotalTypeId property.</param>
        /// <param name="isTimespan">Initial value of the IsTimespan property.</param>
        public static tblRTStatLookup CreatetblRTStatLookup(global::System.Int16 statID, global::System.String statName, global::System.Int16 statGroups, global::System.Boolean hasScope, global::System.Boolean hasASAThreshold, global::System.Boolean hasGOSThreshold, global::System.Boolean hasAlarms, global::System.Boolean hasExtendedInformation, global::System.Boolean hasScopeOverflowed, global::System.Boolean isPercentage, global::System.Boolean isFloatingPoint, global::System.Int16 helpID, global::System.Int16 totalTypeId, global::System.Boolean isTimespan) {
            // Assigns through the public setters rather than the fields, so each value goes
            // through SetValidValue and raises change events. Because StatName rejects null, a
            // null statName throws here. Nullable columns such as ScopeDefaultInternal, AlarmType,
            // HelpFile and AlarmGroups are not parameters and stay null until set later. Example:
            // CreatetblRTStatLookup(5, "Calls", 1, false, …) returns an unattached object with
            // StatID 5, which must still be added to a context before it can be saved.
            return new tblRTStatLookup() {
				StatID = statID, 
				StatName = statName, 
				StatGroups = statGroups, 
				HasScope = hasScope, 
				HasASAThreshold = hasASAThreshold, 
				HasGOSThreshold = hasGOSThreshold, 
				HasAlarms = hasAlarms, 
				HasExtendedInformation = hasExtendedInformation, 
				HasScopeOverflowed = hasScopeOverflowed, 
				IsPercentage = isPercentage, 
				IsFloatingPoint = isFloatingPoint, 
				HelpID = helpID, 
				TotalTypeId = totalTypeId, 
				IsTimespan = isTimespan
            };
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// Single-column entity key: the context identifies the row by StatID alone, so two objects
        /// with the same StatID cannot both be attached to one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 StatID {
            get {
                return _StatID;
            }
            set {
                // Only this setter compares before writing, so assigning the value it already
                // holds raises no events. The framework treats changing the key of an entity the
                // context already tracks as an error. This check keeps a repeated assignment of
                // the same key, for example from the factory or a deserializer, out of that path.
                if (_StatID != value) {
                    ReportPropertyChanging("StatID");
                    _StatID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("StatID");
                }
            }
        }
        private global::System.Int16 _StatID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String StatName {
            get {
                return _StatName;
            }
            set {
                // Changing is reported before the field is written and Changed after it. The
                // tracker reads the old value first and then marks the property modified, so
                // swapping or dropping either call leaves the change unrecorded or out of step.
                // Unlike StatID, there is no equality check here: assigning the same name still
                // raises both events.
                ReportPropertyChanging("StatName");
                // The false argument declares the column non-nullable, so SetValidValue throws on
                // null instead of storing it.
                _StatName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("StatName");
            }
        }
        private global::System.String _StatName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 StatGroups {
            get {
                return _StatGroups;
            }
            set {
                // Same Changing, write, Changed order as StatName, and with no equality check, so
                // every assignment raises both events even when the value is unchanged.
                ReportPropertyChanging("StatGroups");
                // For a value type such as Int16, SetValidValue has nothing to reject and returns
                // the value as given. The same holds for every Boolean and Int16 setter below, so
                // those setters never throw from validation.
                _StatGroups = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StatGroups");
            }
        }
        private global::System.Int16 _StatGroups;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HasScope {
            get {
                return _HasScope;
            }
            set {
                ReportPropertyChanging("HasScope");
                _HasScope = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasScope");
            }
        }
        private global::System.Boolean _HasScope;
        
        /// <summary>
        /// Nullable flag: null is a third state beside true and false. The factory never sets it,
        /// so a freshly created object carries null here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> ScopeDefaultInternal {
            get {
                return _ScopeDefaultInternal;
            }
            set {
                ReportPropertyChanging("ScopeDefaultInternal");
                // The Nullable overload of SetValidValue stores null as given, so this property,
                // unlike HasScope, can be cleared back to null.
                _ScopeDefaultInternal = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScopeDefaultInternal");
            }
        }
        private Nullable<global::System.Boolean> _ScopeDefaultInternal;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> ScopeDefaultExternal {
            get {
                return _ScopeDefaultExternal;
            }
            set {
                ReportPropertyChanging("ScopeDefaultExternal");
                _ScopeDefaultExternal = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScopeDefaultExternal");
            }
        }
        private Nullable<global::System.Boolean> _ScopeDefaultExternal;
        
        /// <summary>
        /// Required flag, filled by the factory alongside HasGOSThreshold; neither setter reads the
        /// other or any threshold values.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HasASAThreshold {
            get {
                return _HasASAThreshold;
            }
            set {
                ReportPropertyChanging("HasASAThreshold");
                _HasASAThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasASAThreshold");
            }
        }
        private global::System.Boolean _HasASAThreshold;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HasGOSThreshold {
            get {
                return _HasGOSThreshold;
            }
            set {
                ReportPropertyChanging("HasGOSThreshold");
                _HasGOSThreshold = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasGOSThreshold");
            }
        }
        private global::System.Boolean _HasGOSThreshold;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HasAlarms {
            get {
                return _HasAlarms;
            }
            set {
                ReportPropertyChanging("HasAlarms");
                _HasAlarms = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasAlarms");
            }
        }
        private global::System.Boolean _HasAlarms;
        
        /// <summary>
        /// Nullable short that the factory leaves null. The setter stores any value without
        /// checking it against HasAlarms or the tblAlarmTypeLookup navigation property further
        /// down.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> AlarmType {
            get {
                return _AlarmType;
            }
            set {
                ReportPropertyChanging("AlarmType");
                _AlarmType = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AlarmType");
            }
        }
        private Nullable<global::System.Int16> _AlarmType;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> AlarmThresholdMaximum {
            get {
                return _AlarmThresholdMaximum;
            }
            set {
                ReportPropertyChanging("AlarmThresholdMaximum");
                _AlarmThresholdMaximum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AlarmThresholdMaximum");
            }
        }
        private Nullable<global::System.Int16> _AlarmThresholdMaximum;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> AlarmThresholdMinimum {
            get {
                return _AlarmThresholdMinimum;
            }
            set {
                ReportPropertyChanging("AlarmThresholdMinimum");
                _AlarmThresholdMinimum = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AlarmThresholdMinimum");
            }
        }
        private Nullable<global::System.Int16> _AlarmThresholdMinimum;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> HasStateAlarms {
            get {
                return _HasStateAlarms;
            }
            set {
                ReportPropertyChanging("HasStateAlarms");
                _HasStateAlarms = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasStateAlarms");
            }
        }
        private Nullable<global::System.Boolean> _HasStateAlarms;
        
        /// <summary>
        /// Required flag passed to the factory; like the other Boolean setters, it raises change
        /// events on every assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HasExtendedInformation {
            get {
                return _HasExtendedInformation;
            }
            set {
                ReportPropertyChanging("HasExtendedInformation");
                _HasExtendedInformation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasExtendedInformation");
            }
        }
        private global::System.Boolean _HasExtendedInformation;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean HasScopeOverflowed {
            get {
                return _HasScopeOverflowed;
            }
            set {
                ReportPropertyChanging("HasScopeOverflowed");
                _HasScopeOverflowed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasScopeOverflowed");
            }
        }
        private global::System.Boolean _HasScopeOverflowed;
        
        /// <summary>
        /// Like ScopeDefaultInternal and ScopeDefaultExternal, a nullable companion the factory
        /// does not set, next to the required HasScopeOverflowed flag.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> ScopeDefaultOverflowed {
            get {
                return _ScopeDefaultOverflowed;
            }
            set {
                ReportPropertyChanging("ScopeDefaultOverflowed");
                _ScopeDefaultOverflowed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ScopeDefaultOverflowed");
            }
        }
        private Nullable<global::System.Boolean> _ScopeDefaultOverflowed;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsPercentage {
            get {
                return _IsPercentage;
            }
            set {
                ReportPropertyChanging("IsPercentage");
                _IsPercentage = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsPercentage");
            }
        }
        private global::System.Boolean _IsPercentage;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String HelpFile {
            get {
                return _HelpFile;
            }
            set {
                ReportPropertyChanging("HelpFile");
                // The true argument marks the column nullable, so null is stored here where
                // StatName's setter would throw.
                _HelpFile = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("HelpFile");
            }
        }
        private global::System.String _HelpFile;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsFloatingPoint {
            get {
                return _IsFloatingPoint;
            }
            set {
                ReportPropertyChanging("IsFloatingPoint");
                _IsFloatingPoint = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsFloatingPoint");
            }
        }
        private global::System.Boolean _IsFloatingPoint;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 HelpID {
            get {
                return _HelpID;
            }
            set {
                ReportPropertyChanging("HelpID");
                _HelpID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HelpID");
            }
        }
        private global::System.Int16 _HelpID;
        
        /// <summary>
        /// Required short from the factory. This setter writes only the field and raises events;
        /// nothing in this class copies it into, or reads it from, the tblTotalTypeLookup
        /// navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 TotalTypeId {
            get {
                return _TotalTypeId;
            }
            set {
                ReportPropertyChanging("TotalTypeId");
                _TotalTypeId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TotalTypeId");
            }
        }
        private global::System.Int16 _TotalTypeId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> HasTalkThresholds {
            get {
                return _HasTalkThresholds;
            }
            set {
                ReportPropertyChanging("HasTalkThresholds");
                _HasTalkThresholds = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HasTalkThresholds");
            }
        }
        private Nullable<global::System.Boolean> _HasTalkThresholds;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> AlarmGroups {
            get {
                return _AlarmGroups;
            }
            set {
                ReportPropertyChanging("AlarmGroups");
                _AlarmGroups = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AlarmGroups");
            }
        }
        private Nullable<global::System.Int16> _AlarmGroups;
        
        /// <summary>
        /// Last of the required columns the factory fills; the nullable HasTalkThresholds and
        /// AlarmGroups above it are not factory parameters.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean IsTimespan {
            get {
                return _IsTimespan;
            }
            set {
                ReportPropertyChanging("IsTimespan");
                _IsTimespan = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsTimespan");
            }
        }
        private global::System.Boolean _IsTimespan;
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// Alarm rows on the many side of FK_tblAlarm_tblRTStatLookup. XmlIgnore and SoapIgnore
        /// keep them out of XML and SOAP serialization. DataMember still includes them in data
        /// contract serialization, where the class's IsReference setting handles the references
        /// back to this entity.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAlarm_tblRTStatLookup", "tblAlarm")]
        public EntityCollection<tblAlarm> tblAlarms {
            get {
                // Each read asks the RelationshipManager for the collection by the relationship
                // name and the target role name; both strings must match the model exactly. The
                // collection contains whatever entities the context has loaded or attached for
                // this relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblAlarm>("CCRModel.FK_tblAlarm_tblRTStatLookup", "tblAlarm");
            }
            set {
                // A null assignment is ignored, so setting null neither clears nor detaches the
                // related alarms. Data contract deserialization sets this property, and a non-null
                // collection it supplies is registered with this entity through
                // InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblAlarm>("CCRModel.FK_tblAlarm_tblRTStatLookup", "tblAlarm", value);
                }
            }
        }
        
        /// <summary>
        /// Single alarm type row reached through FK_tblRTStatLookup_tblRTStatLookup with role
        /// tblAlarmTypeLookup. This property and tblAlarmTypeLookupReference below resolve the same
        /// EntityReference, so writing either changes the same relationship.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblRTStatLookup_tblRTStatLookup", "tblAlarmTypeLookup")]
        public tblAlarmTypeLookup tblAlarmTypeLookup {
            get {
                // Returns the Value of the EntityReference, which is null when the reference holds
                // no entity. The setter writes that same Value, so assigning null removes the link
                // to the alarm type.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblAlarmTypeLookup>("CCRModel.FK_tblRTStatLookup_tblRTStatLookup", "tblAlarmTypeLookup").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblAlarmTypeLookup>("CCRModel.FK_tblRTStatLookup_tblRTStatLookup", "tblAlarmTypeLookup").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can check IsLoaded, call Load or read
        /// EntityKey without going through Value. Browsable(false) hides it from designer property
        /// grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblAlarmTypeLookup> tblAlarmTypeLookupReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblAlarmTypeLookup>("CCRModel.FK_tblRTStatLookup_tblRTStatLookup", "tblAlarmTypeLookup");
            }
            set {
                // Same null rule as the collection setters: null is skipped, and any other
                // reference is registered with this entity through InitializeRelatedReference.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblAlarmTypeLookup>("CCRModel.FK_tblRTStatLookup_tblRTStatLookup", "tblAlarmTypeLookup", value);
                }
            }
        }
        
        /// <summary>
        /// Dashboard goal rows of FK_tblDashboardGoal_tblRTStatLookup, handled the same way as
        /// tblAlarms, with their own relationship name string.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardGoal_tblRTStatLookup", "tblDashboardGoal")]
        public EntityCollection<tblDashboardGoal> tblDashboardGoals {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblDashboardGoal>("CCRModel.FK_tblDashboardGoal_tblRTStatLookup", "tblDashboardGoal");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblDashboardGoal>("CCRModel.FK_tblDashboardGoal_tblRTStatLookup", "tblDashboardGoal", value);
                }
            }
        }
        
        /// <summary>
        /// Total type row of FK_tblRTStatLookup_tblTotalTypeLookup, handled like
        /// tblAlarmTypeLookup. Setting it changes only the relationship; the TotalTypeId field
        /// above is written separately.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblRTStatLookup_tblTotalTypeLookup", "tblTotalTypeLookup")]
        public tblTotalTypeLookup tblTotalTypeLookup {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTotalTypeLookup>("CCRModel.FK_tblRTStatLookup_tblTotalTypeLookup", "tblTotalTypeLookup").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTotalTypeLookup>("CCRModel.FK_tblRTStatLookup_tblTotalTypeLookup", "tblTotalTypeLookup").Value = value;
            }
        }
        /// <summary>
        /// Reference twin of tblTotalTypeLookup, resolving the same EntityReference from the same
        /// relationship and role strings.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblTotalTypeLookup> tblTotalTypeLookupReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTotalTypeLookup>("CCRModel.FK_tblRTStatLookup_tblTotalTypeLookup", "tblTotalTypeLookup");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblTotalTypeLookup>("CCRModel.FK_tblRTStatLookup_tblTotalTypeLookup", "tblTotalTypeLookup", value);
                }
            }
        }
        
        /// <summary>
        /// Parameter rows of FK_tblStatParameters_tblRTStatLookup. Note that the relationship name
        /// uses the plural table name while the role is singular, and both must be passed exactly
        /// as the model defines them.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatParameters_tblRTStatLookup", "tblStatParameter")]
        public EntityCollection<tblStatParameter> tblStatParameters {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblStatParameter>("CCRModel.FK_tblStatParameters_tblRTStatLookup", "tblStatParameter");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblStatParameter>("CCRModel.FK_tblStatParameters_tblRTStatLookup", "tblStatParameter", value);
                }
            }
        }
        
        /// <summary>
        /// View bridge rows of FK_tblStatViewBridge_tblRTStatLookup, excluded from XML and SOAP
        /// output like the other navigation collections.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblStatViewBridge_tblRTStatLookup", "tblStatViewBridge")]
        public EntityCollection<tblStatViewBridge> tblStatViewBridges {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblStatViewBridge>("CCRModel.FK_tblStatViewBridge_tblRTStatLookup", "tblStatViewBridge");
            }
            set {
                // As with the other collection setters, null is ignored, and a supplied collection
                // is registered only through InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblStatViewBridge>("CCRModel.FK_tblStatViewBridge_tblRTStatLookup", "tblStatViewBridge", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
