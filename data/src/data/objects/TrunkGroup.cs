/*
 * Holds the decoded state of one trunk group and the channel, alarm and codec lists nested under
 * it. Each incoming message names a field ID, and decodeFields uses that ID to pick which member a
 * base-class decode helper fills in. When a field decodes normally, the method records that ID in
 * lastupdatedfieldid; for a get-ref-object message it instead hands back the nested object's own
 * result. The read-only queries take an array snapshot of channelInfos and walk it to count
 * channels, find one, or build a low-to-high range string. The nested AlarmInfo, AlarmList,
 * CodecListEntry and TrunkCodecList decode their entries the same way. They log and wrap decode
 * failures in SSACommException as the outer class does.
 */
using System;
using System.Text;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
	
	/// <summary>TrunkGroup class</summary>
	[Serializable()]
	public class TrunkGroup:DataObject
	{
		
		//============================================================================
		// P u b l i c   F i e l d s
		//============================================================================
		public const int ID_TRUNK_NUMBER = 0;
		/// <summary>
		/// The IDs run from 0 to 32, and decodeFields switches on exactly these values, one case
		/// per ID. A new ID needs both a constant and a case; otherwise the default branch logs it
		/// and throws.
		/// </summary>
		public const int ID_CIRCUIT_TYPE = 1;
		public const int ID_CCS_PROTOCOL_TYPE = 2;
		public const int ID_R2_LOCALE = 3;
		public const int ID_CARRIER = 4;
		public const int ID_TRUNK_PEER_ADRESS = 5;
		public const int ID_TRUNK_GATEWAY_ADRESS = 6;
		public const int ID_COMPRESSION_OFFERED = 7;
		public const int ID_DIRECT_MEDIA_ALLOWED = 8;
		public const int ID_ENABLE_FAST_START = 9;
		public const int ID_SILENCE_SUPPRESSION = 10;
		public const int ID_SCN_STATUS = 11;
		public const int ID_CIRCUIT_STATUS = 12;
		public const int ID_EXCHANGE_HELD_CALL_LIST = 13;
		public const int ID_CHANNEL_INFO_LIST = 14;
		public const int ID_CALLS_BY_CATEGORY = 15;
		public const int ID_PERFORMANCE_HISTORY = 16;
		public const int ID_ALARM_LIST = 17;
		public const int ID_LOOPBACK_ALARM = 18;
		public const int ID_PING_PEER = 19;
		public const int ID_TRACE = 20;
		public const int ID_TRUNK_GROUP_DISABLED = 21;
		public const int ID_TRUNK_PRECEDENCE = 22;
		public const int ID_LOOPBACK_STATUS = 23;
		public const int ID_LOOPBACK_SOURCE = 24;
		public const int ID_SET_LOOPBACK = 25;
		public const int ID_ADMIN_STATE = 26;
		public const int ID_SET_ADMIN_STATE = 27;
		public const int ID_TRUNKTEST = 28;
		public const int ID_SET_TRUNK_TEST = 29;
		public const int ID_TRISTATE_RESET = 30;
		public const int ID_INJECT_ERROR = 31;
		public const int ID_COMPRESSION_PREFS = 32;
		
		//============================================================================
		// P r o t e c t e d  &  P r i v a t e  F i e l d s
		//============================================================================
		
		private const long serialVersionUID = 1L;
        /// <summary>
        /// Starts at -1, meaning no field has been decoded yet. The value changes only when
        /// decodeFields reaches its end, so get-ref-object returns and failed decodes keep the
        /// previous value. It is marked NonSerialized, so it is not part of the serialized state.
        /// </summary>
        [NonSerializedAttribute()]
		private int lastupdatedfieldid;
		
		// data members
		public data.basictypes.Cardinal number;
		/// <summary>
		/// hasPerformanceHistory treats a non-null digital type equal to 8 as having no performance
		/// history.
		/// </summary>
		public data.enums.DigitalTrunkTypeEnum digitalType;
		public data.enums.CCSTypeEnum qsigType;
		public data.enums.R2LocaleEnum r2Locale;
		public data.enums.CarrierEnum carrier;
		public data.basictypes.IPAddress peerIPAddress;
		public data.basictypes.IPAddress gatewayIPAddress;
		public data.enums.VoIPCompressionEnum compression;
		public bool directMediaAllowed;
		public bool enableFastStart;
		public bool silenceSuppression;
		public data.enums.SCNStatusEnum scnStatus;
		public data.enums.CircuitStatusEnum circuitStatus;
		/// <summary>
		/// Set through decodeFields and cleared by deleteExchangeHeldCalls. It is null until the
		/// first decode.
		/// </summary>
		public CallList exchangeHeldCalls;
		/// <summary>
		/// Keyed by channel index. Each entry wraps a TrunkChannel, and an entry may hold no
		/// channel at all. Every channel query in this class reads it through a values() snapshot,
		/// so a null list makes those queries return their empty results.
		/// </summary>
		public TrunkChannelList channelInfos;
		public TrunkStatsTable performanceHistory;
		public CallsByCategory callsByCategory;
		public AlarmList alarms;
		public Alarm.LoopbackAlarm loopbackAlarm;
		/// <summary>
		/// pingPeer is the only command that decodeFields decodes with the first flag set to true.
		/// </summary>
		public Command pingPeer;
		public TraceEvent trace;
		public data.enums.DisabledReasonEnum trunkGroupDisabled;
		public data.enums.LoopBackStatusEnum loopBackStatus;
		public data.enums.LoopBackSourceEnum loopBackSource;
		public Command setLoopBackCMD;
		public data.enums.AdminStateEnum adminState;
		public Command setAdminStateCMD;
		/// <summary>
		/// No constructor parameter feeds this field, so only decodeFields gives it a value.
		/// </summary>
		public data.enums.TrunkPrecedenceEnum trunkPrecedence;
		public Command setTrunkTestCMD;
		public TrunkTest trunkTest;
		public Command tristateReset;
		public Command injectError;
		public TrunkCodecList compressionPreferences;
		
		//============================================================================
		// C o n s t r u c t o r s
		//============================================================================
		public TrunkGroup():base()
		{
			// -1 marks that nothing has been decoded yet. Every reference field starts null and
			// every flag starts false, so a new object reports nothing until messages fill it in.
			lastupdatedfieldid = - 1;
			number = null;
			digitalType = null;
			qsigType = null;
			r2Locale = null;
			carrier = null;
			peerIPAddress = null;
			gatewayIPAddress = null;
			compression = null;
			directMediaAllowed = false;
			enableFastStart = false;
			silenceSuppression = false;
			scnStatus = null;
			circuitStatus = null;
			exchangeHeldCalls = null;
			channelInfos = null;
			performanceHistory = null;
			callsByCategory = null;
			alarms = null;
			loopbackAlarm = null;
			pingPeer = null;
			trace = null;
			trunkGroupDisabled = null;
			loopBackStatus = null;
			loopBackSource = null;
			adminState = null;
			setAdminStateCMD = null;
			setLoopBackCMD = null;
			trunkPrecedence = null;
			setTrunkTestCMD = null;
			trunkTest = null;
			tristateReset = null;
			injectError = null;
			compressionPreferences = null;
		}
		
		/// <summary>
		/// Same defaults as the parameterless constructor; only the base index is passed on.
		/// </summary>
		public TrunkGroup(int index):base(index)
		{
			lastupdatedfieldid = - 1;
			number = null;
			digitalType = null;
			qsigType = null;
			r2Locale = null;
			carrier = null;
			peerIPAddress = null;
			gatewayIPAddress = null;
			compression = null;
			directMediaAllowed = false;
			enableFastStart = false;
			silenceSuppression = false;
			scnStatus = null;
			circuitStatus = null;
			exchangeHeldCalls = null;
			channelInfos = null;
			performanceHistory = null;
			callsByCategory = null;
			alarms = null;
			loopbackAlarm = null;
			pingPeer = null;
			trace = null;
			trunkGroupDisabled = null;
			loopBackStatus = null;
			loopBackSource = null;
			setLoopBackCMD = null;
			adminState = null;
			setAdminStateCMD = null;
			trunkPrecedence = null;
			setTrunkTestCMD = null;
			trunkTest = null;
			tristateReset = null;
			injectError = null;
			compressionPreferences = null;
		}

        /// <summary>
        /// Copies each argument to its field. The parameter pingable goes to pingPeer, locale to
        /// r2Locale and setLoopBack to setLoopBackCMD. There is no trunkPrecedence parameter, so
        /// that field starts null here as well.
        /// </summary>
        public TrunkGroup(int index,
            data.basictypes.Cardinal number,
            data.enums.DigitalTrunkTypeEnum digitalType,
            data.enums.CCSTypeEnum qsigType,
            data.enums.R2LocaleEnum locale,
            data.enums.CarrierEnum carrier,
            data.basictypes.IPAddress peerIPAddress,
            data.basictypes.IPAddress gatewayIPAddress,
            data.enums.VoIPCompressionEnum compression,
            bool directMediaAllowed,
            bool enableFastStart,
            bool silenceSuppression,
            data.enums.SCNStatusEnum scnStatus,
            data.enums.CircuitStatusEnum circuitStatus,
            CallList exchangeHeldCalls,
            TrunkChannelList channelInfos,
            TrunkStatsTable performanceHistory,
            CallsByCategory callsByCategory,
            AlarmList alarms,
            Alarm.LoopbackAlarm loopbackAlarm,
            Command pingable,
            TraceEvent trace,
            data.enums.DisabledReasonEnum trunkGroupDisabled,
            data.enums.LoopBackStatusEnum loopBackStatus,
            data.enums.LoopBackSourceEnum loopBackSource,
            Command setLoopBack,
            data.enums.AdminStateEnum adminState,
            Command setAdminStateCMD,
            Command setTrunkTestCMD,
            TrunkTest trunkTest,
            Command tristateReset,
            Command injectError,
            TrunkCodecList compressionPreferences) :
            base(index)
        {
            // Starts at -1 even though values are supplied, because no message has been decoded
            // into this object yet.
            lastupdatedfieldid = -1;
            this.number = number;
            this.digitalType = digitalType;
            this.qsigType = qsigType;
            this.r2Locale = locale;
            this.carrier = carrier;
            this.peerIPAddress = peerIPAddress;
            this.gatewayIPAddress = gatewayIPAddress;
            this.compression = compression;
            this.directMediaAllowed = directMediaAllowed;
            this.enableFastStart = enableFastStart;
            this.silenceSuppression = silenceSuppression;
            this.scnStatus = scnStatus;
            this.circuitStatus = circuitStatus;
            this.exchangeHeldCalls = exchangeHeldCalls;
            this.channelInfos = channelInfos;
            this.performanceHistory = performanceHistory;
            this.callsByCategory = callsByCategory;
            this.alarms = alarms;
            this.loopbackAlarm = loopbackAlarm;
            pingPeer = pingable;
            this.trace = trace;
            this.trunkGroupDisabled = trunkGroupDisabled;
            this.loopBackStatus = loopBackStatus;
            this.loopBackSource = loopBackSource;
            setLoopBackCMD = setLoopBack;
            this.adminState = adminState;
            this.setAdminStateCMD = setAdminStateCMD;
            // No argument supplies trunk precedence, so it stays null until an ID_TRUNK_PRECEDENCE
            // message arrives.
            trunkPrecedence = null;
            this.setTrunkTestCMD = setTrunkTestCMD;
            this.trunkTest = trunkTest;
            this.tristateReset = tristateReset;
            this.injectError = injectError;
            this.compressionPreferences = compressionPreferences;
        }
		
		//============================================================================
		// O v e r r i d e n   M e t h o d s
		//============================================================================
		
        public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
        {
            // Only MessageFormatException and CreateObjectException are caught below, and each is
            // turned into an SSACommException. Any other exception from a helper passes up
            // unchanged.
            try
            {

                // The numeric field ID selects exactly one member. For example, a field value of 5
                // decodes peerIPAddress, and then lastupdatedfieldid becomes 5.
                switch (field.getIntValue())
                {


                    case ID_TRUNK_NUMBER:
                        // Scalar fields are decoded straight into the member and overwrite any
                        // earlier value.
                        number = decodeCardinalField(field, data, message);
                        break;


                    case ID_CIRCUIT_TYPE:
                        // decodeEnumField is given the enum type's name so it knows which enum to
                        // build. It returns a general object, so the result is cast back to that
                        // enum type.
                        digitalType = (data.enums.DigitalTrunkTypeEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.DigitalTrunkTypeEnum)).getName());
                        break;


                    case ID_CCS_PROTOCOL_TYPE:
                        qsigType = (data.enums.CCSTypeEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.CCSTypeEnum)).getName());
                        break;


                    case ID_R2_LOCALE:
                        r2Locale = (data.enums.R2LocaleEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.R2LocaleEnum)).getName());
                        break;


                    case ID_CARRIER:
                        carrier = (data.enums.CarrierEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.CarrierEnum)).getName());
                        break;


                    case ID_TRUNK_PEER_ADRESS:
                        // The peer and gateway addresses go through the same helper and differ
                        // only in which member receives the result.
                        peerIPAddress = decodeIPAddressField(field, data, message);
                        break;


                    case ID_TRUNK_GATEWAY_ADRESS:
                        gatewayIPAddress = decodeIPAddressField(field, data, message);
                        break;


                    case ID_COMPRESSION_OFFERED:
                        compression = (data.enums.VoIPCompressionEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.VoIPCompressionEnum)).getName());
                        break;


                    case ID_DIRECT_MEDIA_ALLOWED:
                        // The three flags are decoded as booleans and replace their current
                        // values.
                        directMediaAllowed = decodeBooleanField(field, data, message);
                        break;


                    case ID_ENABLE_FAST_START:
                        enableFastStart = decodeBooleanField(field, data, message);
                        break;


                    case ID_SILENCE_SUPPRESSION:
                        silenceSuppression = decodeBooleanField(field, data, message);
                        break;


                    case ID_SCN_STATUS:
                        scnStatus = (data.enums.SCNStatusEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.SCNStatusEnum)).getName());
                        break;


                    case ID_CIRCUIT_STATUS:
                        circuitStatus = (data.enums.CircuitStatusEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.CircuitStatusEnum)).getName());
                        break;


                    case ID_EXCHANGE_HELD_CALL_LIST:
                        // For a get-ref-object message, the request is answered with the nested
                        // object's result and the method returns at once. That path skips the
                        // lastupdatedfieldid update at the end of the method. Every nested-object
                        // case below follows the same pattern.
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, exchangeHeldCalls);
                        }
                        // The current instance, possibly null, is passed in, and whatever the
                        // helper returns replaces the field.
                        exchangeHeldCalls = (CallList)decodeEmbeddedObjectField(data, message, exchangeHeldCalls, java.lang.Class.FromType(typeof(CallList)).getName());
                        break;


                    case ID_CHANNEL_INFO_LIST:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, channelInfos);
                        }
                        // List-valued fields use decodeListField, which also receives the field
                        // ID, unlike decodeEmbeddedObjectField used for single objects.
                        channelInfos = (TrunkChannelList)decodeListField(field, data, message, channelInfos, java.lang.Class.FromType(typeof(TrunkChannelList)).getName());
                        break;


                    case ID_CALLS_BY_CATEGORY:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, callsByCategory);
                        }
                        callsByCategory = (CallsByCategory)decodeEmbeddedObjectField(data, message, callsByCategory, java.lang.Class.FromType(typeof(CallsByCategory)).getName());
                        break;


                    case ID_PERFORMANCE_HISTORY:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, performanceHistory);
                        }
                        performanceHistory = (TrunkStatsTable)decodeEmbeddedObjectField(data, message, performanceHistory, java.lang.Class.FromType(typeof(TrunkStatsTable)).getName());
                        break;


                    case ID_ALARM_LIST:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, alarms);
                        }
                        alarms = (AlarmList)decodeListField(field, data, message, alarms, java.lang.Class.FromType(typeof(AlarmList)).getName());
                        break;


                    case ID_LOOPBACK_ALARM:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, loopbackAlarm);
                        }
                        // The cast to data.DataObject picks the decodeEmbeddedObjectField overload
                        // that takes a generic data object.
                        loopbackAlarm = (Alarm.LoopbackAlarm)decodeEmbeddedObjectField(data, message, (data.DataObject)loopbackAlarm, java.lang.Class.FromType(typeof(Alarm.LoopbackAlarm)).getName());
                        // After the embedded decode, the helper's returned value replaces the
                        // loopback alarm field.
                        break;


                    case ID_PING_PEER:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, pingPeer);
                        }
                        // pingPeer is decoded with the flags true, false; every other command in
                        // this switch passes false, false.
                        pingPeer = decodeCommandField(data, message, pingPeer, java.lang.Class.FromType(typeof(Command)).getName(), true, false);
                        break;


                    case ID_TRACE:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, trace);
                        }
                        
                        // The trace event has its own helper rather than the generic
                        // embedded-object decode.
                        trace = decodeTraceEventField(data, message, trace);
                        break;


                    case ID_TRUNK_GROUP_DISABLED:
                        // The disabled reason, loopback status and loopback source are plain enum
                        // fields with no get-ref-object branch.
                        trunkGroupDisabled = (data.enums.DisabledReasonEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.DisabledReasonEnum)).getName());
                        break;


                    case ID_LOOPBACK_STATUS:
                        loopBackStatus = (data.enums.LoopBackStatusEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.LoopBackStatusEnum)).getName());
                        break;


                    case ID_LOOPBACK_SOURCE:
                        loopBackSource = (data.enums.LoopBackSourceEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.LoopBackSourceEnum)).getName());
                        break;


                    case ID_SET_LOOPBACK:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, setLoopBackCMD);
                        }
                        // Commands decode the same way as embedded objects: the existing instance
                        // goes in and the returned instance replaces it.
                        setLoopBackCMD = decodeCommandField(data, message, setLoopBackCMD, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
                        break;


                    case ID_ADMIN_STATE:
                        adminState = (data.enums.AdminStateEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.AdminStateEnum)).getName());
                        break;


                    case ID_SET_ADMIN_STATE:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, setAdminStateCMD);
                        }
                        setAdminStateCMD = decodeCommandField(data, message, setAdminStateCMD, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
                        break;


                    case ID_TRUNK_PRECEDENCE:
                        // This case is the only place that sets trunkPrecedence, because no
                        // constructor parameter supplies it.
                        trunkPrecedence = (data.enums.TrunkPrecedenceEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.TrunkPrecedenceEnum)).getName());
                        break;


                    case ID_TRUNKTEST:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, trunkTest);
                        }
                        // The trunk test result is an embedded object. Its trigger command,
                        // setTrunkTestCMD, is a separate field with ID_SET_TRUNK_TEST.
                        trunkTest = (TrunkTest)decodeEmbeddedObjectField(data, message, trunkTest, java.lang.Class.FromType(typeof(TrunkTest)).getName());
                        break;


                    case ID_SET_TRUNK_TEST:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, setTrunkTestCMD);
                        }
                        setTrunkTestCMD = decodeCommandField(data, message, setTrunkTestCMD, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
                        break;


                    case ID_TRISTATE_RESET:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, tristateReset);
                        }
                        tristateReset = decodeCommandField(data, message, tristateReset, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
                        break;


                    case ID_INJECT_ERROR:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, injectError);
                        }
                        injectError = decodeCommandField(data, message, injectError, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
                        break;


                    case ID_COMPRESSION_PREFS:
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, compressionPreferences);
                        }
                        // The codec preference list is decoded into TrunkCodecList, whose entries
                        // are CodecListEntry objects, as shown further below.
                        compressionPreferences = (TrunkCodecList)decodeListField(field, data, message, compressionPreferences, java.lang.Class.FromType(typeof(TrunkCodecList)).getName());
                        break;


                    default:
                        // An unknown field ID changes no member. It is logged and rejected with an
                        // exception, so lastupdatedfieldid keeps its previous value.
                        TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new comm.SSACommException(ID_EXCHANGE_HELD_CALL_LIST);
                }
            }
            catch (data.basictypes.MessageFormatException e)
            {
                // The exception is logged first, and then the readable field name from
                // getFieldIDName, so the log shows which field failed to parse.
                TraceLogger.LogException(e);
               
                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
                throw new comm.SSACommException(ID_EXCHANGE_HELD_CALL_LIST);
            }
            catch (CreateObjectException e)
            {
                TraceLogger.LogException(e);
                // A failure to create a nested object is reported with the IMPLEMENTATION_ERROR
                // code rather than the field code used for format errors.
                throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
            }

            //record the latest changed field
            lastupdatedfieldid = field.getIntValue();
            // Null means the field was stored in this object. Only the get-ref-object branches
            // return a non-null object.
            return null;
        }
		
		//============================================================================
		// P u b l i c   M e t h o d s
		//============================================================================
		
		/// <summary> Delete all the TrunkChannelInfo data
		/// </summary>
		public virtual void  deleteChannelInfos()
		{
			// After this, getTrunkCount returns an empty string, getAdminTrunkCount and
			// getUsedTrunkCount return "0", and the channel lookups return null.
			channelInfos = null;
		}
		
		/// <summary> Delete all the exchange held call
		/// </summary>
		public virtual void  deleteExchangeHeldCalls()
		{
			exchangeHeldCalls = null;
		}
		
		/// <summary> Whether TrunkGroup's number is equal to input TrunkGroup's number
		/// </summary>
		/// <param name="tGroup">
		/// </param>
		public virtual bool equals(TrunkGroup tGroup)
		{
			// A null argument returns false. When both numbers are present, the result depends
			// only on Cardinal.Equals; for example, trunk groups numbered 7 and 7 match whatever
			// their other fields are.
			if (tGroup != null)
			{
				data.basictypes.Cardinal thisTGroupNo = getNumber();
				data.basictypes.Cardinal tGroupNo = tGroup.getNumber();
				if (thisTGroupNo != null && tGroupNo != null)
				{
					// When both numbers are present but differ, control skips this return and
					// falls through to the final false.
					if (thisTGroupNo.Equals(tGroupNo))
						return true;
				}
				else
				{
					// If either number is null, the result falls back to the base object
					// comparison instead of comparing numbers.
					return base.Equals((System.Object) tGroup);
				}
			}
			
			return false;
		}
		
		/// <returns> AdminStateEnum
		/// </returns>
		public virtual data.enums.AdminStateEnum getAdminState()
		{
			return adminState;
		}
		
		/// <summary> Return the string representation of the number of the administered trunks
		/// </summary>
		public virtual string getAdminTrunkCount()
		{
			// Counts administered channels. A channel with a non-null idle state counts unless
			// that state equals 3. A channel with no idle state counts only if it has an active
			// call.
			int count = 0;
			
			if (channelInfos != null)
			{
				int size = 0;
				TrunkChannelList.TrunkChannelEntry[] chInfos;int tempAux;
				// Copies the map's values into an array so the loop walks a fixed snapshot. The
				// zero-length array argument only supplies the element type.
				chInfos = (TrunkChannelList.TrunkChannelEntry[]) channelInfos.values().toArray(new TrunkChannelList.TrunkChannelEntry[size]);
				tempAux=0;
                while (tempAux < chInfos.Length)
				{
					TrunkChannel ch = chInfos[tempAux].getTrunkChannel();
					// Entries without a TrunkChannel are skipped and never counted.
					if (ch != null)
					{
						if (ch.getIdleChannelState() != null)
						{
							if (!ch.getIdleChannelState().equals(3))
								count++;
						}
						else if (ch.getActiveCall() != null)
							count++;
					}
					tempAux++;
				}
			}
			
			// The count is returned as a decimal string. For example, 24 channels with three of
			// them in idle state 3 give "21".
			return count + "";
		}
		
		/// <summary> Get Alarms of TrunkGroup
		/// </summary>
		/// <returns> Alarms
		/// </returns>
		public virtual AlarmList getAlarms()
		{
			return alarms;
		}
		
		/// <returns> CallsByCategory
		/// </returns>
		public virtual CallsByCategory getCallsByCategory()
		{
			return callsByCategory;
		}
		
		/// <returns> CarrierEnum
		/// </returns>
		public virtual data.enums.CarrierEnum getCarrier()
		{
			return carrier;
		}
		
		/// <summary> Get TrunkChannel by trunk group trunk number
		/// </summary>
		/// <param name="lineNumber">- Trunk group trunk number.
		/// </param>
		/// <returns> data corresponding to specified trunk group trunk
		/// number. if not found, return null
		/// </returns>
		public virtual TrunkChannel getChannel(data.basictypes.Cardinal lineNumber)
		{
			// A linear scan that returns the first channel whose number equals lineNumber.
			// Channels with a null number are skipped, and no match returns null.
			if (channelInfos != null)
			{
				int size = 0;
				TrunkChannelList.TrunkChannelEntry[] chInfos;int tempAux;
				chInfos = (TrunkChannelList.TrunkChannelEntry[]) channelInfos.values().toArray(new TrunkChannelList.TrunkChannelEntry[size]);
				tempAux=0;
                while (tempAux < chInfos.Length)
				{
					TrunkChannel chInfo = chInfos[tempAux].getTrunkChannel();
					if (chInfo != null)
					{
						data.basictypes.Cardinal channelId = chInfo.getNumber();
						if (channelId != null)
						{
							if (channelId.Equals(lineNumber))
								return chInfo;
						}
					}
					tempAux++;
				}
			}
			
			return null;
		}
		
		/// <summary> Get TrunkChannel by index
		/// </summary>
		public virtual TrunkChannel getChannel(int index)
		{
			// Looks up by map key, not by channel number, so the index and the channel's own
			// number can differ.
			if (channelInfos != null && !channelInfos.isEmpty() && channelInfos.containsKey(index))
			{
				TrunkChannelList.TrunkChannelEntry tEntry = (TrunkChannelList.TrunkChannelEntry) channelInfos.get(index);
				if (tEntry != null)
					return tEntry.getTrunkChannel();
			}
			
			return null;
		}
		
		/// <summary> Return Trunk Channel Infos of the Trunk
		/// </summary>
		public virtual TrunkChannelList getChannelInfos()
		{
			return channelInfos;
		}
		
		/// <returns> CircuitStatusEnum
		/// </returns>
		public virtual data.enums.CircuitStatusEnum getCircuitStatus()
		{
			return circuitStatus;
		}
		
		/// <returns> VoIPCompressionEnum
		/// </returns>
		public virtual data.enums.VoIPCompressionEnum getCompression()
		{
			return compression;
		}
		
		/// <returns> TrunkCodecList
		/// </returns>
		public virtual TrunkCodecList getCompressionPreferences()
		{
			return compressionPreferences;
		}
		
		/// <summary> Return the digital type of the trunk
		/// </summary>
		public virtual data.enums.DigitalTrunkTypeEnum getDigitalType()
		{
			return digitalType;
		}
		
		/// <summary> Return Exchange Held Calls
		/// </summary>
		public virtual CallList getExchangeHeldCalls()
		{
			return exchangeHeldCalls;
		}
		
		/// <returns> IPAddress
		/// </returns>
		public virtual data.basictypes.IPAddress getGatewayIPAddress()
		{
			return gatewayIPAddress;
		}
		
		/// <returns> Return TrunkChannel whose number is the highest.
		/// </returns>
		public virtual TrunkChannel getHighestChannel()
		{
			// Tracks the channel with the largest number. For example, channels numbered 5, 3 and
			// 9 return the channel numbered 9. No channels returns null.
			int maxVal = 0;
			TrunkChannel maxChannel = null;
			
			if (channelInfos != null)
			{
				int size = 0;
				TrunkChannelList.TrunkChannelEntry[] chInfos;int index;
				chInfos = (TrunkChannelList.TrunkChannelEntry[]) channelInfos.values().toArray(new TrunkChannelList.TrunkChannelEntry[size]);
				index=0;
                while (index < chInfos.Length)
				{
					TrunkChannel curChan = chInfos[index].getTrunkChannel();
					if (curChan != null)
					{
						data.basictypes.Cardinal localNo = curChan.getNumber();
						if (localNo != null)
						{
							// The first array element seeds the running maximum; later elements
							// replace it only when strictly larger, so on ties the earlier channel
							// is kept.
							if (index == 0)
							{
								maxVal = localNo.getIntValue();
								maxChannel = curChan;
							}
							else if (maxVal < localNo.getIntValue())
							{
								maxVal = localNo.getIntValue();
								maxChannel = curChan;
							}
						}
					}
					index++;
				}
			}
			
			return maxChannel;
		}
		
		/// <returns> The port number of the last port in trunk group
		/// </returns>
		public virtual int getHighestPort()
		{
			// Unlike getHighestChannel, this compares each channel's index rather than its number,
			// and it returns an int rather than the channel.
			int maxVal = 0;
			
			if (channelInfos != null)
			{
				int size = 0;
				TrunkChannelList.TrunkChannelEntry[] chInfos;int index;
				chInfos = (TrunkChannelList.TrunkChannelEntry[]) channelInfos.values().toArray(new TrunkChannelList.TrunkChannelEntry[size]);
				index=0;
                while (index < chInfos.Length)
				{
					TrunkChannel curChan = chInfos[index].getTrunkChannel();
					if (curChan != null)
					{
						int thisChanNo = curChan.getIndex();
						if (index == 0)
						{
							maxVal = thisChanNo;
						}
						else if (maxVal < thisChanNo)
						{
							maxVal = thisChanNo;
						}
					}
					index++;
				}
			}
			
			// Returns 0 when channelInfos is null or holds no channels.
			return maxVal;
		}
		
		/// <returns> Command
		/// </returns>
		public virtual Command getInjectError()
		{
			return injectError;
		}
		
		/// <returns> String of data number for normal trunk or channel numbers range for
		/// tie trunk.
		/// </returns>
		public virtual string getLineID()
		{
			// With a trunk number, the result is the "TrunkGroup.21" property text followed by the
			// number. Otherwise it is the "TrunkGroup.22" text followed by the lowest and highest
			// channel numbers, such as a range from 1 to 24.
			string lineID = "";
			
			if (number != null)
			{
                return prop.DataProp.getString("TrunkGroup.21") + number;
			}
			
			lineID = prop.DataProp.getString("TrunkGroup.22");
			TrunkChannel low = getLowestChannel();
			TrunkChannel high = getHighestChannel();
			if (low != null)
			{
				lineID = lineID + low.getNumber();
			}
			// The " - " separator is always added, so with no channels the result is the prefix
			// followed only by " - ".
			lineID = lineID + " - ";
			if (high != null)
			{
				lineID = lineID + high.getNumber();
			}
			
			return lineID;
		}

		/// <returns> String of data number for normal trunk or channel numbers range for
		/// tie trunk.
		/// </returns>
		public virtual string getLineNumber()
		{
			// Builds the same text as getLineID but without the property prefix. For example, a
			// number of 12 gives "12", and channels 1 to 24 give "1 - 24".
			string lineNumber = "";

			if (number != null)
			{
				return "" + number;
			}
			
			lineNumber = "";
			TrunkChannel low = getLowestChannel();
			TrunkChannel high = getHighestChannel();
			if (low != null)
			{
				lineNumber = lineNumber + low.getNumber();
			}
			lineNumber = lineNumber + " - ";
			if (high != null)
			{
				lineNumber = lineNumber + high.getNumber();
			}
			
			return lineNumber;
		}
		
		/// <returns> LoopbackAlarm
		/// </returns>
		public virtual Alarm.LoopbackAlarm getLoopbackAlarm()
		{
			return loopbackAlarm;
		}
		
		/// <returns> LoopBackSourceEnum
		/// </returns>
		public virtual data.enums.LoopBackSourceEnum getLoopBackSource()
		{
			return loopBackSource;
		}
		
		/// <returns> LoopBackStatusEnum
		/// </returns>
		public virtual data.enums.LoopBackStatusEnum getLoopBackStatus()
		{
			return loopBackStatus;
		}
		
		/// <returns> Return TrunkChannel whose number is the lowest.
		/// </returns>
		public virtual TrunkChannel getLowestChannel()
		{
			// Mirrors getHighestChannel but keeps the smallest number; for example, channels
			// numbered 5, 3 and 9 return the channel numbered 3.
			int minVal = 1000;
			TrunkChannel minChannel = null;
			if (channelInfos != null)
			{
				int size = 0;
				TrunkChannelList.TrunkChannelEntry[] chInfos;int index;				
				chInfos = (TrunkChannelList.TrunkChannelEntry[]) channelInfos.values().toArray(new TrunkChannelList.TrunkChannelEntry[size]);
				index=0;
                while (index < chInfos.Length)
				{
					TrunkChannel curChan = chInfos[index].getTrunkChannel();
					if (curChan != null)
					{
						data.basictypes.Cardinal localNo = curChan.getNumber();
						if (localNo != null)
						{
							// The first array element seeds the running minimum; later channels
							// replace it only when strictly smaller.
							if (index == 0)
							{
								minVal = localNo.getIntValue();
								minChannel = curChan;
							}
							else if (minVal > localNo.getIntValue())
							{
								minVal = localNo.getIntValue();
								minChannel = curChan;
							}
						}
					}
					index++;
				}
			}
			
			return minChannel;
		}
		
		/// <returns> The port number of the first port in trunk group
		/// </returns>
		public virtual int getLowestPort()
		{
			// Compares channel indexes, as getHighestPort does. When there are no channels, the
			// starting value of 1000 is returned.
			int minVal = 1000;
			
			if (channelInfos != null)
			{
				int size = 0;
				TrunkChannelList.TrunkChannelEntry[] chInfos;int index;				
				chInfos = (TrunkChannelList.TrunkChannelEntry[]) channelInfos.values().toArray(new TrunkChannelList.TrunkChannelEntry[size]);
				index=0;
                while (index < chInfos.Length)
				{
					TrunkChannel curChan = chInfos[index].getTrunkChannel();
					if (curChan != null)
					{
						int thisChanNo = curChan.getIndex();
						if (index == 0)
						{
							minVal = thisChanNo;
						}
						else if (minVal > thisChanNo)
						{
							minVal = thisChanNo;
						}
					}
					index++;
				}
			}
			
			return minVal;
		}
		
		/// <returns> Cardinal
		/// </returns>
		public virtual data.basictypes.Cardinal getNumber()
		{
			return number;
		}
		
		/// <summary> Travers the parent chain to find the parent
		/// PortGroup
		/// </summary>
		public virtual PortGroup getParentPortGroup()
		{
			// Walks the parent chain to find the owning PortGroup. It returns the parent directly
			// if that parent is a PortGroup, or goes two levels further up when the parent is a
			// TrunkGroupEntry; otherwise it returns null.
			data.objects.DataObjectInterface obj = getParent();
			if (obj != (object) null)
			{
    				// Matches on the exact full type name, so a subclass of PortGroup does not
    				// satisfy this test.
    				if (String.Equals(new StringBuilder().Append("").Append(obj.GetType().FullName).ToString(), (typeof(PortGroup).FullName)))
					return (PortGroup) obj;
    				if (String.Equals(new StringBuilder().Append("").Append(obj.GetType().FullName).ToString(), (typeof(TrunkGroupList.TrunkGroupEntry).FullName)))
				{
					// Going from the entry through its list to the list's owner is assumed to
					// reach a PortGroup; the cast throws if it does not.
					return (PortGroup) ((TrunkGroupList.TrunkGroupEntry) obj).getParent().getParent();
				}
			}
			
			return null;
		}
		
		/// <returns> IPAddress
		/// </returns>
		public virtual data.basictypes.IPAddress getPeerIPAddress()
		{
			return peerIPAddress;
		}
		
		/// <summary> Return Performance History data.
		/// This obect contains all the historical performance history
		/// for trunk.
		/// </summary>
		public virtual TrunkStatsTable getPerformanceHistory()
		{
			return performanceHistory;
		}
		
		/// <returns> Command
		/// </returns>
		public virtual Command getPingPeer()
		{
			return pingPeer;
		}
		
		/// <summary> return its parent prtGroup.
		/// </summary>
		public virtual PortGroup getPortGroup()
		{
			// Unlike getParentPortGroup, this uses an is test, so subclasses of PortGroup match.
			// Any other non-null parent is assumed to sit three levels below the PortGroup.
			if (getParent() != null)
			{
				if (getParent() is PortGroup)
					return (PortGroup) getParent();
				else if (getParent().getParent() != null)
					return (PortGroup) getParent().getParent().getParent();
			}
			return null;
		}

		/// <returns> Trunk group port number. For analog trunk, returns a range if
		/// necessary.
		/// </returns>
		public virtual string getPortNumber()
		{
			// A digital trunk group reports its own index, for example "3". An analog one reports
			// a port range such as "1 - 8". Any other kind of group gets an empty string.
			string portNumber = "";
			
			PortGroup pGroup = getParentPortGroup();
			if (pGroup.isDigitalTrunkGroup() == true)
			{
				return "" + getIndex();
			}
			else if (pGroup.isAnalogTrunkGroup() == true)
			{
				portNumber = getLowestPort() + " - " + getHighestPort();
			}
			
			return portNumber;
		}
		
		/// <returns> CCSTypeEnum
		/// </returns>
		public virtual data.enums.CCSTypeEnum getQsigType()
		{
			return qsigType;
		}
		
		/// <summary> Answers the R2 locale
		/// </summary>
		public virtual data.enums.R2LocaleEnum getR2Locale()
		{
			return r2Locale;
		}
		
		/// <returns> SCNStatusEnum
		/// </returns>
		public virtual data.enums.SCNStatusEnum getScnStatus()
		{
			return scnStatus;
		}
		
		/// <returns> Command
		/// </returns>
		public virtual Command getSetLoopBackCMD()
		{
			return setLoopBackCMD;
		}
		
		/// <returns> Trace Event
		/// </returns>
		public virtual DataObject getTrace()
		{
			return trace;
		}
		
		/// <returns> Command
		/// </returns>
		public virtual Command getTristateResetCMD()
		{
			return tristateReset;
		}

		/// <summary> return the string representation of the total number of trunks</summary>
		public virtual string getTrunkCount()
		{
			// Returns an empty string, not "0", when channelInfos is null, and otherwise the
			// number of entries in the map.
			string count = "";
			
			if (channelInfos != null)
			{
				count = "" + channelInfos.size();
			}
			
			return count;
		}
		
		/// <returns> DisabledReasonEnum
		/// </returns>
		public virtual data.enums.DisabledReasonEnum getTrunkGroupDisabled()
		{
			return trunkGroupDisabled;
		}
		
		/// <returns> TrunkPrecedenceEnum
		/// </returns>
		public virtual data.enums.TrunkPrecedenceEnum getTrunkPrecedence()
		{
			return trunkPrecedence;
		}
		
		/// <returns> TrunkTest
		/// </returns>
		public virtual TrunkTest getTrunkTest()
		{
			return trunkTest;
		}
		
		/// <returns> Command
		/// </returns>
		public virtual Command getTrunkTestCmd()
		{
			return setTrunkTestCMD;
		}

		/// <summary> return the string representation of the number of the used trunks</summary>
		public virtual string getUsedTrunkCount()
		{
			// Counts channels in use. An active call always counts; without one, a channel counts
			// only when its idle state equals 2 or 5.
			int count = 0;
			
			if (channelInfos != null)
			{
				int size = 0;
				TrunkChannelList.TrunkChannelEntry[] chInfos;int tempAux;
				chInfos = (TrunkChannelList.TrunkChannelEntry[]) channelInfos.values().toArray(new TrunkChannelList.TrunkChannelEntry[size]);
				tempAux=0;
                while (tempAux < chInfos.Length)
				{
					TrunkChannel ch = chInfos[tempAux].getTrunkChannel();
					if (ch != null)
					{
						// The active call is checked before the idle state, so a channel with both
						// counts once.
						if (ch.getActiveCall() != null)
						{
							count++;
						}
						else if (ch.getIdleChannelState() != null)
						{
							if (ch.getIdleChannelState().equals(2) || ch.getIdleChannelState().equals(5))
								count++;
						}
					}
					tempAux++;
				}
			}
			
			// For example, 30 channels with 4 active calls and 2 more in idle state 5 give "6".
			return count + "";
		}
		
		/// <returns> a boolean signifying whether the TrunkGroup has a
		/// performance history table.
		/// </returns>
		public virtual bool hasPerformanceHistory()
		{
			// All four conditions must hold, in short-circuit order. There must be a port group,
			// it must be digital, and the digital type must be set and not equal 8. getPortGroup
			// is called twice, once per test.
			return ((getPortGroup() != null) && (getPortGroup().isDigitalTrunkGroup()) && (getDigitalType() != null) && (!getDigitalType().equals(8)));
		}
		
		/// <returns> boolean
		/// </returns>
		public virtual bool isDirectMediaAllowed()
		{
			return directMediaAllowed;
		}
		
		/// <returns> boolean
		/// </returns>
		public virtual bool isEnableFastStart()
		{
			return enableFastStart;
		}
		
		/// <returns> boolean
		/// </returns>
		public virtual bool isSilenceSuppression()
		{
			return silenceSuppression;
		}
		
		/// <returns> the last changed field ID
		/// </returns>
		public virtual int LastUpdateField()
		{
			// Returns the ID recorded by the last decodeFields call that stored a field, or -1 if
			// none has.
			return lastupdatedfieldid;
		}
		
		/// <param name="alarms">AlarmList
		/// </param>
		public virtual void  setAlarms(AlarmList alarms)
		{
			this.alarms = alarms;
			// The new list is made a child of this trunk group; the argument must not be null,
			// since setParent is called on it.
			this.alarms.setParent(this);
		}
		
		/// <param name="loopbackAlarm">LoopbackAlarm
		/// </param>
		public virtual void  setLoopbackAlarm(Alarm.LoopbackAlarm loopbackAlarm)
		{
			// Unlike setAlarms, this setter does not set a parent on the alarm it stores.
			this.loopbackAlarm = loopbackAlarm;
		}
		
		/// <param name="performanceHistory">TrunkStatsTable
		/// </param>
		public virtual void  setPerformanceHistory(TrunkStatsTable performanceHistory)
		{
			this.performanceHistory = performanceHistory;
		}
		
		/// <returns> String
		/// </returns>
		public override string ToString()
		{
		    // Index, the three flags and every non-null field are written in a fixed order,
		    // separated by commas. Null fields are left out. trunkPrecedence, trunkTest and
		    // setTrunkTestCMD are never printed.
		    System.Text.StringBuilder buf = new System.Text.StringBuilder();
			
			buf.Append("Index: ");
			buf.Append(getIndex());
			if (number != null)
			{
				buf.Append(", Number: ");
				buf.Append(number.ToString());
			}
			if (digitalType != null)
			{
				buf.Append(", Digital trunk type: ");
				buf.Append(digitalType.ToString());
			}
			if (qsigType != null)
			{
				buf.Append(", CCS type: ");
				buf.Append(qsigType.ToString());
			}
			if (r2Locale != null)
			{
				buf.Append(", R2 locale: ");
				buf.Append(r2Locale.ToString());
			}
			if (carrier != null)
			{
				buf.Append(", Carrier: ");
				buf.Append(carrier.ToString());
			}
			if (peerIPAddress != null)
			{
				buf.Append(", Peer IP address: ");
				buf.Append(peerIPAddress.ToString());
			}
			if (gatewayIPAddress != null)
			{
				buf.Append(", Gateway IP address: ");
				buf.Append(gatewayIPAddress.ToString());
			}
			if (compression != null)
			{
				buf.Append(", Compression: ");
				buf.Append(compression.ToString());
			}
			// The boolean flags are always written, since they cannot be null.
			buf.Append(", Direct media allowed: ");
			buf.Append(directMediaAllowed);
			buf.Append(", Enable fast start: ");
			buf.Append(enableFastStart);
			buf.Append(", Silence suppression: ");
			buf.Append(silenceSuppression);
			if (scnStatus != null)
			{
				buf.Append(", SCN status: ");
				buf.Append(scnStatus.ToString());
			}
			if (circuitStatus != null)
			{
				buf.Append(", Circuit status: ");
				buf.Append(circuitStatus.ToString());
			}
			if (exchangeHeldCalls != null)
			{
				// Nested objects are wrapped in parentheses so their own comma-separated text
				// stays grouped.
				buf.Append(", Exchange held calls: (");
				buf.Append(exchangeHeldCalls.ToString());
				buf.Append(")");
			}
			if (channelInfos != null)
			{
				buf.Append(", Trunk channel infos: (");
				buf.Append(channelInfos.ToString());
				buf.Append(")");
			}
			if (callsByCategory != null)
			{
				buf.Append(", Calls by category: (");
				buf.Append(callsByCategory.ToString());
				buf.Append(")");
			}
			if (performanceHistory != null)
			{
				buf.Append(", Performance history: (");
				buf.Append(performanceHistory.ToString());
				buf.Append(")");
			}
			if (alarms != null)
			{
				buf.Append(", Alarm list: (");
				buf.Append(alarms.ToString());
				buf.Append(")");
			}
			if (loopbackAlarm != null)
			{
				buf.Append(", Loopback alarm: (");
				buf.Append(loopbackAlarm.ToString());
				buf.Append(")");
			}
			if (pingPeer != null)
			{
				buf.Append(", PingPeer: (");
				buf.Append(pingPeer.ToString());
				buf.Append(")");
			}
			if (trace != null)
			{
				buf.Append(", Trace: ");
				buf.Append(trace.ToString());
			}
			if (trunkGroupDisabled != null)
			{
				buf.Append(", TrunkGroupDisabled: ");
				buf.Append(trunkGroupDisabled.ToString());
			}
			if (loopBackStatus != null)
			{
				buf.Append(", loopBackStatus: ");
				buf.Append(loopBackStatus.ToString());
			}
			if (loopBackSource != null)
			{
				buf.Append(", loopBackSource: ");
				buf.Append(loopBackSource.ToString());
			}
			if (setLoopBackCMD != null)
			{
				buf.Append(", setLoopBackCMD: ");
				buf.Append(setLoopBackCMD.ToString());
			}
			if (adminState != null)
			{
				buf.Append(", adminState: ");
				buf.Append(adminState.ToString());
			}
			if (setAdminStateCMD != null)
			{
				buf.Append(", setAdminStateCMD: ");
				buf.Append(setAdminStateCMD.ToString());
			}
			if (tristateReset != null)
			{
				buf.Append(", tristateReset: ");
				buf.Append(tristateReset.ToString());
			}
			if (injectError != null)
			{
				buf.Append(", injectError: ");
				buf.Append(injectError.ToString());
			}
			if (compressionPreferences != null)
			{
				buf.Append(", CompressionPreferences: ");
				buf.Append(compressionPreferences.ToString());
			}
			
			return buf.ToString();
		}

	    /// <summary> Alarm Info class</summary>
		[Serializable()]
		public class AlarmInfo:DataObject
		{

	        //============================================================================
	        // P u b l i c   F i e l d s
	        //============================================================================
	        public const int ID_ALARM_INFO = 0;
	        /// <summary>
	        /// The three alarm field IDs are 0, 10 and 11. Only ID 0 is decoded into a member; the
	        /// other two are accepted and ignored.
	        /// </summary>
	        public const int ID_CHANNEL_ALARM_INFO = 10;
	        public const int ID_LOOPBACK_ALARM_INFO = 11;

	        //============================================================================
	        // P r o t e c t e d  &  P r i v a t e  F i e l d s
	        //============================================================================
	        private const long serialVersionUID = 1L;

	        /// <summary>
	        /// Each constructor fills at most one of these three references, chosen by the type of
	        /// the alarm argument, and leaves the other two null.
	        /// </summary>
	        public Alarm.TrunkGroupAlarm trunkGroupAlarm;
	        public Alarm.TrunkChannelAlarm trunkChannelAlarm;
	        public Alarm.LoopbackAlarm loopbackAlarm;

	        //============================================================================
	        // C o n s t r u c t o r s
	        //============================================================================
	        public AlarmInfo()
	            : base()
	        {
	            trunkGroupAlarm = null;
	            trunkChannelAlarm = null;
	            loopbackAlarm = null;
	        }

	        /// <summary>
	        /// The overloads that take a parent call setParent after clearing the alarms, so the
	        /// entry is linked into its owner as soon as it exists.
	        /// </summary>
	        public AlarmInfo(data.objects.DataObjectInterface parent)
	            : base()
	        {
	            trunkGroupAlarm = null;
	            trunkChannelAlarm = null;
	            loopbackAlarm = null;
	            setParent(parent);
	        }

	        public AlarmInfo(int index)
	            : base(index)
	        {
	            trunkGroupAlarm = null;
	            trunkChannelAlarm = null;
	            loopbackAlarm = null;
	        }

	        public AlarmInfo(int index, data.objects.DataObjectInterface parent)
	            : base(index)
	        {
	            trunkGroupAlarm = null;
	            trunkChannelAlarm = null;
	            loopbackAlarm = null;
	            setParent(parent);
	        }

	        /// <summary>
	        /// Overloads are chosen by the compile-time alarm type: loopback, trunk-channel or
	        /// trunk-group, each stored in its matching field.
	        /// </summary>
	        public AlarmInfo(int index, Alarm.LoopbackAlarm alarm, data.objects.DataObjectInterface parent)
	            : base(index)
	        {
	            trunkGroupAlarm = null;
	            trunkChannelAlarm = null;
	            loopbackAlarm = alarm;
	            setParent(parent);
	        }

	        public AlarmInfo(int index, Alarm.TrunkChannelAlarm alarm, data.objects.DataObjectInterface parent)
	            : base(index)
	        {
	            trunkGroupAlarm = null;
	            trunkChannelAlarm = alarm;
	            loopbackAlarm = null;
	            setParent(parent);
	        }

	        public AlarmInfo(int index, Alarm.TrunkGroupAlarm alarm, data.objects.DataObjectInterface parent)
	            : base(index)
	        {
	            trunkGroupAlarm = alarm;
	            trunkChannelAlarm = null;
	            loopbackAlarm = null;
	            setParent(parent);
	        }

	        //============================================================================
	        // O v e r r i d e n   M e t h o d s
	        //============================================================================
	        public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
	        {
	            try
	            {

	                switch (field.getIntValue())
	                {


	                    // Only the trunk-group alarm is decoded. A get-ref-object message is
	                    // answered by that alarm and returns at once.
	                    case ID_ALARM_INFO:
	                        if (message.isGetRefObject())
	                        {
	                            return decodeGetRefObjectMessage(data, trunkGroupAlarm);
	                        }
	                        trunkGroupAlarm = (Alarm.TrunkGroupAlarm)decodeEmbeddedObjectField(data, message, trunkGroupAlarm, java.lang.Class.FromType(typeof(Alarm.TrunkGroupAlarm)).getName());
	                        if (trunkGroupAlarm != null)
	                        {
	                            // The decoded alarm takes this entry's index, so the alarm and its
	                            // list slot share the same key.
	                            trunkGroupAlarm.setIndex(getIndex());
	                        }
	                        break;


	                    // These two IDs are accepted without touching any field, so messages
	                    // carrying them neither fail nor change state.
	                    case ID_CHANNEL_ALARM_INFO:
	                    case ID_LOOPBACK_ALARM_INFO:
	                        break;


	                    default:
	                        // Any other ID is logged as unknown and rejected by throwing an
	                        // SSACommException.
	                        TraceLogger.LogWarning("Unknwon field: " + field);
	                        throw new comm.SSACommException(ID_EXCHANGE_HELD_CALL_LIST);
	                }
	            }
	            catch (data.basictypes.MessageFormatException e)
	            {
	                TraceLogger.LogException(e);
	               
	                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
	                throw new comm.SSACommException(ID_EXCHANGE_HELD_CALL_LIST);
	            }
	            catch (CreateObjectException e)
	            {
	                TraceLogger.LogException(e);
	                throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
	            }
	            // Unlike TrunkGroup.decodeFields, this records no last-updated field.
	            return null;
	        }
			
			//============================================================================
			// P u b l i c   M e t h o d s
			//============================================================================
			
			/// <returns> LoopbackAlarm
			/// </returns>
			public virtual Alarm.LoopbackAlarm getLoopbackAlarm()
			{
				return loopbackAlarm;
			}
			
			/// <returns> TrunkChannelAlarm
			/// </returns>
			public virtual Alarm.TrunkChannelAlarm getTrunkChannelAlarm()
			{
				return trunkChannelAlarm;
			}
			
			/// <returns> TrunkGroupAlarm
			/// </returns>
			public virtual Alarm.TrunkGroupAlarm getTrunkGroupAlarm()
			{
				return trunkGroupAlarm;
			}
			
			/// <returns> String
			/// </returns>
			public override string ToString()
			{
	            System.Text.StringBuilder buf = new System.Text.StringBuilder();
				

				if (trunkGroupAlarm != null)
				{
					// A decoded trunk-group alarm is printed in full. Without one, only a
					// placeholder with this entry's index is printed, so the text is never empty.
					buf.Append("TrunkGroupAlarm: (");
					buf.Append(trunkGroupAlarm.ToString());
					buf.Append(")");
				}
				else
				{
					buf.Append("TrunkGroupAlarmEntry: (Index: ");
					buf.Append(getIndex());
					buf.Append(")");
				}
				
				if (trunkChannelAlarm != null)
				{
					buf.Append(", TrunkChannelAlarm: (");
					buf.Append(trunkChannelAlarm.ToString());
					buf.Append(")");
				}
				
				if (loopbackAlarm != null)
				{
					buf.Append(", LoopbackAlarm: (");
					buf.Append(loopbackAlarm.ToString());
					buf.Append(")");
				}
				
				return buf.ToString();
			}
		}

	    /// <summary> AlarmList class</summary>
		[Serializable()]
	    public class AlarmList:SortedDataObjectList
		{
			/// <summary>
			/// A sorted list of AlarmInfo entries, keyed by the index the message supplies.
			/// </summary>
			private const long serialVersionUID = 7777119235292747175L;

	        //============================================================================
	        // O v e r r i d e n   M e t h o d s
	        //============================================================================
	        public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
	        {
	            try
	            {
	                // Here the third argument is the list index rather than a field ID. A
	                // get-ref-object message is answered for the entry at that index.
	                if (message.isGetRefObject())
	                {
	                    return decodeGetRefObjectMessage(data, index.getIntValue());
	                }
	                // decodeListField creates or updates the AlarmInfo entry at the given index,
	                // using the class name to know which type to build.
	                decodeListField(data, message, java.lang.Class.FromType(typeof(AlarmInfo)).getName(), index.getIntValue());
	            }
	            catch (data.basictypes.MessageFormatException e)
	            {
	                TraceLogger.LogException(e);
	               
	                // Format errors are logged with the failing list index rather than a field
	                // name.
	                TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
	                throw new comm.SSACommException(TrunkGroup.ID_EXCHANGE_HELD_CALL_LIST);
	            }
	            catch (CreateObjectException e)
	            {
	                TraceLogger.LogException(e);
	                throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
	            }
	            return null;
	        }
			
			/// <param name="obj">DataObjectInterface
			/// </param>
			public override void  setParent(data.objects.DataObjectInterface obj)
			{
				// Only forwards to the base implementation; it adds no behaviour of its own.
				base.setParent(obj);
			}
			
			/// <returns> String
			/// </returns>
			public override string ToString()
			{
	            System.Text.StringBuilder buf = new System.Text.StringBuilder();

				if (!isEmpty())
				{
					System.Object[] alarms;
					// Entries are printed in the order values() returns them.
					alarms = values().toArray();
					for (int i = 0; i < alarms.Length; i++)
					{
						buf.Append(((AlarmInfo) alarms[i]).ToString());
						// A newline goes between entries but not after the last one, and an empty
						// list gives an empty string.
						if (i < alarms.Length - 1)
							buf.Append("\n");
					}
				}

				return buf.ToString();
			}
		}

		/// <summary>
		/// This class is used to store codecs
		/// </summary>
		[Serializable()]
		public class CodecListEntry:DataObject
		{
			
			//============================================================================
			// P u b l i c   F i e l d s
			//============================================================================
			public const int ID_CODEC = 0;
			
			//============================================================================
			// P r o t e c t e d  &  P r i v a t e  F i e l d s
			//============================================================================
			
			private const long serialVersionUID = 1L;
			
			/// <summary>
			/// The single codec value for this list position, null until decoded.
			/// </summary>
			public data.enums.VoIPCompressionEnum codec;
			
			//============================================================================
			// C o n s t r u c t o r s
			//============================================================================
			public CodecListEntry():base()
			{
				codec = null;
			}
			
			public CodecListEntry(int index):base(index)
			{
				codec = null;
			}
			
			//============================================================================
			// O v e r r i d e n   M e t h o d s
			//============================================================================
			
			public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					// Only field 0 is valid here, and any other ID is rejected at once. Because
					// that SSACommException is thrown inside the try, it is not caught by the
					// handlers below.
					if (field.getIntValue() != ID_CODEC)
					{
						throw new comm.SSACommException(TrunkGroup.ID_EXCHANGE_HELD_CALL_LIST);
					}
					
					// The codec reuses the VoIPCompressionEnum type used by the trunk group's
					// compression field.
					codec = (data.enums.VoIPCompressionEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(data.enums.VoIPCompressionEnum)).getName());
				}
				catch (data.basictypes.MessageFormatException)
				{
	                // Unlike the outer classes, these handlers log nothing before rethrowing.
	                throw new comm.SSACommException(TrunkGroup.ID_EXCHANGE_HELD_CALL_LIST);
				}
				catch (CreateObjectException)
				{
	                throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				
				return null;
			}
			
			//============================================================================
			// P u b l i c   M e t h o d s
			//============================================================================
			
			/// <returns> VoIPCompressionEnum
			/// </returns>
			public virtual data.enums.VoIPCompressionEnum getCodec()
			{
				return codec;
			}
			
			/// <returns> String
			/// </returns>
			public override string ToString()
			{
				string result = "Index: " + getIndex();
				
				if (codec != null)
				{
					result = result + ", Codec: " + codec.ToString();
				}
				
				return result;
			}
		}
		
		/// <summary> TrunkCodecList class</summary>
		[Serializable()]
		public class TrunkCodecList:SortedDataObjectList
		{
			/// <summary>
			/// A sorted list of CodecListEntry objects forming the trunk group's compression
			/// preferences.
			/// </summary>
			private const long serialVersionUID = 3492825287202537631L;
			
			//============================================================================
			// O v e r r i d e n   M e t h o d s
			//============================================================================
			
			public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						// The third argument is the list index. Get-ref-object messages are
						// answered for that entry without decoding.
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					
					// Creates or updates the CodecListEntry at this index.
					decodeListField(data, message, java.lang.Class.FromType(typeof(CodecListEntry)).getName(), index.getIntValue());
				}
				catch (data.basictypes.MessageFormatException)
				{
	                throw new comm.SSACommException(TrunkGroup.ID_EXCHANGE_HELD_CALL_LIST);
				}
				catch (CreateObjectException)
				{
	                throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				
				return null;
			}
			
			//============================================================================
			// P u b l i c   M e t h o d s
			//============================================================================
			
			/// <summary> Gets element
			/// </summary>
			/// <param name="key"></param>
			/// <returns> CodecListEntry
			/// </returns>
			public virtual CodecListEntry getElement(int key)
			{
				// Looks up the entry by key and casts it. A missing key yields whatever the base
				// get returns, and an entry of another type makes the cast throw.
				return (CodecListEntry) base.get(key);
			}
			
			/// <returns> String
			/// </returns>
			public override string ToString()
			{
				System.Text.StringBuilder result = new System.Text.StringBuilder("");
				
				if (!isEmpty())
				{
	                System.Object[] entries;
	                entries = values().toArray();
					for (int i = 0; i < entries.Length; i++)
					{
						// Each entry prints its index and codec, one per line, with no trailing
						// newline.
						result.Append(((CodecListEntry) entries[i]).ToString());
						if (i < entries.Length - 1)
	                        result.Append("\n");
					}
				}
				
				return result.ToString();
			}
		}
	}
}
