namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System.Runtime.Serialization;
    using System;
    using System.Diagnostics;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HG", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Da" +
        "taContracts")]
    public class HG : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool AgentHuntGroupField;
        
        private System.DateTime CreateDateField;
        
        private System.DateTime DestroyDateField;

        private string ExtensionField;

        private int HGIDField;

        private string NameField;

        private int SwitchIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AgentHuntGroup {
            get {
                return this.AgentHuntGroupField;
            }
            set {
                if ((this.AgentHuntGroupField.Equals(value) != true)) {
                    this.AgentHuntGroupField = value;
                    this.RaisePropertyChanged("AgentHuntGroup");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime CreateDate {
            get {
                return this.CreateDateField;
            }
            set {
                if ((this.CreateDateField.Equals(value) != true)) {
                    this.CreateDateField = value;
                    this.RaisePropertyChanged("CreateDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DestroyDate {
            get {
                return this.DestroyDateField;
            }
            set {
                if ((this.DestroyDateField.Equals(value) != true)) {
                    this.DestroyDateField = value;
                    this.RaisePropertyChanged("DestroyDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Extension {
            get {
                return this.ExtensionField;
            }
            set {
                if ((object.ReferenceEquals(this.ExtensionField, value) != true)) {
                    this.ExtensionField = value;
                    this.RaisePropertyChanged("Extension");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int HGID {
            get {
                return this.HGIDField;
            }
            set {
                if ((this.HGIDField.Equals(value) != true)) {
                    this.HGIDField = value;
                    this.RaisePropertyChanged("HGID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SwitchID {
            get {
                return this.SwitchIDField;
            }
            set {
                if ((this.SwitchIDField.Equals(value) != true)) {
                    this.SwitchIDField = value;
                    this.RaisePropertyChanged("SwitchID")
;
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
