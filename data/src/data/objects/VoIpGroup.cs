using System;
using System.Collections;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using SSACommException = comm.SSACommException;
using DataObject = data.DataObject;
using DataObjectInterface = data.objects.DataObjectInterface;
using DNSResolutionStatusEnum = data.enums.DNSResolutionStatusEnum;
using IpGroupTypeEnum = data.enums.IpGroupTypeEnum;
using MediaStreamEnum = data.enums.MediaStreamEnum;
using SIPRegistrationStatusEnum = data.enums.SIPRegistrationStatusEnum;
using SSIMessagesEnum = data.enums.SSIMessagesEnum;
using TransportProtocolEnum = data.enums.TransportProtocolEnum;
using Cardinal = data.basictypes.Cardinal;
using IPAddress = data.basictypes.IPAddress;
using MessageFormatException = data.basictypes.MessageFormatException;
using SSIString = data.basictypes.SSIString;
using SwitchTime = data.basictypes.SwitchTime;
using DataProp = prop.DataProp;
namespace data.objects
{
	
	/// <summary>This class holds the description of a sbcc gateway.
	/// </summary>
	[Serializable]
	public class VoIpGroup:DataObject
	{
		/// <summary> This is the constructor function for an object of type VoIpGroup. It simply
		/// initializes the fields of the object to null.
		/// </summary>
		public VoIpGroup()
		{
			trunkGatewayAddress = null;
			ipGroupType = null;
			domainName = null;
			sipPrimaryRegistration = null;
			sipSecondaryRegistration = null;
			deviceFeatures = null;
			registrations = null;
			resolvedAddress = null;
			resolutionStatus = null;
			mediaStream = null;
			transportProtocol = null;
			trunkGatewayPort = null;
		}
		/// <summary> Constructor of the object.
		/// 
		/// </summary>
		/// <param name="index">the index of this voip group.
		/// </param>
		public VoIpGroup(int index):base(index)
		{
			trunkGatewayAddress = null;
			ipGroupType = null;
			domainName = null;
			sipPrimaryRegistration = null;
			sipSecondaryRegistration = null;
			deviceFeatures = null;
			registrations = null;
			resolvedAddress = null;
			resolutionStatus = null;
			mediaStream = null;
			transportProtocol = null;
			trunkGatewayPort = null;
		}
		
		/// <summary> Decodes all of the fields of an SSI Inform/GetRef message into a FieldList
		/// Object.
		/// 
		/// 
		/// </summary>
		/// <param name="data">    The actual SSI Message.
		/// </param>
		/// <param name="message"> The message type
		/// </param>
		/// <param name="field">   The field.
		/// 
		/// </param>
		/// <returns>
		/// </returns>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				// Dispatch on the field number; each case decodes one field from the message bits
				// into its own member. A field number with no case here is treated as a malformed
				// message, not skipped.
				switch (field.getIntValue())
				{
					
					case ID_IP_GROUP_TYPE: 
						ipGroupType = (IpGroupTypeEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(IpGroupTypeEnum)).getName());
						break;
					
					case ID_TRUNK_GATEWAY_ADDRESS: 
						trunkGatewayAddress = decodeIPAddressField(field, data, message);
						break;
					
					case ID_DOMAIN_NAME: 
						domainName = decodeSSIStringField(field, data, message);
						break;
					
					case ID_SIP_PRIMARY: 
						sipPrimaryRegistration = (SIPRegistrationStatusEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(SIPRegistrationStatusEnum)).getName());
						break;
					
