/*
 * Holds one trunk statistics record: a row creation interval, the oldest row, the last row
 * creation time, a list of error rows and a count of valid rows, each decoded from its own field
 * ID 0 to 4. decodeFields fills one field per call, so a record may be only partly populated, and
 * any field stays null until its ID arrives. ToString skips null fields, while Clone copies all
 * five into a new record with the same index.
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
	public class TrunkStatsTable:DataObject
	{
		private const long serialVersionUID = 1L;
		/// <summary>
		/// These IDs are the case labels in decodeFields; a field ID outside 0 to 4 is rejected
		/// with DECODING_ERROR.
		/// </summary>
		public const int ID_ROW_CREATION_INTERVAL = 0;
		public const int ID_OLDEST_ROW = 1;
		public const int ID_LAST_ROW_CREATION_TIME = 2;
		public const int ID_ERROR_ROWS = 3;
		public const int ID_VALID_ROWS = 4;
		
		protected data.basictypes.Cardinal rowCreationInterval;
		protected data.basictypes.Cardinal oldestRow;
		protected data.basictypes.SwitchTime lastRowCreationTime;
		protected ErrorRowsList errorRows;
		protected data.basictypes.Cardinal validRows;
		
		public TrunkStatsTable()
		{
			rowCreationInterval = null;
			oldestRow = null;
			lastRowCreationTime = null;
			errorRows = null;
			validRows = null;
		}
		
		public TrunkStatsTable(int index):base(index)
		{
			
			rowCreationInterval = null;
			oldestRow = null;
			lastRowCreationTime = null;
			errorRows = null;
			validRows = null;
		}
		
		/// <summary>
		/// Stores the given objects as they are; nothing is copied or checked for null here.
		/// </summary>
		public TrunkStatsTable(int index, data.basictypes.Cardinal rowCreationInterval_, data.basictypes.Cardinal oldestRow_, data.basictypes.SwitchTime lastRowCreationTime_, ErrorRowsList errorRows_, data.basictypes.Cardinal validRows_):base(index)
		{
			
			rowCreationInterval = rowCreationInterval_;
			oldestRow = oldestRow_;
			lastRowCreationTime = lastRowCreationTime_;
			errorRows = errorRows_;
			validRows = validRows_;
		}
		
		public virtual data.basictypes.SwitchTime getLastRowCreationTime()
		{
			return lastRowCreationTime;
		}
		
		public virtual data.basictypes.Cardinal getOldestRow()
		{
			return oldestRow;
		}
		
		public virtual data.basictypes.Cardinal getRowCreationInterval()
		{
			return rowCreationInterval;
		}
		
		public virtual data.basictypes.Cardinal getValidRows()
		{
			return validRows;
		}
		
		/// <summary>
		/// Requires all five fields to be non-null, since each is cloned by calling its own Clone.
		/// A record decoded only in part throws NullReferenceException here.
		/// </summary>
		public virtual System.Object Clone()
		{
			return new TrunkStatsTable(getIndex(), (data.basictypes.Cardinal) rowCreationInterval.Clone(), (data.basictypes.Cardinal) oldestRow.Clone(), (data.basictypes.SwitchTime) lastRowCreationTime.Clone(), (ErrorRowsList) errorRows.Clone(), (data.basictypes.Cardinal) validRows.Clone());
		}
		
		/// <summary>
		/// Index is always printed, and each other field only when set, each prefixed by a comma;
		/// error rows are wrapped in parentheses. For index 4 with only validRows set, the text is
		/// "Index: 4, Valid rows: " followed by validRows' own text.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("Index: ");
			sb.Append(getIndex());
			if (rowCreationInterval != null)
			{
				sb.Append(", Row creation interval: ");
				sb.Append(rowCreationInterval);
			}
			if (oldestRow != null)
			{
				sb.Append(", Oldest row: ");
				sb.Append(oldestRow);
			}
			if (lastRowCreationTime != null)
			{
				sb.Append(", Last row creation time: ");
				sb.Append(lastRowCreationTime);
			}
			if (errorRows != null)
			{
				sb.Append(", Error rows: (");
				sb.Append(errorRows);
				sb.Append(")");
			}
			if (validRows != null)
			{
				sb.Append(", Valid rows: ");
				sb.Append(validRows);
			}
			return sb.ToString();
		}
		
		public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					
					case ID_ROW_CREATION_INTERVAL: 
						rowCreationInterval = decodeCardinalField(field, data, message);
						break;
					
					case ID_OLDEST_ROW: 
						oldestRow = decodeCardinalField(field, data, message);
						break;
					
					case ID_LAST_ROW_CREATION_TIME: 
						lastRowCreationTime = decodeSwitchTimeField(field, data, message);
						break;
					
					// For a get-reference message, the current errorRows list resolves the
					// reference and its result is returned at once, leaving the field unchanged;
					// otherwise the decoded list replaces errorRows.
					case ID_ERROR_ROWS: 
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, errorRows);
						}
						errorRows = (ErrorRowsList) (decodeListField(field, data, message, errorRows, "data.objects.ErrorRowsList"));
						break;
					
					case ID_VALID_ROWS: 
						validRows = decodeCardinalField(field, data, message);
						break;
					
					default: 
						throw new SSACommException(SSACommException.DECODING_ERROR);
					
				}
			}
			catch (data.basictypes.MessageFormatException)
			{
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			catch (CreateObjectException)
			{
				throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
			}
			return null;
		}
	}
}
