/*
 * Holds a message-type code in the public field messageType, labels it, compares it with plain
 * ints and tests it against each type. Codes start at -1, so labels are read at code + 1, and
 * MESSAGE_TYPE_MAX (4) stands for no known type.
 */
using Galdevia.Sbcc.EventLogging;
using data.basictypes;
using System;
namespace data.enums
{
	public class SSIMessagesEnum:SSIEnum
	{
		/// <summary>
		/// A new instance is MESSAGE_TYPE_MAX and so prints "Unknown message".
		/// </summary>
		public SSIMessagesEnum()
		{
			messageType = MESSAGE_TYPE_MAX;
		}

		public SSIMessagesEnum(Cardinal variant)
		{
			messageType = variant.getIntValue();
		}

		public SSIMessagesEnum(int type)
		{
			this.setMessageType(type);
		}

		public virtual int getMessageType()
		{
			return messageType;
		}

		public virtual void  setMessageType(int type)
		{
			messageType = type;
		}

		private static readonly System.String[] stringRepresentation = new System.String[]{"Get referenced object", "Single field value", "Structured field values", "Field deleted", "Execute response"};
		
		public override System.String ToString()
		{
			// Out of range means below -1 or at least 4; otherwise -1 reads index 0, "Get
			// referenced object", and 3 reads index 4, "Execute response".
			if (messageType < MESSAGE_TYPE_GET_REF_OBJECT || messageType >= MESSAGE_TYPE_MAX)
			{
				return "Unknown message";
			}
			return stringRepresentation[messageType + 1];
		}
		
		/// <summary>
		/// A boxed int is matched against messageType, so Equals(2) is true for a deleted-field
		/// message; other objects use the base comparison.
		/// </summary>
		public  override bool Equals(System.Object obj)
		{
			if (obj is int)
			{
				return this.messageType == (int) obj;
			}
			else
			{
				return base.Equals(obj);
			}
		}
		
		public virtual bool isSingle()
		{
			return this.messageType == MESSAGE_TYPE_SINGLE_FIELD;
		}
		
		public virtual bool isStructured()
		{
			return this.messageType == MESSAGE_TYPE_STRUCTURED_FIELDS;
		}
		
		public virtual bool isDelete()
		{
			return this.messageType == MESSAGE_TYPE_DELETED_FIELD;
		}
		
		public virtual bool isGetRefObject()
		{
			return this.messageType == MESSAGE_TYPE_GET_REF_OBJECT;
		}
		public virtual bool isExecuteResponse()
		{
			return this.messageType == MESSAGE_TYPE_EXECUTE_RESPONSE;
		}
		
		public override int getLastValue()
		{
			return MESSAGE_TYPE_EXECUTE_RESPONSE;
		}
		
		public override System.String[] getStringRepresentations()
		{
			return stringRepresentation;
		}
		
		public const int MESSAGE_TYPE_GET_REF_OBJECT = - 1;
		public const int MESSAGE_TYPE_SINGLE_FIELD = 0;
		public const int MESSAGE_TYPE_STRUCTURED_FIELDS = 1;
		public const int MESSAGE_TYPE_DELETED_FIELD = 2;
		public const int MESSAGE_TYPE_EXECUTE_RESPONSE = 3;
		public const int MESSAGE_TYPE_MAX = 4;
		
		public int messageType;
		
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
