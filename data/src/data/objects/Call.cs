/*
 * Holds the state of one call as a data object that is filled field by field from bit-encoded
 * messages, with the field chosen by the ID_ constants in decodeFields. The trigger methods queue
 * event codes in callEvents. afterDecodeMessage then replays the queued codes into the switch's
 * trace events once a message has been decoded, and empties the queue. clear() wipes the decoded
 * fields but first keeps snapshots of the two call ids. The remaining methods build display text
 * and look up trunk or user entries of the two call ends, resolving trunk channels through a
 * Switch.
 */
using System;
using System.Collections;
using System.Text;
using util;
using Galdevia.Sbcc.EventLogging;

using data.basictypes;
using data.enums;
using comm;
namespace data.objects 
{
  public class Call : DataObject
  {
    /// <summary>
    /// The private CALL_ codes are what triggerCallEvent stores, as decimal strings, in callEvents,
    /// and what afterDecodeMessage maps back to trace-event calls. A new code needs a trigger
    /// method and a case in that switch, or it ends up in the warning branch.
    /// </summary>
    private const int CALL_ALERTING = 3;
    private const int CALL_ANNOUNCEMENT = 8;
    private const int CALL_ANSWERED = 4;
    private const int CALL_DISCONNECT = 7;
    private const int CALL_FIRST_SHORTCODE_MATCH = 5;
    private const int CALL_LAST_SHORTCODE_MATCH = 6;
    private const int CALL_RETARGETING = 2;
    private const int CALL_STATE_CHANGED = 1;
    /// <summary>
    /// The public ID_ constants are the field numbers that decodeFields switches on, and together
    /// they cover 0 to 22. A field number outside that range reaches the default branch and throws.
    /// </summary>
    public const int ID_CALL_CREATION_TIME = 15;
    public const int ID_CALL_ID = 13;
    public const int ID_CALL_RECORDING = 11;
    public const int ID_CALL_ROUTING_INFO = 9;
    public const int ID_CALL_SUPPLEMENTARY_INFO = 10;
    public const int ID_CALLED_NAME = 17;
    public const int ID_CALLER_ID = 5;
    public const int ID_CALLER_NAME = 6;
    public const int ID_CLEAR_CALL = 16;
    public const int ID_CONNECTED_ID = 7;
    public const int ID_DDI = 4;
    public const int ID_DIGITS_TO_CO = 8;
    public const int ID_DISPLAY_NAME = 19;
    public const int ID_I_END = 0;
    public const int ID_NUMBER_DIALED = 3;
    public const int ID_ORIGINAL_CALL_ID = 14;
    public const int ID_PEER_ENDPOINT_ID = 20;
    public const int ID_QUEUE_HEAD = 22;
    public const int ID_R_END = 1;
    public const int ID_RELATED_CALL_ID = 21;
    public const int ID_REQUESTED_NAME = 18;
    public const int ID_RTP_CONNECTION_TYPE = 2;
    public const int ID_TRACE = 12;
    private const long serialVersionUID = 1L;
    public SwitchTime callCreationTime;
	public SSIString calledName;
    public KeypadSequence callerId;
    public SSIString callerName;
    /// <summary>
    /// Pending event codes, each held at most once. triggerCallEvent removes a code before adding
    /// it again, so in an insertion-ordered set a repeated trigger moves that code behind the codes
    /// added earlier.
    /// </summary>
    private LinkedHashSet callEvents;
    public Cardinal callId;
    /// <summary>
    /// Set only by clear(), from callId and originalCallId, so the ids stay readable after
    /// clearing. Neither constructor nor clear() resets these fields, and the constructors leave
    /// them null.
    /// </summary>
    public Cardinal callIdAtClearing;
    public bool callRecording;
    public CallRoutingInfo callRoutingInfo;
    public Command clearCall;
    public KeypadSequence connectedId;
    public KeypadSequence ddi;
    public KeypadSequence digitsToCO;
    public SSIString displayName;
    public CallEnd iEnd;
    public KeypadSequence numberDialed;
    public Cardinal originalCallId;
    public Cardinal originalCallIdAtClearing;
    public SSIString peerEndpointId;
    public bool queueHead;
    /// <summary>
    /// Changed only by incRefCounter and decRefCounter and read only through getRefCounter. It has
    /// no bounds, so an unmatched decrement drives it below zero.
    /// </summary>
    private int refCounter;
    public Cardinal relatedCallId;
    public CallEnd rEnd;
    public SSIString requestedName;
    public RTPConnectionTypeEnum rtpConnectionType;
    public TraceEvent trace;

    /// <summary>
    /// Starts with no fields decoded and an empty event queue. The explicit nulls and falses are
    /// the same values that clear() assigns.
    /// </summary>
    public Call()
      : base()
    {
      refCounter = 0;
      callEvents = new LinkedHashSet();
      this.iEnd = null;
      this.rEnd = null;
      this.rtpConnectionType = null;
      this.ddi = null;
      this.callerId = null;
      this.callerName = null;
      this.connectedId = null;
      this.digitsToCO = null;
      this.callRoutingInfo = null;
      this.callRecording = false;
      this.trace = null;
      this.callId = null;
      this.originalCallId = null;
      this.callCreationTime = null;
      this.clearCall = null;
      this.calledName = null;
      this.requestedName = null;
      this.displayName = null;
      this.peerEndpointId = null;
      this.relatedCallId = null;
      this.queueHead = false;
      this.numberDialed = null;
    }

