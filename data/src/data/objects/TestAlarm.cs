/*
 * Decodes a test alarm and its command from protocol messages. Field 0 is an embedded
 * AlarmTestAlarm and field 1 a Command, and any other id is rejected as SSA_DATA_CORRUPTED.
 */
using System.Collections;
using data;
using data.basictypes;
using data.enums;
using comm;

namespace data.objects
{
	public class TestAlarm:DataObject
	{
		public const int ID_ALARM=0;
		public const int ID_COMMAND=1;
		private const long serialVersionUID = 1L;
		public Alarm.AlarmTestAlarm testAlarm;
		public Command testCommand;

		public TestAlarm():base()
		{
			testAlarm=null;
			testCommand=null;
		}

		public TestAlarm(int index):base(index)
		{
			testAlarm=null;
			testCommand=null;
		}

		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					case ID_ALARM:
						// Only the alarm answers get-ref-object requests, returning what
						// decodeGetRefObjectMessage gives for the current alarm.
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, testAlarm);
						}
						else
						{
							testAlarm = (Alarm.AlarmTestAlarm)decodeEmbeddedObjectField(data, message, testAlarm, java.lang.Class.FromType(typeof(Alarm.AlarmTestAlarm)).getName());
						}
						break;
					case ID_COMMAND:
						// The command is decoded the same way whatever the message type. The
						// existing command and the Command class name are passed in.
						testCommand = decodeCommandField(data, message, testCommand, java.lang.Class.FromType(typeof(Command)).getName(), false, false);
						break;
					default:
						throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);

				}
			}
			catch (MessageFormatException e)
			{
				throw new SSACommException(SSACommException.SSA_DATA_CORRUPTED);
			}
			catch (CreateObjectException e)
			{
				throw new SSACommException(SSACommException.SSA_OUT_OF_MEMORY);
			}
			return null;
		}

		public virtual Alarm.AlarmTestAlarm getAlarmTestAlarm()
		{
			return testAlarm;
		}

		public virtual Command getAlarmTestCommand()
		{
			return testCommand;
		}

		public override string ToString()
		{
			// The output carries no index and starts empty. If only the command is set, it begins
			// with ", TestCommand: (".
			string str = "";
			if (testAlarm != null)
			{
				str = str + "TestAlarm: (" + testAlarm.ToString() + ")";
			}
			if (testCommand != null)
			{
				str = str + ", TestCommand: (" + testCommand.ToString() + ")";
			}
			return str;
		}
	}
}
