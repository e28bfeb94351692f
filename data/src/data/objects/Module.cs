using System;
using java.lang;
using DataProp = prop.DataProp;
using MessageFormatException = data.basictypes.MessageFormatException;
using Cardinal = data.basictypes.Cardinal;
using IPAddress = data.basictypes.IPAddress;
using VirtualModuleTypeEnum = data.enums.VirtualModuleTypeEnum;
using CardTypeEnum = data.enums.CardTypeEnum;
using InternalModEnum = data.enums.InternalModEnum;
using InternalSlotEnum = data.enums.InternalSlotEnum;
using SSIMessagesEnum = data.enums.SSIMessagesEnum;
using CreateObjectException = data.CreateObjectException;
using SSACommException = comm.SSACommException;
using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;

namespace data.objects
{
    /// <summary> Represents an Sambabox module.</summary>
    [Serializable]
    public class Module:DataObject
    {
        /// <summary> ModuleNumber field index </summary>
        public const int ID_MODULE_NUMBER = 0;
        /// <summary> Wan3IPAddress field index </summary>
        [Obsolete]
        public const int ID_WAN3_IP_ADDRESS = 0;
        /// <summary>Loadable Module Information field index </summary>
        [Obsolete]
        public const int ID_LOADABLE_MODULE_INFO = 1;
        /// <summary> Internal Slot field index </summary>
        public const int ID_INTERNAL_MODULE_SLOT = 0;
        /// <summary> Internal Module field index </summary>
        public const int ID_INTERNAL_MODULE_TYPE = 1;
        /// <summary> Internal Slot Number field index </summary>
        public const int ID_INTERNAL_SLOT_NUMBER = 2;
        /// <summary> Internal Card Type field index </summary>
        public const int ID_INTERNAL_CARD_TYPE = 3;
        /// <summary> Number Of Channels field index </summary>
        public const int ID_NUMBER_OF_CHANNELS = 4;
        /// <summary> PCB Version field index </summary>
        public const int ID_PCB_VERSION = 5;
        /// <summary> PLD Version field index </summary>
        public const int ID_PLD_VERSION = 6;
        /// <summary> Applications Processor field index </summary>
        public const int ID_APPS_PROCESSOR_INFO = 7;
        /// <summary> Minimum Module Number supported </summary>
        public const int MODULE_NUMBER_MIN = 1;
        /// <summary> Maximum Module Number supported </summary>
        public const int MODULE_NUMBER_MAX = 12;
        /// <summary> Minimum Samba Int Slot Number supported </summary>
        public const int SAMBA_INT_SLOT_NUMBER_MIN = 1;
        /// <summary> Maximum Samba Int Slot Number supported </summary>
        public const int SAMBA_INT_SLOT_NUMBER_MAX = 4;

        /// <summary>
        /// Several field index constants share a value (module number, WAN3 IP address and internal
        /// slot are all 0), so a field index means something only together with this virtual type,
        /// which every decode and naming switch reads first.
        /// </summary>
        public data.enums.VirtualModuleTypeEnum virtualModuleType;
        public data.basictypes.Cardinal moduleNumber;
        public data.basictypes.IPAddress ipAddress;
        public LoadableModule loadableModuleInfo;
        public data.enums.InternalSlotEnum internalSlot;
        public data.enums.InternalModEnum internalMod;
        public data.basictypes.Cardinal internalSlotNumber;
        public data.enums.CardTypeEnum internalCardType;
        public data.basictypes.Cardinal numberOfChannels;
        public data.basictypes.Cardinal pcbVersion;
        public data.basictypes.Cardinal pldVersion;
        public ApplicationsProcessor appsProcessor ;

        /// <summary>
        /// Kept from the Java form of this class; .NET serialization does not read this constant.
        /// </summary>
        private const long serialVersionUID = 1L;
        
        /// <summary> Create a module with the default virtual type</summary>
        public Module()
        {
            internalMod = null;
            internalSlot = null;
            ipAddress = null;
            loadableModuleInfo = null;
            moduleNumber = null;
            // Only the nested objects and fields are left null here; the virtual type is always
            // set, because every switch in this class dereferences it without a null check.
            virtualModuleType = new data.enums.VirtualModuleTypeEnum();
            internalSlotNumber = null;
            internalCardType = null;
            numberOfChannels = null;
            pcbVersion = null;
            pldVersion = null;
            appsProcessor = null;
        }
        
