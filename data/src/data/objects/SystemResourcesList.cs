/*
 * Keeps SystemResource entries in a sorted list keyed by index and decodes each one from an SSI
 * message through the shared list decoder. It can also look up an entry by type and print all
 * entries, one per line.
 */
using System;
using System.Collections;
using data.basictypes;

namespace data.objects
{
	
public class SystemResourcesList : SortedDataObjectList
{
	private const long serialVersionUID = - 6106389389027841090L;

	/// <summary>
	/// The index argument is the list position; a get-reference message returns the reference
	/// result, otherwise the entry at that index is decoded and null is returned.
	/// </summary>
	public override data.objects.DataObjectInterface decodeFields(BitArray data,
			data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
	{
		try
		{
			if (message.isGetRefObject())
				return decodeGetRefObjectMessage(data, index.getIntValue());
			decodeListField(data, message, java.lang.Class.FromType(typeof(SystemResource)).getName(), index.getIntValue());
		}
		catch (data.basictypes.MessageFormatException e)
		{
			Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
			Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(new System.Text.StringBuilder().Append("Index: ").Append(index.getIntValue()).Append(" ").Append(e.Message).ToString());
			throw new comm.SSACommException(comm.SSACauseIDEnum.UNSPECIFIED);
		}
		catch (data.CreateObjectException e)
		{
			Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
			throw new comm.SSACommException(comm.SSACauseIDEnum.PROTOCOL_ERROR);
		}
		return null;
	}
	
	
	/// <summary>
	/// Checks every entry and keeps overwriting the result, so the last match in value order wins;
	/// null when none matches.
	/// </summary>
	public virtual SystemResource getSystemResource(int type)
	{
		SystemResource ret = null;
		SystemResource[] vals = (SystemResource[])this.values().toArray(new SystemResource[(int)this.size()]);
		for (int indx = 0; indx < vals.Length; indx++)
		{
			if (vals[indx].getType().equals(type))
			{
				ret = vals[indx];
			}
		}
		return ret;
	}

	/// <summary>
	/// Entries are separated by newlines with none after the last; an empty list gives an empty
	/// string.
	/// </summary>
	public override string ToString()
	{
		System.Text.StringBuilder strBuf = new System.Text.StringBuilder();
		if (!isEmpty())
		{
			object[] vals = values().toArray();
			for (int indx = 0; indx < vals.Length; indx++)
			{
				strBuf.Append(((SystemResource) vals[indx]).ToString());
				if (indx < vals.Length - 1)
				{
					strBuf.Append("\n");
				}
			}
		}
		return strBuf.ToString();
	}
}

}
