/*
 * Keeps the state of one extension as decoded from switch messages, with nested types for its call
 * appearances, its forwarding list and each forwarding setting. Each decodeFields receives one
 * field id or list index at a time and stores the decoded value in a public field, while
 * reference-object requests return early without changing state. Changes are found by comparing
 * old and new values, then raised on the switch's trace events either at once or through a flag
 * that afterDecodeMessage turns into one event. The call queries walk the appearance list and
 * resolve each call reference through getSw().
 */
using System;
using java.lang;
using Galdevia.Sbcc.EventLogging;
using System.Text;
using data.basictypes;
using data.enums;

namespace data.objects
{
	/// <summary>
	/// Holds the status of one extension as fields decoded from switch messages. Each field is
	/// addressed by an ID_ constant, and most fields stay null until the switch first sends them.
	/// </summary>
	[Serializable]
	public class Extension : data.DataObject,  data.objects.DataObjectInterface
	{
		//Constructors
		public Extension():base()
		{
			// Every reference field starts null, which the change checks in decodeFields and the
			// null tests in ToString rely on to tell a value never received from one that was
			// sent. The three boolean fields set below cannot be null and start false, so they
			// read as a real value before the switch sends them.
			extensionDisabled = null;
			userNumber = null;
			userName = null;
			forwardsList = null;
			twinningType = null;
			twinnedTo = null;
			dndStatus = null;
			deviceSetting = null;
			cliDisplayType = null;
			connectedDevice = null;
			appearanceAndOrCallList = null;
			ringbackState = null;
			ringbackEntryTime = null;
			idleExtensionState = null;
			idleEntryTime = null;
			mwiStatus = null;
			numberNewMessages = null;
			phoneManagerPresent = null;
			pingPeer = null;
			trace = null;
			vpnPhone = false;
			csr = false;
			bnaReasonCode = null;
			manualACW = false;
			resetExtn = null;
			toggleDND = null;
			toggleACW = null;
			logOff = null;
			logIn = null;
			makeCall = null;
			bnaReason = null;
			mohSource = null;
			unsubscribeExtn = null;
			mediaStream = null;
			baseStationName = null;
		}
	
		/// <summary>
		/// Builds an extension at the given list position. Every field starts from the cleared
		/// state set by the default constructor.
		/// </summary>
		public Extension(int index): this()
		{
			// setIndex runs only after this() has cleared the fields, so an extension built here
			// differs from the default one only in its position.
			setIndex(index);
		}
	
		//Constants
		private const long serialVersionUID = 1L;
	
	
		//Extension
		// Fields
		public const int ID_EXTENSION_DISABLED = 0;
		/// <summary>
		/// The ID_ values are the field numbers that decodeFields switches on. They run from 0 to
		/// 34 without gaps, so any number above 34 or below 0 falls into the default case and
		/// throws.
		/// </summary>
		public const int ID_USER_NUMBER = 1;
		public const int ID_USER_NAME = 2;
		public const int ID_FORWARDS_LIST = 3;
		public const int ID_TWINNING_TYPE = 4;
		public const int ID_TWINNED_TO = 5;
		public const int ID_DND_STATUS = 6;
		public const int ID_DEVICE_SETTING = 7;
		public const int ID_CLI_DISPLAY_TYPE = 8;
		public const int ID_CONNECTED_DEVICE = 9;
		public const int ID_APPEARANCE_AND_OR_CALL_LIST = 10;
		public const int ID_RINGBACK_STATE = 11;
		public const int ID_RINGBACK_ENTRY_TIME = 12;
		public const int ID_IDLE_EXTENSION_STATE = 13;
		public const int ID_IDLE_ENTRY_TIME = 14;
		public const int ID_MWI_STATUS = 15;
		public const int ID_NUMBER_NEW_MESSAGES = 16;
		public const int ID_PHONE_MANAGER_PRESENT = 17;
		public const int ID_PING_PEER = 18;
		public const int ID_TRACE = 19;
		public const int ID_VPN_PHONE = 20;
		public const int ID_CSR = 21;
		public const int ID_BNA_REASON_CODE = 22;
		public const int ID_MANUAL_ACW = 23;
		public const int ID_RESET_EXTN = 24;
		public const int ID_TOGGLE_DND = 25;
		public const int ID_TOGGLE_ACW = 26;
		public const int ID_LOG_OFF = 27;
		public const int ID_LOG_IN = 28;
		public const int ID_MAKE_CALL = 29;
		public const int ID_BNA_REASON = 30;
		public const int ID_MOH_SOURCE = 31;
		public const int ID_UNSUBSCRIBE_EXTN = 32;
		public const int ID_MEDIASTREAM = 33;
		/// <summary>
		/// ID_UNIQUE and ID_BASE_STATION_NAME share the value 34, so decodeFields treats field 34
		/// as the base station name.
		/// </summary>
		public const int ID_UNIQUE = 34;
		public const int ID_BASE_STATION_NAME = 34;

		/// <summary>
		/// Each field is public and is assigned only by the decodeFields case with the matching ID_
		/// constant; a later message for the same id overwrites it, and the getters below return
		/// these same references.
		/// </summary>
		public DisabledReasonEnum extensionDisabled;
		public KeypadSequence userNumber;
		public SSIString userName;
		public ForwardsList forwardsList;
		public TwinningTypeEnum twinningType;
		public KeypadSequence twinnedTo;
		public OffOnEnum dndStatus;
		public POTSPhoneSettingEnum deviceSetting;
		public CLIDisplayTypeEnum cliDisplayType;
		public SetTypeEnum connectedDevice;
		public AppearanceAndOrCallList appearanceAndOrCallList;
		public NonCallStateEnum ringbackState;
		public SwitchTime ringbackEntryTime;
		public IdleExtensionStateEnum idleExtensionState;
		public SwitchTime idleEntryTime;
		public OffOnEnum mwiStatus;
		public Cardinal numberNewMessages;
		public PMTypeEnum phoneManagerPresent;
		/// <summary>
		/// Command, StringCommand and CardinalCommand fields go through decodeCommandField and
		/// answer reference-object requests in decodeFields, unlike the plain value fields such as
		/// the enums and strings.
		/// </summary>
		public Command pingPeer;
		public TraceEvent trace;
		/// <summary>
		/// vpnPhone, csr and manualACW are bool, so they read false until their field arrives, and
		/// ToString writes them on every call.
		/// </summary>
		public bool vpnPhone;
		public bool csr;
		public Cardinal bnaReasonCode;
		public bool manualACW;
		public Command resetExtn;
		public Command toggleDND;
		public Command toggleACW;
		public Command logOff;
		public StringCommand logIn;
		public StringCommand makeCall;
		public CardinalCommand bnaReason;
		public SSIString mohSource;
		public Command unsubscribeExtn;
		public MediaStreamEnum mediaStream;
		public SSIString baseStationName;

