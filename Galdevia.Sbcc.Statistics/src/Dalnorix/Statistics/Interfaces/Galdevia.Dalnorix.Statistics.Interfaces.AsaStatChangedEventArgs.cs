using System;

namespace Galdevia.Sbcc.Statistics.Interfaces
{
    /// <summary>
    /// Encapsulates the event data passed by child stat events to the 
    /// parent node node events
    /// </summary>
    public class AsaStatChangedEventArgs : EventArgs
    {
        /// <summary>
        /// monitored entity id
        /// </summary>
        private int _entityID = 0;
        /// <summary>
        /// View associated with this stat data
        /// </summary>
        private int _viewID = 0;
        /// <summary>
        /// AsaData structure being passed
        /// </summary>
        private AsaData _asaStatData;
        /// <summary>
        /// _callId, _callRefGuid, _callEndUid and _handledCount identify the call behind this
        /// update.
        /// </summary>
        private Int32 _callId;
        private Guid _callRefGuid;
        private Guid _callEndUid;
        private Int32 _handledCount;

        /// <summary>
        /// Mandatory Monitored Entity Identity
        /// </summary>
        public Int32 EntityID
        {
            get { return this._entityID; }
            set { this._entityID = value; }
        }

        /// <summary>
        /// Identity associated with the statistic view
        /// this statistic is built from
        /// </summary>
        public Int32 ViewID
        {
            get { return this._viewID; }
            set { this._viewID = value; }
        }

        /// <summary>
        /// Actual event data
        /// </summary>
        public AsaData AsaStatData
        {
            get { return this._asaStatData; }
            set { this._asaStatData = value; }
        }
        /// <summary>
        /// Data type containing enough data to re-instate a call
        /// </summary>
        public Int32 CallId { get { return this._callId; } set { this._callId = value; } }
        public Guid CallRefGuid { get { return this._callRefGuid; } set { this._callRefGuid = value; } }
        public Guid CallEndUid { get { return this._callEndUid; } set { this._callEndUid = value; } }
        public Int32 HandledCount { get { return this._handledCount; } set { this._handledCount = value; } }

        /// <summary>
        /// Constructor with empty call identifiers
        /// </summary>
        /// <param name="statData"></param>
        public AsaStatChangedEventArgs(AsaData statData)
        {
            this._asaStatData = statData;
            // new Guid() is Guid.Empty, so these identifiers mean "no call".
            _callEndUid = new Guid();
            _callRefGuid = new Guid();

        }

        /// <summary>
        /// EntityID and ViewID are not set by this constructor and stay 0 until they are assigned.
        /// </summary>
        public AsaStatChangedEventArgs(AsaData statData, Guid callRefUid, Guid callEndRefUid)
        {
            this._asaStatData = statData;
            this._callRefGuid = callRefUid;
            this._callEndUid = callEndRefUid;

        }

    }
}
