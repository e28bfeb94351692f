/*
 * Holds the firmware and hardware description of one loadable module as a DataObject that is
 * filled in one field at a time. decodeFields is called once per field id with the raw bits and
 * the message, and it stores the decoded value in the member picked by the ID_ constants; the
 * getters and setters then expose those members. getFirmwareVersion turns the version members into
 * display text, using 0 for any missing part, and ToString puts the module type in front of it.
 * isSOE classifies the module by its decoded type value.
 */
using System;
using System.Collections;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using data;
using data.basictypes;
using data.enums;

/// 
/// <P> Description: This specifically handles reading and report on specific
///  information being sent from the ssAgent. </P>
/// 
namespace data.objects
{
	
	[Serializable]
	public class LoadableModule:DataObject
	{
		/// <summary>
		/// Field ids run consecutively from 0 to 9, each one more than the previous. decodeFields
		/// matches the incoming field number against them, so inserting a constant in the middle
		/// shifts every later id.
		/// </summary>
		public const int ID_MODULE_TYPE = 0;
		public const int ID_MODULE_FIRMWARE_MAJOR_VERSION = ID_MODULE_TYPE + 1;
		public const int ID_MODULE_FIRMWARE_MINOR_VERSION = ID_MODULE_FIRMWARE_MAJOR_VERSION + 1;
		public const int ID_MODULE_FIRMWARE_BUILD_VERSION = ID_MODULE_FIRMWARE_MINOR_VERSION + 1;
		public const int ID_HW_TYPE = ID_MODULE_FIRMWARE_BUILD_VERSION + 1;
		public const int ID_FLASH_TYPE = ID_HW_TYPE + 1;
		public const int ID_PCB_ID = ID_FLASH_TYPE + 1;
		public const int ID_CHASSIS_ID = ID_PCB_ID + 1;
		public const int ID_FIRMWARE_MAINT_VERSION = ID_CHASSIS_ID + 1;
		public const int ID_FIRMWARE_SPECIALRLS_VERSION = ID_FIRMWARE_MAINT_VERSION + 1;
		
		/// <summary>The serialVersionUID. </summary>
		[NonSerialized()]
		internal new const long serialVersionUID = 1L;
		
		public ModuleTypeEnum moduleType;
		
		public Cardinal majorFirmwareVersion;
		
		public Cardinal minorFirmwareVersion;
		
		public Cardinal buildFirmwareVersion;
		
		public Cardinal hwType;
		
		public Cardinal flashType;
		
		public SSIString chassisId;
		
		public SSIString pcbId;
		
		public Cardinal maintFirmwareVersion;
		
		public Cardinal specialrlsFirmwareVersion;
		
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public LoadableModule()
		{
			// Every member starts null, and the formatting code treats null parts as 0 or leaves
			// them out, so an undecoded module prints as 0.0 (0).
			buildFirmwareVersion = null;
			minorFirmwareVersion = null;
			majorFirmwareVersion = null;
			maintFirmwareVersion = null;
			specialrlsFirmwareVersion = null;
			moduleType = null;
			hwType = null;
			flashType = null;
			pcbId = null;
			chassisId = null;
		}
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public LoadableModule(Cardinal Version1, Cardinal Version2, Cardinal Version3, Cardinal Version4, Cardinal Version5, ModuleTypeEnum type)
		{
			// The positional arguments do not follow field order: Version1 is major, Version2
			// minor, Version3 maintenance, Version4 special release and Version5 build; the
			// hardware, flash, PCB and chassis members stay null until decoded.
			buildFirmwareVersion = Version5;
			minorFirmwareVersion = Version2;
			majorFirmwareVersion = Version1;
			maintFirmwareVersion = Version3;
			specialrlsFirmwareVersion = Version4;
			moduleType = type;
			hwType = null;
			flashType = null;
			pcbId = null;
			chassisId = null;
		}
		
		public virtual Cardinal getBuildFirmwareVersion()
		{
			return buildFirmwareVersion;
		}
		
		public virtual void  setBuildFirmwareVersion(Cardinal buildFirmwareVersion)
		{
			this.buildFirmwareVersion = buildFirmwareVersion;
		}
		
		public virtual Cardinal getMajorFirmwareVersion()
		{
			return majorFirmwareVersion;
		}
		
		public virtual void  setMajorFirmwareVersion(Cardinal majorFirmwareVersion)
		{
			this.majorFirmwareVersion = majorFirmwareVersion;
		}
		
		public virtual Cardinal getMinorFirmwareVersion()
		{
			return minorFirmwareVersion;
		}

		public virtual Cardinal getHwType() 
		{
			return this.hwType;
		}

		public virtual Cardinal getFlashType() 
		{
			return this.flashType;
		}
		
		public virtual SSIString getChassisId() 
		{
			return this.chassisId;
		}
		
		public virtual SSIString getPCBId() 
		{
			return this.pcbId;
		}
		
		public virtual void  setMinorFirmwareVersion(Cardinal minorFirmwareVersion)
		{
			this.minorFirmwareVersion = minorFirmwareVersion;
		}
		
		public virtual void  setMaintFirmwareVersion(Cardinal maintFirmwareVersion)
		{
			this.maintFirmwareVersion = maintFirmwareVersion;
		}
		
		public virtual Cardinal getSpecialrlsFirmwareVersion()
		{
			return specialrlsFirmwareVersion;
		}
		
