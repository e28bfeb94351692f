/*
 * Defines the Entity Framework ObjectContext entity classes for the CCRModel conceptual model:
 * dashboard panes with their location and type lookups, database monitor alarms, extensions, and
 * the bridge rows that link a tblExtension to a tblHuntGroup. Every class derives from
 * EntityObject, and every scalar setter writes its field between ReportPropertyChanging and
 * ReportPropertyChanged so that the owning context's change tracker records the edit. Navigation
 * properties keep no fields of their own. They look up each relationship by its model name through
 * the RelationshipManager, so both ends of a relationship read and write the same tracked state.
 * The static Create methods fill in only the non-nullable scalars, and the attributes expose the
 * same members to DataContract serialization.
 */
namespace CCRCustomReportingService {
    /// <summary>
    /// Entity for the CCRModel tblDashboardPane type. Its key is the pair UserId and LocationId, so
    /// a context can track at most one instance per user and location. TypeId and PaneDefinition
    /// are ordinary values that may change freely. DataContract with IsReference set keeps object
    /// identity during serialization, which lets the cycle from pane to lookup and back to panes be
    /// written without looping.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblDashboardPane")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblDashboardPane : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Backing field for the first key part; in the code shown, it is only written through the
        /// UserId setter, so every change is reported.
        /// </summary>
        private int _UserId;
        /// <summary>
        /// Builds a detached pane from its three required values, leaving PaneDefinition null,
        /// which the model allows. The object belongs to no context yet, so it has to be added to
        /// one before a save can insert it.
        /// </summary>
        public static tblDashboardPane CreatetblDashboardPane(int userId , short locationId, short typeId)
        {
            tblDashboardPane tblDashboardPane = new tblDashboardPane();
            tblDashboardPane.UserId = userId;
            tblDashboardPane.LocationId = locationId;
            tblDashboardPane.TypeId = typeId;
            return tblDashboardPane;
        }
        /// <summary>
        /// First part of the composite key. The equality guard means that assigning the current
        /// value reports nothing. This matters because Entity Framework rejects a key change on an
        /// entity that a context already tracks by that key, so a different value on an attached
        /// pane fails at ReportPropertyChanging.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int UserId {
            get {
                return this._UserId;
            }
            set {
                if ((this._UserId != value)) {
                    // Changing is raised before the field is written so the tracker can capture
                    // the original value, and Changed is raised afterwards so it marks the
                    // property modified. Swapping the two calls would record the new value as the
                    // original.
                    this.ReportPropertyChanging("UserId");
                    // For an int, SetValidValue returns the value as given, so nothing is altered
                    // on the way into the field.
                    this._UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("UserId");
                }
            }
        }
        /// <summary>
        /// Backing field for the second key part.
        /// </summary>
        private short _LocationId;
        /// <summary>
        /// Second half of the composite key, guarded exactly like UserId: an unchanged value is
        /// skipped, while a new value on a tracked pane is refused by the change tracker.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short LocationId {
            get {
                return this._LocationId;
            }
            set {
                if ((this._LocationId != value)) {
                    this.ReportPropertyChanging("LocationId");
                    this._LocationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LocationId");
                }
            }
        }
        /// <summary>
        /// Backing field for TypeId, which is not part of the key.
        /// </summary>
        private short _TypeId;
        /// <summary>
        /// Not a key, so there is no equality guard. Every assignment, even of the current value,
        /// passes through both report calls and can mark the property modified, which puts the
        /// column into the next update.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short TypeId {
            get {
                return this._TypeId;
            }
            set {
                this.ReportPropertyChanging("TypeId");
                this._TypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TypeId");
            }
        }
        /// <summary>
        /// Backing field for PaneDefinition; it stays null until something assigns it, because the
        /// factory leaves it alone.
        /// </summary>
        private string _PaneDefinition;
        /// <summary>
        /// Optional text column. SetValidValue with true permits null, so clearing the definition
        /// stores null instead of throwing.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PaneDefinition {
            get {
                return this._PaneDefinition;
            }
            set {
                this.ReportPropertyChanging("PaneDefinition");
                this._PaneDefinition = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("PaneDefinition");
            }
        }
        /// <summary>
        /// Navigation to the location lookup row. The getter asks the RelationshipManager for the
        /// reference end named by the relationship string and returns its Value, which is null
        /// while the related row is neither loaded nor attached. XmlIgnore and SoapIgnore keep the
        /// related object out of XML and SOAP output, while DataMember keeps it in DataContract
        /// output.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardPane_tblDashboardPaneLocationLookup", "tblDashboardPaneLocationLookup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tblDashboardPaneLocationLookup tblDashboardPaneLocationLookup {
            get {
                // The relationship name carries the CCRModel prefix, and the role name must match
                // what the lookup's collection uses for the same relationship. A typo here
                // compiles but fails at runtime.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblDashboardPaneLocationLookup>("CCRModel.FK_tblDashboardPane_tblDashboardPaneLocationLookup", "tblDashboardPaneLocationLookup").Value;
            }
            // Assigning a lookup relates the pane to it through the shared reference, and
            // assigning null removes the relationship on both ends.
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblDashboardPaneLocationLookup>("CCRModel.FK_tblDashboardPane_tblDashboardPaneLocationLookup", "tblDashboardPaneLocationLookup").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers get Load and IsLoaded for the same
        /// relationship that the tblDashboardPaneLocationLookup property reads. Browsable(false)
        /// hides it from designers and property grids.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblDashboardPaneLocationLookup> tblDashboardPaneLocationLookupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblDashboardPaneLocationLookup>("CCRModel.FK_tblDashboardPane_tblDashboardPaneLocationLookup", "tblDashboardPaneLocationLookup");
            }
            set {
                // Only a non-null reference is wired in, through InitializeRelatedReference, and
                // null is ignored so the current reference stays. A DataContract deserializer sets
                // this DataMember through this setter.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblDashboardPaneLocationLookup>("CCRModel.FK_tblDashboardPane_tblDashboardPaneLocationLookup", "tblDashboardPaneLocationLookup", value);
                }
            }
        }
        /// <summary>
        /// Navigation to the type lookup row. It is built on the same reference pattern as the
        /// location navigation but under its own relationship name, so the two lookups are tracked
        /// independently.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardPane_tblDashboardPaneTypeLookup", "tblDashboardPaneTypeLookup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tblDashboardPaneTypeLookup tblDashboardPaneTypeLookup {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblDashboardPaneTypeLookup>("CCRModel.FK_tblDashboardPane_tblDashboardPaneTypeLookup", "tblDashboardPaneTypeLookup").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblDashboardPaneTypeLookup>("CCRModel.FK_tblDashboardPane_tblDashboardPaneTypeLookup", "tblDashboardPaneTypeLookup").Value = value;
            }
        }
        /// <summary>
        /// EntityReference for the type relationship. Call Load on it, or check IsLoaded, before
        /// relying on tblDashboardPaneTypeLookup being non-null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblDashboardPaneTypeLookup> tblDashboardPaneTypeLookupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblDashboardPaneTypeLookup>("CCRModel.FK_tblDashboardPane_tblDashboardPaneTypeLookup", "tblDashboardPaneTypeLookup");
            }
            set {
                // Null is ignored here as well; a non-null reference is initialized into the
                // relationship manager.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblDashboardPaneTypeLookup>("CCRModel.FK_tblDashboardPane_tblDashboardPaneTypeLookup", "tblDashboardPaneTypeLookup", value);
                }
            }
        }
        /// <summary>
        /// Navigation to the related tblUser, through the relationship named after the tblUsers
        /// table. Its attributes are listed in a different order from the other navigations, which
        /// has no effect.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardPane_tblUsers", "tblUser")]
        public tblUser tblUser {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblDashboardPane_tblUsers", "tblUser").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblDashboardPane_tblUsers", "tblUser").Value = value;
            }
        }
        /// <summary>
        /// EntityReference behind tblUser; like the other reference setters, it ignores null.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblUser> tblUserReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblDashboardPane_tblUsers", "tblUser");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblDashboardPane_tblUsers", "tblUser", value);
                }
            }
        }
    }
    /// <summary>
    /// Lookup entity keyed by LocationId alone, with an optional Description. Its tblDashboardPanes
    /// collection is the other end of the relationship that
    /// tblDashboardPane.tblDashboardPaneLocationLookup navigates.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblDashboardPaneLocationLookup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblDashboardPaneLocationLookup : global::System.Data.Objects.DataClasses.EntityObject {
        private short _LocationId;
        /// <summary>
        /// Builds a detached lookup carrying only its key; Description stays null.
        /// </summary>
        public static tblDashboardPaneLocationLookup CreatetblDashboardPaneLocationLookup(short locationId)
        {
            tblDashboardPaneLocationLookup tblDashboardPaneLocationLookup = new tblDashboardPaneLocationLookup();
            tblDashboardPaneLocationLookup.LocationId = locationId;
            return tblDashboardPaneLocationLookup;
        }
        /// <summary>
        /// Single-column key, so the setter is guarded: an unchanged value is skipped, and a
        /// different value on a tracked row is refused by the tracker.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short LocationId {
            get {
                return this._LocationId;
            }
            set {
                if ((this._LocationId != value)) {
                    this.ReportPropertyChanging("LocationId");
                    this._LocationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("LocationId");
                }
            }
        }
        private string _Description;
        /// <summary>
        /// Optional text. SetValidValue with true accepts null, and every assignment is reported
        /// even when the value is unchanged.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Collection end of the location relationship, holding the panes that the context has
        /// loaded or attached for this lookup. It is a live EntityCollection: adding a pane here
        /// also sets that pane's tblDashboardPaneLocationLookup, and removing it clears that
        /// reference.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardPane_tblDashboardPaneLocationLookup", "tblDashboardPane")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblDashboardPane> tblDashboardPanes {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<tblDashboardPane>("CCRModel.FK_tblDashboardPane_tblDashboardPaneLocationLookup", "tblDashboardPane");
            }
            set {
                // Null is ignored. Otherwise InitializeRelatedCollection wires in the given
                // collection, which is how a deserialized collection is attached.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<tblDashboardPane>("CCRModel.FK_tblDashboardPane_tblDashboardPaneLocationLookup", "tblDashboardPane", value);
                }
            }
        }
    }
    /// <summary>
    /// Lookup entity keyed by TypeId. It is built like the location lookup but serves the type
    /// relationship of tblDashboardPane.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblDashboardPaneTypeLookup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblDashboardPaneTypeLookup : global::System.Data.Objects.DataClasses.EntityObject {
        private short _TypeId;
        /// <summary>
        /// Creates a detached type lookup carrying only its key; Description stays null.
        /// </summary>
        public static tblDashboardPaneTypeLookup CreatetblDashboardPaneTypeLookup(short typeId)
        {
            tblDashboardPaneTypeLookup tblDashboardPaneTypeLookup = new tblDashboardPaneTypeLookup();
            tblDashboardPaneTypeLookup.TypeId = typeId;
            return tblDashboardPaneTypeLookup;
        }
        /// <summary>
        /// Key setter, guarded so that reassigning the same value never reaches
        /// ReportPropertyChanging.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short TypeId {
            get {
                return this._TypeId;
            }
            set {
                if ((this._TypeId != value)) {
                    this.ReportPropertyChanging("TypeId");
                    this._TypeId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("TypeId");
                }
            }
        }
        private string _Description;
        /// <summary>
        /// Optional text, nullable through SetValidValue with true and reported on every
        /// assignment.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this._Description;
            }
            set {
                this.ReportPropertyChanging("Description");
                this._Description = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        /// <summary>
        /// Collection end of the type relationship. Its relationship string must stay identical to
        /// the one used by tblDashboardPane.tblDashboardPaneTypeLookup, or navigation between the
        /// two sides fails at runtime.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblDashboardPane_tblDashboardPaneTypeLookup", "tblDashboardPane")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblDashboardPane> tblDashboardPanes {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<tblDashboardPane>("CCRModel.FK_tblDashboardPane_tblDashboardPaneTypeLookup", "tblDashboardPane");
            }
            set {
                // Null is ignored, and a non-null collection is initialized into the relationship
                // manager.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<tblDashboardPane>("CCRModel.FK_tblDashboardPane_tblDashboardPaneTypeLookup", "tblDashboardPane", value);
                }
            }
        }
    }
    /// <summary>
    /// For Columns: AlarmID, CreateDate, DestroyDate, CapacityPercentage, Archived, Monitored, Archived Date
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblDatabaseMonitorAlarm")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class tblDatabaseMonitorAlarm : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Backing field for AlarmID, the single-column key of the alarm entity.
        /// </summary>
        private int _AlarmID;
        /// <summary>
        /// Builds a detached alarm from its five required values and leaves DestroyDate and
        /// ArchivedDate null. For example, passing archived true still yields a null ArchivedDate
        /// until the caller sets it.
        /// </summary>
        public static tblDatabaseMonitorAlarm CreatetblDatabaseMonitorAlarm(int alarmID, global::System.DateTime createDate, double capacityPercentage, bool archived, bool monitored)
        {
            tblDatabaseMonitorAlarm tblDatabaseMonitorAlarm = new tblDatabaseMonitorAlarm();
            tblDatabaseMonitorAlarm.AlarmID = alarmID;
            tblDatabaseMonitorAlarm.CreateDate = createDate;
            tblDatabaseMonitorAlarm.CapacityPercentage = capacityPercentage;
            tblDatabaseMonitorAlarm.Archived = archived;
            tblDatabaseMonitorAlarm.Monitored = monitored;
            return tblDatabaseMonitorAlarm;
        }
        /// <summary>
        /// Key setter, guarded so that only a real change is reported; changing the key of a
        /// tracked alarm is refused.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int AlarmID {
            get {
                return this._AlarmID;
            }
            set {
                if ((this._AlarmID != value)) {
                    this.ReportPropertyChanging("AlarmID");
                    this._AlarmID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("AlarmID");
                }
            }
        }
        private global::System.DateTime _CreateDate;
        /// <summary>
        /// Required timestamp. It is not a key, so every assignment is reported, and SetValidValue
        /// passes the DateTime on as given.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DestroyDate;
        /// <summary>
        /// Nullable timestamp; null means no destroy date has been recorded.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DestroyDate {
            get {
                return this._DestroyDate;
            }
            set {
                this.ReportPropertyChanging("DestroyDate");
                this._DestroyDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
        private double _CapacityPercentage;
        /// <summary>
        /// Required double. The setter applies no range check, so any value, including a negative
        /// one, is stored and reported, and its scale is whatever the caller supplies.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public double CapacityPercentage {
            get {
                return this._CapacityPercentage;
            }
            set {
                this.ReportPropertyChanging("CapacityPercentage");
                this._CapacityPercentage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CapacityPercentage");
            }
        }
        private bool _Archived;
        /// <summary>
        /// Required flag. Setting it does not touch ArchivedDate, so keeping the two consistent is
        /// up to the caller.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Archived {
            get {
                return this._Archived;
            }
            set {
                this.ReportPropertyChanging("Archived");
                this._Archived = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Archived");
            }
        }
        private bool _Monitored;
        /// <summary>
        /// Required flag, stored as given and independent of every other column.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Monitored {
            get {
                return this._Monitored;
            }
            set {
                this.ReportPropertyChanging("Monitored");
                this._Monitored = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Monitored");
            }
        }
        private global::System.Nullable<global::System.DateTime> _ArchivedDate;
        /// <summary>
        /// Nullable timestamp. Neither this setter nor the Archived setter updates the other value.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> ArchivedDate {
            get {
                return this._ArchivedDate;
            }
            set {
                this.ReportPropertyChanging("ArchivedDate");
                this._ArchivedDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ArchivedDate");
            }
        }
    }
    /// <summary>
    /// Extension entity keyed by ExtensionID. It references one tblSwitch and owns a collection of
    /// tblExtensionHGBridge rows, while SwitchID is stored as a plain scalar beside that reference.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblExtension")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblExtension : global::System.Data.Objects.DataClasses.EntityObject {
        private int _ExtensionID;
        /// <summary>
        /// Builds a detached extension from all six required values. Passing null for userNumber or
        /// userName throws, because those setters call SetValidValue with false; DestroyDate stays
        /// null.
        /// </summary>
        public static tblExtension CreatetblExtension(int extensionID, int switchID, string userNumber, string userName, global::System.DateTime createDate, bool isModified)
        {
            tblExtension tblExtension = new tblExtension();
            tblExtension.ExtensionID = extensionID;
            tblExtension.SwitchID = switchID;
            tblExtension.UserNumber = userNumber;
            tblExtension.UserName = userName;
            tblExtension.CreateDate = createDate;
            tblExtension.IsModified = isModified;
            return tblExtension;
        }
        /// <summary>
        /// Key setter, guarded so that only a real change is reported; changing the key of a
        /// tracked extension is refused.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExtensionID {
            get {
                return this._ExtensionID;
            }
            set {
                if ((this._ExtensionID != value)) {
                    this.ReportPropertyChanging("ExtensionID");
                    this._ExtensionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ExtensionID");
                }
            }
        }
        private int _SwitchID;
        /// <summary>
        /// Required int outside the key, reported on every assignment. The setter does not consult
        /// tblSwitch, so the scalar and the navigation are separate members in this class.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this._SwitchID;
            }
            set {
                this.ReportPropertyChanging("SwitchID");
                this._SwitchID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SwitchID");
            }
        }
        private string _UserNumber;
        /// <summary>
        /// Required string. SetValidValue with false throws a ConstraintException on null, and it
        /// does so after ReportPropertyChanging has already fired but before the field is written,
        /// so the old value is kept.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserNumber {
            get {
                return this._UserNumber;
            }
            set {
                this.ReportPropertyChanging("UserNumber");
                this._UserNumber = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UserNumber");
            }
        }
        private string _UserName;
        /// <summary>
        /// Same non-null rule as UserNumber: a null value throws and leaves the field unchanged.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string UserName {
            get {
                return this._UserName;
            }
            set {
                this.ReportPropertyChanging("UserName");
                this._UserName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UserName");
            }
        }
        private global::System.DateTime _CreateDate;
        /// <summary>
        /// Required timestamp outside the key, reported on every assignment.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                this.ReportPropertyChanging("CreateDate");
                this._CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DestroyDate;
        /// <summary>
        /// Optional timestamp; null means none is recorded.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DestroyDate {
            get {
                return this._DestroyDate;
            }
            set {
                this.ReportPropertyChanging("DestroyDate");
                this._DestroyDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
        private bool _IsModified;
        /// <summary>
        /// Required flag stored as given. No other setter in the class changes it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsModified {
            get {
                return this._IsModified;
            }
            set {
                this.ReportPropertyChanging("IsModified");
                this._IsModified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
            }
        }
        /// <summary>
        /// Reference to the tblSwitch row through FK_tblExtension_tblSwitch. Its Value is null
        /// until that row is loaded or attached.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblExtension_tblSwitch", "tblSwitch")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tblSwitch tblSwitch {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblExtension_tblSwitch", "tblSwitch").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblExtension_tblSwitch", "tblSwitch").Value = value;
            }
        }
        /// <summary>
        /// EntityReference behind tblSwitch, giving Load and IsLoaded. Null assignments are ignored
        /// by the setter.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblSwitch> tblSwitchReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblExtension_tblSwitch", "tblSwitch");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblExtension_tblSwitch", "tblSwitch", value);
                }
            }
        }
        /// <summary>
        /// Collection of bridge rows for this extension, forming the other end of the relationship
        /// navigated by tblExtensionHGBridge.tblExtension. Adding a bridge row here also sets that
        /// row's tblExtension.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblExtensionHGBridge_tblExtension", "tblExtensionHGBridge")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblExtensionHGBridge> tblExtensionHGBridges {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<tblExtensionHGBridge>("CCRModel.FK_tblExtensionHGBridge_tblExtension", "tblExtensionHGBridge");
            }
            set {
                // Null is ignored; a non-null collection is initialized into the relationship
                // manager.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<tblExtensionHGBridge>("CCRModel.FK_tblExtensionHGBridge_tblExtension", "tblExtensionHGBridge", value);
                }
            }
        }
    }
    /// <summary>
    /// Bridge entity whose key spans ExtensionID, HGID and CreateDate, so the same ExtensionID and
    /// HGID pair can appear in several rows that differ by CreateDate. Each row references one
    /// tblExtension and one tblHuntGroup.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblExtensionHGBridge")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblExtensionHGBridge : global::System.Data.Objects.DataClasses.EntityObject {
        private int _ExtensionID;
        /// <summary>
        /// Builds a detached bridge row from its three key values plus IsModified; DestroyDate is
        /// left null.
        /// </summary>
        public static tblExtensionHGBridge CreatetblExtensionHGBridge(int extensionID, int hGID, global::System.DateTime createDate, bool isModified)
        {
            tblExtensionHGBridge tblExtensionHGBridge = new tblExtensionHGBridge();
            tblExtensionHGBridge.ExtensionID = extensionID;
            tblExtensionHGBridge.HGID = hGID;
            tblExtensionHGBridge.CreateDate = createDate;
            tblExtensionHGBridge.IsModified = isModified;
            return tblExtensionHGBridge;
        }
        /// <summary>
        /// First key part, guarded so that unchanged values are not reported.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int ExtensionID {
            get {
                return this._ExtensionID;
            }
            set {
                if ((this._ExtensionID != value)) {
                    this.ReportPropertyChanging("ExtensionID");
                    this._ExtensionID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ExtensionID");
                }
            }
        }
        private int _HGID;
        /// <summary>
        /// Second key part, guarded the same way.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int HGID {
            get {
                return this._HGID;
            }
            set {
                if ((this._HGID != value)) {
                    this.ReportPropertyChanging("HGID");
                    this._HGID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("HGID");
                }
            }
        }
        private global::System.DateTime _CreateDate;
        /// <summary>
        /// Third key part. Unlike CreateDate on the other entities, this setter has an equality
        /// guard because the value is part of the key. DateTime equality compares ticks only, so
        /// two values differing by one tick count as a change, and that change is refused on a
        /// tracked row.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate {
            get {
                return this._CreateDate;
            }
            set {
                if ((this._CreateDate != value)) {
                    this.ReportPropertyChanging("CreateDate");
                    this._CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CreateDate");
                }
            }
        }
        private global::System.Nullable<global::System.DateTime> _DestroyDate;
        /// <summary>
        /// Optional timestamp, reported on every assignment; null means none is recorded.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DestroyDate {
            get {
                return this._DestroyDate;
            }
            set {
                this.ReportPropertyChanging("DestroyDate");
                this._DestroyDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
        private bool _IsModified;
        /// <summary>
        /// Required flag outside the key, reported on every assignment.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsModified {
            get {
                return this._IsModified;
            }
            set {
                this.ReportPropertyChanging("IsModified");
                this._IsModified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
            }
        }
        /// <summary>
        /// Reference to the owning extension. Its relationship name matches the one on
        /// tblExtension.tblExtensionHGBridges, so setting it also places this row in that
        /// extension's collection.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblExtensionHGBridge_tblExtension", "tblExtension")]
        public tblExtension tblExtension {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblExtension>("CCRModel.FK_tblExtensionHGBridge_tblExtension", "tblExtension").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblExtension>("CCRModel.FK_tblExtensionHGBridge_tblExtension", "tblExtension").Value = value;
            }
        }
        /// <summary>
        /// EntityReference behind tblExtension. Null assignments are ignored, and a non-null one is
        /// initialized into the relationship manager.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblExtension> tblExtensionReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblExtension>("CCRModel.FK_tblExtensionHGBridge_tblExtension", "tblExtension");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblExtension>("CCRModel.FK_tblExtensionHGBridge_tblExtension", "tblExtension", value);
                }
            }
        }
        /// <summary>
        /// Reference to a tblHuntGroup through FK_tblExtensionHGBridge_tblHuntGroup. Its Value is
        /// null while that row is not loaded or attached.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblExtensionHGBridge_tblHuntGroup", "tblHuntGroup")]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public tblHuntGroup tblHuntGroup {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblExtensionHGBridge_tblHuntGroup", "tblHuntGroup").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblExtensionHGBridge_tblHuntGroup", "tblHuntGroup").Value = value;
            }
        }
        /// <summary>
        /// EntityReference behind tblHuntGroup, giving Load and IsLoaded for the same relationship.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblHuntGroup> tblHuntGroupReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<tblHuntGroup>("CCRModel.FK_tblExtensionHGBridge_tblHuntGroup", "tblHuntGroup");
            }
            set {
                // Null is ignored, so the current reference stays; a non-null reference is
                // initialized into the relationship manager.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<tblHuntGroup>("CCRModel.FK_tblExtensionHGBridge_tblHuntGroup", "tblHuntGroup", value);
                }
            }
        }
    }
}
