/*
 * Models one end of a call as it is decoded from switch messages: its party type and state, its
 * trunk or user list, announcement, queue and media details, and the nested remote-agent and QoS
 * data. decodeFields handles one field id per call. afterDecodeMessage runs after the message's
 * objects are decoded. Between those two calls the end keeps its previous type and state plus
 * change flags, so call events fire only once the whole message has been applied. Nested
 * TrunkEntry and UserEntry objects defer their alerting trace events to their own
 * afterDecodeMessage in the same way, and read the grandparent CallEnd's final state there. The
 * other members build labelled display text from DataProp keys, and build identifier paths that
 * address QoS and remote-agent sub-objects inside the parent call.
 */
using System;
using System.Collections;
using System.Linq;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using comm;
using prop;
using data.enums;
using data.basictypes;

namespace data.objects
{
    /// <summary>
    /// A call end is expected to be a child of a Call, because afterDecodeMessage and
    /// getQoSIdentifiers cast getParent() to Call. Each decoded field is exposed both as a public
    /// field and through a getter. Every field starts null and stays null until a message decodes
    /// it.
    /// </summary>
    public class CallEnd : DataObject
    {
        // -- CallEnd format ---------------------
        // Fields with default criteria: (snapshot & update)
        // 0: type [...]
        // 1: trunkList [...] - embedded object
        // 2: userList [...] - embedded object
        // 3: dataService [...]

        // Fields with criteria: snapshot
        // 4: aaName [<defined>]
        // 5: vmEntryPoint [<defined>]
        // 6: parkSlot [<defined>]
        // 7: conferenceId [<defined>]
        // 8: endState [<defined>]
        // 9: codecSetting [<defined>]
        // 10: endModificationTime [<defined>]
        // 11: call [<defined>] - reference object
        // 12: queueNumber [<defined>]
        // 13: queueName [<defined>]
        // 14: mailbox [<defined>]
        // 15: vmAnnouncement [<defined>]
        // 16: announcementNumber [<defined>]
        // 17: rtpAddress [<defined>]
        // 18: mediaStream [<defined>]
        // 19: arsForm [<defined>]
        // 20: transportProtocol[<defined>]

        // Max. field: 20
        // -- end CallEnd format -----------------



        // class fields
        private const long serialVersionUID = 1L;

        /// <summary>
        /// These field ids match the numbered format list above. decodeFields switches on them, and
        /// the identifier builders put ID_TRUNK_LIST and ID_USER_LIST into their paths. Changing a
        /// value therefore changes both the wire mapping and the addresses those paths produce.
        /// </summary>
        public const int ID_END_TYPE = 0;
        public const int ID_TRUNK_LIST = 1;
        public const int ID_USER_LIST = 2;
        public const int ID_DATA_SERVICES = 3;
        public const int ID_AA_NAME = 4;
        public const int ID_VM_ENTRY_POINT = 5;
        public const int ID_PARK_SLOT = 6;
        public const int ID_CONFERENCE_ID = 7;
        public const int ID_END_STATE = 8;
        public const int ID_CODEC_SETTING = 9;
        public const int ID_END_MODIFCATION_TIME = 10;
        public const int ID_CALL = 11;
        public const int ID_QUEUE_NUMBER = 12;
        public const int ID_QUEUE_NAME = 13;
        public const int ID_MAILBOX = 14;
        public const int ID_VM_ANNOUNCEMENT = 15;
        public const int ID_ANNOUNCEMENT_NUMBER = 16;
        public const int ID_RTP_ADDRESS = 17;
        public const int ID_MEDIASTREAM = 18;
        public const int ID_ARS_FORM = 19;
        public const int ID_TRANSPORT_PROTOCOL = 20;

        /// <summary>
        /// Decoded field values. A message carrying a field replaces that field only, and fields
        /// the message does not carry keep their earlier values, because each switch case touches
        /// just its own field.
        /// </summary>
        public data.enums.CallPartyTypeEnum type = null;
        /// <summary>
        /// decodeFields keeps trunks and users mutually exclusive: a non-delete update of either
        /// list sets the other one to null.
        /// </summary>
        public TrunkList trunks = null;
        public UserList users = null;
        public data.basictypes.SSIString dataService = null;
        public data.basictypes.SSIString aaName = null;
        public data.basictypes.SSIString vmEntryPoint = null;
        public data.basictypes.SSIString parkSlot = null;
        public Identifier conferenceId = null;
        public data.enums.CallPartyStateEnum endState = null;
        public data.enums.VoIPCompressionEnum codecSetting = null;
        public data.basictypes.SwitchTime endModificationTime = null;
        public Identifier call = null;
        public data.basictypes.KeypadSequence queueNumber = null;
        public data.basictypes.SSIString queueName = null;
        public data.basictypes.SSIString mailbox = null;
        public data.basictypes.SSIString vmAnnouncement = null;
        public data.basictypes.Cardinal announcementNumber = null;
        public data.basictypes.IPAddress rtpAddress = null;
        public data.enums.MediaStreamEnum mediaStream = null;
        public data.basictypes.SSIString arsForm = null;
        public data.enums.TransportProtocolEnum transportProtocol = null;

        /// <summary>
        /// The previous type and end state are captured at the start of their decode cases. The
        /// change tests compare old against new with them, and afterDecodeMessage uses prevEndState
        /// to recognise an answer.
        /// </summary>
        private data.enums.CallPartyTypeEnum prevType = null;
        private data.enums.CallPartyStateEnum prevEndState = null;
        /// <summary>
        /// These change flags are set by decodeFields, then read and cleared by afterDecodeMessage.
        /// They carry "something changed" from field decoding to event generation within a single
        /// message.
        /// </summary>
        private bool typeChanged = false;
        private bool stateChanged = false;
        private bool announcementChanged = false;
        /// <summary>
        /// Counts real state changes into CONNECTED or PARKED. Nothing in this class resets it, so
        /// once it is nonzero it stays nonzero for the object's life. That permanently excludes
        /// this end from the abandoned-call check.
        /// </summary>
        private int connectedCounter = 0;
        /// <summary>
        /// Holds the digital type of the trunk group behind the first trunk entry's channel,
        /// refreshed whenever the trunk list is decoded. It keeps its last value when that lookup
        /// finds nothing.
        /// </summary>
        protected data.enums.DigitalTrunkTypeEnum trunkType = null;

        // constructors
        public CallEnd()
            : base()
        {
        }

