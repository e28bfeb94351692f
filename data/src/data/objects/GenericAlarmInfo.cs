/*
 * Holds the decoded state of one alarm entry: whether it is currently present, when it last
 * occurred, how many times it occurred, and an optional delete command. decodeFields is called
 * once per field id with the message bits and stores the decoded value. When the object has a
 * parent, it also reports changes to that parent as an Alarm: a changed occurrence count triggers
 * setAlarmOccurred, and a present-to-absent change of the current flag triggers setAlarmCeased.
 * Decoding failures become SSACommException with a result code, and Equals, the getters and
 * ToString read the same four fields.
 */
namespace data.objects
{
	using System;
	using System.Text;

	using CommandResultEnum = data.enums.CommandResultEnum;
	using SSIMessagesEnum = data.enums.SSIMessagesEnum;
	using Cardinal = data.basictypes.Cardinal;
	using SwitchTime = data.basictypes.SwitchTime;
	using MessageFormatException = data.basictypes.MessageFormatException;
	using SSACommException = comm.SSACommException;
	using TraceLogger = Galdevia.Sbcc.EventLogging.TraceLogger;

	public class GenericAlarmInfo : DataObject
	{
		private const long serialVersionUID = 1L;

		public const int ID_LAST_OCCURRENCE = 0;
		public const int ID_OCCURRENCE_COUNT = 1;
		public const int ID_CURRENT = 2;
		public const int ID_DELETE = 3;

		public bool current;
		public Command delete;
		public SwitchTime lastOccurrence;
		public Cardinal occurrenceCount;

		public GenericAlarmInfo()
		{
			current = false;
			delete = null;
			lastOccurrence = null;
			occurrenceCount = null;
		}

		public GenericAlarmInfo(int index) : base(index)
		{
		}

		public GenericAlarmInfo(int index, bool current, Command delete, SwitchTime occurrence, Cardinal count) : base(index)
		{
			this.current = current;
			this.delete = delete;
			lastOccurrence = occurrence;
			occurrenceCount = count;
		}

		/// <summary>
		/// Decodes the single field named by field. It returns a referenced object only for a
		/// get-ref-object message on the delete field, and null in every other case.
		/// </summary>
		public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					case ID_LAST_OCCURRENCE:
						lastOccurrence = decodeSwitchTimeField(field, data, message);
						break;
					case ID_OCCURRENCE_COUNT:
						// The previous count is kept so that only a changed value reports an
						// occurrence; decoding the same count twice, say 5 then 5, leaves the
						// parent untouched.
						Cardinal old = occurrenceCount;
						occurrenceCount = decodeCardinalField(field, data, message);
						// The parent must be an Alarm, since it is cast before setAlarmOccurred is
						// called.
						if (occurrenceCount != null && !occurrenceCount.Equals(old) && getParent() != null)
						{
							((Alarm) getParent()).setAlarmOccurred();
						}
						break;
					case ID_CURRENT:
						bool old_c = current;
						current = decodeBooleanField(field, data, message);
						// Only a true-to-false change reports ceasing; false to true, or an
						// unchanged flag, does nothing here.
						if (old_c && !current && getParent() != null)
						{
							((Alarm) getParent()).setAlarmCeased();
						}
						break;
					case ID_DELETE:
						// For a get-ref-object message the decoded reference is returned at once,
						// and the delete field stays unchanged.
						if (message.isGetRefObject())
						{
							return decodeGetRefObjectMessage(data, delete);
						}
						delete = decodeCommandField(data, message, delete, typeof(Command).FullName, false, false);
						break;
					// Unknown field ids are logged and skipped here rather than rejected: no
					// exception is thrown and null is returned.
					default:
						TraceLogger.LogWarning("Unknwon field: " + field);
						break;
				} // end switch
			}
			catch (MessageFormatException mfe)
			{
				// A malformed value is logged with the field's name and mapped to BAD_VALUE.
				TraceLogger.LogException(mfe);
				TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + mfe.Message);
				throw new SSACommException(CommandResultEnum.BAD_VALUE);
			}
			catch (CreateObjectException coe)
			{
				// A CreateObjectException is logged and mapped to NO_RESOURCES instead of
				// BAD_VALUE.
				TraceLogger.LogException(coe);
				throw new SSACommException(CommandResultEnum.NO_RESOURCES);
			}
			return null;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Compares the last occurrence, the count, the delete command and the current flag,
		/// treating two nulls as equal; the index held by the base class is not part of the
		/// comparison.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (!(obj is GenericAlarmInfo))
			{
				return false;
			}

			GenericAlarmInfo other = (GenericAlarmInfo) obj;

			if (lastOccurrence == null)
			{
				if (other.lastOccurrence != null)
				{
					return false;
				}
			}
			else if (!lastOccurrence.Equals(other.lastOccurrence))
			{
				return false;
			}

			if (occurrenceCount == null)
			{
				if (other.occurrenceCount != null)
				{
					return false;
				}
			}
			else if (!occurrenceCount.Equals(other.occurrenceCount))
			{
				return false;
			}

			if (delete == null)
			{
				if (other.delete != null)
				{
					return false;
				}
			}
			else if (!delete.Equals(other.delete))
			{
				return false;
			}

			if (current != other.current)
			{
				return false;
			}

			return true;
		}

		public virtual Command getDelete()
		{
			return delete;
		}

		public virtual SwitchTime getLastOccurrence()
		{
			return lastOccurrence;
		}

		public virtual Cardinal getOccurrenceCount()
		{
			return occurrenceCount;
		}

		/// <summary>
		/// Gives the count for display, capped at three digits: 42 gives "42", 1000 gives
		/// "&gt;999", and a missing count gives "0".
		/// </summary>
		public virtual string getOccurrenceCountText()
		{
			if (occurrenceCount != null)
			{
				if (occurrenceCount.getIntValue() > 999)
				{
					return ">999";
				}
				else
				{
					return occurrenceCount.ToString();
				}
			}
			else
			{
				return "0";
			}
		}

		public virtual bool isCurrent()
		{
			return current;
		}

		/// <summary>
		/// Always lists the index and the present flag; the other fields appear only when they are
		/// set.
		/// </summary>
		public override string ToString()
		{
			StringBuilder buf = new StringBuilder();

			buf.Append("Index: ");
			buf.Append(getIndex());
			if (lastOccurrence != null)
			{
				buf.Append(", Last occurrence: ");
				buf.Append(lastOccurrence.ToString());
			}
			if (occurrenceCount != null)
			{
				buf.Append(", Count: ");
				buf.Append(occurrenceCount);
			}
			buf.Append(", Present: ");
			buf.Append(current);
			if (delete != null)
			{
				buf.Append(", Delete: (");
				buf.Append(delete.ToString());
				buf.Append(")");
			}

			return buf.ToString();
		}
	}
}
