namespace data.objects
{
	using CommandResultEnum = data.enums.CommandResultEnum;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using Cardinal = data.basictypes.Cardinal;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using SSACommException = comm.SSACommException;
	using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;

	/// <summary>
	/// Provides a list of SIPDectHandsetInfo.<para>
	/// The SIPDectHandsetInfoList class extends the SortedDataObjectList
	/// class and  provides the polymorphic capabilities to build a list of 
	/// SIPDectHandsetInfo objects from a byte array. 
	/// </para>
	/// </summary>
	public class SIPDectHandsetInfoList : SortedDataObjectList
	{
		public SIPDectHandsetInfoList()
		{
		}

		private const long serialVersionUID = 4098057323514812218L;

		/// <summary>
		/// Returns a SIPDectHandsetInfo object with attribute value key.
		/// </summary>
		/// <param name="key">
		///            key identifying 'list index'. </param>
		/// <returns> SIPDectHandsetInfo object assocated with key. </returns>
		public virtual SIPDectHandsetInfo getElement(int key)
		{
			return (SIPDectHandsetInfo) get(key);
		}

		/// <summary>
		/// Entries appear in the order given by values(), one per line, with no trailing newline.
		/// An empty list gives an empty string.
		/// </summary>
		public new string toString()
		{
			java.lang.StringBuffer sBuff = new java.lang.StringBuffer("");
			if (!isEmpty())
			{
				object[] objects = values().toArray();
				for (int i = 0; i < objects.Length; i++)
				{
					SIPDectHandsetInfo info = (SIPDectHandsetInfo) objects[i];
					sBuff.append(info.toString());

					// This adds a separator only between entries, so the last entry is not
					// followed by a newline.
					if (i < objects.Length - 1)
					{
						sBuff.append("\n");
					}
				}
			}
			return sBuff.ToString();
		}

		/// <summary>
		/// A get-ref-object request returns the referenced element directly. Any other message
		/// decodes the entry at this index as a SIPDectHandsetInfo and returns null. A
		/// MessageFormatException becomes BAD_VALUE and a CreateObjectException becomes
		/// NO_RESOURCES.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
		{
			try
			{
				if (message.isGetRefObject())
				{
					return decodeGetRefObjectMessage(data, index.getIntValue());
				}
				decodeListField(data, message, typeof(SIPDectHandsetInfo).FullName, index.getIntValue());
			}
			catch (MessageFormatException mfe)
			{
				TraceLogger.LogException(mfe);
				throw new SSACommException(CommandResultEnum.BAD_VALUE);
			}
			catch (CreateObjectException coe)
			{
				TraceLogger.LogException(coe);
				throw new SSACommException(CommandResultEnum.NO_RESOURCES);
			}
			return null;
		}
	}
}
