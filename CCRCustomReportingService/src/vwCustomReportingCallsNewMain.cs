/*
 * Defines an Entity Framework entity class for the vwCustomReportingCallsNewMain type of the
 * CCRModel model, holding one call row in named properties. Four members form a composite key:
 * CallListID, CSRName, StatusId and Transferer. The factory takes exactly these four, and each key
 * setter skips its change reports when the value is unchanged. All other setters report changing,
 * pass the value through StructuralObject.SetValidValue, store it, then report changed, so the
 * change tracker stays in step with the fields.
 */
namespace CCRCustomReportingService
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// DataContract with IsReference=true preserves shared references in DataContractSerializer
    /// output, and EdmEntityType names must match the conceptual model. No string member carries
    /// XmlElementAttribute, so XmlSerializer omits a null string rather than writing it as nil.
    /// </summary>
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="CCRModel", Name="vwCustomReportingCallsNewMain")]
    [Serializable()]
    public class vwCustomReportingCallsNewMain : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new vwCustomReportingCallsNewMain object.
        /// </summary>
        /// <param name="callListID">Initial value of the CallListID property.</param>
        /// <param name="cSRName">Initial value of the CSRName property.</param>
        /// <param name="statusId">Initial value of the StatusId property.</param>
        /// <param name="transferer">Initial value of the Transferer property.</param>
        public static vwCustomReportingCallsNewMain CreatevwCustomReportingCallsNewMain(global::System.Int64 callListID, global::System.String cSRName, global::System.Int32 statusId, global::System.String transferer)
        {
            // Supplying the four key parts here gives the instance a complete identity before it
            // is attached. A null cSRName or transferer throws a ConstraintException from the
            // setter, and the other members stay null.
            vwCustomReportingCallsNewMain vwCustomReportingCallsNewMain = new vwCustomReportingCallsNewMain();
            vwCustomReportingCallsNewMain.CallListID = callListID;
            vwCustomReportingCallsNewMain.CSRName = cSRName;
            vwCustomReportingCallsNewMain.StatusId = statusId;
            vwCustomReportingCallsNewMain.Transferer = transferer;
            return vwCustomReportingCallsNewMain;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// CallListID is one of the four key parts, so two rows with the same CallListID remain
        /// distinct if any of the other three differ.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int64 CallListID
        {
            get
            {
                return this._CallListID;
            }
            set
            {
                // The guard keeps assignments of the current value silent. A real change to a key
                // part of an attached entity that is not in the Added state is rejected by the
                // Entity Framework.
                if (this._CallListID != value)
                {
                    this.ReportPropertyChanging("CallListID");
                    this._CallListID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("CallListID");
                }
            }
        }
        private global::System.Int64 _CallListID;
    
        /// <summary>
        /// CallDateTime is nullable, so a row with no call time keeps null instead of
        /// DateTime.MinValue.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> CallDateTime
        {
            get
            {
                return this._CallDateTime;
            }
            set
            {
                this.ReportPropertyChanging("CallDateTime");
                this._CallDateTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CallDateTime");
            }
        }
        private Nullable<global::System.DateTime> _CallDateTime;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CallDirection
        {
            get
            {
                return this._CallDirection;
            }
            set
            {
                // SetValidValue with true accepts null, so CallDirection, CLI, DDI, AccountCode,
                // HGName and the other optional strings can all be cleared.
                this.ReportPropertyChanging("CallDirection");
                this._CallDirection = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CallDirection");
            }
        }
        private global::System.String _CallDirection;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CLI
        {
            get
            {
                return this._CLI;
            }
            set
            {
                this.ReportPropertyChanging("CLI");
                this._CLI = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CLI");
            }
        }
        private global::System.String _CLI;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String DDI
        {
            get
            {
                return this._DDI;
            }
            set
            {
                this.ReportPropertyChanging("DDI");
                this._DDI = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("DDI");
            }
        }
        private global::System.String _DDI;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String AccountCode
        {
            get
            {
                return this._AccountCode;
            }
            set
            {
                this.ReportPropertyChanging("AccountCode");
                this._AccountCode = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("AccountCode");
            }
        }
        private global::System.String _AccountCode;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String HGName
        {
            get
            {
                return this._HGName;
            }
            set
            {
                this.ReportPropertyChanging("HGName");
                this._HGName = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("HGName");
            }
        }
        private global::System.String _HGName;
    
        /// <summary>
        /// QueuedTime is held as text. This class does no parsing or validation of its format.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String QueuedTime
        {
            get
            {
                return this._QueuedTime;
            }
            set
            {
                this.ReportPropertyChanging("QueuedTime");
                this._QueuedTime = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("QueuedTime");
            }
        }
        private global::System.String _QueuedTime;
    
        /// <summary>
        /// CSRName is both a key part and required, so it can never hold null.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.String CSRName
        {
            get
            {
                return this._CSRName;
            }
            set
            {
                // String inequality here compares by value with ordinal, case-sensitive rules.
                // Changing "abc" to "ABC" counts as a change and reports it.
                if (this._CSRName != value)
                {
                    this.ReportPropertyChanging("CSRName");
                    this._CSRName = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("CSRName");
                }
            }
        }
        private global::System.String _CSRName;
    
        /// <summary>
        /// CallDuration is also text, so arithmetic on it needs parsing by the caller.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String CallDuration
        {
            get
            {
                return this._CallDuration;
            }
            set
            {
                this.ReportPropertyChanging("CallDuration");
                this._CallDuration = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("CallDuration");
            }
        }
        private global::System.String _CallDuration;
    
        /// <summary>
        /// StatusId is an Int32 key part. A new instance holds 0 until it is set, and the guard
        /// then reports only when a different number is assigned.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 StatusId
        {
            get
            {
                return this._StatusId;
            }
            set
            {
                if (this._StatusId != value)
                {
                    this.ReportPropertyChanging("StatusId");
                    this._StatusId = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("StatusId");
                }
            }
        }
        private global::System.Int32 _StatusId;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String Reference
        {
            get
            {
                return this._Reference;
            }
            set
            {
                this.ReportPropertyChanging("Reference");
                this._Reference = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("Reference");
            }
        }
        private global::System.String _Reference;
    
        /// <summary>
        /// Transferer is a required key string, so every row carries a non-null value here, though
        /// it may be empty.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.String Transferer
        {
            get
            {
                return this._Transferer;
            }
            set
            {
                if (this._Transferer != value)
                {
                    this.ReportPropertyChanging("Transferer");
                    // Passing false makes SetValidValue throw a ConstraintException on null.
                    // Because ReportPropertyChanging has already run by then, the field keeps its
                    // old value and no changed report follows.
                    this._Transferer = StructuralObject.SetValidValue(value, false);
                    this.ReportPropertyChanged("Transferer");
                }
            }
        }
        private global::System.String _Transferer;

        #endregion

    }
}
