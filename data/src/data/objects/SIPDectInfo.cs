using System;
using System.Collections;
using java.lang;
using Galdevia.Sbcc.EventLogging;
using comm;
using data;
using data.basictypes;
using data.enums;

namespace data.objects
{
	
	/// <summary> This class extends the DataObject class represents SIP-DECT information
	/// object as described in the SolutionSaveInterface specification.</summary>
	/// <seealso cref="DataObject">
	/// </seealso>
	
	[Serializable]
	public class SIPDectInfo:DataObject
	{
		private const long serialVersionUID = 1L;
		
		/// <summary>
		/// Every field starts as null and is filled only when the controller sends it.
		/// </summary>
		public SIPDectTypeEnum baseStationType;
		public Cardinal baseStationId;
		public MACAddress macAddress;
		public SSIString name;
		public IPAddress ipAddress;
		public SSIString firmwareVersion;
		public SSIString hardwareRelease;
		public Cardinal market;
		public Command allowRegistration;
		public Command resetBaseStation;
		public Command resetBaseStationToFactory;
		public Command resetBaseStationAdminPass;
		public Command commandUnregisterAllHandsets;
		public Command commandResetAllHandsets;
		public SIPDectHandsetInfoList handsetList;
		
		/// <summary> This method is called to create an object. 
		/// </summary>	
        public SIPDectInfo()
		{
			this.baseStationType = null;
			this.baseStationId = null;
			this.macAddress = null;
			this.name = null;
			this.ipAddress = null;
			this.firmwareVersion = null;
			this.hardwareRelease = null;
			this.market = null;
			this.allowRegistration = null;
			this.resetBaseStation = null;
			this.resetBaseStationToFactory = null;
			this.resetBaseStationAdminPass = null;
			this.commandUnregisterAllHandsets = null;
			this.commandResetAllHandsets = null;
			this.handsetList = null;
		}
		
		/// <summary> This method is called to create an object with an index.
		/// 
		/// </summary>
		/// <param name="index">The index for the object.
		/// </param>
		public SIPDectInfo(int index):base(index)
		{
			this.baseStationType = null;
			this.baseStationId = null;
			this.macAddress = null;
			this.name = null;
			this.ipAddress = null;
			this.firmwareVersion = null;
			this.hardwareRelease = null;
			this.market = null;
			this.allowRegistration = null;
			this.resetBaseStation = null;
			this.resetBaseStationToFactory = null;
			this.resetBaseStationAdminPass = null;
			this.commandUnregisterAllHandsets = null;
			this.commandResetAllHandsets = null;
			this.handsetList = null;
		}
		
		/// <summary> This method is used to get the base station type.
		/// 
		/// </summary>
		/// <returns> The SIPDectTypeEnum type representing the SIP-DECT base station manufacturer type.
		/// 
		/// </returns>
		public SIPDectTypeEnum getBaseStationType()
		{
			return baseStationType;
		}
		/// <summary> This method is used to get the base station identification.
		/// 
		/// </summary>
		/// <returns> The Cardinal object representing the SIP-DECT base station identification.
		/// 
		/// </returns>
		public Cardinal getBaseStationId()
		{
			return baseStationId;
		}
		/// <summary> This method is used to get the MAC address of the SIP-DECT base station.
		/// 
		/// </summary>
		/// <returns> The MACAddress object representing the SIP-DECT base station MAC address.
		/// 
		/// </returns>
		public MACAddress getMacAddress()
		{
			return macAddress;
		}
		/// <summary> This method is used to get the SIP-DECT base station name.
		/// 
		/// </summary>
		/// <returns> The SSI String object representing the SIP-DECT base station name
		/// 
		/// </returns>
		public SSIString getName()
		{
			return name;
		}
		/// <summary> This method is used to get the SIP-DECT base station IP Address.
		/// 
		/// </summary>
		/// <returns> The IP Address object representing the SIP-DECT base station IP Address.
		/// 
		/// </returns>
		public IPAddress getIPAddress()
		{
			return ipAddress;
		}
		/// <summary> This method is used to get the SIP-DECT base station firmware version.
		/// 
		/// </summary>
		/// <returns> The SSI String object representing the SIP-DECT base station firmware version.
		/// 
		/// </returns>
		public SSIString getFirmwareVersion()
		{
			return firmwareVersion;
		}
		/// <summary> This method is used to get the SIP-DECT base station hardware release version.
		/// 
		/// </summary>
		/// <returns> The SSI String object representing the SIP-DECT base station hardware release version.
		/// 
		/// </returns>
		public SSIString getHardwareRelease()
		{
			return hardwareRelease;
		}
		/// <summary> This method is used to get the SIP-DECT base station market.
		/// 
		/// </summary>
		/// <returns> The Cardinal object representing the SIP-DECT base station market.
		/// 
		/// </returns>
		public Cardinal getMarket()
		{
			return market;
		}
		/// <summary> This method is used to get the SIP-DECT handset list.
		/// 
		/// </summary>
		/// <returns> the SIPDectHandsetInfoList object representing list of handsets
		/// connected to SIP-DECT base station.
		/// </returns>
		/// <seealso cref="SIPDectHandsetInfoList">
		/// </seealso>
		public SIPDectHandsetInfoList getSIPDectHandsetInfoList()
		{
			return handsetList;
		}
		/// <summary> This method is used to obtain the string representation of all the
		/// fields in the SIP-DECT Info object.
		/// 
		/// </summary>
		/// <returns> The string representation of all the fields in SIP-DECT Info
		/// object.
		/// </returns>
		public System.String toString()
		{
			// Only the index is printed; none of the base station fields appear in this text.
			System.String str = "Index: " + getIndex();
			return str;
		}
        /// <summary>
        /// Field IDs must match the field numbering of the encoded object; a changed value routes
        /// data to the wrong field.
        /// </summary>
        public const int ID_BASE_STATION_TYPE = 0;
        public const int ID_BASE_STATION_ID = 1;
        public const int ID_MAC_ADDRESS = 2;
        public const int ID_NAME = 3;
        public const int ID_IP_ADDRESS = 4;
        public const int ID_FIRMWARE_VERSION = 5;
        public const int ID_HARDWARE_RELEASE = 6;
        public const int ID_MARKET = 7;
        public const int ID_COMMAND_ALLOW_REGISTRATION = 8;
        public const int ID_COMMAND_RESET_BASE_STATION = 9;
        public const int ID_COMMAND_RESET_BASE_STATION_TO_FACTORY = 10;
        public const int ID_COMMAND_RESET_BASE_ADMIN_PASS = 11;
        public const int ID_COMMAND_UNREGISTER_ALL_HANDSETS = 12;
        public const int ID_COMMAND_RESET_ALL_HANDSETS = 13;
        public const int ID_HANDSET_LIST = 14;

