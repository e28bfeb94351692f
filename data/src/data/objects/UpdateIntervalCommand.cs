/*
 * Command that carries a single update interval, decoded from field 0 and printed along with the
 * inherited enabled flag, result and instance tag.
 */
using System;
using System.Collections;
using System.Text;

namespace data.objects
{
	
	using data.basictypes;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using CommandResultEnum = data.enums.CommandResultEnum;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using SSACommException = comm.SSACommException;
	
	public class UpdateIntervalCommand:Command
	{
		private const long serialVersionUID = 1L;
		public const int ID_UPDATE_INTERVAL_TIME = 0;
		
		protected data.basictypes.Cardinal updateInterval;
		
		/// <summary>
		/// A command built with no arguments starts with an interval of 5 rather than null, so
		/// ToString and getUpdateInterval see a value before any decoding.
		/// </summary>
		public UpdateIntervalCommand():base()
		{
			updateInterval = new data.basictypes.Cardinal(5);
		}
		
		/// <summary>
		/// Besides passing enabled, result and instanceTag to the base constructor, it assigns the
		/// inherited fields directly. The interval is stored as given, null included.
		/// </summary>
		public UpdateIntervalCommand(int index, bool enabled, data.enums.CommandResultEnum result, data.basictypes.Cardinal instanceTag, data.basictypes.Cardinal updateInterval):base(index, enabled, result, instanceTag)
		{
			
			this.enabled = enabled;
			this.result = result;
			this.instanceTag = instanceTag;
			this.updateInterval = updateInterval;
		}
		
		public virtual data.basictypes.Cardinal getUpdateInterval()
		{
			return updateInterval;
		}
		
		public virtual void  setUpdateInterval(data.basictypes.Cardinal updateInterval)
		{
			this.updateInterval = updateInterval;
		}
		
		/// <summary>
		/// Enabled is always printed; result, instance tag and interval only when non-null.
		/// </summary>
		public  override System.String ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.Append("Index: ");
			sb.Append(getIndex());
			sb.Append(", Enabled: ");
			sb.Append(enabled);
			if (result != null)
			{
				sb.Append(", Result: ");
				sb.Append(result.ToString());
			}
			if (instanceTag != null)
			{
				sb.Append(", Instance tag: ");
				sb.Append(instanceTag.ToString());
			}
			if (updateInterval != null)
			{
				sb.Append(", Update interval: ");
				sb.Append(updateInterval.ToString());
			}
			return sb.ToString();
		}
		
		/// <summary>
		/// Field 0 replaces the interval and the method returns null, while any other ID throws
		/// DECODING_ERROR. Only MessageFormatException is converted here, also into DECODING_ERROR.
		/// </summary>
		public override DataObjectInterface decodeFields(data.BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				int id = field.getIntValue();
				switch (id)
				{
					
					case ID_UPDATE_INTERVAL_TIME: 
						updateInterval = decodeCardinalField(field, data, message);
						break;
					
					default: 
						throw new SSACommException(SSACommException.DECODING_ERROR);
					
				}
			}
			catch (data.basictypes.MessageFormatException)
			{
				throw new SSACommException(SSACommException.DECODING_ERROR);
			}
			return null;
		}
	}
}