        /// <summary> Create a module with a certain virtual type</summary>
        public Module(int type)
        {
            internalMod = null;
            internalSlot = null;
            ipAddress = null;
            loadableModuleInfo = null;
            moduleNumber = null;
            // The numeric type is not checked here; an unknown value is accepted and only surfaces
            // later, as an ERR_INVALID_APP_DATA from decodeFields.
            virtualModuleType = new data.enums.VirtualModuleTypeEnum(type);
            internalSlotNumber = null;
            internalCardType = null;
            numberOfChannels = null;
            pcbVersion = null;
            pldVersion = null;
            appsProcessor = null;
        }
        
        /// <summary> Decode a single field in the message.</summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, data.basictypes.Cardinal field)
        {
            try
            {
                Cardinal cardinalField;
                int tmpfieldId;
                // The virtual type chooses the field table, so the same field number decodes into
                // different members: field 0 is the module number for EXPANSION, the slot for
                // INTERNAL and the IP address for WAN.
                tmpfieldId = virtualModuleType.getVirtualModuleType();
                if (tmpfieldId == VirtualModuleTypeEnum.EXPANSION)
                {
                    tmpfieldId = field.getIntValue();
                    if (tmpfieldId == ID_MODULE_NUMBER)
                    {
                        cardinalField = decodeCardinalField(field, data, message);
                        // Only module numbers 1 to 12 inclusive are stored; for example 0 or 13 is
                        // logged and rejected, and the previous moduleNumber is kept.
                        if (cardinalField.getIntValue() >= MODULE_NUMBER_MIN && cardinalField.getIntValue() <= MODULE_NUMBER_MAX)
                        {
                            moduleNumber = cardinalField;
                            // Only the expansion module number marks the object as updated; no
                            // other branch in this method calls setUpdate.
                            setUpdate(true);
                        }
                        else
                        {
                            TraceLogger.LogWarning("Unknwon Expansion module number " + cardinalField);
                            throw new SSACommException(SSACommException.ERR_INVALID_APP_DATA);
                        }
                    }
                    else if (tmpfieldId == ID_LOADABLE_MODULE_INFO)
                    {
                        // A get-ref-object message returns the existing embedded object as the
                        // target for further decoding instead of replacing it, so the caller keeps
                        // filling the same instance.
                        if (message.isGetRefObject())
                            return decodeGetRefObjectMessage(data, loadableModuleInfo);
                        // The current instance is passed in so the decoder can fill it or build a
                        // new one; the result is stored back, since the returned reference may
                        // differ.
                        loadableModuleInfo = (LoadableModule) decodeEmbeddedObjectField(
                            data,
                            message,
                            loadableModuleInfo,
                            (typeof(LoadableModule)).FullName);
                    }
                    else
                    {
                        // Any index other than 0 or 1 for an expansion module is a protocol error;
                        // it is rejected rather than skipped.
                        TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new SSACommException(SSACommException.ERR_INVALID_APP_DATA);
                    }
                }
                else if (tmpfieldId == VirtualModuleTypeEnum.INTERNAL)
                {
                    tmpfieldId = field.getIntValue();
                    if (tmpfieldId == ID_INTERNAL_MODULE_SLOT)
                    {
                        internalSlot = (InternalSlotEnum) decodeEnumField(
                            field,
                            data,
                            message,
                            (typeof(InternalSlotEnum)).FullName);
                    }
                    else if (tmpfieldId == ID_INTERNAL_MODULE_TYPE)
                    {
                        internalMod = (InternalModEnum) decodeEnumField(
                            field,
                            data,
                            message,
                            (typeof(InternalModEnum)).FullName);
                    }
                    else if (tmpfieldId == ID_INTERNAL_SLOT_NUMBER)
                    {
                        internalSlotNumber = decodeCardinalField(field, data, message);
                    }
                    else if (tmpfieldId == ID_INTERNAL_CARD_TYPE)
                    {
                        internalCardType = (CardTypeEnum) decodeEnumField(
                            field,
                            data,
                            message,
                            (typeof(CardTypeEnum)).FullName);
                    }
                    else if (tmpfieldId == ID_NUMBER_OF_CHANNELS)
                    {
                        numberOfChannels = decodeCardinalField(field, data, message);
                    }
                    else if (tmpfieldId == ID_PCB_VERSION)
                    {
                        pcbVersion = decodeCardinalField(field, data, message);
                    }
                    else if (tmpfieldId == ID_PLD_VERSION)
                    {
                        pldVersion = decodeCardinalField(field, data, message);
                    }
                    else if (tmpfieldId == ID_APPS_PROCESSOR_INFO)
                    {
                        // Same get-ref-object rule as for the loadable module: return the current
                        // Applications Processor so nested fields land in it.
                        if (message.isGetRefObject())
                            return decodeGetRefObjectMessage(data, appsProcessor);
                        appsProcessor = (ApplicationsProcessor) decodeEmbeddedObjectField(data, message, appsProcessor, (typeof(ApplicationsProcessor)).FullName);
                    }
                    else
                    {
                        TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new SSACommException(SSACommException.ERR_INVALID_APP_DATA);
                    }
                }
                else if (tmpfieldId == VirtualModuleTypeEnum.WAN)
                {
                    tmpfieldId = field.getIntValue();
                    // This shares index 0 with ID_MODULE_NUMBER; only the WAN branch reads it as
                    // an IP address.
                    if (tmpfieldId == ID_WAN3_IP_ADDRESS)
                    {
                        ipAddress = decodeIPAddressField(field, data, message);
                    }
                    else if (tmpfieldId == ID_LOADABLE_MODULE_INFO)
                    {
                        if (message.isGetRefObject())
                            return decodeGetRefObjectMessage(data, loadableModuleInfo);
                        loadableModuleInfo = (LoadableModule) decodeEmbeddedObjectField(
                            data,
                            message,
                            loadableModuleInfo,
                            (typeof(LoadableModule)).FullName);
                    }
                    else
                    {
                        TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new SSACommException(SSACommException.ERR_INVALID_APP_DATA);
                    }
                }
                else
                {
                    // Reached for any virtual type other than EXPANSION, INTERNAL or WAN,
                    // including one set through the int constructor or setter.
                    TraceLogger.LogWarning("Unknwon virtual module type: " + virtualModuleType.getVirtualModuleType());
                    throw new SSACommException(SSACommException.ERR_INVALID_APP_DATA);
                }
                
            }
            catch (MessageFormatException e)
            {
                TraceLogger.LogException(e);
                TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
                throw new SSACommException(SSACommException.ERR_INVALID_APP_DATA);
            }
            catch (CreateObjectException e)
            {
                TraceLogger.LogException(e);
                throw new SSACommException(SSACommException.ERR_OBJ_CREATE_FAILED);
            }
            // Null means the field was decoded into this object; a non-null return only happens
            // for get-ref-object messages and points at the embedded object to continue with.
            return null;
        }
        
