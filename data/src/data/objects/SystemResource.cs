/*
 * Holds one system resource decoded from an SSI message: its type, three channel and bank counts,
 * a congestion alarm and a nested resource of the same class, each filled in one field at a time
 * by decodeFields. The field ID passed in picks which member is decoded, so a full object is built
 * by calling decodeFields once per field carried in the message. Members never decoded stay null,
 * and the getters and ToString hand back or skip those nulls as they are.
 */
using System;
using System.Collections;
using data.enums;
using data.basictypes;

namespace data.objects
{
	
public class SystemResource : DataObject
{
	
	/// <summary>
	/// Field IDs matched against the field argument in decodeFields.
	/// </summary>
	public const int ID_TYPE = 0;
	public const int ID_CHANNELS_INSTALLED = 1;
	public const int ID_FIRST_BANK_SIZE = 2;
	public const int ID_CHANNELS_IN_USE = 3;
	public const int ID_CONGESTION_ALARM = 4;
	public const int ID_EMBEDDED_RESOURCE = 5;
	
	private const long serialVersionUID = 1L;
	
	public Alarm.CongestionAlarm congestionAlarm;
	public data.basictypes.Cardinal channelsInstalled;
	public data.basictypes.Cardinal channelsInUse;
	public data.basictypes.Cardinal firstBankSize;
	public SystemResource embeddedResource;
	public int index;
	public data.enums.SysResourceTypeEnum type;

	/// <summary>
	/// Index -1 marks a resource built without a position; the type starts as a default enum
	/// instance rather than null.
	/// </summary>
	public SystemResource()
	{
		this.congestionAlarm = null;
		this.channelsInstalled = null;
		this.channelsInUse = null;
		this.firstBankSize = null;
		this.embeddedResource = null;
		this.index = - 1;
		this.type = new data.enums.SysResourceTypeEnum();
	}
	
	public SystemResource(int index)
	{	
		this.congestionAlarm = null;
		this.channelsInstalled = null;
		this.channelsInUse = null;
		this.firstBankSize = null;
		this.embeddedResource = null;
		this.index = index;
		this.type = new data.enums.SysResourceTypeEnum();
	}
	
	/// <summary>
	/// Decodes the single member named by field into this object and returns null, except for the
	/// two embedded-object fields under a get-reference message, where the result of
	/// decodeGetRefObjectMessage is returned and nothing is stored. Format errors become an
	/// UNSPECIFIED failure and object-creation errors a PROTOCOL_ERROR failure, both logged first.
	/// </summary>
	public override DataObjectInterface decodeFields(BitArray data, data.enums.SSIMessagesEnum message,
			data.basictypes.Cardinal field)
	{
		try
		{
			switch(field.getIntValue())
			{ 
				case ID_TYPE:
					this.type = (data.enums.SysResourceTypeEnum)decodeEnumField(field, data, message,
						java.lang.Class.FromType(typeof(data.enums.SysResourceTypeEnum)).getName());
					break;

				case ID_CHANNELS_INSTALLED:
					this.channelsInstalled = decodeCardinalField(field, data, message);
					break;

				case ID_FIRST_BANK_SIZE:
					this.firstBankSize = decodeCardinalField(field, data, message);
					break;

				case ID_CHANNELS_IN_USE:
					this.channelsInUse = decodeCardinalField(field, data, message);
					break;
				
				case ID_CONGESTION_ALARM:
					// A get-reference request takes the reference path using the current alarm
					// instead of decoding a new one.
					if (message.isGetRefObject())
						return decodeGetRefObjectMessage(data, congestionAlarm);
					// The existing alarm and the class name are handed to the shared
					// embedded-object decoder, and its result replaces the field.
					this.congestionAlarm = (Alarm.CongestionAlarm)decodeEmbeddedObjectField(data, message,
						this.congestionAlarm, java.lang.Class.FromType(typeof(Alarm.CongestionAlarm)).getName());
					break;

				case ID_EMBEDDED_RESOURCE:
					// The nested resource is another SystemResource, so it is decoded through this
					// same class.
					if (message.isGetRefObject())
						return decodeGetRefObjectMessage(data, embeddedResource);
					this.embeddedResource = (SystemResource)decodeEmbeddedObjectField(data, message,
						this.embeddedResource, java.lang.Class.FromType(typeof(SystemResource)).getName());
					break;
					
				// An unmatched ID is logged and rejected with an UNSPECIFIED cause rather than
				// ignored.
				default:
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(new System.Text.StringBuilder().Append("Unknwon field: ").Append(field).ToString());
					throw new comm.SSACommException(comm.SSACauseIDEnum.UNSPECIFIED);
			}
		}
		catch (data.basictypes.MessageFormatException e)
		{
			Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                        Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(new System.Text.StringBuilder().Append("Field: ").Append(field.getIntValue()).Append(" ").
                                                                       Append(e.Message).ToString());
			throw new comm.SSACommException(comm.SSACauseIDEnum.UNSPECIFIED);
		}
		catch (data.CreateObjectException e)
		{
			Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
			throw new comm.SSACommException(comm.SSACauseIDEnum.PROTOCOL_ERROR);
		}
		return null;
	}
	

	public virtual data.basictypes.Cardinal getChannelsInstalled()
	{
		return channelsInstalled;
	}

	public virtual data.basictypes.Cardinal getChannelsInUse()
	{
		return channelsInUse;
	}

	public virtual Alarm.CongestionAlarm getCongestionAlarm()
	{
		return congestionAlarm;
	}

	public virtual SystemResource getEmbeddedResource()
	{
		return embeddedResource;
	}

	/// <summary>
	/// Picks the "SystemResource.1" text when the type's numeric value is 7 and the
	/// "SystemResource.0" text for any other value.
	/// </summary>
	public virtual string getEmbeddedUsageQualifier()
	{
	    if(type.getValue().getIntValue() == 7)
	    {
	        return prop.DataProp.getString("SystemResource.1");
	    }
	    else
	    {
	        return prop.DataProp.getString("SystemResource.0");
	    }
	}

	public virtual data.basictypes.Cardinal getFirstBankSize()
	{
		return firstBankSize;
	}

	public virtual data.enums.SysResourceTypeEnum getType()
	{
		return type;
	}
	
	/// <summary>
	/// Builds a single line starting with index and type; every other member appears only when it
	/// is non-null, and a nested resource prints through its own ToString.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder strBuf = new System.Text.StringBuilder();
		strBuf.Append("Index: ");
		strBuf.Append(index);
		// The type is printed even when null, using the text of a fresh default enum.
		if (type != null)
		{
			strBuf.Append(", Type: ");
			strBuf.Append(type.ToString());
		}
		else
		{
			strBuf.Append(", Type: ");
			strBuf.Append(new data.enums.SysResourceTypeEnum().ToString());
		}
		if (channelsInstalled != null)
		{
			strBuf.Append(", channelsInstalled: ");
			strBuf.Append(channelsInstalled);
		}
		if (firstBankSize != null)
		{
			strBuf.Append(", firstBankSize: ");
			strBuf.Append(firstBankSize);
		}
		if (channelsInUse != null)
		{
			strBuf.Append(", channelsInUse: ");
			strBuf.Append(channelsInUse);
		}
		if (congestionAlarm != null)
		{
			strBuf.Append(", congestionAlarm: (");
			strBuf.Append(congestionAlarm);
			strBuf.Append(")");			
		}
		if (embeddedResource != null)
		{
			strBuf.Append(", EmbeddedResource: ");
			strBuf.Append(embeddedResource);
		}
		return strBuf.ToString();
	}
}

}
