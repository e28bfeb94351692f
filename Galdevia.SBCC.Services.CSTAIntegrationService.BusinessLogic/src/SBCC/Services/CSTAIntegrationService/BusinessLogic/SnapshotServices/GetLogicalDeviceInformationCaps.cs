using System;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    
    
    /// <summary>
    ///Remarks/Guidance: May be omitted if None are requested.
    ///Capability: DEVICE_ INIT_FEATURE_KNOWLEDGE
    ///Requested Service: GetDeviceInfo
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class GetLogicalDeviceInformationCaps {
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///</summary>
        private bool privateDataInReqField;
        
        private bool privateDataInReqFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE1
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool namedDeviceTypeInAckField;
        
        private bool namedDeviceTypeInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE2
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool shortFormDeviceIDInAckField;
        
        private bool shortFormDeviceIDInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE3
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool miscMonitorCapsInAckField;
        
        private bool miscMonitorCapsInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE4
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxCallBacksInAckField;
        
        private bool maxCallBacksInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE5
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxAutoAnswerRingsInAckField;
        
        private bool maxAutoAnswerRingsInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE6
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxActiveCallsInAckField;
        
        private bool maxActiveCallsInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE7
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxHeldCallsInAckField;
        
        private bool maxHeldCallsInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE8
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxFwdSettingsInAckField;
        
        private bool maxFwdSettingsInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE9
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxDevicesInConfInAckField;
        
        private bool maxDevicesInConfInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///</summary>
        private bool transAndConfSetupParameterField;
        
        private bool transAndConfSetupParameterFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE10
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool transAndConfSetupConsultationInAckField;
        
        private bool transAndConfSetupConsultationInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE11
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool transAndConfSetupHoldMakeInAckField;
        
        private bool transAndConfSetupHoldMakeInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE12
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool transAndConfSetupAlternateInAckField;
        
        private bool transAndConfSetupAlternateInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE13
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool transAndConfSetupTwoCallsHoldInAckField;
        
        private bool transAndConfSetupTwoCallsHoldInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE14
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool transAndConfSetupTwoCallsConnectedInAckField;
        
        private bool transAndConfSetupTwoCallsConnectedInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE15
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool mediaClassSupportInAckField;
        
        private bool mediaClassSupportInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE16
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool connectionRateListInAckField;
        
        private bool connectionRateListInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE17
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool delayToleranceListInAckField;
        
        private bool delayToleranceListInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE18
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool numberOfChannelsInAckField;
        
        private bool numberOfChannelsInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE19
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxChannelBindInAckField;
        
        private bool maxChannelBindInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE_0
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool privateDataInAckField;
        
        private bool privateDataInAckFieldSpecified;
        
        /// <summary>
        ///Mandatory response. Indicates if the switch provided private data in the request.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///</summary>
        public bool privateDataInReq {
            get {
                return this.privateDataInReqField;
            }
            set {
                this.privateDataInReqField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInReqSpecified {
            get {
                return this.privateDataInReqFieldSpecified;
            }
            set {
                this.privateDataInReqFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the namedDeviceTypeInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool namedDeviceTypeInAck {
            get {
                return this.namedDeviceTypeInAckField;
            }
            set {
                this.namedDeviceTypeInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool namedDeviceTypeInAckSpecified {
            get {
                return this.namedDeviceTypeInAckFieldSpecified;
            }
            set {
                this.namedDeviceTypeInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the shortFormDeviceIDInAck Parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool shortFormDeviceIDInAck {
            get {
                return this.shortFormDeviceIDInAckField;
            }
            set {
                this.shortFormDeviceIDInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool shortFormDeviceIDInAckSpecified {
            get {
                return this.shortFormDeviceIDInAckFieldSpecified;
            }
            set {
                this.shortFormDeviceIDInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports miscMonitorCapsInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool miscMonitorCapsInAck {
            get {
                return this.miscMonitorCapsInAckField;
            }
            set {
                this.miscMonitorCapsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool miscMonitorCapsInAckSpecified {
            get {
                return this.miscMonitorCapsInAckFieldSpecified;
            }
            set {
                this.miscMonitorCapsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports maxCallBacksInAck parameter. Note that this parameter would be mandatory for an implementation (i. e., not optional is the Switch supports Callbacks).
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxCallBacksInAck {
            get {
                return this.maxCallBacksInAckField;
            }
            set {
                this.maxCallBacksInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxCallBacksInAckSpecified {
            get {
                return this.maxCallBacksInAckFieldSpecified;
            }
            set {
                this.maxCallBacksInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxAutoAnswerRingsInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxAutoAnswerRingsInAck {
            get {
                return this.maxAutoAnswerRingsInAckField;
            }
            set {
                this.maxAutoAnswerRingsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxAutoAnswerRingsInAckSpecified {
            get {
                return this.maxAutoAnswerRingsInAckFieldSpecified;
            }
            set {
                this.maxAutoAnswerRingsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxActiveCallsInAck parameter. Note that this is mandatory for an Inband implementation (i.e., not optional if Inband supported).
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxActiveCallsInAck {
            get {
                return this.maxActiveCallsInAckField;
            }
            set {
                this.maxActiveCallsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxActiveCallsInAckSpecified {
            get {
                return this.maxActiveCallsInAckFieldSpecified;
            }
            set {
                this.maxActiveCallsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxHeldCallsInAck parameter. Note that this is mandatory for an Inband implementation (i.e., not optional if Inband supported).
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxHeldCallsInAck {
            get {
                return this.maxHeldCallsInAckField;
            }
            set {
                this.maxHeldCallsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxHeldCallsInAckSpecified {
            get {
                return this.maxHeldCallsInAckFieldSpecified;
            }
            set {
                this.maxHeldCallsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxFwdSettingsInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxFwdSettingsInAck {
            get {
                return this.maxFwdSettingsInAckField;
            }
            set {
                this.maxFwdSettingsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxFwdSettingsInAckSpecified {
            get {
                return this.maxFwdSettingsInAckFieldSpecified;
            }
            set {
                this.maxFwdSettingsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxDevicesInConfInAck parameter. Note that this is mandatory for an implementation if switch supports conferencing.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxDevicesInConfInAck {
            get {
                return this.maxDevicesInConfInAckField;
            }
            set {
                this.maxDevicesInConfInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDevicesInConfInAckSpecified {
            get {
                return this.maxDevicesInConfInAckFieldSpecified;
            }
            set {
                this.maxDevicesInConfInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///</summary>
        public bool transAndConfSetupParameter {
            get {
                return this.transAndConfSetupParameterField;
            }
            set {
                this.transAndConfSetupParameterField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupParameterSpecified {
            get {
                return this.transAndConfSetupParameterFieldSpecified;
            }
            set {
                this.transAndConfSetupParameterFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the transAndConfSetupConsultationInAck parameter. Note that this would be mandatory for an Inband implementation (i .e., not optional if Inband supported).
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool transAndConfSetupConsultationInAck {
            get {
                return this.transAndConfSetupConsultationInAckField;
            }
            set {
                this.transAndConfSetupConsultationInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupConsultationInAckSpecified {
            get {
                return this.transAndConfSetupConsultationInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupConsultationInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response. Indicates if the switch supports HoldMake transfer/ conference (response not mandatory if neither Inband nor DDDT supported)
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool transAndConfSetupHoldMakeInAck {
            get {
                return this.transAndConfSetupHoldMakeInAckField;
            }
            set {
                this.transAndConfSetupHoldMakeInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupHoldMakeInAckSpecified {
            get {
                return this.transAndConfSetupHoldMakeInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupHoldMakeInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response. Indicates if the switch supports Alternate transfer/conference (response not mandatory if neither Inband nor DDDT supported)
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool transAndConfSetupAlternateInAck {
            get {
                return this.transAndConfSetupAlternateInAckField;
            }
            set {
                this.transAndConfSetupAlternateInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupAlternateInAckSpecified {
            get {
                return this.transAndConfSetupAlternateInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupAlternateInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the transAndConfSetupTwoCallsHoldInAck parameter. Note that this would be mandatory for an Inband implementation.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool transAndConfSetupTwoCallsHoldInAck {
            get {
                return this.transAndConfSetupTwoCallsHoldInAckField;
            }
            set {
                this.transAndConfSetupTwoCallsHoldInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupTwoCallsHoldInAckSpecified {
            get {
                return this.transAndConfSetupTwoCallsHoldInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupTwoCallsHoldInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the transAndConfSetupTwoCallsConnectedInAck parameter. Note that this would be mandatory for an Inband implementation.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool transAndConfSetupTwoCallsConnectedInAck {
            get {
                return this.transAndConfSetupTwoCallsConnectedInAckField;
            }
            set {
                this.transAndConfSetupTwoCallsConnectedInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool transAndConfSetupTwoCallsConnectedInAckSpecified {
            get {
                return this.transAndConfSetupTwoCallsConnectedInAckFieldSpecified;
            }
            set {
                this.transAndConfSetupTwoCallsConnectedInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the mediaClassSupportInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool mediaClassSupportInAck {
            get {
                return this.mediaClassSupportInAckField;
            }
            set {
                this.mediaClassSupportInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool mediaClassSupportInAckSpecified {
            get {
                return this.mediaClassSupportInAckFieldSpecified;
            }
            set {
                this.mediaClassSupportInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports ConnectionRate list parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool connectionRateListInAck {
            get {
                return this.connectionRateListInAckField;
            }
            set {
                this.connectionRateListInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool connectionRateListInAckSpecified {
            get {
                return this.connectionRateListInAckFieldSpecified;
            }
            set {
                this.connectionRateListInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the delayToleranceListInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool delayToleranceListInAck {
            get {
                return this.delayToleranceListInAckField;
            }
            set {
                this.delayToleranceListInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool delayToleranceListInAckSpecified {
            get {
                return this.delayToleranceListInAckFieldSpecified;
            }
            set {
                this.delayToleranceListInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the numberOfChannelsInAck parameter.
        ///</summary>
        public bool numberOfChannelsInAck {
            get {
                return this.numberOfChannelsInAckField;
            }
            set {
                this.numberOfChannelsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numberOfChannelsInAckSpecified {
            get {
                return this.numberOfChannelsInAckFieldSpecified;
            }
            set {
                this.numberOfChannelsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxChannelBindInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxChannelBindInAck {
            get {
                return this.maxChannelBindInAckField;
            }
            set {
                this.maxChannelBindInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxChannelBindInAckSpecified {
            get {
                return this.maxChannelBindInAckFieldSpecified;
            }
            set {
                this.maxChannelBindInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if requested). Indicates if the switch supports this private data.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: The following privateDataInAck is used to indicate if the Switch supports the transAndConfSetupMethodsInAck private data.
        ///</summary>
        public bool privateDataInAck {
            get {
                return this.privateDataInAckField;
            }
            set {
                this.privateDataInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool privateDataInAckSpecified {
            get {
                return this.privateDataInAckFieldSpecified;
            }
            set {
                this.privateDataInAckFieldSpecified = value;
            }
        }
    }
}