    /// <summary>
    /// The index goes to the base object. ToString prints it whenever getIndex() is not -1.
    /// </summary>
    public Call(int index)
      : base(index)
    {
      refCounter = 0;
      callEvents = new LinkedHashSet();
      this.iEnd = null;
      this.rEnd = null;
      this.rtpConnectionType = null;
      this.ddi = null;
      this.callerId = null;
      this.callerName = null;
      this.connectedId = null;
      this.digitsToCO = null;
      this.callRoutingInfo = null;
      this.callRecording = false;
      this.trace = null;
      this.callId = null;
      this.originalCallId = null;
      this.callCreationTime = null;
      this.clearCall = null;
      this.calledName = null;
      this.requestedName = null;
      this.displayName = null;
      this.peerEndpointId = null;
      this.relatedCallId = null;
      this.queueHead = false;
      this.numberDialed = null;
    }

    /// <summary>
    /// Reports the events queued while the message was decoded, in the set's iteration order, one
    /// trace-event call per code. The queue is cleared in every case, including when there is no
    /// switch or no trace-event sink, so unreported events are dropped rather than carried into the
    /// next message.
    /// </summary>
    public override void afterDecodeMessage()
    {
      Switch sw = this.getSw();
      if (sw != null && sw.getTraceEvents() != null)
      {
        java.util.Iterator it = callEvents.iterator();
        while (it.hasNext())
        {
          // Codes are stored as strings and parsed back here. For example,
          // triggerCallAnsweredEvent stores "4", which parses to 4 and leads to addCallAnswered.
          switch (Convert.ToInt32(it.next() as string))
          {
            case CALL_STATE_CHANGED:
              {
                sw.getTraceEvents().addCallStateChange(this);
                break;
              }
            case CALL_RETARGETING:
              {
                sw.getTraceEvents().addCallRetargeting(this);
                break;
              }
            case CALL_ALERTING:
              {
                sw.getTraceEvents().addCallAlerting(this);
                break;
              }
            case CALL_ANSWERED:
              {
                sw.getTraceEvents().addCallAnswered(this);
                break;
              }
            case CALL_FIRST_SHORTCODE_MATCH:
              {
                // Both short-code events share one trace method, and the flag tells them apart:
                // true for the first match, false for the last.
                sw.getTraceEvents().addCallShortcodeMatched(this, true);
                break;
              }
            case CALL_LAST_SHORTCODE_MATCH:
              {
                sw.getTraceEvents().addCallShortcodeMatched(this, false);
                break;
              }
            case CALL_DISCONNECT:
              {
                sw.getTraceEvents().addCallDisconnect(this);
                break;
              }
            case CALL_ANNOUNCEMENT:
              {
                sw.getTraceEvents().addCallAnnouncement(this);
                break;
              }
            default:
              {
                // Reached by a parsed code outside 1 to 8. The loop logs the code as unknown and
                // goes on with the next one.
                TraceLogger.LogWarning("unknown call event trigger");
                break;
              }
          }
        }
      }
      // Outside the if, so the queue is emptied even when nothing could be reported.
      callEvents.clear();
    }

    /// <summary>
    /// reinitialization of the object
    /// </summary>
    public virtual void clear()
    {
      // clear() leaves callEvents and refCounter untouched. Queued events therefore still reach
      // afterDecodeMessage, and the reference count survives the reset.
      this.iEnd = null;
      this.rEnd = null;
      this.rtpConnectionType = null;
      this.ddi = null;
      this.callerId = null;
      this.callerName = null;
      this.connectedId = null;
      this.digitsToCO = null;
      this.callRoutingInfo = null;
      this.callRecording = false;
      this.trace = null;
      // The snapshot is built from callId before callId is nulled below. When callId is already
      // null, the previous snapshot stays in place. The same holds for originalCallId.
      if (callId != null)
      {
        this.callIdAtClearing = new Cardinal(callId);
      }
      if (originalCallId != null)
      {
        this.originalCallIdAtClearing = new Cardinal(originalCallId);
      }
      this.callId = null;
      this.originalCallId = null;
      this.callCreationTime = null;
      this.clearCall = null;
      this.calledName = null;
      this.requestedName = null;
      this.displayName = null;
      this.peerEndpointId = null;
      this.relatedCallId = null;
      this.queueHead = false;
      this.numberDialed = null;
    }

