/*
 * Defines a change-tracked Entity Framework entity that holds one wallboard message row: its text,
 * a recurrence schedule made of weekly and monthly option fields, start and end times, an expiry
 * date and an optional colour, plus a link to its parent wallboard definition. The static factory
 * fills every non-nullable column. Each property setter wraps the field write in
 * ReportPropertyChanging and ReportPropertyChanged calls so an attached ObjectContext records the
 * edit. The two navigation members both reach the same EntityReference through the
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
    /// IsReference=true makes DataContractSerializer keep object identity, so a message and its
    /// definition can point at each other without being written twice or looping forever; only
    /// members marked DataMember take part in that serialization.
    /// </summary>
    [DataContract(IsReference=true)]
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblWallboardMessage")]
    public class tblWallboardMessage : EntityObject
    {
        /// <summary>
        /// Builds a detached entity with every non-nullable column set. WallboardTaskName,
        /// LastModifiedDate and MessageColour are left null. The setters still raise change
        /// notifications here, but no context is tracking the new object yet.
        /// </summary>
        public static tblWallboardMessage CreatetblWallboardMessage(int wallboardMessageID, int wallboardDefinitionID, string wallboardMessage, short frequency, string startTime, string endTime, global::System.DateTime expiryDate, short weeklyDayOfWeek, short monthlyOption, short monthlyDayOfMonth, short monthlyOccurence, short monthlyDayOfWeek, int userId)
        {
            tblWallboardMessage tblwallboardmessage = new tblWallboardMessage();
            tblwallboardmessage.WallboardMessageID = wallboardMessageID;
            tblwallboardmessage.WallboardDefinitionID = wallboardDefinitionID;
            // Non-nullable string setters reject null, so a null wallboardMessage, startTime or
            // endTime throws ConstraintException here before the entity is returned.
            tblwallboardmessage.WallboardMessage = wallboardMessage;
            tblwallboardmessage.Frequency = frequency;
            tblwallboardmessage.StartTime = startTime;
            tblwallboardmessage.EndTime = endTime;
            tblwallboardmessage.ExpiryDate = expiryDate;
            tblwallboardmessage.WeeklyDayOfWeek = weeklyDayOfWeek;
            tblwallboardmessage.MonthlyOption = monthlyOption;
            tblwallboardmessage.MonthlyDayOfMonth = monthlyDayOfMonth;
            tblwallboardmessage.MonthlyOccurence = monthlyOccurence;
            tblwallboardmessage.MonthlyDayOfWeek = monthlyDayOfWeek;
            tblwallboardmessage.UserId = userId;
            return tblwallboardmessage;
        }
        private int _WallboardMessageID;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int WallboardMessageID
        {
            get
            {
                return _WallboardMessageID;
            }
            set
            {
                // Only the key setter compares first: assigning the key it already has raises no
                // change notification, so the tracker never treats that assignment as a key edit.
                if (_WallboardMessageID != value)
                {
                    ReportPropertyChanging("WallboardMessageID");
                    _WallboardMessageID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("WallboardMessageID");
                }
            }
        }
        private int _WallboardDefinitionID;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int WallboardDefinitionID
        {
            get
            {
                return _WallboardDefinitionID;
            }
            set
            {
                // There is no equality check, so assigning the current value again still raises
                // both notifications, and the tracker marks the property as modified.
                ReportPropertyChanging("WallboardDefinitionID");
                _WallboardDefinitionID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WallboardDefinitionID");
            }
        }
    
        private string _WallboardTaskName;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string WallboardTaskName
        {
            get
            {
                return _WallboardTaskName;
            }
            set
            {
                ReportPropertyChanging("WallboardTaskName");
                // Passing true lets SetValidValue accept null, which matches IsNullable=true on
                // the column.
                _WallboardTaskName = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("WallboardTaskName");
            }
        }
    
        private string _WallboardMessage;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string WallboardMessage
        {
            get
            {
                return _WallboardMessage;
            }
            set
            {
                ReportPropertyChanging("WallboardMessage");
                // Passing false makes SetValidValue throw ConstraintException when the value is
                // null, and this happens before the field changes.
                _WallboardMessage = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("WallboardMessage");
            }
        }
    
        private short _Frequency;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public short Frequency
        {
            get
            {
                return _Frequency;
            }
            set
            {
                ReportPropertyChanging("Frequency");
                _Frequency = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Frequency");
            }
        }
    
        private string _StartTime;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                ReportPropertyChanging("StartTime");
                // The time is kept as plain text; nothing in this setter parses it or checks that
                // it reads as a time, and EndTime is not compared with it.
                _StartTime = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("StartTime");
            }
        }
    
        private string _EndTime;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public string EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                ReportPropertyChanging("EndTime");
                _EndTime = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("EndTime");
            }
        }
    
        private global::System.DateTime _ExpiryDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime ExpiryDate
        {
            get
            {
                return _ExpiryDate;
            }
            set
            {
                ReportPropertyChanging("ExpiryDate");
                // For value types, SetValidValue returns the value unchanged. Its only job here is
                // to fit the same pattern as the string setters.
                _ExpiryDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExpiryDate");
            }
        }
    
        private short _WeeklyDayOfWeek;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public short WeeklyDayOfWeek
        {
            get
            {
                return _WeeklyDayOfWeek;
            }
            set
            {
                ReportPropertyChanging("WeeklyDayOfWeek");
                // Any short value is accepted; nothing in this class limits the day-of-week or
                // monthly fields to a range or checks them against Frequency.
                _WeeklyDayOfWeek = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WeeklyDayOfWeek");
            }
        }
    
        private short _MonthlyOption;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public short MonthlyOption
        {
            get
            {
                return _MonthlyOption;
            }
            set
            {
                ReportPropertyChanging("MonthlyOption");
                _MonthlyOption = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonthlyOption");
            }
        }
    
        private short _MonthlyDayOfMonth;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public short MonthlyDayOfMonth
        {
            get
            {
                return _MonthlyDayOfMonth;
            }
            set
            {
                ReportPropertyChanging("MonthlyDayOfMonth");
                _MonthlyDayOfMonth = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonthlyDayOfMonth");
            }
        }
    
        private short _MonthlyOccurence;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public short MonthlyOccurence
        {
            get
            {
                return _MonthlyOccurence;
            }
            set
            {
                ReportPropertyChanging("MonthlyOccurence");
                _MonthlyOccurence = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonthlyOccurence");
            }
        }
    
        private short _MonthlyDayOfWeek;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public short MonthlyDayOfWeek
        {
            get
            {
                return _MonthlyDayOfWeek;
            }
            set
            {
                ReportPropertyChanging("MonthlyDayOfWeek");
                _MonthlyDayOfWeek = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonthlyDayOfWeek");
            }
        }
    
        private int _UserId;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int UserId
        {
            get
            {
                return _UserId;
            }
            set
            {
                ReportPropertyChanging("UserId");
                _UserId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("UserId");
            }
        }
    
        /// <summary>
        /// Nullable column left null by the factory. The setter stores whatever it is given and
        /// never stamps the current time itself.
        /// </summary>
        private Nullable<global::System.DateTime> _LastModifiedDate;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> LastModifiedDate
        {
            get
            {
                return _LastModifiedDate;
            }
            set
            {
                ReportPropertyChanging("LastModifiedDate");
                _LastModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("LastModifiedDate");
            }
        }
    
        private string _MessageColour;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string MessageColour
        {
            get
            {
                return _MessageColour;
            }
            set
            {
                ReportPropertyChanging("MessageColour");
                // Null is allowed, so a message created through the factory has no colour until
                // one is assigned.
                _MessageColour = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("MessageColour");
            }
        }

        /// <summary>
        /// XmlIgnore and SoapIgnore stop XmlSerializer and SOAP serialization from following the
        /// relationship into the definition graph, while DataMember keeps it in data-contract
        /// output.
        /// </summary>
        [XmlIgnore()]
        [SoapIgnore()]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblWallboardMessage_tblWallboardDefinition", "tblWallboardDefinition")]
        public tblWallboardDefinition tblWallboardDefinition
        {
            get
            {
                // Returns the related definition only if it has been loaded or assigned; otherwise
                // Value is null, even when WallboardDefinitionID holds a number.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardDefinition>("CCRModel.FK_tblWallboardMessage_tblWallboardDefinition", "tblWallboardDefinition").Value;
            }
            // Assigning through Value joins this message to the given definition in the
            // relationship manager; assigning null removes the link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardDefinition>("CCRModel.FK_tblWallboardMessage_tblWallboardDefinition", "tblWallboardDefinition").Value = value;
            }
        }

        
        /// <summary>
        /// Exposes the reference object itself, so callers can check IsLoaded or call Load;
        /// BrowsableAttribute(false) hides it from property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<tblWallboardDefinition> tblWallboardDefinitionReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblWallboardDefinition>("CCRModel.FK_tblWallboardMessage_tblWallboardDefinition", "tblWallboardDefinition");
            }
            set
            {
                // A null value is ignored, so the existing reference stays in place. A non-null
                // value is handed to InitializeRelatedReference, which lets a deserialized
                // reference take its place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblWallboardDefinition>("CCRModel.FK_tblWallboardMessage_tblWallboardDefinition", "tblWallboardDefinition", value);
                }
            }
        }
    
    }
}