        /// <summary> This method is used to decode the non list and
		/// embedded fields of the object.
		/// 
		/// </summary>
		/// <param name="data">The BitArray containing the object data.
		/// </param>
		/// <param name="message">The message in which the object is to be encoded.
		/// </param>
		/// <param name="field">The field ID of the data to decode.
		/// </param>
		/// <returns> The DataObjectInterface object representing
		/// the field decoded.
		/// </returns>
		/// <throws>  SSACommException If there is a decode error.</throws>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				// One field per call, chosen by ID; an unknown ID is reported as a format error
				// (code 13).
				switch (field.getIntValue())
				{
					
					case ID_BASE_STATION_TYPE: 
						this.baseStationType = (SIPDectTypeEnum) decodeEnumField(field, data, message, typeof(SIPDectTypeEnum).FullName);
						break;
					
					case ID_BASE_STATION_ID: 
						this.baseStationId = decodeCardinalField(field, data, message);
						break;
					
					case ID_MAC_ADDRESS: 
						this.macAddress = decodeMACAddressField(field, data, message);
						break;
					
					case ID_NAME: 
						this.name = decodeSSIStringField(field, data, message);
						break;
					
					case ID_IP_ADDRESS: 
						this.ipAddress = decodeIPAddressField(field, data, message);
						break;
					
					case ID_FIRMWARE_VERSION: 
						this.firmwareVersion = decodeSSIStringField(field, data, message);
						break;
					
					case ID_HARDWARE_RELEASE: 
						this.hardwareRelease = decodeSSIStringField(field, data, message);
						break;
					
					case ID_MARKET: 
						this.market = decodeCardinalField(field, data, message);
						break;
					
					case ID_COMMAND_ALLOW_REGISTRATION: 
						// The four base station commands use the flags false then false, while the
						// two handset commands below use true then false.
						this.allowRegistration = decodeCommandField(data, message, this.allowRegistration, typeof(Command).FullName,false ,false);
						break;
					
					case ID_COMMAND_RESET_BASE_STATION: 
						this.resetBaseStation = decodeCommandField(data, message, this.resetBaseStation, typeof(Command).FullName,false ,false);
						break;
					
					case ID_COMMAND_RESET_BASE_STATION_TO_FACTORY: 
						this.resetBaseStationToFactory = decodeCommandField(data, message, this.resetBaseStationToFactory, typeof(Command).FullName,false  ,false);
						break;
					
					case ID_COMMAND_RESET_BASE_ADMIN_PASS: 
						this.resetBaseStationAdminPass = decodeCommandField(data, message, this.resetBaseStationAdminPass, typeof(Command).FullName,false  ,false);
						break;
					
					case ID_COMMAND_UNREGISTER_ALL_HANDSETS: 
						this.commandUnregisterAllHandsets = decodeCommandField(data, message, this.commandUnregisterAllHandsets, typeof(Command).FullName,true  ,false);
						break;
					
					case ID_COMMAND_RESET_ALL_HANDSETS: 
						this.commandResetAllHandsets = decodeCommandField(data, message, this.commandResetAllHandsets, typeof(Command).FullName,true  ,false);
						break;
					
					case ID_HANDSET_LIST: 
						// For a get-reference message the current handset list is returned
						// unchanged instead of being decoded.
						if (message.isGetRefObject())
							return decodeGetRefObjectMessage(data, this.handsetList);
						this.handsetList = (SIPDectHandsetInfoList) decodeListField(field, data, message, this.handsetList, typeof(SIPDectHandsetInfoList).FullName);
						break;
					
					default: 
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}
			}
			catch (MessageFormatException e)
			{
                TraceLogger.LogException(e);
                throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException e)
			{
				TraceLogger.LogException(e);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			// Null means the field was stored in this object; only get-reference messages return
			// an object.
			return null;
		}
	}
}