		public virtual Identifier GetActiveCallidentifier()
		{
		    if (appearanceAndOrCallList != null)
		    {
		        // The switch is fetched once and reused for every lookup in the loop.
		        Switch switchInterface = getSw();
		        java.util.Iterator enumerator = appearanceAndOrCallList.values().iterator();

		        while (enumerator.hasNext())
		        {
		            AppearanceAndOrCall appearance = (AppearanceAndOrCall) enumerator.next();

		            if (appearance != null && appearance.getCall() != null)
		            {
		                // call starts null so that a failed lookup reaches the null check below
		                // and the entry is passed over.
		                Call call = null;
		                try
		                {
		                    // A reference that cannot be resolved is logged and skipped, so one
		                    // bad entry does not stop the search.
		                    call = (Call) switchInterface.getReferencedObject(appearance.getCall());
		                }
		                catch (System.Exception ex)
		                {
		                    TraceLogger.LogException(ex);
		                }

		                if (call != null)
		                {
		                    CallEnd iEnd = (CallEnd) call.getIEnd();
		                    CallEnd rEnd = call.getREnd();

		                    if ((iEnd != null) && (rEnd != null))
		                    {
		                        if (iEnd.getEndState() != null)
		                        {
		                            if (iEnd.getEndState().equals(2))
		                            {
		                                if (rEnd.getEndState() != null && rEnd.getEndState().equals(2))
		                                {
		                                    return appearance.getCall();
		                                }
		                                
		                                if (rEnd.getConferenceId() != null)
		                                {
		                                    return appearance.getCall();
		                                }
		                            }
		                        }
		                        else if (iEnd.getConferenceId() != null)
		                        {
		                            if (rEnd.getEndState() != null && rEnd.getEndState().equals(2))
		                            {
		                                return appearance.getCall();
		                            }
		                        }
		                    }
		                }
		            }
		        }
		    }

		    return null;
		}

	    /// <summary>
	    /// Uses the same active-call test as GetActiveCallidentifier but returns the resolved Call.
	    /// Lookup failures are swallowed without logging here.
	    /// </summary>
	    public virtual Call GetActiveCall()
		{
			if (appearanceAndOrCallList != null)
			{
				Switch sw = this.getSw();

				// Unlike GetActiveCallidentifier, values() is checked for null before an iterator
				// is taken from it.
				if (appearanceAndOrCallList.values() != null)
				{
					java.util.Iterator appearances = appearanceAndOrCallList.values().iterator();

					while (appearances.hasNext())
					{
						AppearanceAndOrCall appearance =(AppearanceAndOrCall) appearances.next();

						if (appearance != null && appearance.getCall() != null)
						{
							Call call = null;
	                        // A lookup that throws leaves call null, so the entry is skipped and
	                        // nothing is logged.
	                        try
	                        {
	                            call = (Call)sw.getReferencedObject(appearance.getCall());
	                        }
	                        catch (System.Exception) { }

							if (call != null)
							{
								CallEnd iEnd = (CallEnd)call.getIEnd();
							    CallEnd rEnd = call.getREnd();

							    if (iEnd != null && rEnd != null)
							    {
							        if (iEnd.getEndState() != null)
							        {
							            if (iEnd.getEndState().equals(2))
							            {
							                if (rEnd.getEndState() != null && rEnd.getEndState().equals(2))
							                {
							                	return call;
							                }
							                
							                if (rEnd.getConferenceId() != null)
							                {
							                    return call;
							                }
							            }
							        }
							        else
							        {
							            if (iEnd.getConferenceId() != null)
							            {
							                if (rEnd.getEndState() != null && rEnd.getEndState().equals(2))
							                {
							                    return call;
							                }
							            }
							        }
							    }
							}
						}
					}
				}
			}

			return null;
		}


		/// <summary>
		/// Returns the stored list object itself, so it reflects later decodes, and changes made
		/// through it are seen by this extension.
		/// </summary>
		public virtual AppearanceAndOrCallList getAppearanceAndOrCallList()
		{
			return appearanceAndOrCallList;
		}
	
		public virtual CardinalCommand getBNAReason()
		{
			return bnaReason;
		}
	
		public virtual Cardinal getBNAReasonCode()
		{
			return bnaReasonCode;
		}


		/// <summary>
		/// Counts only the appearances whose call reference still resolves through the switch.
		/// Buttons with no call, and references that fail to resolve, are not counted. An extension
		/// with no list gives 0.
		/// </summary>
		public virtual int GetCallCount()
		{
			if (appearanceAndOrCallList == null)
				return 0;
			else
			{
				// For three appearances where one has no call, one lookup throws and one resolves,
				// the loop counts 1 and logs the single exception.
				int count = 0;
				Switch sw = this.getSw();
				java.util.Iterator appearances = appearanceAndOrCallList.values().iterator();

				while (appearances.hasNext())
				{
					AppearanceAndOrCall appearance = (AppearanceAndOrCall) appearances.next();

					if (appearance != null && appearance.getCall() != null)
					{
						Call call = null;
                        try
                        {
                            call = (Call)sw.getReferencedObject(appearance.getCall());
                        }
                        catch (System.Exception ex)
                        {
                            TraceLogger.LogException(ex);
                        }
						if (call != null)
						{
							count++;
						}
					}
				}

				return count;
			}
		}

		public virtual CLIDisplayTypeEnum getCLIDisplayType()
		{
			return cliDisplayType;
		}
	
		public virtual SetTypeEnum getConnectedDevice()
		{
			return connectedDevice;
		}
	
		public virtual POTSPhoneSettingEnum getDeviceSetting()
		{
			return deviceSetting;
		}
	
		public virtual OffOnEnum getDNDStatus()
		{
			return dndStatus;
		}
	
		public virtual DisabledReasonEnum getExtensionDisabled()
		{
			return extensionDisabled;
		}
	
		public virtual ForwardsList getForwardsList()
		{
			return forwardsList;
		}

	    public virtual data.basictypes.SwitchTime getIdleEntryTime()
	    {
	        return idleEntryTime;
	    }

	    public virtual IdleExtensionStateEnum getIdleExtensionState()
		{
			return idleExtensionState;
		}

