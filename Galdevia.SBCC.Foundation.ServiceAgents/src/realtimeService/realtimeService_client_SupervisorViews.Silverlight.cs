namespace Galdevia.SBCC.Foundation.ServiceAgents.realtimeService {
    using System.Runtime.Serialization;
    using System;
    using System.Diagnostics;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SupervisorViewItem", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.Sbcc.RealTimeStatsDataService.Da" +
        "taContracts")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class SupervisorViewItem : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool alarmEnabledField;
        
        private int viewIdField;
        
        private string viewNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool alarmEnabled {
            get {
                return this.alarmEnabledField;
            }
            set {
                if ((this.alarmEnabledField.Equals(value) != true)) {
                    this.alarmEnabledField = value;
                    this.RaisePropertyChanged("alarmEnabled");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int viewId {
            get {
                return this.viewIdField;
            }
            set {
                if ((this.viewIdField.Equals(value) != true)) {
                    this.viewIdField = value;
                    this.RaisePropertyChanged("viewId");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string viewName {
            get {
                return this.viewNameField;
            }
            set {
                if ((object.ReferenceEquals(this.viewNameField, value) != true)) {
                    this.viewNameField = value;
                    this.RaisePropertyChanged("viewName");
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
