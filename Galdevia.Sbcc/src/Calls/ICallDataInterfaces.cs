using System;
using System.Collections.Generic;

using Galdevia.Sbcc.Connectors;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.CSTA;
using Galdevia.Sbcc.Notification;
using Galdevia.Sbcc.State;

namespace Galdevia.Sbcc.Calls
{
    /// <summary>
    /// Builds CSTA messages for calls and keeps per-switch call tracking. Calls are keyed by switch
    /// identifier together with call id.
    /// </summary>
    public interface ICallEncoder
    {
        /// <summary>
        /// Builds a general CSTA message from string fields. Event, cause, connection type and
        /// direction are passed as text rather than as enums.
        /// </summary>
        object GenerateCSTAMessage(int switchId,
                                       string referenceId,
                                       string eventType,
                                       string causeType,
                                       string connectionType,
                                       string userName,
                                       string userExtension,
                                       string huntGroup,
                                       string privateData,
                                       string callDirection,
                                       string callInitiator,
                                       string callId,
                                       string reasonCode,
                                       string reasonDescription,
                                       DateTime messageTime);


        /// <summary>
        /// Builds a delivered message. The alerting device is the third device argument.
        /// </summary>
        object GenerateCSTACallDeliveredMessage(   ICallNotification callSource,

                                                   int switchId,
                                                   string referenceId,
                                                   string eventType,
                                                   string callId,

                                                   IBaseNotification callingDevice,
                                                   IBaseNotification calledDevice,
                                                   IBaseNotification alertingDevice,

                                                   Galdevia.Sbcc.CSTA.CSTADigitsIdentifier callNumbers,
                                                   string connectionType,
                                                   string causeType,
                                                   Galdevia.Sbcc.CSTA.CSTARoutingIdentifier callRouting,

                                                   DateTime  eventTime,
                                                   long transactionValue);

        /// <summary>
        /// Builds a cleared message. Only the clearing device is supplied.
        /// </summary>
        object GenerateCSTACallClearedMessage(  ICallNotification callSource,

                                                   int switchId,
                                                   string referenceId,
                                                   string eventType,
                                                   string callId,

                                                   IBaseNotification clearingDevice,

                                                   string connectionType,
                                                   string causeType,


                                                   DateTime eventTime,
                                                   long transactionValue);


        /// <summary>
        /// Builds an established message. The answering device is the third device argument.
        /// </summary>
        object GenerateCSTACallEstablishedMessage(  ICallNotification callSource,

                                                    int switchId,
                                                    string referenceId,
                                                    string eventType,
                                                    string callId,

                                                    IBaseNotification callingDevice,
                                                    IBaseNotification calledDevice,
                                                    IBaseNotification answeringDevice,

                                                    Galdevia.Sbcc.CSTA.CSTADigitsIdentifier callNumbers,
                                                    string connectionType,
                                                    string causeType,
                                                    Galdevia.Sbcc.CSTA.CSTARoutingIdentifier callRouting,

                                                    DateTime  eventTime,
                                                    long transactionValue);

        /// <summary>
        /// Builds a minimal call message carrying only the switch, reference, event type and call
        /// id.
        /// </summary>
        object GenerateCSTACallMessage(             int switchId,
                                                    string referenceId,
                                                    string eventType,
                                                    string callId);


        /// <summary>
        /// Builds a general call event message with the same arguments as the established message.
        /// </summary>
        object GenerateCSTACallEventMessage(        ICallNotification callSource,

                                                    int switchId,
                                                    string referenceId,
                                                    string eventType,
                                                    string callId,

                                                    IBaseNotification callingDevice,
                                                    IBaseNotification calledDevice,
                                                    IBaseNotification answeringDevice,

                                                    CSTADigitsIdentifier callNumbers,
                                                    string connectionType,
                                                    string causeType,
                                                    CSTARoutingIdentifier callRouting,

                                                    DateTime   eventTime,
                                                    long transactionValue);