					case ID_SIP_SECONDARY: 
						sipSecondaryRegistration = (SIPRegistrationStatusEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(SIPRegistrationStatusEnum)).getName());
						break;
					
					case ID_DEVICE_FEATURES: 
						deviceFeatures = decodeSSIStringField(field, data, message);
						break;
					
					case ID_SIP_REGISTRATIONS: 
						// Registrations are a nested list. A GetRef object message hands decoding
						// to the existing list object and returns its result, so registrations
						// must already have been filled by an earlier list message for this path
						// to find it.
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, registrations);
						}
						else
						{
							// The current list is passed in and the result is assigned back, so a
							// first message creates the list and later messages add to the same
							// one.
							registrations = (SIPRegistrationList) decodeListField(field, data, message, registrations, java.lang.Class.FromType(typeof(SIPRegistrationList)).getName());
							break;
						}
					
					case ID_RESOLVED_ADDRESS: 
						resolvedAddress = decodeIPAddressField(field, data, message);
						break;
					
					case ID_RESOLUTION_STATUS: 
						resolutionStatus = (DNSResolutionStatusEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(DNSResolutionStatusEnum)).getName());
						break;
					
					case ID_MEDIASTREAM: 
						mediaStream = (MediaStreamEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(MediaStreamEnum)).getName());
						break;
					
					case ID_TRANSPORT_PROTOCOL: 
						transportProtocol = (TransportProtocolEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(TransportProtocolEnum)).getName());
						break;
					
					case ID_TRUNK_GATEWAY_PORT: 
						trunkGatewayPort = decodeCardinalField(field, data, message);
						break;
					
					// Unknown field numbers end the decode with error code 13, the same code used
					// for a format error, so callers cannot tell the two apart.
					default: 
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					
				}
			}
			catch (MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException e)
			{
				TraceLogger.LogException(e);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			
			// Plain field decodes return null; only the GetRef branch above returns an object.
			return (null);
		}
		
		public virtual SSIString getDeviceFeatures()
		{
			return (deviceFeatures);
		}
		
		public virtual SSIString getDomainName()
		{
			return (domainName);
		}

		public virtual IPAddress getIpAddress()
		{
			return (trunkGatewayAddress);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> The group type
		/// </returns>
		public virtual IpGroupTypeEnum getIpGroupType()
		{
			return (ipGroupType);
		}

		/// <returns> Returns the status
		/// </returns>
		public virtual SIPRegistrationStatusEnum getPrimaryRegistrationStatus()
		{
			return (sipPrimaryRegistration);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> The resolution status.
		/// </returns>
		public virtual DNSResolutionStatusEnum getResolutionStatus()
		{
			return (resolutionStatus);
		}
		
		/// <summary> Gets the resolved IP address and returns it.
		/// </summary>
		/// <returns> This trunks's resolved IP address.
		/// 
		/// </returns>
		public virtual IPAddress getResolvedAddress()
		{
			return (resolvedAddress);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> Returns the secondary status
		/// </returns>
		public virtual SIPRegistrationStatusEnum getSecondaryRegistrationStatus()
		{
			return (sipSecondaryRegistration);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> Returns the SIP registrations List
		/// </returns>
		public virtual SIPRegistrationList getSIPRegistrations()
		{
			return (registrations);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> The transport protocol.
		/// </returns>
		public virtual TransportProtocolEnum getTransportProtocol()
		{
			return (transportProtocol);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> The IP Port.
		/// </returns>
		public virtual Cardinal getIpPort()
		{
			return (trunkGatewayPort);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> The text version of the group type
		/// </returns>
		public virtual string getTrunkTypeText()
		{
			// Types with no text of their own, extensions among them, give an empty string, and so
			// does a null type.
			string text = "";
			if (ipGroupType != null)
			{
				if (ipGroupType.equals(IpGroupTypeEnum.IP_H323_TRUNK))
				{
					return DataProp.getString("VoIpGroup.1");
				}
				else if (ipGroupType.equals(IpGroupTypeEnum.IP_SIP_TRUNK))
				{
					return DataProp.getString("VoIpGroup.2");
				}
				else if (ipGroupType.equals(IpGroupTypeEnum.IP_ALL_TRUNKS))
				{
					return DataProp.getString("VoIpGroup.3");
				}
				else if (ipGroupType.equals(IpGroupTypeEnum.IP_SIP_EDGE))
				{
					// Unlike the other branches this one sets the text and falls through to the
					// common return; the result is the same.
					text = DataProp.getString("VoIpGroup.4");
				}
			}
			return (text);
		}
		
		/// <summary>
		/// </summary>
		/// <returns> True if the group is an extension type
		/// </returns>
		public virtual bool isExtension()
		{
			// Extension types, including SIP DECT. A null type counts as neither extension nor
			// trunk.
			return (ipGroupType != null && (ipGroupType.equals(IpGroupTypeEnum.IP_EXT_H323) || ipGroupType.equals(IpGroupTypeEnum.IP_EXT_LEGACY) || ipGroupType.equals(IpGroupTypeEnum.IP_EXT_SIP) || ipGroupType.equals(IpGroupTypeEnum.IP_EXT_MICROSOFT) || ipGroupType.equals(IpGroupTypeEnum.IP_SIP_DECT)));
		}

		/// <summary>
		/// </summary>
		/// <returns> True if the group is an SIP type
		/// </returns>
		public virtual bool isSIPFamilyTrunk()
		{
			// Despite the name this also counts H.323 trunks and SIP edge, but not IP_ALL_TRUNKS,
			// which isTrunk does include.
			return (ipGroupType != null && (ipGroupType.equals(IpGroupTypeEnum.IP_SIP_TRUNK) || ipGroupType.equals(IpGroupTypeEnum.IP_H323_TRUNK) || ipGroupType.equals(IpGroupTypeEnum.IP_SIP_EDGE)));
		}

		public virtual bool isTrunk()
		{
			// The trunk set is the one getTrunkTypeText names, so every type that is true here has
			// display text.
			return (ipGroupType != null && (ipGroupType.equals(IpGroupTypeEnum.IP_H323_TRUNK) || ipGroupType.equals(IpGroupTypeEnum.IP_SIP_TRUNK) || ipGroupType.equals(IpGroupTypeEnum.IP_ALL_TRUNKS) || ipGroupType.equals(IpGroupTypeEnum.IP_SIP_EDGE)));
		}
		
		/// <summary>
		/// </summary>
		/// <returns> True if the group is a sip dect type
		/// </returns>
		public virtual bool isSipDect()
		{
			if (ipGroupType != null)
			{
				// The group type is compared with the SIP DECT IpGroupTypeEnum value.
				if (ipGroupType.equals(IpGroupTypeEnum.SIP_DECT_PHONES))
				{
					return (true);
				}
			}
			return (false);
		}
		
		/// <summary>This method returns the String presentation of this object formatted
		/// suitably for GUI placement.
		/// </summary>
		/// <returns>        String Presentation of this Object.
		/// 
		/// </returns>
		public override System.String ToString()
		{
			// Only fields that have been decoded are shown, each as ", Label: value" after the
			// index. The media stream is not shown even when set.
			StringBuilder ret = new StringBuilder();
            ret.Append("Index: ");
            ret.Append(getIndex());

			if (ipGroupType != null)
			{
                ret.Append(", Group Type: ");
                ret.Append(ipGroupType);
			}
			
			if (trunkGatewayAddress != null)
			{
                ret.Append(", IP Address: ");
                ret.Append(trunkGatewayAddress);
			}
			
			if (domainName != null)
			{
                ret.Append(", Domain Name: ");
                ret.Append(domainName);
			}
			
			if (sipPrimaryRegistration != null)
			{
                ret.Append(", SIP Primary Registration: ");
                ret.Append(sipPrimaryRegistration.ToString());
			}
			
			if (sipSecondaryRegistration != null)
			{
                ret.Append(", SIP Secondary Registration: ");
                ret.Append(sipSecondaryRegistration.ToString());
			}
			
			if (deviceFeatures != null)
			{
                ret.Append(", DeviceFeatures: ");
                ret.Append(deviceFeatures.ToString());
			}
			
			if (registrations != null)
			{
                ret.Append(", SIPRegistrations: ");
                // The registration list puts each entry on its own line, so this part of the text
                // can span several lines.
                ret.Append(registrations.ToString());
			}
			
			if (resolvedAddress != null)
			{
                ret.Append(", ResolvedAddress: ");
                ret.Append(resolvedAddress.ToString());
			}
			
			if (resolutionStatus != null)
			{
                ret.Append(", ResolutionStatus: ");
                ret.Append(resolutionStatus.ToString());
			}
			if (transportProtocol != null)
			{
                ret.Append(", transportProtocol: ");
                ret.Append(transportProtocol.ToString());
			}
			
			if (trunkGatewayPort != null)
			{
                ret.Append(", IP Port: ");
                ret.Append(trunkGatewayPort.ToString());
			}

            return ret.ToString();
		}
		
		
		/// <summary>
		/// One SIP registration inside a VoIP group: authentication name, status and retry time,
		/// decoded field by field like the parent.
		/// </summary>
		public class SIPRegistration:DataObject
		{
			/// <summary>
			/// The field numbers are set by the switch message layout, not by declaration order:
			/// status is 1 and retry time is 2.
			/// </summary>
			public const int ID_AUTH_NAME = 0;
			public const int ID_RETRY_TIME = 2;
			public const int ID_STATUS = 1;
			private const long serialVersionUID = 1L;
			public SSIString authenticationName;
			public SwitchTime retryTime;
			public SIPRegistrationStatusEnum status;
			
			/// <summary>This is the constructor function for an object of type SIPRegistration. It
			/// simply initializes the fields of the object to null.
			/// </summary>
			public SIPRegistration()
			{
				authenticationName = null;
				status = null;
				retryTime = null;
			}
			public SIPRegistration(int index):base(index)
			{
				authenticationName = null;
				status = null;
				retryTime = null;
			}
			
			/// <summary> Decodes all of the fields of an SSI Inform/GetRef message into a FieldList
			/// Object.
			/// 
			/// 
			/// </summary>
			/// <param name="data">    The actual SSI Message.
			/// </param>
			/// <param name="message"> The message type
			/// </param>
			/// <param name="field">   The field.
			/// </param>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						
						case ID_AUTH_NAME: 
							authenticationName = decodeSSIStringField(field, data, message);
							break;
						
						case ID_STATUS: 
							status = (SIPRegistrationStatusEnum) decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(SIPRegistrationStatusEnum)).getName());
							break;
						
						case ID_RETRY_TIME: 
							retryTime = decodeSwitchTimeField(field, data, message);
							break;
						
						// As in the parent, an unknown field number is reported as error code 13.
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new SSACommException(SSACommException.DECODING_ERROR);
						
					}
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				
				return (null);
			}
			
			/// <summary>
			/// </summary>
			/// <returns> The authentication name
			/// </returns>
			public virtual SSIString getAuthenticationName()
			{
				return (authenticationName);
			}
			
			/// <returns> Returns the retry time.
			/// </returns>
			public virtual SwitchTime getRetryTime()
			{
				return (retryTime);
			}
			
			/// <summary>
			/// </summary>
			/// <returns> Returns the status
			/// </returns>
			public virtual SIPRegistrationStatusEnum getStatus()
			{
				return (status);
			}
			public override System.String ToString()
			{
				// The index always comes first; the other parts appear only once they have been
				// decoded.
				System.String sipRegistration = "Index: " + getIndex();
				
				if (authenticationName != null)
				{
					sipRegistration += ", AuthenticationName: " + authenticationName;
				}
				
				if (status != null)
				{
					sipRegistration += ", Status: " + status.ToString();
				}
				if (retryTime != null)
				{
					sipRegistration += ", RetryTime: " + retryTime.ToString();
				}
				
				return (sipRegistration);
			}
		}
		
		
		[Serializable]
		public class SIPRegistrationList:SortedDataObjectList
		{
			private const long serialVersionUID = -6106389389027841090L;
			
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					
					// A GetRef object message returns the existing entry at the index for further
					// decoding; other messages create or update that entry as a SIPRegistration.
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					else
					{
						
						decodeListField(data, message, java.lang.Class.FromType(typeof(SIPRegistration)).getName(), index.getIntValue());
					}
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException)
				{
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return (null);
			}
			/// <summary>
			/// Returns the SIPRegistration entry that decoding stored under the key.
			/// </summary>
			public virtual SIPRegistration getElement(int key)
			{
				return ((SIPRegistration) base.get(key));
			}
			public override System.String ToString()
			{
				System.Text.StringBuilder strBuffer = new System.Text.StringBuilder("");
				
				// An empty list gives an empty string.
				if (!isEmpty())
				{
					object[] regArray = values().toArray();
					// Entries follow the list's sorted order and are joined by newlines, with no
					// newline after the last.
					for (int i = 0; i < regArray.Length; i++)
					{
						strBuffer.Append(((SIPRegistration) regArray[i]).ToString());
						if (i < regArray.Length - 1)
						{
							strBuffer.Append("\n");
						}
					}
				}
				return (strBuffer.ToString());
			}
		}
		/// <summary>
		/// Field numbers as sent by the switch. They are listed by name, not value; the values run
		/// from 0 to 11 and must match the message layout.
		/// </summary>
		public const int ID_DEVICE_FEATURES = 5;
		// Enumeration for the fields of this object.
		public const int ID_DOMAIN_NAME = 2;
		public const int ID_IP_GROUP_TYPE = 0;
		public const int ID_RESOLUTION_STATUS = 8;
		public const int ID_RESOLVED_ADDRESS = 7;
		public const int ID_SIP_PRIMARY = 3;
		public const int ID_SIP_REGISTRATIONS = 6;
		public const int ID_SIP_SECONDARY = 4;
		public const int ID_TRUNK_GATEWAY_ADDRESS = 1;
		public const int ID_MEDIASTREAM = 9;
		public const int ID_TRANSPORT_PROTOCOL = 10;
		public const int ID_TRUNK_GATEWAY_PORT = 11;
		/// <summary>
		/// Every field stays null until a message carrying it is decoded, so all readers must allow
		/// for null.
		/// </summary>
		public SSIString deviceFeatures;
        public SSIString domainName;
		public IpGroupTypeEnum ipGroupType;
		public SIPRegistrationList registrations;
		public DNSResolutionStatusEnum resolutionStatus;
		public IPAddress resolvedAddress;
		public SIPRegistrationStatusEnum sipPrimaryRegistration;
		public SIPRegistrationStatusEnum sipSecondaryRegistration;
		public IPAddress trunkGatewayAddress;
        public TransportProtocolEnum transportProtocol;
		public Cardinal trunkGatewayPort;
		public MediaStreamEnum mediaStream;
		
		private const long serialVersionUID = 1L;
	}
}
