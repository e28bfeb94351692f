using System;
using System.Collections;
using java.lang;
using java.util;
using Galdevia.Sbcc.EventLogging;
using comm;
using data;
using data.basictypes;
using data.enums;

namespace data.objects
{
	
	/// <summary> This class extends the DataObject class represents Extension Group data
	/// object as described in the SolutionSaveInterface specification.
	/// </summary>
	/// <seealso cref="DataObject">
	/// </seealso>
	/// <seealso cref="ExtensionGroup.ExtensionEntry">
	/// </seealso>
	/// <seealso cref="ExtensionGroup.ExtensionLicence">
	/// </seealso>
	/// <seealso cref="ExtensionGroup.ExtensionList">
	/// </seealso>
	
	public class ExtensionGroup:DataObject
	{
		/// <summary> This class represents a "Device Change" alarm object.<p>
		/// 
		/// <p><b>Field List :</b><p>
		/// No fields defined.
		/// <p>
		/// 
		/// </summary>
		/// <seealso cref="Alarm">
		/// </seealso>
		
		[Serializable]
		public class DeviceChange:Alarm
		{
			/// <summary>
			/// The alarm carries no fields of its own, so the generic alarm info is cleared and the
			/// text comes only from getDescriptionText.
			/// </summary>
			public DeviceChange()
			{
				genericInfo = null;
			}
			
			/// <summary> This method is called to reset all the fields in the object to a default
			/// non critical value. The callback methods are not called when calling this
			/// method.
			/// </summary>
			public override void  clearAllFields()
			{
				// No fields.
			}
			
			/// <summary> This method returns a text string to describe the alarm. The text string
			/// is returned localized to the currently chosen language.
			/// 
			/// </summary>
			/// <returns> The localized alarm description.
			/// </returns>
			public override System.String getDescriptionText()
			{
				System.String str = prop.DataProp.getString("ExtensionGroup.13");
				// The extension number is added only when the alarm sits directly under an
				// ExtensionEntry and that entry has a default number; otherwise the plain alarm
				// text is returned.
				if (getParent() is ExtensionGroup.ExtensionEntry)
				{
					ExtensionEntry ent = (ExtensionEntry) getParent();
					if (ent.getDefaultNumber() != null)
					{
						str = str + "\n" + prop.DataProp.getString("ExtensionGroup.15") + " "
								+ ent.getDefaultNumber().ToString();
					}
				}
				return str;
			}
			
			private const long serialVersionUID = 1L;
		}
		
		/// <summary> This class represents an element in the collection of
		/// "Extension Entry" data objects.<p>
		/// 
		/// <p><b>Field List :</b><p>
		/// <ul>
		/// <li> [0] Optional Extension Info
		/// <li> [1] Optional Default Number
		/// <li> [2] Optional Phone IP Address
		/// <li> [3] Optional MAC Address
		/// <li> [4] Optional Device Change
		/// <li> [5] Optional Virtual Extension
		/// <li> [6] Optional Firmware Version
		/// <li> [7] Optional Secondary Gatekeeper
		/// <li> [8] Optional Device Features
		/// <li> [9] Optional Licence Info
		/// <li> [10] Optional Subscription State
		/// <li> [11] Optional Hardware Release
		/// <li> [12] Optional Is Simultaneous
		/// <li> [13] Optional Location
		/// <li> [14] Optional Transport Protocol
		/// <li> [15] Optional Simultaneous id
		/// </ul>
		/// <p>
		/// 
		/// </summary>
		/// <seealso cref="DataObject">
		/// </seealso>
		/// <seealso cref="ExtensionGroup.DeviceChange">
		/// </seealso>
		/// <seealso cref="ExtensionGroup.ExtensionLicence">
		/// </seealso>
		/// <seealso cref="SubscriptionStateEnum">
		/// </seealso>
		/// <seealso cref="VirtualExtensionEnum">
		[Serializable]
		public class ExtensionEntry:DataObject
		{
			/// <summary>
			/// Field IDs are the positions in the field list above and must match the wire
			/// encoding; renumbering one breaks decoding of that field.
			/// </summary>
			public const int ID_DEFAULT_NUMBER = 1;
			public const int ID_DEVICE_CHANGE = 4;
			public const int ID_DEVICE_FEATURES = 8;
			public const int ID_EXTENSION_INFO = 0;
			public const int ID_FIRMWARE_VERSION = 6;
			public const int ID_HW_RELEASE = 11;
			public const int ID_LICENCE_INFO = 9;
			public const int ID_MAC_ADDRESS = 3;
			public const int ID_PHONE_IP_ADDRESS = 2;
			public const int ID_SECONDARY_GATEKEEPER = 7;
			public const int ID_SUBSCRIPTION_STATE = 10;
			public const int ID_SIM = 12;
			public const int ID_VIRTUAL_EXTENSION = 5;
			public const int ID_LOCATION = 13;
			public const int ID_TRANSPORT_PROTOCOL = 14;
			public const int ID_SIM_ID = 15;

			private const long serialVersionUID = 1L;