        /// <summary>
        /// Builds a held message. Its third device argument is named alertingDevice.
        /// </summary>
        object GenerateCSTACallHeldMessage (            ICallNotification callSource,

                                                        int switchId,
                                                        string referenceId,
                                                        string eventType,
                                                        string callId,

                                                        IBaseNotification callingDevice,
                                                        IBaseNotification calledDevice,
                                                        IBaseNotification alertingDevice,

                                                        CSTADigitsIdentifier callNumbers,
                                                        string connectionType,
                                                        string causeType,
                                                        CSTARoutingIdentifier callRouting,

                                                        DateTime   eventTime,
                                                        long transactionValue);

        /// <summary>
        /// Builds a queueing message with the same argument layout as the established message.
        /// </summary>
        object GenerateCSTACallQueueingMessage( ICallNotification callSource,

                                                int switchId,
                                                string referenceId,
                                                string eventType,
                                                string callId,

                                                IBaseNotification callingDevice,
                                                IBaseNotification calledDevice,
                                                IBaseNotification answeringDevice,

                                                CSTADigitsIdentifier callNumbers,
                                                string connectionType,
                                                string causeType,
                                                CSTARoutingIdentifier callRouting,

                                                DateTime   eventTime,
                                                long transactionValue);

        /// <summary>
        /// Reports whether a call id is already tracked for the given switch.
        /// </summary>
        bool ContainsCallId(int switchId, string id);
        /// <summary>
        /// Returns the tracked call ids as a single string.
        /// </summary>
        string GetCallIdList();

        /// <summary>
        /// Compares item with the call stored under the given id and switch. The result is a
        /// ValidationEnumeration, which ValidationValidor.Valid can test.
        /// </summary>
        ValidationEnumeration Differs(int switchId, string id, object item);

        /// <summary>
        /// Updates a tracked call together with a transaction number, unlike Update.
        /// </summary>
        bool UpdateNetwork(int switchId, long transactionNumber, string id, object item);
        /// <summary>
        /// Updates a tracked call; returns false when the update is not applied.
        /// </summary>
        bool Update(int switchId, string id, object item);
        /// <summary>
        /// Adds a call under the given switch and id; returns false when the add is not applied.
        /// </summary>
        bool Add(int switchId, string id, object item);

        /// <summary>
        /// Validates an incoming event object before it is applied.
        /// </summary>
        ValidationEnumeration ValidateEvent(object item);

        /// <summary>
        /// Identifies which connector type this encoder serves.
        /// </summary>
        CommonConnectorEnumeration EncoderType { get; }

        /// <summary>
        /// Returns status text for a string reference id.
        /// </summary>
        string Status(string referenceId, object data);
        /// <summary>
        /// Overload of Status that takes a numeric reference id.
        /// </summary>
        string Status(long referenceId, object data);


        /// <summary>
        /// Supplies the data pump used when sending call data; it is expected to be set before
        /// SendCallData is called.
        /// </summary>
        void InitialiseDataPump(IBaseDataPump dataPump);
        /// <summary>
        /// Sends call data for one call and transaction on a switch.
        /// </summary>
        bool SendCallData(int switchIdentifier,
                          long transactionNumber,
                          string callId,
                          object CallData);
        /// <summary>
        /// Removes all tracked calls for one switch.
        /// </summary>
        bool ClearCalls(int switchIdentifier);
        /// <summary>
        /// Takes a numeric call id, whereas most other members take the call id as a string.
        /// </summary>
        bool ClearCall(int switchIdentifier, int callId);
        /// <summary>
        /// Lists call ids for a switch; destroyed calls are included only when includeDestroyed is
        /// true.
        /// </summary>
        List<string> GetCalls(int switchIdentifier, bool includeDestroyed);

        /// <summary>
        /// Return the list of calls using the SimpleCallData Type; this avoids the need to match
        /// calling the encoder with a string conversion as well as return the CallDirection parameter.
        /// </summary>
        /// <param name="switchIdentifier"></param>
        /// <param name="includeDestroyed"></param>
        /// <returns></returns>
        List<SimpleCallData> GetCallsEx(int switchIdentifier, bool includeDestroyed);

        /// <summary>
        /// Returns the Guid assigned to a call, looked up by switch and numeric call identifier.
        /// </summary>
        Guid GetCallGuid(int switchIdentifier, int callIdentifier);
    }

    /// <summary>
    /// Interface for Call Notification.
    /// </summary>
    public interface ICallNotification
    {
        /// <summary>
        /// Gets the direction id.
        /// </summary>
        /// <value>The direction id.</value>
        string DirectionId { get;}

