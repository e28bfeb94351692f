namespace Galdevia.SBCC.Services.CSTAIntegrationService.BusinessLogic.SnapshotServices
{
    using System.Diagnostics;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ecma-international.org/standards/ecma-323/csta/ed4")]
    public class LogicalServList {
    
        private CallBackNonCallRelCaps callBackNonCallRelField;
    
        private CallBackMsgNonCallRelCaps callBackMsgNonCallRelField;
    
        private CancelCallBackCaps cancelCallBackField;
    
        private CancelCallBackMsgCaps cancelCallBackMsgField;
    
        private GetAgentStateCaps getAgentStateField;
    
        private GetAutoAnswerCaps getAutoAnswerField;
    
        private GetAutoWorkModeCaps getAutoWorkModeField;
    
        private GetCallBackCaps getCallBackField;
    
        private GetCallerIDStatusCaps getCallerIDStatusField;
    
        private GetDoNotDisturbCaps getDoNotDisturbField;
    
        private GetForwardingCaps getForwardingField;
    
        private GetLastNumberDialedCaps getLastNumberDialedField;
    
        private GetRouteingModeCaps getRouteingModeField;
    
        private SetAgentStateCaps setAgentStateField;
    
        private SetAutoAnswerCaps setAutoAnswerField;
    
        private SetAutoWorkModeCaps setAutoWorkModeField;
    
        private SetCallerIDStatusCaps setCallerIDStatusField;
    
        private SetDoNotDisturbCaps setDoNotDisturbField;
    
        private SetForwardingCaps setForwardingField;
    
        private SetRouteingModeCaps setRouteingModeField;
    
        public CallBackNonCallRelCaps callBackNonCallRel {
            get {
                return this.callBackNonCallRelField;
            }
            set {
                this.callBackNonCallRelField = value;
            }
        }
    
        public CallBackMsgNonCallRelCaps callBackMsgNonCallRel {
            get {
                return this.callBackMsgNonCallRelField;
            }
            set {
                this.callBackMsgNonCallRelField = value;
            }
        }
    
        public CancelCallBackCaps cancelCallBack {
            get {
                return this.cancelCallBackField;
            }
            set {
                this.cancelCallBackField = value;
            }
        }
    
        public CancelCallBackMsgCaps cancelCallBackMsg {
            get {
                return this.cancelCallBackMsgField;
            }
            set {
                this.cancelCallBackMsgField = value;
            }
        }
    
        public GetAgentStateCaps getAgentState {
            get {
                return this.getAgentStateField;
            }
            set {
                this.getAgentStateField = value;
            }
        }
    
        public GetAutoAnswerCaps getAutoAnswer {
            get {
                return this.getAutoAnswerField;
            }
            set {
                this.getAutoAnswerField = value;
            }
        }
    
        public GetAutoWorkModeCaps getAutoWorkMode {
            get {
                return this.getAutoWorkModeField;
            }
            set {
                this.getAutoWorkModeField = value;
            }
        }
    
        public GetCallBackCaps getCallBack {
            get {
                return this.getCallBackField;
            }
            set {
                this.getCallBackField = value;
            }
        }
    
        public GetCallerIDStatusCaps getCallerIDStatus {
            get {
                return this.getCallerIDStatusField;
            }
            set {
                this.getCallerIDStatusField = value;
            }
        }
    
        public GetDoNotDisturbCaps getDoNotDisturb {
            get {
                return this.getDoNotDisturbField;
            }
            set {
                this.getDoNotDisturbField = value;
            }
        }
    
        public GetForwardingCaps getForwarding {
            get {
                return this.getForwardingField;
            }
            set {
                this.getForwardingField = value;
            }
        }
    
        public GetLastNumberDialedCaps getLastNumberDialed {
            get {
                return this.getLastNumberDialedField;
            }
            set {
                this.getLastNumberDialedField = value;
            }
        }
    
        public GetRouteingModeCaps getRouteingMode {
            get {
                return this.getRouteingModeField;
            }
            set {
                this.getRouteingModeField = value;
            }
        }
    
        public SetAgentStateCaps setAgentState {
            get {
                return this.setAgentStateField;
            }
            set {
                this.setAgentStateField = value;
            }
        }
    
        public SetAutoAnswerCaps setAutoAnswer {
            get {
                return this.setAutoAnswerField;
            }
            set {
                this.setAutoAnswerField = value;
            }
        }
    
        public SetAutoWorkModeCaps setAutoWorkMode {
            get {
                return this.setAutoWorkModeField;
            }
            set {
                this.setAutoWorkModeField = value;
            }
        }
    
        public SetCallerIDStatusCaps setCallerIDStatus {
            get {
                return this.setCallerIDStatusField;
            }
            set {
                this.setCallerIDStatusField = value;
            }
        }
    
        public SetDoNotDisturbCaps setDoNotDisturb {
            get {
                return this.setDoNotDisturbField;
            }
            set {
                this.setDoNotDisturbField = value;
            }
        }
    
        public SetForwardingCaps setForwarding {
            get {
                return this.setForwardingField;
            }
            set {
                this.setForwardingField = value;
            }
        }
    
        public SetRouteingModeCaps setRouteingMode {
            get {
                return this.setRouteingModeField;
            }
            set {
                this.setRouteingModeField = value;
            }
        }
    }
}
