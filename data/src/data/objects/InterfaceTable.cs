/*
 * Models a table of network interfaces as three nested levels. InterfaceTable holds an
 * InterfaceList, the list holds InterfaceInfo elements keyed by index, and each InterfaceInfo
 * embeds one Interface with a port or service name, a type and an optional ping command. At each
 * level, decodeFields receives one field id or list key and hands nested data to the matching
 * helper, so a message reaches an Interface's fields through the table, the list and the wrapper,
 * in that order. PingFromInterfaceCommand carries a destination address, decodes it from field 0
 * and can encode it back. Get-ref-object messages return the referenced object instead of updating
 * a field.
 */
namespace data.objects
{
	using System;
	using System.Text;

	using InterfaceTypeEnum = data.enums.InterfaceTypeEnum;
	using CommandResultEnum = data.enums.CommandResultEnum;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using Cardinal = data.basictypes.Cardinal;
	using SSIString = data.basictypes.SSIString;
	using IPAddress = data.basictypes.IPAddress;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using SSACommException = comm.SSACommException;
	using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;


	/// <summary>
	/// The interfaces field remains null until ID_INTERFACES is decoded, so getInterfaces can
	/// return null.
	/// </summary>
	public class InterfaceTable : DataObject
	{
		private const long serialVersionUID = 1L;

		public const int ID_INTERFACES = 0;

		public InterfaceList interfaces;

		public InterfaceTable()
		{
			interfaces = null;
		}

		public InterfaceTable(int index) : base(index)
		{
			interfaces = null;
		}

