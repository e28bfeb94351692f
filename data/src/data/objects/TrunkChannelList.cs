/*
 * Holds a sorted list of trunk channel entries decoded from message bit data, where each
 * TrunkChannelEntry wraps one TrunkChannel under field number 0. The list's decodeFields treats
 * its Cardinal argument as a list position and has decodeListField decode an entry there. The
 * entry's decodeFields decodes the embedded channel and copies the entry's index into it. Both
 * decoders log failures and rethrow them as SSACommException.
 */
using System;
using System.Text;

using data.basictypes;
using data.enums;
using comm;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
	/*******************************************************************************
	Class TrunkChannelList
	*******************************************************************************/
	[Serializable]
	public class TrunkChannelList : SortedDataObjectList
	{
		private const long serialVersionUID = -2452369499908608200L;
		//-----------------------------------------------------------------------------
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
		{
			try
			{
				// The index is the list position. Get-reference requests return before decoding;
				// other messages decode a TrunkChannelEntry at that position and return null.
				if(message.isGetRefObject()){return decodeGetRefObjectMessage(data,index.getIntValue());}
				decodeListField(data,message,java.lang.Class.FromType(typeof(TrunkChannelList.TrunkChannelEntry)).getName(), index.getIntValue());
			}
			catch(MessageFormatException e)
			{
				TraceLogger.LogException(e);
				TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
				throw new SSACommException(TrunkChannel.ID_LOOPBACKSTATUS);
			}
			catch(CreateObjectException e)
			{
				TraceLogger.LogException(e);
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			return null;
		}
		//-----------------------------------------------------------------------------
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();
			if(this.isEmpty() == false)
			{
				// Entries are joined by newlines with none trailing, in the order values() gives
				// them; an empty list yields an empty string.
				System.Object[] channels = this.values().toArray();
				for(int i=0; i<channels.Length; i++)
				{
					buf.Append(((TrunkChannelList.TrunkChannelEntry)channels[i]).ToString());
					if(i < channels.Length -1)
					{
						buf.Append("\n");
					}
		}
			}
			return buf.ToString();
		}
		//-----------------------------------------------------------------------------
		/*******************************************************************************
		Class TrunkChannelEntry
		*******************************************************************************/
		[Serializable]
		public class TrunkChannelEntry : DataObject
		{
			private const long serialVersionUID = 1L;
			/// <summary>
			/// Field number 0 is the only one the entry accepts; any other is logged and raised as
			/// SSACommException.
			/// </summary>
			public const int ID_CHANNEL_INFO = 0; 
			public		   TrunkChannel trunkChannel; 
			//-----------------------------------------------------------------------------
			public TrunkChannelEntry():base()
			{
				trunkChannel = null;
			}
			//-----------------------------------------------------------------------------
			public TrunkChannelEntry(int index) : base(index)
			{
				trunkChannel = null;
			}
			//-----------------------------------------------------------------------------
			public TrunkChannelEntry(int index, TrunkChannel channel) : base(index)
			{
				trunkChannel = channel;
			}
			//-----------------------------------------------------------------------------
			public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						// A get-reference message returns at once. Otherwise the embedded channel
						// is decoded, with the current one passed in, and stamped with the entry's
						// index, so the channel's getIndex and equals see its list position.
						case ID_CHANNEL_INFO    : if(message.isGetRefObject()){return decodeGetRefObjectMessage(data,trunkChannel);}
							                      trunkChannel   = (TrunkChannel) decodeEmbeddedObjectField(data, message, trunkChannel, java.lang.Class.FromType(typeof(TrunkChannel)).getName());              
							                      if(trunkChannel != null)
							                      {
								                      trunkChannel.setIndex(getIndex());
							                      }
							                      break;

						default : TraceLogger.LogWarning("Unknwon field: " + field); throw new SSACommException(TrunkChannel.ID_LOOPBACKSTATUS);
					}
				}
				catch(MessageFormatException e)
				{
					TraceLogger.LogException(e);
					TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
					throw new SSACommException(TrunkChannel.ID_LOOPBACKSTATUS);
				}
				catch(CreateObjectException e)
				{
					TraceLogger.LogException(e);
					throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
				}
				return null;
			}
			//-----------------------------------------------------------------------------
			public virtual TrunkChannel getTrunkChannel()
			{
				return trunkChannel;
			}
			//-----------------------------------------------------------------------------
			public override string ToString()
			{
				StringBuilder buf = new StringBuilder();
				// Prints only the entry index while no channel has been decoded.
				if(trunkChannel != null)
				{
					buf.Append("TrunkChannel: (");
					buf.Append(trunkChannel.ToString());
					buf.Append(")");
				}
				else
				{
					buf.Append("TrunkChannelEntry: (Index: ");
					buf.Append(this.getIndex());
					buf.Append(")");
				}	
				return buf.ToString();
			}
		}
	}
}