        // abstract method definitions
        public override void afterDecodeMessage()
        {
            // all objects are decoded
            Call call = (Call)getParent();
            // With no parent Call no event is raised. The flags at the end are still cleared, so
            // changes from this message cannot fire on a later one.
            if (call != null)
            {
                // One state-changed event covers the whole message, even when both the type and
                // the state changed in it.
                if (typeChanged || stateChanged)
                {
                    call.triggerCallStateChangedEvent();
                }
                // Alerting fires on entry into ALERTING or RINGING. stateChanged is set only when
                // the value really differs, so a repeated RINGING in a later message does not fire
                // again.
                if (stateChanged && endState != null &&
                    (endState.Equals(CallPartyStateEnum.ALERTING)|| endState.Equals(CallPartyStateEnum.RINGING)))
                {
                    call.triggerCallAlertingEvent();
                }
                // Answered needs the previous state to be ALERTING or RINGING and the new state to
                // be CONNECTED. For example, RINGING followed by CONNECTED fires it, but a move
                // into CONNECTED from any other state does not.
                if (stateChanged && prevEndState != null &&
                   (prevEndState.Equals(CallPartyStateEnum.ALERTING) ||
                   prevEndState.Equals(CallPartyStateEnum.RINGING)) &&
                   (endState != null && endState.Equals(CallPartyStateEnum.CONNECTED)))
                {
                    call.triggerCallAnsweredEvent();
                }
                // The counter grows only on a real state change into CONNECTED or PARKED. It is
                // what the initiator test below reads.
                if (stateChanged && endState != null &&
                    (endState.Equals(CallPartyStateEnum.CONNECTED) ||
                    endState.Equals(CallPartyStateEnum.PARKED)))
                {
                    connectedCounter++;
                }
                // Entering RECONNECTING always raises a disconnect event. The nested test then
                // decides whether the call is also recorded as abandoned.
                if (stateChanged && endState != null &&
                    (endState.Equals(CallPartyStateEnum.RECONNECTING)))
                {
                    call.triggerCallDisconnectEvent();
                    // The abandoned check applies only when this end is the one the parent returns
                    // from getIEnd, its type is A_INITIATOR, and it never reached CONNECTED or
                    // PARKED (connectedCounter is 0).
                    if ((this == call.getIEnd()) && type != null && (type.Equals(CallPartyTypeEnum.A_INITIATOR)) && (connectedCounter == 0))
                    {
                        // The other end's current state decides. Being queued, sent to an agent
                        // queue, ringing, alerting, or in the invalid-destination, no-valid-trunks
                        // or no-answer states adds the call. Any other state, a missing remote
                        // end, or a remote end with no state adds nothing.
                        CallEnd rEnd = call.getREnd();
                        if (rEnd != null && rEnd.getEndState() != null)
                        {
                            CallPartyStateEnum state = rEnd.getEndState();
                            if (state.Equals(CallPartyStateEnum.V_IN_QUEUE) ||
                                state.Equals(CallPartyStateEnum.V_SENT_TO_AGENT_QUEUE) ||
                                state.Equals(CallPartyStateEnum.RINGING) ||
                                state.Equals(CallPartyStateEnum.ALERTING) ||
                                state.Equals(CallPartyStateEnum.V_INVALID_DESTINATION) ||
                                state.Equals(CallPartyStateEnum.V_NO_VALID_TRUNKS) ||
                                state.Equals(CallPartyStateEnum.V_NO_ANSWER))
                            {
                                // The call is handed to the switch's abandoned-calls collection
                                // only when both the switch and that collection exist. Otherwise
                                // it is dropped silently.
                                Switch sw = this.getSw();
                                if ((sw != null) && (sw.getAbandonedCalls() != null))
                                {
                                    sw.getAbandonedCalls().addAbandonedCall(call);
                                }
                            }
                        }
                    }
                }
                // The announcement event needs announcementChanged and a non-null vmAnnouncement.
                // A new announcementNumber with no vmAnnouncement set therefore raises nothing.
                if (announcementChanged && vmAnnouncement != null)
                {
                    call.triggerCallAnnouncementEvent();
                }
            }
            // The flags are reset on every call, with or without a parent, so each message is
            // judged only on its own changes.
            typeChanged = false;
            stateChanged = false;
            announcementChanged = false;
        }

        /// <summary>
        /// Decodes the single field selected by field into this end. It returns null after a normal
        /// decode. It returns the decodeGetRefObjectMessage result only for get-ref-object requests
        /// on the trunk or user list.
        /// </summary>
        public override data.objects.DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
        {
            try
            {
                switch (field.getIntValue())
                {
                    case ID_END_TYPE:
                        // prevType is taken before decoding so old and new can be compared. Null
                        // to A_INITIATOR, A_INITIATOR to null, or one type to another all set
                        // typeChanged; the same type again does not.
                        prevType = type;
                        type = (CallPartyTypeEnum)decodeEnumField(field, data, message, typeof(CallPartyTypeEnum).FullName);
                        if ((type == null && prevType != null) || (type != null && !type.Equals(prevType)))
                        { 
                            typeChanged = true; 
                        }
                        break;
                    case ID_TRUNK_LIST:
                        // A non-delete update records 1 through setValue for this field id and
                        // sets users to null, so only the trunk list remains. A delete records 2
                        // and leaves users untouched.
                        if (!message.isDelete())
                        {
                            setValue(field.getIntValue(), 1);
                            users = null;
                        }
                        else
                        {
                            setValue(field.getIntValue(), 2);
                        }
                        // A get-ref-object request is answered from the current trunk list instead
                        // of being decoded into it. This return also skips the trunkType lookup
                        // below.
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, trunks);
                        }
                        // The current list and the TrunkEntry list type name are passed to the
                        // decoder, and its result replaces trunks.
                        trunks = (TrunkList)decodeListField(field, data, message, trunks, typeof(TrunkList).FullName);
                        // trunkType comes from the first entry only. Its channel identifier is
                        // resolved through the switch, and if that is a TrunkChannel whose group
                        // has a digital type, the type is copied. Any failure along the way keeps
                        // the old trunkType, and any exception is swallowed, so this lookup can
                        // never fail the field decode.
                        try
                        {
                            if (trunks.Values.Count > 0)
                            {
                                // Values is snapshotted into an array so element 0 can be taken by
                                // position.
                                Object[] array = trunks.Values.ToArray();
                                TrunkEntry te = (TrunkEntry)array[0];
                                Switch sw = this.getSw();
                                if (sw != null)
                                {
                                    if (te.getTrunkChannel() != null)
                                    {
                                        Object obj = sw.getReferencedObject(te.getTrunkChannel());
                                        if (obj != null)
                                        {
                                            if (obj is TrunkChannel)
                                            {
                                                TrunkChannel chan = (TrunkChannel)obj;
                                                TrunkGroup tgr = chan.getTrunkGroup();
                                                if (tgr != null)
                                                {
                                                    if (tgr.digitalType != null)
                                                    {
                                                        trunkType = tgr.digitalType;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        catch (System.Exception) { }
                        break;
                    case ID_USER_LIST:
                        // Mirrors the trunk-list case: a non-delete update records 1 and sets
                        // trunks to null, and a delete records 2.
                        if (!message.isDelete())
                        {
                            setValue(field.getIntValue(), 1);
                            trunks = null;
                        }
                        else
                        {
                            setValue(field.getIntValue(), 2);
                        }
                        // As with trunks, a get-ref-object request is answered from the current
                        // user list without decoding.
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, users);
                        }
                        users = (UserList)decodeListField(field, data, message, users, typeof(UserList).FullName);
                        break;
                    // The plain fields from here to ID_ARS_FORM are simple replacements with no
                    // change tracking, so decoding them never raises an event. Only type,
                    // endState, vmAnnouncement and announcementNumber feed the flags.
                    case ID_DATA_SERVICES:
                        dataService = decodeSSIStringField(field, data, message);
                        break;
                    case ID_AA_NAME:
                        aaName = decodeSSIStringField(field, data, message);
                        break;
                    case ID_VM_ENTRY_POINT:
                        vmEntryPoint = decodeSSIStringField(field, data, message);
                        break;
                    case ID_PARK_SLOT:
                        parkSlot = decodeSSIStringField(field, data, message);
                        break;
                    case ID_CONFERENCE_ID:
                        conferenceId = decodeRefField(field, data, message);
                        break;
                    case ID_END_STATE:
                        // Same change test as the type field. The resulting stateChanged drives
                        // the alerting, answered, connected-count and reconnecting logic in
                        // afterDecodeMessage.
                        prevEndState = endState;
                        endState = (CallPartyStateEnum)decodeEnumField(field, data, message, typeof(CallPartyStateEnum).FullName);
                        if ((endState == null && prevEndState != null) || (endState != null && !endState.Equals(prevEndState)))
                        { 
                            stateChanged = true; 
                        }
                        break;
                    case ID_CODEC_SETTING:
                        codecSetting = (VoIPCompressionEnum)decodeEnumField(field, data, message, typeof(VoIPCompressionEnum).FullName);                        
                        break;
                    case ID_END_MODIFCATION_TIME:
                        endModificationTime = decodeSwitchTimeField(field, data, message);
                        break;
                    case ID_CALL:
                        // The call reference decoder receives the current value together with the
                        // data. The conferenceId decoder above is called without a previous value.
                        call = decodeCallRefField(field, data, message, call);
                        break;
                    case ID_QUEUE_NUMBER:
                        queueNumber = decodeKeypadSequenceField(field, data, message);
                        break;
                    case ID_QUEUE_NAME:
                        queueName = decodeSSIStringField(field, data, message);
                        break;
                    case ID_MAILBOX:
                        mailbox = decodeSSIStringField(field, data, message);
                        break;
                    case ID_VM_ANNOUNCEMENT:
                        // The old value is kept to detect a change. Only a new non-null value that
                        // differs sets announcementChanged, so clearing the announcement to null
                        // raises no event.
                        data.basictypes.SSIString lastvmAnnouncement = vmAnnouncement;
                        vmAnnouncement = decodeSSIStringField(field, data, message);
                        if ((vmAnnouncement != null) && !vmAnnouncement.Equals(lastvmAnnouncement))
                        {
                            announcementChanged = true;
                        }
                        break;
                    case ID_ANNOUNCEMENT_NUMBER:
                        // Same rule as vmAnnouncement, and both feed the one announcementChanged
                        // flag, so a message changing both still yields a single event.
                        data.basictypes.Cardinal lastannouncementNumber = announcementNumber;
                        announcementNumber = decodeCardinalField(field, data, message);
                        if ((announcementNumber != null) && !announcementNumber.Equals(lastannouncementNumber))
                        {
                            announcementChanged = true;
                        }
                        break;
                    case ID_RTP_ADDRESS:
                        rtpAddress = decodeIPAddressField(field, data, message);
                        break;
                    case ID_MEDIASTREAM:
                        mediaStream = (MediaStreamEnum)decodeEnumField(field, data, message, typeof(MediaStreamEnum).FullName);
                        break;
                    case ID_ARS_FORM:
                        arsForm = decodeSSIStringField(field, data, message);
                        break;
                    case ID_TRANSPORT_PROTOCOL:
                        transportProtocol = (data.enums.TransportProtocolEnum)decodeEnumField(field, data, message, typeof(data.enums.TransportProtocolEnum).FullName);
                        break;

                    // Any id outside 0 to 20 is logged and rejected with an SSACommException, so
                    // no field is changed for it.
                    default:
                        {
                            TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                        }
                }
            }
            catch (MessageFormatException e)
            {
                // Format errors from the field decoders are logged with the numeric field id and
                // rethrown as SSACommException. Callers therefore deal with one exception type for
                // bad data.
                TraceLogger.LogException(e);
                TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
                throw new SSACommException(CallEnd.ID_QUEUE_NAME);
            }
            catch (CreateObjectException e)
            {
                // A failure to create a nested object is reported as IMPLEMENTATION_ERROR rather
                // than as a data error.
                TraceLogger.LogException(e);
                throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
            }
            // Reached after every non-get-ref-object decode, so normal updates return null.
            return null;
        }

        // class methods
        public virtual data.basictypes.SSIString getAAName()
        {
            return aaName;
        }

        /// <summary>
        /// Always starts with the CallEnd.0 label and adds a space and aaName only when one is set.
        /// An end without a name still yields the bare label, not an empty string.
        /// </summary>
        public virtual String getAANameText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DataProp.getString("CallEnd.0"));
            if (aaName != null)
            {
                sb.Append(' ');
                sb.Append(aaName);
            }
            return sb.ToString();
        }

        public virtual data.basictypes.Cardinal getAnnouncementNumber()
        {
            return announcementNumber;
        }

        /// <summary>
        /// When a call reference is set, the call text replaces the announcement details. Otherwise
        /// vmAnnouncement is listed, then the CallEnd.61 label and the number. For example,
        /// announcement Welcome and number 3 give "label Welcome, label61 3", while number 3 alone
        /// gives "label label61 3" with no comma.
        /// </summary>
        public virtual String getAnnouncementText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DataProp.getString("CallEnd.58"));
            sb.Append(' ');
            if (call != null)
            {
                sb.Append(getCallText());
            }
            else
            {
                String vmAS = "";
                if (vmAnnouncement != null)
                {
                    vmAS = vmAnnouncement.ToString();
                    sb.Append(vmAnnouncement);
                }
                if (announcementNumber != null)
                {
                    // The comma goes in only when a non-empty announcement text comes before the
                    // number.
                    if (vmAS != null && vmAS.Length > 0)
                    {
                        sb.Append(", ");
                    }
                    sb.Append(DataProp.getString("CallEnd.61"));
                    sb.Append(' ');
                    sb.Append(announcementNumber);
                }
            }
            return sb.ToString();
        }

