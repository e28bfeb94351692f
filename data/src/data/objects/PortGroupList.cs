using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Text;

using comm;
using data.basictypes;
using data.enums;
using util;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
	/// <summary> This object models the <code>alPortGroupTable</code> table type. <BR>
	/// It is a specialized version of the SortedDataObjectList that also has the
	/// decodeFields method which decodes the fields of this object type
	/// </summary>
	public class PortGroupList : SortedDataObjectList
	{
		private const long serialVersionUID = -316041375651266012L;
		
		/// <summary> Decodes the returned data from an SNMP GET</summary>
		/// <param name="data">representation of the SNMP Get's returned data
		/// </param>
		/// <param name="message">message type (ie. SET, GET, GETNEXT)
		/// </param>
		/// <param name="index">to decode (ie. included if this request was a GETBULK)
		/// </param>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
		{
			try
			{
				// A GetRefObject message returns the referenced entry for this index without
				// decoding a list entry.
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				// The class name given must match the PortGroup type, since entries are created
				// from it.
				decodeListField(data, message, "data.objects.PortGroup", index.getIntValue());
			}
			catch (MessageFormatException messageFormatEx)
			{
				TraceLogger.LogException(messageFormatEx);
				TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + messageFormatEx.Message);
				throw new SSACommException(SSACommException.INBOUND_MESSAGE_INVALID);
			}
			catch (CreateObjectException createObjectEx)
			{
				TraceLogger.LogException(createObjectEx);
				throw new SSACommException(SSACommException.OBJECT_CREATION_FAILED);
			} // end try-catch
			return null;
		}
		/// <returns> PortGroup
		/// </returns>
		virtual public PortGroup getAnalogTrunkBaseGroup()
		{
			// Returns the first analogue port group whose base group has no extension type; that
			// group is treated as the analogue trunk part of the base.
			object[] keys = values().toArray();
			PortGroup portGroup = null;
			
			for (int i = 0; i < keys.Length; i++)
			{
				portGroup = (PortGroup) keys[i];
				if (portGroup.isAnalogue())
				{
					BaseGroup baseGroup = portGroup.getBaseGroup();
					if (baseGroup != null && baseGroup.getExtType() == null)
					{
						return portGroup;
					}
				} // end if
			} // end for
			return null;
		} // end getAnalogTrunkBaseGroup
		/// <summary> Method getBaseGroup</summary>
		/// <param name="extGroupType">
		/// </param>
		/// <returns>
		/// PortGroup
		/// </returns>
		virtual public PortGroup getBaseGroup(int extGroupType)
		{
			object[] keys = values().toArray();
			PortGroup portGroup = null;
			
			for (int i = 0; i < keys.Length; i++)
			{
				portGroup = (PortGroup) keys[i];
				BaseGroup baseGroup = portGroup.getBaseGroup();
				// The first base group whose extension type equals the argument wins; later
				// matches are ignored.
				if (baseGroup != null && baseGroup.getExtType() != null && baseGroup.getExtType().equals(extGroupType))
				{
					return portGroup;
				}
			} // end for
			return null;
		} // end getBaseGroup
		/// <summary> Method getExpansionModules</summary>
		/// <param name="connected">
		/// </param>
		/// <returns> Vector
		/// </returns>
		virtual public java.util.Vector getExpansionModules(bool connected)
		{
			object[] keys = values().toArray();
			java.util.Vector modules = new java.util.Vector();
			
			for (int i = 0; i < keys.Length; i++)
			{
				PortGroup portGroup = (PortGroup) keys[i];
				Module module = portGroup.getModule();
				// Expansion modules are assumed to always have a virtual module type. When
				// connected is true, only modules that report loadable module info are included.
				if (module != null && module.getVirtualModuleType().equals(VirtualModuleTypeEnum.EXPANSION_MODULE))
				{
					if (connected)
					{
						if (module.getLoadableModuleInfo() != null)
						{
							modules.add(portGroup);
						}
					}
					else
					{
						modules.add(portGroup);
					}
				}
			} // end for
			return modules;
		} // end getExpansionModules
		/// <summary> Method getInternalModule</summary>
		/// <param name="slotType">
		/// </param>
		/// <returns>
		/// PortGroup
		/// </returns>
		virtual public PortGroup getInternalModule(InternalSlotEnum slotType)
		{
			object[] keys = values().toArray();
			PortGroup portGroup = null;
			
			for (int i = 0; i < keys.Length; i++)
			{
				portGroup = (PortGroup) keys[i];
				Module module = portGroup.getModule();
				if (module != null && module.getVirtualModuleType().equals(VirtualModuleTypeEnum.INTERNAL_MODULE))
				{
					InternalSlotEnum internalSlot = module.getInternalSlot();
					if (internalSlot != null && internalSlot.Equals(slotType))
					{
						return portGroup;
					}
				} // end if
			} // end for
			return null;
		} // end getInternalModule
		/// <summary> Method getInternalModule</summary>
		/// <param name="slotNumber">
		/// </param>
		/// <param name="type">
		/// </param>
		/// <returns>
		/// PortGroup
		/// </returns>
		virtual public PortGroup getInternalModule(int slotNumber, CardTypeEnum type)
		{
			object[] keys = values().toArray();
			PortGroup portGroup = null;
			
			for (int i = 0; i < keys.Length; i++)
			{
				portGroup = (PortGroup) keys[i];
				Module module = portGroup.getModule();
				if (module != null && module.getVirtualModuleType().equals(VirtualModuleTypeEnum.INTERNAL_MODULE))
				{
					Cardinal number = module.getInternalSlotNumber();
					if (number != null && number.getIntValue() == slotNumber)
					{
						CardTypeEnum cardType = module.getInternalCardType();
						if (cardType != null && cardType.Equals(type))
						{
							return portGroup;
						}
					} // end if
				} // end if
			} // end for
			return null;
		} // end getInternalModule(slotNumber, type)
		/// <summary> Method getInternalModules</summary>
		/// <param name="slotNumber">
		/// </param>
		/// <returns>
		/// Vector
		/// </returns>
		virtual public java.util.Vector getInternalModules(int slotNumber)
		{
			object[] keys = values().toArray();
			PortGroup portGroup = null;
			java.util.Vector modules = new java.util.Vector();
			// Tracks the largest channel count seen so far. A module that exceeds it is moved to
			// the front, so index 0 holds the module with the most channels. For example, counts
			// 4, 8, 2 give the order 8, 4, 2.
			int numberOfChannels = 0;
			
			for (int i = 0; i < keys.Length; i++)
			{
				portGroup = (PortGroup) keys[i];
				Module module = portGroup.getModule();
				if (module != null && module.getVirtualModuleType().equals(VirtualModuleTypeEnum.INTERNAL_MODULE))
				{
					Cardinal number = module.getInternalSlotNumber();
					if (number != null)
					{
						int curr = 0;
						if (number.getIntValue() == slotNumber)
						{
							if (module.getNumberOfChannels() != null)
								curr = module.getNumberOfChannels().getIntValue();
							if (curr > numberOfChannels)
							{
								numberOfChannels = curr;
								modules.add(0, portGroup);
							}
							else
							{
								modules.add(portGroup);
							}
						} // end if
					} // end if
				} // end if
			} // end for
			return modules;
		} // end getInternalModules
		/// <summary> Method getTrunkGroupsSortedByLineID</summary>
		/// <returns> SortedDataObjectList
		/// </returns>
		virtual public SortedDataObjectList getTrunkGroupsSortedByLineID()
		{
			object[] keys = values().toArray();
			TrunkGroupList list = new TrunkGroupList();
			PortGroup portGroup = null;
			for (int i = 0; i < keys.Length; i++)
			{
				portGroup = (PortGroup) keys[i];
				TrunkGroup analogueVoipTrunkGroup = portGroup.getAnalogueVoipTrunkGroup();
				if (analogueVoipTrunkGroup != null)
				{
					if (portGroup.isAnalogue())
					{
						TrunkChannel lowestChannel = analogueVoipTrunkGroup.getLowestChannel();
						if (lowestChannel != null)
						{
							// Analogue groups are keyed by their lowest channel number and other
							// groups by their own number. Two groups with the same key leave only
							// the last one put.
							list.put(lowestChannel.getNumber().getIntValue(), analogueVoipTrunkGroup);
						}
					}
					else
					{
						if (analogueVoipTrunkGroup.getNumber() != null)
						{
							list.put(analogueVoipTrunkGroup.getNumber().getIntValue(), analogueVoipTrunkGroup);
						}
					}
				}
				else if (portGroup.getDigitalTrunkGroups() != null)
				{
					TrunkGroupList.TrunkGroupEntry[] entries = (TrunkGroupList.TrunkGroupEntry[]) portGroup.getDigitalTrunkGroups().values().toArray(new TrunkGroupList.TrunkGroupEntry[0]);
					for (int j = 0; j < entries.Length; j++)
					{
						analogueVoipTrunkGroup = entries[j].getTrunkGroup();
						if (analogueVoipTrunkGroup != null && analogueVoipTrunkGroup.getNumber() != null)
						{
							list.put(analogueVoipTrunkGroup.getNumber().getIntValue(), analogueVoipTrunkGroup);
						}
					}
				}
			}
			return list;
		}
		/// <returns> int
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int countOfControlUnitPorts()
		{
			// Counts each base group type and each special internal slot once, then adds every
			// module found in internal slots 1 to 4.
			int count = 0;
			if (getBaseGroup(ExtensionTypeEnum.BASIC) != null)
			{
				count++;
			}
			if (getBaseGroup(ExtensionTypeEnum.MULTILINE_HYBRID) != null)
			{
				count++;
			}
			if (getBaseGroup(ExtensionTypeEnum.MBR_FOR_XMATCH) != null)
			{
				count++;
			}
			if (getAnalogTrunkBaseGroup() != null)
				count++;
			if (getInternalModule(new InternalSlotEnum(InternalSlotEnum.SERVICE_ANALYSIS_CHANNEL)) != null)
				count++;
			if (getInternalModule(new InternalSlotEnum(InternalSlotEnum.OPTIONAL_CHANNEL_HYBRID)) != null)
				count++;
			for (int i = 1; i <= 4; i++)
			{
				java.util.Vector modules = getInternalModules(i);
				count += modules.size();
			}
			return count;
		}
		/// <returns> int
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int countOfSIPExtGroups()
		{
			int count = 0;
			
			java.util.Iterator iter = values().iterator();
			while (iter.hasNext())
			{
				PortGroup pg = (PortGroup) iter.next();
				if (pg != null && pg.getVoipGroup() != null)
				{
					if (pg.getVoipGroup().isExtension())
					{
						// The IP group type and its value are assumed present for extension
						// groups, because there is no null check before the switch.
						switch (pg.getVoipGroup().getIpGroupType().getValue().getIntValue())
						{
							
							case IpGroupTypeEnum.SIP_STATION_CCM: 
							case IpGroupTypeEnum.SIP_STATION_CSM: 
								++count;
								break;
						} // end switch
					} // end if
				} // end if
			} // end while
			return count;
		} // end countOfSIPExtGroups
		
		
		/// <summary> Method countOfSIPDectExtGroups</summary>
		/// <returns> int
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public int countOfSIPDectExtGroups()
		{
			int count = 0;
			
			java.util.Iterator iter = values().iterator();
			while (iter.hasNext())
			{
				PortGroup pg = (PortGroup) iter.next();
				if (pg != null && pg.getVoipGroup() != null)
				{
					if (pg.getVoipGroup().isExtension())
					{
						int groupType = pg.getVoipGroup().getIpGroupType().getValue().getIntValue();
						if (groupType == IpGroupTypeEnum.SIP_DECT_CARD)
							++count;
					} // end if
				} // end if
			} // end while
			return count;
		} // end countOfSIPDectExtGroups
		
		/// <returns> int
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual int countOfVoipExtGroups()
		{
			int count = 0;
			
			java.util.Iterator iter = values().iterator();
			while (iter.hasNext())
			{
				PortGroup pg = (PortGroup) iter.next();
				if (pg != null && pg.getVoipGroup() != null)
				{
					if (pg.getVoipGroup().isExtension())
					{
						int groupType = pg.getVoipGroup().getIpGroupType().getValue().getIntValue();
						// Counts every VoIP extension group except SIP stations, so SIP-DECT
						// extensions are included here.
						if (groupType != IpGroupTypeEnum.SIP_STATION_CCM && groupType != IpGroupTypeEnum.SIP_STATION_CSM)
							++count;
					} // end if
				} // end if
			} // end while
			return count;
		} // end countOfVoipExtGroups
		
		/// <returns> SortedDataObjectList
		/// </returns>
		public virtual SortedDataObjectList getVoipTrunkGroups()
		{
			object[] keys = values().toArray();
			PortGroupList list = new PortGroupList();
			PortGroup portGroup = null;
			
			for (int i = 0; i < keys.Length; i++)
			{
				portGroup = (PortGroup) keys[i];
				VoIpGroup voipGroup = portGroup.getVoipGroup();
				// The combined trunk group's number is used as the key; groups without a number are skipped.
				// Groups that share a number overwrite each other.
				if (voipGroup != null && voipGroup.isTrunk())
				{
					TrunkGroup analogueVoipTrunkGroup = portGroup.getAnalogueVoipTrunkGroup();
					if (analogueVoipTrunkGroup != null && !portGroup.isAnalogue() && analogueVoipTrunkGroup.getNumber() != null)
						list.put(analogueVoipTrunkGroup.getNumber().getIntValue(), portGroup);
				} // end if
			} // end for
			return list;
		} // end getVoipTrunkGroups
		
		/// <summary> Method getVoipExtGroups</summary>
		/// <param name="type">
		/// </param>
		/// <returns> PortGroup[]
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		virtual public PortGroup[] getVoipExtGroups(IpGroupTypeEnum type)
		{
			java.util.Vector vector = new java.util.Vector();
			java.util.Iterator iter = values().iterator();
			while (iter.hasNext())
			{
				PortGroup pg = (PortGroup) iter.next();
				if (pg != null && pg.getVoipGroup() != null)
				{
					VoIpGroup vg = pg.getVoipGroup();
					// A null type selects every extension group; otherwise any VoIP group of that
					// exact IP type is selected, trunk or extension.
					if ((type == null && vg.isExtension()) || (type != null && type.Equals(vg.getIpGroupType())))
					{
						vector.add(pg);
					}
				} // end if
			} // end while
			int size = vector.size();
			return (PortGroup[]) vector.toArray(new PortGroup[size]);
		} // end getVoipExtGroups
		/// <summary> Method getVirtualExtGroups</summary>
		/// <returns> PortGroup[]
		/// </returns>
		[MethodImpl(MethodImplOptions.Synchronized)]
		virtual public PortGroup[] getVirtualExtGroups()
		{
			java.util.Vector vector = new java.util.Vector();
			java.util.Iterator iter = values().iterator();
			while (iter.hasNext())
			{
				PortGroup pg = (PortGroup) iter.next();
				if (pg != null && pg.isVirtualExtensionGroup())
				{
					vector.add(pg);
				} // end if
			} // end while
			int size = vector.size();
			return (PortGroup[]) vector.toArray(new PortGroup[size]);
		} // end getVirtualExtGroups
		
		/// <summary> Method getWANModules</summary>
		/// <param name="connected">
		/// </param>
		/// <returns> Vector
		/// </returns>
		virtual public java.util.Vector getWANModules(bool connected)
		{
			object[] keys = values().toArray();
			java.util.Vector modules = new java.util.Vector();
			
			for (int i = 0; i < keys.Length; i++)
			{
				PortGroup portGroup = (PortGroup) keys[i];
				Module module = portGroup.getModule();
				if (module != null && module.getVirtualModuleType().equals(VirtualModuleTypeEnum.WAN3_MODULE))
				{
					if (connected)
					{
						// When connected is true, a WAN module counts as connected only if it
						// reports an IP address.
						if (module.getIpAddress() != null)
						{
							modules.add(portGroup);
						}
					}
					else
					{
						modules.add(portGroup);
					}
				} // end if
			} // end for
			return modules;
		} // end getWANModules
		
		/// <summary> This creates a string object with the parsed version of the entries in this
		/// collection- providing that the collection is not empty
		/// </summary>
		/// <returns> A string of the updated records
		/// </returns>
		public override string ToString()
		{
			StringBuilder result = new StringBuilder();
			if (!(isEmpty()))
			{
				// The lock is taken only after the emptiness check, so the snapshot reflects the
				// list as it was at the moment of copying.
				lock (this)
				{
					object[] keys = values().toArray();
					for (int i = 0; i < keys.Length; i++)
					{
						result.Append(((PortGroup) keys[i]).ToString());
						if (i < keys.Length - 1)
						{
							result.Append("\n");
						}
					} // end for
				} // synch
			}
			return result.ToString();
		}
		public PortGroupList():base()
		{
		}
	}
}