            public KeypadSequence defaultNumber;
            public ExtensionGroup.DeviceChange deviceChange;
            public SSIString deviceFeatures;
            public Extension extensionInfo;
            public SSIString firmwareVersion;
            public SSIString hwRelease;
            public ExtensionGroup.ExtensionLicence licenceInfo;
            public MACAddress macAddress;
            public IPAddress phoneIPAddress;
            public bool secondaryGatekeeper;
            public SubscriptionStateEnum subscriptionState;
            public bool sim;
            public VirtualExtensionEnum virtualExtension;
            protected Identifier location;
            protected TransportProtocolEnum transportProtocol;
            protected Cardinal sim_id;
            
            /// <summary>
            /// Every optional field starts as null or false, so a field the controller never sent
            /// reads as absent rather than as a default value.
            /// </summary>
            public ExtensionEntry()
			{
				this.extensionInfo = null;
				this.defaultNumber = null;
				this.phoneIPAddress = null;
				this.macAddress = null;
				this.deviceChange = null;
				this.virtualExtension = null;
				this.firmwareVersion = null;
				this.secondaryGatekeeper = false;
				this.deviceFeatures = null;
				this.licenceInfo = null;
				this.subscriptionState = null;
				this.hwRelease = null;
				this.sim = false;
				this.location = null;
				this.transportProtocol = null;
				this.sim_id = null;
			}
			
			/// <summary> This method is called to create an object with an index.
			/// 
			/// </summary>
			/// <param name="index">The index for the object.
			/// </param>
			public ExtensionEntry(int index):base(index)
			{
				this.extensionInfo = null;
				this.defaultNumber = null;
				this.phoneIPAddress = null;
				this.macAddress = null;
				this.deviceChange = null;
				this.virtualExtension = null;
				this.firmwareVersion = null;
				this.secondaryGatekeeper = false;
				this.deviceFeatures = null;
				this.licenceInfo = null;
				this.subscriptionState = null;
				this.hwRelease = null;
				this.sim = false;
				this.location = null;
				this.transportProtocol = null;
				this.sim_id = null;
			}
			
