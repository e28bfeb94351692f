/*
 * Holds one port group, filled in one field at a time by decodeFields and then read back through
 * classifying predicates and label builders. decodeFields dispatches on a field id and stores a
 * module, base group, VoIP group, trunk group, digital trunk list, extension group, failure
 * history or one of two flags. The is* predicates classify the group by which of these fields are
 * non-null and by the analogue flag. getLineName, getModuleName and getModuleSlotAddress combine
 * localized DataProp strings with those fields to build display text. Until fields are decoded,
 * every object field is null and both flags are false, so every predicate that needs a field set
 * returns false.
 */
using System;
using System.Collections;
using System.Text;

using prop;
using comm;
using data.basictypes;
using data.enums;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
	/// <summary> This object models the <code>alPortGroup</code> object type <HR>
	///
	/// from textual convention: <tt>AlPortGroupType</tt> <HR>
	/// <pre>
	/// AlPortGroupType ::= SEQUENCE{
	/// 	index Cardinal OPTIONAL,  
	/// 	alPortGroupModuleType AlPortGroupModuleType OPTIONAL,  
	/// 	alPortGroupBase AlPortGroupBaseType OPTIONAL,  
	/// 	alPortGroupVoip AlPortGroupVoipType OPTIONAL,  
	/// 	alPortGroupAnalogue TruthValue OPTIONAL,  
	/// 	alPortGroupAnalogueOrVoipTrunkGroup AlTrunkGroupType OPTIONAL,  
	/// 	alPortGroupDigitalTrunkGroups alPortTrunkGroupsType OPTIONAL,
	/// 	alPortGroupExtensionsGroup AlPortGroupExtnsType OPTIONAL,
	/// 	alPortGroupVirtualExtensionGroup TruthValue OPTIONAL,  
	/// 	alPortGroupModuleFailureInfo alPortGroupModuleFailureInfoType OPTIONAL
	/// 	  }
	/// </pre>
	/// </summary>
	public class PortGroup : DataObject
	{
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isAnalogTrunkGroup()
		{
			// An analogue trunk needs the analogue flag and the single trunk group, with no VoIP
			// group and no digital list. isVoipTrunkGroup needs a VoIP group and a cleared flag,
			// so the two predicates never both return true.
			return voipGroup == null && analogueVoipTrunkGroup != null && digitalTrunkGroups == null && analogue;
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isAnalogue()
		{
			return analogue;
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isBaseGroup()
		{
			return (baseGroup != null);
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isDECTIPGroup()
		{
			// Each link of the chain is null-checked before getIntValue is called; a missing VoIP
			// group, group type or value gives false.
			return (getVoipGroup() != null && getVoipGroup().getIpGroupType() != null && (getVoipGroup().getIpGroupType().getValue() != null) && (getVoipGroup().getIpGroupType().getValue().getIntValue() == IpGroupTypeEnum.DECT_CARD));
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isDigitalTrunkGroup()
		{
			// Mirrors isAnalogTrunkGroup: only the digital list may be set, and the analogue flag
			// must be false.
			return voipGroup == null && analogueVoipTrunkGroup == null && (digitalTrunkGroups != null) && !analogue;
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isExtensionGroup()
		{
			return (extensionsGroup != null);
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isSIPDECTIPGroup()
		{
			// Same null-checked chain as isDECTIPGroup, but it compares against SIP_DECT_CARD.
			return (getVoipGroup() != null && getVoipGroup().getIpGroupType() != null && getVoipGroup().getIpGroupType().getValue() != null && getVoipGroup().getIpGroupType().getValue().getIntValue() == IpGroupTypeEnum.SIP_DECT_CARD);
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isSIPFamilyTrunkGroup()
		{
			bool isSIPFamily = false;
			// If any link of the type chain is missing, the switch is skipped and the result stays
			// false.
			if (getVoipGroup() != null && getVoipGroup().getIpGroupType() != null && getVoipGroup().getIpGroupType().getValue() != null)
			{
				int ipGroupType = getVoipGroup().getIpGroupType().getValue().getIntValue();
				switch (ipGroupType)
				{
					// Only these three IP group types count as SIP-family trunks; any other type
					// falls through the switch and leaves false.
					case IpGroupTypeEnum.ISDN_PRI_CCM_PSTN_SIP_TRUNK:  case IpGroupTypeEnum.ISDN_PRI_CCM_TIE_SIP_TRUNK:  case IpGroupTypeEnum.SIP_TRUNK:
						isSIPFamily = true;
						break;
				}
			}
			return isSIPFamily;
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isTrunkGroup()
		{
			// Broader than the specific trunk predicates, and the analogue flag is ignored. A
			// group with only a VoIP group set is a trunk here, yet isVoipTrunkGroup is false
			// because the trunk group is null.
			return (voipGroup != null || analogueVoipTrunkGroup != null || digitalTrunkGroups != null);
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isVirtualExtensionGroup()
		{
			return virtualExtensionGroup;
		}
		/// <returns>
		/// boolean
		/// </returns>
		public virtual bool isVoipTrunkGroup()
		{
			// Beyond the field pattern, the VoIP group itself must report isTrunk.
			return voipGroup != null && analogueVoipTrunkGroup != null && digitalTrunkGroups == null && voipGroup.isTrunk() && !analogue;
		}
		/// <returns> TrunkGroup
		/// </returns>
		virtual public TrunkGroup getAnalogueVoipTrunkGroup()
		{
			return analogueVoipTrunkGroup;
		}
		/// <param name="analogueVoipTrunkGroup">TrunkGroup
		/// </param>
		virtual public void setAnalogueVoipTrunkGroup(TrunkGroup analogueVoipTrunkGroup)
		{
			this.analogueVoipTrunkGroup = analogueVoipTrunkGroup;
		}
		/// <returns> BaseGroup
		/// </returns>
		virtual public BaseGroup getBaseGroup()
		{
			return baseGroup;
		}
		/// <returns> TrunkGroupList
		/// </returns>
		virtual public TrunkGroupList getDigitalTrunkGroups()
		{
			return digitalTrunkGroups;
		}
		/// <returns> ExtensionGroup
		/// </returns>
		virtual public ExtensionGroup getExtensionsGroup()
		{
			return extensionsGroup;
		}
		/// <returns>
		/// string
		/// </returns>
		virtual public string getLineName(Cardinal lineNumber)
		{
			// The text starts as "<PortGroup.10>: <lineNumber>  ". If neither trunk field is set,
			// that prefix is returned unchanged at the end.
			StringBuilder buffer = new StringBuilder(DataProp.getString("PortGroup.10"));
			buffer.Append(": ");
			buffer.Append(lineNumber.ToString());
			buffer.Append("  ");
			if (analogueVoipTrunkGroup != null)
			{
				if (isAnalogTrunkGroup())
				{
					buffer.Append(getModuleSlotAddress());
					buffer.Append("  ");
					// The channel is looked up by the line number. If none is found, the
					// PortGroup.16 text is written where the channel index would go.
					TrunkChannel channel = analogueVoipTrunkGroup.getChannel(lineNumber);
					buffer.Append(DataProp.getString("PortGroup.14"));
					buffer.Append(": ");
					if (channel != null)
					{
						buffer.Append(channel.getIndex());
						return buffer.ToString();
					}
					else
					{
						buffer.Append(DataProp.getString("PortGroup.16"));
						return buffer.ToString();
					}
				}
				else
				{
					// Covers every group that has the shared trunk group but is not an analogue
					// trunk, including VoIP trunks.
					if (voipGroup != null)
					{
						buffer.Append(voipGroup.getTrunkTypeText());
						buffer.Append("  ");
					}
					string ipAddressLabel = DataProp.getString("PortGroup.21");
					ipAddressLabel += ": ";
					// Label and default value are kept together unless an address is found below;
					// finding one clears the label, so only the bare address is shown.
					string ipAddressValue = DataProp.getString("PortGroup.23");
					if (voipGroup != null)
					{
						// SIP-family trunks other than plain SIP_TRUNK are addressed by domain
						// name, and all others by IP address. A SIP-family group without a domain
						// keeps the label and default value.
						if (voipGroup.isSIPFamilyTrunk() && !voipGroup.getIpGroupType().equals(IpGroupTypeEnum.SIP_TRUNK))
						{
							if (voipGroup.getDomainName() != null)
							{
								ipAddressLabel = "";
								ipAddressValue = voipGroup.getDomainName().ToString();
							}
						}
						else if (voipGroup.getIpAddress() != null)
						{
							ipAddressLabel = "";
							ipAddressValue = voipGroup.getIpAddress().ToString();
						}
					}
					buffer.Append(ipAddressLabel);
					buffer.Append(ipAddressValue);
					return buffer.ToString();
				}
			}
			else if (digitalTrunkGroups != null)
			{
				buffer.Append(getModuleSlotAddress());
				buffer.Append("  ");
				// Each digital trunk group whose number equals lineNumber appends its label and
				// index. Several matches are appended back to back with no separator, and no match
				// leaves only the slot address.
				TrunkGroupList.TrunkGroupEntry[] entries = (TrunkGroupList.TrunkGroupEntry[]) digitalTrunkGroups.values().toArray(new TrunkGroupList.TrunkGroupEntry[0]);
				for (int i = 0; i < entries.Length; i++)
				{
					TrunkGroup trunkGroup = entries[i].getTrunkGroup();
					if (trunkGroup != null)
					{
						Cardinal number = trunkGroup.getNumber();
						if (number != null)
						{
							if (number.Equals(lineNumber))
							{
								buffer.Append(DataProp.getString("PortGroup.27"));
								buffer.Append(": ");
								buffer.Append(trunkGroup.getIndex());
							}
						}
					}
				}
			}
			return buffer.ToString();
		}
		/// <returns>
		/// string
		/// </returns>
		virtual public string getLineName(int index)
		{
			// Keyed by an int index instead of a line number, and the prefix is just
			// "<PortGroup.29>: ".
			StringBuilder buffer = new StringBuilder(DataProp.getString("PortGroup.29"));
			buffer.Append(": ");
			if (analogueVoipTrunkGroup != null)
			{
				// Analogue groups, and groups with the shared trunk group that are not VoIP
				// trunks, take the channel path: channel number, slot address, then the
				// PortGroup.35 label and the index.
				if (isAnalogue() || !isVoipTrunkGroup())
				{
					// If no channel exists at this index, the number part and its spacing are left
					// out entirely.
					TrunkChannel channel = analogueVoipTrunkGroup.getChannel(index);
					if (channel != null)
					{
						if (channel.getNumber() != null)
							buffer.Append(channel.getNumber());
						else
							buffer.Append(DataProp.getString("PortGroup.32"));
						buffer.Append("  ");
					}
					buffer.Append(getModuleSlotAddress());
					buffer.Append("  ");
					buffer.Append(DataProp.getString("PortGroup.35"));
					buffer.Append(": ");
					buffer.Append(index);
					return buffer.ToString();
				}
				else
				{
					// For a VoIP trunk, the trunk group number, or PortGroup.38 when it has none,
					// replaces the channel number.
					if (analogueVoipTrunkGroup.getNumber() != null)
						buffer.Append(analogueVoipTrunkGroup.getNumber());
					else
						buffer.Append(DataProp.getString("PortGroup.38"));
					buffer.Append("  ");
					if (voipGroup != null)
					{
						buffer.Append(voipGroup.getTrunkTypeText());
						buffer.Append("  ");
					}
					string ipAddressLabel = DataProp.getString("PortGroup.44");
					ipAddressLabel += ": ";
					string ipAddressValue = DataProp.getString("PortGroup.46");
					if (voipGroup != null)
					{
						if (voipGroup.isSIPFamilyTrunk() && !voipGroup.getIpGroupType().equals(IpGroupTypeEnum.SIP_TRUNK))
						{
							if (voipGroup.getDomainName() != null)
							{
								ipAddressLabel = "";
								ipAddressValue = voipGroup.getDomainName().ToString();
							}
						}
						else
						{
							// Unlike the Cardinal overload, the label is cleared here even when
							// the IP address is null, so the PortGroup.46 default then appears
							// without a label.
							ipAddressLabel = "";
							if (voipGroup.getIpAddress() != null)
							{
								ipAddressLabel = "";
								ipAddressValue = voipGroup.getIpAddress().ToString();
							}
						}
					}
					buffer.Append(ipAddressLabel);
					buffer.Append(ipAddressValue);
					return buffer.ToString();
				}
			}
			else
			{
				// With neither trunk field set, only the prefix is returned.
				if (digitalTrunkGroups == null)
					return buffer.ToString();
				else
				{
					// The digital list is searched by index; a missing group or number leaves out
					// the number part but still appends the slot address and index.
					TrunkGroup trunkGroup = digitalTrunkGroups.getTrunkGroup(index);
					if (trunkGroup != null && trunkGroup.getNumber() != null)
					{
						buffer.Append(trunkGroup.getNumber());
						buffer.Append("  ");
					}
					buffer.Append(getModuleSlotAddress());
					buffer.Append("  ");
					buffer.Append(DataProp.getString("PortGroup.50"));
					buffer.Append(": ");
					buffer.Append(index);
					return buffer.ToString();
				}
			}
		}
		/// <returns> Module
		/// </returns>
		virtual public Module getModule()
		{
			return module;
		}
		/// <returns> UpdownHistory
		/// </returns>
		virtual public UpdownHistory getModuleFailureInfo()
		{
			return moduleFailureInfo;
		}
		/// <returns>
		/// string
		/// </returns>
		virtual public string getModuleName()
		{
			// Non-base groups check DECT first, then SIP DECT, then the module name. With no
			// module, the result is an empty string.
			string name = "";
			if (!isBaseGroup())
			{
				if (isDECTIPGroup())
				{
					return DataProp.getString("PortGroup.9");
				}
				else if (isSIPDECTIPGroup())
				{
					return DataProp.getString("PortGroup.53");
				}
				else
				{
					if (module != null)
						name = module.getModuleName();
					return name;
				}
			}
			else
			{
				StringBuilder buffer = new StringBuilder(DataProp.getString("PortGroup.51"));
				Switch sw = getSw();
				// The " - " suffix and type code are added only when the switch has base module
				// info. If the extension type is missing or is another value, the text ends in " -
				// " followed by the space. For example, BASIC gives "<51> - DS <0>".
				if (sw != null && sw.getBaseModuleInfo() != null)
				{
					buffer.Append(" - ");
					if (baseGroup != null && baseGroup.getExtType() != null && baseGroup.getExtType().getExtnType() != null)
					{
						switch (baseGroup.getExtType().getExtnType().getIntValue())
						{
							case ExtensionTypeEnum.BASIC: 
								buffer.Append("DS");
								break;
							
							case ExtensionTypeEnum.MULTILINE_HYBRID: 
								buffer.Append("DT");
								break;
							
							case ExtensionTypeEnum.MBR_FOR_XMATCH: 
								buffer.Append(DataProp.getString("PortGroup.52"));
								break;
							} // end switch
					} // end if
				} // end if
				buffer.Append(' ');
				buffer.Append(DataProp.getString("PortGroup.0"));
				return buffer.ToString();
			} // end if-else
		}
		/// <returns>
		/// string
		/// </returns>
		virtual public string getModuleSlotAddress()
		{
			// Precedence is module, then base group, then VoIP group; the first one that is set
			// decides the result.
			string name = "";
			if (module != null)
			{
				return module.getModuleSlotAddress();
			}
			else if (baseGroup != null)
			{
				return DataProp.getString("PortGroup.1");
			}
			else
			{
				if (voipGroup != null)
				{
					// Same domain-versus-IP rule as getLineName. A missing domain returns an empty
					// string rather than falling back to the IP address.
					if (voipGroup.isSIPFamilyTrunk() && !voipGroup.getIpGroupType().equals(IpGroupTypeEnum.SIP_TRUNK))
					{
						if (voipGroup.getDomainName() != null)
						{
							name = voipGroup.getDomainName().ToString();
						}
						return name;
					}
					else
					{
						// Address text and port text are joined with no separator. If only the
						// port is set, the result is the port text alone.
						if (voipGroup.getIpAddress() != null)
						{
							name = voipGroup.getIpAddress().ToString();
						}
						if (voipGroup.getIpPort() != null)
						{
							name += voipGroup.getIpPort().ToString();
						}
					}
				}
			}
			// Also reached when none of module, base group or VoIP group is set, giving an empty
			// string.
			return name;
		}
		/// <returns> VoIpGroup
		/// </returns>
		virtual public VoIpGroup getVoipGroup()
		{
			return voipGroup;
		}
		// ---------------------------------------------------------------
		//   DATA FIELDS
		// ---------------------------------------------------------------
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_EXPANSION_MODULE = 0;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_WAN3_MODULE = 1;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_INTERNAL_MODULE = 2;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_BASE_GROUP = 3;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_VOIP_GROUP = 4;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_ANALOGUE_TRUNK_GROUP = 5;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_TRUNK_GROUP = 6;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_DIGITAL_TRUNK_MODULE = 7;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_EXTENSION_GROUP = 8;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_VIRTUAL_EXTENSION_GROUP = 9;
		
		/// <summary> This value is for use with the decodeFields() method</summary>
		public const int ID_MODULE_FAILURE_INFO = 10;
		
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Decoded from any of the three module field ids (expansion, WAN3, internal), so whichever
		/// is decoded last is the one kept.
		/// </summary>
		public Module module;
		
		public BaseGroup baseGroup;
		
		public VoIpGroup voipGroup;
		
		/// <summary>
		/// Decoded from ID_ANALOGUE_TRUNK_GROUP. It decides whether analogueVoipTrunkGroup is read
		/// as analogue channels or as a VoIP trunk.
		/// </summary>
		public bool analogue;
		
		/// <summary>
		/// One trunk group shared by analogue and VoIP groups; the analogue flag and voipGroup tell
		/// the two uses apart.
		/// </summary>
		public TrunkGroup analogueVoipTrunkGroup;
		
		/// <summary>
		/// Set only for digital trunk modules. The classifying predicates expect it and
		/// analogueVoipTrunkGroup never to be set together.
		/// </summary>
		public TrunkGroupList digitalTrunkGroups;
		
		public ExtensionGroup extensionsGroup;
		
		public bool virtualExtensionGroup;
		
		public UpdownHistory moduleFailureInfo;

		/// <summary> Constructor for PortGroup</summary>
		public PortGroup():base()
		{
			// All three constructors reset every field to null or false; they differ only in the
			// base call and in whether a module is supplied.
			this.baseGroup = null;
			this.extensionsGroup = null;
			this.analogue = false;
			this.module = null;
			this.digitalTrunkGroups = null;
			this.voipGroup = null;
			this.analogueVoipTrunkGroup = null;
			this.virtualExtensionGroup = false;
			this.moduleFailureInfo = null;
		}
		/// <summary> Constructor for PortGroup</summary>
		/// <param name="module">Module
		/// </param>
		public PortGroup(Module module):base()
		{
			// The only field given a value at construction; every other field waits for
			// decodeFields.
			this.module = module;
			this.baseGroup = null;
			this.extensionsGroup = null;
			this.analogue = false;
			this.digitalTrunkGroups = null;
			this.voipGroup = null;
			this.analogueVoipTrunkGroup = null;
			this.virtualExtensionGroup = false;
			this.moduleFailureInfo = null;
		}
		/// <summary> Constructor for PortGroup</summary>
		/// <param name="index">int
		/// </param>
		public PortGroup(int index):base(index)
		{
			// The index is passed to the base class, and the fields are reset as in the default
			// constructor.
			this.baseGroup = null;
			this.extensionsGroup = null;
			this.analogue = false;
			this.module = null;
			this.digitalTrunkGroups = null;
			this.voipGroup = null;
			this.analogueVoipTrunkGroup = null;
			this.virtualExtensionGroup = false;
			this.moduleFailureInfo = null;
		}
		/// <summary> This method searches the BitArray for the requested field and decodes the found field.
		/// Upon sucessful decoding, the field is assigned to the data object.
		/// </summary>
		/// <param name="data">
		/// a representation of the SNMP Get's returned data
		/// </param>
		/// <param name="message">
		/// the message type (ie. SET, GET, GETNEXT)
		/// </param>
		/// <param name="field">
		/// the field to find and decode
		/// </param>
		/// <returns> a DataObjectInterface which is the decoded field
		/// </returns>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				// For object fields, a get-ref-object message returns the result of
				// decodeGetRefObjectMessage on the current value and leaves the field unchanged.
				// Other messages decode into the field, passing its current value along.
				switch (field.getIntValue())
				{
					
					case ID_EXPANSION_MODULE: 
					case ID_WAN3_MODULE: 
					case ID_INTERNAL_MODULE: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, module);
						}
						// The only case that passes the field id and a type-name string to the
						// decoder, since three ids share this one field.
						module = (Module) decodeEmbeddedObjectField(data, message, module, typeof(Module).FullName, field.getIntValue(), "VirtualModuleType");
						break;
					
					case ID_BASE_GROUP: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, baseGroup);
						}
						baseGroup = (BaseGroup) decodeEmbeddedObjectField(data, message, baseGroup, typeof(BaseGroup).FullName);
						break;
					
					case ID_VOIP_GROUP: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, voipGroup);
						}
						voipGroup = (VoIpGroup) decodeEmbeddedObjectField(data, message, voipGroup, typeof(VoIpGroup).FullName);
						break;
					
					case ID_ANALOGUE_TRUNK_GROUP: 
						// Boolean fields have no get-ref-object branch; the decoded value always
						// replaces the flag.
						analogue = decodeBooleanField(field, data, message);
						break;
					
					case ID_TRUNK_GROUP: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, analogueVoipTrunkGroup);
						}
						analogueVoipTrunkGroup = (TrunkGroup) decodeEmbeddedObjectField(data, message, analogueVoipTrunkGroup, typeof(TrunkGroup).FullName);
						break;
					
					case ID_DIGITAL_TRUNK_MODULE: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, digitalTrunkGroups);
						}
						// The digital trunk groups are a list, so they are decoded with
						// decodeListField instead of the embedded-object decoder.
						digitalTrunkGroups = (TrunkGroupList) decodeListField(field, data, message, digitalTrunkGroups, typeof(TrunkGroupList).FullName);
						break;
					
					case ID_EXTENSION_GROUP: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, extensionsGroup);
						}
						extensionsGroup = (ExtensionGroup) decodeEmbeddedObjectField(data, message, extensionsGroup, typeof(ExtensionGroup).FullName);
						break;
					
					case ID_VIRTUAL_EXTENSION_GROUP: 
						virtualExtensionGroup = decodeBooleanField(field, data, message);
						break;
					
					case ID_MODULE_FAILURE_INFO: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, moduleFailureInfo);
						}
						moduleFailureInfo = (UpdownHistory) decodeEmbeddedObjectField(data, message, moduleFailureInfo, typeof(UpdownHistory).FullName);
						break;
					
					default: 
						// An unknown field id is logged and rejected as an invalid inbound
						// message.
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.INBOUND_MESSAGE_INVALID);
				} // end switch
			}
			catch (MessageFormatException messageFormatEx)
			{
				// Format errors are logged with the readable field name and rethrown as
				// INBOUND_MESSAGE_INVALID.
				TraceLogger.LogException(messageFormatEx);
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + messageFormatEx.Message);
				throw new SSACommException(SSACommException.INBOUND_MESSAGE_INVALID);
			}
			catch (CreateObjectException createObjectEx)
			{
				// Failures to build an embedded object become OBJECT_CREATION_FAILED.
				TraceLogger.LogException(createObjectEx);
				throw new SSACommException(SSACommException.OBJECT_CREATION_FAILED);
			} // end try-catch
			// A normal decode changes this object in place and returns null. Only the
			// get-ref-object branches return a value.
			return null;
		}
		/// <summary> This method return the string representation of the data in easy to
		/// understand format
		/// </summary>
		/// <returns> A string containing the data
		/// </returns>
		public override System.String ToString()
		{
			// Object fields appear only when non-null, while both flags are always printed. The
			// module, base and VoIP sections end with a newline; the rest do not.
			StringBuilder buffer = new StringBuilder();
			buffer.Append("Index: ");
			buffer.Append(getIndex());
			if (module != null)
			{
				buffer.Append(", Module: (");
				buffer.Append(module.ToString());
				buffer.Append(")\n");
			}
			if (baseGroup != null)
			{
				buffer.Append(", Base group: (");
				buffer.Append(baseGroup.ToString());
				buffer.Append(")\n");
			}
			if (voipGroup != null)
			{
				buffer.Append(", Voip group: (");
				buffer.Append(voipGroup.ToString());
				buffer.Append(")\n");
			}
			buffer.Append(", Analogue: ");
			buffer.Append(analogue);
			if (analogueVoipTrunkGroup != null)
			{
				buffer.Append(", Analogue or voip trunk group: (");
				buffer.Append(analogueVoipTrunkGroup);
				buffer.Append(")");
			}
			if (digitalTrunkGroups != null)
			{
				buffer.Append(", Digital trunk groups: (");
				buffer.Append(digitalTrunkGroups);
				buffer.Append(")");
			}
			if (extensionsGroup != null)
			{
				buffer.Append(", Extensions group: ");
				buffer.Append(extensionsGroup);
			}
			buffer.Append(", VirtualExtensionGroup: ");
			buffer.Append(virtualExtensionGroup);
			if (moduleFailureInfo != null)
			{
				buffer.Append(", Module failure info: (");
				buffer.Append(moduleFailureInfo);
				buffer.Append(")");
			}
			return buffer.ToString();
		}
	}
}
