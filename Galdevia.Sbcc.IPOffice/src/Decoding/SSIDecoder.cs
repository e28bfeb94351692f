/*
 * Turns decoded switch objects into the program's notifications and device updates. These objects
 * include call ends, call deletions, directory entries and members, extensions, extension groups,
 * trunk groups, voicemail boxes and reason codes. The call-deletion handlers first read the stored
 * end text for a call id. They then build a CallNotification, attach it to an asynchronous
 * call-state marker keyed by that call id, and signal _queueCheckResetEvent so the queued item
 * gets checked. The directory handlers build MembershipNotifications and pass them, with the agent
 * hunt group state, to PerformDirectoryEvent. DecodeExtension decides whether an extension still
 * has a call. With no call it queues an extension update; an agent with a call that changed may
 * have that call decoded again.
 */
using System;
namespace Galdevia.Sbcc.IPOffice.Decoding
{
	using Galdevia.Sbcc.Calls;
	using Galdevia.Sbcc.Database;
	using Galdevia.Sbcc.Devices;
	using Galdevia.Sbcc.EventLogging;
	using Galdevia.Sbcc.IPOffice.Sessions;
	using Galdevia.Sbcc.Notification;
	using Galdevia.Sbcc.State;
	using Galdevia.Sbcc.Support;
	using comm;
	using data;
	using data.objects;
	using java.util;
	public partial class SSIDecoder : DataObjectListener, ConnectionListener
	{
		/// <summary>
		/// Walks up the parent chain from trunk entry to TrunkList, CallEnd and Call, and the casts
		/// assume that nesting. It computes the call's end text and resets the assistance list for
		/// the call id, or for an empty key when the call has no id. The text goes in the "my end"
		/// slot when this call end is the call's IEnd and in the "other end" slot otherwise, and
		/// the unused slot is sent empty.
		/// </summary>
		public void DecodeCallEndTrunkEntry(int switchIdentifier, DateTime eventTime, data.objects.CallEnd.TrunkEntry aCallEndTrunkEntry, uint transactionNumber)
		{
			if (aCallEndTrunkEntry != null) {
				data.objects.CallEnd.TrunkList trunkList = (data.objects.CallEnd.TrunkList)aCallEndTrunkEntry.getParent();
				data.objects.CallEnd callEnd = (data.objects.CallEnd)trunkList.getParent();
				data.objects.Call call = (data.objects.Call)callEnd.getParent();
				string endpointText = string.Empty;
				if (call.getCallId() != null) {
					endpointText = call.getCallId().ToString();
				}
				bool isFullRemote = false;
				// Reference comparison: only the very object held as the call's IEnd counts, not
				// an equal copy.
				if (call.getIEnd() == callEnd) {
					isFullRemote = true;
				}
				string endsText = call.getEndInformations(this.CurrentSwitch, isFullRemote, false);
				string myEndText = string.Empty;
				string otherEndText = string.Empty;
				if (isFullRemote) {
					myEndText = endsText;
				} else {
					otherEndText = endsText;
				}
				this.ResetAssistanceList(endpointText, myEndText, otherEndText);
			}
		}
		/// <summary>
		/// Handles removal of a call's IEnd and does nothing when the call or its id is null. With
		/// an REnd still present it sends isFullRemote false and LocalControl; with no REnd it
		/// sends isFullRemote true and NotSet.
		/// </summary>
		public void DecodeCallDeleteIEnd(int switchIdentifier, DateTime eventTime, data.objects.Call anObjectCall, uint transactionNumber)
		{
			if (anObjectCall != null) {
				if (anObjectCall.getCallId() != null) {
					string endpointText = anObjectCall.getCallId().ToString();
					string myEndText;
					string otherEndText;
					// The end texts stored for this call id feed the notification, so they must be
					// read before the notification is built.
					this.RetrieveAssistance(anObjectCall, endpointText, true, out myEndText, out otherEndText);
					bool isFullRemote = true;
					DeletionIndicationEnumeration fullLocalControlChange = DeletionIndicationEnumeration.LocalControl;
					if (anObjectCall.rEnd != null) {
						isFullRemote = false;
					} else {
						fullLocalControlChange = DeletionIndicationEnumeration.NotSet;
					}
					// The IEnd handler passes true in the first flag slot and isFullRemote in the
					// second; DecodeCallDeleteREnd swaps these two positions.
					CallNotification notification = SSACallHelper.CallNotificationFromCall(this.CurrentSwitch, this.CurrentDeviceHandler, switchIdentifier, eventTime, myEndText, otherEndText, anObjectCall, true, isFullRemote, false, fullLocalControlChange, transactionNumber);
					this.OutputSSATrace(anObjectCall, notification);
					if (notification != null) {
						// The notification is kept for deletion when it has no called device or
						// its called device is an IXTrunk.
						bool saveForDeletion = false;
						if (notification.CalledDevice == null) {
							saveForDeletion = true;
						} else {
							if (notification.CalledDevice.Type == NotificationType.IXTrunk) {
								saveForDeletion = true;
							}
						}
						// The marker is keyed by the call id text and the notification is assigned
						// before the queue checker is signalled, so the checker finds the item
						// already filled in.
						SSIDecoder.ASyncCallStateManagement mgt = this.RaiseCallNotificationInitialisationEvent(endpointText, transactionNumber);
						mgt.AssignCall(notification, eventTime, transactionNumber, saveForDeletion);
						this._queueCheckResetEvent.Set();
						if (saveForDeletion) {
							notification.MarkForDeletion();
						}
					}
				} else {
				}
			} else {
			}
		}
		/// <summary>
		/// Handles removal of a call's REnd, mirroring DecodeCallDeleteIEnd for the other end. It
		/// stays full-remote with NotSet unless the IEnd exists and its end state equals one of the
		/// four listed codes. Any other IEnd state, or a missing IEnd, keeps the defaults.
		/// </summary>
		public void DecodeCallDeleteREnd(int switchIdentifier, DateTime eventTime, data.objects.Call anObjectCall, uint transactionNumber)
		{
			if (anObjectCall != null) {
				if (anObjectCall.getCallId() != null) {
					string endpointText = anObjectCall.getCallId().ToString();
					string myEndText;
					string otherEndText;
					this.RetrieveAssistance(anObjectCall, endpointText, true, out myEndText, out otherEndText);
					bool isFullRemote = true;
					DeletionIndicationEnumeration fullLocalControlChange = DeletionIndicationEnumeration.NotSet;
					if (anObjectCall.iEnd != null) {
						if (anObjectCall.iEnd.endState != null) {
							if (anObjectCall.iEnd.endState.equals(2) || anObjectCall.iEnd.endState.equals(13) || anObjectCall.iEnd.endState.equals(1) || anObjectCall.iEnd.endState.equals(4)) {
								isFullRemote = false;
								fullLocalControlChange = DeletionIndicationEnumeration.RemoteControl;
							}
						}
					}
					CallNotification notification = SSACallHelper.CallNotificationFromCall(this.CurrentSwitch, this.CurrentDeviceHandler, switchIdentifier, eventTime, myEndText, otherEndText, anObjectCall, isFullRemote, true, false, fullLocalControlChange, transactionNumber);
					this.OutputSSATrace(anObjectCall, notification);
					if (notification != null) {
						// The deletion rule here checks the calling side: it applies when there is
						// no calling device or the calling device is an OXTrunk.
						bool saveForDeletion = false;
						if (notification.CallingDevice == null) {
							saveForDeletion = true;
						} else {
							if (notification.CallingDevice.Type == NotificationType.OXTrunk) {
								saveForDeletion = true;
							}
						}
						SSIDecoder.ASyncCallStateManagement mgt = this.RaiseCallNotificationInitialisationEvent(endpointText, transactionNumber);
						mgt.AssignCall(notification, eventTime, transactionNumber, saveForDeletion);
						this._queueCheckResetEvent.Set();
						if (saveForDeletion) {
							notification.MarkForDeletion();
						}
					}
				} else {
				}
			}
		}
		/// <summary>
		/// Handles deletion of a whole call. It takes the call id, or the id at clearing when there
		/// is none, and returns without action when neither exists. Both end flags are true and the
		/// indication is NotSet.
		/// </summary>
		public void DecodeCallDelete(int switchIdentifier, DateTime eventTime, data.objects.Call anObjectCall, uint transactionNumber)
		{
			if (anObjectCall != null) {
				string callId = string.Empty;
				if (anObjectCall.getCallId() == null) {
					if (anObjectCall.getCallIdAtClearing() != null) {
						callId = anObjectCall.getCallIdAtClearing().ToString();
					}
				} else {
					callId = anObjectCall.getCallId().ToString();
				}
				if (!(string.IsNullOrEmpty(callId))) {
					string myEndText;
					string otherEndText;
					// This overload takes no flag, unlike the end-specific handlers.
					this.RetrieveAssistance(anObjectCall, callId, out myEndText, out otherEndText);
					CallNotification notification = SSACallHelper.CallNotificationFromCall(this.CurrentSwitch, this.CurrentDeviceHandler, switchIdentifier, eventTime, myEndText, otherEndText, anObjectCall, true, true, false, DeletionIndicationEnumeration.NotSet, transactionNumber);
					this.OutputSSATrace(anObjectCall, notification);
					// The stored end text was already copied into the locals above, so it can be
					// dropped for this id before the notification is queued.
					this.RemoveAssistance(callId);
					if (notification != null) {
						// Cases: no calling and no called device keeps it; no calling device with
						// an IXTrunk called device keeps it; a calling device with no called
						// device keeps it. With both devices present it is never kept, whatever
						// their types.
						bool saveForDeletion = false;
						if (notification.CallingDevice == null) {
							if (notification.CalledDevice == null) {
								saveForDeletion = true;
							} else {
								if (notification.CalledDevice.Type == NotificationType.IXTrunk) {
									saveForDeletion = true;
								}
							}
						} else {
							if (notification.CalledDevice == null) {
								saveForDeletion = true;
							}
						}
						SSIDecoder.ASyncCallStateManagement mgt = this.RaiseCallNotificationInitialisationEvent(callId, transactionNumber);
						mgt.AssignCall(notification, eventTime, transactionNumber, saveForDeletion);
						this._queueCheckResetEvent.Set();
						if (saveForDeletion) {
							notification.MarkForDeletion();
						}
					}
				} else {
				}
			}
		}
		/// <summary>
		/// Looks up the hunt group id matching the mailbox name on this switch and only then pushes
		/// the message counts to the data pump. An unknown name or a null name sends nothing.
		/// </summary>
		public void DecodeVoiceMailBox(int switchIdentifier, DateTime eventTime, data.objects.VoiceMailInfo.VoiceMailBox anEntry, uint transactionNumber, bool deleting)
		{
			if (anEntry != null) {
				if (anEntry.name != null) {
					int voiceDeviceId = 0;
					if (!(this.CurrentDeviceHandler.GetHuntGroupId(switchIdentifier, anEntry.name.ToString(), false, out voiceDeviceId))) {
					} else {
						int newMessage = anEntry.numberNewMessages.getIntValue();
						int savedMessages = anEntry.numberSavedMessages.getIntValue();
						int oldMessages = anEntry.numberOldMessages.getIntValue();
						// The counts are passed in the order new, old, saved, which differs from
						// the order they are read in.
						this.CurrentDataPump.VoiceMailBoxMessageStatus(voiceDeviceId, newMessage, oldMessages, savedMessages);
					}
				}
			}
		}
		/// <summary>
		/// Traces the entry as "name,number,type", then builds a membership notification and
		/// dispatches it with the agent hunt group state. For entry type code 2 a comma is added,
		/// followed by the group members when that list is non-empty. For example a type-2 entry
		/// with no members traces with a trailing comma.
		/// </summary>
		public void DecodeDirectoryEntry(int switchIdentifier, DateTime eventTime, data.objects.Directory.DirectoryEntry anEntry, uint transactionNumber, bool deleting)
		{
			if (anEntry != null) {
				System.Text.StringBuilder res;
				res = new System.Text.StringBuilder();
				res.Append(anEntry.getName().ToString());
				res.Append(",");
				res.Append(anEntry.getNumber().ToString());
				res.Append(",");
				res.Append(anEntry.getEntryType().ToString());
				if (anEntry.getEntryType().equals(2)) {
					res.Append(",");
					if (anEntry.groupMembers != null) {
						if (anEntry.groupMembers.members != null) {
							if (!(anEntry.groupMembers.members.isEmpty())) {
								res.Append(anEntry.groupMembers.ToString());
							}
						}
					}
					TraceLogger.DataConnectorTrace(string.Format("{0} : {1}", this.HostIpAddress, res.ToString()));
				} else {
					TraceLogger.DataConnectorTrace(string.Format("{0} : {1}", this.HostIpAddress, res.ToString()));
				}
				res = null;
			}
			MembershipNotification notification = HuntGroupView.GetEntryNotification(this.CurrentSwitch, switchIdentifier, this.CurrentDeviceHandler, anEntry, deleting);
			AgentHuntGroupState fullState = HuntGroupView.DetermineAgentHuntGroupFromMembers(this.CurrentSwitch, this.CurrentDeviceHandler, anEntry);
			if (notification != null) {
				// The raw entry rides on the notification so PerformDirectoryEvent has the source
				// data.
				notification.MemberData = anEntry;
				this.PerformDirectoryEvent(notification, fullState, eventTime, transactionNumber);
			}
			if (notification != null) {
				// For HELP and NIGHTSERVICE notifications the named hunt group's members are
				// repopulated from this entry's group members. The active flag defaults to true
				// and is only recomputed from the switch owner when the entry has one.
				if (notification.Type == MembershipNotificationType.HELP || notification.Type == MembershipNotificationType.NIGHTSERVICE) {
					IHuntgroupNotification hunt = this.CurrentDeviceHandler.GetHuntGroupObject(notification.HuntGroupSwitchIdentifier, notification.HuntgroupName);
					if (hunt != null) {
						bool isActive = true;
						if (anEntry.scnOwner != null) {
							isActive = LogonView.ObtainSwitchActive(this.CurrentSwitch, anEntry.scnOwner);
						}
						HuntGroupView.PopulateMembers(this.CurrentSwitch, eventTime, transactionNumber, this.CurrentDeviceHandler, switchIdentifier, hunt.Name, hunt.Extension, hunt, hunt.SwitchIdentifier, anEntry.getGroupMembers(), deleting, isActive, true);
					}
				}
			}
		}
		/// <summary>
		/// Traces the member, builds a membership notification for it and dispatches it with the
		/// hunt group state; a null notification means nothing is dispatched.
		/// </summary>
		public void DecodeMember(int switchIdentifier, DateTime eventTime, data.objects.Directory.Member anEntry, uint transactionNumber, bool deleting)
		{
			TraceLogger.SSITrace(string.Format("DecodeMember - {0}", anEntry));
			if (anEntry != null) {
				MembershipNotification notification = HuntGroupView.GetMembershipNotification(this.CurrentSwitch, switchIdentifier, this.CurrentDeviceHandler, anEntry, deleting);
				AgentHuntGroupState fullState = HuntGroupView.DetermineAgentHuntGroupFromMembers(this.CurrentSwitch, this.CurrentDeviceHandler, anEntry);
				if (notification != null) {
					this.PerformDirectoryEvent(notification, fullState, eventTime, transactionNumber);
				}
			}
		}
		/// <summary>
		/// Sends a DIRECTORYENTRYUPDATE for the directory entry that owns this membership. It casts
		/// up two parent levels and carries the DirectoryEntryInfo as member data, with
		/// ExplicitlyDeleting false.
		/// </summary>
		public void DecodeGroupMembership(int switchIdentifier, DateTime eventTime, data.objects.Directory.GroupMembership anEntry, uint transactionNumber, bool deleting)
		{
			if (anEntry != null) {
				data.objects.Directory.DirectoryEntry directoryEntry = (data.objects.Directory.DirectoryEntry)anEntry.getParent();
				data.objects.Directory.DirectoryEntryInfo directoryEntryInfo = (data.objects.Directory.DirectoryEntryInfo)directoryEntry.getParent();
				MembershipNotification notification = new MembershipNotification();
				notification.Type = MembershipNotificationType.DIRECTORYENTRYUPDATE;
				notification.Deleting = deleting;
				notification.ExplicitlyDeleting = false;
				notification.MemberData = directoryEntryInfo;
				AgentHuntGroupState fullState = HuntGroupView.DetermineAgentHuntGroupFromMembers(this.CurrentSwitch, this.CurrentDeviceHandler, directoryEntry);
				this.PerformDirectoryEvent(notification, fullState, eventTime, transactionNumber);
			}
		}
		/// <summary>
		/// Same update as DecodeGroupMembership but raised on the info object itself, so
		/// ExplicitlyDeleting is true; the hunt group state comes from its entryInfo.
		/// </summary>
		public void DecodeDirectoryEntryInfo(int switchIdentifier, DateTime eventTime, data.objects.Directory.DirectoryEntryInfo anEntry, uint transactionNumber, bool deleting)
		{
			if (anEntry != null) {
				MembershipNotification notification = new MembershipNotification();
				notification.Type = MembershipNotificationType.DIRECTORYENTRYUPDATE;
				notification.Deleting = deleting;
				notification.ExplicitlyDeleting = true;
				notification.MemberData = anEntry;
				AgentHuntGroupState fullState = HuntGroupView.DetermineAgentHuntGroupFromMembers(this.CurrentSwitch, this.CurrentDeviceHandler, anEntry.entryInfo);
				this.PerformDirectoryEvent(notification, fullState, eventTime, transactionNumber);
			}
		}
		/// <summary>
		/// Dispatches a DIRECTORYMERGE with no member data and hunt group state None; DecodeMerge
		/// calls this when the directory size has changed.
		/// </summary>
		public void DecodeDirectory(int switchIdentifier, DateTime eventTime, uint transactionNumber, bool deleting)
		{
			MembershipNotification notification = new MembershipNotification();
			notification.Type = MembershipNotificationType.DIRECTORYMERGE;
			notification.Deleting = deleting;
			notification.ExplicitlyDeleting = false;
			this.PerformDirectoryEvent(notification, AgentHuntGroupState.None, eventTime, transactionNumber);
		}
		/// <summary>
		/// Stores the reason text under the switch id and the reason's index.
		/// </summary>
		public void DecodeReason(int switchIdentifier, data.objects.SystemInfo.ReasonCode anEntry, uint transactionNumber)
		{
			this.CurrentDeviceHandler.ReasonList.SetReason(switchIdentifier, anEntry.getIndex(), anEntry.reasonCode.text);
		}
		/// <summary>
		/// Passes the session's LastExtensionNumber by reference to PopulateLogon and stores back
		/// whatever value it leaves.
		/// </summary>
		public void DecodeTotalExtensions(int switchIdentifier)
		{
			int totalVoipUsersLicenced = this.CurrentSession.LastExtensionNumber;
			LogonView.PopulateLogon(this.CurrentSwitch, this.CurrentDeviceHandler.CurrentConfiguration.CurrentTime, this.CurrentDeviceHandler, ref totalVoipUsersLicenced, false);
			this.CurrentSession.LastExtensionNumber = totalVoipUsersLicenced;
		}
		/// <summary>
		/// For each extension entry without extensionInfo, raises an AccountStateChange for the
		/// user found by its default number. Entries with virtualExtension code 1 or 2 are
		/// excluded. The number keys must parse as an integer: "201" looks up extension 201, while
		/// "20A" fails to parse and the entry is skipped.
		/// </summary>
		public void DecodeExtensionGroup(int switchIdentifier, DateTime eventTime, ExtensionGroup anExtensionGroup, uint transactionNumber)
		{
			if (anExtensionGroup != null) {
				if (anExtensionGroup.getExtensions() != null) {
					if (!(anExtensionGroup.extensions.isEmpty())) {
						// Loops over an array taken from the map's values, not over the live
						// collection.
						object[] check = anExtensionGroup.extensions.values().toArray();
						foreach (data.objects.ExtensionGroup.ExtensionEntry extension in check) {
							if (extension.extensionInfo == null) {
								bool allowedReportPresence = true;
								if (extension.virtualExtension != null) {
									if (extension.virtualExtension.equals(2)) {
										allowedReportPresence = false;
									} else if (extension.virtualExtension.equals(1)) {
										allowedReportPresence = false;
									}
								}
								if (allowedReportPresence) {
									if (extension.defaultNumber != null) {
										if (!(string.IsNullOrEmpty(extension.defaultNumber.keys))) {
											string digits = extension.defaultNumber.keys;
											int extensionNumber = -1;
											if (int.TryParse(digits, out extensionNumber)) {
												IUserNotification userObjectFound = this.CurrentDeviceHandler.GetUserObject(switchIdentifier, string.Empty, extensionNumber, -1, -1, string.Empty, string.Empty, Galdevia.Sbcc.Devices.LogonState.NONE, true);
												if (userObjectFound != null) {
													this.c(this, UserChangeType.AccountStateChange, userObjectFound, string.Empty, (-1), string.Empty, string.Empty, string.Empty, eventTime, ((uint)(transactionNumber)));
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Looks up the user by the entry's default number as text and raises an AccountStateChange
		/// when found.
		/// </summary>
		public void DecodeExtensionEntry(int switchIdentifier, DateTime eventTime, ExtensionGroup.ExtensionEntry anEntry, uint transactionNumber, bool deleting)
		{
			if (anEntry != null) {
				if (anEntry.getDefaultNumber() != null) {
					IUserNotification userObjectFound = this.CurrentDeviceHandler.GetUserObjectByExtension(anEntry.getDefaultNumber().ToString());
					if (userObjectFound != null) {
						this.c(this, UserChangeType.AccountStateChange, userObjectFound, string.Empty, (-1), string.Empty, string.Empty, string.Empty, eventTime, ((uint)(transactionNumber)));
					}
				}
			}
		}
		/// <summary>
		/// Updates congestion for the line group that the trunk group belongs to. Each count that
		/// fails to parse becomes 0, since TryParse yields 0 on failure. A negative active count
		/// skips the update: counts "30", "28", "-1" return early, while "30", "28", "5" send (30,
		/// 28, 5).
		/// </summary>
		public void DecodeTrunkGroup(int switchIdentifier, data.objects.TrunkGroup referencedGroup)
		{
			if (referencedGroup != null) {
				PortGroup portGroup = referencedGroup.getParentPortGroup();
				string lineGroup = TrunkView.GetLineGroupName(switchIdentifier, this.CurrentDeviceHandler, portGroup, referencedGroup, null);
				string lgId = this.CurrentDeviceHandler.GetTrunkId(switchIdentifier, lineGroup);
				string tc = referencedGroup.getTrunkCount();
				int totalLines = 0;
				if (int.TryParse(tc, out totalLines)) {
				}
				string atc = referencedGroup.getAdminTrunkCount();
				int adminLines = 0;
				if (int.TryParse(atc, out adminLines)) {
				}
				string utc = referencedGroup.getUsedTrunkCount();
				int activeCalls = 0;
				if (int.TryParse(utc, out activeCalls)) {
				}
				if (activeCalls < 0)
					return;
				this.CurrentDeviceHandler.UpdateLineGroupCongestion(lineGroup, lgId, totalLines, adminLines, activeCalls);
			}
		}
		/// <summary>
		/// When session settings allow it, runs only PerformMergeEvent. Otherwise it compares the
		/// directory size with the last size stored for this switch id. The directory merge runs on
		/// first sight, on a changed size, or when no switch or directory is available. The
		/// knowledgebase update and post-initialisation run either way.
		/// </summary>
		public void DecodeMerge(int switchIdentifier, DateTime eventTime, uint transactionNumber)
		{
			if ((this.CurrentSession != null) && (this.CurrentSession.CurrentSettings != null) && (this.CurrentSession.CurrentSettings.AllowPerformMerge)) {
				this.PerformMergeEvent();
			} else {
				bool needsRetrieving = true;
				if (this.CurrentSwitch != null) {
					Directory dirCheck = this.CurrentSwitch.getDirectory();
					if (dirCheck != null) {
						if (dirCheck.directoryEntries != null) {
							int directoryCount = dirCheck.directoryEntries.size();
							if (this._lastDirectoryCount.ContainsKey(switchIdentifier)) {
								int storedCount = this._lastDirectoryCount[switchIdentifier];
								// Example: stored 120 and current 120 skips the directory merge;
								// current 121 stores 121 and merges.
								if (storedCount == directoryCount) {
									needsRetrieving = false;
								} else {
									this._lastDirectoryCount[switchIdentifier] = directoryCount;
									needsRetrieving = true;
								}
							} else {
								this._lastDirectoryCount.Add(switchIdentifier, directoryCount);
								needsRetrieving = true;
							}
						}
					}
				}
				TraceLogger.RTCEAgentTrace("Merge [" + switchIdentifier + "]");
				TraceLogger.RTCECallTrace("Merge [" + switchIdentifier + "]");
				if (needsRetrieving) {
					this.DecodeDirectory(switchIdentifier, eventTime, transactionNumber, false);
					this.CurrentSession.UpdateDatabaseKnowledgebase(switchIdentifier, true, true, false);
					this.CurrentSession.PopulatePostInitialisation();
				} else {
					this.CurrentSession.UpdateDatabaseKnowledgebase(switchIdentifier, true, true, false);
					this.CurrentSession.PopulatePostInitialisation();
				}
			}
		}
		/// <summary>
		/// Syncs a user with the extension's state. It first switches agent and user roles from the
		/// csr flag: an agent with csr false becomes a user, and a non-agent with csr true becomes
		/// an agent. It then decides whether the extension has a call and either queues an
		/// extension update or, for an agent, decodes its single call again.
		/// </summary>
		public void DecodeExtension(int switchIdentifier, DateTime eventTime, data.objects.Extension anExtension, uint transactionNumber)
		{
			if (anExtension != null) {
				IUserNotification userObject = null;
				if (anExtension.getUserName() != null) {
					userObject = this.CurrentDeviceHandler.GetUserObject(switchIdentifier, anExtension.getUserName().ToString());
				}
				if (userObject != null) {
					if (userObject.IsAgent) {
						if (anExtension.csr) {
						} else {
							this.TransitionFromAgentToUser(ref userObject, eventTime, transactionNumber);
						}
					} else {
						if (anExtension.csr) {
							this.TransitionFromUserToAgent(ref userObject, eventTime, transactionNumber);
						} else {
						}
					}
				} else {
					if (anExtension.getUserName() != null) {
						string userName = anExtension.getUserName().ToString();
						if (!(string.IsNullOrEmpty(userName))) {
							TraceLogger.RTCEVerboseAgentTrace(string.Format("Decode Extension : User not found - {0}", userName));
						}
					}
				}
				Galdevia.Sbcc.Devices.UserChangeType updateType = Galdevia.Sbcc.Devices.UserChangeType.None;
				bool hasCall = false;
				int cost = 0;
				System.Guid callId = System.Guid.Empty;
				SSIDecoder.ASyncCallStateManagement mgt;
				data.objects.Call callFound = null;
				if (anExtension.appearanceAndOrCallList != null) {
					if (!(anExtension.appearanceAndOrCallList.isEmpty())) {
						object[] calls = anExtension.appearanceAndOrCallList.values().toArray();
						// Each appearance with a call reference counts toward hasCall and cost,
						// unless the call's REnd state is code 21, 31 or 32. A reference that
						// fails to resolve or throws still counts. callFound and callId keep the
						// last resolved call.
						foreach (data.objects.Extension.AppearanceAndOrCall checkingCall in calls) {
							if (checkingCall != null) {
								if (checkingCall.call != null) {
									try {
										data.objects.Call candidateCall = (data.objects.Call)this.CurrentSwitch.getReferencedObject(checkingCall.call);
										if (candidateCall != null) {
											if ((candidateCall.rEnd != null) && (candidateCall.rEnd.endState != null)) {
												if (candidateCall.rEnd.endState.equals(21) || candidateCall.rEnd.endState.equals(31) || candidateCall.rEnd.endState.equals(32)) {
													continue;
												}
											}
										}
										callFound = candidateCall;
										if (callFound != null) {
											if (callFound.callId != null) {
												// The switch's integer call id is mapped to a GUID
												// so it can be compared with the user's LastCallId
												// below.
												callId = this.CurrentSession.CurrentCallEncoder.GetCallGuid(switchIdentifier, callFound.callId.getIntValue());
											}
										}
									} catch (System.Exception ex) {
										TraceLogger.LogException(ex);
										TraceLogger.RTCEVerboseCallTrace("Cannot retrieve call- " + checkingCall.call.ToString());
									}
									hasCall = true;
									cost = (cost + 1);
								}
							}
						}
					}
				}
				// With no counted call, these twinning and device-setting codes, or a missing idle
				// state or idle entry time, still mark the extension as having a call.
				if (anExtension.twinningType != null) {
					if (anExtension.twinningType.equals(3) || anExtension.twinningType.equals(1) || anExtension.twinningType.equals(2)) {
						if (anExtension.deviceSetting != null) {
							if (anExtension.deviceSetting.equals(5)) {
								hasCall = true;
							} else if (anExtension.deviceSetting.equals(4)) {
								hasCall = true;
							}
						}
					}
				}
				if (anExtension.idleExtensionState == null) {
					hasCall = true;
				}
				if (anExtension.idleEntryTime == null) {
					hasCall = true;
				}
				if (userObject != null) {
					// During a mobile call the result is replaced, not combined: if the mobile
					// call id is no longer among active calls, hasCall becomes false and the state
					// moves to PendingMerge. When not on a mobile call, having no call also sets
					// PendingMerge.
					if (userObject.CurrentMobileState == Galdevia.Sbcc.State.MobileState.MobileCall) {
						bool mobileCommCheckMore = this.FindMobileCall(userObject);
						if (mobileCommCheckMore) {
							hasCall = true;
							TraceLogger.RTCEVerboseAgentTrace(string.Format("Extension[Mobile Call In Progess] event {0} {1}", userObject.Name, userObject.CurrentMobileCallId));
						} else {
							hasCall = false;
							userObject.CurrentMobileState = Galdevia.Sbcc.State.MobileState.PendingMerge;
							TraceLogger.RTCEVerboseAgentTrace(string.Format("Extension[Mobile Call No longer in progess] event {0} {1}", userObject.Name, userObject.CurrentMobileCallId));
						}
					} else {
						if (!(hasCall)) {
							userObject.CurrentMobileState = Galdevia.Sbcc.State.MobileState.PendingMerge;
						}
					}
				}
				if (!(hasCall)) {
					if (userObject != null) {
						if (userObject.IsAgent) {
							if (anExtension.getUserName() != null) {
								TraceLogger.RTCEVerboseAgentTrace(string.Format("Agent[no calls] event {0}", anExtension.getUserName()));
							}
							mgt = this.RaiseExtensionNotificationInitialisationEvent(((long)(transactionNumber)));
							// A marker for this transaction is queued first; if
							// ProcessExtensionUpdate reports failure the queue is revived.
							if (!(this.ProcessExtensionUpdate(mgt, switchIdentifier, string.Empty, ref userObject, ref updateType, anExtension, eventTime, transactionNumber))) {
								this.ReviveQueue();
							}
							// Only agents have their held call count cleared after the update.
							userObject.HeldCall = 0;
						} else {
							if (anExtension.getUserName() != null) {
								TraceLogger.RTCEVerboseAgentTrace(string.Format("Extension[no calls] event {0}", anExtension.getUserName()));
							}
							mgt = this.RaiseExtensionNotificationInitialisationEvent(((long)(transactionNumber)));
							if (!(this.ProcessExtensionUpdate(mgt, switchIdentifier, string.Empty, ref userObject, ref updateType, anExtension, eventTime, transactionNumber))) {
								this.ReviveQueue();
							}
						}
					}
				} else {
					if (userObject != null) {
						if (userObject.IsAgent) {
							// An agent is re-decoded only when at most one call was counted and
							// its GUID differs from LastCallId. If hasCall came only from twinning
							// or idle fields, callFound is null and nothing is decoded.
							if (cost > 1) {
							} else {
								if (userObject.LastCallId != callId) {
									if (callFound != null) {
										this.DecodeCall(this.SwitchIdentifier, eventTime, null, callFound, transactionNumber);
									}
								}
							}
						}
					}
					if (anExtension.getUserName() != null) {
						TraceLogger.RTCEVerboseAgentTrace(string.Format("Extension[have call] event {0}", anExtension.getUserName()));
					}
				}
			}
		}
		/// <summary>
		/// Reports whether any active call on the switch has an integer id whose decimal text
		/// equals the user's CurrentMobileCallId; for example id 57 matches "57". A call that
		/// throws while being resolved is logged and the scan goes on.
		/// </summary>
		private bool FindMobileCall(IUserNotification userObject)
		{
			bool mobileCommCheckMore = false;
			if (this.CurrentSwitch.activeCalls != null) {
				if (this.CurrentSwitch.activeCalls.callList != null) {
					if (!(this.CurrentSwitch.activeCalls.callList.isEmpty())) {
						object[] callsToCheck = this.CurrentSwitch.activeCalls.callList.values().toArray();
						foreach (data.objects.CallList.CallInfo checkingCall in callsToCheck) {
							if (checkingCall != null) {
								try {
									data.objects.Call ccall = this.CurrentSwitch.getReferencedObject(checkingCall.callRef) as data.objects.Call;
									if (ccall != null) {
										if (ccall.callId.getIntValue().ToString().Equals(userObject.CurrentMobileCallId)) {
											mobileCommCheckMore = true;
										}
									}
								} catch (System.Exception ex) {
									TraceLogger.LogException(ex);
								}
							}
						}
					}
				}
			}
			return mobileCommCheckMore;
		}
		/// <summary>
		/// Queues an Extension-type marker for the transaction number and returns it, so the caller
		/// can attach the extension update to it.
		/// </summary>
		private SSIDecoder.ASyncCallStateManagement RaiseExtensionNotificationInitialisationEvent(long transactionNumber)
		{
			SSIDecoder.ASyncCallStateManagement toReturnReason = this.EnqueueMarkerItem(transactionNumber, AsynchType.Extension);
			return toReturnReason;
		}
	}
}