    /// <summary>
    /// Decodes the single field named by field from data and normally replaces the matching member
    /// with the decoder's result, returning null. For get-ref-object messages on the embedded
    /// fields (iEnd, rEnd, callRoutingInfo, trace, clearCall), it instead returns
    /// decodeGetRefObjectMessage's result and leaves the member unchanged. Format errors and
    /// object-creation errors are logged and rethrown as SSACommException.
    /// </summary>
    public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
    {
      try
      {
        int fieldNumber = field.getIntValue();
        switch (fieldNumber)
        {
          case ID_I_END:
            {
              // The previous reference is kept so that the change kind can be derived by comparing
              // references after decoding.
              CallEnd iEndtemp = this.iEnd;
              if (message.isGetRefObject())
              {
                return decodeGetRefObjectMessage(data, this.iEnd);
              }
              this.iEnd = (CallEnd)this.decodeEmbeddedObjectField(data, message, this.iEnd, typeof(CallEnd).FullName);
              // Compared by reference, the change kind is as follows. Null to an object gives
              // DEFAULT, an object to null gives UPDATE, and one object to a different object
              // gives MODIFY.
              if (this.iEnd != iEndtemp)
              {
                if (this.iEnd == null)
                {
                  if (iEndtemp != null)
                  {
                    this.setValue(fieldNumber, DataObject.UPDATE);
                  }
                  else
                  {
                    this.setValue(fieldNumber, DataObject.CREATE);
                  }
                }
                else
                {
                  if (iEndtemp != null)
                  {
                    this.setValue(fieldNumber, DataObject.MODIFY);
                  }
                  else
                  {
                    this.setValue(fieldNumber, DataObject.DEFAULT);
                  }
                }
              }
              else
              {
                // When the same non-null object comes back, the field is marked NOCHANGE. When the
                // field was null and is still null, nothing is recorded.
                if ((this.iEnd != null) && (iEndtemp != null))
                {
                  this.setValue(fieldNumber, DataObject.NOCHANGE);
                }
              }
              break;
            }
          case ID_R_END:
            {
              CallEnd rEndtemp = this.rEnd;
              if (message.isGetRefObject())
              {
                return decodeGetRefObjectMessage(data, this.rEnd);
              }
              this.rEnd = (CallEnd)this.decodeEmbeddedObjectField(data, message, this.rEnd, typeof(CallEnd).FullName);
              // Unlike iEnd, rEnd records DEFAULT both for any reference change and for an
              // unchanged non-null end. Only null staying null records nothing.
              if (this.rEnd != rEndtemp)
              {
                this.setValue(fieldNumber, DataObject.DEFAULT);
              }
              else if ((this.rEnd != null) && (rEndtemp != null))
              {
                this.setValue(fieldNumber, DataObject.DEFAULT);
              }
              break;
            }
          case ID_RTP_CONNECTION_TYPE:
            {
              RTPConnectionTypeEnum rtpConnectionTypetemp = new RTPConnectionTypeEnum();
              if (this.rtpConnectionType != null)
              {
                rtpConnectionTypetemp = this.rtpConnectionType;
              }
              this.rtpConnectionType = (RTPConnectionTypeEnum)this.decodeEnumField(field, data, message, typeof(RTPConnectionTypeEnum).FullName);
              break;
            }
          case ID_NUMBER_DIALED:
            {
              numberDialed = this.decodeKeypadSequenceField(field, data, message);
              break;
            }
          case ID_DDI:
            {
              this.ddi = this.decodeKeypadSequenceField(field, data, message);
              break;
            }
          case ID_CALLER_ID:
            {
              this.callerId = this.decodeKeypadSequenceField(field, data, message);
              break;
            }
          case ID_CALLER_NAME:
            {
              this.callerName = this.decodeSSIStringField(field, data, message);
              break;
            }
          case ID_CONNECTED_ID:
            {
              this.connectedId = this.decodeKeypadSequenceField(field, data, message);
              break;
            }
          case ID_DIGITS_TO_CO:
            {
              this.digitsToCO = this.decodeKeypadSequenceField(field, data, message);
              break;
            }
          case ID_CALL_ROUTING_INFO:
            {
              // The DEFAULT mark is set before the get-ref-object check, so the field is marked
              // even when the method returns early.
              this.setValue(fieldNumber, DataObject.DEFAULT);
              if (message.isGetRefObject())
              {
                return decodeGetRefObjectMessage(data, this.callRoutingInfo);
              }
              if (this.callRoutingInfo != null)
              {
              }
              this.callRoutingInfo = (CallRoutingInfo)this.decodeEmbeddedObjectField(data, message, this.callRoutingInfo, typeof(CallRoutingInfo).FullName);
              break;
            }
          case ID_CALL_SUPPLEMENTARY_INFO:
            {
              // Supplementary info is not decoded here. The field is logged by name and the object
              // stays unchanged.
              TraceLogger.LogWarning("field not implemented at the moment: " + this.getFieldIDName(fieldNumber));
              break;
            }
          case ID_CALL_RECORDING:
            {
              this.callRecording = this.decodeBooleanField(field, data, message);
              break;
            }
          case ID_TRACE:
            {
              if (message.isGetRefObject())
              {
                return decodeGetRefObjectMessage(data, this.trace);
              }
              // The current trace is passed in so that the decoder can work on the existing event
              // object.
              this.trace = this.decodeTraceEventField(data, message, this.trace);
              break;
            }
          case ID_CALL_ID:
            {
              this.callId = this.decodeCardinalField(field, data, message);
              break;
            }
          case ID_ORIGINAL_CALL_ID:
            {
              this.originalCallId = this.decodeCardinalField(field, data, message);
              break;
            }
          case ID_CALL_CREATION_TIME:
            {
              this.callCreationTime = this.decodeSwitchTimeField(field, data, message);
              break;
            }
          case ID_CLEAR_CALL:
            {
              if (message.isGetRefObject())
              {
                return decodeGetRefObjectMessage(data, this.clearCall);
              }
              // The current command is handed to the decoder, which returns the value that
              // replaces clearCall.
              this.clearCall = this.decodeCommandField(data, message, this.clearCall, typeof(Command).FullName, false, false);
              break;
            }
          case ID_CALLED_NAME:
            {
              this.calledName = this.decodeSSIStringField(field, data, message);
              break;
            }
          case ID_REQUESTED_NAME:
            {
              this.requestedName = this.decodeSSIStringField(field, data, message);
              break;
            }
          case ID_DISPLAY_NAME:
            {
              this.displayName = this.decodeSSIStringField(field, data, message);
              break;
            }
          case ID_PEER_ENDPOINT_ID:
            {
              this.peerEndpointId = this.decodeSSIStringField(field, data, message);
              break;
            }
          case ID_RELATED_CALL_ID:
            {
              this.relatedCallId = this.decodeCardinalField(field, data, message);
              break;
            }
          case ID_QUEUE_HEAD:
            {
              this.queueHead = this.decodeBooleanField(field, data, message);
              break;
            }
          default:
            {
              // Reached by any field number outside 0 to 22. It logs the field and throws, so the
              // caller stops decoding this object.
              TraceLogger.LogWarning("Unknwon field: " + field);
              throw new SSACommException(ID_CALL_ID);
            }
        }
      }
      catch (MessageFormatException e)
      {
        TraceLogger.LogException(e);
        TraceLogger.LogWarning("Field: " + this.getFieldIDName(field.getIntValue()) + " " + e.Message);
        throw new SSACommException(ID_CALL_ID);
      }
      catch (CreateObjectException e)
      {
        TraceLogger.LogException(e);
        throw new SSACommException(SSACommException.UNKNOWN_OBJECT_ID);
      }
      // Ordinary decoding returns null. Only the get-ref-object branches above return an object.
      return null;
    }

