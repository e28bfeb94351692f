namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System.Runtime.Serialization;
    using System;
    using System.Diagnostics;
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SwitchConnectionStatusUpdate", Namespace="http://Galdevia.com/Sbcc/RealTimeStat/2008/01/DataContracts")]
    public class SwitchConnectionStatusUpdate : object, System.ComponentModel.INotifyPropertyChanged {
        
        private DASwitchLinkOperationalStatus linkStatusField;
        
        private System.DateTime linkTimeStampField;
        
        private int switchIDField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DASwitchLinkOperationalStatus linkStatus {
            get {
                return this.linkStatusField;
            }
            set {
                if ((this.linkStatusField.Equals(value) != true)) {
                    this.linkStatusField = value;
                    this.RaisePropertyChanged("linkStatus");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime linkTimeStamp {
            get {
                return this.linkTimeStampField;
            }
            set {
                if ((this.linkTimeStampField.Equals(value) != true)) {
                    this.linkTimeStampField = value;
                    this.RaisePropertyChanged("linkTimeStamp");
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

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