		/// <summary>
		/// Only ID_INTERFACES is accepted. The existing list is passed to decodeListField, and the
		/// returned list replaces it.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				if (field.getIntValue() == ID_INTERFACES)
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, interfaces);
					}
					interfaces = (InterfaceList) decodeListField(field, data, message, interfaces, java.lang.Class.FromType(typeof(InterfaceList)).getName());
				}
				else
				{
					// This SSACommException leaves the try block unchanged, because only
					// MessageFormatException and CreateObjectException are caught below.
					TraceLogger.LogWarning("Unknwon field: " + field);
					throw new SSACommException(CommandResultEnum.BAD_VALUE);
				}
			}
			catch (MessageFormatException mfe)
			{
				TraceLogger.LogException(mfe);
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + mfe.Message);
				throw new SSACommException(CommandResultEnum.BAD_VALUE);
			}
			catch (CreateObjectException coe)
			{
				TraceLogger.LogException(coe);
				throw new SSACommException(CommandResultEnum.NO_RESOURCES);
			}
			return null;
		}

		public virtual InterfaceList getInterfaces()
		{
			return interfaces;
		}

		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();

			buf.Append("Index: ");
			buf.Append(getIndex());
			if (interfaces != null)
			{
				buf.Append(", Interfaces: (");
				buf.Append(interfaces.ToString());
				buf.Append(")");
			}

			return buf.ToString();
		}

		/// <summary>
		/// The field ids are 0, 1 and 3, with no id 2, so a field 2 is rejected by decodeFields
		/// like any unknown id.
		/// </summary>
		public class Interface : DataObject
		{
			private const long serialVersionUID = 1L;

			public const int ID_PORT_OR_SERVICE_NAME = 0;
			public const int ID_TYPE = 1;
			public const int ID_PING_FROM_INTERFACE = 3;

			public SSIString portOrServiceName;
			public InterfaceTypeEnum type;
			public PingFromInterfaceCommand pingFromInterface;

			public Interface()
			{
				portOrServiceName = null;
				type = null;
				pingFromInterface = null;
			}

			public Interface(int index) : base(index)
			{
				portOrServiceName = null;
				type = null;
				pingFromInterface = null;
			}

			/// <summary>
			/// The type field is decoded as an enum, named by type, and cast to InterfaceTypeEnum.
			/// The ping field goes through decodeCommandField, which receives the current command
			/// and returns the one to keep.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						case ID_PORT_OR_SERVICE_NAME:
							portOrServiceName = decodeSSIStringField(field, data, message);
							break;
						case ID_TYPE:
							type = (InterfaceTypeEnum) decodeEnumField(field, data, message, typeof(InterfaceTypeEnum).FullName);
							break;
						// A get-ref-object message on the ping field returns the referenced
						// command without replacing pingFromInterface.
						case ID_PING_FROM_INTERFACE:
							if (message.isGetRefObject())
							{
								return decodeGetRefObjectMessage(data, pingFromInterface);
							}
							pingFromInterface = (PingFromInterfaceCommand) decodeCommandField(data, message, pingFromInterface, java.lang.Class.FromType(typeof(PingFromInterfaceCommand)).getName(), true, false);
							break;
						default:
							TraceLogger.LogWarning("Unknwon field: " + field);
							throw new SSACommException(CommandResultEnum.BAD_VALUE);
					} // end switch
				}
				catch (MessageFormatException mfe)
				{
					TraceLogger.LogException(mfe);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + mfe.Message);
					throw new SSACommException(CommandResultEnum.BAD_VALUE);
				}
				catch (CreateObjectException coe)
				{
					TraceLogger.LogException(coe);
					throw new SSACommException(CommandResultEnum.NO_RESOURCES);
				}
				return null;
			}

			public virtual SSIString getPortOrServiceName()
			{
				return portOrServiceName;
			}

			public virtual InterfaceTypeEnum getType()
			{
				return type;
			}

			/// <summary>
			/// True as soon as a ping command object exists, whether or not its destination has
			/// been set.
			/// </summary>
			public virtual bool isPingFromInterface()
			{
				return !(pingFromInterface == null);
			}

			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();

				buf.Append("Index: ");
				buf.Append(getIndex());
				if (portOrServiceName != null)
				{
					buf.Append(", PortOrServiceName: ");
					buf.Append(portOrServiceName.ToString());
				}
				if (type != null)
				{
					buf.Append(", Type: ");
					buf.Append(type.ToString());
				}
				if (pingFromInterface != null)
				{
					buf.Append(", PingFromInterface: (");
					buf.Append(pingFromInterface.ToString());
					buf.Append(")");
				}

				return buf.ToString();
			}
		}

		/// <summary>
		/// Wraps exactly one Interface as an embedded object; this wrapper, not the bare Interface,
		/// is the element type that InterfaceList stores.
		/// </summary>
		public class InterfaceInfo : DataObject
		{
			private const long serialVersionUID = 1L;

			public const int ID_INTERFACE_INFO = 0;

			public Interface interfaceInfo;

			public InterfaceInfo()
			{
				interfaceInfo = null;
			}

			public InterfaceInfo(int index) : base(index)
			{
				interfaceInfo = null;
			}

			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					if (field.getIntValue() == ID_INTERFACE_INFO)
					{
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, interfaceInfo);
						}
						// decodeEmbeddedObjectField receives the current Interface, and its result
						// replaces it, so repeated messages update the same slot.
						interfaceInfo = (Interface) decodeEmbeddedObjectField(data, message, interfaceInfo, java.lang.Class.FromType(typeof(Interface)).getName());
					}
					else
					{
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(CommandResultEnum.BAD_VALUE);
					}
				}
				catch (MessageFormatException mfe)
				{
					TraceLogger.LogException(mfe);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + mfe.Message);
					throw new SSACommException(CommandResultEnum.BAD_VALUE);
				}
				catch (CreateObjectException coe)
				{
					TraceLogger.LogException(coe);
					throw new SSACommException(CommandResultEnum.NO_RESOURCES);
				}
				return null;
			}

			public virtual Interface getInterfaceInfo()
			{
				return interfaceInfo;
			}

			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();

				buf.Append("Index: ");
				buf.Append(getIndex());
				if (interfaceInfo != null)
				{
					buf.Append(", InterfaceInfo: (");
					buf.Append(interfaceInfo.ToString());
					buf.Append(")");
				}

				return buf.ToString();
			}
		}

		public class InterfaceList : SortedDataObjectList
		{
			private const long serialVersionUID = 1181934739063970614L;

			/// <summary>
			/// The Cardinal is the element key, not a field id. Each call either returns a
			/// reference for that key or decodes an InterfaceInfo at that key.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, java.lang.Class.FromType(typeof(InterfaceInfo)).getName(), index.getIntValue());
				}
				catch (MessageFormatException mfe)
				{
					TraceLogger.LogException(mfe);
					TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + mfe.Message);
					throw new SSACommException(CommandResultEnum.BAD_VALUE);
				}
				catch (CreateObjectException coe)
				{
					TraceLogger.LogException(coe);
					throw new SSACommException(CommandResultEnum.NO_RESOURCES);
				}
				return null;
			}

			/// <summary>
			/// Returns the value stored under key, cast to InterfaceInfo.
			/// </summary>
			public virtual InterfaceInfo getElement(int key)
			{
				return (InterfaceInfo) get(key);
			}

			/// <summary>
			/// Joins the element strings with newlines, with none after the last; an empty list
			/// yields an empty string.
			/// </summary>
			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();

				if (!isEmpty())
				{
					object[] objects = values().toArray();
					for (int i = 0; i < objects.Length; i++)
					{
						buf.Append(((InterfaceInfo) objects[i]).ToString());

						if (i < objects.Length - 1)
						{
							buf.Append("\n");
						}
					}
				}

				return buf.ToString();
			}
		}

		/// <summary>
		/// Only field ID_DESTINATION exists in this command; decodeFields throws BAD_VALUE for any
		/// other id.
		/// </summary>
		public class PingFromInterfaceCommand : Command
		{
			private const long serialVersionUID = 1L;
			public const int ID_DESTINATION = 0;

			public IPAddress destination;

			public PingFromInterfaceCommand()
			{
				destination = null;
			}

			public PingFromInterfaceCommand(IPAddress destination)
			{
				this.destination = destination;
			}

			public PingFromInterfaceCommand(int index, bool enabled, CommandResultEnum result, Cardinal instanceTag, IPAddress destination) : base(index, enabled, result, instanceTag)
			{

				this.enabled = enabled;
				this.result = result;
				this.instanceTag = instanceTag;
				this.destination = destination;
			}

			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					if (field.getIntValue() != ID_DESTINATION)
					{
						TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(CommandResultEnum.BAD_VALUE);
					}
					destination = decodeIPAddressField(field, data, message);
				}
				catch (MessageFormatException mfe)
				{
					TraceLogger.LogException(mfe);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + mfe.Message);
					throw new SSACommException(CommandResultEnum.BAD_VALUE);
				}
				return null;
			}

			/// <summary>
			/// With no destination, writes a lone zero Cardinal. Otherwise it writes a Cardinal 1,
			/// an Identifier holding 0 (the value of ID_DESTINATION), a Cardinal 6, and then the
			/// encoded address.
			/// </summary>
			public override void encodeFields(BitArray data)
			{
				if (destination == null)
				{
					(new Cardinal(0)).encode(data);
				}
				else
				{
					(new Cardinal(1)).encode(data);
					// Builds a one-element identifier array holding field id 0.
					int len = 1;
					int[] tempArray = new int[len];
					tempArray[0] = 0;
					(new Identifier(tempArray)).encode(data);
					(new Cardinal(6)).encode(data);
					destination.encode(data);
				}
			}

			public virtual IPAddress getDestination()
			{
				return destination;
			}

			/// <summary>
			/// Despite its name, this only replaces the destination address; the command object
			/// itself stays as it is.
			/// </summary>
			public virtual void setPingFromInterface(IPAddress destination)
			{
				this.destination = destination;
			}

			/// <summary>
			/// Enabled is always printed; result, instance tag and destination appear only when
			/// they are non-null.
			/// </summary>
			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();

				buf.Append("Index: ");
				buf.Append(getIndex());
				buf.Append(", Enabled: ");
				buf.Append(enabled);
				if (result != null)
				{
					buf.Append(", Result: ");
					buf.Append(result.ToString());
				}
				if (instanceTag != null)
				{
					buf.Append(", Instance tag: ");
					buf.Append(instanceTag.ToString());
				}
				if (destination != null)
				{
					buf.Append(", Destination: ");
					buf.Append(destination.ToString());
				}

				return buf.ToString();
			}
		}
	}
}
