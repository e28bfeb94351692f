using System;

namespace Galdevia.Sbcc.Calls.CallInformation
{
    /// <summary>
    /// Holds the data for one call. Each property stores and returns its field with no checks or
    /// conversion.
    /// </summary>
    public sealed class DefaultCallInformation : ICallInformation, ICloneable
    {
        #region ICallInformation Members

        /// <summary>
        ///  This field maps to Trunk.TrunkId in the database.  It 'may not' be a unique
        ///  identifier and 'should not' be persisted in the database and 'may' be reused
        ///  by the switch through the life of a single call.
        /// </summary>
        public int CallId
        {
            get
            {
                return (callId);
            }
            set
            {
                callId = value;
            }
        }

        /// <summary>
        /// This field is used to draw connecting lines from the 'from' to
        /// the 'to' party. It is more reliable than using 'CallId'.
        /// </summary>
        public Guid CallGuid
        {
            get
            {
                return callGuid;
            }
            set
            {
                callGuid = value;
            }
        }

        /// <summary>
        /// This field maps to the related call id for the call.
        /// </summary>
        public Guid RelatedCallGuid
        {
            get
            {
                return (relatedCallGuid);
            }
            set
            {
                relatedCallGuid = value;
            }
        }

        /// <summary>
        /// This field maps to the transferred call id of the call that's being transferred.
        /// </summary>
        public Guid TransferredCallGuid
        {
            get
            {
                return (transferredCallGuid);
            }
            set
            {
                transferredCallGuid = value;
            }
        }

        /// <summary>
        /// Maps to CallSummaryHistory.CallDirectionId an int from 1 to 3.
        /// These values are 'horizontal'
        /// </summary>
        public CallDirection Direction
        {
            get
            {
                return direction;
            }
            set
            {
                direction = value;
            }
        }

        /// <summary>
        /// Maps to CallSummaryHistory.HGCall a boolean 1 or 0.
        /// </summary>
        public bool IsHGCall
        {
            get
            {
                return isHGCall;
            }
            set
            {
                isHGCall = value;
            }
        }

        /// <summary>
        /// Maps to CallSummaryHistory.HGId the int id of the Hunt group.
        /// </summary>
        public int HGId
        {
            get
            {
                return hgId;
            }
            set
            {
                hgId = value;
            }
        }

        /// <summary>
        /// Maps to CallSummaryHistory.OriginalHGId the int id of the Hunt group.
        /// </summary>
        public int OriginalHGId
        {
            get
            {
                return originalHgId;
            }
            set
            {
                originalHgId = value;
            }
        }

        /// <summary>
        /// Maps to CallSummaryHistory.TrunkSeizedTime the date time of the start
        /// of the call.
        /// </summary>
        public DateTime TrunkSiezedTime
        {
            get
            {
                return trunkSiezedTime;
            }
            set
            {
                trunkSiezedTime = value;
            }
        }

        /// <summary>
        /// Maps to CallSummaryHistory.Answer a boolean 1 or 0.
        /// </summary>
        public bool IsAnswered
        {
            get
            {
                return isAnswerd;
            }
            set
            {
                isAnswerd = value;
            }
        }

        /// <summary>
        /// Maps to CallSummaryHistory.Made a boolean 1 or 0.
        /// </summary>
        public bool IsMade
        {
            get
            {
                return isMade;
            }
            set
            {
                isMade = value;
            }
        }

        /// <summary>
        /// Maps to CallSummaryHistory.XferSetup a boolean 1 or 0.
        /// </summary>
        public bool IsTransferSetup
        {
            get
            {
                return isTransferSetup;
            }
            set
            {
                isTransferSetup = value;
            }
        }

        /// <summary>
        /// This field is used to determine whether or not switch messages
        /// can be processed out of order.  'Not mapped to any column' in the database.
        /// </summary>
        public DateTime EventTimeStamp
        {
            get
            {
                return eventTimeStamp;
            }
            set
            {
                eventTimeStamp = value;
            }
        }

        /// <summary>
        /// This field is used to determine whether or not switch messages
        /// can be processed out of order.
        /// </summary>
        public State.CallInformationActionState Action
        {
            get
            {
                return action;
            }

            set
            {
                action = value;
            }
        }

        /// <summary>
        /// Stored as a short and -1 until set. It holds the ring position described at its field.
        /// </summary>
        public short CallTargetIndex
        {
            get
            {
                return callTargetIndex;
            }
            set
            {
                callTargetIndex = value;
            }
        }
        #endregion

        #region private fields

        /// <summary>
        /// -1 until the switch supplies an id.
        /// </summary>
        int callId = -1;
        /// <summary>
        /// Guid.Empty means no guid has been assigned. The related and transferred guids stay Empty
        /// until they are set.
        /// </summary>
        Guid callGuid = Guid.Empty;
        Guid relatedCallGuid = Guid.Empty;
        Guid transferredCallGuid = Guid.Empty;

        /// <summary>
        /// A new instance reports InternalCall until Direction is set, so an unset direction cannot
        /// be told apart from a real internal call. CallDirectionHelper encodes it as "3".
        /// </summary>
        CallDirection direction = CallDirection.InternalCall;
        /// <summary>
        /// All flags start false, so the stored 1/0 columns read 0 until they are set.
        /// </summary>
        bool isHGCall = false;
        bool isAnswerd = false;
        bool isMade = false;
        bool isTransferSetup = false;
        
        /// <summary>
        /// 0 until a hunt group id is assigned.
        /// </summary>
        int hgId = 0;
        int originalHgId = 0;

        /// <summary>
        /// MinValue marks a time not yet set. It compares earlier than any real time, so an unset
        /// EventTimeStamp always orders first.
        /// </summary>
        DateTime trunkSiezedTime = DateTime.MinValue;
        DateTime eventTimeStamp = DateTime.MinValue;

        /// <summary>
        /// None until an action is recorded.
        /// </summary>
        State.CallInformationActionState action = State.CallInformationActionState.None;

        //
        // Corresponds to the 'ring position; of the entry of 
        // the HuntGroupSubscriberCallHistory table.
        //
        short callTargetIndex = -1;
        #endregion

        #region ICallInformation Members

        void ICallInformation.Update(ICallInformation newCallInformation)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    
        #region ICloneable Members

        object ICloneable.Clone()
        {
            throw new Exception("The method or operation is not implemented.");
        }
        #endregion



    }
}
