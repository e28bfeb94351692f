namespace data.objects
{
	using System;

	using CommandResultEnum = data.enums.CommandResultEnum;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using Cardinal = data.basictypes.Cardinal;
	using SSIString = data.basictypes.SSIString;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using SSACommException = comm.SSACommException;
	using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;



	/// <summary>
	/// The SIPDectHandsetInfo class extends the DataObject class and provides
	/// the capability to construct an instance from a byte array.  It also provides
	/// accessor methods to retrieve the instance attribute values. 
	/// </summary>
	public class SIPDectHandsetInfo : DataObject
	{
		private const long serialVersionUID = 1L;
		public const int ID_HANDSET_ID = 0;
		public const int ID_EXTENSION = 1;
		public const int ID_FIRMWARE_VERSION = 2;
		public const int ID_HARDWARE_VERSION = 3;
		public const int ID_COMMAND_UNREGISTER_HANDSET = 4;
		public const int ID_COMMAND_RESET_HANDSET = 5;

		protected Cardinal handsetId;
		protected SSIString extension;
		protected SSIString firmwareVersion;
		protected SSIString hardwareVersion;
		protected Command commandUnregisterHandset;
		protected Command commandResetHandset;

		/// <summary>
		/// Class constructor.
		/// </summary>
		public SIPDectHandsetInfo()
		{
			handsetId = null;
			extension = null;
			firmwareVersion = null;
			hardwareVersion = null;
			commandUnregisterHandset = null;
			commandResetHandset = null;
		}//class constructor

		/// <summary>
		/// Class constructor allowing the instance index to be initialised.
		/// </summary>
		/// <param name="index"> value of index of instance. </param>
		public SIPDectHandsetInfo(int index) : base(index)
		{
			handsetId = null;
			extension = null;
			firmwareVersion = null;
			hardwareVersion = null;
			commandUnregisterHandset = null;
			commandResetHandset = null;
		}

		/// <summary>
		/// Get method to return the attribute 'handsetId'.
		/// </summary>
		/// <returns> Returns the handsetId. </returns>
		public Cardinal getHandsetId()
		{
			return handsetId;
		}

		/// <summary>
		/// Get method to return the attribute 'extension'.
		/// </summary>
		/// <returns> Returns the extension. </returns>
		public SSIString getExtension()
		{
			return extension;
		}

		/// <summary>
		/// Get method to return the attribute 'firmwareVersion'.
		/// </summary>
		/// <returns> Returns the firmwareVersion. </returns>
		public SSIString getFirmwareVersion()
		{
			return firmwareVersion;
		}

		/// <summary>
		/// Get method to return the attribute 'hardwareVersion'.
		/// </summary>
		/// <returns> Returns the hardwareVersion. </returns>
		public SSIString getHardwareVersion()
		{
			return hardwareVersion;
		}

		/// <summary>
		/// Only the index is shown. The decoded attributes are left out of the text.
		/// </summary>
		public new string toString()
		{
			return "Index: " + getIndex();
		}

		/// <summary>
		/// The field number picks the attribute. It matches the ID_ constants: 0 handsetId, 1
		/// extension, 2 firmwareVersion, 3 hardwareVersion, 4 unregister command, 5 reset command.
		/// Any other number throws BAD_VALUE before anything is changed.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					case ID_HANDSET_ID:
						//handsetId
						handsetId = decodeCardinalField(field, data, message);
						break;
					case ID_EXTENSION:
						//extension
						extension = decodeSSIStringField(field, data, message);
						break;
					case ID_FIRMWARE_VERSION:
						//firmwareVersion
						firmwareVersion = decodeSSIStringField(field, data, message);
						break;
					case ID_HARDWARE_VERSION:
						//hardwareVersion
						hardwareVersion = decodeSSIStringField(field, data, message);
						break;
					case ID_COMMAND_UNREGISTER_HANDSET:
						//commandUnregisterHandset
						commandUnregisterHandset = decodeCommandField(data, message, commandUnregisterHandset, typeof(Command).FullName, true, false);
						break;
					case ID_COMMAND_RESET_HANDSET:
						//commandResetHandset
						commandResetHandset = decodeCommandField(data, message, commandResetHandset, typeof(Command).FullName, true, false);
						break;
					default:
						// An unknown field is rejected here. GenericAlarmInfo, by contrast, only
						// logs a warning for an unknown field.
						throw new SSACommException(CommandResultEnum.BAD_VALUE);
				} //switch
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
		}//decodeFields

	}
}
