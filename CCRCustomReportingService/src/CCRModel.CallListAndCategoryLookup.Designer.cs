namespace CCRCustomReportingService
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblCallList")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblCallList : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblCallList object.
        /// </summary>
        /// <param name="callListID">Initial value of the CallListID property.</param>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="switchID">Initial value of the SwitchID property.</param>
        /// <param name="campaignID">Initial value of the CampaignID property.</param>
        /// <param name="connectedID">Initial value of the ConnectedID property.</param>
        /// <param name="callID">Initial value of the CallID property.</param>
        /// <param name="isCallRecorded">Initial value of the IsCallRecorded property.</param>
        /// <param name="createDate">Initial value of the CreateDate property.</param>
        /// <param name="isBroken">Initial value of the IsBroken property.</param>
        /// <param name="callbackRequested">Initial value of the CallbackRequested property.</param>
        /// <param name="callCharge">Initial value of the CallCharge property.</param>
        /// <param name="isModified">Initial value of the IsModified property.</param>
        /// <param name="isTransferSetup">Initial value of the IsTransferSetup property.</param>
        public static tblCallList CreatetblCallList(global::System.Int64 callListID, global::System.Int16 categoryID, global::System.Int32 switchID, global::System.Int32 campaignID, global::System.String connectedID, global::System.Int32 callID, global::System.Boolean isCallRecorded, global::System.DateTime createDate, global::System.Boolean isBroken, global::System.Boolean callbackRequested, global::System.Decimal callCharge, global::System.Boolean isModified, global::System.Boolean isTransferSetup)
        {
            tblCallList tblCallList = new tblCallList();
            tblCallList.CallListID = callListID;
            tblCallList.CategoryID = categoryID;
            tblCallList.SwitchID = switchID;
            tblCallList.CampaignID = campaignID;
            tblCallList.ConnectedID = connectedID;
            tblCallList.CallID = callID;
            tblCallList.IsCallRecorded = isCallRecorded;
            tblCallList.CreateDate = createDate;
            tblCallList.IsBroken = isBroken;
            tblCallList.CallbackRequested = callbackRequested;
            tblCallList.CallCharge = callCharge;
            tblCallList.IsModified = isModified;
            tblCallList.IsTransferSetup = isTransferSetup;
            return tblCallList;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 CallListID
        {
            get
            {
                return _CallListID;
            }
            set
            {
                if (_CallListID != value)
                {
                    this.ReportPropertyChanging("CallListID");
                    _CallListID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CallListID");
                }
            }
        }
        private global::System.Int64 _CallListID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                this.ReportPropertyChanging("CategoryID");
                _CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CategoryID");
            }
        }
        private global::System.Int16 _CategoryID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 SwitchID
        {
            get
            {
                return _SwitchID;
            }
            set
            {
                this.ReportPropertyChanging("SwitchID");
                _SwitchID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SwitchID");
            }
        }
        private global::System.Int32 _SwitchID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CampaignID
        {
            get
            {
                return _CampaignID;
            }
            set
            {
                this.ReportPropertyChanging("CampaignID");
                _CampaignID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CampaignID");
            }
        }
        private global::System.Int32 _CampaignID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String NumberDialled
        {
            get
            {
                return _NumberDialled;
            }
            set
            {
                this.ReportPropertyChanging("NumberDialled");
                _NumberDialled = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("NumberDialled");
            }
        }
        private global::System.String _NumberDialled;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DDI
        {
            get
            {
                return _DDI;
            }
            set
            {
                this.ReportPropertyChanging("DDI");
                _DDI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DDI");
            }
        }
        private global::System.String _DDI;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CLI
        {
            get
            {
                return _CLI;
            }
            set
            {
                this.ReportPropertyChanging("CLI");
                _CLI = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CLI");
            }
        }
        private global::System.String _CLI;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String CallerName
        {
            get
            {
                return _CallerName;
            }
            set
            {
                this.ReportPropertyChanging("CallerName");
                _CallerName = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CallerName");
            }
        }
        private global::System.String _CallerName;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ConnectedID
        {
            get
            {
                return _ConnectedID;
            }
            set
            {
                this.ReportPropertyChanging("ConnectedID");
                _ConnectedID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ConnectedID");
            }
        }
        private global::System.String _ConnectedID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 CallID
        {
            get
            {
                return _CallID;
            }
            set
            {
                this.ReportPropertyChanging("CallID");
                _CallID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallID");
            }
        }
        private global::System.Int32 _CallID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String DigitsToCO
        {
            get
            {
                return _DigitsToCO;
            }
            set
            {
                this.ReportPropertyChanging("DigitsToCO");
                _DigitsToCO = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DigitsToCO");
            }
        }
        private global::System.String _DigitsToCO;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsCallRecorded
        {
            get
            {
                return _IsCallRecorded;
            }
            set
            {
                this.ReportPropertyChanging("IsCallRecorded");
                _IsCallRecorded = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsCallRecorded");
            }
        }
        private global::System.Boolean _IsCallRecorded;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                this.ReportPropertyChanging("CreateDate");
                _CreateDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreateDate");
            }
        }
        private global::System.DateTime _CreateDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
                this.ReportPropertyChanging("DestroyDate");
                _DestroyDate = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DestroyDate");
            }
        }
        private global::System.Nullable<global::System.DateTime> _DestroyDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsBroken
        {
            get
            {
                return _IsBroken;
            }
            set
            {
                this.ReportPropertyChanging("IsBroken");
                _IsBroken = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsBroken");
            }
        }
        private global::System.Boolean _IsBroken;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean CallbackRequested
        {
            get
            {
                return _CallbackRequested;
            }
            set
            {
                this.ReportPropertyChanging("CallbackRequested");
                _CallbackRequested = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallbackRequested");
            }
        }
        private global::System.Boolean _CallbackRequested;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal CallCharge
        {
            get
            {
                return _CallCharge;
            }
            set
            {
                this.ReportPropertyChanging("CallCharge");
                _CallCharge = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallCharge");
            }
        }
        private global::System.Decimal _CallCharge;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsModified
        {
            get
            {
                return _IsModified;
            }
            set
            {
                this.ReportPropertyChanging("IsModified");
                _IsModified = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsModified");
            }
        }
        private global::System.Boolean _IsModified;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsTransferSetup
        {
            get
            {
                return _IsTransferSetup;
            }
            set
            {
                this.ReportPropertyChanging("IsTransferSetup");
                _IsTransferSetup = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("IsTransferSetup");
            }
        }
        private global::System.Boolean _IsTransferSetup;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> TransferredCallListID
        {
            get
            {
                return _TransferredCallListID;
            }
            set
            {
                this.ReportPropertyChanging("TransferredCallListID");
                _TransferredCallListID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("TransferredCallListID");
            }
        }
        private global::System.Nullable<global::System.Int64> _TransferredCallListID;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblAgentActivity_tblCallList", "tblAgentActivity")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblAgentActivity> tblAgentActivities
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblAgentActivity>("CCRModel.FK_tblAgentActivity_tblCallList", "tblAgentActivity");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblAgentActivity>("CCRModel.FK_tblAgentActivity_tblCallList", "tblAgentActivity", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallEnd_tblCallList", "tblCallEnd")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblCallEnd> tblCallEnds
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblCallList", "tblCallEnd");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblCallEnd>("CCRModel.FK_tblCallEnd_tblCallList", "tblCallEnd", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallList_tblCategoryLookup", "tblCategoryLookup")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tblCategoryLookup tblCategoryLookup
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCategoryLookup>("CCRModel.FK_tblCallList_tblCategoryLookup", "tblCategoryLookup").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCategoryLookup>("CCRModel.FK_tblCallList_tblCategoryLookup", "tblCategoryLookup").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tblCategoryLookup> tblCategoryLookupReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCategoryLookup>("CCRModel.FK_tblCallList_tblCategoryLookup", "tblCategoryLookup");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblCategoryLookup>("CCRModel.FK_tblCallList_tblCategoryLookup", "tblCategoryLookup", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallList_tblSwitch", "tblSwitch")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public tblSwitch tblSwitch
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblCallList_tblSwitch", "tblSwitch").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblCallList_tblSwitch", "tblSwitch").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<tblSwitch> tblSwitchReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblCallList_tblSwitch", "tblSwitch");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblCallList_tblSwitch", "tblSwitch", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblCategoryLookup")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class tblCategoryLookup : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new tblCategoryLookup object.
        /// </summary>
        /// <param name="categoryID">Initial value of the CategoryID property.</param>
        /// <param name="category">Initial value of the Category property.</param>
        public static tblCategoryLookup CreatetblCategoryLookup(global::System.Int16 categoryID, global::System.String category)
        {
            tblCategoryLookup tblCategoryLookup = new tblCategoryLookup();
            tblCategoryLookup.CategoryID = categoryID;
            tblCategoryLookup.Category = category;
            return tblCategoryLookup;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 CategoryID
        {
            get
            {
                return _CategoryID;
            }
            set
            {
                if (_CategoryID != value)
                {
                    this.ReportPropertyChanging("CategoryID");
                    _CategoryID = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CategoryID");
                }
            }
        }
        private global::System.Int16 _CategoryID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Category
        {
            get
            {
                return _Category;
            }
            set
            {
                this.ReportPropertyChanging("Category");
                _Category = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Category");
            }
        }
        private global::System.String _Category;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("CCRModel", "FK_tblCallList_tblCategoryLookup", "tblCallList")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<tblCallList> tblCallLists
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblCallList>("CCRModel.FK_tblCallList_tblCategoryLookup", "tblCallList");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblCallList>("CCRModel.FK_tblCallList_tblCategoryLookup", "tblCallList", value);
                }
            }
        }

        #endregion

    }

    #endregion

}
