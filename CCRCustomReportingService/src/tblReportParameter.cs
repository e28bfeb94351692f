/*
 * Maps four CCRModel tables to Entity Framework ObjectContext entities: report filters, report
 * groups, saved report parameter sets and a schedule lookup. Each class has a static factory that
 * fills only its non-nullable columns. Every scalar write goes through ReportPropertyChanging,
 * StructuralObject.SetValidValue and ReportPropertyChanged, so the change tracker and
 * property-change listeners see it. Navigation properties keep no fields of their own; they read
 * and write links through the entity's RelationshipManager, using a relationship name and a target
 * role. A parameter set's reference to its schedule lookup and the lookup's collection of
 * parameter sets name the same relationship, so the manager keeps both ends in step. The
 * attributes make every entity DataContract-serializable with object references preserved, while
 * navigation properties are left out of XML and SOAP serialization.
 */
using System;

namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// Entity for the CCRModel type tblReportFilter, keyed by FilterID. IsReference=true makes
    /// DataContract serialization write each object once and refer back to it after that. This lets
    /// a graph that reaches the same filter twice through report or report-target collections
    /// serialize without duplicating it or looping. Serializable also allows binary serialization
    /// of the object.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblReportFilter")]
    [global::System.Serializable()]
    public class tblReportFilter : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblReportFilter object.
        /// </summary>
        /// <param name="filterID">Initial value of the FilterID property.</param>
        /// <param name="filterName">Initial value of the FilterName property.</param>
        public static tblReportFilter CreatetblReportFilter(global::System.Int32 filterID, global::System.String filterName)
        {
            // Builds a detached filter through the property setters, so their rules apply here
            // too. A null filterName throws from SetValidValue. A filterID of 0 raises no
            // notifications, because a new object already holds 0 and the key setter skips equal
            // values. Nothing adds the object to a context, so it is not saved until a caller
            // attaches or adds it.
            tblReportFilter tblReportFilter = new tblReportFilter();
            tblReportFilter.FilterID = filterID;
            tblReportFilter.FilterName = filterName;
            // Returned only after both setters succeed; if either throws, the half-built object is
            // never handed out.
            return tblReportFilter;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Primary key for the report filters table.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 FilterID
        {
            get
            {
                return _FilterID;
            }
            // Key setter. It is the only kind of setter here that compares before notifying.
            set
            {
                // Only a real change is reported. Assigning the current key again raises nothing
                // and marks nothing modified. A different value on an entity already tracked by a
                // context is rejected by ReportPropertyChanging, because Entity Framework does not
                // allow key edits once an entity has a key in the state manager.
                if (_FilterID != value)
                {
                    // Must run before the field changes, so the tracker and PropertyChanging
                    // listeners act on the state before the write.
                    ReportPropertyChanging("FilterID");
                    // For a value type such as Int32, SetValidValue returns its argument
                    // unchanged. The call keeps every scalar write on the same path.
                    _FilterID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    // Closes the pair opened by ReportPropertyChanging and raises PropertyChanged.
                    // Both calls must pass the same property name string, or the tracker sees a
                    // mismatched change.
                    ReportPropertyChanged("FilterID");
                }
            }
        }
        /// <summary>
        /// Backing store for the key. It starts at 0 for an object made with new or the factory.
        /// </summary>
        private global::System.Int32 _FilterID;
        
        /// <summary>
        /// Required column: IsNullable=false here matches the false that the setter passes to
        /// SetValidValue.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String FilterName
        {
            get
            {
                return _FilterName;
            }
            set
            {
                // Unlike the key setter, there is no equality check, so assigning the same name
                // again still raises both notifications.
                ReportPropertyChanging("FilterName");
                // false means null is refused: SetValidValue throws a ConstraintException for a
                // null string before the assignment completes, so _FilterName keeps its previous
                // value.
                _FilterName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("FilterName");
            }
        }
        /// <summary>
        /// Null on a new object until the factory or the setter stores a name.
        /// </summary>
        private global::System.String _FilterName;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "tblReportFiltersBridge", "tblReport")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblReport> tblReports
        {
            // Returns the collection that the RelationshipManager holds for tblReportFiltersBridge
            // with target role tblReport. The manager creates it on first use and returns the same
            // instance after that, so adding or removing items edits this entity's links directly.
            // The relationship name here is namespace-qualified, while the attribute above passes
            // the namespace and the bare name separately.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblReport>("CCRModel.tblReportFiltersBridge", "tblReport");
            }
            set
            {
                // A null assignment is ignored, so a serializer or caller setting null cannot drop
                // the manager's collection.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblReport>("CCRModel.tblReportFiltersBridge", "tblReport", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "tblReportTargetsFiltersBridge", "tblReportTarget")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblReportTarget> tblReportTargets
        {
            get
            {
                // Same pattern as tblReports but over tblReportTargetsFiltersBridge with role
                // tblReportTarget. The two collections are separate links, so linking a filter to
                // a report does not link it to any report target.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblReportTarget>("CCRModel.tblReportTargetsFiltersBridge", "tblReportTarget");
            }
            set
            {
                // Null is ignored. A non-null collection is handed to InitializeRelatedCollection
                // to become this entity's collection for the relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblReportTarget>("CCRModel.tblReportTargetsFiltersBridge", "tblReportTarget", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblReportGroup")]
    [global::System.Serializable()]
    public class tblReportGroup : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblReportGroup object.
        /// </summary>
        /// <param name="groupID">Initial value of the GroupID property.</param>
        /// <param name="groupTitle">Initial value of the GroupTitle property.</param>
        public static tblReportGroup CreatetblReportGroup(global::System.Int32 groupID, global::System.String groupTitle)
        {
            // Builds a detached group through the setters. A null groupTitle throws a
            // ConstraintException from SetValidValue(value, false). A groupID of 0 is skipped by
            // the key setter's equality check, since the field already holds 0.
            tblReportGroup tblReportGroup = new tblReportGroup();
            tblReportGroup.GroupID = groupID;
            tblReportGroup.GroupTitle = groupTitle;
            return tblReportGroup;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 GroupID
        {
            get
            {
                return _GroupID;
            }
            set
            {
                // Equality guard. Example: an entity holding 7 and assigned 7 again raises
                // nothing. Assigned 8, it raises PropertyChanging, stores 8 and raises
                // PropertyChanged; on an entity already attached to a context,
                // ReportPropertyChanging throws before 8 is stored.
                if (_GroupID != value)
                {
                    ReportPropertyChanging("GroupID");
                    _GroupID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("GroupID");
                }
            }
        }
        /// <summary>
        /// Key backing field; 0 until set.
        /// </summary>
        private global::System.Int32 _GroupID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String GroupTitle
        {
            get
            {
                return _GroupTitle;
            }
            set
            {
                ReportPropertyChanging("GroupTitle");
                // Same null rule as FilterName: a null title throws, and the previous title stays.
                _GroupTitle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("GroupTitle");
            }
        }
        /// <summary>
        /// Null on a new object until a title is assigned.
        /// </summary>
        private global::System.String _GroupTitle;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "tblReportGroupsBridge", "tblReport")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblReport> tblReports
        {
            get
            {
                // Reports linked through tblReportGroupsBridge. The relationship and role strings
                // here and in the setter must match the model exactly; a mismatch is only detected
                // when the property is first used, not at compile time.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblReport>("CCRModel.tblReportGroupsBridge", "tblReport");
            }
            set
            {
                // Null is ignored. A non-null collection becomes the group's collection for this
                // relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblReport>("CCRModel.tblReportGroupsBridge", "tblReport", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblReportParameter")]
    [global::System.Serializable()]
    public class tblReportParameter : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblReportParameter object.
        /// </summary>
        /// <param name="reportParameterId">Initial value of the ReportParameterId property.</param>
        /// <param name="baseReportId">Initial value of the BaseReportId property.</param>
        /// <param name="lastModifiedDate">Initial value of the LastModifiedDate property.</param>
        /// <param name="startDate">Initial value of the StartDate property.</param>
        /// <param name="endDate">Initial value of the EndDate property.</param>
        /// <param name="startTime">Initial value of the StartTime property.</param>
        /// <param name="endTime">Initial value of the EndTime property.</param>
        /// <param name="targetId">Initial value of the TargetId property.</param>
        /// <param name="groupId">Initial value of the GroupId property.</param>
        /// <param name="filterId">Initial value of the FilterId property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        /// <param name="reportSchedule">Initial value of the ReportSchedule property.</param>
        /// <param name="includeInternal">Initial value of the IncludeInternal property.</param>
        /// <param name="includeSaturdays">Initial value of the IncludeSaturdays property.</param>
        /// <param name="includeSundays">Initial value of the IncludeSundays property.</param>
        /// <param name="targetValue">Initial value of the TargetValue property.</param>
        public static tblReportParameter CreatetblReportParameter(global::System.Int32 reportParameterId, global::System.Int16 baseReportId, global::System.DateTime lastModifiedDate, global::System.DateTime startDate, global::System.DateTime endDate, global::System.String startTime, global::System.String endTime, global::System.Int32 targetId, global::System.Int32 groupId, global::System.Int32 filterId, global::System.Int32 userId, global::System.Int16 reportSchedule, global::System.Boolean includeInternal, global::System.Boolean includeSaturdays, global::System.Boolean includeSundays, global::System.String targetValue)
        {
            // Builds a detached parameter set from its sixteen non-nullable columns. The eleven
            // nullable ones stay null until set separately: SavedReportName, LastRunDate,
            // NextRunDate, ReportLanguage, GraphReportOptions, the four thresholds,
            // CustomReportName and CCRVersion.
            tblReportParameter tblReportParameter = new tblReportParameter();
            // Assignments run in parameter order, each through its setter. If startTime is null,
            // for example, the first seven columns are already stored when the StartTime setter
            // throws a ConstraintException. The object is then never returned, because the return
            // comes only after every assignment.
            tblReportParameter.ReportParameterId = reportParameterId;
            tblReportParameter.BaseReportId = baseReportId;
            // DateTime values are stored as given. Nothing in this class relates StartDate to
            // EndDate or sets LastModifiedDate from the clock.
            tblReportParameter.LastModifiedDate = lastModifiedDate;
            tblReportParameter.StartDate = startDate;
            tblReportParameter.EndDate = endDate;
            tblReportParameter.StartTime = startTime;
            tblReportParameter.EndTime = endTime;
            // TargetId, GroupId and FilterId are plain integer columns in this class; none of the
            // navigation properties below reads them.
            tblReportParameter.TargetId = targetId;
            tblReportParameter.GroupId = groupId;
            tblReportParameter.FilterId = filterId;
            tblReportParameter.UserId = userId;
            tblReportParameter.ReportSchedule = reportSchedule;
            // All three flags are required arguments, so a created parameter set always has them
            // set explicitly rather than left at the default false.
            tblReportParameter.IncludeInternal = includeInternal;
            tblReportParameter.IncludeSaturdays = includeSaturdays;
            tblReportParameter.IncludeSundays = includeSundays;
            tblReportParameter.TargetValue = targetValue;
            // Navigation properties stay unset. Links to a report, user or schedule lookup are
            // made afterwards through the properties at the end of the class.
            return tblReportParameter;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 ReportParameterId
        {
            get
            {
                return _ReportParameterId;
            }
            set
            {
                // Only this primary-key setter compares before notifying. Every other property of
                // this class reports a change on each assignment, including when it assigns the
                // value it already holds.
                if (_ReportParameterId != value)
                {
                    ReportPropertyChanging("ReportParameterId");
                    _ReportParameterId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportParameterId");
                }
            }
        }
        /// <summary>
        /// Key backing field; starts at 0.
        /// </summary>
        private global::System.Int32 _ReportParameterId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int16 BaseReportId
        {
            get
            {
                return _BaseReportId;
            }
            set
            {
                // Int16 column. A caller converting from int must check the range first: an
                // unchecked cast wraps, so 40000 becomes 40000 - 65536 = -25536.
                ReportPropertyChanging("BaseReportId");
                _BaseReportId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("BaseReportId");
            }
        }
        /// <summary>
        /// Holds the Int16 report id; 0 on a new object before the factory sets it.
        /// </summary>
        private global::System.Int16 _BaseReportId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String SavedReportName
        {
            get
            {
                return _SavedReportName;
            }
            set
            {
                ReportPropertyChanging("SavedReportName");
                // true allows null: SetValidValue returns a null string unchanged. This matches
                // IsNullable=true on the attribute, so the column may be saved as NULL.
                _SavedReportName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("SavedReportName");
            }
        }
        /// <summary>
        /// Null until a saved name is assigned; the factory never sets it.
        /// </summary>
        private global::System.String _SavedReportName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.DateTime> LastRunDate
        {
            get
            {
                return _LastRunDate;
            }
            set
            {
                ReportPropertyChanging("LastRunDate");
                // Nullable DateTime: null means no value and passes through SetValidValue
                // unchanged. The factory never sets it, so a new parameter set starts with null
                // here.
                _LastRunDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastRunDate");
            }
        }
        /// <summary>
        /// Null on a new object.
        /// </summary>
        private Nullable<global::System.DateTime> _LastRunDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.DateTime> NextRunDate
        {
            get
            {
                return _NextRunDate;
            }
            set
            {
                ReportPropertyChanging("NextRunDate");
                // Stored on its own: nothing in this class derives NextRunDate from LastRunDate or
                // ReportSchedule.
                _NextRunDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("NextRunDate");
            }
        }
        /// <summary>
        /// Null on a new object.
        /// </summary>
        private Nullable<global::System.DateTime> _NextRunDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            set
            {
                // Not refreshed when other properties change. Code that edits a parameter set and
                // wants this date to reflect the edit has to assign it itself.
                ReportPropertyChanging("LastModifiedDate");
                _LastModifiedDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastModifiedDate");
            }
        }
        /// <summary>
        /// Required; the factory always supplies it.
        /// </summary>
        private global::System.DateTime _LastModifiedDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                ReportPropertyChanging("StartDate");
                // Required date; DateTime cannot be null, so the database column always receives a
                // value.
                _StartDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StartDate");
            }
        }
        private global::System.DateTime _StartDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                ReportPropertyChanging("EndDate");
                // Required date. It is stored independently of StartDate, so an EndDate earlier
                // than StartDate is accepted here.
                _EndDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("EndDate");
            }
        }
        private global::System.DateTime _EndDate;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                ReportPropertyChanging("StartTime");
                // Times are kept as required strings, not TimeSpan or DateTime. Any non-null text
                // is accepted, and turning it into a time is left to whoever reads it.
                _StartTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("StartTime");
            }
        }
        private global::System.String _StartTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                ReportPropertyChanging("EndTime");
                // Same rule as StartTime: a null value throws a ConstraintException, and any other
                // string is stored as it is.
                _EndTime = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EndTime");
            }
        }
        private global::System.String _EndTime;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 TargetId
        {
            get
            {
                return _TargetId;
            }
            set
            {
                ReportPropertyChanging("TargetId");
                // Plain Int32 column; every assignment raises the changing/changed pair.
                _TargetId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TargetId");
            }
        }
        private global::System.Int32 _TargetId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 GroupId
        {
            get
            {
                return _GroupId;
            }
            set
            {
                ReportPropertyChanging("GroupId");
                // Plain Int32 column, stored without checking whether a group with this id exists.
                _GroupId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("GroupId");
            }
        }
        private global::System.Int32 _GroupId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 FilterId
        {
            get
            {
                return _FilterId;
            }
            set
            {
                ReportPropertyChanging("FilterId");
                // Plain Int32 column, stored without checking whether a filter with this id
                // exists.
                _FilterId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FilterId");
            }
        }
        private global::System.Int32 _FilterId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int32 UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                // Plain Int32 column, set independently of the tblUser navigation property below.
                _UserId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
        private global::System.Int32 _UserId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int16 ReportSchedule
        {
            get
            {
                return _ReportSchedule;
            }
            set
            {
                ReportPropertyChanging("ReportSchedule");
                // Int16, the same type as the lookup's ReportScheduleId key. The value is stored
                // without any range check of its own.
                _ReportSchedule = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReportSchedule");
            }
        }
        private global::System.Int16 _ReportSchedule;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Boolean IncludeInternal
        {
            get
            {
                return _IncludeInternal;
            }
            set
            {
                ReportPropertyChanging("IncludeInternal");
                // Boolean column; defaults to false on an object made with new, but the factory
                // always sets it.
                _IncludeInternal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncludeInternal");
            }
        }
        private global::System.Boolean _IncludeInternal;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Boolean IncludeSaturdays
        {
            get
            {
                return _IncludeSaturdays;
            }
            set
            {
                ReportPropertyChanging("IncludeSaturdays");
                // Boolean column; a write notifies even when the flag does not change.
                _IncludeSaturdays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncludeSaturdays");
            }
        }
        private global::System.Boolean _IncludeSaturdays;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Boolean IncludeSundays
        {
            get
            {
                return _IncludeSundays;
            }
            set
            {
                ReportPropertyChanging("IncludeSundays");
                // Boolean column; a write notifies even when the flag does not change.
                _IncludeSundays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IncludeSundays");
            }
        }
        private global::System.Boolean _IncludeSundays;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String TargetValue
        {
            get
            {
                return _TargetValue;
            }
            set
            {
                ReportPropertyChanging("TargetValue");
                // Required string: null throws a ConstraintException and leaves the previous value
                // in place.
                _TargetValue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("TargetValue");
            }
        }
        private global::System.String _TargetValue;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String ReportLanguage
        {
            get
            {
                return _ReportLanguage;
            }
            set
            {
                ReportPropertyChanging("ReportLanguage");
                // Nullable string; null is stored as given.
                _ReportLanguage = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ReportLanguage");
            }
        }
        private global::System.String _ReportLanguage;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String GraphReportOptions
        {
            get
            {
                return _GraphReportOptions;
            }
            set
            {
                ReportPropertyChanging("GraphReportOptions");
                // Nullable string. Its content is not parsed or checked here.
                _GraphReportOptions = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("GraphReportOptions");
            }
        }
        private global::System.String _GraphReportOptions;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.Int32> ASAThreshold
        {
            get
            {
                return _ASAThreshold;
            }
            set
            {
                ReportPropertyChanging("ASAThreshold");
                // Nullable int: null means unset and is different from 0, which is a real
                // threshold value.
                _ASAThreshold = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ASAThreshold");
            }
        }
        private Nullable<global::System.Int32> _ASAThreshold;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.Int32> LostCallThreshold
        {
            get
            {
                return _LostCallThreshold;
            }
            set
            {
                ReportPropertyChanging("LostCallThreshold");
                // Nullable int threshold; null and 0 are stored as distinct values.
                _LostCallThreshold = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LostCallThreshold");
            }
        }
        private Nullable<global::System.Int32> _LostCallThreshold;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.Int32> MinTalkThreshold
        {
            get
            {
                return _MinTalkThreshold;
            }
            set
            {
                ReportPropertyChanging("MinTalkThreshold");
                // Nullable int, kept independent of MaxTalkThreshold. Nothing here keeps the
                // minimum at or below the maximum, so Min 300 with Max 60 is stored as given.
                _MinTalkThreshold = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinTalkThreshold");
            }
        }
        private Nullable<global::System.Int32> _MinTalkThreshold;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public Nullable<global::System.Int32> MaxTalkThreshold
        {
            get
            {
                return _MaxTalkThreshold;
            }
            set
            {
                ReportPropertyChanging("MaxTalkThreshold");
                // Nullable int; null means no maximum has been stored.
                _MaxTalkThreshold = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxTalkThreshold");
            }
        }
        private Nullable<global::System.Int32> _MaxTalkThreshold;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String CustomReportName
        {
            get
            {
                return _CustomReportName;
            }
            set
            {
                ReportPropertyChanging("CustomReportName");
                // Nullable string; null is accepted and stored.
                _CustomReportName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CustomReportName");
            }
        }
        private global::System.String _CustomReportName;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String CCRVersion
        {
            get
            {
                return _CCRVersion;
            }
            set
            {
                ReportPropertyChanging("CCRVersion");
                // Nullable string, stored as free text with no format check.
                _CCRVersion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("CCRVersion");
            }
        }
        private global::System.String _CCRVersion;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblReportParameters_tblReportParameters", "tblReportParametersScheduleLookup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public tblReportParametersScheduleLookup tblReportParametersScheduleLookup
        {
            get
            {
                // Reads Value of the EntityReference for
                // FK_tblReportParameters_tblReportParameters. It returns null when no lookup is
                // linked, or when the linked lookup has not been loaded into the context. The
                // lookup class exposes the collection end of the same relationship, so one lookup
                // row can be shared by many parameter sets.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReportParametersScheduleLookup>("CCRModel.FK_tblReportParameters_tblReportParameters", "tblReportParametersScheduleLookup").Value;
            }
            // Assigning Value replaces the link, and assigning null removes it. The parameter set
            // then leaves the old lookup's tblReportParameters collection and joins the new one.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReportParametersScheduleLookup>("CCRModel.FK_tblReportParameters_tblReportParameters", "tblReportParametersScheduleLookup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblReportParametersScheduleLookup> tblReportParametersScheduleLookupReference
        {
            get
            {
                // Returns the EntityReference itself. Through it, callers can call Load() or read
                // EntityKey without going through Value. Browsable(false) hides it from designer
                // property grids.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReportParametersScheduleLookup>("CCRModel.FK_tblReportParameters_tblReportParameters", "tblReportParametersScheduleLookup");
            }
            set
            {
                // Null is ignored. A non-null reference is adopted through
                // InitializeRelatedReference, which is how a reference restored by DataContract
                // serialization is tied to this entity. That can happen because this property
                // carries DataMember but, unlike the navigation property above, no XmlIgnore.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblReportParametersScheduleLookup>("CCRModel.FK_tblReportParameters_tblReportParameters", "tblReportParametersScheduleLookup", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblReportParameters_tblReports", "tblReport")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public tblReport tblReport
        {
            get
            {
                // The single report this parameter set is linked to through
                // FK_tblReportParameters_tblReports; null when none is linked or it is not loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReport>("CCRModel.FK_tblReportParameters_tblReports", "tblReport").Value;
            }
            // Setting Value re-links to another report, and null unlinks. The BaseReportId column
            // is a separate property with its own setter.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReport>("CCRModel.FK_tblReportParameters_tblReports", "tblReport").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblReport> tblReportReference
        {
            get
            {
                // The raw EntityReference for the report link, for Load() or EntityKey access
                // without touching Value.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblReport>("CCRModel.FK_tblReportParameters_tblReports", "tblReport");
            }
            set
            {
                // Null is ignored; otherwise the reference is initialized for this relationship
                // and role.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblReport>("CCRModel.FK_tblReportParameters_tblReports", "tblReport", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblReportParameters_tblUsers", "tblUser")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public tblUser tblUser
        {
            get
            {
                // The single user this parameter set is linked to through
                // FK_tblReportParameters_tblUsers; null when none is linked or it is not loaded.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblReportParameters_tblUsers", "tblUser").Value;
            }
            // Setting Value re-links or, with null, unlinks the user. The UserId column is a
            // separate property with its own setter.
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblReportParameters_tblUsers", "tblUser").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<tblUser> tblUserReference
        {
            get
            {
                // The raw EntityReference for the user link, for Load() or EntityKey access.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblReportParameters_tblUsers", "tblUser");
            }
            set
            {
                // Null is ignored; a non-null reference is adopted for this relationship and role.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblReportParameters_tblUsers", "tblUser", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledReport_tblReportParameters", "tblScheduledReport")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblScheduledReport> tblScheduledReports
        {
            get
            {
                // Collection end of FK_tblScheduledReport_tblReportParameters: one parameter set
                // can be linked to many scheduled reports. The manager returns the same collection
                // instance on each call.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblScheduledReport>("CCRModel.FK_tblScheduledReport_tblReportParameters", "tblScheduledReport");
            }
            set
            {
                // Null is ignored; a non-null collection becomes this entity's collection for the
                // relationship.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblScheduledReport>("CCRModel.FK_tblScheduledReport_tblReportParameters", "tblScheduledReport", value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblReportParametersScheduleLookup")]
    [global::System.Serializable()]
    public class tblReportParametersScheduleLookup : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblReportParametersScheduleLookup object.
        /// </summary>
        /// <param name="reportScheduleId">Initial value of the ReportScheduleId property.</param>
        /// <param name="reportScheduleName">Initial value of the ReportScheduleName property.</param>
        public static tblReportParametersScheduleLookup CreatetblReportParametersScheduleLookup(global::System.Int16 reportScheduleId, global::System.String reportScheduleName)
        {
            // Builds a detached schedule lookup row. Example: reportScheduleId 0 leaves the key
            // field unchanged with no notification, while 3 raises the changing/changed pair and
            // stores 3. A null reportScheduleName throws a ConstraintException.
            tblReportParametersScheduleLookup tblReportParametersScheduleLookup = new tblReportParametersScheduleLookup();
            tblReportParametersScheduleLookup.ReportScheduleId = reportScheduleId;
            tblReportParametersScheduleLookup.ReportScheduleName = reportScheduleName;
            return tblReportParametersScheduleLookup;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Int16 ReportScheduleId
        {
            get
            {
                return _ReportScheduleId;
            }
            set
            {
                // Equality guard as on the other keys. A different key on an entity already
                // tracked by a context is refused by ReportPropertyChanging.
                if (_ReportScheduleId != value)
                {
                    ReportPropertyChanging("ReportScheduleId");
                    _ReportScheduleId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReportScheduleId");
                }
            }
        }
        /// <summary>
        /// Int16 key backing field; 0 on a new object.
        /// </summary>
        private global::System.Int16 _ReportScheduleId;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.String ReportScheduleName
        {
            get
            {
                return _ReportScheduleName;
            }
            set
            {
                ReportPropertyChanging("ReportScheduleName");
                // Required name: null throws and keeps the previous name.
                _ReportScheduleName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ReportScheduleName");
            }
        }
        /// <summary>
        /// Null on a new object until the factory or the setter assigns a name.
        /// </summary>
        private global::System.String _ReportScheduleName;

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblReportParameters_tblReportParameters", "tblReportParameter")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnore()]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblReportParameter> tblReportParameters
        {
            get
            {
                // Collection end of the relationship that
                // tblReportParameter.tblReportParametersScheduleLookup reads. Adding a parameter
                // set here makes the RelationshipManager set that parameter set's reference to
                // this lookup, replacing any earlier lookup. Removing it clears that reference.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblReportParameter>("CCRModel.FK_tblReportParameters_tblReportParameters", "tblReportParameter");
            }
            set
            {
                // Null is ignored, so the manager's collection survives a null assignment from a
                // serializer or caller.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblReportParameter>("CCRModel.FK_tblReportParameters_tblReportParameters", "tblReportParameter", value);
                }
            }
        }

        #endregion
    }

    #endregion
}