		public virtual void  setSpecialrlsFirmwareVersion(Cardinal specialrlsFirmwareVersion)
		{
			this.specialrlsFirmwareVersion = specialrlsFirmwareVersion;
		}
		
		/// <summary>
		/// The module type and a colon are written only when moduleType is set, while the version
		/// part is always present; a type printing as X with version 3.2 (17) gives X: 3.2 (17).
		/// </summary>
		public override System.String ToString()
		{
			StringBuilder sb = new StringBuilder();
			if (moduleType != null)
			{
				sb.Append(moduleType.ToString());
				sb.Append(": ");
			}
			sb.Append(getFirmwareVersion());
			return sb.ToString();
		}
		
		public virtual System.String getFirmwareVersion()
		{
			System.String theVersion;
			if (majorFirmwareVersion != null)
			{
				// String.Concat treats the null string as empty, so this yields just the text of
				// majorFirmwareVersion.
				theVersion = System.String.Concat((System.String)null, (Object) majorFirmwareVersion);
			}
			else
			{
				theVersion = "0";
			}
			if (minorFirmwareVersion != null)
			{
				theVersion = System.String.Concat(theVersion, ".", (Object) minorFirmwareVersion);
			}
			else
			{
				theVersion += ".0";
			}
			if ((this.maintFirmwareVersion == null) && (this.specialrlsFirmwareVersion == null))
			{
				if (this.buildFirmwareVersion != null) 
				{
                    return theVersion + (" (" + (object) this.buildFirmwareVersion + ")");

				}
				else 
				{
                    return theVersion + (" (" + "0"  + ")");

				}
			}
			else
			{
				if (this.maintFirmwareVersion != null) 
				{
                    theVersion = theVersion + ("." + (object) this.maintFirmwareVersion);

				}
				else 
				{
                    theVersion = theVersion + (".0");

				}
				
				if (this.specialrlsFirmwareVersion != null) 
				{
                    theVersion = theVersion + ("." + (object) this.specialrlsFirmwareVersion);
				}
				else {
                    theVersion = theVersion + (".0");

				}
				
				// The text placed between the version and the build comes from prop.MainProp under
				// the key SSAViewer.44.
				theVersion = theVersion + (" " + prop.MainProp.getString("SSAViewer.44")) + (" ");
                if (this.buildFirmwareVersion != null)
                {
                    theVersion = (theVersion + " (" + (object) this.buildFirmwareVersion + ")");
				}
				else {
					theVersion += " (0)";
				}
				return theVersion;
			}
		}
		
		public virtual ModuleTypeEnum getModuleType()
		{
			return moduleType;
		}
		
		public virtual void  setModuleType(ModuleTypeEnum moduleType)
		{
			this.moduleType = moduleType;
		}
		
		/// <summary> Indicate whether the module is a
		/// SOE module.
		/// </summary>
		public virtual bool isSOE()
		{
            // Returns true for exactly six type values, compared through the enum's integer value;
            // a null moduleType, or a null value inside it, gives false rather than an exception.
            if (moduleType != null && moduleType.getValue() != null)
			{
                switch (moduleType.getValue().getIntValue())
                {
                    case ModuleTypeEnum.Value.SOE:
                    case ModuleTypeEnum.Value.SOEIIM:
                    case ModuleTypeEnum.Value.SOEL10:
                    case ModuleTypeEnum.Value.SOEIMRX:
                    case ModuleTypeEnum.Value.D4PEG:
                    case ModuleTypeEnum.Value.D4PEGL10:
                        return true;
                    default:
                        return false;
                }
			}
			return false;
		}
		
		/// <summary>
		/// Stores one decoded field chosen by its id and always returns null. Ids outside 0 to 9
		/// match no case and change nothing. If a decoder throws MessageFormatException or
		/// CreateObjectException, the exception is dropped and the member keeps its earlier value,
		/// because the assignment never runs.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					
					// Only the module type field calls setUpdate(true); every other field is
					// stored without that call.
					case ID_MODULE_TYPE:  moduleType = (ModuleTypeEnum) decodeEnumField(field, data, message, typeof(ModuleTypeEnum).FullName); setUpdate(true); break;
				

					case ID_MODULE_FIRMWARE_MAJOR_VERSION:  majorFirmwareVersion = decodeCardinalField(field, data, message); break;
				

					case ID_MODULE_FIRMWARE_MINOR_VERSION:  minorFirmwareVersion = decodeCardinalField(field, data, message); break;
				

					case ID_MODULE_FIRMWARE_BUILD_VERSION:  buildFirmwareVersion = decodeCardinalField(field, data, message); break;
				

					case ID_HW_TYPE:  hwType = decodeCardinalField(field, data, message); break;
				

					case ID_FLASH_TYPE:  flashType = decodeCardinalField(field, data, message); break;
				

					case ID_PCB_ID:  pcbId = decodeSSIStringField(field, data, message); break;
				

					case ID_CHASSIS_ID:  chassisId = decodeSSIStringField(field, data, message); break;
				
					
					case ID_FIRMWARE_MAINT_VERSION:  maintFirmwareVersion = decodeCardinalField(field, data, message); break;
				

					case ID_FIRMWARE_SPECIALRLS_VERSION:  specialrlsFirmwareVersion = decodeCardinalField(field, data, message); break;
				}
			}
			catch (MessageFormatException)
			{
			}
			catch (CreateObjectException)
			{
			}
			return null;
		}
	}
}
