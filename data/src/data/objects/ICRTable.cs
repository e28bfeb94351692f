/*
 * Models a table whose only field is a sorted list of entries, each pairing a GUID with an
 * incoming number string. Decoding runs top-down. The table's decodeFields handles field ID_ICRS
 * by building or updating the ICRList. The list's decodeFields treats the Cardinal as an entry key
 * and decodes an ICREntry for it, and each entry's decodeFields then fills its GUID or its number.
 * At every level a get-ref-object message returns the referenced object instead of changing state,
 * and unknown field ids raise SSACommException with BAD_VALUE.
 */
namespace data.objects
{
	using System;
	using System.Text;

	using CommandResultEnum = data.enums.CommandResultEnum;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using Cardinal = data.basictypes.Cardinal;
	using SSIString = data.basictypes.SSIString;
	using GUID = data.basictypes.GUID;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using SSACommException = comm.SSACommException;
	using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;


	/// <summary>
	/// The icrs field stays null until field ID_ICRS is first decoded, so getICRList can return
	/// null.
	/// </summary>
	public class ICRTable : DataObject
	{
		private const long serialVersionUID = 1L;

		public const int ID_ICRS = 0;

		public ICRList icrs;

		public ICRTable()
		{
			icrs = null;
		}

		public ICRTable(int index) : base(index)
		{
			icrs = null;
		}

		/// <summary>
		/// Passes the current list to decodeListField, identifying the list type by its name
		/// string; the returned list then replaces icrs.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				if (field.getIntValue() == ID_ICRS)
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, icrs);
					}
					icrs = (ICRList) decodeListField(field, data, message, icrs, java.lang.Class.FromType(typeof(ICRList)).getName());
				}
				else
				{
					// The SSACommException thrown here is not one of the caught types, so it
					// propagates straight to the caller without the extra field-name log.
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

		public virtual ICRList getICRList()
		{
			return icrs;
		}

		/// <summary>
		/// Unlike the nested types, this ToString ends the list part with a newline after the
		/// closing parenthesis.
		/// </summary>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();

			buf.Append("Index: ");
			buf.Append(getIndex());
			if (icrs != null)
			{
				buf.Append(", ICRList: (");
				buf.Append(icrs.ToString());
				buf.Append(")\n");
			}

			return buf.ToString();
		}

		public class ICREntry : DataObject
		{
			private const long serialVersionUID = 1L;

			public const int ID_GUID = 0;
			public const int ID_INCOMING_NUMBER = 1;

			public GUID guid;
			public SSIString incomingNumber;

			public ICREntry()
			{
				guid = null;
				incomingNumber = null;
			}

			public ICREntry(int index) : base(index)
			{
				guid = null;
				incomingNumber = null;
			}

			/// <summary>
			/// Decodes field 0 as a GUID and field 1 as a string, and throws BAD_VALUE for any
			/// other id. Unlike the list and the table, it does not catch CreateObjectException
			/// here.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						case ID_GUID:
							guid = decodeGUIDField(field, data, message);
							break;
						case ID_INCOMING_NUMBER:
							incomingNumber = decodeSSIStringField(field, data, message);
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
				return null;
			}

			public virtual GUID getGUID()
			{
				return guid;
			}

			public virtual SSIString getIncomingNumber()
			{
				return incomingNumber;
			}

			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();

				buf.Append("Index: ");
				buf.Append(getIndex());
				if (guid != null)
				{
					buf.Append(", GUID: ");
					buf.Append(guid.ToString());
				}
				if (incomingNumber != null)
				{
					buf.Append(", IncomingNumber: ");
					buf.Append(incomingNumber.ToString());
				}

				return buf.ToString();
			}
		}

		public class ICRList : SortedDataObjectList
		{
			private const long serialVersionUID = 1L;

			/// <summary>
			/// Here the Cardinal is the entry's key in the list rather than a field id. A
			/// get-ref-object message returns what decodeGetRefObjectMessage yields for that key;
			/// otherwise decodeListField decodes an ICREntry, named by type, at that key.
			/// </summary>
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
			{
				try
				{
					if (message.isGetRefObject())
					{
						return decodeGetRefObjectMessage(data, index.getIntValue());
					}
					decodeListField(data, message, java.lang.Class.FromType(typeof(ICREntry)).getName(), index.getIntValue());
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
			/// Returns the value stored under key, cast to ICREntry.
			/// </summary>
			public virtual ICREntry getElement(int key)
			{
				return (ICREntry) get(key);
			}

			/// <summary>
			/// Joins the entries' strings with newlines in the order values() returns them, with
			/// none after the last; an empty list gives an empty string.
			/// </summary>
			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();

				if (!isEmpty())
				{
					object[] objects = values().toArray();
					for (int i = 0; i < objects.Length; i++)
					{
						buf.Append(((ICREntry) objects[i]).ToString());

						if (i < objects.Length - 1)
						{
							buf.Append("\n");
						}
					}
				}

				return buf.ToString();
			}
		}
	}
}
