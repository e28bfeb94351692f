using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CCRCustomReportingService
{
    [EdmEntityTypeAttribute(NamespaceName="CCRModel", Name="tblCallEnd")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class tblCallEnd : EntityObject
    {
        public static tblCallEnd CreatetblCallEnd(long callEndID, long callListID, int switchID, bool iEndFlag, global::System.DateTime createDate, bool isVoicemail, bool isOverflowed, int overflowedFromHGID, bool isTwinned, bool isManualTransfer, bool isAutoTransfer, bool isManualForward, bool isAutoForward, bool isAnswered, bool isRefused, bool isMissed, bool isLost, bool isHGCall, int conferenceTableID, bool isModified, bool isVMAnswered, bool isVMLost, bool isAnsweredOther, bool firstAnswered, bool firstTransfer, bool firstOverflow, bool isOverflowing, bool isRoutingToVoicemail, bool isTrunkToTrunk, bool frontEndedByVoicemail, bool transferReturn)
        {
            tblCallEnd tblcallend = new tblCallEnd();
            tblcallend.CallEndID = callEndID;
            tblcallend.CallListID = callListID;
            tblcallend.SwitchID = switchID;
            tblcallend.IEndFlag = iEndFlag;
            tblcallend.CreateDate = createDate;
            tblcallend.IsVoicemail = isVoicemail;
            tblcallend.IsOverflowed = isOverflowed;
            tblcallend.OverflowedFromHGID = overflowedFromHGID;
            tblcallend.IsTwinned = isTwinned;
            tblcallend.IsManualTransfer = isManualTransfer;
            tblcallend.IsAutoTransfer = isAutoTransfer;
            tblcallend.IsManualForward = isManualForward;
            tblcallend.IsAutoForward = isAutoForward;
            tblcallend.IsAnswered = isAnswered;
            tblcallend.IsRefused = isRefused;
            tblcallend.IsMissed = isMissed;
            tblcallend.IsLost = isLost;
            tblcallend.IsHGCall = isHGCall;
            tblcallend.ConferenceTableID = conferenceTableID;
            tblcallend.IsModified = isModified;
            tblcallend.IsVMAnswered = isVMAnswered;
            tblcallend.IsVMLost = isVMLost;
            tblcallend.IsAnsweredOther = isAnsweredOther;
            tblcallend.FirstAnswered = firstAnswered;
            tblcallend.FirstTransfer = firstTransfer;
            tblcallend.FirstOverflow = firstOverflow;
            tblcallend.IsOverflowing = isOverflowing;
            tblcallend.IsRoutingToVoicemail = isRoutingToVoicemail;
            tblcallend.IsTrunkToTrunk = isTrunkToTrunk;
            tblcallend.FrontEndedByVoicemail = frontEndedByVoicemail;
            tblcallend.TransferReturn = transferReturn;
            return tblcallend;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public long CallEndID
        {
            get
            {
                return _CallEndID;
            }
            set
            {
                if (_CallEndID != value)
                {
                    OnCallEndIDChanging(value);
                    ReportPropertyChanging("CallEndID");
                    _CallEndID = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("CallEndID");
                    OnCallEndIDChanged();
                }
            }
        }
        private long _CallEndID;
        partial void OnCallEndIDChanging(long value);
        partial void OnCallEndIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public long CallListID
        {
            get
            {
                return _CallListID;
            }
            set
            {
                OnCallListIDChanging(value);
                ReportPropertyChanging("CallListID");
                _CallListID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallListID");
                OnCallListIDChanged();
            }
        }
        private long _CallListID;
        partial void OnCallListIDChanging(long value);
        partial void OnCallListIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int SwitchID
        {
            get
            {
                return _SwitchID;
            }
            set
            {
                OnSwitchIDChanging(value);
                ReportPropertyChanging("SwitchID");
                _SwitchID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SwitchID");
                OnSwitchIDChanged();
            }
        }
        private int _SwitchID;
        partial void OnSwitchIDChanging(int value);
        partial void OnSwitchIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IEndFlag
        {
            get
            {
                return _IEndFlag;
            }
            set
            {
                OnIEndFlagChanging(value);
                ReportPropertyChanging("IEndFlag");
                _IEndFlag = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IEndFlag");
                OnIEndFlagChanged();
            }
        }
        private bool _IEndFlag;
        partial void OnIEndFlagChanging(bool value);
        partial void OnIEndFlagChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.DateTime CreateDate
        {
            get
            {
                return _CreateDate;
            }
            set
            {
                OnCreateDateChanging(value);
                ReportPropertyChanging("CreateDate");
                _CreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreateDate");
                OnCreateDateChanged();
            }
        }
        private global::System.DateTime _CreateDate;
        partial void OnCreateDateChanging(global::System.DateTime value);
        partial void OnCreateDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> DestroyDate
        {
            get
            {
                return _DestroyDate;
            }
            set
            {
                OnDestroyDateChanging(value);
                ReportPropertyChanging("DestroyDate");
                _DestroyDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DestroyDate");
                OnDestroyDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _DestroyDate;
        partial void OnDestroyDateChanging(Nullable<global::System.DateTime> value);
        partial void OnDestroyDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsVoicemail
        {
            get
            {
                return _IsVoicemail;
            }
            set
            {
                OnIsVoicemailChanging(value);
                ReportPropertyChanging("IsVoicemail");
                _IsVoicemail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsVoicemail");
                OnIsVoicemailChanged();
            }
        }
        private bool _IsVoicemail;
        partial void OnIsVoicemailChanging(bool value);
        partial void OnIsVoicemailChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsOverflowed
        {
            get
            {
                return _IsOverflowed;
            }
            set
            {
                OnIsOverflowedChanging(value);
                ReportPropertyChanging("IsOverflowed");
                _IsOverflowed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOverflowed");
                OnIsOverflowedChanged();
            }
        }
        private bool _IsOverflowed;
        partial void OnIsOverflowedChanging(bool value);
        partial void OnIsOverflowedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int OverflowedFromHGID
        {
            get
            {
                return _OverflowedFromHGID;
            }
            set
            {
                OnOverflowedFromHGIDChanging(value);
                ReportPropertyChanging("OverflowedFromHGID");
                _OverflowedFromHGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OverflowedFromHGID");
                OnOverflowedFromHGIDChanged();
            }
        }
        private int _OverflowedFromHGID;
        partial void OnOverflowedFromHGIDChanging(int value);
        partial void OnOverflowedFromHGIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsTwinned
        {
            get
            {
                return _IsTwinned;
            }
            set
            {
                OnIsTwinnedChanging(value);
                ReportPropertyChanging("IsTwinned");
                _IsTwinned = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsTwinned");
                OnIsTwinnedChanged();
            }
        }
        private bool _IsTwinned;
        partial void OnIsTwinnedChanging(bool value);
        partial void OnIsTwinnedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsManualTransfer
        {
            get
            {
                return _IsManualTransfer;
            }
            set
            {
                OnIsManualTransferChanging(value);
                ReportPropertyChanging("IsManualTransfer");
                _IsManualTransfer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsManualTransfer");
                OnIsManualTransferChanged();
            }
        }
        private bool _IsManualTransfer;
        partial void OnIsManualTransferChanging(bool value);
        partial void OnIsManualTransferChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsAutoTransfer
        {
            get
            {
                return _IsAutoTransfer;
            }
            set
            {
                OnIsAutoTransferChanging(value);
                ReportPropertyChanging("IsAutoTransfer");
                _IsAutoTransfer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAutoTransfer");
                OnIsAutoTransferChanged();
            }
        }
        private bool _IsAutoTransfer;
        partial void OnIsAutoTransferChanging(bool value);
        partial void OnIsAutoTransferChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsManualForward
        {
            get
            {
                return _IsManualForward;
            }
            set
            {
                OnIsManualForwardChanging(value);
                ReportPropertyChanging("IsManualForward");
                _IsManualForward = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsManualForward");
                OnIsManualForwardChanged();
            }
        }
        private bool _IsManualForward;
        partial void OnIsManualForwardChanging(bool value);
        partial void OnIsManualForwardChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsAutoForward
        {
            get
            {
                return _IsAutoForward;
            }
            set
            {
                OnIsAutoForwardChanging(value);
                ReportPropertyChanging("IsAutoForward");
                _IsAutoForward = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAutoForward");
                OnIsAutoForwardChanged();
            }
        }
        private bool _IsAutoForward;
        partial void OnIsAutoForwardChanging(bool value);
        partial void OnIsAutoForwardChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsAnswered
        {
            get
            {
                return _IsAnswered;
            }
            set
            {
                OnIsAnsweredChanging(value);
                ReportPropertyChanging("IsAnswered");
                _IsAnswered = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAnswered");
                OnIsAnsweredChanged();
            }
        }
        private bool _IsAnswered;
        partial void OnIsAnsweredChanging(bool value);
        partial void OnIsAnsweredChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsRefused
        {
            get
            {
                return _IsRefused;
            }
            set
            {
                OnIsRefusedChanging(value);
                ReportPropertyChanging("IsRefused");
                _IsRefused = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsRefused");
                OnIsRefusedChanged();
            }
        }
        private bool _IsRefused;
        partial void OnIsRefusedChanging(bool value);
        partial void OnIsRefusedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsMissed
        {
            get
            {
                return _IsMissed;
            }
            set
            {
                OnIsMissedChanging(value);
                ReportPropertyChanging("IsMissed");
                _IsMissed = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsMissed");
                OnIsMissedChanged();
            }
        }
        private bool _IsMissed;
        partial void OnIsMissedChanging(bool value);
        partial void OnIsMissedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsLost
        {
            get
            {
                return _IsLost;
            }
            set
            {
                OnIsLostChanging(value);
                ReportPropertyChanging("IsLost");
                _IsLost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsLost");
                OnIsLostChanged();
            }
        }
        private bool _IsLost;
        partial void OnIsLostChanging(bool value);
        partial void OnIsLostChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsHGCall
        {
            get
            {
                return _IsHGCall;
            }
            set
            {
                OnIsHGCallChanging(value);
                ReportPropertyChanging("IsHGCall");
                _IsHGCall = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsHGCall");
                OnIsHGCallChanged();
            }
        }
        private bool _IsHGCall;
        partial void OnIsHGCallChanging(bool value);
        partial void OnIsHGCallChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int ConferenceTableID
        {
            get
            {
                return _ConferenceTableID;
            }
            set
            {
                OnConferenceTableIDChanging(value);
                ReportPropertyChanging("ConferenceTableID");
                _ConferenceTableID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ConferenceTableID");
                OnConferenceTableIDChanged();
            }
        }
        private int _ConferenceTableID;
        partial void OnConferenceTableIDChanging(int value);
        partial void OnConferenceTableIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> VMChannelID
        {
            get
            {
                return _VMChannelID;
            }
            set
            {
                OnVMChannelIDChanging(value);
                ReportPropertyChanging("VMChannelID");
                _VMChannelID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VMChannelID");
                OnVMChannelIDChanged();
            }
        }
        private Nullable<short> _VMChannelID;
        partial void OnVMChannelIDChanging(Nullable<short> value);
        partial void OnVMChannelIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> TrunkChannelID
        {
            get
            {
                return _TrunkChannelID;
            }
            set
            {
                OnTrunkChannelIDChanging(value);
                ReportPropertyChanging("TrunkChannelID");
                _TrunkChannelID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TrunkChannelID");
                OnTrunkChannelIDChanged();
            }
        }
        private Nullable<short> _TrunkChannelID;
        partial void OnTrunkChannelIDChanging(Nullable<short> value);
        partial void OnTrunkChannelIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> HGID
        {
            get
            {
                return _HGID;
            }
            set
            {
                OnHGIDChanging(value);
                ReportPropertyChanging("HGID");
                _HGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("HGID");
                OnHGIDChanged();
            }
        }
        private Nullable<int> _HGID;
        partial void OnHGIDChanging(Nullable<int> value);
        partial void OnHGIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> AgentID
        {
            get
            {
                return _AgentID;
            }
            set
            {
                OnAgentIDChanging(value);
                ReportPropertyChanging("AgentID");
                _AgentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AgentID");
                OnAgentIDChanged();
            }
        }
        private Nullable<int> _AgentID;
        partial void OnAgentIDChanging(Nullable<int> value);
        partial void OnAgentIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ExtensionID
        {
            get
            {
                return _ExtensionID;
            }
            set
            {
                OnExtensionIDChanging(value);
                ReportPropertyChanging("ExtensionID");
                _ExtensionID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ExtensionID");
                OnExtensionIDChanged();
            }
        }
        private Nullable<int> _ExtensionID;
        partial void OnExtensionIDChanging(Nullable<int> value);
        partial void OnExtensionIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string AccountCode
        {
            get
            {
                return _AccountCode;
            }
            set
            {
                OnAccountCodeChanging(value);
                ReportPropertyChanging("AccountCode");
                _AccountCode = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AccountCode");
                OnAccountCodeChanged();
            }
        }
        private string _AccountCode;
        partial void OnAccountCodeChanging(string value);
        partial void OnAccountCodeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsModified
        {
            get
            {
                return _IsModified;
            }
            set
            {
                OnIsModifiedChanging(value);
                ReportPropertyChanging("IsModified");
                _IsModified = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsModified");
                OnIsModifiedChanged();
            }
        }
        private bool _IsModified;
        partial void OnIsModifiedChanging(bool value);
        partial void OnIsModifiedChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> StateId
        {
            get
            {
                return _StateId;
            }
            set
            {
                OnStateIdChanging(value);
                ReportPropertyChanging("StateId");
                _StateId = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StateId");
                OnStateIdChanged();
            }
        }
        private Nullable<short> _StateId;
        partial void OnStateIdChanging(Nullable<short> value);
        partial void OnStateIdChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> CallEndWaterMark
        {
            get
            {
                return _CallEndWaterMark;
            }
            set
            {
                OnCallEndWaterMarkChanging(value);
                ReportPropertyChanging("CallEndWaterMark");
                _CallEndWaterMark = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CallEndWaterMark");
                OnCallEndWaterMarkChanged();
            }
        }
        private Nullable<int> _CallEndWaterMark;
        partial void OnCallEndWaterMarkChanging(Nullable<int> value);
        partial void OnCallEndWaterMarkChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string ParkSlot
        {
            get
            {
                return _ParkSlot;
            }
            set
            {
                OnParkSlotChanging(value);
                ReportPropertyChanging("ParkSlot");
                _ParkSlot = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ParkSlot");
                OnParkSlotChanged();
            }
        }
        private string _ParkSlot;
        partial void OnParkSlotChanging(string value);
        partial void OnParkSlotChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> StateCreateDate
        {
            get
            {
                return _StateCreateDate;
            }
            set
            {
                OnStateCreateDateChanging(value);
                ReportPropertyChanging("StateCreateDate");
                _StateCreateDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("StateCreateDate");
                OnStateCreateDateChanged();
            }
        }
        private Nullable<global::System.DateTime> _StateCreateDate;
        partial void OnStateCreateDateChanging(Nullable<global::System.DateTime> value);
        partial void OnStateCreateDateChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string VoicemailAnnotation
        {
            get
            {
                return _VoicemailAnnotation;
            }
            set
            {
                OnVoicemailAnnotationChanging(value);
                ReportPropertyChanging("VoicemailAnnotation");
                _VoicemailAnnotation = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("VoicemailAnnotation");
                OnVoicemailAnnotationChanged();
            }
        }
        private string _VoicemailAnnotation;
        partial void OnVoicemailAnnotationChanging(string value);
        partial void OnVoicemailAnnotationChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string Tag
        {
            get
            {
                return _Tag;
            }
            set
            {
                OnTagChanging(value);
                ReportPropertyChanging("Tag");
                _Tag = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Tag");
                OnTagChanged();
            }
        }
        private string _Tag;
        partial void OnTagChanging(string value);
        partial void OnTagChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsVMAnswered
        {
            get
            {
                return _IsVMAnswered;
            }
            set
            {
                OnIsVMAnsweredChanging(value);
                ReportPropertyChanging("IsVMAnswered");
                _IsVMAnswered = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsVMAnswered");
                OnIsVMAnsweredChanged();
            }
        }
        private bool _IsVMAnswered;
        partial void OnIsVMAnsweredChanging(bool value);
        partial void OnIsVMAnsweredChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsVMLost
        {
            get
            {
                return _IsVMLost;
            }
            set
            {
                OnIsVMLostChanging(value);
                ReportPropertyChanging("IsVMLost");
                _IsVMLost = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsVMLost");
                OnIsVMLostChanged();
            }
        }
        private bool _IsVMLost;
        partial void OnIsVMLostChanging(bool value);
        partial void OnIsVMLostChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsAnsweredOther
        {
            get
            {
                return _IsAnsweredOther;
            }
            set
            {
                OnIsAnsweredOtherChanging(value);
                ReportPropertyChanging("IsAnsweredOther");
                _IsAnsweredOther = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsAnsweredOther");
                OnIsAnsweredOtherChanged();
            }
        }
        private bool _IsAnsweredOther;
        partial void OnIsAnsweredOtherChanging(bool value);
        partial void OnIsAnsweredOtherChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool FirstAnswered
        {
            get
            {
                return _FirstAnswered;
            }
            set
            {
                OnFirstAnsweredChanging(value);
                ReportPropertyChanging("FirstAnswered");
                _FirstAnswered = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FirstAnswered");
                OnFirstAnsweredChanged();
            }
        }
        private bool _FirstAnswered;
        partial void OnFirstAnsweredChanging(bool value);
        partial void OnFirstAnsweredChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool FirstTransfer
        {
            get
            {
                return _FirstTransfer;
            }
            set
            {
                OnFirstTransferChanging(value);
                ReportPropertyChanging("FirstTransfer");
                _FirstTransfer = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FirstTransfer");
                OnFirstTransferChanged();
            }
        }
        private bool _FirstTransfer;
        partial void OnFirstTransferChanging(bool value);
        partial void OnFirstTransferChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> OriginalHGID
        {
            get
            {
                return _OriginalHGID;
            }
            set
            {
                OnOriginalHGIDChanging(value);
                ReportPropertyChanging("OriginalHGID");
                _OriginalHGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OriginalHGID");
                OnOriginalHGIDChanged();
            }
        }
        private Nullable<int> _OriginalHGID;
        partial void OnOriginalHGIDChanging(Nullable<int> value);
        partial void OnOriginalHGIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> TransferFromAgentID
        {
            get
            {
                return _TransferFromAgentID;
            }
            set
            {
                OnTransferFromAgentIDChanging(value);
                ReportPropertyChanging("TransferFromAgentID");
                _TransferFromAgentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferFromAgentID");
                OnTransferFromAgentIDChanged();
            }
        }
        private Nullable<int> _TransferFromAgentID;
        partial void OnTransferFromAgentIDChanging(Nullable<int> value);
        partial void OnTransferFromAgentIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> TransferFromHGID
        {
            get
            {
                return _TransferFromHGID;
            }
            set
            {
                OnTransferFromHGIDChanging(value);
                ReportPropertyChanging("TransferFromHGID");
                _TransferFromHGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferFromHGID");
                OnTransferFromHGIDChanged();
            }
        }
        private Nullable<int> _TransferFromHGID;
        partial void OnTransferFromHGIDChanging(Nullable<int> value);
        partial void OnTransferFromHGIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> VoicemailAgentID
        {
            get
            {
                return _VoicemailAgentID;
            }
            set
            {
                OnVoicemailAgentIDChanging(value);
                ReportPropertyChanging("VoicemailAgentID");
                _VoicemailAgentID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("VoicemailAgentID");
                OnVoicemailAgentIDChanged();
            }
        }
        private Nullable<int> _VoicemailAgentID;
        partial void OnVoicemailAgentIDChanging(Nullable<int> value);
        partial void OnVoicemailAgentIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool FirstOverflow
        {
            get
            {
                return _FirstOverflow;
            }
            set
            {
                OnFirstOverflowChanging(value);
                ReportPropertyChanging("FirstOverflow");
                _FirstOverflow = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FirstOverflow");
                OnFirstOverflowChanged();
            }
        }
        private bool _FirstOverflow;
        partial void OnFirstOverflowChanging(bool value);
        partial void OnFirstOverflowChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsOverflowing
        {
            get
            {
                return _IsOverflowing;
            }
            set
            {
                OnIsOverflowingChanging(value);
                ReportPropertyChanging("IsOverflowing");
                _IsOverflowing = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsOverflowing");
                OnIsOverflowingChanged();
            }
        }
        private bool _IsOverflowing;
        partial void OnIsOverflowingChanging(bool value);
        partial void OnIsOverflowingChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> OverflowingToHGID
        {
            get
            {
                return _OverflowingToHGID;
            }
            set
            {
                OnOverflowingToHGIDChanging(value);
                ReportPropertyChanging("OverflowingToHGID");
                _OverflowingToHGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OverflowingToHGID");
                OnOverflowingToHGIDChanged();
            }
        }
        private Nullable<int> _OverflowingToHGID;
        partial void OnOverflowingToHGIDChanging(Nullable<int> value);
        partial void OnOverflowingToHGIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string TransferToNumber
        {
            get
            {
                return _TransferToNumber;
            }
            set
            {
                OnTransferToNumberChanging(value);
                ReportPropertyChanging("TransferToNumber");
                _TransferToNumber = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("TransferToNumber");
                OnTransferToNumberChanged();
            }
        }
        private string _TransferToNumber;
        partial void OnTransferToNumberChanging(string value);
        partial void OnTransferToNumberChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsRoutingToVoicemail
        {
            get
            {
                return _IsRoutingToVoicemail;
            }
            set
            {
                OnIsRoutingToVoicemailChanging(value);
                ReportPropertyChanging("IsRoutingToVoicemail");
                _IsRoutingToVoicemail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsRoutingToVoicemail");
                OnIsRoutingToVoicemailChanged();
            }
        }
        private bool _IsRoutingToVoicemail;
        partial void OnIsRoutingToVoicemailChanging(bool value);
        partial void OnIsRoutingToVoicemailChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool IsTrunkToTrunk
        {
            get
            {
                return _IsTrunkToTrunk;
            }
            set
            {
                OnIsTrunkToTrunkChanging(value);
                ReportPropertyChanging("IsTrunkToTrunk");
                _IsTrunkToTrunk = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsTrunkToTrunk");
                OnIsTrunkToTrunkChanged();
            }
        }
        private bool _IsTrunkToTrunk;
        partial void OnIsTrunkToTrunkChanging(bool value);
        partial void OnIsTrunkToTrunkChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> QueueStartTime
        {
            get
            {
                return _QueueStartTime;
            }
            set
            {
                OnQueueStartTimeChanging(value);
                ReportPropertyChanging("QueueStartTime");
                _QueueStartTime = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QueueStartTime");
                OnQueueStartTimeChanged();
            }
        }
        private Nullable<global::System.DateTime> _QueueStartTime;
        partial void OnQueueStartTimeChanging(Nullable<global::System.DateTime> value);
        partial void OnQueueStartTimeChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool FrontEndedByVoicemail
        {
            get
            {
                return _FrontEndedByVoicemail;
            }
            set
            {
                OnFrontEndedByVoicemailChanging(value);
                ReportPropertyChanging("FrontEndedByVoicemail");
                _FrontEndedByVoicemail = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("FrontEndedByVoicemail");
                OnFrontEndedByVoicemailChanged();
            }
        }
        private bool _FrontEndedByVoicemail;
        partial void OnFrontEndedByVoicemailChanging(bool value);
        partial void OnFrontEndedByVoicemailChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public bool TransferReturn
        {
            get
            {
                return _TransferReturn;
            }
            set
            {
                OnTransferReturnChanging(value);
                ReportPropertyChanging("TransferReturn");
                _TransferReturn = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferReturn");
                OnTransferReturnChanged();
            }
        }
        private bool _TransferReturn;
        partial void OnTransferReturnChanging(bool value);
        partial void OnTransferReturnChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> TransferReturnHGID
        {
            get
            {
                return _TransferReturnHGID;
            }
            set
            {
                OnTransferReturnHGIDChanging(value);
                ReportPropertyChanging("TransferReturnHGID");
                _TransferReturnHGID = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferReturnHGID");
                OnTransferReturnHGIDChanged();
            }
        }
        private Nullable<int> _TransferReturnHGID;
        partial void OnTransferReturnHGIDChanging(Nullable<int> value);
        partial void OnTransferReturnHGIDChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> OverflowIndex
        {
            get
            {
                return _OverflowIndex;
            }
            set
            {
                OnOverflowIndexChanging(value);
                ReportPropertyChanging("OverflowIndex");
                _OverflowIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("OverflowIndex");
                OnOverflowIndexChanged();
            }
        }
        private Nullable<int> _OverflowIndex;
        partial void OnOverflowIndexChanging(Nullable<int> value);
        partial void OnOverflowIndexChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> TransferIndex
        {
            get
            {
                return _TransferIndex;
            }
            set
            {
                OnTransferIndexChanging(value);
                ReportPropertyChanging("TransferIndex");
                _TransferIndex = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TransferIndex");
                OnTransferIndexChanged();
            }
        }
        private Nullable<int> _TransferIndex;
        partial void OnTransferIndexChanging(Nullable<int> value);
        partial void OnTransferIndexChanged();

        #endregion

    
        #region Navigation Properties
    
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblCallEnd_tblCallList", "tblCallList")]
        public tblCallList tblCallList
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallList>("CCRModel.FK_tblCallEnd_tblCallList", "tblCallList").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallList>("CCRModel.FK_tblCallEnd_tblCallList", "tblCallList").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<tblCallList> tblCallListReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblCallList>("CCRModel.FK_tblCallEnd_tblCallList", "tblCallList");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblCallList>("CCRModel.FK_tblCallEnd_tblCallList", "tblCallList", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblCallEnd_tblConference", "tblConference")]
        public tblConference tblConference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblConference>("CCRModel.FK_tblCallEnd_tblConference", "tblConference").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblConference>("CCRModel.FK_tblCallEnd_tblConference", "tblConference").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<tblConference> tblConferenceReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblConference>("CCRModel.FK_tblCallEnd_tblConference", "tblConference");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblConference>("CCRModel.FK_tblCallEnd_tblConference", "tblConference", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblCallEnd_tblSwitch", "tblSwitch")]
        public tblSwitch tblSwitch
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblCallEnd_tblSwitch", "tblSwitch").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblCallEnd_tblSwitch", "tblSwitch").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<tblSwitch> tblSwitchReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblSwitch>("CCRModel.FK_tblCallEnd_tblSwitch", "tblSwitch");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblSwitch>("CCRModel.FK_tblCallEnd_tblSwitch", "tblSwitch", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblCallEnd_tblTrunkChannel", "tblTrunkChannel")]
        public tblTrunkChannel tblTrunkChannel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkChannel>("CCRModel.FK_tblCallEnd_tblTrunkChannel", "tblTrunkChannel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkChannel>("CCRModel.FK_tblCallEnd_tblTrunkChannel", "tblTrunkChannel").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<tblTrunkChannel> tblTrunkChannelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblTrunkChannel>("CCRModel.FK_tblCallEnd_tblTrunkChannel", "tblTrunkChannel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblTrunkChannel>("CCRModel.FK_tblCallEnd_tblTrunkChannel", "tblTrunkChannel", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblCallEnd_tblUsers", "tblUser")]
        public tblUser tblUser
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblCallEnd_tblUsers", "tblUser").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblCallEnd_tblUsers", "tblUser").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<tblUser> tblUserReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblUser>("CCRModel.FK_tblCallEnd_tblUsers", "tblUser");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblUser>("CCRModel.FK_tblCallEnd_tblUsers", "tblUser", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblCallEnd_tblVoicemailChannel", "tblVoicemailChannel")]
        public tblVoicemailChannel tblVoicemailChannel
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblVoicemailChannel>("CCRModel.FK_tblCallEnd_tblVoicemailChannel", "tblVoicemailChannel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblVoicemailChannel>("CCRModel.FK_tblCallEnd_tblVoicemailChannel", "tblVoicemailChannel").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<tblVoicemailChannel> tblVoicemailChannelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<tblVoicemailChannel>("CCRModel.FK_tblCallEnd_tblVoicemailChannel", "tblVoicemailChannel");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<tblVoicemailChannel>("CCRModel.FK_tblCallEnd_tblVoicemailChannel", "tblVoicemailChannel", value);
                }
            }
        }
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("CCRModel", "FK_tblVMSelection_tblCallEnd", "tblVoicemailSelection")]
        public EntityCollection<tblVoicemailSelection> tblVoicemailSelections
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<tblVoicemailSelection>("CCRModel.FK_tblVMSelection_tblCallEnd", "tblVoicemailSelection");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<tblVoicemailSelection>("CCRModel.FK_tblVMSelection_tblCallEnd", "tblVoicemailSelection", value);
                }
            }
        }

        #endregion

    }
}