    public virtual void decRefCounter()
    {
      // There is no floor, so the count can go negative if decrements outnumber increments.
      this.refCounter += -1;
    }

    public virtual SwitchTime getCallCreationTime()
    {
      return this.callCreationTime;
    }

    public virtual SSIString getCalledName()
    {
      return this.calledName;
    }

    public virtual KeypadSequence getCallerId()
    {
      return this.callerId;
    }

    public virtual SSIString getCallerName()
    {
      return this.callerName;
    }

    /// <summary>
    /// Composes the caller text
    /// </summary>
    /// <returns></returns>
    public virtual String getCallerText()
    {
      // The result is the caller id, then ", " and the caller name when both are present. For
      // example, id "1234" with name "Desk" gives "1234, Desk", name only gives "Desk", and
      // neither gives an empty string.
      StringBuilder ret = new StringBuilder();
      if (this.getCallerId() != null)
        ret.Append(this.getCallerId());
      if (this.getCallerName() != null)
      {
        String callerName = this.getCallerName().ToString();
        // An empty name is skipped entirely, so no trailing separator appears after an id.
        if (callerName.Length > 0)
        {
          // The separator depends on the text already built. An id whose string form is empty
          // therefore leaves no leading ", ".
          if (ret.Length > 0)
            ret.Append(", ");
          ret.Append(callerName);
        }
      }
      return ret.ToString();
    }

    public virtual Cardinal getCallId()
    {
      return this.callId;
    }

    public virtual Cardinal getCallIdAtClearing()
    {
      return this.callIdAtClearing;
    }

    public virtual CallRoutingInfo getCallRoutingInfo()
    {
      return this.callRoutingInfo;
    }

    public virtual Command getClearCall()
    {
      return this.clearCall;
    }

    public virtual KeypadSequence getConnectedId()
    {
      return this.connectedId;
    }

    public virtual String getConnectedIdOrDisplayName()
    {
      String retVal = null;
      // The number wins whenever it is set, even if its text is empty. The name is used only when
      // the number is null, and the result is null when both are null.
      if (this.connectedId != null)
        return this.connectedId.ToString();
      else
      {
        if (this.displayName != null)
          retVal = this.displayName.ToString();
        return retVal;
      }
    }

    public virtual KeypadSequence getDdi()
    {
      return this.ddi;
    }

    public virtual String getDdiOrCalledName()
    {
      String retVal = null;
      // Same fallback as getConnectedIdOrDisplayName: the ddi text if ddi is set, else the called
      // name, else null.
      if (this.ddi != null)
        return this.ddi.ToString();
      else
      {
        if (this.calledName != null)
          retVal = this.calledName.ToString();
        return retVal;
      }
    }

    public virtual KeypadSequence getDigitsToCO()
    {
      return this.digitsToCO;
    }

    public virtual String getDigitsToCOOrRequestedName()
    {
      String retVal = null;
      // Same fallback again: the digits text if set, else the requested name, else null.
      if (this.digitsToCO != null)
        return this.digitsToCO.ToString();
      else
      {
        if (this.requestedName != null)
          retVal = this.requestedName.ToString();
        return retVal;
      }
    }

