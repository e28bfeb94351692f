#pragma warning disable 1591

using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblAlarmStatusLookup")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tblAlarmStatusLookup : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new tblAlarmStatusLookup object.
        /// </summary>
        /// <param name="alarmStatusId">Initial value of the AlarmStatusId property.</param>
        /// <param name="alarmStatusName">Initial value of the AlarmStatusName property.</param>
        public static tblAlarmStatusLookup CreatetblAlarmStatusLookup(global::System.Int16 alarmStatusId, global::System.String alarmStatusName)
        {
            tblAlarmStatusLookup tblAlarmStatusLookup = new tblAlarmStatusLookup();
            tblAlarmStatusLookup.AlarmStatusId = alarmStatusId;
            tblAlarmStatusLookup.AlarmStatusName = alarmStatusName;
            return tblAlarmStatusLookup;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 AlarmStatusId
        {
            get
            {
                return _AlarmStatusId;
            }
            set
            {
                if (_AlarmStatusId != value)
                {
                    OnAlarmStatusIdChanging(value);
                    ReportPropertyChanging("AlarmStatusId");
                    _AlarmStatusId = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("AlarmStatusId");
                    OnAlarmStatusIdChanged();
                }
            }
        }
        private global::System.Int16 _AlarmStatusId;
        partial void OnAlarmStatusIdChanging(global::System.Int16 value);
        partial void OnAlarmStatusIdChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String AlarmStatusName
        {
            get
            {
                return _AlarmStatusName;
            }
            set
            {
                OnAlarmStatusNameChanging(value);
                ReportPropertyChanging("AlarmStatusName");
                _AlarmStatusName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("AlarmStatusName");
                OnAlarmStatusNameChanged();
            }
        }
        private global::System.String _AlarmStatusName;
        partial void OnAlarmStatusNameChanging(global::System.String value);
        partial void OnAlarmStatusNameChanged();
    
        #endregion

    
        #region Navigation Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAlarmDetails_tblAlarmDetails", "tblAlarmDetail")]
        [DataMemberAttribute()]
        public EntityCollection<tblAlarmDetail> tblAlarmDetails
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblAlarmDetail>("CCRModel.FK_tblAlarmDetails_tblAlarmDetails", "tblAlarmDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblAlarmDetail>("CCRModel.FK_tblAlarmDetails_tblAlarmDetails", "tblAlarmDetail", value);
                }
            }
        }

        #endregion

    }

    #endregion

}

#pragma warning restore 1591