			/// <summary> This method is called to decode the non list and embedded fields of the object.
			/// 
			/// </summary>
			/// <param name="data,">The BitArray containing the object data.
			/// </param>
			/// <param name="message,">The message in which the object is to be encoded.
			/// </param>
			/// <param name="field,">The field ID of the data to decode.
			/// </param>
			/// <returns> The DataObjectInterface object representing the field decoded.
			/// </returns>
			/// <throws>  SSACommException If there is a decode error. </throws>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
                    // Each call decodes exactly one field, chosen by its ID; fields arrive one at
                    // a time and overwrite any earlier value.
                    switch (field.getIntValue())
					{
						case ExtensionGroup.ExtensionEntry.ID_EXTENSION_INFO: 
							// For a get-reference message the existing embedded object is handed
							// back instead of being decoded again, so the field is left unchanged.
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, this.extensionInfo);
							}
							// The current value is passed in so the decoder can fill an existing
							// object rather than always creating a new one.
							this.extensionInfo = (Extension) decodeEmbeddedObjectField(data, message, this.extensionInfo,typeof(Extension).FullName);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_DEFAULT_NUMBER: 
							this.defaultNumber = decodeKeypadSequenceField(field, data, message);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_PHONE_IP_ADDRESS: 
							this.phoneIPAddress = decodeIPAddressField(field, data, message);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_MAC_ADDRESS: 
							this.macAddress = decodeMACAddressField(field, data, message);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_DEVICE_CHANGE: 
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, this.deviceChange);
							}
							// The class name passed here comes from the Java class mapping, unlike
							// the ExtensionInfo case, which uses the .NET full name; the string
							// must match what decodeEmbeddedObjectField expects for this type.
							this.deviceChange = (DeviceChange) decodeEmbeddedObjectField(data, message, this.deviceChange,java.lang.Class.FromType(typeof(DeviceChange)).getName());
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_VIRTUAL_EXTENSION: 
							this.virtualExtension = (VirtualExtensionEnum) decodeEnumField(field, data, message, typeof(VirtualExtensionEnum).FullName);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_FIRMWARE_VERSION: 
							this.firmwareVersion = decodeSSIStringField(field, data, message);
							break;

                        case ExtensionGroup.ExtensionEntry.ID_SECONDARY_GATEKEEPER :
                            this.secondaryGatekeeper = decodeBooleanField(field, data, message);
                            break;
					
						case ExtensionGroup.ExtensionEntry.ID_DEVICE_FEATURES: 
							this.deviceFeatures = decodeSSIStringField(field, data, message);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_LICENCE_INFO: 
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, this.licenceInfo);
							}
							this.licenceInfo = (ExtensionLicence) decodeEmbeddedObjectField(data, message, this.licenceInfo,java.lang.Class.FromType(typeof(ExtensionLicence)).getName());
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_SUBSCRIPTION_STATE: 
							this.subscriptionState = (SubscriptionStateEnum) decodeEnumField(field, data, message, typeof(SubscriptionStateEnum).FullName);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_HW_RELEASE: 
							this.hwRelease = decodeSSIStringField(field, data, message);
							break;

                        case ExtensionGroup.ExtensionEntry.ID_SIM :
							this.sim = decodeBooleanField(field, data, message);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_LOCATION :
							this.location = decodeRefField(field, data, message);
							break;
						
						case ExtensionGroup.ExtensionEntry.ID_TRANSPORT_PROTOCOL :
							this.transportProtocol = (TransportProtocolEnum) decodeEnumField(field, data, message, typeof(TransportProtocolEnum).FullName);
							break;
						    
						case ExtensionGroup.ExtensionEntry.ID_SIM_ID :
							this.sim_id = decodeCardinalField(field, data, message);
							break;
						    
						// An unknown field ID is logged and treated as a format error (code 13),
						// the same as a malformed field.
						default: 
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new SSACommException(SSACommException.DECODING_ERROR);
					}
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				// Null means the field was stored in this object; only get-reference messages
				// return an object.
				return null;
			}
			
			/// <summary> This method is used to obtain the default number of the extension.
			/// 
			/// </summary>
			/// <returns> The Keypad Sequence object representing the default number.
			/// 
			/// </returns>
			public virtual KeypadSequence getDefaultNumber()
			{
				return this.defaultNumber;
			}
			
			/// <summary> This method is used to obtain the device change alarm.
			/// 
			/// </summary>
			/// <returns> The device change alarm object.
			/// </returns>
			public virtual ExtensionGroup.DeviceChange getDeviceChange()
			{
				return this.deviceChange;
			}
			
			/// <summary> This method is used to obtain the device features.
			/// 
			/// </summary>
			/// <returns> The SSI String object representing the device feature string.
			/// 
			/// </returns>
			public virtual SSIString getDeviceFeatures()
			{
				return this.deviceFeatures;
			}
			
			/// <summary> This method is used to obtain the extension display text string.
			/// 
			/// </summary>
			/// <returns> The extension display text as a Java String.
			/// 
			/// </returns>
			public virtual System.String getExtensionDisplayText()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if (this.virtualExtension != null)
				{
					sb.Append(this.virtualExtension.toLocalizedString());
					sb.Append(' ');
				}
				// The default number is appended even when it is null, in which case the
				// StringBuilder appends nothing.
				sb.Append(this.defaultNumber);
				return sb.ToString();
			}

            /// <summary>
            /// Extends the port group identifier with the path 8, ID_EXTENSIONS, index; for port
            /// group 3 and entry 5 this gives 0, 3, 8, 1, 5. Returns null when no PortGroup
            /// ancestor is found.
            /// </summary>
            public Identifier getExtensionEntryIdent(){
                Identifier portGroupId = getExtensionPortGroupIdent();
                if(portGroupId != null)
                {
                    Identifier ident = portGroupId.concat(new int[] { PortGroup.ID_EXTENSION_GROUP, ExtensionGroup.ID_EXTENSIONS, getIndex() });
                    return ident;
                }else
                    return null;
            }

            public Identifier getExtensionPortGroupIdent() {
                PortGroup pg = null;
                DataObjectInterface doi = null;
                int i = 0;

                doi = getParent(); // better be the Portgroup
                for (i = 0; doi != null && i < 10; doi = doi.getParent(), i++) {
                    if (doi is PortGroup) {
                        pg = (PortGroup) doi;
                        break;
                    }
                }
                if (pg != null) {
                    // The port group identifier is the pair 0 and the port group index.
                    Identifier id = new Identifier(new int[] { Switch.ID_PORT_GROUPS, pg.getIndex() });
                    return id;
                }else
                    return null;
            }
			/// <summary> This method is used to obtain the extension information.
			/// 
			/// </summary>
			/// <returns> The Extension Info object representing extension information in
			/// the device.
			/// </returns>
			/// <seealso cref="Extension">
			/// </seealso>
			public virtual Extension getExtensionInfo()
			{
				return this.extensionInfo;
			}
			
			/// <summary> This method is used to obtain the licence information from the extension.
			/// 
			/// </summary>
			/// <returns> The Extension Licence object represents the licence information present
			/// for the extension.
			/// </returns>
			/// <seealso cref="ExtensionGroup.ExtensionLicence">
			/// </seealso>
			public virtual ExtensionLicence getExtensionLicence()
			{
				return this.licenceInfo;
			}
			
			/// <summary> This method is used to obtain the extension firmware version string.
			/// 
			/// </summary>
			/// <returns> The SSI String object representing the firmware version string.
			/// 
			/// </returns>
			public virtual SSIString getFirmwareVersion()
			{
				return this.firmwareVersion;
			}
			
			/// <summary> This method is used to obtain the hardware release of the extension
			/// which includes all the devices represented in IP Phone set types.
			/// 
			/// </summary>
			/// <returns> The SSI String object representing the hardware release string.
			/// 
			/// </returns>
			public virtual SSIString getHardwareRelease()
			{
				return this.hwRelease;
			}
			
			/// <summary> This method is used to obtain the identification string of the extension. 
			/// </summary>
			public virtual System.String getIdentString()
			{
				// Builds a compact key: default number, then "$" when it is a simultaneous ring
				// entry, then the simultaneous id, then "_" and the virtual extension. For number
				// 201 with sim set and sim id 2 the result is "201$2". The "$" is written only
				// when a default number is present.
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if (this.defaultNumber != null)
				{
					sb.Append(this.defaultNumber);
					if (this.sim)
					{
						sb.Append("$");
					}
				}
				if (this.sim_id != null)
				{
					sb.Append(this.sim_id);
				}
				if (this.virtualExtension != null)
				{
					sb.Append('_');
					sb.Append(this.virtualExtension);
				}
				return sb.ToString();
			}
			
			/// <summary> This method is used to obtain the MAC Address of the Extension.
			/// 
			/// </summary>
			/// <returns> The MAC Address represented in a MACAddress object.
			/// </returns>
			/// <seealso cref="MACAddress">
			/// </seealso>
			public virtual MACAddress getMacAddress()
			{
				return this.macAddress;
			}
			
			/// <summary> This method is used to obtain the IP Address of the extension phone.
			/// 
			/// </summary>
			/// <returns> The IP Address represented in a IPAddress object.
			/// </returns>
			/// <seealso cref="IPAddress">
			/// </seealso>
			public virtual IPAddress getPhoneIPAddress()
			{
				return this.phoneIPAddress;
			}
			
			/// <summary> This method is used to obtain the secondary gatekeeper flag status.
			/// 
			/// </summary>
			/// <returns> The boolean status value representing the secondary gatekeeper flag status.
			/// </returns>
			public virtual bool getSecondaryGatekeeper()
			{
				return this.secondaryGatekeeper;
			}
			
			/// <summary> This method is used to obtain the type of Extension.
			/// 
			/// </summary>
			/// <returns> The Extension Type string represented in java String.
			/// </returns>
			public virtual System.String getSetType()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				// The set type is chosen in priority order: no extension info, then the connected
				// device, then the configured device setting, then a generic text naming the CLI
				// display type.
				if (this.extensionInfo == null)
				{
					sb.Append(prop.DataProp.getString("ExtensionGroup.26"));
				}
				else if (this.extensionInfo.getConnectedDevice() != null)
				{
					sb.Append(this.extensionInfo.getConnectedDevice().toLocalizedString());
					// The VPN marker is added only to a connected-device name.
					if (this.extensionInfo.isVPNPhone())
					{
						sb.Append(' ');
						sb.Append(prop.DataProp.getString("ExtensionGroup.25"));
					}
				}
				else if (this.extensionInfo.getDeviceSetting() != null
						&& !this.extensionInfo.getDeviceSetting().equals(2)
						&& !this.extensionInfo.getDeviceSetting().equals(3))
				{
					sb.Append(this.extensionInfo.getDeviceSetting().toLocalizedString());
				}
				else
				{
					sb.Append(prop.DataProp.getString("ExtensionGroup.27"));
					sb.Append(" (");
					sb.Append(prop.DataProp.getString("ExtensionGroup.29"));
					sb.Append(' ');
					if (this.extensionInfo.getCLIDisplayType() != null)
					{
						sb.Append(this.extensionInfo.getCLIDisplayType().toLocalizedString());
					}
					else
					{
						sb.Append(prop.DataProp.getString("ExtensionGroup.30"));
					}
					sb.Append(')');
				}
				return sb.ToString();
			}
			
			/// <summary> This method is used to obtain the subscriptions state of the extension 
			/// relative to the associated Control Unit.
			/// 
			/// </summary>
			/// <returns> The value of the subscription control unit state as represented
			/// in SubscriptionStateEnum object.
			/// </returns>
			/// <seealso cref="SubscriptionStateEnum">
			/// </seealso>
			public virtual SubscriptionStateEnum getSubscriptionState()
			{
				return this.subscriptionState;
			}
			
			/// <summary> This method returns the transport protocol.
			/// 
			/// </summary>
			/// <returns> An object with the transport protocol or null.
			/// </returns>
            public virtual TransportProtocolEnum getTransportProtocol(){
				return transportProtocol;
			}
			
			/// <summary> This method is used to obtain the virtual extension type.
			/// 
			/// </summary>
			/// <returns> The value of the virtual extension type as represented in VirtualExtensionEnum
			/// object.
			/// </returns>
			/// <seealso cref="VirtualExtensionEnum">
			/// </seealso>
			public virtual VirtualExtensionEnum getVirtualExtension()
			{
				return this.virtualExtension;
			}
			
			/// <summary> This method is used to check whether the extension is equipped with DECT capability.
			/// 
			/// </summary>
			/// <returns> True if the extension is a DECT phone.
			/// </returns>
			public virtual bool isDECTIPType()
			{
				// Matches the connected device code against a fixed set; any code outside the
				// list, or a missing device, gives false. Unlike the other type checks, this one
				// does not test getValue() for null before reading it.
				if (this.extensionInfo != null)
					if (this.extensionInfo.getConnectedDevice() != null)
					switch (this.extensionInfo.getConnectedDevice().getValue().getIntValue())
					{
						case SetTypeEnum.DECTIP: 
						case SetTypeEnum._3720: 
						case SetTypeEnum._3725: 
						case SetTypeEnum._3740: 
						case SetTypeEnum._3749: 
						case SetTypeEnum._A175: 
						case SetTypeEnum._ONE_X: 
						case SetTypeEnum._FLARE: 
						case SetTypeEnum._FLARE_LITE: 
						case SetTypeEnum._D160: 
							return true;
						
						
						default: 
							break;
					}
				return false;
			}
			/// <summary> This method is used to check whether the extension is SIP DECT Base
			/// Station type.
			/// 
			/// </summary>
			/// <returns> True if the extension is SIP DECT Base Station type.
			/// </returns>
			public bool isSIPDECTType()
			{
				// Only device code 133 counts here; 133 is also in the DECT list, so such an entry
				// is both a DECT type and a SIP-DECT type.
				if (this.extensionInfo != null)
				{
                    if (this.extensionInfo.getConnectedDevice() != null && this.extensionInfo.getConnectedDevice().getValue() != null)
						switch (this.extensionInfo.getConnectedDevice().getValue().getIntValue())
						{
							
							case SetTypeEnum._D160: 
								return true;
							
							default: 
								break;
						}
				}
				return false;
			}
			/// <summary> This method is used to check whether the extension is a H.323 IP Phone.
			/// 
			/// </summary>
			/// <returns> True if the extension is a H.323 IP phone.
			/// </returns>
			public virtual bool isOpenH323Type()
			{
				// Only device code 34 counts; each link of the chain is checked for null first, so
				// absent data gives false.
				return (this.extensionInfo != null) && (this.extensionInfo.getConnectedDevice() != null)
						&& (this.extensionInfo.getConnectedDevice().getValue() != null)
						&& (this.extensionInfo.getConnectedDevice().getValue().getIntValue() == SetTypeEnum.H323_STANDARD);
			}
			
			/// <summary> This method is used to check whether the extension is a SIP IP Phone.
			/// 
			/// </summary>
			/// <returns> True if the extension is a SIP IP phone.
			/// </returns>
			public virtual bool isSIPType()
			{
				// Any device code in this list gives true; a missing extension info, device or
				// value gives false.
				if (this.extensionInfo != null)
					if (this.extensionInfo.getConnectedDevice() != null)
					if (this.extensionInfo.getConnectedDevice().getValue() != null)
						switch (this.extensionInfo.getConnectedDevice().getValue().getIntValue())
						{
							
							case SetTypeEnum.SIP_STANDARD: 
							case SetTypeEnum.GXP_2000: 
							case SetTypeEnum.GXP_2020: 
							case SetTypeEnum.SP_320: 
							case SetTypeEnum.SP_601: 
							case SetTypeEnum.IP_22: 
							case SetTypeEnum.IP_24: 
							case SetTypeEnum.NOKIA_S60: 
							case SetTypeEnum.EYEBEAM: 
							case SetTypeEnum.PATTON_MATA: 
							case SetTypeEnum.A10_ATA: 
							case SetTypeEnum.IP_28: 
							case SetTypeEnum.SipSoftPhone: 
							case SetTypeEnum._9620SIP: 
							case SetTypeEnum._9630SIP: 
							case SetTypeEnum._9640SIP: 
							case SetTypeEnum._9650SIP: 
							case SetTypeEnum._9600SIP: 
							case SetTypeEnum._1603SIP: 
							case SetTypeEnum._1010SIP: 
							case SetTypeEnum._1040SIP: 
							case SetTypeEnum._1120ESIP: 
							case SetTypeEnum._1140ESIP: 
							case SetTypeEnum._1220SIP: 
							case SetTypeEnum._1230SIP: 
							case SetTypeEnum._1692SIP: 
							case SetTypeEnum.Polycom_VVX: 
							case SetTypeEnum.GXV_3140: 
							case SetTypeEnum._B179: 
								return true;
							
							
							default: 
								break;
							}
				return false;
			}
			
			/// <summary> This method is used to check whether the extension is a simultaneous Ring.
			/// 
			/// </summary>
			/// <returns> True if the extension is a simultaneous ring.
			/// </returns>
			public bool isSim()
			{
				return this.sim;
			}
			
			public Identifier getLocation()
			{
				return this.location;
			}
			
			public Cardinal getSimId()
			{
				return this.sim_id;
			}
			
			/// <summary> This method is used to obtain the string representation of all the
			/// fields in the Extension Group object.
			/// 
			/// </summary>
			/// <returns> The string representation of all the fields in Extension Group
			/// object.
			/// </returns>
			public override System.String ToString()
			{
				// Boolean fields are always printed; other fields only when present. Embedded
				// objects are wrapped in parentheses and followed by a line break.
				System.Text.StringBuilder str = new System.Text.StringBuilder();
				str.Append("Index: ");
				str.Append(getIndex());
				if (this.extensionInfo != null)
				{
					str.Append(", ExtensionInfo: (");
					str.Append(this.extensionInfo.ToString());
					str.Append(")\n");
				}
				if (this.defaultNumber != null)
				{
					str.Append(", DefaultNumber: ");
					str.Append(this.defaultNumber.ToString());
				}
				if (this.phoneIPAddress != null)
				{
					str.Append(", PhoneIPAddress: ");
					str.Append(this.phoneIPAddress.ToString());
				}
				if (this.macAddress != null)
				{
					str.Append(", MACAddress: ");
					str.Append(this.macAddress.ToString());
				}
				if (this.deviceChange != null)
				{
					str.Append(", DeviceChange: (");
					str.Append(this.deviceChange.ToString());
					str.Append(")\n");
				}
				if (this.virtualExtension != null)
				{
					str.Append(", VirtualExtension: ");
					str.Append(this.virtualExtension);
				}
				if (this.firmwareVersion != null)
				{
					str.Append(", FirmwareVersion: ");
					str.Append(this.firmwareVersion.ToString());
				}
				str.Append(", SecondaryGatekeeper: ");
				str.Append(this.secondaryGatekeeper);
				if (this.deviceFeatures != null)
				{
					str.Append(", DeviceFeatures: ");
					str.Append(this.deviceFeatures.ToString());
				}
				if (this.licenceInfo != null)
				{
					str.Append(", LicenceInfo: ");
					str.Append(this.licenceInfo.ToString());
				}
				if (this.subscriptionState != null)
				{
					str.Append(", SubscriptionState: ");
					str.Append(this.subscriptionState.ToString());
				}
				if (this.hwRelease != null)
				{
					str.Append(", HwRelease: ");
					str.Append(this.hwRelease.ToString());
				}
				str.Append(", Simultaneous: ");
				str.Append(this.sim);
				if (this.location != null)
				{
					str.Append(", location: ");
					str.Append(this.location.ToString());
				}
				if (this.transportProtocol != null)
				{
					str.Append(", transportProtocol: ");
					str.Append(this.transportProtocol.ToString());
				}
				if (this.sim_id != null)
				{
					str.Append(", Simultaneous Id: ");
					str.Append(this.sim_id.ToString());
				}
				return str.ToString();
			}
		}
		
		/// <summary> This class represents periodic licence times assigned to an extension.<p>
		/// 
		/// <p><b>Field List :</b><p>
		/// <ul>
		/// <li> [0] Licence Time
		/// <li> [1] Licence Reserved
		/// <li> [2] Licence Status
		/// </ul>
		/// <p>
		/// 
		/// </summary>
		/// <seealso cref="DataObject">
		/// </seealso>
		/// <seealso cref="SwitchTime">
		/// </seealso>
		/// <seealso cref="ExtensionGroup.ExtensionEntry">
		/// </seealso>
		[Serializable]
		public class ExtensionLicence:DataObject
		{
			public const int ID_LICENCE_RESERVED = 1;
			public const int ID_LICENCE_STATUS = 2;
			public const int ID_LICENCE_TIME = 0;
			private const long serialVersionUID = 1L;
            public bool licenceReserved;
            public bool licenceStatus;
            /// <summary>
            /// Both flags default to false, so a licence whose flags were never sent reads as
            /// unreserved and unlicensed.
            /// </summary>
            public SwitchTime licenceTime;
            public ExtensionLicence()
			{
				this.licenceTime = null;
				this.licenceReserved = false;
				this.licenceStatus = false;
			}
			
			
			/// <summary> This method is called to create an object with an index.
			/// 
			/// </summary>
			/// <param name="index">The index for the object.
			/// </param>
			public ExtensionLicence(int index):base(index)
			{
				this.licenceTime = null;
				this.licenceReserved = false;
				this.licenceStatus = false;
			}
			
			/// <summary> This method is called to decode the non list and embedded fields of the object.
			/// 
			/// </summary>
			/// <param name="data,">The BitArray containing the object data.
			/// </param>
			/// <param name="message,">The message in which the object is to be encoded.
			/// </param>
			/// <param name="field,">The field ID of the data to decode.
			/// </param>
			/// <returns> The DataObjectInterface object representing the field decoded.
			/// </returns>
			/// <throws>  SSACommException If there is a decode error. </throws>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					// One field per call, as in ExtensionEntry; unlike there, errors are not
					// logged before rethrowing.
					switch (field.getIntValue())
					{
						
						case ExtensionGroup.ExtensionLicence.ID_LICENCE_TIME: 
							this.licenceTime = decodeSwitchTimeField(field, data, message);
							break;
						
						case ExtensionGroup.ExtensionLicence.ID_LICENCE_RESERVED: 
							this.licenceReserved = decodeBooleanField(field, data, message);
							break;
						
						case ExtensionGroup.ExtensionLicence.ID_LICENCE_STATUS: 
							this.licenceStatus = decodeBooleanField(field, data, message);
							break;
						
						default: 
							throw new SSACommException(13);
					}
				}
				catch (MessageFormatException)
				{
					throw new SSACommException(13);
				}
				return null;
			}
			
			/// <summary> This method is used to obtain the time in which the extension is licenced to
			/// use Control Unit resources.
			/// 
			/// </summary>
			/// <returns> The Switch Time object represening the licence time assigned to 
			/// an extension.
			/// </returns>
			public virtual SwitchTime getLicensedTime()
			{
				return this.licenceTime;
			}
			
			/// <summary> This method is used to check whether the extension licence is reserved.
			/// 
			/// </summary>
			/// <returns> True if the extension licence is reserved.
			/// </returns>
			public virtual bool isLicenceReserved()
			{
				return this.licenceReserved;
			}
			
			/// <summary> This method is used to check whether the licence status of the extension.
			/// 
			/// </summary>
			/// <returns> True if the board is licenced.
			/// </returns>
			public virtual bool isLicensed()
			{
				return this.licenceStatus;
			}
			
			/// <summary> This method is used to obtain the string representation of all the
			/// fields in the Extension Licence object.
			/// 
			/// </summary>
			/// <returns> The string representation of all the fields in Extension Licence
			/// object.
			/// </returns>
			public override System.String ToString()
			{
				System.String str = "Index: " + getIndex();
				if (this.licenceTime != null)
				{
					str = str + ", LicenceTime: " + this.licenceTime.ToString();
				}
				// Both flags are always written, each in parentheses and followed by a line break.
				str = str + ", LicenceReserved: (" + this.licenceReserved + ")\n";
				return str + ", LicenceStatus: (" + this.licenceStatus + ")\n";
			}
		}
		
		/// <summary> This class maintains the collection of ExtensionEntry objects.</summary>
		
		[Serializable]
		public class ExtensionList:SortedDataObjectList
		{
			/// <summary> This method decodes the list field index list.
			/// 
			/// </summary>
			/// <param name="data,">The BitArray containing the datagram.
			/// </param>
			/// <param name="message,">The message in which the index list is to be encoded.
			/// </param>
			/// <param name="index,">The index to be decoded.
			/// </param>
			/// <returns> The DataObjectInterface object decoded from the index.
			/// </returns>
			/// <throws>  SSACommException If there is a decode error. </throws>
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					// For a get-reference message the entry at this index is returned instead of
					// being decoded again.
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					// Decodes or updates the ExtensionEntry stored under this index in the list.
					decodeListField(data, message, java.lang.Class.FromType(typeof(ExtensionEntry)).getName(), index.getIntValue());
				}
				catch (MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}

            /// <summary> performs the standard java.util.Map.get function
            ///
            /// </summary>
            ///
            
            public virtual ExtensionEntry getElement(int key)
            {
                // Throws an invalid cast if the stored value is not an ExtensionEntry; a missing
                // key yields whatever the base get returns for it.
                return ((ExtensionEntry)(base.get(key)));
            }
			
			/// <summary> This method is used to obtain the string representation of all the
			/// fields in the Extension Group object.
			/// 
			/// </summary>
			/// <returns> The string representation of all the fields in Extension Group
			/// object.
			/// </returns>
			public override System.String ToString()
			{
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                if (!isEmpty())
                {
                    // Entries are printed in the list's value order, one per line, with no
                    // trailing line break; an empty list gives an empty string.
                    System.Object[] item = values().toArray();
                    for (int i = 0; i < item.Length; i++)
                    {
                        str.Append(((ExtensionEntry)item[i]).ToString());
                        if (i < item.Length - 1)
                        {
                            str.Append("\n");
                        }
                    }
                }
                return str.ToString();
			}
			private const long serialVersionUID = 4406340693964949427L;
		}
		/// <summary>
		/// Field IDs of the group itself; ID_EXTENSIONS also forms part of the path built in
		/// getExtensionEntryIdent.
		/// </summary>
		public const int ID_EXTENSIONS = 1;
		public const int ID_PEER_IP_ADDRESS = 0;
		public const int ID_PING_PEER = 2;
		public const int ID_RESET_GROUP = 3;
		public const int ID_UNSUBSCRIBE_GROUP = 4;
		public const int ID_SIP_DECT_LINK = 5;
		private const long serialVersionUID = 1L;

        public ExtensionGroup.ExtensionList extensions;
		public IPAddress peerIPAddress;
		public Command pingPeer;
		public Command resetGroup;
		public Command unsubscribeGroup;
        protected SIPDectInfo sipDectInfo;

		/// <summary> This method is called to create an object. 
		/// </summary>
        public ExtensionGroup()
		{
			this.peerIPAddress = null;
			this.extensions = null;
			this.pingPeer = null;
			this.resetGroup = null;
			this.unsubscribeGroup = null;
			this.sipDectInfo = null;
		}
		
		/// <summary> This method is called to create an object with an index.
		/// 
		/// </summary>
		/// <param name="index">The index for the object.
		/// </param>
		public ExtensionGroup(int index):base(index)
		{
			this.peerIPAddress = null;
			this.extensions = null;
			this.pingPeer = null;
			this.resetGroup = null;
			this.unsubscribeGroup = null;
			this.sipDectInfo = null;
		}
		
		/// <summary> This method is called to decode the non list and embedded fields of the object.
		/// 
		/// </summary>
		/// <param name="data,">The BitArray containing the object data.
		/// </param>
		/// <param name="message,">The message in which the object is to be encoded.
		/// </param>
		/// <param name="field,">The field ID of the data to decode.
		/// </param>
		/// <returns> The DataObjectInterface object representing the field decoded.
		/// </returns>
		/// <throws>  SSACommException If there is a decode error. </throws>
		public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				// One field per call; get-reference messages return the existing object for list,
				// command and embedded fields.
				switch (field.getIntValue())
				{
					
					case ExtensionGroup.ID_PEER_IP_ADDRESS: 
						this.peerIPAddress = decodeIPAddressField(field, data, message);
						break;
					
					case ExtensionGroup.ID_EXTENSIONS: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, this.extensions);
						}
						this.extensions = (ExtensionList) decodeListField(field, data, message, this.extensions,java.lang.Class.FromType(typeof(ExtensionList)).getName());
						break;
					
					case ExtensionGroup.ID_PING_PEER: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, this.pingPeer);
						}
						// All three group commands use the same flags, true then false, for
						// decodeCommandField.
						this.pingPeer = decodeCommandField(data, message, this.pingPeer,typeof(Command).FullName, true, false);
						break;
					
					case ExtensionGroup.ID_RESET_GROUP: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, this.resetGroup);
						}
						this.resetGroup = decodeCommandField(data, message, this.resetGroup,typeof(Command).FullName, true, false);
						break;
					
					case ExtensionGroup.ID_UNSUBSCRIBE_GROUP: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, this.unsubscribeGroup);
						}
						this.unsubscribeGroup = decodeCommandField(data, message, this.unsubscribeGroup,typeof(Command).FullName, true, false);
						break;

                        
                    case ExtensionGroup.ID_SIP_DECT_LINK :
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, this.sipDectInfo);
						}
						// The SIP-DECT link is decoded as an embedded SIPDectInfo object stored on
						// the group.
						this.sipDectInfo = (SIPDectInfo) decodeEmbeddedObjectField(data, message, this.sipDectInfo, typeof(SIPDectInfo).FullName);
						break;
					default: 
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}
			}
			catch (MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException e)
			{
				TraceLogger.LogException(e);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			return null;
		}
		
		/// <summary> This method is used to obtain the information about all the extensions in the system.
		/// 
		/// </summary>
		/// <returns> The ExtensionList object representing the list of extensions.
		/// </returns>
		/// <seealso cref="ExtensionGroup.ExtensionList">
		/// </seealso>
		public virtual ExtensionList getExtensions()
		{
			return this.extensions;
		}
		
		/// <summary> This method is used to obtain the IP Address of the peer in the group.
		/// 
		/// </summary>
		/// <returns> The IP Address object representing the IP Address of the peer.
		/// 
		/// </returns>
		public virtual IPAddress getPeerIPAddress()
		{
			return this.peerIPAddress;
		}
		
		/// <summary> This method is called to obtain an handle to a "Ping Peer" button object.
		/// 
		/// </summary>
		/// <returns> The Command object representing the "Ping Peer" button object.
		/// 
		/// </returns>
		public virtual Command getPingPeer()
		{
			return this.pingPeer;
		}
		
		/// <summary> This method is called to obtain an handle to a "Reset Group" button object.
		/// 
		/// </summary>
		/// <returns> The Command object representing the "Reset Group" button object.
		/// 
		/// </returns>
		public virtual Command getResetGroup()
		{
			return this.resetGroup;
		}
		
		/// <summary> This method is called to obtain an handle to a "Unsubscribe Group" button
		/// object.
		/// 
		/// </summary>
		/// <returns> The Command object representing the "Unsubscribe Group" button object.
		/// 
		/// </returns>
		public virtual Command getUnsubscribeGroup()
		{
			return this.unsubscribeGroup;
		}
		
		/// <summary> This method returns the SIP-DECT Info.
		/// 
		/// </summary>
		/// <returns> The SIPDect Info object containing the SIP-DECT information.
		/// </returns>
		/// <seealso cref="SIPDectInfo">
		/// </seealso>
		public virtual SIPDectInfo getSipDectInfo()
		{
			return sipDectInfo;
		}

        /// <summary> This method is used to obtain the string representation of all the
		/// fields in the Extension Group object.
		/// 
		/// </summary>
		/// <returns> The string representation of all the fields in Extension Group
		/// object.
		/// </returns>
		public override System.String ToString()
		{
            System.Text.StringBuilder str = new System.Text.StringBuilder();
			str.Append("Index: ");
			str.Append(getIndex());
			if (this.peerIPAddress != null)
			{
				str.Append(", PeerIPAddress: ");
				str.Append(this.peerIPAddress.ToString());
			}
			if (this.extensions != null)
			{
                str.Append(", Extensions: (");
                str.Append(this.extensions.ToString());
                str.Append(")\n");
			}
			if (this.pingPeer != null)
			{
				str.Append(", PingPeer: (");
				str.Append(this.pingPeer.ToString());
				str.Append(")");
			}
			if (this.resetGroup != null)
			{
				str.Append(", ResetGroup: (");
				str.Append(this.resetGroup.ToString());
				str.Append(")");
			}
			if (this.unsubscribeGroup != null)
			{
				str.Append(", unsubscribeGroup: (");
				str.Append(this.unsubscribeGroup.ToString());
				str.Append(")");
			}
			if (sipDectInfo != null)
			{
				str.Append(", SipDectInfo : (");
				// Calls SIPDectInfo.toString, which prints only the index and is separate from the
				// inherited ToString.
				str.Append(sipDectInfo.toString());
				str.Append(")");
			}
			return str.ToString();
		}
    }
}