    public virtual SSIString getDisplayName()
    {
      return this.displayName;
    }

    /// <summary>
    /// Creates human readable String from field iEnd, if isIEnd is <tt>true</tt>, or rEnd, if isIEnd is <tt>false</tt>.
    /// </summary>
    /// <returns></returns>
    public virtual String getEndInformations(Switch sw, bool isIEnd)
    {
      // This overload always includes the announcement text where the end type supports it.
      return getEndInformations(sw, isIEnd, true);
    }

    /// <summary>
    /// Creates human readable String from field iEnd, if isIEnd is <tt>true</tt>, or rEnd, if isIEnd is <tt>false</tt>.
    /// </summary>
    /// <returns></returns>
    public virtual String getEndInformations(Switch sw, bool isIEnd, bool withAnnouncementText)
    {
      StringBuilder ret = new StringBuilder();
      CallEnd end = null;
      if (isIEnd)
        end = this.getIEnd();
      else
        end = this.getREnd();
      // Null means the chosen end or its type is missing. Any recognised or unrecognised type
      // otherwise yields a string, which may be empty.
      if ((end == null) || (end.getType() == null) || (end.getType().getValue() == null))
        return null;
      switch (end.getType().getValue().getIntValue())
      {
        case CallEndType.ID_EXTERNAL_TRUNK:
          {
            // Only the first non-null trunk entry is shown. The inner break leaves the while loop,
            // and the switch's break follows.
            if (end.getTrunks() != null)
            {
              // The trunk collection is locked for the whole iteration so that it is walked under
              // a single lock.
              lock (end.getTrunks())
              {
                java.util.Iterator enumerator = end.getTrunks().values().iterator();
                while (enumerator.hasNext())
                {
                  CallEnd.TrunkEntry trunk = (CallEnd.TrunkEntry)enumerator.next();
                  if (trunk != null)
                  {
                    Identifier trunkChannel = trunk.getTrunkChannel();
                    ret.Append(sw.getTrunkDisplayName(trunkChannel, trunk.getUriGroup()));
                    break;
                  }
                }
              }
            }
            break;
          }
        case CallEndType.ID_EXTENSION:
          {
            // Only the first non-null user is shown. If that user has a helper trunk, its text
            // follows on a new line.
            if (end.getUsers() != null)
            {
              lock (end.getUsers())
              {
                java.util.Iterator enumerator = end.getUsers().values().iterator();
                while (enumerator.hasNext())
                {
                  CallEnd.UserEntry user = (CallEnd.UserEntry)enumerator.next();
                  if (user != null)
                  {
                    ret.Append(user.getUserText());
                    if (user.getHelperTrunk() != null)
                    {
                      ret.Append("\n");
                      ret.Append(user.getHelperTrunkText(sw));
                    }
                    break;
                  }
                }
              }
            }
            break;
          }
        case CallEndType.ID_DATA_SERVICES:
          {
            ret.Append(end.getDataServiceText());
            break;
          }
        case CallEndType.ID_VM_ENTRY_POINT:
          {
            ret.Append(end.getVmEntryPointText());
            break;
          }
        case CallEndType.ID_MAILBOX:
          {
            ret.Append(end.getMailboxText());
            break;
          }
        case CallEndType.ID_PARK_SLOT:
          {
            ret.Append(end.getParkSlotText());
            break;
          }
        case CallEndType.ID_CONFERENCE_CIRCUIT:
          {
            // The conference is looked up on the switch by id. A failed lookup is logged and
            // leaves the text empty instead of aborting.
            if (end.getConferenceId() != null)
            {
              ConferenceTable.ConferenceInfo conferenceCircuit = null;
              try
              {
                conferenceCircuit = (ConferenceTable.ConferenceInfo)sw.getReferencedObject(end.getConferenceId());
              }
              catch (SSACommException e)
              {
                TraceLogger.LogException(e);
              }
              if ((conferenceCircuit != null) && (conferenceCircuit.getConferenceName() != null))
              {
                ret.Append(conferenceCircuit.getConferenceName());
              }
            }
            break;
          }
        case CallEndType.ID_TERMINATING_TRUNK_TRANSLATION:
        case CallEndType.ID_EXHAUST:
          {
            // For these two types every trunk and then every user is listed, each on its own line.
            // A newline is inserted only once text already exists.
            if (end.getTrunks() != null)
            {
              lock (end.getTrunks())
              {
                java.util.Iterator enumerator = end.getTrunks().values().iterator();
                while (enumerator.hasNext())
                {
                  CallEnd.TrunkEntry trunk = (CallEnd.TrunkEntry)enumerator.next();
                  if (ret.Length > 0)
                    ret.Append("\n");
                  Identifier trunkChannel = trunk.getTrunkChannel();
                  ret.Append(sw.getTrunkDisplayName(trunkChannel, trunk.getUriGroup()));
                }
              }
            }
            if (end.getUsers() != null)
            {
              lock (end.getUsers())
              {
                java.util.Iterator enumerator = end.getUsers().values().iterator();
                while (enumerator.hasNext())
                {
                  CallEnd.UserEntry user = (CallEnd.UserEntry)enumerator.next();
                  if (ret.Length > 0)
                    ret.Append("\n");
                  ret.Append(user.getUserText());
                  if (user.getHelperTrunk() != null)
                  {
                    ret.Append("\n");
                    ret.Append(user.getHelperTrunkText(sw));
                  }
                }
              }
            }
            // The announcement is added only for the exhaust type in its announcement end state.
            // For example, two trunks plus an announcement give "trunk1\ntrunk2\nannouncement". A
            // terminating-trunk-translation end never gets one.
            if (withAnnouncementText)
            {
              if ((end.getType().equals((int)CallEndType.ID_EXHAUST))
                && (end.getEndState() != null && end.getEndState().equals((int)CallEndType.Exhaust.ID_ANNOUNCEMENT)))
              {
                if (ret.Length > 0)
                  ret.Append("\n");
                ret.Append(end.getAnnouncementText());
              }
            }
            break;
          }
        case CallEndType.ID_AA_NAME:
          {
            ret.Append(end.getAANameText());
            break;
          }
        case CallEndType.ID_SPLIT:
          {
            // Queue text comes first. The announcement follows on a new line only when the split
            // end is in its announcement state and withAnnouncementText is true.
            ret.Append(end.getQueueText());
            if (withAnnouncementText)
            {
              if (end.getEndState() != null && end.getEndState().equals((int)CallEndType.Split.ID_ANNOUNCEMENT))
              {
                if (ret.Length > 0)
                  ret.Append("\n");
                ret.Append(end.getAnnouncementText());
              }
            }
            break;
          }
        case CallEndType.ID_CALL_VECTORING:
          {
            ret.Append(end.getCallText());
            break;
          }
        case CallEndType.ID_MULTICAST:
          {
            ret.Append(end.getMulticastText());
            break;
          }
        case CallEndType.ID_ANNOUNCEMENT:
          {
            ret.Append(end.getAnnouncementText());
            break;
          }
        case CallEndType.ID_TELECOMMUTER_HELPER:
          {
            ret.Append(end.getTelecommuterHelperText());
            break;
          }
        case CallEndType.ID_MOBILE_TWIN_HELPER:
          {
            ret.Append(end.getMobileTwinHelperText());
            break;
          }
        case CallEndType.ID_ARS_FORM:
          {
            ret.Append(end.getARSFormText());
            break;
          }
        default:
          {
            // An unknown end type is logged, and the method returns an empty string rather than
            // null.
            TraceLogger.LogWarning("Unknown call end type " + end.getType());
            break;
          }
      }
      return ret.ToString();
    }

