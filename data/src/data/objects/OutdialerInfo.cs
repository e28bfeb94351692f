/*
 * Holds outdialer counters and status values decoded one field per call from protocol messages.
 * decodeFields maps each of the field ids 0 to 14 onto its own Cardinal field, the getters return
 * those fields unchanged, and ToString lists the fields that are set. Every field starts null and
 * stays null until a message carries its id, so getter results can be null. Unlike the location
 * decoders, this class has no list or get-ref-object handling.
 */
using System;
using data.basictypes;
using data.enums;
using comm;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
	public class OutdialerInfo:DataObject
	{
		/// <summary>
		/// Wire field ids; each of the fifteen maps to exactly one Cardinal field below.
		/// </summary>
		public const int ID_OUTDIALER_AGENTS_COUNT = 14;
		public const int ID_TOTAL_NUM_ANS_CALLS = 1;
		public const int ID_TOTAL_NUM_CALLS = 0;
		public const int ID_TOTAL_NUM_CALLS_CONN = 2;
		public const int ID_TOTAL_NUM_UNANS_CALLS = 3;
		public const int ID_TOTAL_NUM_FAILED_CALLS = 4;
		public const int ID_TOTAL_NUM_MANAGED_CALLS = 5;
		public const int ID_UNINIT_TRUNKS = 6;
		public const int ID_IDLE_CALLS = 7;
		public const int ID_RINGING_CALLS = 8;
		public const int ID_CONNECTED_CALLS = 9;
		public const int ID_TALK_CALLS = 10;
		public const int ID_ONCALL_CALLS = 11;
		public const int ID_OUTDIALER_ONLINE = 12;
		public const int ID_OUTDIALER_TRUNK_COUNT = 13;
		private const long serialVersionUID = 1L;
		public Cardinal agentsCount;
		/// <summary>
		/// Decoded from ID_CONNECTED_CALLS and returned by getConnectedCalls.
		/// </summary>
		public Cardinal conenctedCalls;
		public Cardinal idleCalls;
		/// <summary>
		/// Kept as a raw Cardinal rather than a bool, so interpreting the value is left to the
		/// caller.
		/// </summary>
		public Cardinal isOnline;
		public Cardinal onCallCalls;
		public Cardinal ringingCalls;
		public Cardinal talkCalls;
		public Cardinal totalNumAnsCalls;
		public Cardinal totalNumCalls;
		public Cardinal totalNumCallsConn;
		public Cardinal totalNumFailedCalls;
		public Cardinal totalNumManagedCalls;
		public Cardinal uninitTrunks;
		public Cardinal totalNumUnAnsCalls;
		public Cardinal trunkCount;

		/// <summary>
		/// Both constructors null every field so that ToString and callers can tell which ids have
		/// arrived.
		/// </summary>
		public OutdialerInfo():base()
		{
			totalNumCalls=null;
			totalNumAnsCalls=null;
			totalNumCallsConn=null;
			totalNumUnAnsCalls=null;
			totalNumFailedCalls=null;
			totalNumManagedCalls=null;
			uninitTrunks=null;
			idleCalls=null;
			ringingCalls=null;
			conenctedCalls=null;
			talkCalls=null;
			onCallCalls=null;
			isOnline=null;
			trunkCount=null;
			agentsCount=null;
		}

		/// <summary>
		///  Constructor
		/// </summary>
		/// <param name="index"> the index to create
		/// </param>
		public OutdialerInfo(int index):base(index)
		{
			totalNumCalls=null;
			totalNumAnsCalls=null;
			totalNumCallsConn=null;
			totalNumUnAnsCalls=null;
			totalNumFailedCalls=null;
			totalNumManagedCalls=null;
			uninitTrunks=null;
			idleCalls=null;
			ringingCalls=null;
			conenctedCalls=null;
			talkCalls=null;
			onCallCalls=null;
			isOnline=null;
			trunkCount=null;
			agentsCount=null;
		}

		/// <summary>
		/// Each call decodes one Cardinal into the field chosen by the id; a repeated id overwrites
		/// the earlier value.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
						
					case ID_TOTAL_NUM_CALLS:
					{
						totalNumCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_TOTAL_NUM_ANS_CALLS:
					{
						totalNumAnsCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_TOTAL_NUM_CALLS_CONN:
					{
						totalNumCallsConn = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_TOTAL_NUM_UNANS_CALLS:
					{
						totalNumUnAnsCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_TOTAL_NUM_FAILED_CALLS:
					{
						totalNumFailedCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_TOTAL_NUM_MANAGED_CALLS:
					{
						totalNumManagedCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_UNINIT_TRUNKS:
					{
						uninitTrunks = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_IDLE_CALLS:
					{
						idleCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_RINGING_CALLS:
					{
						ringingCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_CONNECTED_CALLS:
					{
						conenctedCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_TALK_CALLS:
					{
						talkCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_ONCALL_CALLS:
					{
						onCallCalls = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_OUTDIALER_ONLINE:
					{
						isOnline = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_OUTDIALER_TRUNK_COUNT:
					{
						trunkCount = decodeCardinalField(field, data, message);
						break;
					}
						
					case ID_OUTDIALER_AGENTS_COUNT:
					{
						agentsCount = decodeCardinalField(field, data, message);
						break;
					}
						
					default:
					{
						// Logs the offending field before failing, so a corrupted-data error can
						// be traced to the id that caused it.
						TraceLogger.LogWarning("Unknwon field: " +field);
						throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
					}
						
				}
			}
			catch (MessageFormatException e)
			{
				throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
			}
			// Null means the value was stored in this object.
			return null;
		}

		public virtual Cardinal getAgentsCount()
		{
			return agentsCount;
		}

		public virtual Cardinal getConnectedCalls()
		{
			return conenctedCalls;
		}

		public virtual Cardinal getIdleCalls()
		{
			return idleCalls;
		}

		public virtual Cardinal getIsOnline()
		{
			return isOnline;
		}

		public virtual Cardinal getOnCallCalls()
		{
			return onCallCalls;
		}

		public virtual Cardinal getRingingCalls()
		{
			return ringingCalls;
		}

		public virtual Cardinal getTalkCalls()
		{
			return talkCalls;
		}

		public virtual Cardinal getTotalNumAnsCalls()
		{
			return totalNumAnsCalls;
		}

		public virtual Cardinal getTotalNumCalls()
		{
			return totalNumCalls;
		}

		public virtual Cardinal getTotalNumCallsConn()
		{
			return totalNumCallsConn;
		}

		/// <summary>
		/// Returns the uninitTrunks field decoded from ID_UNINIT_TRUNKS.
		/// </summary>
		public virtual Cardinal getUninitialisedTrunks()
		{
			return uninitTrunks;
		}

		public virtual Cardinal getTotalNumFailedCalls()
		{
			return totalNumFailedCalls;
		}

		public virtual Cardinal getTotalNumManagedCalls()
		{
			return totalNumManagedCalls;
		}

		public virtual Cardinal getTotalNumUnAnsCalls()
		{
			return totalNumUnAnsCalls;
		}

		public virtual Cardinal getTrunkCount()
		{
			return trunkCount;
		}

		/// <summary>
		/// Labels use the field names as written, including "conenctedCalls". An object with index
		/// 2 and only totalNumCalls of 5 prints "Index: 2, totalNumCalls: 5".
		/// </summary>
		public override string ToString()
		{
			string str = "Index: " + getIndex();
			if (totalNumCalls != null)
			{
				str = str + ", totalNumCalls: " + totalNumCalls.ToString();
			}
			if (totalNumAnsCalls != null)
			{
				str = str + ", totalNumAnsCalls: " + totalNumAnsCalls.ToString();
			}
			if (totalNumCallsConn != null)
			{
				str = str + ", totalNumCallsConn: " + totalNumCallsConn.ToString();
			}
			if (totalNumUnAnsCalls != null)
			{
				str = str + ", totalNumUnAnsCalls: " + totalNumUnAnsCalls.ToString();
			}
			if (totalNumFailedCalls != null)
			{
				str = str + ", totalNumFailedCalls: " + totalNumFailedCalls.ToString();
			}
			if (totalNumManagedCalls != null)
			{
				str = str + ", totalNumManagedCalls: " + totalNumManagedCalls.ToString();
			}
			if (uninitTrunks != null)
			{
				str = str + ", uninitTrunks: " + uninitTrunks.ToString();
			}
			if (idleCalls != null)
			{
				str = str + ", idleCalls: " + idleCalls.ToString();
			}
			if (ringingCalls != null)
			{
				str = str + ", ringingCalls: " + ringingCalls.ToString();
			}
			if (conenctedCalls != null)
			{
				str = str + ", conenctedCalls: " + conenctedCalls.ToString();
			}
			if (talkCalls != null)
			{
				str = str + ", talkCalls: " + talkCalls.ToString();
			}
			if (onCallCalls != null)
			{
				str = str + ", onCallCalls: " + onCallCalls.ToString();
			}
			if (isOnline != null)
			{
				str = str + ", isOnline: " + isOnline.ToString();
			}
			if (trunkCount != null)
			{
				str = str + ", trunkCount: " + trunkCount.ToString();
			}
			if (agentsCount != null)
			{
				str = str + ", agentsCount: " + agentsCount.ToString();
			}
			return str;
		}
	}
}
