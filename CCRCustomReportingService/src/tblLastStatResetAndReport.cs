/*
 * Maps six database tables of the CCRModel entity model onto Entity Framework entity classes, each
 * deriving from EntityObject so an ObjectContext can track, load and save them. Every scalar
 * property stores its value in a private field and wraps each assignment in ReportPropertyChanging
 * and ReportPropertyChanged, which is how the change tracker learns what to write back on
 * SaveChanges. Relationship properties hold no field of their own; they ask the entity's
 * RelationshipManager for the end of a named association, so both sides of a relationship read the
 * same tracked state. Each class has a static Create method that fills only the non-nullable
 * properties, leaving nullable ones and relationships for the caller to set afterwards.
 */
namespace CCRCustomReportingService {
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Entity for the tblIncomingCallRoute table, keyed by IncomingCallRouteID and linked to one
    /// tblSwitch through the FK_tblIncomingCallRoute_tblSwitch association. DataContract with
    /// IsReference=true makes the data contract serializer write shared objects once and refer to
    /// them afterwards, so cycles through navigation properties do not recurse forever.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblIncomingCallRoute")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblIncomingCallRoute : EntityObject {
        
        /// <summary>
        /// Builds a detached instance with every non-nullable column set. DestroyDate and
        /// IncomingNumber keep their defaults (null), and the tblSwitch relationship is left empty;
        /// the entity only joins a context when the caller adds or attaches it.
        /// </summary>
        public static tblIncomingCallRoute CreatetblIncomingCallRoute(int incomingCallRouteID, int switchID, System.DateTime createDate, bool isModified) {
            tblIncomingCallRoute tblIncomingCallRoute = new tblIncomingCallRoute();
            tblIncomingCallRoute.IncomingCallRouteID = incomingCallRouteID;
            tblIncomingCallRoute.SwitchID = switchID;
            tblIncomingCallRoute.CreateDate = createDate;
            tblIncomingCallRoute.IsModified = isModified;
            return tblIncomingCallRoute;
        }
        