    public virtual CallEnd getIEnd()
    {
      return this.iEnd;
    }

    public virtual KeypadSequence getNumberDialed()
    {
      return this.numberDialed;
    }

    /// <returns>the callId of the call object which cause the current one</returns>
    public virtual Cardinal getOriginalCallId()
    {
      return this.originalCallId;
    }

    /// <summary>
    /// Extracts IPAddress stored in field peerEndpointId
    /// Peer endpoint id has the following structure "&lt;callId&gt;:&lt;ip address&gt;"
    /// </summary>
    /// <returns>IPAddress or <tt>null</tt> if peerEndpointId field is not set or address has wrong format</returns>
    public virtual IPAddress getPeerAddress()
    {
      if (peerEndpointId == null)
        return null;

      try
      {
        // The address is everything after the first ':'. For example, "17:addr" yields "addr".
        // With no ':', IndexOf gives -1 and the +1 makes it 0, so the whole string is parsed as
        // the address.
        return new IPAddress(peerEndpointId.ToString().Substring(peerEndpointId.ToString().IndexOf(":") + 1));
      }
      catch (IPAddressFormatException e)
      {
        // Only an address-format error is caught here. It is logged and turned into a null result.
        TraceLogger.LogException(e);
        TraceLogger.LogWarning(e.Message);
        return null;
      }
    }

    /// <summary>
    /// Extracts PeerCallId stored in field peerEndpointId
    /// <b>Important:</b> Peer endpoint id has the following structure "&lt;callId&gt;:&lt;ip address&gt;"
    /// </summary>
    /// <returns>Cardinal representing peer call id or <tt>null</tt>
    /// if peerEndpointId field is not set</returns>
    public virtual Cardinal getPeerId()
    {
      if (peerEndpointId == null)
        return null;

      // The text before the first ':' becomes the call id, so "17:addr" yields 17. peerEndpointId
      // must contain ':', because with none IndexOf returns -1 and Substring throws.
      return new Cardinal(peerEndpointId.ToString().Substring(0, peerEndpointId.ToString().IndexOf(":")));
    }

    public virtual RTPQoS getQoS(TrunkChannel trunkPart, Switch sw, CallEnd callEnd)
    {
      if (callEnd.getTrunks() != null)
      {
        java.util.Iterator enumerator = callEnd.getTrunks().values().iterator();
        while (enumerator.hasNext())
        {
          CallEnd.TrunkEntry te = (CallEnd.TrunkEntry)enumerator.next();
          try
          {
            // An entry matches only when its trunk channel resolves on the switch to the very same
            // object as trunkPart, compared by reference. A failed lookup is logged and the next
            // entry is tried.
            if ((te != null) && (te.getTrunkChannel() != null) && (((object)trunkPart == sw.getReferencedObject(te.getTrunkChannel()))))
              return te.getQos();
          }
          catch (Exception e)
          {
            TraceLogger.LogException(e);
          }
        }
      }
      // Null means no trunk entry resolved to trunkPart, or the end has no trunk collection.
      return null;
    }