        /// <summary>
        /// Gets the direction text.
        /// </summary>
        /// <value>The direction text.</value>
        string DirectionText { get; }

        /// <summary>
        /// Retrieves the category(transfer/Mobile/Telecommuter/Active Call).
        /// </summary>
        /// <returns>string</returns>
        string RetrieveCategory();

        /// <summary>
        /// Gets the call numbers.
        /// </summary>
        /// <value>The call numbers.</value>
        IDigitsIdentifier CallNumbers { get; }

        /// <summary>
        /// Gets the identifiers.
        /// </summary>
        /// <value>The identifiers.</value>
        IIdentifierSet Identifiers { get; }

        /// <summary>
        /// Gets a value indicating whether [initiating end is mobile].
        /// </summary>
        /// <value><c>true</c> if [initiating end is mobile]; otherwise, <c>false</c>.</value>
        bool InitiatingEndIsMobile { get; }

        /// <summary>
        /// Gets a value indicating whether [initiating end is telecommuter].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [initiating end is telecommuter]; otherwise, <c>false</c>.
        /// </value>
        bool InitiatingEndIsTelecommuter { get; }

        /// <summary>
        /// Gets a value indicating whether [initiating end is active call].
        /// </summary>
        /// <value><c>true</c> if [initiating end is active call]; otherwise, <c>false</c>.</value>
        bool InitiatingEndIsActiveCall { get; }

        /// <summary>
        /// Gets a value indicating whether [receiving end is active call].
        /// </summary>
        /// <value><c>true</c> if [receiving end is active call]; otherwise, <c>false</c>.</value>
        bool ReceivingEndIsActiveCall { get; }

        /// <summary>
        /// Gets a value indicating whether [receiving end is mobile].
        /// </summary>
        /// <value><c>true</c> if [receiving end is mobile]; otherwise, <c>false</c>.</value>
        bool ReceivingEndIsMobile { get; }

        /// <summary>
        /// Gets the call routing.
        /// </summary>
        /// <value>The call routing.</value>
        IRoutingIdentifier CallRouting { get; }

        /// <summary>
        /// Gets the specific call end.
        /// </summary>
        /// <param name="identifer">The identifer.</param>
        /// <returns></returns>
        string GetSpecificCallEnd(string identifer);

        /// <summary>
        /// Gets the call end.
        /// </summary>
        /// <param name="initiator">if set to <c>true</c> [initiator].</param>
        /// <returns></returns>
        string GetCallEnd(bool initiator);

        /// <summary>
        /// Gets the intitiating SCN switch identifier.
        /// </summary>
        /// <value>The intitiating SCN switch identifier.</value>
        int IntitiatingSCNSwitchIdentifier { get; }

        /// <summary>
        /// Gets the receiving SCN switch identifier.
        /// </summary>
        /// <value>The receiving SCN switch identifier.</value>
        int ReceivingSCNSwitchIdentifier { get; }

        /// <summary>
        /// Sets the call end state.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="endState">State of the end.</param>
        void SetCallEndState(IBaseNotification item, CallState endState);
        /// <summary>
        /// Sets the state of the call end
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="endState"></param>
        void SetCallEndState(int identifier, CallState endState);

        /// <summary>
        /// Gets the state of the call end.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        CallState GetCallEndState(IBaseNotification item);
        /// <summary>
        /// Gets the state from the identifier in the acase of switch commons.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        CallState GetCallEndState(int item);

        /// <summary>
        /// Gets the state of the call end from type.
        /// </summary>
        CallState GetCallEndStateFromType(IBaseNotification item);

        /// <summary>
        /// Calls the end assigned.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns></returns>
        bool CallEndAssigned(IBaseNotification item);

        /// <summary>
        /// Gets the call id.
        /// </summary>
        /// <value>The call id.</value>
        string CallId { get; }

        /// <summary>
        /// Gets the new call id.
        /// </summary>
        /// <value>The new call id.</value>
        string NewCallId { get; }
    }