        /// <summary>
        /// Entity key column. Setting it on an entity that a context already tracks is rejected by
        /// the framework, so the key is normally assigned once, before the entity is added.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int IncomingCallRouteID {
            get {
                return this._IncomingCallRouteID;
            }
            set {
                // Reporting a change is skipped when the same value is written again, so assigning
                // an unchanged key to a tracked entity passes without the framework treating it as
                // a key change.
                if ((this._IncomingCallRouteID != value)) {
                    this.ReportPropertyChanging("IncomingCallRouteID");
                    // SetValidValue for value types hands the value back unchanged; the call is
                    // part of the standard pattern so every property goes through the same
                    // validation hook.
                    this._IncomingCallRouteID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("IncomingCallRouteID");
                }
            }
        }
        private int _IncomingCallRouteID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SwitchID {
            get {
                return this._SwitchID;
            }
            set {
                // Non-key setters have no equality guard: assigning the current value still raises
                // both notifications, and the property can be marked modified even though nothing
                // differs.
                this.ReportPropertyChanging("SwitchID");
                this._SwitchID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SwitchID");
            }
        }
        /// <summary>
        /// Holds the raw foreign key value. This setter does not touch tblSwitch, and the tblSwitch
        /// setter does not write this field.
        /// </summary>
        private int _SwitchID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private System.DateTime _CreateDate;
        
        /// <summary>
        /// Nullable column; null is accepted and stored, unlike CreateDate, which is a plain
        /// DateTime and can never be null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> DestroyDate {
            get {
                return this._DestroyDate;
            }
            set {
                this.ReportPropertyChanging("DestroyDate");
                this._DestroyDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
        private Nullable<System.DateTime> _DestroyDate;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string IncomingNumber {
            get {
                return this._IncomingNumber;
            }
            set {
                this.ReportPropertyChanging("IncomingNumber");
                // The true argument marks the column nullable, so null is stored as is. With
                // false, as on the string columns further down, SetValidValue throws a
                // ConstraintException for null instead.
                this._IncomingNumber = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("IncomingNumber");
            }
        }
        private string _IncomingNumber;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public bool IsModified {
            get {
                return this._IsModified;
            }
            set {
                this.ReportPropertyChanging("IsModified");
                this._IsModified = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
            }
        }
        private bool _IsModified;
        
        /// <summary>
        /// Navigation to the related switch. XmlIgnore and SoapIgnore keep the XML and SOAP
        /// serializers from walking into the related object graph, while DataMember still lets the
        /// data contract serializer include it.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblIncomingCallRoute_tblSwitch", "tblSwitch")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblSwitch tblSwitch {
            get {
                // Reads the Value of the EntityReference for this association end. If the related
                // switch has not been brought into the context, for example through
                // tblSwitchReference.Load or a query Include, this can be null even when SwitchID
                // holds a number.
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblIncomingCallRoute_tblSwitch", "tblSwitch").Value;
            }
            // Writing Value relinks the entity through the relationship manager; assigning null
            // removes the current relationship rather than clearing SwitchID.
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblIncomingCallRoute_tblSwitch", "tblSwitch").Value = value;
            }
        }
        
        /// <summary>
        /// Exposes the EntityReference object itself, giving callers Load, IsLoaded and EntityKey
        /// for the association. Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSwitch> tblSwitchReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblIncomingCallRoute_tblSwitch", "tblSwitch");
            }
            set {
                // A null reference is ignored so a deserializer that writes null cannot wipe the
                // relationship; a non-null one is handed to InitializeRelatedReference, which the
                // framework uses when restoring a serialized graph.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblIncomingCallRoute_tblSwitch", "tblSwitch", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Entity for tblLastStatReset, keyed by Id, with a many-to-one link to tblLastStatResetType
    /// through FK_tblLastStatReset_tblLastStatResetType.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblLastStatReset")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblLastStatReset : EntityObject {
        
        /// <summary>
        /// Fills all four non-nullable columns; the tblLastStatResetType navigation is not set, so
        /// it must be linked separately if the caller needs it before saving.
        /// </summary>
        public static tblLastStatReset CreatetblLastStatReset(int id, int resetType, int userId, System.DateTime resetDate) {
            tblLastStatReset tblLastStatReset = new tblLastStatReset();
            tblLastStatReset.Id = id;
            tblLastStatReset.ResetType = resetType;
            tblLastStatReset.UserId = userId;
            tblLastStatReset.ResetDate = resetDate;
            return tblLastStatReset;
        }
        
        /// <summary>
        /// Key property with the same guard as the other keys: an unchanged assignment is silently
        /// skipped.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return this._Id;
            }
            set {
                if ((this._Id != value)) {
                    this.ReportPropertyChanging("Id");
                    this._Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
        
        /// <summary>
        /// Integer column kept in its own field; setting it does not change the
        /// tblLastStatResetType navigation, nor does setting the navigation write this field
        /// through this setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int ResetType {
            get {
                return this._ResetType;
            }
            set {
                this.ReportPropertyChanging("ResetType");
                this._ResetType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ResetType");
            }
        }
        private int _ResetType;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserId {
            get {
                return this._UserId;
            }
            set {
                this.ReportPropertyChanging("UserId");
                this._UserId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserId");
            }
        }
        private int _UserId;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime ResetDate {
            get {
                return this._ResetDate;
            }
            set {
                this.ReportPropertyChanging("ResetDate");
                this._ResetDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ResetDate");
            }
        }
        private System.DateTime _ResetDate;
        
        /// <summary>
        /// Many-to-one navigation to the reset type row. Its Value is read from the relationship
        /// manager and may be null until the related entity is loaded.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblLastStatReset_tblLastStatResetType", "tblLastStatResetType")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblLastStatResetType tblLastStatResetType {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblLastStatResetType>("CCRModel.FK_tblLastStatReset_tblLastStatResetType", "tblLastStatResetType").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblLastStatResetType>("CCRModel.FK_tblLastStatReset_tblLastStatResetType", "tblLastStatResetType").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object for explicit loading of the reset type; a null assignment is skipped
        /// for the same reason as on the other Reference properties.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblLastStatResetType> tblLastStatResetTypeReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblLastStatResetType>("CCRModel.FK_tblLastStatReset_tblLastStatResetType", "tblLastStatResetType");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblLastStatResetType>("CCRModel.FK_tblLastStatReset_tblLastStatResetType", "tblLastStatResetType", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Lookup entity for tblLastStatResetType, the one side of
    /// FK_tblLastStatReset_tblLastStatResetType; its collection lists the tblLastStatReset rows
    /// that point at it.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblLastStatResetType")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblLastStatResetType : EntityObject {
        
        /// <summary>
        /// Both parameters are required columns. Passing null for resetType throws at once, because
        /// the ResetType setter validates with isNullable false.
        /// </summary>
        public static tblLastStatResetType CreatetblLastStatResetType(int id, string resetType) {
            tblLastStatResetType tblLastStatResetType = new tblLastStatResetType();
            tblLastStatResetType.Id = id;
            tblLastStatResetType.ResetType = resetType;
            return tblLastStatResetType;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id {
            get {
                return this._Id;
            }
            set {
                if ((this._Id != value)) {
                    this.ReportPropertyChanging("Id");
                    this._Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private int _Id;
        
        /// <summary>
        /// String column, unlike the integer ResetType on tblLastStatReset; the two share a name
        /// but hold different kinds of value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ResetType {
            get {
                return this._ResetType;
            }
            set {
                this.ReportPropertyChanging("ResetType");
                // The false argument makes SetValidValue throw a ConstraintException on null.
                // Because ReportPropertyChanging has already run, the field keeps its old value
                // when that happens.
                this._ResetType = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ResetType");
            }
        }
        private string _ResetType;
        
        /// <summary>
        /// The many side of the reset type association, returned as an EntityCollection. Adding or
        /// removing items changes relationships through the relationship manager; the collection
        /// reflects only rows loaded into the context.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblLastStatReset_tblLastStatResetType", "tblLastStatReset")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblLastStatReset> tblLastStatResets {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<tblLastStatReset>("CCRModel.FK_tblLastStatReset_tblLastStatResetType", "tblLastStatReset");
            }
            set {
                // A null collection is skipped; a non-null one is passed to
                // InitializeRelatedCollection, which is used when a serialized graph is rebuilt.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<tblLastStatReset>("CCRModel.FK_tblLastStatReset_tblLastStatResetType", "tblLastStatReset", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Entity for tblLatestReport, keyed by RunReportID, with two separate many-to-one links: one
    /// to tblScheduledTaskTypeLookup and one to tblScheduledTypeLookup.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblLatestReport")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblLatestReport : EntityObject {
        
        /// <summary>
        /// Sets all seven non-nullable columns in declaration order. ReportName is validated as
        /// non-nullable, so a null name throws a ConstraintException before the entity is returned.
        /// The two lookup navigations stay unset.
        /// </summary>
        public static tblLatestReport CreatetblLatestReport(int runReportID, string reportName, System.DateTime lastRunDate, short reportScheduleType, short successCode, int userID, short scheduledTaskTypeId) {
            tblLatestReport tblLatestReport = new tblLatestReport();
            tblLatestReport.RunReportID = runReportID;
            tblLatestReport.ReportName = reportName;
            tblLatestReport.LastRunDate = lastRunDate;
            tblLatestReport.ReportScheduleType = reportScheduleType;
            tblLatestReport.SuccessCode = successCode;
            tblLatestReport.UserID = userID;
            tblLatestReport.ScheduledTaskTypeId = scheduledTaskTypeId;
            return tblLatestReport;
        }
        
        /// <summary>
        /// Entity key; the inequality guard skips reporting when the same id is assigned again.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int RunReportID {
            get {
                return this._RunReportID;
            }
            set {
                if ((this._RunReportID != value)) {
                    this.ReportPropertyChanging("RunReportID");
                    this._RunReportID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RunReportID");
                }
            }
        }
        private int _RunReportID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ReportName {
            get {
                return this._ReportName;
            }
            set {
                this.ReportPropertyChanging("ReportName");
                // Rejects null with a ConstraintException because the column is declared
                // non-nullable.
                this._ReportName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ReportName");
            }
        }
        private string _ReportName;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public System.DateTime LastRunDate {
            get {
                return this._LastRunDate;
            }
            set {
                this.ReportPropertyChanging("LastRunDate");
                this._LastRunDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastRunDate");
            }
        }
        private System.DateTime _LastRunDate;
        
        /// <summary>
        /// Stored as a short to match the column type; this is a separate field from the
        /// tblScheduledTypeLookup navigation and its setter does not update that navigation.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short ReportScheduleType {
            get {
                return this._ReportScheduleType;
            }
            set {
                this.ReportPropertyChanging("ReportScheduleType");
                this._ReportScheduleType = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ReportScheduleType");
            }
        }
        private short _ReportScheduleType;
        
        /// <summary>
        /// Non-nullable short; zero is a valid stored value, and a freshly constructed entity holds
        /// zero until the factory or caller assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short SuccessCode {
            get {
                return this._SuccessCode;
            }
            set {
                this.ReportPropertyChanging("SuccessCode");
                this._SuccessCode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SuccessCode");
            }
        }
        private short _SuccessCode;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int UserID {
            get {
                return this._UserID;
            }
            set {
                this.ReportPropertyChanging("UserID");
                this._UserID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserID");
            }
        }
        private int _UserID;
        
        /// <summary>
        /// Short column kept apart from the tblScheduledTaskTypeLookup navigation; neither setter
        /// writes the other's state here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short ScheduledTaskTypeId {
            get {
                return this._ScheduledTaskTypeId;
            }
            set {
                this.ReportPropertyChanging("ScheduledTaskTypeId");
                this._ScheduledTaskTypeId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScheduledTaskTypeId");
            }
        }
        private short _ScheduledTaskTypeId;
        
        /// <summary>
        /// Navigation through FK_tblLatestReports_tblScheduledTaskTypeLookup. Value comes from the
        /// relationship manager and may be null until the lookup row is loaded.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblLatestReports_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblScheduledTaskTypeLookup tblScheduledTaskTypeLookup {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblScheduledTaskTypeLookup>("CCRModel.FK_tblLatestReports_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblScheduledTaskTypeLookup>("CCRModel.FK_tblLatestReports_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object for the task type lookup, used for explicit Load or to read the related
        /// EntityKey without loading the row.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblScheduledTaskTypeLookup> tblScheduledTaskTypeLookupReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblScheduledTaskTypeLookup>("CCRModel.FK_tblLatestReports_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblScheduledTaskTypeLookup>("CCRModel.FK_tblLatestReports_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup", value);
                }
            }
        }
        
        /// <summary>
        /// Second, independent navigation through FK_tblLatestReports_tblScheduledTypeLookup; it
        /// shares no state with the task type navigation above.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblLatestReports_tblScheduledTypeLookup", "tblScheduledTypeLookup")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblScheduledTypeLookup tblScheduledTypeLookup {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblScheduledTypeLookup>("CCRModel.FK_tblLatestReports_tblScheduledTypeLookup", "tblScheduledTypeLookup").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblScheduledTypeLookup>("CCRModel.FK_tblLatestReports_tblScheduledTypeLookup", "tblScheduledTypeLookup").Value = value;
            }
        }
        
        /// <summary>
        /// Reference object for the schedule type lookup; as elsewhere, a null assignment leaves
        /// the existing reference untouched.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblScheduledTypeLookup> tblScheduledTypeLookupReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblScheduledTypeLookup>("CCRModel.FK_tblLatestReports_tblScheduledTypeLookup", "tblScheduledTypeLookup");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblScheduledTypeLookup>("CCRModel.FK_tblLatestReports_tblScheduledTypeLookup", "tblScheduledTypeLookup", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Entity for tblLicenseInfo, keyed by LicenseID, linked to one tblSwitch through
    /// FK_tblLicenseInfo_tblSwitch, a separate association from the one on tblIncomingCallRoute.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblLicenseInfo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblLicenseInfo : EntityObject {
        
        /// <summary>
        /// Only the key and SwitchID are required, so the factory takes just those two values.
        /// </summary>
        public static tblLicenseInfo CreatetblLicenseInfo(int licenseID, int switchID) {
            tblLicenseInfo tblLicenseInfo = new tblLicenseInfo();
            tblLicenseInfo.LicenseID = licenseID;
            tblLicenseInfo.SwitchID = switchID;
            return tblLicenseInfo;
        }
        
        /// <summary>
        /// Entity key; reassigning the same value is skipped by the guard.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int LicenseID {
            get {
                return this._LicenseID;
            }
            set {
                if ((this._LicenseID != value)) {
                    this.ReportPropertyChanging("LicenseID");
                    this._LicenseID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LicenseID");
                }
            }
        }
        private int _LicenseID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public int SwitchID {
            get {
                return this._SwitchID;
            }
            set {
                this.ReportPropertyChanging("SwitchID");
                this._SwitchID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SwitchID");
            }
        }
        private int _SwitchID;
        
        /// <summary>
        /// Navigation to the switch through this class's own association name; tblSwitch rows
        /// reached here and through tblIncomingCallRoute are related by different associations.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblLicenseInfo_tblSwitch", "tblSwitch")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public tblSwitch tblSwitch {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblLicenseInfo_tblSwitch", "tblSwitch").Value;
            }
            set {
                ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblLicenseInfo_tblSwitch", "tblSwitch").Value = value;
            }
        }
        
        /// <summary>
        /// EntityReference for the license's switch, giving Load and IsLoaded for explicit loading;
        /// a null assignment is skipped.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblSwitch> tblSwitchReference {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblLicenseInfo_tblSwitch", "tblSwitch");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblLicenseInfo_tblSwitch", "tblSwitch", value);
                }
            }
        }
    }
    
    /// <summary>
    /// Entity for tblReport, keyed by a short ReportID. It owns one FK collection of
    /// tblReportParameter and three collections reached through the tblReportFiltersBridge,
    /// tblReportGroupsBridge and tblReportTargetsBridge associations.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblReport")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblReport : EntityObject {
        
        /// <summary>
        /// All three strings are validated as non-nullable, so passing null for any of them throws
        /// a ConstraintException before the entity is returned.
        /// </summary>
        public static tblReport CreatetblReport(short reportID, string reportTitle, string reportKey, string reportTemplateName) {
            tblReport tblReport = new tblReport();
            tblReport.ReportID = reportID;
            tblReport.ReportTitle = reportTitle;
            tblReport.ReportKey = reportKey;
            tblReport.ReportTemplateName = reportTemplateName;
            return tblReport;
        }
        
        /// <summary>
        /// Short key, so ids above 32767 cannot be represented; the guard skips reporting an
        /// unchanged value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short ReportID {
            get {
                return this._ReportID;
            }
            set {
                if ((this._ReportID != value)) {
                    this.ReportPropertyChanging("ReportID");
                    this._ReportID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ReportID");
                }
            }
        }
        private short _ReportID;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ReportTitle {
            get {
                return this._ReportTitle;
            }
            set {
                this.ReportPropertyChanging("ReportTitle");
                // Throws a ConstraintException on null; ReportKey and ReportTemplateName below
                // follow the same rule.
                this._ReportTitle = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ReportTitle");
            }
        }
        private string _ReportTitle;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ReportKey {
            get {
                return this._ReportKey;
            }
            set {
                this.ReportPropertyChanging("ReportKey");
                this._ReportKey = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ReportKey");
            }
        }
        private string _ReportKey;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string ReportTemplateName {
            get {
                return this._ReportTemplateName;
            }
            set {
                this.ReportPropertyChanging("ReportTemplateName");
                this._ReportTemplateName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ReportTemplateName");
            }
        }
        private string _ReportTemplateName;
        
        /// <summary>
        /// Collection of parameter rows that reference this report through
        /// FK_tblReportParameters_tblReports; it contains only rows loaded into the context.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblReportParameters_tblReports", "tblReportParameter")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblReportParameter> tblReportParameters {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<tblReportParameter>("CCRModel.FK_tblReportParameters_tblReports", "tblReportParameter");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<tblReportParameter>("CCRModel.FK_tblReportParameters_tblReports", "tblReportParameter", value);
                }
            }
        }
        
        /// <summary>
        /// Collection reached through the tblReportFiltersBridge association. Changes to it are
        /// recorded by the relationship manager and written on save like any other relationship.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "tblReportFiltersBridge", "tblReportFilter")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblReportFilter> tblReportFilters {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<tblReportFilter>("CCRModel.tblReportFiltersBridge", "tblReportFilter");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<tblReportFilter>("CCRModel.tblReportFiltersBridge", "tblReportFilter", value);
                }
            }
        }
        
        /// <summary>
        /// Collection reached through the tblReportGroupsBridge association, read and initialized
        /// the same way as the filters.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "tblReportGroupsBridge", "tblReportGroup")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblReportGroup> tblReportGroups {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<tblReportGroup>("CCRModel.tblReportGroupsBridge", "tblReportGroup");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<tblReportGroup>("CCRModel.tblReportGroupsBridge", "tblReportGroup", value);
                }
            }
        }
        
        /// <summary>
        /// Collection reached through the tblReportTargetsBridge association, the last of the three
        /// bridge collections.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "tblReportTargetsBridge", "tblReportTarget")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<tblReportTarget> tblReportTargets {
            get {
                return ((IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<tblReportTarget>("CCRModel.tblReportTargetsBridge", "tblReportTarget");
            }
            set {
                // A null collection is ignored; only a non-null one replaces the related
                // collection through InitializeRelatedCollection.
                if ((value != null)) {
                    ((IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<tblReportTarget>("CCRModel.tblReportTargetsBridge", "tblReportTarget", value);
                }
            }
        }
    }
}
