/*
 * Keeps trunk groups as entries of a keyed list and fills them from decoded messages. A message
 * for the list either resolves a reference for the given index or is handed, with the entry type
 * name, to the inherited list decoding. Each TrunkGroupEntry then decodes its single embedded
 * TrunkGroup from field 0 and stamps it with the entry's own index. Lookups and text output read
 * the entries back from the list.
 */
using System;
using System.Collections;
using System.Text;
namespace data.objects
{
	using CreateObjectException = data.CreateObjectException;
	using data.basictypes;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using SSACommException = comm.SSACommException;
	
	public class TrunkGroupList:SortedDataObjectList
	{
		
		private const long serialVersionUID = - 6106389389027841090L;
		
		/// <summary>
		/// Returns a value only for get-reference messages; any other message updates the list in
		/// place and yields null. Format errors are logged with the index and rethrown as
		/// DECODING_ERROR, and object-creation errors as IMPLEMENTATION_ERROR. The new exception
		/// carries only the code, so the trace log is the only record of the original cause.
		/// </summary>
		public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal index)
		{
			try
			{
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				else
				{
					// The entry type is named by a string literal rather than through typeof, so
					// it has to be kept in step with the nested class by hand.
					decodeListField(data, message, "data.objects.TrunkGroupList$TrunkGroupEntry", index.getIntValue());
				}
			}
			catch (data.basictypes.MessageFormatException mfe)
			{
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(mfe);
				Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + mfe.Message);
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException coe)
			{
				Galdevia.Sbcc.EventLogging.TraceLogger.LogException(coe);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			return null;
		}
		
		/// <summary>
		/// Yields null rather than throwing in four cases: empty list, key not present, null entry,
		/// or entry without a group. For example, with entries at keys 3 and 7, getTrunkGroup(5)
		/// returns null.
		/// </summary>
		public virtual TrunkGroup getTrunkGroup(int index)
		{
			if (!isEmpty() && containsKey(index))
			{
				TrunkGroupEntry tge = (TrunkGroupEntry) (get(index));
				if (tge != null)
				{
					return tge.getTrunkGroup();
				}
			}
			return null;
		}
		
		/// <summary>
		/// Entries appear in the order values() yields them, separated by single newlines with none
		/// after the last; an empty list gives an empty string.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			if (!isEmpty())
			{
				System.Object[] list = values().toArray();
				for (int i = 0; i < list.Length; i++)
				{
					sb.Append(((TrunkGroupEntry) list[i]));
					if (i < list.Length - 1)
						sb.Append("\n");
				}
			}
			return sb.ToString();
		}
		
		public  class TrunkGroupEntry:DataObject
		{
			private const long serialVersionUID = 1L;
			public const int ID_GROUP_INFO = 0;
			public TrunkGroup trunkGroup;
			
			public TrunkGroupEntry()
			{
				trunkGroup = null;
			}
			
			public TrunkGroupEntry(int index):base(index)
			{
				
				trunkGroup = null;
			}
			
			public TrunkGroupEntry(int index, TrunkGroup group):base(index)
			{
				
				trunkGroup = group;
			}
			
			public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					if (field.getIntValue() == ID_GROUP_INFO)
					{
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, trunkGroup);
						}
						// After decoding, the group takes this entry's index, so a group reached
						// through the list reports the same key it is stored under.
						trunkGroup = (TrunkGroup) (decodeEmbeddedObjectField(data, message, trunkGroup, "data.objects.TrunkGroup"));
						if (trunkGroup != null)
						{
							trunkGroup.setIndex(getIndex());
						}
					}
					else
					{
						Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
						throw new SSACommException(SSACommException.DECODING_ERROR);
					}
				}
				catch (data.basictypes.MessageFormatException mfe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(mfe);
					Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + mfe.Message);
					throw new SSACommException(SSACommException.DECODING_ERROR);
				}
				catch (CreateObjectException coe)
				{
					Galdevia.Sbcc.EventLogging.TraceLogger.LogException(coe);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			
			public virtual TrunkGroup getTrunkGroup()
			{
				return trunkGroup;
			}
			
			public  override System.String ToString()
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				if (trunkGroup != null)
				{
					sb.Append("TrunkGroup: (");
					sb.Append(trunkGroup.ToString());
					sb.Append(")");
				}
				else
				{
					sb.Append("TrunkGroupEntry: (Index: ");
					sb.Append(getIndex());
					sb.Append(")");
				}
				return sb.ToString();
			}
		}
	}
}