    /// <summary>
    /// Interface for a call segment handler.
    /// </summary>
    public interface ICallSegmentHandler
    {
        /// <summary>
        /// Gets the call end.
        /// </summary>
        /// <param name="initiator">if set to <c>true</c> [initiator].</param>
        /// <param name="endId">The end id.</param>
        /// <returns></returns>
        bool GetCallEnd(bool initiator, out string endId);
        /// <summary>
        /// Gets the specific call end call SCN number.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <param name="endId">The end id.</param>
        /// <returns></returns>
        bool GetSpecificCallEnd(string identifier, out string endId);

        /// <summary>
        /// Sets the specific call end SCN number.
        /// </summary>
        /// <param name="initiator">if set to <c>true</c> [initiator].</param>
        /// <param name="identifier">The identifier.</param>
        /// <param name="endId">The end id.</param>
        /// <returns></returns>
        bool SetSpecificCallEnd(bool initiator, string identifier, string endId);
        /// <summary>
        /// Gets or sets the dictionary of all the element id associations.
        /// </summary>
        /// <value>The call ends.</value>
        Dictionary<string, string> CallEnds { get; set; }
        /// <summary>
        /// Gets the number of call elements that are associated.
        /// This is currently incremented by either 2 or 3 elements.
        /// </summary>
        /// <value>The count.</value>
        int Count { get; }
        /// <summary>
        /// Used by the two SCN call segment handle when one of the elements in this SCN is being considered for deletion
        /// to indicate to the connector that the element is not yet final for deletion and will be deleted shortly.
        /// </summary>
        /// <remarks>The connector will use this flag to indicate by CTI to the TSAPI the type of link that has been marked for deletion</remarks>
        void MarkForDeletion();
    }

    /// <summary>
    /// Interface for DigitsIdentifier.
    /// </summary>
    public interface IDigitsIdentifier
    {
        /// <summary>
        /// Gets the campaign id.
        /// </summary>
        /// <value>The campaign id.</value>
        string CampaignId { get; }

        /// <summary>
        /// Gets the number dialled.
        /// </summary>
        /// <value>The number dialled.</value>
        string NumberDialled { get; }

        /// <summary>
        /// Gets the DDI.
        /// </summary>
        /// <value>The DDI.</value>
        string DDI { get; }

        /// <summary>
        /// Gets the CLI.
        /// </summary>
        /// <value>The CLI.</value>
        string CLI { get; }

        /// <summary>
        /// Gets the caller id.
        /// </summary>
        /// <value>The caller id.</value>
        string CallerId { get; }

        /// <summary>
        /// Gets the name of the caller.
        /// </summary>
        /// <value>The name of the caller.</value>
        string CallerName { get; }

        /// <summary>
        /// Gets the name of the called.
        /// </summary>
        /// <value>The name of the called.</value>
        string CalledName { get; }

        /// <summary>
        /// Gets the digits TO CTO.
        /// </summary>
        /// <value>The digits TO CTO.</value>
        string DigitsToCTO { get; }

        /// <summary>
        /// Gets the original id.
        /// </summary>
        /// <value>The original id.</value>
        string OriginalId { get; }

        /// <summary>
        /// Gets the related call id (conference ID - C number).
        /// </summary>
        /// <value>The related call id.</value>
        string RelatedCallId { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IDigitsIdentifier"/> has changed.
        /// </summary>
        /// <value><c>true</c> if changed; otherwise, <c>false</c>.</value>
        bool Changed { get; }
    }

    /// <summary>
    /// Interface for RoutingIdentifier.
    /// </summary>
    public interface IRoutingIdentifier
    {

        /// <summary>
        /// Gets the target of the last transfer/observe operation performed on the call
        /// associated with this identifier.
        /// </summary>
        /// <value>
        /// The called AA.
        /// </value>
        string AATarget { get; }

        /// <summary>
        /// Gets the account code.
        /// </summary>
        /// <value>
        /// The account code.
        /// </value>
        string AccountCode { get; }

        /// <summary>
        /// Gets a value indicating whether [recording].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [recording]; otherwise, <c>false</c>.
        /// </value>
        bool Recording { get; }

        /// <summary>
        /// Gets a value indicating whether [callback request].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [callback request]; otherwise, <c>false</c>.
        /// </value>
        bool CallbackRequest { get; }

        /// <summary>
        /// Gets the conference id.
        /// </summary>
        /// <value>
        /// The conference id.
        /// </value>
        string ConferenceId { get; }