    public virtual RTPQoS getQoS(SSIString userName, KeypadSequence userNumber, Switch sw, CallEnd callEnd)
    {
      if (callEnd.getUsers() != null)
      {
        java.util.Iterator enumerator = callEnd.getUsers().values().iterator();
        while (enumerator.hasNext())
        {
          CallEnd.UserEntry te = (CallEnd.UserEntry)enumerator.next();
          try
          {
            // Both name and number must match by string equality. Any exception, such as one from
            // a missing name or number on the entry or from a null argument, is swallowed, and
            // that entry counts as no match.
            if ((te != null) && ((te.getUserName().ToString().Equals(userName.ToString()))) && (te.getUserNumber().ToString().Equals(userNumber.ToString())))
              return te.getQOS();
          }
          catch (Exception)
          {
          }
        }
      }
      return null;
    }

    public virtual int getRefCounter()
    {
      return this.refCounter;
    }

    public virtual Identifier getReferencedCall()
    {
      // The call referenced by iEnd takes precedence. rEnd's reference is used only when iEnd has
      // none, and null is returned when neither has one.
      if (this.getIEnd() != null && this.getIEnd().getCall() != null)
      {
        return this.getIEnd().getCall();
      }
      else if (this.getREnd() != null && this.getREnd().getCall() != null)
      {
        return this.getREnd().getCall();
      }
      else
        return null;
    }

    public virtual Cardinal getRelatedCallId()
    {
      return this.relatedCallId;
    }

    public virtual CallEnd getREnd()
    {
      return this.rEnd;
    }

    public virtual SSIString getRequestedName()
    {
      return this.requestedName;
    }

    public virtual RTPConnectionTypeEnum getRtpConnectionType()
    {
      return this.rtpConnectionType;
    }

    public virtual Cardinal getURIGroup(TrunkChannel trunkPart, Switch sw, CallEnd callEnd)
    {
      if (callEnd.getTrunks() != null)
      {
        java.util.Iterator enumerator = callEnd.getTrunks().values().iterator();
        while (enumerator.hasNext())
        {
          CallEnd.TrunkEntry te = (CallEnd.TrunkEntry)enumerator.next();
          try
          {
            // This uses the same reference match as the trunk getQoS overload, but returns the
            // matching entry's URI group.
            if ((te != null) && (te.getTrunkChannel() != null) && (((object)trunkPart == sw.getReferencedObject(te.getTrunkChannel()))))
              return te.getUriGroup();
          }
          catch (Exception e)
          {
            TraceLogger.LogException(e);
          }
        }
      }
      return null;
    }

    /// <summary>
    /// Calling of method incRefCounter in order to make it invisible for users that call is currently processed.
    /// </summary>
    public virtual void incRefCounter()
    {
      // Each increment needs a matching decRefCounter call for the count to return to zero.
      this.refCounter += 1;
    }


    public virtual bool isCallRecording()
    {
      return this.callRecording;
    }

    /// <summary>
    /// Checks whether the given trunkPart is listed within the trunks of callEnd.
    /// </summary>
    private bool isPartOfCallEnd(DataObject trunkPart, Switch sw, CallEnd callEnd)
    {
      if (callEnd.getTrunks() != null)
      {
        java.util.Iterator enumerator = callEnd.getTrunks().values().iterator();
        while (enumerator.hasNext())
        {
          CallEnd.TrunkEntry te = (CallEnd.TrunkEntry)enumerator.next();
          try
          {
            // The first trunk entry that resolves to trunkPart gives true. Lookup failures are
            // logged and skipped, so they never end the search.
            if ((te != null) && (te.getTrunkChannel() != null) && (((object)trunkPart == sw.getReferencedObject(te.getTrunkChannel()))))
              return true;
          }
          catch (Exception e)
          {
            TraceLogger.LogException(e);
          }
        }
      }
      return false;
    }

    public virtual CallEnd isPartOfIEnd(DataObject trunkPart, Switch sw)
    {
      // The end itself is returned rather than a bool, so a caller gets both the answer (non-null)
      // and the matching end in one call.
      if (iEnd != null && isPartOfCallEnd(trunkPart, sw, iEnd))
      {
        return iEnd;
      }
      else return null;
    }

    public virtual CallEnd isPartOfREnd(DataObject trunkPart, Switch sw)
    {
      // This mirrors isPartOfIEnd for the other end: it returns rEnd when rEnd lists trunkPart,
      // otherwise null.
      if (rEnd != null && isPartOfCallEnd(trunkPart, sw, rEnd))
      {
        return rEnd;
      }
      else return null;
    }

    public virtual bool isQueueHead()
    {
      return this.queueHead;
    }

