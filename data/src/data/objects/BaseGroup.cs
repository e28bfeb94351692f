/*
 * Holds the extension type and port count of a group, each filled in separately by decodeFields
 * from an incoming message. The field number picks which of the two values is decoded; any other
 * number, or a decoding failure, is turned into an SSACommException.
 */
using System;

namespace data.objects
{

	using Cardinal = data.basictypes.Cardinal;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using StarExtnTypeEnum = data.enums.StarExtnTypeEnum;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using SSACommException = comm.SSACommException;
	public class BaseGroup:DataObject
	{
		// constants
		private const long serialVersionUID = 1L;
		/// <summary>
		/// Field numbers that decodeFields compares with field.getIntValue().
		/// </summary>
		public const int ID_EXTENSION_GROUP_TYPE = 0;
		public const int ID_PORTS_IN_GROUP = 1;
		
		// fields
		public data.enums.StarExtnTypeEnum extType;
		/// <summary>
		/// Stays null until it is decoded or passed to the three-argument constructor; ToString
		/// skips it while null.
		/// </summary>
		public data.basictypes.Cardinal portsInGroup;
		
		// constructors
		public BaseGroup():base()
		{
			extType = null;
			portsInGroup = null;
		}
		
		public BaseGroup(int index):base(index)
		{
			extType = null;
			portsInGroup = null;
		}
		
		public BaseGroup(int index, data.enums.StarExtnTypeEnum type, data.basictypes.Cardinal group):base(index)
		{
			extType = type;
			portsInGroup = group;
		}
		
		// methods
		public virtual data.enums.StarExtnTypeEnum getExtType()
		{
			return extType;
		}
		
		public virtual data.basictypes.Cardinal getPortsInGroup()
		{
			return portsInGroup;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buf = new System.Text.StringBuilder();
			buf.Append("Index: ");
			buf.Append(getIndex());
			if (extType != null)
			{
				buf.Append(", Extensions Type: ");
				buf.Append(extType);
			}
			if (portsInGroup != null)
			{
                buf.Append(", Ports: ");
                buf.Append(portsInGroup);
			}
			return buf.ToString();
		}

        public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message,
            Cardinal field)
        {
			// Never assigned, so the method returns null; decoded values are stored on this object
			// instead.
			DataObject def = null;
			try
			{
				switch (field.getIntValue())
				{
						
					case BaseGroup.ID_EXTENSION_GROUP_TYPE: 
						// The enum type's full name tells decodeEnumField which enum to build.
						extType = (StarExtnTypeEnum) decodeEnumField(field, data, message, typeof(StarExtnTypeEnum).FullName);
						break;
					
					case BaseGroup.ID_PORTS_IN_GROUP: 
						portsInGroup = decodeCardinalField(field, data, message);
						break;
					
					default: 
						// Any field number other than 0 or 1 is treated as a malformed message.
						throw new SSACommException(SSACommException.DECODING_ERROR);
						
				}
			}
			catch (MessageFormatException)
			{
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException)
			{
				// A failure to create the enum object is reported as an implementation error
				// rather than a decoding error.
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			return def;
		}
	}
}