        /// <summary>
        /// Gets the last user target.
        /// </summary>
        /// <value>
        /// The last user target.
        /// </value>
        string LastUserTarget { get; }

        /// <summary>
        /// Gets the first user target.
        /// </summary>
        /// <value>
        /// The first user target.
        /// </value>
        string FirstUserTarget { get; }

        /// <summary>
        /// Gets the huntgroup id.
        /// </summary>
        /// <value>
        /// The huntgroup id.
        /// </value>
        int HuntgroupId { get; }

        /// <summary>
        /// Gets the name of the huntgroup.
        /// </summary>
        /// <value>
        /// The name of the huntgroup.
        /// </value>
        string HuntgroupName { get; }

        /// <summary>
        /// Gets the huntgroup extension.
        /// </summary>
        /// <value>
        /// The huntgroup extension.
        /// </value>
        string HuntgroupExtension { get; }

        /// <summary>
        /// Gets the last group target.
        /// </summary>
        /// <value>
        /// The last group target.
        /// </value>
        string LastGroupTarget { get; }

        /// <summary>
        /// Gets the first group target.
        /// </summary>
        /// <value>
        /// The first group target.
        /// </value>
        string FirstGroupTarget { get; }

        /// <summary>
        /// Gets the first short code.
        /// </summary>
        /// <value>
        /// The first short code.
        /// </value>
        string FirstShortCode { get; }

        /// <summary>
        /// Gets the first short code source.
        /// </summary>
        /// <value>
        /// The first short code source.
        /// </value>
        string FirstShortCodeSource { get; }

        /// <summary>
        /// Gets the name of the voicemail group.
        /// </summary>
        /// <value>
        /// The name of the voicemail group.
        /// </value>
        string VoicemailGroupName { get; }

        /// <summary>
        /// Gets the voicemail topic.
        /// </summary>
        /// <value>
        /// The voicemail topic.
        /// </value>
        string VoicemailTopic { get; }

        /// <summary>
        /// Gets the voicemail annotation.
        /// </summary>
        /// <value>
        /// The voicemail annotation.
        /// </value>
        string VoicemailAnnotation { get; }

        /// <summary>
        /// Gets a value indicating whether [voicemail answered].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [voicemail answered]; otherwise, <c>false</c>.
        /// </value>
        bool VoicemailAnswered { get; }

        /// <summary>
        /// Gets the call direction.
        /// </summary>
        /// <value>
        /// The call direction.
        /// </value>
        string CallDirection { get; }

        /// <summary>
        /// Gets a value indicating whether [overflow].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [overflow]; otherwise, <c>false</c>.
        /// </value>
        bool Overflow { get; }

        /// <summary>
        /// Gets the overflow from.
        /// </summary>
        /// <value>
        /// The overflow from.
        /// </value>
        string OverflowFrom { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IRoutingIdentifier"/> is transfer.
        /// </summary>
        /// <value><c>true</c> if transfer; otherwise, <c>false</c>.</value>
        bool Transfer { get; }

        /// <summary>
        /// Gets the manual transfer.
        /// </summary>
        /// <value>
        /// The manual transfer.
        /// </value>
        string ManualTransfer { get; }

        /// <summary>
        /// Gets the automatic transfer.
        /// </summary>
        /// <value>
        /// The automatic transfer.
        /// </value>
        string AutomaticTransfer { get; }

        /// <summary>
        /// Gets the transfer count.
        /// </summary>
        /// <value>The transfer count.</value>
        int TransferCount { get; }

        /// <summary>
        /// Gets the forward.
        /// </summary>
        /// <value>
        /// The forward.
        /// </value>
        bool Forward { get; }

        /// <summary>
        /// Gets the previous end.
        /// </summary>
        /// <value>
        /// The previous end.
        /// </value>
        string PreviousEnd { get; }

        /// <summary>
        /// Gets a value indicating whether [new group target].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [new group target]; otherwise, <c>false</c>.
        /// </value>
        bool NewGroupTarget { get; }

        /// <summary>
        /// Gets a value indicating whether this <see cref="IRoutingIdentifier"/> has changed.
        /// </summary>
        /// <value><c>true</c> if changed; otherwise, <c>false</c>.</value>
        bool Changed { get; }
    }
}