    public override String ToString()
    {
      // Only set fields are printed, each after a ", " prefix. When the index is -1 the text
      // starts with ", ", and an object with nothing set prints as an empty string.
      StringBuilder ret = new StringBuilder();
      if (getIndex() != -1)
      {
        ret.Append("Index: ");
        ret.Append(getIndex());
      }
      if (iEnd != null)
      {
        ret.Append(", IEnd: (");
        ret.Append(iEnd.ToString());
        ret.Append(")");
      }
      if (rEnd != null)
      {
        ret.Append(", REnd: (");
        ret.Append(rEnd.ToString());
        ret.Append(")");
      }
      if (rtpConnectionType != null)
      {
        ret.Append(", RTPConnectionType: ");
        ret.Append(rtpConnectionType);
      }
      if (numberDialed != null)
      {
        ret.Append(", NumberDialed: ");
        ret.Append(numberDialed);
      }
      if (ddi != null)
      {
        ret.Append(", DDI: ");
        ret.Append(ddi);
      }
      if (callerId != null)
      {
        ret.Append(", CallerId: ");
        ret.Append(callerId);
      }
      if (callerName != null)
      {
        ret.Append(", CallerName: ");
        ret.Append(callerName);
      }
      if (connectedId != null)
      {
        ret.Append(", ConnectedId: ");
        ret.Append(connectedId);
      }
      if (digitsToCO != null)
      {
        ret.Append(", DigitsToCO: ");
        ret.Append(digitsToCO);
      }
      // Routing info and trace are left out when their own text is empty, not only when they are
      // null.
      if (callRoutingInfo != null && !String.IsNullOrEmpty(callRoutingInfo.ToString()))
      {
        ret.Append(", CallRoutingInfo: (");
        ret.Append(callRoutingInfo.ToString());
        ret.Append(")");
      }
      // The flags callRecording and queueHead appear only when true, so a missing entry means
      // false.
      if (callRecording)
      {
        ret.Append(", CallRecording: ");
        ret.Append(callRecording);
      }
      if (trace != null && !String.IsNullOrEmpty(trace.ToString()))
      {
        ret.Append(", Trace: (");
        ret.Append(trace.ToString());
        ret.Append(") ");
      }
      if (callId != null)
      {
        ret.Append(", CallId: ");
        ret.Append(callId);
      }
      if (originalCallId != null)
      {
        ret.Append(", OriginalCallId: ");
        ret.Append(originalCallId);
      }
      if (callIdAtClearing != null)
      {
        ret.Append(", CallIdAtClearing: ");
        ret.Append(callIdAtClearing);
      }
      if (originalCallIdAtClearing != null)
      {
        ret.Append(", OrginalCallIdAtClearing: ");
        ret.Append(originalCallIdAtClearing);
      }
      if (callCreationTime != null)
      {
        ret.Append(", CallCreationTime: ");
        ret.Append(callCreationTime);
      }
      if (clearCall != null)
      {
        //transmitted last; no requirement to add
      }
      if (calledName != null)
      {
        ret.Append(", CalledName: ");
        ret.Append(calledName);
      }
      if (requestedName != null)
      {
        ret.Append(", RequestedName: ");
        ret.Append(requestedName);
      }
      if (displayName != null)
      {
        ret.Append(", DisplayName: ");
        ret.Append(displayName);
      }
      if (peerEndpointId != null)
      {
        ret.Append(", PeerEndpointID: ");
        ret.Append(peerEndpointId);
      }
      if (relatedCallId != null)
      {
        ret.Append(", RelatedCallId: ");
        ret.Append(relatedCallId);
      }
      if (queueHead)
      {
        ret.Append(", QueueHead: ");
        ret.Append(queueHead);
      }
      return ret.ToString();
    }

    public virtual void triggerCallAlertingEvent()
    {
      this.triggerCallEvent(CALL_ALERTING);
    }

    public virtual void triggerCallAnnouncementEvent()
    {
      this.triggerCallEvent(CALL_ANNOUNCEMENT);
    }

    public virtual void triggerCallAnsweredEvent()
    {
      this.triggerCallEvent(CALL_ANSWERED);
    }

    public virtual void triggerCallDisconnectEvent()
    {
      this.triggerCallEvent(CALL_DISCONNECT);
    }

    private void triggerCallEvent(int @event)
    {
      // The code is stored as its decimal text, for example 4 becomes "4", and afterDecodeMessage
      // parses it back.
      string eventAsString = "" + @event;
      // Removing before adding keeps one entry per code and moves a repeated code to the end. For
      // example, state change, answered, then state change again leaves "4","1", so in an
      // insertion-ordered set the answered event is reported before the state change.
      if (callEvents.contains(eventAsString))
        callEvents.remove(eventAsString);
      callEvents.add(eventAsString);
    }

    public virtual void triggerCallFirstShortCodeMatchedEvent()
    {
      this.triggerCallEvent(CALL_FIRST_SHORTCODE_MATCH);
    }

    public virtual void triggerCallLastShortCodeMatchedEvent()
    {
      this.triggerCallEvent(CALL_LAST_SHORTCODE_MATCH);
    }

    public virtual void triggerCallRetargetingEvent()
    {
      this.triggerCallEvent(CALL_RETARGETING);
    }

    public virtual void triggerCallStateChangedEvent()
    {
      this.triggerCallEvent(CALL_STATE_CHANGED);
    }
  }
}