        /// <summary> Get the optional Applications Processor module information.</summary>
        public virtual ApplicationsProcessor getApplicationsProcessor()
        {
            return appsProcessor;
        }
        
        /// <summary> Override super's method here to return human-friendly names for the field IDs </summary>
        public override System.String getFieldIDName(int code)
        {
            // Null stays the "not found" marker until the end, so unknown codes, and any exception
            // while resolving, fall back to the plain number.
            System.String retVal = null;

            try
            {
                int tmpvirtualType;
                tmpvirtualType = virtualModuleType.getVirtualModuleType();
                if (tmpvirtualType == data.enums.VirtualModuleTypeEnum.EXPANSION)
                {
                    switch (code)
                    {
                        
                        case ID_MODULE_NUMBER: 
                            retVal = "ID_MODULE_NUMBER";
                            break;
                        
                        case ID_LOADABLE_MODULE_INFO: 
                            retVal = "ID_LOADABLE_MODULE_INFO";
                            break;
                        }
                }
                else if (tmpvirtualType == data.enums.VirtualModuleTypeEnum.INTERNAL)
                {
                    // ID_APPS_PROCESSOR_INFO (7) has no case here, so it is shown as "7" even
                    // though decodeFields accepts it.
                    switch (code)
                    {
                        case ID_INTERNAL_MODULE_SLOT: 
                            retVal = "ID_INTERNAL_MODULE_SLOT";
                            break;
                        
                        case ID_INTERNAL_MODULE_TYPE: 
                            retVal = "ID_INTERNAL_MODULE_TYPE";
                            break;
                        
                        case ID_INTERNAL_SLOT_NUMBER: 
                            retVal = "ID_INTERNAL_SLOT_NUMBER";
                            break;
                        
                        case ID_INTERNAL_CARD_TYPE: 
                            retVal = "ID_INTERNAL_CARD_TYPE";
                            break;
                        
                        case ID_NUMBER_OF_CHANNELS: 
                            retVal = "ID_NUMBER_OF_CHANNELS";
                            break;
                        
                        case ID_PCB_VERSION: 
                            retVal = "ID_PCB_VERSION";
                            break;
                        
                        case ID_PLD_VERSION: 
                            retVal = "ID_PLD_VERSION";
                            break;
                        }
                }
                else if (tmpvirtualType == data.enums.VirtualModuleTypeEnum.WAN)
                {
                    switch (code)
                    {
                        
                        case ID_WAN3_IP_ADDRESS: 
                            retVal = "ID_WAN3_IP_ADDRESS";
                            break;
                        
                        case ID_LOADABLE_MODULE_INFO: 
                            retVal = "ID_LOADABLE_MODULE_INFO";
                            break;
                        }
                }
            }
            catch (System.Exception e)
            {
                // Naming is only for display, so a failure is logged and the numeric fallback is
                // used instead of throwing.
                TraceLogger.LogException(e);
            }
            
            if (retVal == null)
                retVal = "" + code;
            
            return retVal;
        }
        