        /// <summary>
        /// Returns the call with the latest callCreationTime, or null if no reference resolves.
        /// When two calls have equal times, the one met first is kept, because only a strictly
        /// later time replaces it.
        /// </summary>
        public virtual Call GetLatestCall()
        {
            if (appearanceAndOrCallList == null)
                return null;
            else
            {
                Switch sw = this.getSw();
                // For calls created at times t1, t3 and t2 in list order, with t1 < t2 < t3, the
                // first becomes latestCall at once, t3 replaces it and t2 does not, so the t3 call
                // is returned.
                Call latestCall = null;
                // tempCall is not reset for each appearance. If a lookup throws, the previous
                // iteration's call is compared again, which cannot change the result because the
                // comparison is strict.
                Call tempCall = null;
                java.util.Iterator appearances = appearanceAndOrCallList.values().iterator();

                while (appearances.hasNext())
                {
                    AppearanceAndOrCall appearance = (AppearanceAndOrCall)appearances.next();

                    if (appearance != null && appearance.getCall() != null)
                    {
                        try
                        {
                            tempCall = (Call)sw.getReferencedObject(appearance.getCall());
                        }
                        catch (System.Exception ex)
                        {
                            TraceLogger.LogException(ex);
                        }
                        
                        if (tempCall != null)
                        {
                            // The first resolved call is taken as is, and continue skips comparing
                            // it with itself. Each later call replaces it only if its
                            // callCreationTime is strictly after. callCreationTime is read on both
                            // calls without a null check, so every resolved call must carry a
                            // creation time for the comparison to run.
                            if (latestCall == null)
                            {
                                latestCall = tempCall;
                                continue;
                            }
                            else if (tempCall.callCreationTime.after(latestCall.callCreationTime))
                            {
                                latestCall = tempCall;
                            }
                        }
                    }
                }

                return latestCall;
            }
        }

		public virtual StringCommand getLogIn()
		{
			return logIn;
		}
	
		public virtual Command getLogOff()
		{
			return logOff;
		}
	
		public virtual StringCommand getMakeCall()
		{
			return makeCall;
		}
	
		public virtual bool getManualACW()
		{
			return manualACW;
		}
	
		public virtual MediaStreamEnum getMediaStream()
		{
			return mediaStream;
		}
	
		public virtual SSIString getMOHSource()
		{
			return mohSource;
		}
	
		public virtual OffOnEnum getMWIStatus()
		{
			return mwiStatus;
		}
	
		public virtual Cardinal getNumberNewMessages()
		{
			return numberNewMessages;
		}

        /// <summary>
        /// Returns the call with the earliest callCreationTime. When two calls have equal times,
        /// the first one met is kept.
        /// </summary>
        public virtual Call GetOldestCall()
        {
            if (appearanceAndOrCallList == null)
                return null;
            else
            {
                Switch sw = this.getSw();
                Call oldestCall = null;
                // As in GetLatestCall, tempCall is not reset for each appearance. After a failed
                // lookup the previous call is compared again, and because before() is strict it
                // cannot replace itself.
                Call tempCall = null;
                java.util.Iterator appearances = appearanceAndOrCallList.values().iterator();

                while (appearances.hasNext())
                {
                    AppearanceAndOrCall appearance = (AppearanceAndOrCall)appearances.next();

                    if (appearance != null && appearance.getCall() != null)
                    {
                        try
                        {
                            tempCall = (Call)sw.getReferencedObject(appearance.getCall());
                        }
                        catch (System.Exception ex)
                        {
                            TraceLogger.LogException(ex);
                        }

                        if (tempCall != null)
                        {
                            // For creation times 5, 3 and 3 in list order, the first is taken at
                            // once. The second replaces it as strictly earlier and the third does
                            // not, so the first call at time 3 is returned.
                            if (oldestCall == null)
                            {
                                oldestCall = tempCall;
                                continue;
                            }
                            else if (tempCall.callCreationTime.before(oldestCall.callCreationTime))
                            {
                                oldestCall = tempCall;
                            }
                        }
                    }
                }

                return oldestCall;
            }
        }
		

		/// <summary>
		/// Returns the oldest call, leaving out any call whose R end state equals the value of
		/// ID_CSR (21). A call with no R end, or whose R end has no state, is always eligible.
		/// </summary>
		public virtual Call GetOldestCallExceptCallListen()
		{
            if (appearanceAndOrCallList == null)
                return null;
            else
            {
                Switch sw = this.getSw();
                // For calls in list order A (time 5, R end state 21), B (time 8, R end with no
                // state) and C (time 3, R end state 21), A is left out so oldestCall stays null. B
                // becomes the first pick, and C is older but left out, so B is returned. A list in
                // which every resolved call is left out gives null.
                Call oldestCall = null;
                Call tempCall = null;
                java.util.Iterator appearances = appearanceAndOrCallList.values().iterator();

                while (appearances.hasNext())
                {
                    AppearanceAndOrCall appearance = (AppearanceAndOrCall)appearances.next();

                    if (appearance != null && appearance.getCall() != null)
                    {
                        try
                        {
                            tempCall = (Call)sw.getReferencedObject(appearance.getCall());
                        }
                        catch (System.Exception ex)
                        {
                            TraceLogger.LogException(ex);
                        }

                        if (tempCall != null)
                        {
                            // While no call has been chosen yet, each resolved call is tried as
                            // the first pick. A call left out here leaves oldestCall null, so the
                            // next call gets the same first-pick test and is not compared by time.
                            if (oldestCall == null)
                            {
                                if (tempCall.rEnd != null)
                                {
                                    if (tempCall.rEnd.endState == null || !tempCall.rEnd.endState.equals(ID_CSR))
                                    {
                                        oldestCall = tempCall;
                                    }
                                    else
                                    {
                                        // This branch runs only while oldestCall is already null,
                                        // so the assignment leaves it unchanged.
                                        oldestCall = null;
                                    }
                                }
                                else
                                {
                                    oldestCall = tempCall;
                                }
                                continue;
                            }
                            else if (tempCall.callCreationTime.before(oldestCall.callCreationTime))
                            {
                                // Reached only for a strictly older call once one is chosen. It
                                // replaces the choice only when it passes the same R end test, so
                                // an older call that is left out is passed over and the current
                                // choice stays.
                                if (tempCall.rEnd != null)
                                {
                                    if (tempCall.rEnd.endState == null || !tempCall.rEnd.endState.equals(ID_CSR))
                                    {
                                        oldestCall = tempCall;
                                    }
                                }
                                else
                                    oldestCall = tempCall;
                            }
                        }
                    }
                }

                return oldestCall;
            }
		}
	
		public virtual PMTypeEnum getPhoneManagerPresent()
		{
			return phoneManagerPresent;
		}
	
		public virtual Command getPingPeer()
		{
			return pingPeer;
		}
	
		public virtual Command getResetExtn()
		{
			return resetExtn;
		}
	
		public virtual SwitchTime getRingbackEntryTime()
		{
			return ringbackEntryTime;
		}
	
		public virtual NonCallStateEnum getRingbackState()
		{
			return ringbackState;
		}
	
		public virtual Command getToggleACW()
		{
			return toggleACW;
		}
	
		public virtual Command getToggleDND()
		{
			return toggleDND;
		}
	
