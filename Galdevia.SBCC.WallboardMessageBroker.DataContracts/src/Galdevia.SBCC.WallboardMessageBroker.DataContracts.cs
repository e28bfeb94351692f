/*
 * Defines the WCF contracts for a duplex broker between a service and wallboard clients. Each
 * message type derives from DuplexMessage, so one one-way operation in each direction carries
 * every kind: clients call SendToService, and the service answers through the SendToClient
 * callback. Connect, reconnect, disconnect and keep-alive messages name a wallboard, while list,
 * scheduled and instant messages also carry a session id and WallboardMessage payloads.
 * WallboardMessage is a separate [Serializable] type that holds message text and scheduling data,
 * and IMessageExchange takes it directly.
 */
namespace Galdevia.SBCC.WallboardMessageBroker.DataContracts {
    
    
    /// <summary>
    /// The list of known types lets the serializer accept any of these subclasses where a
    /// DuplexMessage is declared. A new subclass sent through SendToService or SendToClient must be
    /// added here, or deserializing it fails.
    /// </summary>
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ScheduledMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PlainMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConnectMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(InstantMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(KeepAlive))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MessageList))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ReConnectMessage))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(DisconnectMessage))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2009/06")]
    public class DuplexMessage {
    }
    
    /// <summary>
    /// ConnectMessage, ReConnectMessage, DisconnectMessage and KeepAlive each carry only a
    /// WallboardId, so a receiver can tell them apart only by their runtime type.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ConnectMessage : DuplexMessage {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId;
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ReConnectMessage : DuplexMessage {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId;
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public class DisconnectMessage : DuplexMessage {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId;
    }
    
    /// <summary>
    /// PlainMessage is the only message that carries neither a wallboard id nor a session id, just
    /// the text.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class PlainMessage : DuplexMessage {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MessageText;
    }
    
    /// <summary>
    /// WallboardMessages is null unless the sender fills it, and an empty list is a different value
    /// from a missing one.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class MessageList : DuplexMessage {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.Generic.List<Galdevia.SBCC.WallboardMessageBroker.DataContracts.WallboardMessage> WallboardMessages;
    }
    
    /// <summary>
    /// ScheduledMessage and InstantMessage have the same members, so the type alone marks which
    /// path a message takes.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class ScheduledMessage : DuplexMessage {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Galdevia.SBCC.WallboardMessageBroker.DataContracts.WallboardMessage Message;
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public class InstantMessage : DuplexMessage {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionId;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Galdevia.SBCC.WallboardMessageBroker.DataContracts.WallboardMessage Message;
    }
    
    [System.Runtime.Serialization.DataContractAttribute()]
    public class KeepAlive : DuplexMessage {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WallboardId;
    }
    
    /// <summary>
    /// When this type travels inside a data contract, the DataContractSerializer handles
    /// [Serializable] types by their fields, private ones included. The field names below are
    /// therefore the wire names, and renaming one breaks compatibility. XmlRoot affects only
    /// XmlSerializer.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable=false)]
    public class WallboardMessage {
        
        /// <summary>
        /// This initializer and the one on messageColour run only for instances built with new. The
        /// DataContractSerializer creates instances without running constructors, so a deserialized
        /// message missing these fields keeps them null.
        /// </summary>
        private string guid = string.Empty;
        
        /// <summary>
        /// The start and end times are held as free strings, and nothing here parses or checks
        /// their format.
        /// </summary>
        private string endTime;
        
        /// <summary>
        /// The expiry date is a plain DateTime with no Kind handling, so any time-zone meaning
        /// rests with the code that sets and reads it.
        /// </summary>
        private System.DateTime expiryDate;
        
        private int frequency;

        private System.DateTime lastModifiedDate = System.DateTime.MinValue;
        
        /// <summary>
        /// The four monthly fields and weeklyDayOfWeek are unchecked ints. Nothing in this type
        /// limits their ranges or links them to frequency or monthlyOption.
        /// </summary>
        private int monthlyDayOfMonth;
        
        private int monthlyDayOfWeek;
        
        private int monthlyOccurence;
        
        private int monthlyOption;
        
        private string startTime;
        
        private int wallboardDefinitionId;
        
        private int wallboardMessageId;
        
        private string wallboardMessageText;

        private string messageColour = string.Empty;
        
        private string wallboardTaskName;
        
        private int weeklyDayOfWeek;

        private string wallboardName;

        /// <summary>
        /// This flag is separate from the InstantMessage message class, and nothing here keeps the
        /// two in step.
        /// </summary>
        private bool instantMessage;

        private System.DateTime serverTime;

        /// <summary>
        /// The field name userID, not the property name UserId, is what goes on the wire.
        /// </summary>
        private int userID;
        
        /// <summary>
        /// Each property below only reads or writes its field, with no validation or change
        /// notification.
        /// </summary>
        public int WallboardMessageId {
            get {
                return this.wallboardMessageId;
            }
            set {
                this.wallboardMessageId = value;
            }
        }
        
        public int WallboardDefinitionId {
            get {
                return this.wallboardDefinitionId;
            }
            set {
                this.wallboardDefinitionId = value;
            }
        }

        public string WallboardName {
            get {
                return this.wallboardName;
            }
            set {
                this.wallboardName = value;
            }
        }

        public string WallboardTaskName {
            get {
                return this.wallboardTaskName;
            }
            set {
                this.wallboardTaskName = value;
            }
        }
        
        public string WallboardMessageText {
            get {
                return this.wallboardMessageText;
            }
            set {
                this.wallboardMessageText = value;
            }
        }
        
        public string StartTime {
            get {
                return this.startTime;
            }
            set {
                this.startTime = value;
            }
        }
        
        public string EndTime {
            get {
                return this.endTime;
            }
            set {
                this.endTime = value;
            }
        }
        
        public System.DateTime ExpiryDate {
            get {
                return this.expiryDate;
            }
            set {
                this.expiryDate = value;
            }
        }
        
        public int Frequency {
            get {
                return this.frequency;
            }
            set {
                this.frequency = value;
            }
        }
        
        public int WeeklyDayOfWeek {
            get {
                return this.weeklyDayOfWeek;
            }
            set {
                this.weeklyDayOfWeek = value;
            }
        }
        
        public int MonthlyOption {
            get {
                return this.monthlyOption;
            }
            set {
                this.monthlyOption = value;
            }
        }
        
        public int MonthlyDayOfMonth {
            get {
                return this.monthlyDayOfMonth;
            }
            set {
                this.monthlyDayOfMonth = value;
            }
        }

        public int MonthlyOccurence {
            get {
                return this.monthlyOccurence;
            }
            set {
                this.monthlyOccurence = value;
            }
        }
        
        public int MonthlyDayOfWeek {
            get {
                return this.monthlyDayOfWeek;
            }
            set {
                this.monthlyDayOfWeek = value;
            }
        }
        
        public bool InstantMessage {
            get {
                return this.instantMessage;
            }
            set {
                this.instantMessage = value;
            }
        }
        
        /// <summary>
        /// Guid is a string, not System.Guid, so any text is accepted.
        /// </summary>
        public string Guid {
            get {
                return this.guid;
            }
            set {
                this.guid = value;
            }
        }

        public System.DateTime ServerTime {
            get {
                return this.serverTime;
            }
            set {
                this.serverTime = value;
            }
        }

        public int UserId
        {
            get
            {
                return this.userID;
            }
            set
            {
                this.userID = value;
            }
        }

        public System.DateTime LastModifiedDate
        {
            get
            {
                return this.lastModifiedDate;
            }
            set
            {
                this.lastModifiedDate = value;
            }
        }

        public string MessageColour
        {
            get
            {
                return this.messageColour;
            }
            set
            {
                this.messageColour = value;
            }
        }
    }

    /// <summary>
    /// These operations are not marked one-way, so a caller waits for each one to finish even
    /// though they return void.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IMessageExchange {
        
        [System.ServiceModel.OperationContractAttribute()]
        void ScheduledMessage(WallboardMessage message);
        
        [System.ServiceModel.OperationContractAttribute()]
        void SendInstantMessage(WallboardMessage message);

        [System.ServiceModel.OperationContractAttribute()]
        void DisconnectWallboard(string sessionId);

        [System.ServiceModel.OperationContractAttribute()]
        void InitialiseWallboard();
    }
    /// <summary>
    /// AsyncPattern makes the Begin/End pair one operation, SendToClient. EndSendToClient must stay
    /// without its own OperationContract, and one-way means the service does not wait for the
    /// client to process the message.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute()]
    public interface IMessageServiceCallbackContract {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, AsyncPattern=true)]
        System.IAsyncResult BeginSendToClient(DuplexMessage msg, System.AsyncCallback acb, object state);
        
        void EndSendToClient(System.IAsyncResult iar);
    }
    
    /// <summary>
    /// Name sets the contract name that clients see to MessageService rather than the interface
    /// name. A client that connects must implement IMessageServiceCallbackContract.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Name="MessageService", CallbackContract=typeof(Galdevia.SBCC.WallboardMessageBroker.DataContracts.IMessageServiceCallbackContract))]
    public interface IMessageServiceContract {
        
        /// <summary>
        /// Because the call is one-way, errors raised while the service handles a message do not
        /// reach the client as faults.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true)]
        void SendToService(DuplexMessage msg);
    }
}