        /// <summary> Get the type of a card in an internal slot. This field is valid on
        /// configuration and status packages.</summary>
        public virtual CardTypeEnum getInternalCardType()
        {
            return internalCardType;
        }
        
        /// <summary> Get the module type of the FAX module.  This identifies the FAX module as SMBX_EnhcmntModuleFaxPlus
        /// or SMBX_EnhcmntModuleFax.</summary>
        public virtual InternalModEnum getInternalMod()
        {
            return internalMod;
        }
        
        /// <summary> Get the internal slot for submodules.  This field is only applicable for
        /// submodules (FAX and DI are the only submodules currently defined).  Allowed
        /// values are D2, D3, D4, D5, D6 (FAX/DI slots).  For FAX modules the enhancements
        /// processor P11 is used.</summary>
        public virtual InternalSlotEnum getInternalSlot()
        {
            return internalSlot;
        }

        /// <summary> Get the physical slot number of an internal module (on the SambaBoc LTU).
        /// This field is valid on configuration and status packages.</summary>
        public virtual Cardinal getInternalSlotNumber()
        {
            return internalSlotNumber;
        }
        
        /// <summary> Get the IP Address of the Adjunct Module.</summary>
        public virtual IPAddress getIpAddress()
        {
            return ipAddress;
        }
        
        /// <summary> Get the Loadable Module Information. The Loadable Module Information
        /// is a subobject containing information about the version and type
        /// of the Samba Feature Pack.</summary>
        public virtual LoadableModule getLoadableModuleInfo()
        {
            return loadableModuleInfo;
        }

        /// <summary> Get the module device name.  This will indicate the "Hardware Device"
        /// you would like to configure using a friendly string.</summary>
        public virtual System.String getModuleName()
        {
            // Stays an empty string when the fields needed for this type are missing or the type
            // is unknown; it never returns null.
            System.String retVal = "";
            switch (virtualModuleType.getVirtualModuleType())
            {
                
                case data.enums.VirtualModuleTypeEnum.EXPANSION: 
                    if (loadableModuleInfo != null && loadableModuleInfo.getModuleType() != null)
                        retVal = loadableModuleInfo.getModuleType().ToString();
                    break;
                
                case data.enums.VirtualModuleTypeEnum.INTERNAL: 
                    if (internalMod != null)
                        retVal = internalMod.toLocalizedString();
                    // The channel count is appended directly with no separator, and it is appended
                    // even when internalMod is null, in which case the name is only the number.
                    if (numberOfChannels != null)
                        retVal = retVal + numberOfChannels.ToString();
                    break;
                
                case data.enums.VirtualModuleTypeEnum.WAN: 
                    if (loadableModuleInfo != null && loadableModuleInfo.getModuleType() != null)
                        retVal = loadableModuleInfo.getModuleType().ToString();
                    break;
                }
            return retVal;
        }
        
        /// <summary> Get the ILM number of the module.  Valid numbers are from 1 to 12.
        /// In config packets this field contains the configured ILM number.  On status packets
        /// the configured and actual ILM number should match.</summary>
        public virtual Cardinal getModuleNumber()
        {
            return moduleNumber;
        }
        
        /// <summary> Get a string that is the association of the module type and its slot
        /// or address.  If the slot or address is null then an empty string is returned.</summary>
        public virtual System.String getModuleSlotAddress()
        {
            System.String retVal = "";
            switch (virtualModuleType.getVirtualModuleType())
            {
                
                case data.enums.VirtualModuleTypeEnum.EXPANSION: 
                    if (moduleNumber != null)
                    {
                        // Text comes from DataProp by key, so the label follows the resource
                        // strings while the value follows the decoded field.
                        retVal = DataProp.getString("Module.1") + ": " + moduleNumber;
                    }
                    break;
                
                case data.enums.VirtualModuleTypeEnum.WAN: 
                    if (ipAddress != null)
                    {
                        retVal = DataProp.getString("Module.3") + ": " + ipAddress;
                    }
                    break;
                
                case data.enums.VirtualModuleTypeEnum.INTERNAL: 
                    // The named submodule slot takes priority; the numeric physical slot is used
                    // only when no named slot was decoded.
                    if (internalSlot != null)
                    {
                        retVal = internalSlot.ToString();
                    }
                    else if (internalSlotNumber != null)
                    {
                        retVal = DataProp.getString("Module.5") + ": " + internalSlotNumber;
                    }
                    break;
                }
            return retVal;
        }
        
