// Proxy data types of the wallboard message broker as a generated service reference holds them: produced from
// the broker's data contracts (034).
namespace Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService {
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ConnectMessage", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataContracts")]
    public partial class ConnectMessage : DuplexMessage {
        
        private int WallboardIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId {
            get {
                return this.WallboardIdField;
            }
            set {
                if ((this.WallboardIdField.Equals(value) != true)) {
                    this.WallboardIdField = value;
                    this.RaisePropertyChanged("WallboardId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DisconnectMessage", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataContracts")]
    public partial class DisconnectMessage : DuplexMessage {
        
        private int WallboardIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId {
            get {
                return this.WallboardIdField;
            }
            set {
                if ((this.WallboardIdField.Equals(value) != true)) {
                    this.WallboardIdField = value;
                    this.RaisePropertyChanged("WallboardId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="InstantMessage", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataContracts")]
    public partial class InstantMessage : DuplexMessage {
        
        private WallboardMessage MessageField;
        
        private string SessionIdField;
        
        private int WallboardIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WallboardMessage Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SessionIdField, value) != true)) {
                    this.SessionIdField = value;
                    this.RaisePropertyChanged("SessionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId {
            get {
                return this.WallboardIdField;
            }
            set {
                if ((this.WallboardIdField.Equals(value) != true)) {
                    this.WallboardIdField = value;
                    this.RaisePropertyChanged("WallboardId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="KeepAlive", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataContracts")]
    public partial class KeepAlive : DuplexMessage {
        
        private int WallboardIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId {
            get {
                return this.WallboardIdField;
            }
            set {
                if ((this.WallboardIdField.Equals(value) != true)) {
                    this.WallboardIdField = value;
                    this.RaisePropertyChanged("WallboardId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PlainMessage", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataContracts")]
    public partial class PlainMessage : DuplexMessage {
        
        private string MessageTextField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageText {
            get {
                return this.MessageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageTextField, value) != true)) {
                    this.MessageTextField = value;
                    this.RaisePropertyChanged("MessageText");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ReConnectMessage", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataContracts")]
    public partial class ReConnectMessage : DuplexMessage {
        
        private int WallboardIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId {
            get {
                return this.WallboardIdField;
            }
            set {
                if ((this.WallboardIdField.Equals(value) != true)) {
                    this.WallboardIdField = value;
                    this.RaisePropertyChanged("WallboardId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ScheduledMessage", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataContracts")]
    public partial class ScheduledMessage : DuplexMessage {
        
        private WallboardMessage MessageField;
        
        private string SessionIdField;
        
        private int WallboardIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WallboardMessage Message {
            get {
                return this.MessageField;
            }
            set {
                if ((object.ReferenceEquals(this.MessageField, value) != true)) {
                    this.MessageField = value;
                    this.RaisePropertyChanged("Message");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId {
            get {
                return this.SessionIdField;
            }
            set {
                if ((object.ReferenceEquals(this.SessionIdField, value) != true)) {
                    this.SessionIdField = value;
                    this.RaisePropertyChanged("SessionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId {
            get {
                return this.WallboardIdField;
            }
            set {
                if ((this.WallboardIdField.Equals(value) != true)) {
                    this.WallboardIdField = value;
                    this.RaisePropertyChanged("WallboardId");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WallboardMessage", Namespace="http://schemas.datacontract.org/2004/07/Galdevia.SBCC.WallboardMessageBroker.DataContracts")]
    public partial class WallboardMessage : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string endTimeField;
        
        private System.DateTime expiryDateField;
        
        private int frequencyField;
        
        private string guidField;
        
        private bool instantMessageField;
        
        private System.DateTime lastModifiedDateField;
        
        private string messageColourField;
        
        private int monthlyDayOfMonthField;
        
        private int monthlyDayOfWeekField;
        
        private int monthlyOccurenceField;
        
        private int monthlyOptionField;
        
        private System.DateTime serverTimeField;
        
        private string startTimeField;
        
        private int userIDField;
        
        private int wallboardDefinitionIdField;
        
        private int wallboardMessageIdField;
        
        private string wallboardMessageTextField;
        
        private string wallboardNameField;
        
        private string wallboardTaskNameField;
        
        private int weeklyDayOfWeekField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string endTime {
            get {
                return this.endTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.endTimeField, value) != true)) {
                    this.endTimeField = value;
                    this.RaisePropertyChanged("endTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime expiryDate {
            get {
                return this.expiryDateField;
            }
            set {
                if ((this.expiryDateField.Equals(value) != true)) {
                    this.expiryDateField = value;
                    this.RaisePropertyChanged("expiryDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int frequency {
            get {
                return this.frequencyField;
            }
            set {
                if ((this.frequencyField.Equals(value) != true)) {
                    this.frequencyField = value;
                    this.RaisePropertyChanged("frequency");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string guid {
            get {
                return this.guidField;
            }
            set {
                if ((object.ReferenceEquals(this.guidField, value) != true)) {
                    this.guidField = value;
                    this.RaisePropertyChanged("guid");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool instantMessage {
            get {
                return this.instantMessageField;
            }
            set {
                if ((this.instantMessageField.Equals(value) != true)) {
                    this.instantMessageField = value;
                    this.RaisePropertyChanged("instantMessage");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime lastModifiedDate {
            get {
                return this.lastModifiedDateField;
            }
            set {
                if ((this.lastModifiedDateField.Equals(value) != true)) {
                    this.lastModifiedDateField = value;
                    this.RaisePropertyChanged("lastModifiedDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string messageColour {
            get {
                return this.messageColourField;
            }
            set {
                if ((object.ReferenceEquals(this.messageColourField, value) != true)) {
                    this.messageColourField = value;
                    this.RaisePropertyChanged("messageColour");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int monthlyDayOfMonth {
            get {
                return this.monthlyDayOfMonthField;
            }
            set {
                if ((this.monthlyDayOfMonthField.Equals(value) != true)) {
                    this.monthlyDayOfMonthField = value;
                    this.RaisePropertyChanged("monthlyDayOfMonth");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int monthlyDayOfWeek {
            get {
                return this.monthlyDayOfWeekField;
            }
            set {
                if ((this.monthlyDayOfWeekField.Equals(value) != true)) {
                    this.monthlyDayOfWeekField = value;
                    this.RaisePropertyChanged("monthlyDayOfWeek");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int monthlyOccurence {
            get {
                return this.monthlyOccurenceField;
            }
            set {
                if ((this.monthlyOccurenceField.Equals(value) != true)) {
                    this.monthlyOccurenceField = value;
                    this.RaisePropertyChanged("monthlyOccurence");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int monthlyOption {
            get {
                return this.monthlyOptionField;
            }
            set {
                if ((this.monthlyOptionField.Equals(value) != true)) {
                    this.monthlyOptionField = value;
                    this.RaisePropertyChanged("monthlyOption");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime serverTime {
            get {
                return this.serverTimeField;
            }
            set {
                if ((this.serverTimeField.Equals(value) != true)) {
                    this.serverTimeField = value;
                    this.RaisePropertyChanged("serverTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string startTime {
            get {
                return this.startTimeField;
            }
            set {
                if ((object.ReferenceEquals(this.startTimeField, value) != true)) {
                    this.startTimeField = value;
                    this.RaisePropertyChanged("startTime");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int userID {
            get {
                return this.userIDField;
            }
            set {
                if ((this.userIDField.Equals(value) != true)) {
                    this.userIDField = value;
                    this.RaisePropertyChanged("userID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wallboardDefinitionId {
            get {
                return this.wallboardDefinitionIdField;
            }
            set {
                if ((this.wallboardDefinitionIdField.Equals(value) != true)) {
                    this.wallboardDefinitionIdField = value;
                    this.RaisePropertyChanged("wallboardDefinitionId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int wallboardMessageId {
            get {
                return this.wallboardMessageIdField;
            }
            set {
                if ((this.wallboardMessageIdField.Equals(value) != true)) {
                    this.wallboardMessageIdField = value;
                    this.RaisePropertyChanged("wallboardMessageId");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wallboardMessageText {
            get {
                return this.wallboardMessageTextField;
            }
            set {
                if ((object.ReferenceEquals(this.wallboardMessageTextField, value) != true)) {
                    this.wallboardMessageTextField = value;
                    this.RaisePropertyChanged("wallboardMessageText");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wallboardName {
            get {
                return this.wallboardNameField;
            }
            set {
                if ((object.ReferenceEquals(this.wallboardNameField, value) != true)) {
                    this.wallboardNameField = value;
                    this.RaisePropertyChanged("wallboardName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string wallboardTaskName {
            get {
                return this.wallboardTaskNameField;
            }
            set {
                if ((object.ReferenceEquals(this.wallboardTaskNameField, value) != true)) {
                    this.wallboardTaskNameField = value;
                    this.RaisePropertyChanged("wallboardTaskName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int weeklyDayOfWeek {
            get {
                return this.weeklyDayOfWeekField;
            }
            set {
                if ((this.weeklyDayOfWeekField.Equals(value) != true)) {
                    this.weeklyDayOfWeekField = value;
                    this.RaisePropertyChanged("weeklyDayOfWeek");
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