		public virtual KeypadSequence getTwinnedTo()
		{
			return twinnedTo;
		}
	
		public virtual TwinningTypeEnum getTwinningType()
		{
			return twinningType;
		}
	
		public virtual Command getUnsubscribeExtn()
		{
			return unsubscribeExtn;
		}

        //returns the extension name prepended with $<simId>. if the extension is simuse

        public virtual SSIString getUserName()
        {
            // Returns null rather than an empty name, so that callers can tell the name has not
            // been received yet.
            if (userName == null)
                return null;

            // The result is built in a new buffer, so the stored userName is never changed by the
            // prefix. For a name Desk whose parent is a sim entry with id 7 the result is $7.Desk,
            // with no sim id it is $0.Desk, and with a non-sim parent it is Desk.
            StringBuilder UserName = new StringBuilder();
            UserName.Append(userName);

            // If reading the parent fails, the failure is logged and the name is returned without
            // the prefix.
            try
            {
                // A null parent leaves the name without a prefix.
                if (getParent() != null)
                {
                    // This cast assumes the parent is always an ExtensionGroup.ExtensionEntry. Any
                    // other parent throws here and is handled by the catch below.
                    ExtensionGroup.ExtensionEntry extension = (ExtensionGroup.ExtensionEntry)getParent();

                    if (extension.isSim())
                    {
                        java.lang.StringBuffer prefix = new java.lang.StringBuffer();
                        prefix.append("$");
                        data.basictypes.Cardinal simVal = extension.getSimId();
                        if (simVal == null)
                        {
                            prefix.append("0");
                        }
                        else
                            prefix.append(simVal);
                        prefix.append(".");
                        UserName.Insert(0, prefix);
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Both the exception and its text are logged. The name built so far is still
                // returned, which is the plain name when the failure comes before the insert.
                TraceLogger.LogException(ex);
                TraceLogger.LogWarning(ex.ToString());
            }


            return new SSIString(UserName.ToString());
        }
	
		public virtual KeypadSequence getUserNumber()
		{
			return userNumber;
		}
	
		/// <summary>
		/// Returns true when the call with this id is on the extension and both ends are in state
		/// 1, 3 or 4, in any combination. It returns false if the call is missing, an end is null,
		/// or an end has no state.
		/// </summary>
		public virtual bool isCallOnHold(int callId)
		{
            if (appearanceAndOrCallList == null)
                return false;

			// retValue turns true only inside the matching-call branch, and the method returns as
			// soon as it does, so the final return is reached only with false.
			bool retValue = false;
			Switch sw = this.getSw();

			if (appearanceAndOrCallList.values() != null)
			{
				java.util.Iterator appearances = appearanceAndOrCallList.values().iterator();

				while (appearances.hasNext())
				{
					AppearanceAndOrCall appearance = (AppearanceAndOrCall) appearances.next();

					if (appearance != null && appearance.getCall() != null)
					{
						Call call = null;
                        // A lookup that throws leaves call null, so that appearance is skipped
                        // without logging.
                        try
                        {
                            call = (Call)sw.getReferencedObject(appearance.getCall());
                        }
                        catch (System.Exception) { }
                        if (call != null)
						{
							// Calls with a different id are skipped, and the search continues
							// until a matching call passes the state test.
							if (call.getCallId().getIntValue() == callId)
							{
								CallEnd tempICallEnd = (CallEnd)call.getIEnd();
								CallEnd tempRCallEnd = (CallEnd)call.getREnd();

								if ((tempICallEnd != null) && (tempRCallEnd != null))
								{
									if (tempICallEnd.getEndState() != null)
									{ 
										if (tempICallEnd.getEndState().equals(1) || tempICallEnd.getEndState().equals(3) || tempICallEnd.getEndState().equals(4))
										{
										    if (tempRCallEnd.getEndState() != null)
										    {
										        if (tempRCallEnd.getEndState().equals(3) || tempRCallEnd.getEndState().equals(1) || tempRCallEnd.getEndState().equals(4))
										        {
										            retValue = true;
										        }
										    }
										}
									}
									
									if (retValue)
									{
										return retValue;
									}
								}
							} 
						}
					}
				}
			}

			return retValue;
		}
	
		public virtual bool isCSR()
		{
			return csr;
		}
	
		public virtual bool isVPNPhone()
		{
			return vpnPhone;
		}

        /// <summary>
        /// Returns the base station name.
        /// </summary>
        public SSIString getBaseStationName()
        {
            return baseStationName;
        }
		
		/// <summary>
		/// Fields that are null are left out. The booleans and the base station name are always
		/// written, so a null base station name appears as empty text.
		/// </summary>
		public override string ToString()
		{
			// Starts with the index and adds each set field as a name and value pair after a
			// comma. For an extension at index 3 with only the name Desk set, the text is Index:
			// 3, UserName: Desk, VPNPhone: False, CSR: False, ManualACW: False, Base Station Name:
			// )\n. ringbackState, ringbackEntryTime and logIn are not written even when set.
			StringBuilder str = new StringBuilder ();
			
			str.Append("Index: ");
			str.Append(getIndex());
			
			
			if (extensionDisabled != null)
			{
				str.Append(", ExtensionDisabled: ");
				str.Append(extensionDisabled.ToString());
			}
			if (userNumber != null)
			{
				str.Append(", UserNumber: ");
				str.Append(userNumber.ToString());
			}
			if (userName != null)
			{
				str.Append(", UserName: ");
				str.Append(userName.ToString());
			}
			if (forwardsList != null)
			{
				// List fields, command fields and several value fields are wrapped in parentheses
				// and end with a newline, so the text runs over several lines once any of them is
				// set.
				str.Append(", ForwardsList: (");
				str.Append(forwardsList.ToString());
				str.Append(")\n");
			}
			if (twinningType != null)
			{
				str.Append(", TwinningType: ");
				str.Append(twinningType.ToString());
			}
			if (twinnedTo != null)
			{
				str.Append(", TwinnedTo: ");
				str.Append(twinnedTo.ToString());
			}
			if (dndStatus != null)
			{
				str.Append(", DNDStatus: ");
				str.Append(dndStatus.ToString());
			}
			if (deviceSetting != null)
			{
				str.Append(", DeviceSetting: ");
				str.Append(deviceSetting.ToString());
			}
			if (cliDisplayType != null)
			{
				str.Append(", CLIDisplayType: ");
				str.Append(cliDisplayType.ToString());
			}
			if (connectedDevice != null)
			{
				str.Append(", ConnectedDevice: ");
				str.Append(connectedDevice.ToString());
			}
			if (appearanceAndOrCallList != null)
			{
				str.Append(", AppearanceAndOrCallList: (");
				// The nested list's own ToString puts a newline between its entries, so each
				// appearance gets its own line inside the parentheses.
				str.Append(appearanceAndOrCallList.ToString());
				str.Append(")\n");
			}
			if (idleExtensionState != null)
			{
				str.Append(", IdleExtensionState: ");
				str.Append(idleExtensionState.ToString());
			}
			if (idleEntryTime != null)
			{
				str.Append(", IdleEntryTime: ");
				str.Append(idleEntryTime.ToString());
			}
			if (mwiStatus != null)
			{
				str.Append(", MWIStatus: ");
				str.Append(mwiStatus.ToString());
			}
			if (numberNewMessages != null)
			{
				str.Append(", NumberNewMessages: ");
				str.Append(numberNewMessages.ToString());
			}
			if (phoneManagerPresent != null)
			{
				str.Append(", PhoneManagerPresent: ");
				str.Append(phoneManagerPresent.ToString());
			}
			if (pingPeer != null)
			{
				str.Append(", PingPeer: (");
				str.Append(pingPeer.ToString());
				str.Append(")");
			}
			if (trace != null)
			{
				str.Append(", Trace: (");
				str.Append(trace.ToString());
				str.Append(")\n");
			}
			str.Append(", VPNPhone: ");
			str.Append(vpnPhone);
			str.Append(", CSR: ");
			str.Append(csr);
			if (bnaReasonCode != null)
			{
				str.Append(", BNAReasonCode: (");
				str.Append(bnaReasonCode.ToString());
				str.Append(")\n");
			}
			str.Append(", ManualACW: ");
			str.Append(manualACW);
			if (resetExtn != null)
			{
				str.Append(", ResetExtn: (");
				str.Append(resetExtn.ToString());
				str.Append(")\n");
			}
			if (toggleDND != null)
			{
				str.Append(", toggleDND: (");
				str.Append(toggleDND.ToString());
				str.Append(")\n");
			}
			if (toggleACW != null)
			{
				str.Append(", ToggleACW: (");
				str.Append(toggleACW.ToString());
				str.Append(")\n");
			}
			if (logOff != null)
			{
				str.Append(", LogOff: (");
				str.Append(logOff.ToString());
				str.Append(")\n");
			}
			if (makeCall != null)
			{
				str.Append(", MakeCall: (");
				str.Append(makeCall.ToString());
				str.Append(")\n");
			}
			if (bnaReason != null)
			{
				str.Append(", BNAReason: (");
				str.Append(bnaReason.ToString());
				str.Append(")\n");
			}
			if (mohSource != null)
			{
				str.Append(", MOHSource: (");
				str.Append(mohSource.ToString());
				str.Append(")\n");
			}
			if (unsubscribeExtn != null)
			{
				str.Append(", UnsubscribeExtn:(");
				str.Append(unsubscribeExtn.ToString());
				str.Append(")\n");
			}
			if (mediaStream != null)
			{
				str.Append(",Media Stream:(");
				str.Append(mediaStream.ToString());
				str.Append(")\n");
			}

            str.Append(", Base Station Name: ");
            str.Append(this.baseStationName);
            str.Append(")\n");
            return str.ToString();
		}
		
		// methods
		public virtual void beforeDeleteObject(int index)
		{
		}


		/// <summary>
		/// Decodes one field, chosen by its ID_ constant, into this object. Reference-object
		/// requests for list and command fields are answered without changing state. Format errors
		/// throw SSACommException with code 13 (ID_IDLE_EXTENSION_STATE), creation errors use code
		/// 2, and an unknown field id also uses code 13.
		/// </summary>
		public override data.objects.DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			// One try covers every case, so a MessageFormatException or CreateObjectException
			// thrown by any decode helper ends in the catches below and is turned into an
			// SSACommException.
			try
			{
				switch (field.getIntValue())
				{
					
					case ID_EXTENSION_DISABLED: 
						// decodeEnumField is given the Java class name of the enum type, and its
						// result is cast to that type; every enum field in this switch follows the
						// same pattern.
						extensionDisabled = (DisabledReasonEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(DisabledReasonEnum)).getName());
						break;
					
					case ID_USER_NUMBER: 
						userNumber = decodeKeypadSequenceField(field, data, message);
						break;
					
					case ID_USER_NAME: 
						// A change event is recorded only when a name already existed and the
						// decoded name differs from it. The first name received is only traced.
						string oldUserName = string.Empty;
                        if (userName != null)
                        {
                            oldUserName = userName.ToString();
                            // If this decode yields null, userName becomes null and nothing is
                            // recorded, so the next name received takes the first-name branch
                            // again.
                            userName = decodeSSIStringField(field, data, message);
                            if (userName!=null)
                            {
                                string newUserName = userName.ToString();
                                if (!oldUserName.Equals(newUserName))
                                {
                                    // For a rename from Desk to Reception, this records field 2
                                    // with Desk as the old value and Reception as the new one.
                                    // Only the string forms are compared, so the same name sent
                                    // again records nothing.
                                    setChangeValue(field.getIntValue(), oldUserName, newUserName);
                                }
                            }
                        }
                        else
                        {
                            userName = decodeSSIStringField(field, data, message);
                            TraceLogger.RTCEAgentTrace("Extention receiving first name event: " + userName);
                        }
						break;
					
					case ID_FORWARDS_LIST: 
						// The reference-object branch returns before the list is decoded, so
						// forwardsList is left unchanged for that message.
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, forwardsList);
						}

					    // The current list is handed to decodeListField, and the object it returns
					    // replaces the field.
					    forwardsList = (ForwardsList) decodeListField(field, data, message, forwardsList, java.lang.Class.FromType(typeof (ForwardsList)).getName());
						break;
					
					case ID_TWINNING_TYPE: 
						twinningType = (TwinningTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(TwinningTypeEnum)).getName());
						break;
					