        /// <summary> Get the number of channels available on this internal module. This field is valid on
        /// configuration and status packages.</summary>
        public virtual Cardinal getNumberOfChannels()
        {
            return numberOfChannels;
        }
        
        /// <summary> Get the PCB Version number. This represents the version of the mezzanine
        /// card in an internal slot.  This field is valid on configuration
        /// and status packages.</summary>
        public virtual Cardinal getPCBVersion()
        {
            return pcbVersion;
        }
        
        /// <summary> Get the PLD Version number. This represents the version of the PLD on
        /// the mezzanine card in an internal slot.  This field is
        /// valid on status packages.</summary>
        public virtual Cardinal getPLDVersion()
        {
            return pldVersion;
        }
        
        /// <summary> Get the virtual type of this Module object.</summary>
        public virtual VirtualModuleTypeEnum getVirtualModuleType()
        {
            return virtualModuleType;
        }
        
        /// <summary> Set the virtual type of this Module object.</summary>
        public virtual void  setVirtualModuleType(data.enums.VirtualModuleTypeEnum virtualModuleType)
        {
            this.virtualModuleType = virtualModuleType;
        }
        
        /// <summary> Set the virtual type of this Module object from its numeric value.</summary>
        public virtual void  setVirtualModuleType(int virtualModuleType)
        {
            this.virtualModuleType = new data.enums.VirtualModuleTypeEnum(virtualModuleType);
        }
        
        /// <summary> Override the toString method of the Object class</summary>
        public override System.String ToString()
        {
            System.Text.StringBuilder retVal = new System.Text.StringBuilder();

            // Each branch appends only fields that are not null, so a partly decoded object still
            // prints; an unknown type prints only the type and a colon.
            retVal.Append(virtualModuleType);
            retVal.Append(":");
            switch (virtualModuleType.getVirtualModuleType())
            {
                
                case data.enums.VirtualModuleTypeEnum.EXPANSION: 
                    if (moduleNumber != null)
                    {
                        retVal.Append(" Number ");
                        retVal.Append(moduleNumber);
                    }
                    if (loadableModuleInfo != null)
                    {
                        retVal.Append(" (");
                        retVal.Append(loadableModuleInfo);
                        retVal.Append(")");
                    }
                    break;
                
                case data.enums.VirtualModuleTypeEnum.WAN: 
                    if (ipAddress != null)
                    {
                        retVal.Append(" Address ");
                        retVal.Append(ipAddress);
                    }
                    if (loadableModuleInfo != null)
                    {
                        retVal.Append(" (");
                        retVal.Append(loadableModuleInfo);
                        retVal.Append(")");
                    }
                    break;
                
                case data.enums.VirtualModuleTypeEnum.INTERNAL: 
                    if (internalSlot != null)
                    {
                        retVal.Append(" ");
                        retVal.Append(internalSlot);
                    }
                    if (internalSlotNumber != null)
                    {
                        retVal.Append(" Slot: ");
                        retVal.Append(internalSlotNumber);
                    }
                    if (internalMod != null)
                    {
                        retVal.Append(" (");
                        retVal.Append(internalMod);
                        retVal.Append(")");
                    }
                    if (internalCardType != null)
                    {
                        retVal.Append(", Card Type: ");
                        retVal.Append(internalCardType.ToString());
                    }
                    if (numberOfChannels != null)
                    {
                        retVal.Append(", Channels: ");
                        retVal.Append(numberOfChannels);
                    }
                    if (pcbVersion != null)
                    {
                        retVal.Append(", PCBVersion: ");
                        retVal.Append(pcbVersion);
                    }
                    if (pldVersion != null)
                    {
                        retVal.Append(", PLDVersion: ");
                        retVal.Append(pldVersion);
                    }
                    // Printed here although getFieldIDName has no name for this field.
                    if (appsProcessor != null)
                    {
                        retVal.Append(", AppsProcessor: ");
                        retVal.Append(appsProcessor);
                    }
                    break;
                }
            
            return retVal.ToString();
        }
    }
}
