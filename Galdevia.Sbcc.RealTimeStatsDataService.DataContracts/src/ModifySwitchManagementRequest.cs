/*
 * Request to add, modify or delete a switch record, carrying the requestor, the switch record id
 * and the operation. DataMember sits on the private backing fields rather than the properties, so
 * _requestorId, switchRecordId and requestOperation form the wire names.
 */
using System.Runtime.Serialization;

namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    [DataContract]
    public class ModifySwitchManagementRequest
    {
        #region Public Properties

        /// <summary>
        /// Gets or sets the requestor ID of the request.
        /// </summary>
        /// <value>The requestor ID.</value>
        public int RequestorID
        {
            get
            {
                return _requestorId;
            }
            set
            {
                _requestorId = value;
            }
        }

        [DataMember]
        private int _requestorId;


        public int SwitchRecordId
        {
            get { return switchRecordId; }
            set { switchRecordId = value; }
        }
        [DataMember]
        private int switchRecordId;

        /// <summary>
        /// An unset field holds 0, which names no SwitchManagementOperation member because those
        /// start at 1.
        /// </summary>
        public SwitchManagementOperation RequestOperation
        {
            get { return requestOperation; }
            set { requestOperation = value; }
        }
        [DataMember]
        private SwitchManagementOperation requestOperation;

        #endregion Public Properties

    }
}
