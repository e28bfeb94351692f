namespace CCRCustomReportingService
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// There are no comments for tblScheduledTask in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblScheduledTask")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblScheduledTask : EntityObject
    {
        /// <summary>
        /// Create a new tblScheduledTask object.
        /// </summary>
        /// <param name="scheduledTaskID">Initial value of the ScheduledTaskID property.</param>
        /// <param name="scheduledTaskTypeId">Initial value of the ScheduledTaskTypeId property.</param>
        /// <param name="weeklyDayOfWeek">Initial value of the WeeklyDayOfWeek property.</param>
        /// <param name="monthlyOption">Initial value of the MonthlyOption property.</param>
        /// <param name="monthlyDayOfMonth">Initial value of the MonthlyDayOfMonth property.</param>
        /// <param name="monthlyOccurence">Initial value of the MonthlyOccurence property.</param>
        /// <param name="monthlyDayOfWeek">Initial value of the MonthlyDayOfWeek property.</param>
        public static tblScheduledTask CreatetblScheduledTask(global::System.Int32 scheduledTaskID, global::System.Int16 scheduledTaskTypeId, global::System.Int16 weeklyDayOfWeek, global::System.Int16 monthlyOption, global::System.Int16 monthlyDayOfMonth, global::System.Int16 monthlyOccurence, global::System.Int16 monthlyDayOfWeek)
        {
            // Only the non-nullable properties are parameters; Frequency, StartTime,
            // ScheduledTaskParameters, LastModifiedUserId and LastModifiedTime stay null until
            // set. Values pass through the property setters, so their null checks apply. The
            // change reports record nothing here because the new object is not yet attached to a
            // context.
            tblScheduledTask tblScheduledTask = new tblScheduledTask();
            tblScheduledTask.ScheduledTaskID = scheduledTaskID;
            tblScheduledTask.ScheduledTaskTypeId = scheduledTaskTypeId;
            tblScheduledTask.WeeklyDayOfWeek = weeklyDayOfWeek;
            tblScheduledTask.MonthlyOption = monthlyOption;
            tblScheduledTask.MonthlyDayOfMonth = monthlyDayOfMonth;
            tblScheduledTask.MonthlyOccurence = monthlyOccurence;
            tblScheduledTask.MonthlyDayOfWeek = monthlyDayOfWeek;
            return tblScheduledTask;
        }
        /// <summary>
        /// There are no comments for Property ScheduledTaskID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 ScheduledTaskID
        {
            get
            {
                return this._ScheduledTaskID;
            }
            set
            {
                // The equality check makes assigning the current key a no-op, with no change
                // report. Entity Framework refuses a change to the key of an entity it already
                // tracks from the store, so a different ScheduledTaskID belongs on a new or
                // detached object.
                if (this._ScheduledTaskID != value)
                {
                    this.ReportPropertyChanging("ScheduledTaskID");
                    this._ScheduledTaskID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ScheduledTaskID");
                }
            }
        }
        private global::System.Int32 _ScheduledTaskID;
    
        /// <summary>
        /// There are no comments for Property ScheduledTaskTypeId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ScheduledTaskTypeId
        {
            get
            {
                return this._ScheduledTaskTypeId;
            }
            set
            {
                // Changing is reported before the field is written so the change tracker can keep
                // the old value as the original. Reporting after the write would record the new
                // value instead. Unlike the key setter there is no equality check, so assigning
                // the same value still marks the property modified.
                this.ReportPropertyChanging("ScheduledTaskTypeId");
                this._ScheduledTaskTypeId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ScheduledTaskTypeId");
            }
        }
        private global::System.Int16 _ScheduledTaskTypeId;
    
        /// <summary>
        /// There are no comments for Property Frequency in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> Frequency
        {
            get
            {
                return this._Frequency;
            }
            set
            {
                this.ReportPropertyChanging("Frequency");
                this._Frequency = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Frequency");
            }
        }
        private Nullable<global::System.Int16> _Frequency;
    
        /// <summary>
        /// There are no comments for Property StartTime in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String StartTime
        {
            get
            {
                return this._StartTime;
            }
            set
            {
                this.ReportPropertyChanging("StartTime");
                // Passing true lets null through. The required string properties pass false, and
                // then SetValidValue throws a ConstraintException for null at assignment time
                // rather than at SaveChanges. An empty string passes either way, and nothing here
                // parses or checks the text.
                this._StartTime = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("StartTime");
            }
        }
        private global::System.String _StartTime;
    
        /// <summary>
        /// There are no comments for Property WeeklyDayOfWeek in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 WeeklyDayOfWeek
        {
            get
            {
                return this._WeeklyDayOfWeek;
            }
            set
            {
                this.ReportPropertyChanging("WeeklyDayOfWeek");
                this._WeeklyDayOfWeek = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("WeeklyDayOfWeek");
            }
        }
        private global::System.Int16 _WeeklyDayOfWeek;
    
        /// <summary>
        /// There are no comments for Property MonthlyOption in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 MonthlyOption
        {
            get
            {
                return this._MonthlyOption;
            }
            set
            {
                this.ReportPropertyChanging("MonthlyOption");
                this._MonthlyOption = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyOption");
            }
        }
        private global::System.Int16 _MonthlyOption;
    
        /// <summary>
        /// There are no comments for Property MonthlyDayOfMonth in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 MonthlyDayOfMonth
        {
            get
            {
                return this._MonthlyDayOfMonth;
            }
            set
            {
                this.ReportPropertyChanging("MonthlyDayOfMonth");
                this._MonthlyDayOfMonth = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyDayOfMonth");
            }
        }
        private global::System.Int16 _MonthlyDayOfMonth;
    
        /// <summary>
        /// There are no comments for Property MonthlyOccurence in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 MonthlyOccurence
        {
            get
            {
                return this._MonthlyOccurence;
            }
            set
            {
                this.ReportPropertyChanging("MonthlyOccurence");
                this._MonthlyOccurence = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyOccurence");
            }
        }
        private global::System.Int16 _MonthlyOccurence;
    
        /// <summary>
        /// There are no comments for Property MonthlyDayOfWeek in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 MonthlyDayOfWeek
        {
            get
            {
                return this._MonthlyDayOfWeek;
            }
            set
            {
                this.ReportPropertyChanging("MonthlyDayOfWeek");
                this._MonthlyDayOfWeek = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("MonthlyDayOfWeek");
            }
        }
        private global::System.Int16 _MonthlyDayOfWeek;
    
        /// <summary>
        /// There are no comments for Property ScheduledTaskParameters in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ScheduledTaskParameters
        {
            get
            {
                return this._ScheduledTaskParameters;
            }
            set
            {
                this.ReportPropertyChanging("ScheduledTaskParameters");
                // Free-form text stored as given; null is allowed, and no format or length check
                // happens here.
                this._ScheduledTaskParameters = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("ScheduledTaskParameters");
            }
        }
        private global::System.String _ScheduledTaskParameters;
    
        /// <summary>
        /// There are no comments for Property LastModifiedUserId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> LastModifiedUserId
        {
            get
            {
                return this._LastModifiedUserId;
            }
            set
            {
                this.ReportPropertyChanging("LastModifiedUserId");
                // Nothing in this class fills LastModifiedUserId or LastModifiedTime when other
                // properties change. They hold whatever the caller last assigned, or null.
                this._LastModifiedUserId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastModifiedUserId");
            }
        }
        private Nullable<global::System.Int32> _LastModifiedUserId;
    
        /// <summary>
        /// There are no comments for Property LastModifiedTime in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> LastModifiedTime
        {
            get
            {
                return this._LastModifiedTime;
            }
            set
            {
                this.ReportPropertyChanging("LastModifiedTime");
                this._LastModifiedTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LastModifiedTime");
            }
        }
        private Nullable<global::System.DateTime> _LastModifiedTime;

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for tblScheduledTaskTypeLookup in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledTasks_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup")]
        public tblScheduledTaskTypeLookup tblScheduledTaskTypeLookup
        {
            // XmlSerializer, which ASP.NET web services use, skips this property because of
            // XmlIgnore. A task returned from a web method therefore carries ScheduledTaskTypeId
            // but not the related lookup. DataContractSerializer still writes it, and
            // IsReference=true on both classes writes the lookup once even though its collection
            // points back at the task.
            get
            {
                // Value is null when the related lookup has not been loaded into the context,
                // unless lazy loading is enabled. Load it through
                // tblScheduledTaskTypeLookupReference or include it in the query before relying on
                // it. The association and role strings must match the model exactly, and the
                // getter, setter and Reference property must use the same pair; a mismatch fails
                // only at runtime.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledTaskTypeLookup>("CCRModel.FK_tblScheduledTasks_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup").Value;
            }
            // Assigning sets this end of the association, and relationship fixup adds this task to
            // the lookup's tblScheduledTasks as well. Assigning null removes the relation.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledTaskTypeLookup>("CCRModel.FK_tblScheduledTasks_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for tblScheduledTaskTypeLookup in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblScheduledTaskTypeLookup> tblScheduledTaskTypeLookupReference
        {
            get
            {
                // Returns the EntityReference itself, which carries Load, IsLoaded and EntityKey.
                // The key identifies the related lookup even when the lookup object is not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblScheduledTaskTypeLookup>("CCRModel.FK_tblScheduledTasks_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup");
            }
            // This setter exists so serializers can restore the reference. Null is ignored, which
            // leaves the current reference in place rather than clearing it; clear the relation
            // through the tblScheduledTaskTypeLookup property instead.
            set
            {
                // InitializeRelatedReference is meant for a freshly deserialized object. It throws
                // if this entity is already attached to a context or the reference is already
                // initialized.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblScheduledTaskTypeLookup>("CCRModel.FK_tblScheduledTasks_tblScheduledTaskTypeLookup", "tblScheduledTaskTypeLookup", value);
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// There are no comments for tblScheduledTaskTypeLookup in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblScheduledTaskTypeLookup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblScheduledTaskTypeLookup : EntityObject
    {
        /// <summary>
        /// Create a new tblScheduledTaskTypeLookup object.
        /// </summary>
        /// <param name="scheduledTaskTypeId">Initial value of the ScheduledTaskTypeId property.</param>
        /// <param name="scheduledTaskTypeName">Initial value of the ScheduledTaskTypeName property.</param>
        public static tblScheduledTaskTypeLookup CreatetblScheduledTaskTypeLookup(global::System.Int16 scheduledTaskTypeId, global::System.String scheduledTaskTypeName)
        {
            // ScheduledTaskTypeName is required, so a null name makes this factory throw
            // ConstraintException from the setter before any object is returned.
            tblScheduledTaskTypeLookup tblScheduledTaskTypeLookup = new tblScheduledTaskTypeLookup();
            tblScheduledTaskTypeLookup.ScheduledTaskTypeId = scheduledTaskTypeId;
            tblScheduledTaskTypeLookup.ScheduledTaskTypeName = scheduledTaskTypeName;
            return tblScheduledTaskTypeLookup;
        }
        /// <summary>
        /// There are no comments for Property ScheduledTaskTypeId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ScheduledTaskTypeId
        {
            get
            {
                return this._ScheduledTaskTypeId;
            }
            set
            {
                // Same key rule as tblScheduledTask.ScheduledTaskID: assigning the current value
                // is a no-op, and changing the key of an entity already tracked from the store is
                // refused.
                if (this._ScheduledTaskTypeId != value)
                {
                    this.ReportPropertyChanging("ScheduledTaskTypeId");
                    this._ScheduledTaskTypeId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ScheduledTaskTypeId");
                }
            }
        }
        private global::System.Int16 _ScheduledTaskTypeId;
    
        /// <summary>
        /// There are no comments for Property ScheduledTaskTypeName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ScheduledTaskTypeName
        {
            get
            {
                return this._ScheduledTaskTypeName;
            }
            set
            {
                this.ReportPropertyChanging("ScheduledTaskTypeName");
                // Passing false makes a null name throw here instead of at SaveChanges; an empty
                // string is accepted.
                this._ScheduledTaskTypeName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ScheduledTaskTypeName");
            }
        }
        private global::System.String _ScheduledTaskTypeName;

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for tblLatestReport in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblLatestReports_tblScheduledTaskTypeLookup", "tblLatestReport")]
        public EntityCollection<tblLatestReport> tblLatestReports
        {
            get
            {
                // The collection may be empty only because nothing was loaded, so check IsLoaded
                // or call Load before treating empty as having no reports. This lookup is the
                // collection side of two associations, to tblLatestReport here and to
                // tblScheduledTask below.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblLatestReport>("CCRModel.FK_tblLatestReports_tblScheduledTaskTypeLookup", "tblLatestReport");
            }
            set
            {
                // As with the reference setters, this exists for serializers and ignores null.
                // Relations are removed through the collection's Remove or Clear, not by assigning
                // null.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblLatestReport>("CCRModel.FK_tblLatestReports_tblScheduledTaskTypeLookup", "tblLatestReport", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for tblScheduledTask in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblScheduledTasks_tblScheduledTaskTypeLookup", "tblScheduledTask")]
        public EntityCollection<tblScheduledTask> tblScheduledTasks
        {
            get
            {
                // This is the same association as tblScheduledTask.tblScheduledTaskTypeLookup,
                // seen from the other end. Adding a task here sets that task's reference to this
                // lookup, and setting the reference adds the task here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblScheduledTask>("CCRModel.FK_tblScheduledTasks_tblScheduledTaskTypeLookup", "tblScheduledTask");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblScheduledTask>("CCRModel.FK_tblScheduledTasks_tblScheduledTaskTypeLookup", "tblScheduledTask", value);
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// There are no comments for tblScheduledTypeLookup in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblScheduledTypeLookup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblScheduledTypeLookup : EntityObject
    {
        /// <summary>
        /// Create a new tblScheduledTypeLookup object.
        /// </summary>
        /// <param name="scheduledTypeId">Initial value of the ScheduledTypeId property.</param>
        /// <param name="scheduledTypeName">Initial value of the ScheduledTypeName property.</param>
        public static tblScheduledTypeLookup CreatetblScheduledTypeLookup(global::System.Int16 scheduledTypeId, global::System.String scheduledTypeName)
        {
            // This lookup is separate from tblScheduledTaskTypeLookup, with its own key and its
            // own association to tblLatestReport. A null ScheduledTypeName throws
            // ConstraintException from the setter.
            tblScheduledTypeLookup tblScheduledTypeLookup = new tblScheduledTypeLookup();
            tblScheduledTypeLookup.ScheduledTypeId = scheduledTypeId;
            tblScheduledTypeLookup.ScheduledTypeName = scheduledTypeName;
            return tblScheduledTypeLookup;
        }
        /// <summary>
        /// There are no comments for Property ScheduledTypeId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 ScheduledTypeId
        {
            get
            {
                return this._ScheduledTypeId;
            }
            set
            {
                if (this._ScheduledTypeId != value)
                {
                    this.ReportPropertyChanging("ScheduledTypeId");
                    this._ScheduledTypeId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("ScheduledTypeId");
                }
            }
        }
        private global::System.Int16 _ScheduledTypeId;
    
        /// <summary>
        /// There are no comments for Property ScheduledTypeName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ScheduledTypeName
        {
            get
            {
                return this._ScheduledTypeName;
            }
            set
            {
                this.ReportPropertyChanging("ScheduledTypeName");
                this._ScheduledTypeName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ScheduledTypeName");
            }
        }
        private global::System.String _ScheduledTypeName;

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for tblLatestReport in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblLatestReports_tblScheduledTypeLookup", "tblLatestReport")]
        public EntityCollection<tblLatestReport> tblLatestReports
        {
            get
            {
                // Reports relate to this type through FK_tblLatestReports_tblScheduledTypeLookup,
                // independent of the association used by
                // tblScheduledTaskTypeLookup.tblLatestReports. An empty collection can mean the
                // reports were not loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblLatestReport>("CCRModel.FK_tblLatestReports_tblScheduledTypeLookup", "tblLatestReport");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblLatestReport>("CCRModel.FK_tblLatestReports_tblScheduledTypeLookup", "tblLatestReport", value);
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// There are no comments for tblSignOn in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblSignOn")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblSignOn : EntityObject
    {
        /// <summary>
        /// Create a new tblSignOn object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="uniqueIdentifier">Initial value of the UniqueIdentifier property.</param>
        /// <param name="effectiveRole">Initial value of the EffectiveRole property.</param>
        /// <param name="timeOut">Initial value of the TimeOut property.</param>
        /// <param name="userId">Initial value of the UserId property.</param>
        public static tblSignOn CreatetblSignOn(global::System.Int64 id, global::System.String uniqueIdentifier, global::System.Int32 effectiveRole, global::System.DateTime timeOut, global::System.Int32 userId)
        {
            // UniqueIdentifier must not be null, or the setter throws ConstraintException. TimeOut
            // is stored as given; nothing in this class compares it with the clock.
            tblSignOn tblSignOn = new tblSignOn();
            tblSignOn.Id = id;
            tblSignOn.UniqueIdentifier = uniqueIdentifier;
            tblSignOn.EffectiveRole = effectiveRole;
            tblSignOn.TimeOut = timeOut;
            tblSignOn.UserId = userId;
            return tblSignOn;
        }
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 Id
        {
            get
            {
                return this._Id;
            }
            set
            {
                // Same key rule as the other entities: equal values are a no-op, and a tracked key
                // cannot change.
                if (this._Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    this._Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int64 _Id;
    
        /// <summary>
        /// There are no comments for Property UniqueIdentifier in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String UniqueIdentifier
        {
            get
            {
                return this._UniqueIdentifier;
            }
            set
            {
                this.ReportPropertyChanging("UniqueIdentifier");
                // Required, so null throws ConstraintException. Nothing in this class makes the
                // value unique; duplicates are stopped, if at all, by the store.
                this._UniqueIdentifier = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("UniqueIdentifier");
            }
        }
        private global::System.String _UniqueIdentifier;
    
        /// <summary>
        /// There are no comments for Property EffectiveRole in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 EffectiveRole
        {
            get
            {
                return this._EffectiveRole;
            }
            set
            {
                this.ReportPropertyChanging("EffectiveRole");
                this._EffectiveRole = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EffectiveRole");
            }
        }
        private global::System.Int32 _EffectiveRole;
    
        /// <summary>
        /// There are no comments for Property TimeOut in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime TimeOut
        {
            get
            {
                return this._TimeOut;
            }
            set
            {
                // TimeOut is non-nullable. An object built with new rather than the factory holds
                // DateTime.MinValue until it is set.
                this.ReportPropertyChanging("TimeOut");
                this._TimeOut = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TimeOut");
            }
        }
        private global::System.DateTime _TimeOut;
    
        /// <summary>
        /// There are no comments for Property UserId in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 UserId
        {
            get
            {
                return this._UserId;
            }
            set
            {
                this.ReportPropertyChanging("UserId");
                this._UserId = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UserId");
            }
        }
        private global::System.Int32 _UserId;

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for tblRole in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblSignOn_tblRoles", "tblRole")]
        public tblRole tblRole
        {
            get
            {
                // The role and user references are independent. Each is null until its related
                // entity is loaded, and each association name must match the model exactly.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRole>("CCRModel.FK_tblSignOn_tblRoles", "tblRole").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRole>("CCRModel.FK_tblSignOn_tblRoles", "tblRole").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for tblRole in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblRole> tblRoleReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblRole>("CCRModel.FK_tblSignOn_tblRoles", "tblRole");
            }
            set
            {
                // Null is ignored here as well. Initialization throws under the same conditions as
                // for tblScheduledTask.tblScheduledTaskTypeLookupReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblRole>("CCRModel.FK_tblSignOn_tblRoles", "tblRole", value);
                }
            }
        }
        /// <summary>
        /// There are no comments for tblUser in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblSignOn_tblUsers", "tblUser")]
        public tblUser tblUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblSignOn_tblUsers", "tblUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblSignOn_tblUsers", "tblUser").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for tblUser in the schema.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<tblUser> tblUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblSignOn_tblUsers", "tblUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblSignOn_tblUsers", "tblUser", value);
                }
            }
        }

        #endregion
    }
    /// <summary>
    /// There are no comments for tblStateLookup in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblStateLookup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblStateLookup : EntityObject
    {
        /// <summary>
        /// Create a new tblStateLookup object.
        /// </summary>
        /// <param name="stateID">Initial value of the StateID property.</param>
        /// <param name="state">Initial value of the State property.</param>
        public static tblStateLookup CreatetblStateLookup(global::System.Int16 stateID, global::System.String state)
        {
            // State is required, so a null state throws ConstraintException from the setter. This
            // type exposes no navigation properties.
            tblStateLookup tblStateLookup = new tblStateLookup();
            tblStateLookup.StateID = stateID;
            tblStateLookup.State = state;
            return tblStateLookup;
        }
        /// <summary>
        /// There are no comments for Property StateID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 StateID
        {
            get
            {
                return this._StateID;
            }
            set
            {
                if (this._StateID != value)
                {
                    this.ReportPropertyChanging("StateID");
                    this._StateID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("StateID");
                }
            }
        }
        private global::System.Int16 _StateID;
    
        /// <summary>
        /// There are no comments for Property State in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String State
        {
            get
            {
                return this._State;
            }
            set
            {
                this.ReportPropertyChanging("State");
                this._State = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("State");
            }
        }
        private global::System.String _State;
    }
    /// <summary>
    /// There are no comments for tblStatGroup in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblStatGroup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblStatGroup : EntityObject
    {
        /// <summary>
        /// Create a new tblStatGroup object.
        /// </summary>
        /// <param name="statID">Initial value of the StatID property.</param>
        public static tblStatGroup CreatetblStatGroup(global::System.Int32 statID)
        {
            // Only StatID is required; every other property starts null. Nothing here relates
            // FromCode to UptoCode: either may be null or set without the other, and no ordering
            // between them is checked.
            tblStatGroup tblStatGroup = new tblStatGroup();
            tblStatGroup.StatID = statID;
            return tblStatGroup;
        }
        /// <summary>
        /// There are no comments for Property StatID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 StatID
        {
            get
            {
                return this._StatID;
            }
            set
            {
                if (this._StatID != value)
                {
                    this.ReportPropertyChanging("StatID");
                    this._StatID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("StatID");
                }
            }
        }
        private global::System.Int32 _StatID;
    
        /// <summary>
        /// There are no comments for Property Description in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Description
        {
            get
            {
                return this._Description;
            }
            set
            {
                this.ReportPropertyChanging("Description");
                this._Description = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Description");
            }
        }
        private global::System.String _Description;
    
        /// <summary>
        /// There are no comments for Property Reports in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Reports
        {
            get
            {
                return this._Reports;
            }
            set
            {
                // Reports, Filters and CategoryCode are nullable free-form strings stored as
                // given. Nothing in this class parses them or checks them against each other.
                this.ReportPropertyChanging("Reports");
                this._Reports = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Reports");
            }
        }
        private global::System.String _Reports;
    
        /// <summary>
        /// There are no comments for Property ActivityID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ActivityID
        {
            get
            {
                return this._ActivityID;
            }
            set
            {
                this.ReportPropertyChanging("ActivityID");
                this._ActivityID = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ActivityID");
            }
        }
        private Nullable<global::System.Int32> _ActivityID;
    
        /// <summary>
        /// There are no comments for Property FromCode in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> FromCode
        {
            get
            {
                return this._FromCode;
            }
            set
            {
                this.ReportPropertyChanging("FromCode");
                this._FromCode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FromCode");
            }
        }
        private Nullable<global::System.Int32> _FromCode;
    
        /// <summary>
        /// There are no comments for Property UptoCode in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> UptoCode
        {
            get
            {
                return this._UptoCode;
            }
            set
            {
                this.ReportPropertyChanging("UptoCode");
                this._UptoCode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UptoCode");
            }
        }
        private Nullable<global::System.Int32> _UptoCode;
    
        /// <summary>
        /// There are no comments for Property Filters in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String Filters
        {
            get
            {
                return this._Filters;
            }
            set
            {
                this.ReportPropertyChanging("Filters");
                this._Filters = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Filters");
            }
        }
        private global::System.String _Filters;
    
        /// <summary>
        /// There are no comments for Property CategoryCode in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String CategoryCode
        {
            get
            {
                return this._CategoryCode;
            }
            set
            {
                this.ReportPropertyChanging("CategoryCode");
                this._CategoryCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CategoryCode");
            }
        }
        private global::System.String _CategoryCode;
    }
    /// <summary>
    /// There are no comments for tblStatGroupLookup in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblStatGroupLookup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class tblStatGroupLookup : EntityObject
    {
        /// <summary>
        /// Create a new tblStatGroupLookup object.
        /// </summary>
        /// <param name="statGroupID">Initial value of the StatGroupID property.</param>
        /// <param name="statGroupName">Initial value of the StatGroupName property.</param>
        public static tblStatGroupLookup CreatetblStatGroupLookup(global::System.Int16 statGroupID, global::System.String statGroupName)
        {
            // StatGroupName is required, so null throws ConstraintException. StatGroupID is Int16
            // while tblStatGroup.StatID is Int32, and neither class declares a navigation property
            // to the other.
            tblStatGroupLookup tblStatGroupLookup = new tblStatGroupLookup();
            tblStatGroupLookup.StatGroupID = statGroupID;
            tblStatGroupLookup.StatGroupName = statGroupName;
            return tblStatGroupLookup;
        }
        /// <summary>
        /// There are no comments for Property StatGroupID in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 StatGroupID
        {
            get
            {
                return this._StatGroupID;
            }
            set
            {
                if (this._StatGroupID != value)
                {
                    this.ReportPropertyChanging("StatGroupID");
                    this._StatGroupID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("StatGroupID");
                }
            }
        }
        private global::System.Int16 _StatGroupID;

        /// <summary>
        /// There are no comments for Property StatGroupName in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String StatGroupName
        {
            get
            {
                return this._StatGroupName;
            }
            set
            {
                this.ReportPropertyChanging("StatGroupName");
                this._StatGroupName = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("StatGroupName");
            }
        }
        private global::System.String _StatGroupName;

        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for tblAlarm in the schema.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAlarm_tblStatGroupLookup", "tblAlarm")]
        public EntityCollection<tblAlarm> tblAlarms
        {
            get
            {
                // Alarms point at this group through FK_tblAlarm_tblStatGroupLookup. An empty
                // collection can mean the alarms were not loaded, not that none exist.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblAlarm>("CCRModel.FK_tblAlarm_tblStatGroupLookup", "tblAlarm");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblAlarm>("CCRModel.FK_tblAlarm_tblStatGroupLookup", "tblAlarm", value);
                }
            }
        }

        #endregion
    }
}
