namespace CCRCustomReportingService {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblRTRequest")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblRTRequest : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new tblRTRequest object.
        /// </summary>
        /// <param name="requestID">Initial value of the RequestID property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        public static tblRTRequest CreatetblRTRequest(global::System.Int64 requestID, global::System.DateTime createDate) {
            tblRTRequest tblRTRequest = new tblRTRequest();
            tblRTRequest.RequestID = requestID;
            tblRTRequest.CreateDate = createDate;
            return tblRTRequest;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 RequestID {
            get {
                return _RequestID;
            }
            set {
                if (_RequestID != value) {
                    this.ReportPropertyChanging("RequestID");
                    _RequestID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RequestID");
                }
            }
        }
        private global::System.Int64 _RequestID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.DateTime CreateDate {
            get {
                return _CreateDate;
            }
            set {
                this.ReportPropertyChanging("CreateDate");
                _CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblRTStat")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblRTStat : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new tblRTStat object.
        /// </summary>
        /// <param name="rTStatID">Initial value of the RTStatID property.</param>
        /// <param name="requestID">Initial value of the RequestID property.</param>
        /// <param name="statID">Initial value of the StatID property.</param>
        /// <param name="statGroupID">Initial value of the StatGroupID property.</param>
        /// <param name="calls">Initial value of the Calls property.</param>
        /// <param name="trunkHGAgentID">Initial value of the TrunkHGAgentID property.</param>
        public static tblRTStat CreatetblRTStat(global::System.Int64 rTStatID, global::System.Int64 requestID, global::System.Int16 statID, global::System.Int16 statGroupID, global::System.Int16 calls, global::System.Int32 trunkHGAgentID) {
            tblRTStat tblRTStat = new tblRTStat();
            tblRTStat.RTStatID = rTStatID;
            tblRTStat.RequestID = requestID;
            tblRTStat.StatID = statID;
            tblRTStat.StatGroupID = statGroupID;
            tblRTStat.Calls = calls;
            tblRTStat.TrunkHGAgentID = trunkHGAgentID;
            return tblRTStat;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int64 RTStatID {
            get {
                return _RTStatID;
            }
            set {
                if (_RTStatID != value) {
                    this.ReportPropertyChanging("RTStatID");
                    _RTStatID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RTStatID");
                }
            }
        }
        private global::System.Int64 _RTStatID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int64 RequestID {
            get {
                return _RequestID;
            }
            set {
                this.ReportPropertyChanging("RequestID");
                _RequestID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RequestID");
            }
        }
        private global::System.Int64 _RequestID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 StatID {
            get {
                return _StatID;
            }
            set {
                this.ReportPropertyChanging("StatID");
                _StatID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StatID");
            }
        }
        private global::System.Int16 _StatID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 StatGroupID {
            get {
                return _StatGroupID;
            }
            set {
                this.ReportPropertyChanging("StatGroupID");
                _StatGroupID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StatGroupID");
            }
        }
        private global::System.Int16 _StatGroupID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int16 Calls {
            get {
                return _Calls;
            }
            set {
                this.ReportPropertyChanging("Calls");
                _Calls = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Calls");
            }
        }
        private global::System.Int16 _Calls;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Int32 TrunkHGAgentID {
            get {
                return _TrunkHGAgentID;
            }
            set {
                this.ReportPropertyChanging("TrunkHGAgentID");
                _TrunkHGAgentID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TrunkHGAgentID");
            }
        }
        private global::System.Int32 _TrunkHGAgentID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> ViewID {
            get {
                return _ViewID;
            }
            set {
                this.ReportPropertyChanging("ViewID");
                _ViewID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ViewID");
            }
        }
        private global::System.Nullable<global::System.Int32> _ViewID;
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Double> Value {
            get {
                return _Value;
            }
            set {
                this.ReportPropertyChanging("Value");
                _Value = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Value");
            }
        }
        private global::System.Nullable<global::System.Double> _Value;
        #endregion
    
    }

    #endregion

    
}