					case ID_TWINNED_TO: 
						twinnedTo = decodeKeypadSequenceField(field, data, message);
						break;
					
					case ID_DND_STATUS: 
						// The previous value is kept so the DND trace event fires only on a real
						// change to a non-null status. Receiving the same status again raises
						// nothing.
						OffOnEnum previousStatus = dndStatus;
						dndStatus = (OffOnEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(OffOnEnum)).getName());
						// A switch must be present as well. Without one the new status is still
						// stored, and because previousStatus is taken afresh on each decode, that
						// change is not reported by a later message either.
						if (getSw() != null && dndStatus != null && !dndStatus.Equals(previousStatus))
						{
							getSw().getTraceEvents().addFeatureDND(this);
						}
						break;
					
					case ID_DEVICE_SETTING: 
						deviceSetting = (POTSPhoneSettingEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(POTSPhoneSettingEnum)).getName());
						break;
					
					case ID_CLI_DISPLAY_TYPE: 
						cliDisplayType = (CLIDisplayTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(CLIDisplayTypeEnum)).getName());
						break;
					
					case ID_CONNECTED_DEVICE: 
						connectedDevice = (SetTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(SetTypeEnum)).getName());
						break;
					
					case ID_APPEARANCE_AND_OR_CALL_LIST: 
                        // As for the forwards list, a reference-object request returns at once, so
                        // neither isNew nor the Add and Update traces are evaluated for it.
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, appearanceAndOrCallList);
                        }
                        // The Add and Update traces depend on whether the list was null before
                        // this decode, so this check must run before the decode call.
                        bool isNew = false;
                        //if appearanceAndOrCallList == null it will be newly added one
                        if (appearanceAndOrCallList == null)
                            isNew = true;
                        appearanceAndOrCallList = (AppearanceAndOrCallList)decodeListField(field, data, message, appearanceAndOrCallList, java.lang.Class.FromType(typeof(AppearanceAndOrCallList)).getName());
                        // The Add or Update trace is written only when the decode returns a list.
                        // A null result leaves the field null, and the next decode is then traced
                        // as Add.
                        if (appearanceAndOrCallList != null)
                        {
                            if(isNew)
                                TraceLogger.RTCEAgentTrace("AppearanceOrCallList Add for Extension " + userName + " - CallList " + appearanceAndOrCallList);
                            else
                                TraceLogger.RTCEAgentTrace("AppearanceOrCallList Update for Extension " + userName + " - CallList " + appearanceAndOrCallList);
                        }
						break;
					
					case ID_RINGBACK_STATE: 
						ringbackState = (NonCallStateEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(NonCallStateEnum)).getName());
						break;
					
					case ID_RINGBACK_ENTRY_TIME: 
						// The result of decodeSwitchTimeField is cast to SwitchTime; both
						// entry-time fields use this helper.
						ringbackEntryTime = (SwitchTime) decodeSwitchTimeField(field, data, message);
						break;
					
					case ID_IDLE_EXTENSION_STATE: 
						// The phone-state trace event fires only when the new state is non-null
						// and differs from the previous one.
						IdleExtensionStateEnum previousState = idleExtensionState;
						idleExtensionState = (IdleExtensionStateEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(IdleExtensionStateEnum)).getName());
						// As with DND, a missing switch stores the state without raising an event,
						// and the change is not reported later.
						if (getSw() != null && idleExtensionState != null && !idleExtensionState.Equals(previousState))
						{
							getSw().getTraceEvents().addPhoneState(this);
						}
						break;
					
					case ID_IDLE_ENTRY_TIME: 
						idleEntryTime = (SwitchTime) decodeSwitchTimeField(field, data, message);
						break;
					
					case ID_MWI_STATUS: 
						// The MWI trace event fires only when the new status is non-null and
						// differs from the previous one.
						OffOnEnum prevMWI = mwiStatus;
						mwiStatus = (OffOnEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(OffOnEnum)).getName());
						// The comparison is only against the status held before this decode, so a
						// run of messages with the same status raises one event, at the first
						// change.
						if (getSw() != null && mwiStatus != null && !mwiStatus.Equals(prevMWI))
						{
							getSw().getTraceEvents().addFeatureMWI(this);
						}
						break;
					
					case ID_NUMBER_NEW_MESSAGES: 
						numberNewMessages = decodeCardinalField(field, data, message);
						break;
					
					case ID_PHONE_MANAGER_PRESENT: 
						phoneManagerPresent = (PMTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(PMTypeEnum)).getName());
						break;
					
					case ID_PING_PEER: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, pingPeer);
						}

					    // pingPeer is the only command here decoded with the first flag set to
					    // true. All other commands pass false, false.
					    pingPeer = (Command) decodeCommandField(data, message, pingPeer, java.lang.Class.FromType(typeof (Command)).getName(), true, false);
						break;
					
					case ID_TRACE: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, trace);
						}
						// trace has its own helper, decodeTraceEventField, and like the command
						// fields it receives the current value.
						trace = (TraceEvent) decodeTraceEventField(data, message, trace);
						break;
					
					case ID_VPN_PHONE: 
						// The boolean fields have no reference-object branch and no change event;
						// the decoded value simply replaces the previous one.
						vpnPhone = decodeBooleanField(field, data, message);
						break;
					
					case ID_CSR: 
						csr = decodeBooleanField(field, data, message);
						break;
					
					case ID_BNA_REASON_CODE: 
						bnaReasonCode = decodeCardinalField(field, data, message);
						break;
					
					case ID_MANUAL_ACW: 
						manualACW = decodeBooleanField(field, data, message);
						break;
					
					case ID_RESET_EXTN: 
						// Each command case follows the same order: a reference-object request
						// returns at once with the current command, and any other message decodes
						// a command that replaces the field.
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, resetExtn);
						}

					    resetExtn = (Command) decodeCommandField(data, message, resetExtn, java.lang.Class.FromType(typeof (Command)).getName(), false, false);
						break;
					
					case ID_TOGGLE_DND: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, toggleDND);
						}

					    toggleDND = (Command) decodeCommandField(data, message, toggleDND, java.lang.Class.FromType(typeof (Command)).getName(), false, false);
						break;
					
					case ID_TOGGLE_ACW: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, toggleACW);
						}
					    toggleACW = (Command)decodeCommandField(data, message, toggleACW, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
						break;
					
					case ID_LOG_OFF: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, logOff);
						}
					    logOff = (Command) decodeCommandField(data, message, logOff, java.lang.Class.FromType(typeof (Command)).getName(), false, false);
						break;
					
					case ID_LOG_IN: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, logIn);
						}
					    logIn = (StringCommand) decodeCommandField(data, message, logIn, java.lang.Class.FromType(typeof (StringCommand)).getName(), false, false);
						break;
					
					case ID_MAKE_CALL: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, makeCall);
						}
						makeCall = (StringCommand) decodeCommandField(data, message, makeCall, java.lang.Class.FromType(typeof(StringCommand)).getName(), false, false);
						break;
					
					case ID_BNA_REASON: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, bnaReason);
						}
						// bnaReason is decoded as a CardinalCommand, while bnaReasonCode (field
						// 22) is a plain Cardinal value.
						bnaReason = (CardinalCommand) decodeCommandField(data, message, bnaReason, java.lang.Class.FromType(typeof(CardinalCommand)).getName(), false, false);
						break;
					
					case ID_MOH_SOURCE: 
						// mohSource is a plain string field, decoded like the user name but with
						// no change recording or trace.
						mohSource = decodeSSIStringField(field, data, message);
						break;
					
					case ID_UNSUBSCRIBE_EXTN: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, unsubscribeExtn);
						}
						unsubscribeExtn = (Command) decodeCommandField(data, message, unsubscribeExtn, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
						break;
					
					case ID_MEDIASTREAM: 
						mediaStream = (MediaStreamEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(MediaStreamEnum)).getName());
						break;

					case ID_BASE_STATION_NAME:
						// Field 34 is stored with no change event or reference-object branch.
						baseStationName = decodeSSIStringField(field,data,message);
						break;

					default: 
						// The warning records the field number before the throw, since the
						// exception carries only the code.
						TraceLogger.LogWarning("Unknwon field: " + field);
						// The code passed is ID_IDLE_EXTENSION_STATE (13), which is the same code
						// used for format errors below.
						throw new comm.SSACommException(ID_IDLE_EXTENSION_STATE);
						
				}
			}
			catch (MessageFormatException e)
			{
				TraceLogger.LogException(e);
				// The original exception is logged first, then a warning names the field through
				// getFieldIDName, and only then is it replaced by an SSACommException.
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new comm.SSACommException(ID_IDLE_EXTENSION_STATE);
			}
			catch(CreateObjectException e)
			{
				TraceLogger.LogException(e);
				// Creation failures use the IMPLEMENTATION_ERROR code instead of 13, so callers
				// can tell them apart from format errors.
				throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
			}

			// Reached after every case that ends with break. Null tells the caller that there is
			// no referenced object, unlike the reference-object branches, which return one.
			return null;
		}
		
		//Class AppearanceAndOrCall
		[Serializable]
        public class AppearanceAndOrCall : data.DataObject
		{
			/// <summary>
			/// One button or call appearance held in AppearanceAndOrCallList. Its call field is an
			/// Identifier that Extension's call queries resolve through the switch. Both
			/// constructors clear the same fields, and the second passes the index to the base
			/// constructor.
			/// </summary>
			public AppearanceAndOrCall():base()
			{
                triggerButtonStateEvent = false; //initial value
				button = null;
				buttonType = null;
				call = null;
				buttonState = null;
				buttonStateChangeTime = null;
			}
			
			public AppearanceAndOrCall(int index):base(index)
			{
                triggerButtonStateEvent = false; //initial value
				button = null;
				buttonType = null;
				call = null;
				buttonState = null;
				buttonStateChangeTime = null;
			}
			
			//Constants
			private const long serialVersionUID = 1L;
			
			
			// Fields
			public const int ID_BUTTON = 0;
			public const int ID_BUTTON_TYPE = 1;
			public const int ID_CALL = 2;
			public const int ID_BUTTON_STATE = 3;
			public const int ID_BUTTON_STATE_CHANGE_TIME = 4;
			
			/// <summary>
			/// call stays null for a button with no call, and Extension's loops skip such
			/// appearances before any lookup.
			/// </summary>
			public Cardinal button;
			public KLPButtonTypeEnum buttonType;
			public Identifier call;
			public NonCallStateEnum buttonState;
			public SwitchTime buttonStateChangeTime;
            /// <summary>
            /// Carries a button state change from decodeFields to afterDecodeMessage, which raises
            /// the event and clears the flag.
            /// </summary>
            private bool triggerButtonStateEvent;
			
			// Methods
            public override void afterDecodeMessage()
            {
                // The flag is cleared before the switch is checked, so without a switch the change
                // is dropped rather than reported by a later message.
                if (triggerButtonStateEvent)
                {
                    triggerButtonStateEvent = false;

                    if (getSw() != null)
                    {
                        getSw().getTraceEvents().addButtonState(this);
                    }
                }
            }


            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_BUTTON: 
							button = decodeCardinalField(field, data, message);
							break;
						
						case ID_BUTTON_TYPE: 
							buttonType = (KLPButtonTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(KLPButtonTypeEnum)).getName());
							break;
						
						case ID_CALL: 
							Identifier prevCall = call;
							// The current Identifier is passed in and the decoded one replaces it,
							// while prevCall keeps the old one for the idle check.
							call = decodeCallRefField(field, data, message, call);
							// The button-idle event fires only when a call that was present is
							// cleared and a button number is known. Moving from one call to
							// another raises no event.
							if (getSw() != null && call == null && prevCall != null && button != null)
							{
								getSw().getTraceEvents().addButtonIdle(this);
							}
							break;
						
						case ID_BUTTON_STATE: 
							NonCallStateEnum prevButtonState = buttonState;
							// For example, a change from no state to a state sets the flag, and a
							// change from a state to null does not.
							buttonState = (NonCallStateEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(NonCallStateEnum)).getName());
                            // This only sets a flag. The event is raised in afterDecodeMessage, so
                            // that it sees every field decoded from the same message.
                            if (buttonState != null && !buttonState.Equals(prevButtonState))
                            {
                                // Several state changes decoded in one message still give one
                                // event, because they all set the same flag.
                                triggerButtonStateEvent = true;
                            }
                            break;
						
						case ID_BUTTON_STATE_CHANGE_TIME: 
							buttonStateChangeTime = (SwitchTime) decodeSwitchTimeField(field, data, message);
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							// Unknown fields are reported with the same code 13 that Extension
							// uses.
							throw new comm.SSACommException(ID_IDLE_EXTENSION_STATE);
							
					}
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(ID_IDLE_EXTENSION_STATE);
				}
				catch(CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual Cardinal getButton()
			{
				return button;
			}
			
			public virtual NonCallStateEnum getButtonState()
			{
				return buttonState;
			}
			
			public virtual SwitchTime getButtonStateChangeTime()
			{
				return buttonStateChangeTime;
			}
			
			public virtual KLPButtonTypeEnum getButtonType()
			{
				return buttonType;
			}
			
			public virtual Identifier getCall()
			{
				return call;
			}
			
			/// <summary>
			/// Uses the same layout as Extension.ToString but has no fields that are always
			/// written: the index comes first, then each set field, for example Index: 0, Button:
			/// 5, Call: followed by the call's text.
			/// </summary>
			public override string ToString()
			{
				StringBuilder str = new StringBuilder();
				
				str.Append("Index: ");
				str.Append(getIndex());
				
				if (button != null)
				{
					str.Append(", Button: ");
					str.Append(button.ToString());
				}
				if (buttonType != null)
				{
					str.Append(", ButtonType: ");
					str.Append(buttonType.ToString());
				}
				if (call != null)
				{
					str.Append(", Call: ");
					str.Append(call.ToString());
				}
				if (buttonState != null)
				{
					str.Append(", ButtonState: ");
					str.Append(buttonState.ToString());
				}
				if (buttonStateChangeTime != null)
				{
					str.Append(", ButtonStateChangeTime: ");
					str.Append(buttonStateChangeTime.ToString());
				}
				
				return str.ToString();
			}
		}
		
		//Class AppearanceAndOrCallList
		[Serializable]
		public class AppearanceAndOrCallList:data.objects.SortedDataObjectList
		{
			//Constants
			private new const long serialVersionUID = 8815574473327829535L;
			
			//Methods			
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				// index is the element's list position, not a field id, and it is passed to
				// decodeListField together with the element class name.
				try
				{
					// A reference-object request returns the element at the given index without
					// decoding into the list.
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}

				    decodeListField(data, message, java.lang.Class.FromType(typeof (AppearanceAndOrCall)).getName(),
				                    index.getIntValue());
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new comm.SSACommException(Extension.ID_IDLE_EXTENSION_STATE);
				}
				catch(CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				// After a normal decode the method returns null; only the reference-object branch
				// returns an object.
				return null;
			}
			
			/// <summary>
			/// The key is the same list position that decodeFields uses, and the stored value is
			/// cast to AppearanceAndOrCall.
			/// </summary>
			public virtual AppearanceAndOrCall getElement(int key)
			{
				return (AppearanceAndOrCall) base.get(key);
			}
			
			/// <summary>
			/// Entries are joined with a newline between them and none after the last, and an empty
			/// list gives an empty string. Two entries give Index: 0, Button: 1, a newline, then
			/// Index: 1, Button: 2.
			/// </summary>
			public override string ToString()
			{
				StringBuilder str = new StringBuilder();
				
				if (!isEmpty())
				{
					// toArray gives a fixed array, so i can tell when the last entry is reached
					// and leave out its newline.
					System.Object[] entries = values().toArray();
					for (int i = 0; i < entries.Length; i++)
					{
						str.Append(((AppearanceAndOrCall) entries[i]).ToString());
						if (i < entries.Length - 1)
						{
							str.Append("\n");
						}
					}
				}
				
				return str.ToString();
			}
		}
		
		//Class ForwardsList
		[Serializable]
		public class ForwardsList:data.objects.SortedDataObjectList
		{
			//Constants
			private new const long serialVersionUID = -4890784003841445293L;
			
			//Methods
			public override void beforeDeleteObject(int index)
			{
				// Runs before the entry is removed, so the setting can still be looked up and
				// reported with false.
				ForwardSetting forwardSettingEntry = getElement(index);

				Switch switchInterface = getSw();

				if (forwardSettingEntry != null && switchInterface != null)
				{
					// false marks a forwarding entry that is being removed, while
					// ForwardSetting.afterDecodeMessage reports changes with true.
					switchInterface.getTraceEvents().addFeatureForwarding(getElement(index), false);
				}
			}
			
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					// Elements are decoded as ForwardSetting, so each position in this list holds
					// one forwarding setting.
					decodeListField(data, message, java.lang.Class.FromType(typeof(ForwardSetting)).getName(), index.getIntValue());
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new comm.SSACommException(Extension.ID_IDLE_EXTENSION_STATE);
				}
				catch(CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual ForwardSetting getElement(int key)
			{
				return (ForwardSetting) base.get(key);
			}
			
			public override string ToString()
			{
				StringBuilder str = new StringBuilder();
				
				if (!isEmpty())
				{
					System.Object[] entries = values().toArray();
					for (int i = 0; i < entries.Length; i++)
					{
						str.Append(((ForwardSetting) entries[i]).ToString());
						if (i < entries.Length - 1)
						{
							str.Append("\n");
						}
					}
				}
				
				return str.ToString();
			}
		}
		
		//Class ForwardSetting
		[Serializable]
		public class ForwardSetting:data.DataObject
		{
			public ForwardSetting():base()
			{
				// One forwarding entry in ForwardsList. Both constructors clear the same fields,
				// and the flag starts false, so a new entry reports nothing until a decoded field
				// changes.
				triggerFeatureForwardingEvent = false;
				forwardingType = null;
				forwardingNumber = null;
			}
			
			public ForwardSetting(int index):base(index)
			{
				triggerFeatureForwardingEvent = false;
				forwardingType = null;
				forwardingNumber = null;
			}
			
			//Constants
			private const long serialVersionUID = 1L;
			
			// Fields
			public const int ID_FORWARDING_TYPE = 0;
			public const int ID_FORWARDING_NUMBER = 1;
			
			public ForwardingEnabledEnum forwardingType;
			public KeypadSequence forwardingNumber;
			
			/// <summary>
			/// Shared by both fields. It is set in decodeFields and cleared in afterDecodeMessage,
			/// which passes this entry with true to addFeatureForwarding.
			/// </summary>
			private bool triggerFeatureForwardingEvent;
			
			/// <summary>
			/// Fires at most one event even if both fields changed in the same message, because
			/// either change only sets the shared flag.
			/// </summary>
			public override void afterDecodeMessage()
			{
				if (triggerFeatureForwardingEvent)
				{
					// Cleared before the switch check, so with no switch the change is not
					// reported later.
					triggerFeatureForwardingEvent = false;
					
					if (getSw() != null)
					{
						getSw().getTraceEvents().addFeatureForwarding(this, true);
					}
				}
			}
			
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_FORWARDING_TYPE: 
							ForwardingEnabledEnum prevForwardingEnabledType = forwardingType;
							forwardingType = (ForwardingEnabledEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(ForwardingEnabledEnum)).getName());
							// For example, a type going from null to a value sets the flag, the
							// same type sent again does not, and a type becoming null does not.
							if (forwardingType != null && !forwardingType.Equals(prevForwardingEnabledType))
							{
								triggerFeatureForwardingEvent = true;
							}
							break;
						
						case ID_FORWARDING_NUMBER: 
							KeypadSequence prevForwardingNumber = forwardingNumber;
							forwardingNumber = decodeKeypadSequenceField(field, data, message);
							// A number that becomes null raises no event. Only a non-null value
							// that differs from the previous one counts as a change.
							if (forwardingNumber != null && !forwardingNumber.Equals(prevForwardingNumber))
							{
								triggerFeatureForwardingEvent = true;
							}
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(Extension.ID_IDLE_EXTENSION_STATE);
						
					}
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(Extension.ID_IDLE_EXTENSION_STATE);
				}
				catch(CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual KeypadSequence getForwardingNumber()
			{
				return forwardingNumber;
			}
			
			public virtual ForwardingEnabledEnum getForwardingType()
			{
				return forwardingType;
			}
			
			/// <summary>
			/// Writes the index, then the type and the number when they are set, for example Index:
			/// 2, ForwardingType: followed by the type's text.
			/// </summary>
			public override string ToString()
			{
				StringBuilder str = new StringBuilder();
				
				str.Append("Index: ");
				str.Append(getIndex());
				
				if (forwardingType != null)
				{
					str.Append(", ForwardingType: ");
					str.Append(forwardingType.ToString());
				}
				if (forwardingNumber != null)
				{
					str.Append(", ForwardingNumber: ");
					str.Append(forwardingNumber.ToString());
				}
				
				return str.ToString();
			}
		}
	} // Class Extension
}
