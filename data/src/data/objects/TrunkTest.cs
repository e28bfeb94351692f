using System;
using System.Collections;
using System.Text;
using data.basictypes;
using data.enums;
using java.lang;
using prop;

namespace data.objects
{
    /// <summary>
    /// Result of one trunk test. Fields arrive one per decodeFields call, and any field not
    /// received stays null.
    /// </summary>
    public class TrunkTest : DataObject
    {
        //	 Serialization ID field
        private const long serialVersionUID = 1L;

        // Data Members
        public const int ID_TEST_TYPE = 0;
        /// <summary>
        /// Declaration order does not follow the field numbers. Only the case labels in
        /// decodeFields tie each number to its member, so check those when changing a constant.
        /// </summary>
        public Cardinal elapsedTime = null;
        public TrunkTestTypeEnum type = null;
        public const int ID_ELAPSED_TIME = 1;
        public Cardinal pbrs_errors = null;
        public const int ID_PRBS_ERRORS = 2;
        public TrunkTestPRBSSyncStatusEnum sync_status = null;
        public const int ID_PRBS_SYNC_STATUS = 3;
        public Cardinal erroredSeconds = null;
        public const int ID_ERRORED_SECONDS = 4;
        public Cardinal errorsInjected = null;
        public const int ID_ERRORS_INJECTED = 5;


        /// <summary>
        // Method to take any housekeeping actions after decoding a message
        // event message was decoded. This method is expected to be overwitten
        // by objects that need to, for example, upgrade to a EMBEDDED
        // Datastore when they recieve an TRUNKTEST message.
        /// </summary>
        public override void afterDecodeMessage()
        {
		}

        /// <summary>
        /// Decode the field in a message into this object
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				// Case order is irrelevant; each field number maps to exactly one member. Any
				// other number throws BAD_FIELD.
				switch (field.getIntValue())
				{
					case TrunkTest.ID_TEST_TYPE:
						{
							type = (TrunkTestTypeEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(TrunkTestTypeEnum)).getName());
							break;
					    }

					case TrunkTest.ID_PRBS_SYNC_STATUS:
						{
							sync_status = (TrunkTestPRBSSyncStatusEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(TrunkTestPRBSSyncStatusEnum)).getName());
							break;
					    }

					case TrunkTest.ID_ELAPSED_TIME:
						{
							elapsedTime = decodeCardinalField(field, data, message);
							break;
				        }

					case TrunkTest.ID_PRBS_ERRORS:
						{
							pbrs_errors = decodeCardinalField(field, data, message);
							break;
					    }

					case TrunkTest.ID_ERRORED_SECONDS:
						{
							erroredSeconds = decodeCardinalField(field, data, message);
							break;
					    }

					case TrunkTest.ID_ERRORS_INJECTED:
						{
							errorsInjected = decodeCardinalField(field, data, message);
							break;
					    }

					default:
						{
							throw new comm.SSACommException(comm.SSACommException.BAD_FIELD);
						}
				} //eSwitch


			} //eTry
			catch (data.basictypes.MessageFormatException Exp)
			{
				// Convert to commexception and pass off.
				throw new comm.SSACommException(comm.SSACommException.BAD_FIELD);
			}
			catch (CreateObjectException Exp)
			{
				// Object creation failures surface as BAD_CREATE_DATASTORE, distinct from
				// BAD_FIELD for bad data.
				throw new comm.SSACommException(comm.SSACommException.BAD_CREATE_DATASTORE);
			}
			return null;

		} //end method decodeFields

        /// <summary>
        // Return the elapsed time value;
        /// </summary>
        public virtual int getElapsedSeconds()
		{
			// elapsedTime must have been decoded before this is called, since it is dereferenced.
			// Integer division truncates, so 2999 gives 2.
			return this.elapsedTime.getIntValue() / 1000;
		} //end method getElapsedSeconds

        /// <summary>
        // Return the elapsed time value;
        /// </summary>
        public virtual Cardinal getElapsedTime()
		{
			return this.elapsedTime;
		} //end method getElapsedTime

        /// <summary>
        // Return the errored seconds value;
        /// </summary>
        public virtual Cardinal getErroredSeconds()
		{
			return this.erroredSeconds;
		} //end method getErroredSeconds

        /// <summary>
        // Return the errors injected value;
        /// </summary>
        public virtual Cardinal getErrorsInjected()
		{
			return this.errorsInjected;
		} //end method getErrorsInjected

        /// <summary>
        // Return the PRBS errors value;
        /// </summary>
        public virtual Cardinal getPBRSErrors()
		{
			return this.pbrs_errors;
		} //end method getPBRSErrors

        /// <summary>
        // Return the PRBS Sync Status value;
        /// </summary>
        public virtual TrunkTestPRBSSyncStatusEnum getPBRSSyncStatus()
		{
			return this.sync_status;
		} //end method getPBRSSyncStatus

        /// <summary>
        // Return the Test Type value;
        /// </summary>
        public virtual TrunkTestTypeEnum getType()
		{
			return this.type;
		} // end method getType

        /// <summary>
        // ToString Method
        /// </summary>
        public override string ToString()

		{
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// The header is followed by a newline, and every later part starts with " ,". Absent
			// fields are left out entirely.
			sb.Append("TRUNKTEST ");
			sb.Append("\n");

			if (type != null)
			{
				sb.Append(" ,Test Type: ");
				sb.Append(type.ToString());
			}
			if (sync_status != null)
			{
				sb.Append(" ,PRBS Sync Status: ");
				sb.Append(sync_status.ToString());
			}
			if (pbrs_errors != null)
			{
				sb.Append(" ,PRBS Errors: ");
				sb.Append(pbrs_errors.ToString());
			}
			if (elapsedTime != null)
			{
				sb.Append(" ,Elapsed Time: ");
				sb.Append(elapsedTime.ToString());
			}
			if (erroredSeconds != null)
			{
				sb.Append(" , Errored Seconds: ");
				sb.Append(erroredSeconds.ToString());
			}
			if (errorsInjected != null)
			{
				sb.Append(" , Errors Injected: ");
				sb.Append(errorsInjected.ToString());
			}

			return sb.ToString();
		} // end method ToString
	} // end class TrunkTest
} // end namespace data.objects
