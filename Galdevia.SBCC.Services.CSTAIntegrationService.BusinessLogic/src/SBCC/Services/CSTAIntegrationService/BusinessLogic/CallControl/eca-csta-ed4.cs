namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.CallControl {
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MediaClass {
        
        private bool voiceField;
        
        private bool voiceFieldSpecified;
        
        private bool dataField;
        
        private bool dataFieldSpecified;
        
        private bool imageField;
        
        private bool imageFieldSpecified;
        
        private bool audioField;
        
        private bool audioFieldSpecified;
        
        private bool otherField;
        
        private bool otherFieldSpecified;
        
        private bool notKnownField;
        
        private bool notKnownFieldSpecified;
        
        private bool chatField;
        
        private bool chatFieldSpecified;
        
        private bool emailField;
        
        private bool emailFieldSpecified;
        
        private bool messageField;
        
        private bool messageFieldSpecified;
        
        private bool imField;
        
        private bool imFieldSpecified;
        
        private bool smsField;
        
        private bool smsFieldSpecified;
        
        private bool mmsField;
        
        private bool mmsFieldSpecified;
        
        public bool voice {
            get {
                return this.voiceField;
            }
            set {
                this.voiceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voiceSpecified {
            get {
                return this.voiceFieldSpecified;
            }
            set {
                this.voiceFieldSpecified = value;
            }
        }
        
        public bool data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataSpecified {
            get {
                return this.dataFieldSpecified;
            }
            set {
                this.dataFieldSpecified = value;
            }
        }
        
        public bool image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imageSpecified {
            get {
                return this.imageFieldSpecified;
            }
            set {
                this.imageFieldSpecified = value;
            }
        }
        
        public bool audio {
            get {
                return this.audioField;
            }
            set {
                this.audioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool audioSpecified {
            get {
                return this.audioFieldSpecified;
            }
            set {
                this.audioFieldSpecified = value;
            }
        }
        
        public bool other {
            get {
                return this.otherField;
            }
            set {
                this.otherField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherSpecified {
            get {
                return this.otherFieldSpecified;
            }
            set {
                this.otherFieldSpecified = value;
            }
        }
        
        public bool notKnown {
            get {
                return this.notKnownField;
            }
            set {
                this.notKnownField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool notKnownSpecified {
            get {
                return this.notKnownFieldSpecified;
            }
            set {
                this.notKnownFieldSpecified = value;
            }
        }
        
        public bool chat {
            get {
                return this.chatField;
            }
            set {
                this.chatField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool chatSpecified {
            get {
                return this.chatFieldSpecified;
            }
            set {
                this.chatFieldSpecified = value;
            }
        }
        
        public bool email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool emailSpecified {
            get {
                return this.emailFieldSpecified;
            }
            set {
                this.emailFieldSpecified = value;
            }
        }
        
        public bool message {
            get {
                return this.messageField;
            }
            set {
                this.messageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSpecified {
            get {
                return this.messageFieldSpecified;
            }
            set {
                this.messageFieldSpecified = value;
            }
        }
        
        public bool im {
            get {
                return this.imField;
            }
            set {
                this.imField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool imSpecified {
            get {
                return this.imFieldSpecified;
            }
            set {
                this.imFieldSpecified = value;
            }
        }
        
        public bool sms {
            get {
                return this.smsField;
            }
            set {
                this.smsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool smsSpecified {
            get {
                return this.smsFieldSpecified;
            }
            set {
                this.smsFieldSpecified = value;
            }
        }
        
        public bool mms {
            get {
                return this.mmsField;
            }
            set {
                this.mmsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mmsSpecified {
            get {
                return this.mmsFieldSpecified;
            }
            set {
                this.mmsFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MediaCallCharacteristics {
        
        private MediaClass mediaClassField;
        
        private long connectionRateField;

        private bool connectionRateFieldSpecified;
        
        private bitRateEnum bitRateField;
        
        private long delayToleranceField;

        private bool delayToleranceFieldSpecified;
        
        private switchingSubDomainCCIETypeEnum switchingSubDomainCCIETypeField;
        
        private bool switchingSubDomainCCIETypeFieldSpecified;
        
        private string switchingSubDomainInformationElementsField;

        public MediaCallCharacteristics() {
            this.bitRateField = bitRateEnum.constant;
        }
        
        public MediaClass mediaClass {
            get {
                return this.mediaClassField;
            }
            set {
                this.mediaClassField = value;
            }
        }
        
        public long connectionRate {
            get {
                return this.connectionRateField;
            }
            set {
                this.connectionRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionRateSpecified {
            get {
                return this.connectionRateFieldSpecified;
            }
            set {
                this.connectionRateFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(bitRateEnum.constant)]
        public bitRateEnum bitRate {
            get {
                return this.bitRateField;
            }
            set {
                this.bitRateField = value;
            }
        }
        
        public long delayTolerance {
            get {
                return this.delayToleranceField;
            }
            set {
                this.delayToleranceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayToleranceSpecified {
            get {
                return this.delayToleranceFieldSpecified;
            }
            set {
                this.delayToleranceFieldSpecified = value;
            }
        }
        
        public switchingSubDomainCCIETypeEnum switchingSubDomainCCIEType {
            get {
                return this.switchingSubDomainCCIETypeField;
            }
            set {
                this.switchingSubDomainCCIETypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool switchingSubDomainCCIETypeSpecified {
            get {
                return this.switchingSubDomainCCIETypeFieldSpecified;
            }
            set {
                this.switchingSubDomainCCIETypeFieldSpecified = value;
            }
        }
        
        public string switchingSubDomainInformationElements {
            get {
                return this.switchingSubDomainInformationElementsField;
            }
            set {
                this.switchingSubDomainInformationElementsField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnectionInformation {
        
        private flowDirectionEnum flowDirectionField;
        
        private bool flowDirectionFieldSpecified;
        
        private long numberOfChannelsField;
        
        private string mediaSessionInfoField;

        public ConnectionInformation() {
            this.numberOfChannelsField = ((long)(1));
        }
        
        public flowDirectionEnum flowDirection {
            get {
                return this.flowDirectionField;
            }
            set {
                this.flowDirectionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool flowDirectionSpecified {
            get {
                return this.flowDirectionFieldSpecified;
            }
            set {
                this.flowDirectionFieldSpecified = value;
            }
        }
        
        [System.ComponentModel.DefaultValueAttribute(typeof(long), "1")]
        public long numberOfChannels {
            get {
                return this.numberOfChannelsField;
            }
            set {
                this.numberOfChannelsField = value;
            }
        }
        
        public string mediaSessionInfo {
            get {
                return this.mediaSessionInfoField;
            }
            set {
                this.mediaSessionInfoField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrivateEventCaps))]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class Empty {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PrivateEventCaps : Empty {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnectionListItem {
        
        private ConnectionID newConnectionField;
        
        private ConnectionID oldConnectionField;
        
        private ConnectionListItemEndpoint endpointField;
        
        private ConnectionListItemAssociatedNID associatedNIDField;

        private ConnectionInformation resultingConnectionInfoField;
        
        public ConnectionID newConnection {
            get {
                return this.newConnectionField;
            }
            set {
                this.newConnectionField = value;
            }
        }
        
        public ConnectionID oldConnection {
            get {
                return this.oldConnectionField;
            }
            set {
                this.oldConnectionField = value;
            }
        }
        
        public ConnectionListItemEndpoint endpoint {
            get {
                return this.endpointField;
            }
            set {
                this.endpointField = value;
            }
        }
        
        public ConnectionListItemAssociatedNID associatedNID {
            get {
                return this.associatedNIDField;
            }
            set {
                this.associatedNIDField = value;
            }
        }
        
        public ConnectionInformation resultingConnectionInfo {
            get {
                return this.resultingConnectionInfoField;
            }
            set {
                this.resultingConnectionInfoField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnectionListItemEndpoint {
        
        private DeviceID deviceIDField;
        
        private Empty notKnownField;

        private Empty restrictedField;
        
        public DeviceID deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        public Empty notKnown {
            get {
                return this.notKnownField;
            }
            set {
                this.notKnownField = value;
            }
        }
        
        public Empty restricted {
            get {
                return this.restrictedField;
            }
            set {
                this.restrictedField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeviceID {
        
        private typeOfNumberEnum typeOfNumberField;
        
        private bool typeOfNumberFieldSpecified;
        
        private MediaClassComponents[] mediaClassField;
        
        private long connectionRateField;
        
        private bool connectionRateFieldSpecified;
        
        private bitRateEnum bitRateField;

        private bool bitRateFieldSpecified;
        
        private long delayToleranceField;
        
        private bool delayToleranceFieldSpecified;
        
        private switchingSubDomainCCIETypeEnum switchingSubDomainCCIETypeField;
        
        private bool switchingSubDomainCCIETypeFieldSpecified;
        
        private string switchingSubDomainInformationElementsField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public typeOfNumberEnum typeOfNumber {
            get {
                return this.typeOfNumberField;
            }
            set {
                this.typeOfNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool typeOfNumberSpecified {
            get {
                return this.typeOfNumberFieldSpecified;
            }
            set {
                this.typeOfNumberFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public MediaClassComponents[] mediaClass {
            get {
                return this.mediaClassField;
            }
            set {
                this.mediaClassField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long connectionRate {
            get {
                return this.connectionRateField;
            }
            set {
                this.connectionRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionRateSpecified {
            get {
                return this.connectionRateFieldSpecified;
            }
            set {
                this.connectionRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bitRateEnum bitRate {
            get {
                return this.bitRateField;
            }
            set {
                this.bitRateField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool bitRateSpecified {
            get {
                return this.bitRateFieldSpecified;
            }
            set {
                this.bitRateFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public long delayTolerance {
            get {
                return this.delayToleranceField;
            }
            set {
                this.delayToleranceField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayToleranceSpecified {
            get {
                return this.delayToleranceFieldSpecified;
            }
            set {
                this.delayToleranceFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public switchingSubDomainCCIETypeEnum switchingSubDomainCCIEType {
            get {
                return this.switchingSubDomainCCIETypeField;
            }
            set {
                this.switchingSubDomainCCIETypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool switchingSubDomainCCIETypeSpecified {
            get {
                return this.switchingSubDomainCCIETypeFieldSpecified;
            }
            set {
                this.switchingSubDomainCCIETypeFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string switchingSubDomainInformationElements {
            get {
                return this.switchingSubDomainInformationElementsField;
            }
            set {
                this.switchingSubDomainInformationElementsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnectionListItemAssociatedNID {
        
        private DeviceID deviceIDField;

        private Empty notKnownField;
        
        public DeviceID deviceID {
            get {
                return this.deviceIDField;
            }
            set {
                this.deviceIDField = value;
            }
        }
        
        public Empty notKnown {
            get {
                return this.notKnownField;
            }
            set {
                this.notKnownField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CallCharacteristics {
        
        private bool acdCallField;
        
        private bool acdCallFieldSpecified;
        
        private bool lowPriorityCallField;
        
        private bool lowPriorityCallFieldSpecified;
        
        private bool priorityCallField;
        
        private bool priorityCallFieldSpecified;
        
        private bool highPriorityCallField;
        
        private bool highPriorityCallFieldSpecified;
        
        private bool maintainanceCallField;
        
        private bool maintainanceCallFieldSpecified;
        
        private bool directAgentField;
        
        private bool directAgentFieldSpecified;
        
        private bool assistCallField;
        
        private bool assistCallFieldSpecified;
        
        private bool voiceUnitCallField;
        
        private bool voiceUnitCallFieldSpecified;
        
        private bool privateCallField;
        
        private bool privateCallFieldSpecified;
        
        private bool personalCallField;
        
        private bool personalCallFieldSpecified;
        
        private bool sensitiveCallField;
        
        private bool sensitiveCallFieldSpecified;
        
        private bool confidentialCallField;
        
        private bool confidentialCallFieldSpecified;
        
        private bool encryptedCallField;
        
        private bool encryptedCallFieldSpecified;
        
        public bool acdCall {
            get {
                return this.acdCallField;
            }
            set {
                this.acdCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool acdCallSpecified {
            get {
                return this.acdCallFieldSpecified;
            }
            set {
                this.acdCallFieldSpecified = value;
            }
        }
        
        public bool lowPriorityCall {
            get {
                return this.lowPriorityCallField;
            }
            set {
                this.lowPriorityCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool lowPriorityCallSpecified {
            get {
                return this.lowPriorityCallFieldSpecified;
            }
            set {
                this.lowPriorityCallFieldSpecified = value;
            }
        }
        
        public bool priorityCall {
            get {
                return this.priorityCallField;
            }
            set {
                this.priorityCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool priorityCallSpecified {
            get {
                return this.priorityCallFieldSpecified;
            }
            set {
                this.priorityCallFieldSpecified = value;
            }
        }
        
        public bool highPriorityCall {
            get {
                return this.highPriorityCallField;
            }
            set {
                this.highPriorityCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool highPriorityCallSpecified {
            get {
                return this.highPriorityCallFieldSpecified;
            }
            set {
                this.highPriorityCallFieldSpecified = value;
            }
        }
        
        public bool maintainanceCall {
            get {
                return this.maintainanceCallField;
            }
            set {
                this.maintainanceCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maintainanceCallSpecified {
            get {
                return this.maintainanceCallFieldSpecified;
            }
            set {
                this.maintainanceCallFieldSpecified = value;
            }
        }
        
        public bool directAgent {
            get {
                return this.directAgentField;
            }
            set {
                this.directAgentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool directAgentSpecified {
            get {
                return this.directAgentFieldSpecified;
            }
            set {
                this.directAgentFieldSpecified = value;
            }
        }
        
        public bool assistCall {
            get {
                return this.assistCallField;
            }
            set {
                this.assistCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool assistCallSpecified {
            get {
                return this.assistCallFieldSpecified;
            }
            set {
                this.assistCallFieldSpecified = value;
            }
        }
        
        public bool voiceUnitCall {
            get {
                return this.voiceUnitCallField;
            }
            set {
                this.voiceUnitCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool voiceUnitCallSpecified {
            get {
                return this.voiceUnitCallFieldSpecified;
            }
            set {
                this.voiceUnitCallFieldSpecified = value;
            }
        }
        
        public bool privateCall {
            get {
                return this.privateCallField;
            }
            set {
                this.privateCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateCallSpecified {
            get {
                return this.privateCallFieldSpecified;
            }
            set {
                this.privateCallFieldSpecified = value;
            }
        }
        
        public bool personalCall {
            get {
                return this.personalCallField;
            }
            set {
                this.personalCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool personalCallSpecified {
            get {
                return this.personalCallFieldSpecified;
            }
            set {
                this.personalCallFieldSpecified = value;
            }
        }
        
        public bool sensitiveCall {
            get {
                return this.sensitiveCallField;
            }
            set {
                this.sensitiveCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sensitiveCallSpecified {
            get {
                return this.sensitiveCallFieldSpecified;
            }
            set {
                this.sensitiveCallFieldSpecified = value;
            }
        }
        
        public bool confidentialCall {
            get {
                return this.confidentialCallField;
            }
            set {
                this.confidentialCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool confidentialCallSpecified {
            get {
                return this.confidentialCallFieldSpecified;
            }
            set {
                this.confidentialCallFieldSpecified = value;
            }
        }
        
        public bool encryptedCall {
            get {
                return this.encryptedCallField;
            }
            set {
                this.encryptedCallField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool encryptedCallSpecified {
            get {
                return this.encryptedCallFieldSpecified;
            }
            set {
                this.encryptedCallFieldSpecified = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CSTAPrivateData {
        
        private string stringField;
        
        private CSTAPrivateDataPrivate privateField;
        
        public string @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
        
        public CSTAPrivateDataPrivate @private {
            get {
                return this.privateField;
            }
            set {
                this.privateField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CSTAPrivateDataPrivate {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SecurityInfo {
        
        private string stringField;
        
        private SecurityInfoPrivate privateField;
        
        public string @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
        
        public SecurityInfoPrivate @private {
            get {
                return this.privateField;
            }
            set {
                this.privateField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SecurityInfoPrivate {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CSTASecurityData {
        
        private long messageSequenceNumberField;
        
        private bool messageSequenceNumberFieldSpecified;
        
        private string timeStampField;

        private SecurityInfo securityInfoField;
        
        public long messageSequenceNumber {
            get {
                return this.messageSequenceNumberField;
            }
            set {
                this.messageSequenceNumberField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool messageSequenceNumberSpecified {
            get {
                return this.messageSequenceNumberFieldSpecified;
            }
            set {
                this.messageSequenceNumberFieldSpecified = value;
            }
        }
        
        public string timeStamp {
            get {
                return this.timeStampField;
            }
            set {
                this.timeStampField = value;
            }
        }
        
        public SecurityInfo securityInfo {
            get {
                return this.securityInfoField;
            }
            set {
                this.securityInfoField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CSTACommonArguments {
        
        private CSTASecurityData securityField;

        private CSTAPrivateData privateDataField;
        
        public CSTASecurityData security {
            get {
                return this.securityField;
            }
            set {
                this.securityField = value;
            }
        }
        
        public CSTAPrivateData privateData {
            get {
                return this.privateDataField;
            }
            set {
                this.privateDataField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserData {
        
        private string stringField;
        
        private UserDataPrivate privateField;
        
        public string @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
        
        public UserDataPrivate @private {
            get {
                return this.privateField;
            }
            set {
                this.privateField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class UserDataPrivate {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute()]
        public System.Xml.XmlElement[] Any {
            get {
                return this.anyField;
            }
            set {
                this.anyField = value;
            }
        }
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3074")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CorrelatorData {
        
        private string stringField;
        
        private CorrelatorDataPrivate privateField;
        
        public string @string {
            get {
                return this.stringField;
            }
            set {
                this.stringField = value;
            }
        }
        
        public CorrelatorDataPrivate @private {
            get {
                return this.privateField;
            }
            set {
                this.privateField = value;
            }
        }
    }
}
