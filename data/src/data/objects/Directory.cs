#pragma warning disable 1591

using System;
using System.Collections;
using System.Linq;
using System.Text;

using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
	/// <summary>
	/// Top-level directory object, decoded field by field from protocol messages. Each ID_ constant
	/// is the wire field number used in the decodeFields switch. Fields stay null or false until
	/// their field arrives.
	/// </summary>
	public class Directory : DataObject
	{
		
		
		//getConflictingDialplanAlarm() returns data.objects.Alarm.DuplicateEntries
		public const int ID_CONFLICTING_DIALPLAN_ALARM = 0x00000005;
		//getDirectoryEntries() returns data.objects.Directory.DirectoryEntriesList
		public const int ID_DIRECTORY_ENTRIES = 0x00000003;
		//getDirectorySources() returns data.objects.Directory.DirectorySourcesList
		public const int ID_DIRECTORY_SOURCES = 0x00000007;
		//getDiscoveredSCNPeers() returns data.objects.Directory.DiscoveredSCNPeersList
		public const int ID_DISCOVERED_SCN_PEERS = 0x00000004;
		//getLastLDAPPollTime() returns data.basictypes.SwitchTime
		public const int ID_LAST_LDAP_POLL_TIME = 0x00000001;
		//getLDAPLinkInfo() returns data.objects.UpdownHistory
		public const int ID_LDAP_LINK_INFO = 0x00000002;
		//getLDAPServerAddress() returns data.basictypes.IPAddress
		public const int ID_LDAP_SERVER_ADDRESS = 0x00000000;
		//isPingServer() returns bool
		public const int ID_PING_SERVER = 0x00000006;
		//getPlatformMaximum() returns data.basictypes.Cardinal
		public const int ID_PLATFORM_MAXIMUM = 0x00000008;
		private const long serialVersionUID = 1L;
		public Alarm.DuplicateEntries conflictingDialplanAlarm;
		public Directory.DirectoryEntriesList directoryEntries;
		public Directory.DirectorySourcesList directorySources;
		public Directory.DiscoveredSCNPeersList discoveredSCNPeers;
		public data.basictypes.SwitchTime lastLDAPPollTime;
		public UpdownHistory lDAPLinkInfo;
		public data.basictypes.IPAddress lDAPServerAddress;
		public bool pingServer;
		public data.basictypes.Cardinal platformMaximum;
		public Directory()
		{
			lDAPServerAddress = null;
			lastLDAPPollTime = null;
			lDAPLinkInfo = null;
			directoryEntries = null;
			discoveredSCNPeers = null;
			conflictingDialplanAlarm = null;
			pingServer = false;
			directorySources = null;
			platformMaximum = null;
		}
		public Directory(int index)
			: base(index)
		{
			this.lDAPServerAddress = null;
			this.lastLDAPPollTime = null;
			this.lDAPLinkInfo = null;
			this.directoryEntries = null;
			this.discoveredSCNPeers = null;
			this.conflictingDialplanAlarm = null;
			this.pingServer = false;
			this.directorySources = null;
			this.platformMaximum = null;
		}
		/// <summary>
		/// Decodes one field into this object. For reference-object messages on embedded or list
		/// fields, it returns the decoded referenced object instead of storing it. Otherwise it
		/// returns null. Unknown field IDs and format errors are logged and rethrown as
		/// SSACommException UNKNWON_FIELD, and object-creation failures as OBJECT_NOT_CREATED.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					
					case ID_LDAP_SERVER_ADDRESS: 
						lDAPServerAddress = decodeIPAddressField(field, data, message);
						break;
					
					case ID_LAST_LDAP_POLL_TIME: 
						lastLDAPPollTime = decodeSwitchTimeField(field, data, message);
						break;
					
					case ID_LDAP_LINK_INFO: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, lDAPLinkInfo);
						}
						lDAPLinkInfo = (UpdownHistory) decodeEmbeddedObjectField(data, message, lDAPLinkInfo, typeof(UpdownHistory).FullName);
						break;
					
					case ID_DIRECTORY_ENTRIES: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, directoryEntries);
						}
						directoryEntries = (Directory.DirectoryEntriesList) decodeListField(field, data, message, directoryEntries, typeof(Directory.DirectoryEntriesList).FullName);
						break;
					
					case ID_DISCOVERED_SCN_PEERS: 
						// For peers only, any failure while decoding a reference object is
						// swallowed, and null is returned instead of an exception.
						if (message.isGetRefObject())
						{
							try
							{
								return decodeGetRefObjectMessage(data, discoveredSCNPeers);
							}
							catch (Exception)
							{
							}
							return null;
						}
						discoveredSCNPeers = (Directory.DiscoveredSCNPeersList) decodeListField(field, data, message, discoveredSCNPeers, typeof(Directory.DiscoveredSCNPeersList).FullName);
						break;
					
					case ID_CONFLICTING_DIALPLAN_ALARM: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, conflictingDialplanAlarm);
						}
						conflictingDialplanAlarm = (Alarm.DuplicateEntries) decodeEmbeddedObjectField(data, message, conflictingDialplanAlarm, typeof(Alarm.DuplicateEntries).FullName);
						break;
					
					case ID_PING_SERVER: 
						pingServer = decodeBooleanField(field, data, message);
						break;
					
					case ID_DIRECTORY_SOURCES: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, directorySources);
						}
						directorySources = (Directory.DirectorySourcesList) decodeListField(field, data, message, directorySources, typeof(Directory.DirectorySourcesList).FullName);
						// The total must be recomputed after every sources decode, because
						// decodeListField may replace or merge entries and leave the previous
						// total stale.
						updateAndAddTotal();
						break;
					
					case ID_PLATFORM_MAXIMUM: 
						platformMaximum = decodeCardinalField(field, data, message);
						break;
					
					default: 
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
					
				}
			}
			catch (data.basictypes.MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
			}
			catch (CreateObjectException e)
			{
				TraceLogger.LogException(e);
				throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
			}
			return null;
		}
		
		//
		//	method: getConflictingDialplanAlarm
		//	getter method for attribute: conflictingDialplanAlarm
		//	return conflictingDialplanAlarm - data.objects.Alarm.DuplicateEntries
		//
		public virtual Alarm.DuplicateEntries getConflictingDialplanAlarm()
		{
			return conflictingDialplanAlarm;
		}
		
		//
		//	method: getDirectoryEntries
		//	getter method for attribute: directoryEntries
		//	return directoryEntries - data.objects.Directory.DirectoryEntriesList
		//
		public virtual Directory.DirectoryEntriesList getDirectoryEntries()
		{
			return directoryEntries;
		}
		
		//
		//	method: getDirectorySources
		//	getter method for attribute: directorySources
		//	return directorySources - data.objects.Directory.DirectorySourcesList
		//
		public virtual Directory.DirectorySourcesList getDirectorySources()
		{
			return directorySources;
		}
		
		//
		//	method: getDiscoveredSCNPeers
		//	getter method for attribute: discoveredSCNPeers
		//	return discoveredSCNPeers - data.objects.Directory.DiscoveredSCNPeersList
		//
		public virtual Directory.DiscoveredSCNPeersList getDiscoveredSCNPeers()
		{
			return discoveredSCNPeers;
		}
		
		//
		//	method: getFilteredEntryCount
		//	calculate and returns filtered entry count.
		//	param local - bool
		//	param user - bool
		//	return entry count - int
		//
		public virtual int getFilteredEntryCount(bool local, bool user)
		{
			int iRet = 0;
			if (directoryEntries != null)
			{
				// The snapshot array keeps a concurrent decode that changes the list from breaking
				// the enumeration.
				object[] entries = directoryEntries.Values.ToArray();
				foreach (Directory.DirectoryEntryInfo entryInfo in entries)
				{
					if (entryInfo == null)
						continue;
					Directory.DirectoryEntry entry = entryInfo.getEntryInfo();
					if (entry == null)
						continue;
					bool bIsUser = false;
					bool bIsLocal = false;
					// is type user?
					if (entry.entryType != null && entry.entryType.equals(1))
						bIsUser = true;
					// is local?
					if (entry.scnOwner == null)
						bIsLocal = true;
					if (local == bIsLocal && user == bIsUser)
						iRet++;
				}
			}
			return iRet;
		}
		
		//
		//	method: getLastLDAPPollTime
		//	getter method for attribute: lastLDAPPollTime
		//	return lastLDAPPollTime - data.basictypes.SwitchTime
		//
		public virtual data.basictypes.SwitchTime getLastLDAPPollTime()
		{
			return lastLDAPPollTime;
		}
		
		//
		//	method: getLDAPLinkInfo
		//	getter method for attribute: lDAPLinkInfo
		//	return lDAPLinkInfo - data.objects.UpdownHistory
		//
		public virtual UpdownHistory getLDAPLinkInfo()
		{
			return lDAPLinkInfo;
		}
		
		//
		//	method: getLDAPServerAddress
		//	getter method for attribute: lDAPServerAddress
		//	return lDAPServerAddress - data.basictypes.IPAddress
		//
		public virtual data.basictypes.IPAddress getLDAPServerAddress()
		{
			return lDAPServerAddress;
		}
		
		//
		//	method: getPlatformMaximum
		//	getter method for attribute: platformMaximum
		//	return platformMaximum - data.basictypes.Cardinal
		//
		public virtual data.basictypes.Cardinal getPlatformMaximum()
		{
			return platformMaximum;
		}
		
		//
		//	method: isPingServer
		//	getter method for attribute: pingServer
		//	return pingServer - bool
		//
		public virtual bool isPingServer()
		{
			return pingServer;
		}
		
		//
		//	method: ToString
		//	override by derived classes
		//	public method dumps the attribute values and returns a string.
		//	return String - the output string
		//
		public override System.String ToString()
		{
			StringBuilder sbuf = new StringBuilder();
			
			sbuf.Append("Index: ");
			sbuf.Append(getIndex());
			
			if (this.lDAPServerAddress != null)
			{
				sbuf.Append(", LDAPServerAddress: ");
				sbuf.Append(this.lDAPServerAddress.ToString());
			}
			
			if (lastLDAPPollTime != null)
			{
				sbuf.Append(", LastLDAPPollTime: ");
				sbuf.Append(this.lastLDAPPollTime.ToString());
			}
			
			if (this.lDAPLinkInfo != null)
			{
				sbuf.Append(", LDAPLinkInfo: (");
				sbuf.Append(this.lDAPLinkInfo.ToString());
				sbuf.Append(")\n");
			}
			
			if (this.directoryEntries != null)
			{
				sbuf.Append(", DirectoryEntries: (");
				sbuf.Append(this.directoryEntries.ToString());
				sbuf.Append(")\n");
			}
			
			if (this.discoveredSCNPeers != null)
			{
				sbuf.Append(", DiscoveredSCNPeers: (");
				sbuf.Append(this.discoveredSCNPeers.ToString());
				sbuf.Append(")\n");
			}
			
			if (this.conflictingDialplanAlarm != null)
			{
				sbuf.Append(", ConflictingDialplanAlarm: (");
				sbuf.Append(this.conflictingDialplanAlarm.ToString());
				sbuf.Append(")\n");
			}
			
			sbuf.Append(", PingServer: ");
			sbuf.Append(this.pingServer);
			
			if (this.directorySources != null)
			{
				sbuf.Append(", DirectorySources: (");
				sbuf.Append(this.directorySources.ToString());
			}
			
			if (this.platformMaximum != null)
			{
				sbuf.Append(", PlatformMaximum: ");
				sbuf.Append(this.platformMaximum.ToString());
			}
			
			return sbuf.ToString();
		}
		
		/// <summary>
		/// Rebuilds the synthetic total row, keyed and typed as source type 4, in directorySources.
		/// Its running value is the sum of running over every other source whose type and running
		/// are set, and its maximum is platformMaximum. Example: sources running 120 and 30 give a
		/// total of 150. An existing type-4 row is skipped during summing, so its own earlier value
		/// is never added again.
		/// </summary>
		private void updateAndAddTotal()
		{
			int iTotal = 0;
			if (directorySources != null)
			{
				bool totalDirFound = false;
				object[] sources = directorySources.Values.ToArray();
				foreach (Directory.DirectorySourceInfo sourceInfo in sources)
				{
					if (sourceInfo == null)
						continue;
					Directory.DirectorySource source = sourceInfo.getSourceInfo();
					if (source == null || source.getSourceType() == null)
						continue;
					
					// The type-4 record is the total itself. Adding it would double the count on
					// every re-decode, so it is only noted here.
					if (source.getSourceType().equals(4))
					{
						totalDirFound = true;
						continue;
					}
					// for all others (not the total record), sum up.
					if (source.getRunning() != null)
						iTotal += source.getRunning().getIntValue();				
				}
				// With no total row found, a new one is built at key 4 and inserted after its
				// values are set. Otherwise the row stored under key 4 is reused in place, which
				// assumes the total row lives at key 4.
				Directory.DirectorySourceInfo info = null;
				if (!totalDirFound)
				{
					info = new Directory.DirectorySourceInfo(4);
					info.sourceInfo = new Directory.DirectorySource();
					info.sourceInfo.sourceType = new data.enums.DirectorySourceTypeEnum();
					info.sourceInfo.sourceType.setValue(4);
				}
				else
				{
					info = directorySources.getElement(4);
				}
				// A total of zero is still written when no source reports running, so the total
				// row always carries a Cardinal value after this call.
				info.sourceInfo.running = new data.basictypes.Cardinal(iTotal);
				// This reads platformMaximum as it stands now. If ID_PLATFORM_MAXIMUM is decoded
				// after the sources, the total keeps the older maximum until the sources are
				// decoded again.
				info.sourceInfo.maximum = getPlatformMaximum();
				if (!totalDirFound)
					directorySources.put(4, info);
			}
		}
		
		///<summary>
		/// 
		///Directory objectlist is sorted with index
		///
		///</summary>
		public class DirectoryEntriesList : SortedDataObjectList
		{
			private const long serialVersionUID = 8081913856987233804L;

			
			//
			//	method: decodeFields
			//	override by derived class.
			//	Provide implementation to decode attributes from raw data.
			//	param data - BitArray
			//	param message - data.enums.SSIMessagesEnum
			//	param index - data.basictypes.Cardinal
			//
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						try
						{
							return decodeGetRefObjectMessage(data, index.getIntValue());
						}
						catch (Exception)
						{
						}
						return null;
					}
					decodeListField(data, message, typeof(Directory.DirectoryEntryInfo).FullName, index.getIntValue());
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			/// <summary>
			/// Casts the stored value, so a non-entry object under this key throws
			/// InvalidCastException.
			/// </summary>
			public virtual Directory.DirectoryEntryInfo getElement(int key)
			{
				return (Directory.DirectoryEntryInfo) this[key];
			}
			
			/// <summary>
			/// Records are separated by newlines, with none after the last one. An empty list gives
			/// an empty string.
			/// </summary>
			public override System.String ToString()
			{
				System.Text.StringBuilder sbuf = new System.Text.StringBuilder();
				
				if (!this.Count.Equals(0))
				{
					object[] records = Values.ToArray();
					for (int i = 0; i < records.Length; i++)
					{
						sbuf.Append(((DirectoryEntryInfo)records[i]).ToString());
						
						if (i < records.Length - 1)
							sbuf.Append("\n");
					}
				}
				return sbuf.ToString();
			}
		}
		
		///<summary>
		/// 
		///		entry-number        KEYPADSEQUENCE    ID 0x00000072
		///		entry-name          SSISTRING         ID 0x00000073
		///		entry-type          ENUMERATED        ID 0x00000074
		///		entry-scn-owner     REF               ID 0x00000075
		///		entry-guid          GUID              ID 0x00000081
		///		entry-group-members DATAOBJECT        ID 0x00000082
		///		entry-force-login   BOOLEAN           ID 0x00000083
		///		entry-login-code    KEYPADSEQUENCE    ID 0x00000084
		///		entry-scn-location  REF               ID 0x00000105
		///		entry-csr           BOOLEAN           ID 0x00000088
		///		entry-service-mode  ENUMERATED        ID 0x00000090
		///		entry-queue-mode    ENUMERATED        ID 0x00000092
		///		entry-agent-alarm   DATAOBJECT        ID 0x00000076
		///		user-presence       ENUMERATED        ID 0x00000085
		///
		///</summary>
		public class DirectoryEntry : DataObject
		{
			
			//getAgentAlarm() returns data.objects.Alarm.AgentAlarm
			public const int ID_AGENT_ALARM = 0x0000000c;
			//isCSR() returns bool
			public const int ID_CSR = 0x00000009;
			//getEntryType() returns enums.DirectoryEntryTypeEnum
			public const int ID_ENTRY_TYPE = 0x00000002;
			//isForceLogin() returns bool
			public const int ID_FORCE_LOGIN = 0x00000006;
			//getGroupMembers() returns data.objects.Directory.GroupMembership
			public const int ID_GROUP_MEMBERS = 0x00000005;
			//getGUID() returns data.basictypes.GUID
			public const int ID_GUID = 0x00000004;
			//getLoginCode() returns data.basictypes.KeypadSequence
			public const int ID_LOGIN_CODE = 0x00000007;
			//getName() returns data.basictypes.SSIString
			public const int ID_NAME = 0x00000001;
			//getNumber() returns data.basictypes.KeypadSequence
			public const int ID_NUMBER = 0x00000000;
			//getQueueMode() returns enums.DirectoryEntryQueueModeEnum
			public const int ID_QUEUE_MODE = 0x0000000b;
			//getSCNLocation() returns data.objects.Identifier
			public const int ID_SCN_LOCATION = 0x00000008;
			//getSCNOwner() returns data.objects.Identifier
			public const int ID_SCN_OWNER = 0x00000003;
			//getServiceMode() returns enums.DirectoryEntryServiceModeEnum
			public const int ID_SERVICE_MODE = 0x0000000a;
			//getUserPresence() returns enums.DirectoryEntryUserPresenceEnum
			public const int ID_USER_PRESENCE = 0x0000000d;
			private const long serialVersionUID = 1L;
			public Alarm.AgentAlarm agentAlarm;
			public bool csr;
			public data.enums.DirectoryEntryTypeEnum entryType;
			public bool forceLogin;
			public Directory.GroupMembership groupMembers;
			public data.basictypes.GUID gUID;
			public data.basictypes.KeypadSequence loginCode;
			public data.basictypes.SSIString name;
			public data.basictypes.KeypadSequence number;
			public data.enums.DirectoryEntryQueueModeEnum queueMode;
			public Identifier scnLocation;
			public Identifier scnOwner;
			public data.enums.DirectoryEntryServiceModeEnum serviceMode;
			public data.enums.DirectoryEntryUserPresenceEnum userPresence;
			public DirectoryEntry()
			{
				number = null;
				name = null;
				entryType = null;
				scnOwner = null;
				gUID = null;
				groupMembers = null;
				forceLogin = false;
				loginCode = null;
				scnLocation = null;
				csr = false;
				serviceMode = null;
				queueMode = null;
				agentAlarm = null;
				userPresence = null;
			}
			public DirectoryEntry(int index)
				: base(index)
			{
				this.number = null;
				this.name = null;
				this.entryType = null;
				this.scnOwner = null;
				this.gUID = null;
				this.groupMembers = null;
				this.forceLogin = false;
				this.loginCode = null;
				this.scnLocation = null;
				this.csr = false;
				this.serviceMode = null;
				this.queueMode = null;
				this.agentAlarm = null;
				this.userPresence = null;
			}
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_NUMBER: 
							number = decodeKeypadSequenceField(field, data, message);
							break;
						
						// When a name already exists, decodes the new one and records the old and
						// new text through setChangeValue, but only when they differ. The very
						// first name is stored without a change record.
						case ID_NAME: 
							// try to trace entry name change and save it
							string sOldName = string.Empty;
							if (name != null)
							{
								sOldName = name.ToString();
								name = decodeSSIStringField(field, data, message);
								if (name != null)
								{
									string sNewName = name.ToString();
									if (!sOldName.Equals(sNewName))
									{
										setChangeValue(field.getIntValue(), sOldName, sNewName);
									}
								}
							}
							else
							{
								name = decodeSSIStringField(field, data, message);
							}
							break;
						
						case ID_ENTRY_TYPE: 
							entryType = (data.enums.DirectoryEntryTypeEnum) decodeEnumField(field, data, message, typeof(data.enums.DirectoryEntryTypeEnum).FullName);
							break;
						
						case ID_SCN_OWNER: 
							scnOwner = decodeRefField(field, data, message);
							break;
						
						case ID_GUID: 
							gUID = decodeGUIDField(field, data, message);
							break;
						
						// After the embedded members decode, the field value is set to 1 so
						// readers of this field ID get a value instead of null.
						case ID_GROUP_MEMBERS: 
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, groupMembers);
							}
							groupMembers = (Directory.GroupMembership) decodeEmbeddedObjectField(data, message, groupMembers, typeof(Directory.GroupMembership).FullName);
							// get rid of potential NULL exception on GUI
							this.setValue(field.getIntValue(), 1);
							break;
						
						case ID_FORCE_LOGIN: 
							forceLogin = decodeBooleanField(field, data, message);
							break;
						
						case ID_LOGIN_CODE: 
							loginCode = decodeKeypadSequenceField(field, data, message);
							break;
						
						case ID_SCN_LOCATION: 
							scnLocation = decodeRefField(field, data, message);
							break;
						
						case ID_CSR: 
							csr = decodeBooleanField(field, data, message);
							break;
						
						case ID_SERVICE_MODE: 
							serviceMode = (data.enums.DirectoryEntryServiceModeEnum) decodeEnumField(field, data, message, typeof(data.enums.DirectoryEntryServiceModeEnum).FullName);
							break;
						
						case ID_QUEUE_MODE: 
							queueMode = (data.enums.DirectoryEntryQueueModeEnum) decodeEnumField(field, data, message, typeof(data.enums.DirectoryEntryQueueModeEnum).FullName);
							break;
						
						case ID_AGENT_ALARM: 
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, agentAlarm);
							}
							agentAlarm = (Alarm.AgentAlarm) decodeEmbeddedObjectField(data, message, agentAlarm, typeof(Alarm.AgentAlarm).FullName);
							break;
						
						case ID_USER_PRESENCE: 
							userPresence = (data.enums.DirectoryEntryUserPresenceEnum) decodeEnumField(field, data, message, typeof(data.enums.DirectoryEntryUserPresenceEnum).FullName);
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			//
			//	method: getAgentAlarm
			//	getter method for attribute: agentAlarm
			//	return agentAlarm - data.objects.Alarm.AgentAlarm
			//
			public virtual Alarm.AgentAlarm getAgentAlarm()
			{
				return agentAlarm;
			}
			
			/// <summary>
			/// Joins number and name as "number, name". Either part may be missing, and an empty
			/// name is left out. Example: number 201 and name Sales give "201, Sales". With neither
			/// set, it returns an empty string.
			/// </summary>
			public virtual System.String getEntryText()
			{
				System.Text.StringBuilder sbuf = new System.Text.StringBuilder();
				if (number != null)
				{
					sbuf.Append(number);
				}
				if (name != null && name.ToString().Length > 0)
				{
					if (sbuf.Length > 0)
						sbuf.Append(", ");
					sbuf.Append(name);
				}
				return sbuf.ToString();
			}
			
			//
			//	method: getEntryType
			//	getter method for attribute: entryType
			//	return entryType - enums.DirectoryEntryTypeEnum
			//
			public virtual data.enums.DirectoryEntryTypeEnum getEntryType()
			{
				return entryType;
			}
			
			//
			//	method: getGroupMembers
			//	getter method for attribute: groupMembers
			//	return groupMembers - data.objects.Directory.GroupMembership
			//
			public virtual Directory.GroupMembership getGroupMembers()
			{
				return groupMembers;
			}
			
			//
			//	method: getGUID
			//	getter method for attribute: gUID
			//	return gUID - data.basictypes.GUID
			//
			public virtual data.basictypes.GUID getGUID()
			{
				return gUID;
			}
			
			//
			//	method: getLoginCode
			//	getter method for attribute: loginCode
			//	return loginCode - data.basictypes.KeypadSequence
			//
			public virtual data.basictypes.KeypadSequence getLoginCode()
			{
				return loginCode;
			}
			
			//
			//	method: getName
			//	getter method for attribute: name
			//	return name - data.basictypes.SSIString
			//
			public virtual data.basictypes.SSIString getName()
			{
				return name;
			}
			
			//
			//	method: getNumber
			//	getter method for attribute: number
			//	return number - data.basictypes.KeypadSequence
			//
			public virtual data.basictypes.KeypadSequence getNumber()
			{
				return number;
			}
			
			//
			//	method: getQueueMode
			//	getter method for attribute: queueMode
			//	return queueMode - enums.DirectoryEntryQueueModeEnum
			//
			public virtual data.enums.DirectoryEntryQueueModeEnum getQueueMode()
			{
				return queueMode;
			}
			
			//
			//	method: getSCNLocation
			//	getter method for attribute: scnLocation
			//	return scnLocation - data.objects.Identifier
			//
			public virtual Identifier getSCNLocation()
			{
				return scnLocation;
			}
			
			//
			//	method: getSCNOwner
			//	getter method for attribute: scnOwner
			//	return scnOwner - data.objects.Identifier
			//
			public virtual Identifier getSCNOwner()
			{
				return scnOwner;
			}
			
			//
			//	method: getServiceMode
			//	getter method for attribute: serviceMode
			//	return serviceMode - enums.DirectoryEntryServiceModeEnum
			//
			public virtual data.enums.DirectoryEntryServiceModeEnum getServiceMode()
			{
				return serviceMode;
			}
			
			//
			//	method: getUserPresence
			//	getter method for attribute: userPresence
			//	return userPresence - enums.DirectoryEntryUserPresenceEnum
			//
			public virtual data.enums.DirectoryEntryUserPresenceEnum getUserPresence()
			{
				return userPresence;
			}
			
			//
			//	method: isCSR
			//	getter method for attribute: csr
			//	return csr - bool
			//
			public virtual bool isCSR()
			{
				return csr;
			}
			
			//
			//	method: isForceLogin
			//	getter method for attribute: forceLogin
			//	return forceLogin - bool
			//
			public virtual bool isForceLogin()
			{
				return forceLogin;
			}

			//
			//	method: ToString
			//	override by derived classes
			//	public method dumps the attribute values and returns a string.
			//	return String - the output string
			//
			public override System.String ToString()
			{
				StringBuilder sbuf = new StringBuilder();
				
				sbuf.Append("Index: ");
				sbuf.Append(getIndex());
				if (this.number != null)
				{
					sbuf.Append(", Number: ");
					sbuf.Append(this.number.ToString());
				}
				
				if (this.name != null)
				{
					sbuf.Append(", Name: ");
					sbuf.Append(this.name.ToString());
				}
				
				if (this.entryType != null)
				{
					sbuf.Append(", EntryType: ");
					sbuf.Append(this.entryType.ToString());
				}
				
				if (this.scnOwner != null)
				{
					sbuf.Append(", SCNOwner: ");
					sbuf.Append(this.scnOwner.ToString());
				}
				
				if (this.gUID != null)
				{
					sbuf.Append(", GUID: ");
					sbuf.Append(this.gUID.ToString());
				}
				
				if (this.groupMembers != null)
				{
					sbuf.Append(", GroupMembers: (");
					sbuf.Append(this.groupMembers.ToString());
					sbuf.Append(")\n");
				}
				sbuf.Append(", ForceLogin: ");
				sbuf.Append(this.forceLogin);
				
				if (this.loginCode != null)
				{
					sbuf.Append(", LoginCode: ");
					sbuf.Append(this.loginCode.ToString());
				}
				
				if (this.scnLocation != null)
				{
					sbuf.Append(", SCNLocation: ");
					sbuf.Append(this.scnLocation.ToString());
				}
				sbuf.Append(", CSR: ");
				sbuf.Append(this.csr);
				
				if (this.serviceMode != null)
				{
					sbuf.Append(", ServiceMode: ");
					sbuf.Append(this.serviceMode.ToString());
				}
				
				if (this.queueMode != null)
				{
					sbuf.Append(", QueueMode: ");
					sbuf.Append(this.queueMode.ToString());
				}
				
				if (this.agentAlarm != null)
				{
					sbuf.Append(", AgentAlarm: ");
					sbuf.Append(this.agentAlarm.ToString());
				}
				
				if (this.userPresence != null)
				{
					sbuf.Append(", UserPresence: ");
					sbuf.Append(this.userPresence.ToString());
				}
				
				return sbuf.ToString();
			}
		}
		
		///<summary>
		/// 
		///		dir-entry-info      DATAOBJECT    ID 0x0000008c
		///
		///</summary>
		public class DirectoryEntryInfo : DataObject
		{
			//getEntryInfo() returns data.objects.Directory.DirectoryEntry
			public const int ID_ENTRY_INFO = 0x00000000;
			private const long serialVersionUID = 1L;
			public Directory.DirectoryEntry entryInfo;
			
			public DirectoryEntryInfo()
			{
				entryInfo = null;
			}
			public DirectoryEntryInfo(int index)
				: base(index)
			{
				this.entryInfo = null;
			}
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_ENTRY_INFO: 
							// Reference-object decode failures are swallowed here and null is
							// returned.
							if (message.isGetRefObject())
							{
								try
								{
									return decodeGetRefObjectMessage(data, entryInfo);
								}
								catch (Exception)
								{
								}
								return null;
							}
							entryInfo = (Directory.DirectoryEntry) decodeEmbeddedObjectField(data, message, entryInfo, typeof(Directory.DirectoryEntry).FullName);
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			//
			//	method: getEntryInfo
			//	getter method for attribute: entryInfo
			//	return entryInfo - data.objects.Directory.DirectoryEntry
			//
			public virtual Directory.DirectoryEntry getEntryInfo()
			{
				return entryInfo;
			}

			//
			//	method: ToString
			//	override by derived classes
			//	public method dumps the attribute values and returns a string.
			//	return String - the output string
			//
			public override System.String ToString()
			{
				StringBuilder sbuf = new StringBuilder();
				
				sbuf.Append("Index: ");
				sbuf.Append(getIndex());
				if (this.entryInfo != null)
				{
					sbuf.Append(", EntryInfo: (");
					sbuf.Append(this.entryInfo.ToString());
					sbuf.Append(")");
				}
				
				return sbuf.ToString();
			}
		}
		
		///<summary>
		/// 
		///		dir-source-type         ENUMERATED    ID 0x0000009f
		///		dir-source-running      CARDINAL      ID 0x000000a0
		///		dir-source-maximum      CARDINAL      ID 0x000000a1
		///		dir-source-last-update  TIME          ID 0x000000a2
		///		dir-source-status       ENUMERATED    ID 0x000000a3
		///		dir-source-imported     CARDINAL      ID 0x00000107
		///		dir-source-discarded    CARDINAL      ID 0x000000a4
		///
		///</summary>
		public class DirectorySource : DataObject
		{
			
			//getDiscarded() returns data.basictypes.Cardinal
			public const int ID_DISCARDED = 0x00000006;
			//getImported() returns data.basictypes.Cardinal
			public const int ID_IMPORTED = 0x00000005;
			//getLastUpdateTime() returns data.basictypes.SwitchTime
			public const int ID_LAST_SERVER_UPDATE = 0x00000003;
			//getMaximum() returns data.basictypes.Cardinal
			public const int ID_MAXIMUM = 0x00000002;
			//getRunning() returns data.basictypes.Cardinal
			public const int ID_RUNNING = 0x00000001;
			//getSourceType() returns enums.DirectorySourceTypeEnum
			public const int ID_SOURCE_TYPE = 0x00000000;
			//getUpdateStatus() returns enums.DirectorySourceUpdateStatusEnum
			public const int ID_UPDATE_STATUS = 0x00000004;
			private const long serialVersionUID = 1L;
			public data.basictypes.Cardinal discarded;
			public data.basictypes.Cardinal imported;
			public data.basictypes.SwitchTime lastUpdate;
			public data.basictypes.Cardinal maximum;
			public data.basictypes.Cardinal running;
			public data.enums.DirectorySourceTypeEnum sourceType;
			public data.enums.DirectorySourceUpdateStatusEnum updateStatus;
			public DirectorySource()
			{
				sourceType = null;
				running = null;
				maximum = null;
				lastUpdate = null;
				updateStatus = null;
				imported = null;
				discarded = null;
			}
			public DirectorySource(int index)
				: base(index)
			{
				this.sourceType = null;
				this.running = null;
				this.maximum = null;
				this.lastUpdate = null;
				this.updateStatus = null;
				this.imported = null;
				this.discarded = null;
			}
			/// <summary>
			/// Unlike most decoders here, format and creation errors are rethrown without logging
			/// the exception.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_SOURCE_TYPE: 
							sourceType = (data.enums.DirectorySourceTypeEnum) decodeEnumField(field, data, message, typeof(data.enums.DirectorySourceTypeEnum).FullName);
							break;
						
						case ID_RUNNING: 
							running = decodeCardinalField(field, data, message);
							break;
						
						case ID_MAXIMUM: 
							maximum = decodeCardinalField(field, data, message);
							break;
						
						case ID_LAST_SERVER_UPDATE: 
							lastUpdate = decodeSwitchTimeField(field, data, message);
							break;
						
						case ID_UPDATE_STATUS: 
							updateStatus = (data.enums.DirectorySourceUpdateStatusEnum) decodeEnumField(field, data, message, typeof(data.enums.DirectorySourceUpdateStatusEnum).FullName);
							break;
						
						case ID_IMPORTED: 
							imported = decodeCardinalField(field, data, message);
							break;
						
						case ID_DISCARDED: 
							discarded = decodeCardinalField(field, data, message);
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			//
			//	method: getDiscarded
			//	getter method for attribute: discarded
			//	return discarded - data.basictypes.Cardinal
			//
			public virtual data.basictypes.Cardinal getDiscarded()
			{
				return discarded;
			}
			
			//
			//	method: getImported
			//	getter method for attribute: imported
			//	return imported - data.basictypes.Cardinal
			//
			public virtual data.basictypes.Cardinal getImported()
			{
				return imported;
			}
			
			//
			//	method: getLastUpdateTime
			//	getter method for attribute: lastUpdate
			//	return lastUpdate - data.basictypes.SwitchTime
			//
			public virtual data.basictypes.SwitchTime getLastUpdateTime()
			{
				return lastUpdate;
			}
			
			//
			//	method: getMaximum
			//	getter method for attribute: maximum
			//	return maximum - data.basictypes.Cardinal
			//
			public virtual data.basictypes.Cardinal getMaximum()
			{
				return maximum;
			}
			
			//
			//	method: getRunning
			//	getter method for attribute: running
			//	return running - data.basictypes.Cardinal
			//
			public virtual data.basictypes.Cardinal getRunning()
			{
				return running;
			}
			
			//
			//	method: getSourceType
			//	getter method for attribute: sourceType
			//	return sourceType - enums.DirectorySourceTypeEnum
			//
			public virtual data.enums.DirectorySourceTypeEnum getSourceType()
			{
				return sourceType;
			}
			
			//
			//	method: getUpdateStatus
			//	getter method for attribute: updateStatus
			//	return updateStatus - enums.DirectorySourceUpdateStatusEnum
			//
			public virtual data.enums.DirectorySourceUpdateStatusEnum getUpdateStatus()
			{
				return updateStatus;
			}

			//
			//	method: ToString
			//	override by derived classes
			//	public method dumps the attribute values and returns a string.
			//	return String - the output string
			//
			public override System.String ToString()
			{
				StringBuilder sbuf = new StringBuilder();
				
				sbuf.Append("Index: ");
				sbuf.Append(getIndex());
				if (this.sourceType != null)
				{
					sbuf.Append(", SourceType: ");
					sbuf.Append(this.sourceType.ToString());
				}
				
				if (this.running != null)
				{
					sbuf.Append(", Running: ");
					sbuf.Append(this.running.ToString());
				}
				
				if (this.maximum != null)
				{
					sbuf.Append(", Maximum: ");
					sbuf.Append(this.maximum.ToString());
				}
				
				if (lastUpdate != null)
				{
					sbuf.Append(", LastUpdate: ");
					sbuf.Append(this.lastUpdate.ToString());
				}
				
				if (this.updateStatus != null)
				{
					sbuf.Append(", UpdateStatus: ");
					sbuf.Append(this.updateStatus.ToString());
				}
				
				if (this.imported != null)
				{
					sbuf.Append(", Imported: (");
					sbuf.Append(this.imported.ToString());
				}
				
				if (this.discarded != null)
				{
					sbuf.Append(", Discarded: ");
					sbuf.Append(this.discarded.ToString());
				}
				
				return sbuf.ToString();
			}
		}
		
		///<summary>
		/// 
		///		dir-source-info     DATAOBJECT    ID 0x000000a9
		///
		///</summary>
		public class DirectorySourceInfo : DataObject
		{
			//getSourceInfo() returns data.objects.Directory.DirectorySource
			public const int ID_SOURCE_INFO = 0x00000000;
			private const long serialVersionUID = 1L;
			public Directory.DirectorySource sourceInfo;
			
			public DirectorySourceInfo()
			{
				sourceInfo = null;
			}
			public DirectorySourceInfo(int index)
				: base(index)
			{
				this.sourceInfo = null;
			}
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_SOURCE_INFO: 
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, sourceInfo);
							}
							sourceInfo = (Directory.DirectorySource) decodeEmbeddedObjectField(data, message, sourceInfo, typeof(Directory.DirectorySource).FullName);
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			//
			//	method: getSourceInfo
			//	getter method for attribute: sourceInfo
			//	return sourceInfo - data.objects.Directory.DirectorySource
			//
			public virtual Directory.DirectorySource getSourceInfo()
			{
				return sourceInfo;
			}

			//
			//	method: ToString
			//	override by derived classes
			//	public method dumps the attribute values and returns a string.
			//	return String - the output string
			//
			public override System.String ToString()
			{
				System.String output = "Index: " + getIndex();
				
				if (this.sourceInfo != null)
				{
					output += ", SourceInfo: (" + this.sourceInfo.ToString() + ")";
				}
				
				return output;
			}
		}
		///<summary>
		/// 
		///Directory objectlist is sorted with index
		///
		///</summary>
		public class DirectorySourcesList : SortedDataObjectList
		{
			private const long serialVersionUID = 8081913856987233804L;
			
			//
			//	method: decodeFields
			//	override by derived class.
			//	Provide implementation to decode attributes from raw data.
			//	param data - BitArray
			//	param message - data.enums.SSIMessagesEnum
			//	param index - data.basictypes.Cardinal
			//
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, typeof(Directory.DirectorySourceInfo).FullName, index.getIntValue());
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException)
				{
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			/// <summary>
			/// Used to fetch the total row at key 4. This cast throws if the stored value is of
			/// another type.
			/// </summary>
			public virtual Directory.DirectorySourceInfo getElement(int key)
			{
				return (Directory.DirectorySourceInfo) this[key];
			}
			
			public override System.String ToString()
			{
				System.Text.StringBuilder sbuf = new System.Text.StringBuilder("");
				
				if (!this.Count.Equals(0))
				{
					object[] records = Values.ToArray();
					for (int i = 0; i < records.Length; i++)
					{
						sbuf.Append(((DirectorySourceInfo)records[i]).ToString());
						
						if (i < records.Length - 1)
							sbuf.Append("\n");
					}
				}
				return sbuf.ToString();
			}
		}
		
		///<summary>
		/// 
		///		discovered-entry-ip-address DATAOBJECT    ID 0x00000079
		///		discovered-entry-system-name SSISTRING     ID 0x0000007a
		///		discovered-entry-accessible BOOLEAN       ID 0x0000007b
		///
		///</summary>
		public class DiscoveredSCNPeer : DataObject
		{
			
			//isAccessible() returns bool
			public const int ID_ACCESSIBLE = 0x00000002;
			//getIPAddress() returns data.basictypes.IPAddress
			public const int ID_IP_ADDRESS = 0x00000000;
			//getSystemName() returns data.basictypes.SSIString
			public const int ID_SYSTEM_NAME = 0x00000001;
			private const long serialVersionUID = 1L;
			public bool accessible;
			public data.basictypes.IPAddress iPAddress;
			public data.basictypes.SSIString systemName;
			public DiscoveredSCNPeer()
			{
				iPAddress = null;
				systemName = null;
				accessible = false;
			}
			public DiscoveredSCNPeer(int index)
				: base(index)
			{
				this.iPAddress = null;
				this.systemName = null;
				this.accessible = false;
			}
			/// <summary>
			/// Only format errors are caught here. A CreateObjectException propagates unchanged.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_IP_ADDRESS: 
							iPAddress = decodeIPAddressField(field, data, message);
							break;
						
						case ID_SYSTEM_NAME: 
							systemName = decodeSSIStringField(field, data, message);
							break;
						
						case ID_ACCESSIBLE: 
							accessible = decodeBooleanField(field, data, message);
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				return null;
			}
			
			//
			//	method: getIPAddress
			//	getter method for attribute: iPAddress
			//	return iPAddress - data.basictypes.IPAddress
			//
			public virtual data.basictypes.IPAddress getIPAddress()
			{
				return iPAddress;
			}
			
			//
			//	method: getSystemName
			//	getter method for attribute: systemName
			//	return systemName - data.basictypes.SSIString
			//
			public virtual data.basictypes.SSIString getSystemName()
			{
				return systemName;
			}
			
			//
			//	method: isAccessible
			//	getter method for attribute: accessible
			//	return accessible - bool
			//
			public virtual bool isAccessible()
			{
				return accessible;
			}

			//
			//	method: ToString
			//	override by derived classes
			//	public method dumps the attribute values and returns a string.
			//	return String - the output string
			//
			public override System.String ToString()
			{
				StringBuilder sbuf = new StringBuilder();
				
				sbuf.Append("Index: ");
				sbuf.Append(getIndex());
				if (this.iPAddress != null)
				{
					sbuf.Append(", IPAddress: ");
					sbuf.Append(this.iPAddress.ToString());
				}
				
				if (this.systemName != null)
				{
					sbuf.Append(", SystemName: ");
					sbuf.Append(this.systemName.ToString());
				}
				sbuf.Append(", Accessible: ");
				sbuf.Append(this.accessible);
				
				return sbuf.ToString();
			}
		}
		///<summary>
		/// 
		///Directory objectlist is sorted with index
		///
		///</summary>
		public class DiscoveredSCNPeersList : SortedDataObjectList
		{
			private const long serialVersionUID = -8404422835643699579L;
			
			//
			//	method: decodeFields
			//	override by derived class.
			//	Provide implementation to decode attributes from raw data.
			//	param data - BitArray
			//	param message - data.enums.SSIMessagesEnum
			//	param index - data.basictypes.Cardinal
			//
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, typeof(Directory.DiscoveredSCNPeer).FullName, index.getIntValue());
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			public virtual Directory.DiscoveredSCNPeer getElement(int key)
			{
				return (Directory.DiscoveredSCNPeer) this[key];
			}
			
			public override System.String ToString()
			{
				System.Text.StringBuilder sbuf = new System.Text.StringBuilder();
				
				if (!this.Count.Equals(0))
				{
					object[] records = Values.ToArray();
					for (int i = 0; i < records.Length; i++)
					{
						sbuf.Append(((DiscoveredSCNPeer)records[i]).ToString());
						
						if (i < records.Length - 1)
							sbuf.Append("\n");
					}
				}
				return sbuf.ToString();
			}
		}
		///<summary>
		/// 
		///		group-membership-members OBJECTLIST    ID 0x0000008e
		///
		///</summary>
		public class GroupMembership : DataObject
		{
			//getMembers() returns data.objects.Directory.MembersList
			public const int ID_MEMBERS = 0x00000000;
			private const long serialVersionUID = 1L;
			public Directory.MembersList members;
			
			public GroupMembership()
			{
				members = null;
			}
			public GroupMembership(int index)
				: base(index)
			{
				this.members = null;
			}
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					if (field.getIntValue() == ID_MEMBERS)
					{
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, members);
						}
						members = (Directory.MembersList) decodeListField(field, data, message, members, typeof(Directory.MembersList).FullName);
					}
					else
					{
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			//
			//	method: getMembers
			//	getter method for attribute: members
			//	return members - data.objects.Directory.MembersList
			//
			public virtual Directory.MembersList getMembers()
			{
				return members;
			}

			//
			//	method: ToString
			//	override by derived classes
			//	public method dumps the attribute values and returns a string.
			//	return String - the output string
			//
			public override System.String ToString()
			{
				StringBuilder sbuf = new StringBuilder();
				
				sbuf.Append("Index: ");
				sbuf.Append(getIndex());
				if (this.members != null)
				{
					sbuf.Append(", Members: (");
					sbuf.Append(this.members.ToString());
					sbuf.Append(")");
				}
				
				return sbuf.ToString();
			}
		}
		
		///<summary>
		/// 
		///		group-member-info   REF           ID 0x00000086
		///		group-member-active BOOLEAN       ID 0x00000087
		///
		///</summary>
		public class Member : DataObject
		{
			
			//isActive() returns bool
			public const int ID_ACTIVE = 0x00000001;
			//getMemberInfo() returns data.objects.Identifier
			public const int ID_MEMBER_INFO = 0x00000000;
			//getToggleActive() returns data.objects.Command
			public const int ID_TOGGLE_ACTIVE = 0x00000002;
			private const long serialVersionUID = 1L;
			public bool active;
			public Identifier memberInfo;
			public Member()
			{
				memberInfo = null;
				active = false;
				toggleActive = null;
			}
			/// <summary>
			/// Unlike the default constructor, this one leaves toggleActive at its field default,
			/// which is null.
			/// </summary>
			public Member(int index)
				: base(index)
			{
				this.memberInfo = null;
				this.active = false;
			}
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_MEMBER_INFO: 
							memberInfo = decodeRefField(field, data, message);
							break;
						
						case ID_ACTIVE: 
							active = decodeBooleanField(field, data, message);
							break;
						
						case ID_TOGGLE_ACTIVE: 
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, toggleActive);
							}
							// The command field is decoded through decodeCommandField, with both
							// flag arguments false.
							toggleActive = decodeCommandField(data, message, toggleActive, typeof(Command).FullName, false, false);
							break;
						
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
						
					}
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			//
			//	method: getMemberInfo
			//	getter method for attribute: memberInfo
			//	return memberInfo - data.objects.Identifier
			//
			public virtual Identifier getMemberInfo()
			{
				return memberInfo;
			}
			
			//
			//	method: isActive
			//	getter method for attribute: active
			//	return active - bool
			//
			public virtual bool isActive()
			{
				return active;
			}
			
			// add toggle active contextual menu for GUI
			public virtual Command getToggleActive()
			{
				return toggleActive;
			}
			public Command toggleActive;
			//
			//	method: ToString
			//	override by derived classes
			//	public method dumps the attribute values and returns a string.
			//	return String - the output string
			//
			public override System.String ToString()
			{
				StringBuilder sbuf = new StringBuilder();
				
				sbuf.Append("Index: ");
				sbuf.Append(getIndex());
				if (this.memberInfo != null)
				{
					sbuf.Append(", MemberInfo: ");
					sbuf.Append(this.memberInfo.ToString());
				}
				sbuf.Append(", Active: ");
				sbuf.Append(this.active);
				if (this.toggleActive != null)
				{
					sbuf.Append(", ToggleActive: (");
					sbuf.Append(this.toggleActive.ToString());
					sbuf.Append(")\n");
				}
				
				return sbuf.ToString();
			}
		}
		
		///<summary>
		/// 
		///Entry member objectlist is sorted with index.
		///
		///</summary>
		public class MembersList : SortedDataObjectList
		{
			private const long serialVersionUID = 4098057323514812218L;

			
			//
			//	method: decodeFields
			//	override by derived class.
			//	Provide implementation to decode attributes from raw data.
			//	param data - BitArray
			//	param message - data.enums.SSIMessagesEnum
			//	param index - data.basictypes.Cardinal
			//
			public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, typeof(Directory.Member).FullName, index.getIntValue());
				}
				catch (data.basictypes.MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new comm.SSACommException(comm.SSACommException.UNKNWON_FIELD);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new comm.SSACommException(comm.SSACommException.OBJECT_NOT_CREATED);
				}
				return null;
			}
			
			public virtual Directory.Member getElement(int key)
			{
				return (Directory.Member) this[key];
			}
			
			public override System.String ToString()
			{
				System.Text.StringBuilder sbuf = new System.Text.StringBuilder();
				
				if (!this.Count.Equals(0))
				{
					object[] records = Values.ToArray();
					for (int i = 0; i < records.Length; i++)
					{
						sbuf.Append(((Member)records[i]).ToString());
						
						if (i < records.Length - 1)
							sbuf.Append("\n");
					}
				}
				return sbuf.ToString();
			}
		}
	}
}
