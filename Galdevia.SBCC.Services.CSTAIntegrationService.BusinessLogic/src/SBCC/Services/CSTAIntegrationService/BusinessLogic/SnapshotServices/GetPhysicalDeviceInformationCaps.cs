using System;
namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices {
    
    
    /// <summary>
    ///If this capability cannot be supported by an implementation, no matter what the configuration, then no statement is made about the response/argument. For capabilities with both an argument and a response, this means that the conformance statement may apply to either the argument or the response, but if an implementation chooses to conform to that statement, it must chose between conformance to the argument and conformance to the response. If neither is chosen, the capability is not supported by that implementation. For capabilities with only a response/argument, this means what is says.
    ///Conformance Statement:
    ///Applies only to the response message. Must be returned if the implementation supports the capability. Obviously, the implementation can only fill in values of True in case when the capability is supported.
    ///Note: This capability is expected to be supported only if the Switch supports a single physical device that appears as a distinct logical device for client applications.
    ///</summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPhysicalDeviceInformationCaps {
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///</summary>
        private bool privateDataInReqField;
        
        private bool privateDataInReqFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE_0
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool namedDeviceTypesInAckField;
        
        private bool namedDeviceTypesInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE1
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool otherLogicalDeviceListInAckField;
        
        private bool otherLogicalDeviceListInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE2
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool deviceModelNameInAckField;
        
        private bool deviceModelNameInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE3
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxDisplaysInAckField;
        
        private bool maxDisplaysInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///</summary>
        private bool maxButtonsInAckField;
        
        private bool maxButtonsInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE4
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxLampsInAckField;
        
        private bool maxLampsInAckFieldSpecified;
        
        /// <summary>
        ///Remarks/Guidance: May be omitted if False.
        ///Capability: DEVICE_GET_FEATURE5
        ///Requested Service: GetDeviceInfo
        ///</summary>
        private bool maxRingPatternsInAckField;
        
        private bool maxRingPatternsInAckFieldSpecified;
        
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
        ///Mandatory response (if supported). Indicates if the switch supports the namedDeviceTypesInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool namedDeviceTypesInAck {
            get {
                return this.namedDeviceTypesInAckField;
            }
            set {
                this.namedDeviceTypesInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool namedDeviceTypesInAckSpecified {
            get {
                return this.namedDeviceTypesInAckFieldSpecified;
            }
            set {
                this.namedDeviceTypesInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the otherLogicalDeviceListInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool otherLogicalDeviceListInAck {
            get {
                return this.otherLogicalDeviceListInAckField;
            }
            set {
                this.otherLogicalDeviceListInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool otherLogicalDeviceListInAckSpecified {
            get {
                return this.otherLogicalDeviceListInAckFieldSpecified;
            }
            set {
                this.otherLogicalDeviceListInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). This is true if the physical device has an Ethernet (or other) interface for connecting to a LAN. Indicates if the switch supports the neLogicalDeviceListInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool deviceModelNameInAck {
            get {
                return this.deviceModelNameInAckField;
            }
            set {
                this.deviceModelNameInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool deviceModelNameInAckSpecified {
            get {
                return this.deviceModelNameInAckFieldSpecified;
            }
            set {
                this.deviceModelNameInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxDisplaysInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxDisplaysInAck {
            get {
                return this.maxDisplaysInAckField;
            }
            set {
                this.maxDisplaysInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxDisplaysInAckSpecified {
            get {
                return this.maxDisplaysInAckFieldSpecified;
            }
            set {
                this.maxDisplaysInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxButtonsInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxButtonsInAck {
            get {
                return this.maxButtonsInAckField;
            }
            set {
                this.maxButtonsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxButtonsInAckSpecified {
            get {
                return this.maxButtonsInAckFieldSpecified;
            }
            set {
                this.maxButtonsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxLampsInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxLampsInAck {
            get {
                return this.maxLampsInAckField;
            }
            set {
                this.maxLampsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxLampsInAckSpecified {
            get {
                return this.maxLampsInAckFieldSpecified;
            }
            set {
                this.maxLampsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if supported). Indicates if the switch supports the maxRingPatternsInAck parameter.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: May be omitted if False.
        ///Requested Service: GetDeviceInfo
        ///</summary>
        public bool maxRingPatternsInAck {
            get {
                return this.maxRingPatternsInAckField;
            }
            set {
                this.maxRingPatternsInAckField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool maxRingPatternsInAckSpecified {
            get {
                return this.maxRingPatternsInAckFieldSpecified;
            }
            set {
                this.maxRingPatternsInAckFieldSpecified = value;
            }
        }
        
        /// <summary>
        ///Mandatory response (if requested). Indicates if the switch supports this private data.
        ///Type:10 Base CSTA Data Type: Boolean
        ///Remarks/Guidance: The following is described in third-party CSTA application Protocol Reference [3]. Please refer to that document for further details.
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
