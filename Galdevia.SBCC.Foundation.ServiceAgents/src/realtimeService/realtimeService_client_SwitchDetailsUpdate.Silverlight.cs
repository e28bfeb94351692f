namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System.Runtime.Serialization;
    using System;
    using System.Diagnostics;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchDetailsUpdate", Namespace="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/DataContracts")]
    public class SwitchDetailsUpdate : object, System.ComponentModel.INotifyPropertyChanged {
        private string daIPAddressField;
        private System.Guid daRegistrationField;

        private string domainField;

        private string firmWareVersionField;

        private string ipAddressField;

        private System.DateTime lastConfigMergeField;

        private long macAddressLowerField;
        private long macAddressUpperField;
        
        private SwitchConfigurationStatus statusField;

        private int switchIDField;

        private string switchNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string daIPAddress {
            get {
                return this.daIPAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.daIPAddressField, value) != true)) {
                    this.daIPAddressField = value;
                    this.RaisePropertyChanged("daIPAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid daRegistration {
            get {
                return this.daRegistrationField;
            }
            set {
                if ((this.daRegistrationField.Equals(value) != true)) {
                    this.daRegistrationField = value;
                    this.RaisePropertyChanged("daRegistration");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string domain {
            get {
                return this.domainField;
            }
            set {
                if ((object.ReferenceEquals(this.domainField, value) != true)) {
                    this.domainField = value;
                    this.RaisePropertyChanged("domain");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string firmWareVersion {
            get {
                return this.firmWareVersionField;
            }
            set {
                if ((object.ReferenceEquals(this.firmWareVersionField, value) != true)) {
                    this.firmWareVersionField = value;
                    this.RaisePropertyChanged("firmWareVersion");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ipAddress {
            get {
                return this.ipAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.ipAddressField, value) != true)) {
                    this.ipAddressField = value;
                    this.RaisePropertyChanged("ipAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime lastConfigMerge {
            get {
                return this.lastConfigMergeField;
            }
            set {
                if ((this.lastConfigMergeField.Equals(value) != true)) {
                    this.lastConfigMergeField = value;
                    this.RaisePropertyChanged("lastConfigMerge");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long macAddressLower {
            get {
                return this.macAddressLowerField;
            }
            set {
                if ((this.macAddressLowerField.Equals(value) != true)) {
                    this.macAddressLowerField = value;
                    this.RaisePropertyChanged("macAddressLower");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long macAddressUpper {
            get {
                return this.macAddressUpperField;
            }
            set {
                if ((this.macAddressUpperField.Equals(value) != true)) {
                    this.macAddressUpperField = value;
                    this.RaisePropertyChanged("macAddressUpper");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SwitchConfigurationStatus status {
            get {
                return this.statusField;
            }
            set {
                if ((this.statusField.Equals(value) != true)) {
                    this.statusField = value;
                    this.RaisePropertyChanged("status");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int switchID {
            get {
                return this.switchIDField;
            }
            set {
                if ((this.switchIDField.Equals(value) != true)) {
                    this.switchIDField = value;
                    this.RaisePropertyChanged("switchID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string switchName {
            get {
                return this.switchNameField;
            }
            set {
                if ((object.ReferenceEquals(this.switchNameField, value) != true)) {
                    this.switchNameField = value;
                    this.RaisePropertyChanged("switchName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