        public virtual data.basictypes.SSIString getARSForm()
        {
            return arsForm;
        }

        /// <summary>
        /// Returns an empty string when arsForm is null, unlike getAANameText, which always returns
        /// its label.
        /// </summary>
        public virtual String getARSFormText()
        {
            System.Text.StringBuilder buf = new System.Text.StringBuilder();
            if (arsForm != null)
            {
                buf.Append(DataProp.getString("CallEnd.7"));
                buf.Append(' ');
                buf.Append(arsForm);
            }
            return buf.ToString();
        }

        public virtual Identifier getCall()
        {
            return call;
        }

        /// <summary>
        /// Resolves the call identifier through the switch to append the call id. An
        /// SSACommException from the lookup is logged, and the result is then just the CallEnd.9
        /// label.
        /// </summary>
        public virtual String getCallText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DataProp.getString("CallEnd.9"));
            if (getCall() != null)
            {
                Call myCall = null;
                try
                {
                    myCall = (Call)getSw().getReferencedObject(getCall());
                }
                catch (SSACommException e)
                {
                    TraceLogger.LogException(e);
                }
                if (myCall != null && myCall.getCallId() != null)
                {
                    sb.Append(' ');
                    sb.Append(DataProp.getString("CallEnd.10"));
                    sb.Append(' ');
                    sb.Append(myCall.getCallId());
                }
            }
            return sb.ToString();
        }

        public virtual data.enums.VoIPCompressionEnum getCodecSetting()
        {
            return codecSetting;
        }

        public virtual Identifier getConferenceId()
        {
            return conferenceId;
        }

        public virtual data.basictypes.SSIString getDataService()
        {
            return dataService;
        }

        public virtual String getDataServiceText()
        {
            StringBuilder sb = new StringBuilder();
            if (dataService != null)
            {
                sb.Append(DataProp.getString("CallEnd.1"));
                sb.Append(' ');
                sb.Append(dataService);
            }
            return sb.ToString();
        }

        public virtual data.basictypes.SwitchTime getEndModificationTime()
        {
            return endModificationTime;
        }

        public virtual data.enums.CallPartyStateEnum getEndState()
        {
            return endState;
        }

        public virtual String getEndStateText()
        {
            return getEndStateText(endState, type);
        }

        /// <summary>
        /// Static so that a state and type pair can be formatted without a CallEnd. The rules, in
        /// order: a null state gives an empty string; CONNECTED with type NO_ASSISTANCE uses
        /// CallEnd.2; for A_INITIATOR, INVALID_ANNC_DIGITS uses CallEnd.3 and ALERTING uses
        /// CallEnd.4; every other pair falls back to the state's localized text.
        /// </summary>
        public static String getEndStateText(CallPartyStateEnum state, CallPartyTypeEnum type)
        {
            if (state != null)
            {
                if (state.Equals(CallPartyStateEnum.CONNECTED) && type != null && type.Equals(CallPartyTypeEnum.NO_ASSISTANCE))
                {
                    return DataProp.getString("CallEnd.2");
                }

                else
                {

                    if (type != null && type.Equals(CallPartyTypeEnum.A_INITIATOR))
                    {
                        if (state.Equals(CallPartyStateEnum.INVALID_ANNC_DIGITS))
                        {
                            return DataProp.getString("CallEnd.3");
                        }
                        else if (state.Equals(CallPartyStateEnum.ALERTING))
                        {
                            return DataProp.getString("CallEnd.4");
                        }
                    }

                    return state.toLocalizedString();
                }
            }
            return "";
        }

        public virtual data.basictypes.SSIString getMailbox()
        {
            return mailbox;
        }

        public virtual String getMailboxText()
        {
            StringBuilder sb = new StringBuilder();
            if (mailbox != null)
            {
                sb.Append(DataProp.getString("CallEnd.56"));
                sb.Append(' ');
                sb.Append(mailbox);
            }
            return sb.ToString();
        }

        public virtual data.enums.MediaStreamEnum getMediaStream()
        {
            return mediaStream;
        }

        /// <summary>
        /// Shows the CallEnd.66 label followed by the text of the first non-null user entry. Only
        /// the user list is searched, so an end carrying trunks gives the bare label.
        /// </summary>
        public virtual String getMobileTwinHelperText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DataProp.getString("CallEnd.66"));
            if (users != null)
            {
                UserEntry ue = null;
                // The scan holds the list's monitor, which keeps out any other code that locks the
                // same list while entries are read.
                lock (users)
                {
                    foreach (Object o in users.Values)
                    {
                        ue = (UserEntry)o;
                        if (ue != null)
                        {
                            break;
                        }
                    }
                }
                if (ue != null)
                {
                    // getUserText with an empty prefix still appends a space after it, so the user
                    // part here starts with a space whenever the entry has a number or name.
                    sb.Append(ue.getUserText(""));
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the switch up-time minus endModificationTime, clamped at zero and formatted by
        /// SwitchTime. For example, an up-time of 5000 and a modification time of 3200 give 1800,
        /// and a modification time ahead of the up-time gives 0. The result is empty when sw or
        /// either time is null.
        /// </summary>
        public virtual String getModificationTime(Switch sw)
        {
            String modifyTime = "";
            if (sw != null)
            {
                // setTime below writes into the cloned object rather than the one getSwitchUpTime
                // returned.
                SwitchTime sTime = (SwitchTime)sw.getSwitchUpTime().Clone();
                SwitchTime eTime = getEndModificationTime();
                if (sTime != null && eTime != null)
                {
                    long nTime = sTime.getTime() - eTime.getTime();
                    sTime.setTime(System.Math.Max(nTime, 0L));
                    modifyTime = sTime.toStringTime();
                }
            }
            return modifyTime;
        }

        /// <summary>
        /// A fixed CallEnd.62 label that reads no field of this end.
        /// </summary>
        public virtual string getMulticastText()
        {
            return DataProp.getString("CallEnd.62");
        }

        public virtual data.basictypes.SSIString getParkSlot()
        {
            return parkSlot;
        }

        public virtual String getParkSlotText()
        {
            StringBuilder sb = new StringBuilder();
            if (parkSlot != null)
            {
                sb.Append(DataProp.getString("CallEnd.6"));
                sb.Append(' ');
                sb.Append(parkSlot);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Each identifier appends a four-int path to callIdentifer: end selector, list field id,
        /// entry index, QoS field id. Entries without QoS are skipped. For example, if this is not
        /// the getIEnd end and user entry 2 has QoS, the path is {1, 2, 2, 8}; trunk entry 3 on the
        /// getIEnd end gives {0, 1, 3, 1}.
        /// </summary>
        public virtual ArrayList getQoSIdentifiers(Identifier callIdentifer)
        {
            // Returns all identifiers of type "A_TRUNK_LIST, <idx>, QUALITY_OF_SERVICE" and
            // all identifiers of type "A_USER_LIST, <idx>, QOS", in that order
            ArrayList res = new ArrayList();
            if (trunks != null)
            {
                // The values are snapshotted into a typed array. Cast requires every value to be a
                // TrunkEntry and throws otherwise.
                TrunkEntry[] entries = trunks.Values.Cast<TrunkEntry>().ToArray();
                for (int i = 0; i < entries.Length; i++)
                {
                    if (entries[i] != null)
                    {
                        if (entries[i].getQos() != null)
                        {
                            int isInitiating;
                            // The end selector is 0 for the parent Call's getIEnd end and 1 for
                            // any other end. It is recomputed for each entry and needs the parent
                            // to be a Call.
                            if (this == ((Call)getParent()).getIEnd())
                                isInitiating = 0;
                            else
                                isInitiating = 1;
                            int[] path;
                            path = new int[4];
                            path[0]= isInitiating;
                            path[1]= data.objects.CallEnd.ID_TRUNK_LIST;
                            path[2]= entries[i].getIndex();
                            path[3]= data.objects.CallEnd.TrunkEntry.ID_QOS;
                            // Results are added in list order, trunk entries before user entries.
                            Identifier value = callIdentifer.concat(path);
                            res.Add(value);
                        }
                    }
                }
            }
            if (users != null)
            {
                UserEntry[] entries = users.Values.Cast<UserEntry>().ToArray();
                for (int i = 0; i < entries.Length; i++)
                {
                    if (entries[i] != null)
                    {
                        if (entries[i].getQOS() != null)
                        {
                            int isInitiating;
                            if (this == ((Call)getParent()).getIEnd())
                                isInitiating = 0;
                            else
                                isInitiating = 1;
                            int[] path;
                            path = new int[4];
                            path[0] = isInitiating;
                            path[1] = data.objects.CallEnd.ID_USER_LIST;
                            path[2] = entries[i].getIndex();
                            path[3] = data.objects.CallEnd.UserEntry.ID_QOS;
                            Identifier value = callIdentifer.concat(path);
                            res.Add(value);
                        }
                    }
                }
            }
            return res;
        }

        public virtual data.basictypes.SSIString getQueueName()
        {
            return queueName;
        }

        public virtual data.basictypes.KeypadSequence getQueueNumber()
        {
            return queueNumber;
        }

        /// <summary>
        /// Writes the label, then the queue number, then the name, with ", " only when both the
        /// number text and the name text are non-empty. For example, 500 and Sales give "label 500,
        /// Sales", and 500 with an empty name gives "label 500". The result is empty when both are
        /// null.
        /// </summary>
        public virtual String getQueueText()
        {
            StringBuilder sb = new StringBuilder();
            if (queueNumber != null || queueName != null)
            {
                sb.Append(DataProp.getString("CallEnd.57"));
                sb.Append(' ');
                String numberS = null;
                if (queueNumber != null)
                {
                    numberS = queueNumber.ToString();
                    sb.Append(numberS);
                }
                if (queueName != null)
                {
                    String nameS = queueName.ToString();
                    if (nameS.Length > 0)
                    {
                        if (numberS != null && numberS.Length > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append(nameS);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds the same four-int path as getQoSIdentifiers but ends with the remote-agent field
        /// id (5). Entries are chosen by the presence of a remote agent.
        /// </summary>
        public virtual ArrayList getRAGIdentifiers(Identifier callIdentifer)
        {
            // Returns all identifiers of type "A_TRUNK_LIST, <idx>, REMOTE_AGENT"
            ArrayList res = new ArrayList();
            // Only the trunk list is searched, because UserEntry has no remote-agent field.
            if (trunks != null)
            {
                TrunkEntry[] entries = trunks.Values.Cast<TrunkEntry>().ToArray();
                for (int i = 0; i < entries.Length; i++)
                {
                    if (entries[i] != null)
                    {
                        if (entries[i].getRemoteAgent() != null)
                        {
                            int isInitiating;
                            // Uses the same end selector as getQoSIdentifiers: 0 for the parent's
                            // getIEnd end, 1 otherwise.
                            if (this == ((Call)getParent()).getIEnd())
                                isInitiating = 0;
                            else
                                isInitiating = 1;
                            int[] path;
                            path = new int[4];
                            path[0]= isInitiating;
                            path[1]= data.objects.CallEnd.ID_TRUNK_LIST;
                            path[2]= entries[i].getIndex();
                            path[3]= data.objects.CallEnd.TrunkEntry.ID_REMOTE_AGENT;
                            
                            Identifier value = callIdentifer.concat(path);
                            res.Add(value);
                        }
                    }
                }
            }
            return res;
        }

        public virtual data.basictypes.IPAddress getRTPAddress()
        {
            return rtpAddress;
        }

        /// <summary>
        /// Same first-entry scan as getMobileTwinHelperText, but with the CallEnd.64 label.
        /// </summary>
        public virtual String getTelecommuterHelperText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DataProp.getString("CallEnd.64"));
            if (users != null)
            {
                UserEntry ue = null;
                lock (users)
                {
                    foreach (Object o in users.Values)
                    {
                        ue = (UserEntry)o;
                        if (ue != null)
                        {
                            break;
                        }
                    }
                }
                if (ue != null)
                {
                    sb.Append(ue.getUserText(""));
                }
            }
            return sb.ToString();
        }

        public virtual data.enums.TransportProtocolEnum getTransportProtocol()
        {
            return transportProtocol;
        }

        public virtual TrunkList getTrunks()
        {
            return trunks;
        }

        public data.enums.DigitalTrunkTypeEnum getTrunkType() 
        { 
            return trunkType; 
        }

        public virtual CallPartyTypeEnum getType()
        {
            return type;
        }

        public virtual UserList getUsers()
        {
            return users;
        }

        public virtual data.basictypes.SSIString getVmAnnouncement()
        {
            return vmAnnouncement;
        }

        public virtual data.basictypes.SSIString getVmEntryPoint()
        {
            return vmEntryPoint;
        }

        /// <summary>
        /// Like getAANameText, the CallEnd.63 label is always present and the value is added only
        /// when set.
        /// </summary>
        public virtual String getVmEntryPointText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(DataProp.getString("CallEnd.63"));
            if (vmEntryPoint != null)
            {
                sb.Append(' ');
                sb.Append(vmEntryPoint);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Debug text: the index when it is not -1, then each non-null field in format order with
        /// its name. Null fields are omitted.
        /// </summary>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            if (getIndex() != -1)
            {
                sb.Append("Index: ");
                sb.Append(getIndex());
            }
            if (type != null)
            {
                sb.Append(", EndType: ");
                sb.Append(type.ToString());
            }
            if (trunks != null)
            {
                sb.Append(", Trunks: (");
                sb.Append(trunks.ToString());
                sb.Append(")");
            }
            if (users != null)
            {
                sb.Append(", Users: (");
                sb.Append(users.ToString());
                sb.Append(")");
            }
            if (dataService != null)
            {
                sb.Append(", DataService: ");
                sb.Append(dataService);
            }
            if (aaName != null)
            {
                sb.Append(", AAName: ");
                sb.Append(aaName);
            }
            if (vmEntryPoint != null)
            {
                sb.Append(", VMEntryPoint: ");
                sb.Append(vmEntryPoint);
            }
            if (parkSlot != null)
            {
                sb.Append(", ParkSlot: ");
                sb.Append(parkSlot);
            }
            if (conferenceId != null)
            {
                sb.Append(", ConferenceId: ");
                sb.Append(conferenceId);
            }
            if (endState != null)
            {
                sb.Append(", EndState: ");
                sb.Append(endState);
            }
            if (codecSetting != null)
            {
                sb.Append(", CodecSetting: ");
                sb.Append(codecSetting);
            }
            if (endModificationTime != null)
            {
                sb.Append(", EndModificationTime: ");
                sb.Append(endModificationTime);
            }
            if (call != null)
            {
                sb.Append(", Call: ");
                sb.Append(call);
            }
            if (queueNumber != null)
            {
                sb.Append(", Queue Number: ");
                sb.Append(queueNumber);
            }
            if (queueName != null)
            {
                sb.Append(", Queue Name: ");
                sb.Append(queueName);
            }
            if (mailbox != null)
            {
                sb.Append(", Mailbox: ");
                sb.Append(mailbox);
            }
            if (vmAnnouncement != null)
            {
                sb.Append(", VM Announcement: ");
                sb.Append(vmAnnouncement);
            }
            if (announcementNumber != null)
            {
                sb.Append(", Announcement Number: ");
                sb.Append(announcementNumber);
            }
            if (rtpAddress != null)
            {
                sb.Append(", RTPAddress: ");
                sb.Append(rtpAddress.ToString());
            }
            if (arsForm != null)
            {
                sb.Append(", ARSForm: ");
                sb.Append(arsForm.ToString());
            }
            if (transportProtocol != null)
            {
                sb.Append(", transportProtocol: ");
                sb.Append(transportProtocol.ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// Remote-agent data embedded in a TrunkEntry under that entry's field 5. Its own ids 0 to
        /// 5 follow the format list below.
        /// </summary>
        public class RemoteAgent : DataObject
        {
            // -- TrunkList.TrunkEntry.RemoteAgent --
            // 0: group [<defined>] - reference object
            // 1: overflowGroup [<defined>] - reference object
            // 2: targetMember [<defined>] - reference object
            // 3: calledNumber [<defined>]
            // 4: connectedNumber [<defined>]
            // 5: actualState [<defined>]
            // Max. field: 5
            // -- TrunkList.TrunkEntry.RemoteAgent --

            // class fields
            private const long serialVersionUID = 1L;

            public const int ID_GROUP = 0;
            public const int ID_OVERFLOW_GROUP = 1;
            public const int ID_TARGET_MEMBER = 2;
            public const int ID_CALLED_NUMBER = 3;
            public const int ID_CONNECTED_NUMBER = 4;
            public const int ID_ACTUAL_STATE = 5;

            public Identifier group;     
            public Identifier overflowGroup;  
            public Identifier targetMember;  
            public data.basictypes.KeypadSequence calledNumber;
            public data.basictypes.KeypadSequence connectedNumber;
            public data.enums.CallPartyStateEnum actualState;

            // constructors
            public RemoteAgent()
                : base()
            {
                group = null;
                overflowGroup = null;
                targetMember = null;
                calledNumber = null;
                connectedNumber = null;
                actualState = null;
            }

            /// <summary>
            /// Passes the list index to the base. Both constructors leave every field null.
            /// </summary>
            public RemoteAgent(int index)
                : base(index)
            {
                group = null;
                overflowGroup = null;
                targetMember = null;
                calledNumber = null;
                connectedNumber = null;
                actualState = null;
            }

            // abstract method definitions
            public override DataObjectInterface decodeFields(BitArray data,
                               data.enums.SSIMessagesEnum message,
                               data.basictypes.Cardinal field)
            {
                // Decodes one remote-agent field. The three reference fields hand their current
                // identifier to decodeRefField. Errors map to SSACommException as in
                // CallEnd.decodeFields, except that the format warning names the field through
                // getFieldIDName.
                try
                {
                    switch (field.getIntValue())
                    {
                        case ID_GROUP:
                            group = decodeRefField(field, data, message, group);
                            break;
                        case ID_OVERFLOW_GROUP:
                            overflowGroup = decodeRefField(field, data, message, overflowGroup);
                            break;
                        case ID_TARGET_MEMBER:
                            targetMember = decodeRefField(field, data, message, targetMember);
                            break;
                        case ID_CALLED_NUMBER:
                            calledNumber = decodeKeypadSequenceField(field, data, message);
                            break;
                        case ID_CONNECTED_NUMBER:
                            connectedNumber = decodeKeypadSequenceField(field, data, message);
                            break;
                        case ID_ACTUAL_STATE:
                            actualState = (CallPartyStateEnum)decodeEnumField(field, data, message, typeof(CallPartyStateEnum).FullName);
                            break;
                        default:
                            {
                                TraceLogger.LogWarning("Unknwon field: " + field);
                                throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                            }
                    }
                }
                catch (MessageFormatException e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " "
                                            + e.Message);

                    throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                }
                catch (CreateObjectException e)
                {
                    TraceLogger.LogException(e);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            // class methods
            public virtual data.enums.CallPartyStateEnum getActualState()
            {
                return actualState;
            }

            public virtual data.basictypes.KeypadSequence getCalledNumber()
            {
                return calledNumber;
            }

            public virtual data.basictypes.KeypadSequence getConnectedNumber()
            {
                return connectedNumber;
            }

            public virtual Identifier getGroup()
            {
                return group;
            }

            public virtual Identifier getOverflowGroup()
            {
                return overflowGroup;
            }

            public virtual Identifier getTargetMember()
            {
                return targetMember;
            }

            /// <summary>
            /// Unlike CallEnd.ToString, the index is always printed first, followed by each
            /// non-null field.
            /// </summary>
            public override String ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Index: ");
                sb.Append(getIndex());
                if (group != null)
                {
                    sb.Append(", Group: ");
                    sb.Append(group.ToString());
                }
                if (overflowGroup != null)
                {
                    sb.Append(", OverflowGroup: ");
                    sb.Append(overflowGroup.ToString());
                }
                if (targetMember != null)
                {
                    sb.Append(", TargetMember: ");
                    sb.Append(targetMember.ToString());
                }
                if (calledNumber != null)
                {
                    sb.Append(", CalledNumber: ");
                    sb.Append(calledNumber.ToString());
                }
                if (connectedNumber != null)
                {
                    sb.Append(", ConnectedNumber: ");
                    sb.Append(connectedNumber.ToString());
                }
                if (actualState != null)
                {
                    sb.Append(", ActualState: ");
                    sb.Append(actualState.ToString());
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// One trunk of a call end, held in a TrunkList. Its grandparent is expected to be the
        /// CallEnd, and afterDecodeMessage relies on that.
        /// </summary>
        public class TrunkEntry : DataObject
        {
            // -- TrunkEntry format ------------------
            // 0: trunkChannel [<defined>] - reference object
            // 1: qos [<defined>] - embedded object
            // 2: uriGroup [<current>]
            // 3: endpointID [<current>]
            // 4: remoteGroup [<current>]
            // 5: remoteAgent [<defined>] - embedded object
            // Max. field: 5
            // -- end TrunkEntry format --------------

            // class fields
            private const long serialVersionUID = 1L;

            /// <summary>
            /// TrunkEntry field ids. ID_QOS (1) ends the trunk paths built by getQoSIdentifiers,
            /// and ID_REMOTE_AGENT (5) ends those built by getRAGIdentifiers.
            /// </summary>
            public const int ID_TRUNK_CHANNEL = 0;
            public const int ID_QOS = 1;
            public const int ID_URI_GROUP = 2;
            public const int ID_ENDPOINT_ID = 3;
            public const int ID_REMOTE_GROUP = 4;
            public const int ID_REMOTE_AGENT = 5;

            public Identifier trunkChannel = null;
            public RTPQoS qos = null;
            public data.basictypes.Cardinal uriGroup = null;
            public data.basictypes.Cardinal endpointId = null;
            public data.basictypes.KeypadSequence remoteGroup = null;
            public RemoteAgent remoteAgent = null;

            // flags for delayed Event Generation
            private bool triggerCallAlertingEvent = false;

            // constructors
            public TrunkEntry()
                : base()
            {
                // Both constructors start with no pending alerting trace.
                triggerCallAlertingEvent = false;
                trunkChannel = null;
                qos = null;
                uriGroup = null;
                endpointId = null;
                remoteAgent = null;
                remoteGroup = null;
            }
            public TrunkEntry(int index)
                : base(index)
            {
                triggerCallAlertingEvent = false;
                trunkChannel = null;
                qos = null;
                uriGroup = null;
                remoteAgent = null;
                remoteGroup = null;

            }

            // abstract method definitions
            public override void afterDecodeMessage()
            {
                // The flag is set when trunkChannel is decoded and is consumed here after the
                // whole message. The test therefore sees the parent end's final state even if
                // endState was decoded after the trunk list.
                if (triggerCallAlertingEvent)
                {
                    // Cleared before the work, so a failure below cannot make the trace repeat on
                    // a later message.
                    triggerCallAlertingEvent = false;

                    try
                    {
                        Switch sw = getSw();
                        // getParent() is the list and its parent the CallEnd. A null link or a
                        // different parent type throws, and that exception is logged in the catch
                        // with the trace skipped.
                        CallEnd ce = (CallEnd)getParent().getParent();
                        if (sw != null && trunkChannel != null && ce.endState != null && (ce.endState.Equals(data.enums.CallPartyStateEnum.ALERTING) || ce.endState.Equals(data.enums.CallPartyStateEnum.RINGING)))
                        {
                            // The trace is recorded only while the end is ALERTING or RINGING and
                            // a channel is known.
                            sw.getTraceEvents().addCallAlerting(this);
                        }
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                        TraceLogger.LogWarning("Error while generating Alerting trace event");
                    }
                }
            }

            public override data.objects.DataObjectInterface decodeFields(BitArray data,
                                data.enums.SSIMessagesEnum message,
                                data.basictypes.Cardinal field)
            {
                try
                {
                    switch (field.getIntValue())
                    {
                        case ID_TRUNK_CHANNEL:
                            trunkChannel = decodeRefField(field, data, message);
                            // Every decode of the channel, even of the same value, requests the
                            // deferred alerting trace.
                            triggerCallAlertingEvent = true;
                            break;
                        case ID_QOS:
                            // A get-ref-object request is answered from the current QoS object.
                            // Otherwise the existing qos is passed to the embedded-object decoder
                            // and replaced by its result.
                            if (message.isGetRefObject())
                            {
                                return decodeGetRefObjectMessage(data, qos);
                            }
                            qos = (RTPQoS)decodeEmbeddedObjectField(data,
                                           message,
                                           qos,
                                           typeof(RTPQoS).FullName);
                            break;
                        case ID_URI_GROUP:
                            uriGroup = decodeCardinalField(field, data, message);
                            break;
                        case ID_ENDPOINT_ID:
                            endpointId = decodeCardinalField(field, data, message);
                            break;
                        case ID_REMOTE_AGENT:
                            // Handled the same way as QoS: answered for get-ref-object, otherwise
                            // decoded against the current remoteAgent.
                            if (message.isGetRefObject())
                            {
                                return decodeGetRefObjectMessage(data, remoteAgent);
                            }
                            remoteAgent = (RemoteAgent)decodeEmbeddedObjectField(data,
                                                        message,
                                                        remoteAgent,
                                                        typeof(RemoteAgent).FullName);
                            break;
                        case ID_REMOTE_GROUP:
                            remoteGroup = decodeKeypadSequenceField(field, data, message);
                            break;
                        default:
                            {
                                TraceLogger.LogWarning("Unknwon field: " + field);
                                throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                            }
                    }
                }
                catch (MessageFormatException e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " "
                                            + e.Message);

                    throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                }
                catch (CreateObjectException e)
                {
                    TraceLogger.LogException(e);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            // class methods
            public virtual data.basictypes.Cardinal getEndpointId()
            {
                return endpointId;
            }

            public virtual RTPQoS getQos()
            {
                return qos;
            }

            public virtual RemoteAgent getRemoteAgent()
            {
                return remoteAgent;
            }

            public virtual data.basictypes.KeypadSequence getRemoteGroupNumber()
            {
                return remoteGroup;
            }

            public virtual Identifier getTrunkChannel()
            {
                return trunkChannel;
            }

            public virtual data.basictypes.Cardinal getUriGroup()
            {
                return uriGroup;
            }

            /// <summary>
            /// Adds trunk group details after the channel. trunkChannel is resolved through the
            /// switch, and when it is a TrunkChannel with a group, each non-null line number, line
            /// id, digital type, Qsig type, gateway address and status is appended. Exceptions from
            /// this lookup are swallowed, so ToString never fails on it.
            /// </summary>
            public override String ToString()
            {
                StringBuilder sb = new StringBuilder();
                if (getIndex() != -1)
                {
                    sb.Append("Index: ");
                    sb.Append(getIndex());
                }
                if (trunkChannel != null)
                {
                    sb.Append(", TrunkChannel: ");
                    sb.Append(trunkChannel.ToString());
                    try
                    {
                        Switch sw = getSw();
                        if (sw != null)
                        {
                            Object obj = sw.getReferencedObject(trunkChannel);
                            if (obj != null && obj is TrunkChannel)
                            {
                                TrunkGroup tgr = ((TrunkChannel)obj).getTrunkGroup();
                                if (tgr != null)
                                {
                                    if (tgr.getLineNumber() != null)
                                    {
                                        sb.Append(", LineNumber: ");
                                        sb.Append(tgr.getLineNumber());
                                    }
                                    if (tgr.getLineID() != null)
                                    {
                                        sb.Append(", LineID: ");
                                        sb.Append(tgr.getLineID());
                                    }
                                    if (tgr.digitalType != null)
                                    {
                                        sb.Append(", DigitalType: ");
                                        sb.Append(tgr.digitalType);
                                    }
                                    if (tgr.qsigType != null)
                                    {
                                        sb.Append(", QsigType: ");
                                        sb.Append(tgr.qsigType);
                                    }
                                    if (tgr.gatewayIPAddress != null)
                                    {
                                        sb.Append(", GatewayIPAddress: ");
                                        sb.Append(tgr.gatewayIPAddress);
                                    }
                                    if (tgr.scnStatus != null)
                                    {
                                        sb.Append(", SCNStatus: ");
                                        sb.Append(tgr.scnStatus);
                                    }
                                }
                            }
                        }
                    }
                    catch (System.Exception) { }
                }
                if (qos != null)
                {
                    sb.Append(", QoS: (");
                    sb.Append(qos.ToString());
                    sb.Append(")");
                }
                if (uriGroup != null)
                {
                    sb.Append(", URI Group: ");
                    sb.Append(uriGroup.ToString());
                }
                if (endpointId != null)
                {
                    sb.Append(", Endpoint ID: ");
                    sb.Append(endpointId.ToString());
                }
                if (remoteAgent != null)
                {
                    sb.Append(", RemoteAgent: ");
                    sb.Append(remoteAgent.ToString());
                }
                if (remoteGroup != null)
                {
                    sb.Append(", RemoteGroup: ");
                    sb.Append(remoteGroup.ToString());
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Sorted list of TrunkEntry objects. Its decodeFields receives an entry index rather than
        /// a field id.
        /// </summary>
        public class TrunkList : SortedDataObjectList
        {
            // TrunkList format
            // is just a SortedDataObjectList of TrunkEntry

            // class fields
            private const long serialVersionUID = -2831824373190274267L;

            // abstract method definitions
            public override DataObjectInterface decodeFields(
                BitArray data,
                data.enums.SSIMessagesEnum message,
                data.basictypes.Cardinal index)
            {
                // Get-ref-object requests go to the entry at index. Every other message is passed
                // to decodeListField with the TrunkEntry type name and that index.
                try
                {
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    decodeListField(data, message, typeof(TrunkEntry).FullName, index.getIntValue());
                }
                catch (MessageFormatException e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                }
                catch (CreateObjectException e)
                {
                    TraceLogger.LogException(e);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            /// <summary>
            /// Typed access to the element stored under key.
            /// </summary>
            public virtual TrunkEntry getElement(int key)
            {
                return (TrunkEntry)this.get(key);
            }

            /// <summary>
            /// Entries are concatenated with no separator, unlike UserList, which puts commas
            /// between them.
            /// </summary>
            public override String ToString()
            {
                StringBuilder sb = new StringBuilder();
                if (!this.IsEmpty)
                {
                    TrunkEntry entry;
                    Object[] entries = this.Values.ToArray();
                    for (int i = 0; i < entries.Length; i++)
                    {
                        entry = (TrunkEntry)entries[i];
                        sb.Append(entry.ToString());
                    }
                }
                return sb.ToString();
            }

        }

        /// <summary>
        /// One user of a call end, held in a UserList. Field 6 is decoded into virtualExtension
        /// under the id ID_MOBILE_TWIN, and field 8 is an embedded QoS object.
        /// </summary>
        public class UserEntry : DataObject
        {
            // -- UserList.UserEntry  --
            // 0: userNumber [<defined>]
            // 1: userName [<defined>]
            // 2: button [<defined>]
            // 3: buttonType [<defined>]
            // 4: helperTrunk [<defined>] - reference object (may be a ModuleConfiguration)
            // 5: helperURIGroup [<defined>]
            // 6: virtualExtension [<defined>]
            // 7:   endpointID[non defined]
            // 8: QOS [<defined>] - embedded object
            // Max. field: 8
            // -- UserList  --

            // class fields
            private const long serialVersionUID = 1L;

            /// <summary>
            /// UserEntry field ids 0 to 8. ID_QOS here is 8, which getQoSIdentifiers places last in
            /// user-entry paths.
            /// </summary>
            public const int ID_USER_NUMBER = 0;
            public const int ID_USER_NAME = 1;
            public const int ID_BUTTON = 2;
            public const int ID_BUTTON_TYPE = 3;
            public const int ID_HELPER_TRUNK = 4;
            public const int ID_HELPER_URI_GROUP = 5;
            public const int ID_MOBILE_TWIN = 6;
            public const int ID_ENDPOINT_ID = 7;
            public const int ID_QOS = 8;

            public data.basictypes.KeypadSequence userNumber = null;
            public data.basictypes.SSIString userName = null;
            public data.basictypes.Cardinal button = null;
            public data.enums.KLPButtonTypeEnum buttonType = null;
            public Identifier helperTrunk = null;
            public data.basictypes.Cardinal helperURIGroup = null;
            public data.enums.VirtualExtensionEnum virtualExtension = null;
            public data.basictypes.Cardinal endpointId = null;
            public RTPQoS qos = null;

            // flags for delayed Event Generation
            private bool triggerCallAlertingEvent = false;

            // constructors
            public UserEntry()
                : base()
            {
                triggerCallAlertingEvent = false;
                userNumber = null;
                userName = null;
                button = null;
                buttonType = null;
                helperTrunk = null;
                helperURIGroup = null;
                virtualExtension = null;
                endpointId = null;
                qos = null;
            }

            public UserEntry(int index)
                : base(index)
            {
                triggerCallAlertingEvent = false;
                userNumber = null;
                userName = null;
                button = null;
                buttonType = null;
                helperTrunk = null;
                helperURIGroup = null;
                virtualExtension = null;
                qos = null;
            }

            // abstract method definitions
            public override void afterDecodeMessage()
            {
                // The same deferred alerting trace as TrunkEntry. Here it is requested by decoding
                // the user number or name, and it needs at least one of them to be non-null.
                if (triggerCallAlertingEvent)
                {
                    triggerCallAlertingEvent = false;

                    try
                    {
                        Switch sw = getSw();
                        CallEnd ce = (CallEnd)getParent().getParent();
                        if (sw != null && (userNumber != null || userName != null) && ce.endState != null && (ce.endState.Equals(data.enums.CallPartyStateEnum.ALERTING) || ce.endState.Equals(data.enums.CallPartyStateEnum.RINGING)))
                        {
                            sw.getTraceEvents().addCallAlerting(this);
                        }
                    }
                    catch (Exception e)
                    {
                        TraceLogger.LogException(e);
                        TraceLogger.LogWarning("Error while generating Alerting trace event");
                    }
                }
            }

            public override data.objects.DataObjectInterface decodeFields(BitArray data,
                                data.enums.SSIMessagesEnum message,
                                data.basictypes.Cardinal field)
            {
                try
                {
                    switch (field.getIntValue())
                    {
                        case ID_USER_NUMBER:
                            userNumber = decodeKeypadSequenceField(field, data, message);
                            // Both identity fields set one bool, so a message carrying number and
                            // name still yields a single trace.
                            triggerCallAlertingEvent = true;
                            break;
                        case ID_USER_NAME:
                            userName = decodeSSIStringField(field, data, message);
                            triggerCallAlertingEvent = true;
                            break;
                        case ID_BUTTON:
                            button = decodeCardinalField(field, data, message);
                            break;
                        case ID_BUTTON_TYPE:
                            buttonType = (KLPButtonTypeEnum)decodeEnumField(field, data, message, typeof(KLPButtonTypeEnum).FullName);
                            break;
                        case ID_HELPER_TRUNK:
                            helperTrunk = decodeRefField(field, data, message);
                            break;
                        case ID_HELPER_URI_GROUP:
                            helperURIGroup = decodeCardinalField(field, data, message);
                            break;
                        case ID_MOBILE_TWIN:
                            virtualExtension = (VirtualExtensionEnum)decodeEnumField(field, data, message, typeof(VirtualExtensionEnum).FullName);
                            break;
                        case ID_ENDPOINT_ID:
                            endpointId = decodeCardinalField(field, data, message);
                            break;
                        case ID_QOS:
                            // A get-ref-object request is answered from the current QoS object.
                            // Otherwise qos is replaced by the embedded decoder's result.
                            if (message.isGetRefObject())
                            {
                                return decodeGetRefObjectMessage(data, qos);
                            }
                            qos = (RTPQoS)decodeEmbeddedObjectField(data,
                                           message,
                                           qos,
                                           typeof(RTPQoS).FullName);
                            break;
                        default:
                            {
                                TraceLogger.LogWarning("Unknwon field: " + field);
                                throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                            }
                    }
                }
                catch (MessageFormatException e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " "
                                            + e.Message);

                    throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                }
                catch (CreateObjectException e)
                {
                    TraceLogger.LogException(e);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            // class methods
            public virtual data.basictypes.Cardinal getButton()
            {
                return button;
            }

            public virtual KLPButtonTypeEnum getButtonType()
            {
                return buttonType;
            }

            public virtual data.basictypes.Cardinal getEndpointId()
            {
                return endpointId;
            }

            public virtual Identifier getHelperTrunk()
            {
                return helperTrunk;
            }

            /// <summary>
            /// Picks CallEnd.71 for a TWINNING_HELPER_EXTENSION and CallEnd.72 otherwise, then
            /// appends the switch's display name for helperTrunk and helperURIGroup. sw is used
            /// only when helperTrunk is set, and the result is empty otherwise.
            /// </summary>
            public virtual String getHelperTrunkText(Switch sw)
            {
                StringBuilder sb = new StringBuilder();
                if (helperTrunk != null)
                {
                    if (virtualExtension != null && virtualExtension.Equals(data.enums.VirtualExtensionEnum.TWINNING_HELPER_EXTENSION))
                    {
                        sb.Append(DataProp.getString("CallEnd.71"));
                    }
                    else
                    {
                        sb.Append(DataProp.getString("CallEnd.72"));
                    }
                    sb.Append(' ');

                    sb.Append(sw.getTrunkDisplayName(helperTrunk, helperURIGroup));
                }
                return sb.ToString();
            }

            public virtual data.basictypes.Cardinal getHelperURIGroup()
            {
                return helperURIGroup;
            }

            public virtual RTPQoS getQOS()
            {
                return qos;
            }

            /// <summary>
            /// Returns a new SSIString built from userName's text rather than the stored instance,
            /// or null when no name is set.
            /// </summary>
            public virtual SSIString getUserName()
            {
                if (userName == null)
                {
                    return null;
                }
                StringBuilder sb = new StringBuilder();
                sb.Append(userName);

                return new SSIString(sb.ToString());
            }

            public virtual KeypadSequence getUserNumber()
            {
                return this.userNumber;
            }

            /// <summary>
            /// The default prefix is the CallEnd.55 label.
            /// </summary>
            public virtual String getUserText()
            {
                return getUserText(DataProp.getString("CallEnd.55"));
            }

            /// <summary>
            /// Returns an empty string when neither number nor name is set. Otherwise it writes the
            /// prefix, a space, the number, then the name, with ", " only if both texts are
            /// non-empty. For example, prefix P, number 201 and name Front give "P 201, Front", and
            /// no number gives "P Front".
            /// </summary>
            public virtual String getUserText(String prefix)
            {
                StringBuilder sb = new StringBuilder();
                if (userNumber != null || userName != null)
                {
                    sb.Append(prefix);
                    sb.Append(' ');
                    String numberS = null;
                    if (userNumber != null)
                    {
                        numberS = userNumber.ToString();
                        sb.Append(numberS);
                    }
                    if (userName != null)
                    {
                        String nameS = getUserName().ToString();
                        if (nameS.Length > 0)
                        {
                            if (numberS != null && numberS.Length > 0)
                            {
                                sb.Append(", ");
                            }
                            sb.Append(nameS);
                        }
                    }
                }
                return sb.ToString();
            }

            public virtual data.enums.VirtualExtensionEnum getVirtualExtension()
            {
                return virtualExtension;
            }

            /// <summary>
            /// Unlike CallEnd.ToString, the index is always printed.
            /// </summary>
            public override String ToString()
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("Index: ");
                sb.Append(getIndex());
                if (userNumber != null)
                {
                    sb.Append(", UserNumber: ");
                    sb.Append(userNumber.ToString());
                }
                if (userName != null)
                {
                    sb.Append(", UserName: ");
                    sb.Append(userName.ToString());
                }
                if (button != null)
                {
                    sb.Append(", Button: ");
                    sb.Append(button.ToString());
                }
                if (buttonType != null)
                {
                    sb.Append(", ButtonType: ");
                    sb.Append(buttonType.ToString());
                }
                if (helperTrunk != null)
                {
                    sb.Append(", HelperTrunk: ");
                    sb.Append(helperTrunk.ToString());
                }
                if (helperURIGroup != null)
                {
                    sb.Append(", HelperURIGroup: ");
                    sb.Append(helperURIGroup.ToString());
                }
                if (virtualExtension != null)
                {
                    sb.Append(", VirtualExtension: ");
                    sb.Append(virtualExtension.ToString());
                }
                if (endpointId != null)
                {
                    sb.Append(", EndpointID: ");
                    sb.Append(endpointId);
                }
                if (qos != null)
                {
                    sb.Append(", QOS: ");
                    sb.Append(qos.ToString());
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Sorted list of UserEntry objects. Its decodeFields mirrors TrunkList's, using the
        /// UserEntry type name.
        /// </summary>
        public class UserList : SortedDataObjectList
        {
            // UserList format
            // is just a SortedDataObjectList of UserList.UserEntry

            // class fields
            private const long serialVersionUID = 1286701737015131210L;

            // abstract method definitions
            public override DataObjectInterface decodeFields(BitArray data,
                               SSIMessagesEnum message,
                               data.basictypes.Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    decodeListField(data, message, typeof(UserEntry).FullName, index.getIntValue());
                }
                catch (MessageFormatException e)
                {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new SSACommException(CallEnd.ID_QUEUE_NAME);
                }
                catch (CreateObjectException e)
                {
                    TraceLogger.LogException(e);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual UserEntry getElement(int key)
            {
                return (UserEntry)this.get(key);
            }

            /// <summary>
            /// Entries are separated by commas with none after the last, so three entries give
            /// e1,e2,e3.
            /// </summary>
            public override String ToString()
            {
                StringBuilder sb = new StringBuilder();
                if (!this.IsEmpty)
                {
                    Object[] entries = this.Values.ToArray();
                    for (int i = 0; i < entries.Length; i++)
                    {
                        sb.Append(((UserEntry)entries[i]).ToString());
                        if (i < entries.Length - 1)
                        {
                            sb.Append(",");
                        }
                    }
                }
                return sb.ToString();
            }

        }
    }
}
