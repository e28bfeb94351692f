/*
 * Models a webservices status object whose only field is a sorted list of webservices alarms.
 * Decoding works in layers: WebservicesInfo.decodeFields fills the list, WebservicesAlarmList
 * decodes entries by index, each WebservicesAlarmEntry decodes one embedded WebservicesAlarm, and
 * that alarm decodes its generic info, type and code one field id at a time. At every level a
 * get-reference message short-circuits and returns the reference result instead of decoding.
 * Format and creation errors become SSACommException with BAD_FIELD or BAD_CREATE_DATASTORE.
 * WebservicesAlarm also turns its type and code into localized text from ViewsProp.
 */
using System;
using System.Collections;
using System.Text;
using java.lang;
using data.basictypes;
using data.enums;
using prop;

namespace data.objects
{
    public class WebservicesInfo : DataObject
    {
        //	 Serialization ID field
        private const long serialVersionUID = 1L;
        // Data Members
        public const int ID_WS_ALARM_LIST = 0;
        /// <summary>
        /// Null until field 0 has been decoded; getAlarm returns it as it is, including null.
        /// </summary>
        public WebservicesInfo.WebservicesAlarmList wsalarms;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public WebservicesInfo()
		{
			this.wsalarms = null;
		} //end constructor WebservicesInfo

        /// <summary>
        // Parameterized Constructor
        /// </summary>
        /// <param name="index"></param>
        public WebservicesInfo(int index)
            : base(index)
        {
			this.wsalarms = null;
		} //end constructor WebservicesInfo

        /// <summary>
        // decodeFields Method
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
		{
			try
			{
				switch (field.getIntValue())
				{
					case WebservicesInfo.ID_WS_ALARM_LIST:
					{
						// A get-reference message returns the reference result for the current
						// list and skips the list decode.
						if (message.isGetRefObject())
						{
							return this.decodeGetRefObjectMessage(data, this.wsalarms);
						}
						// The current list, possibly null, is passed in, and the list returned by
						// decodeListField replaces it.
						this.wsalarms = (WebservicesInfo.WebservicesAlarmList)this.decodeListField(field, data, message, this.wsalarms, java.lang.Class.FromType(typeof(WebservicesInfo.WebservicesAlarmList)).getName());
						break;
					}

					default:
					{
						// Any field id other than 0 is reported as BAD_FIELD.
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
				throw new comm.SSACommException(comm.SSACommException.BAD_CREATE_DATASTORE);
			}
			// Null means the list was stored here; only get-reference messages return an object.
			return null;
		} //end decodeFields

        /// <summary>
        // getAlarm Method
        /// </summary>
        public virtual WebservicesInfo.WebservicesAlarmList getAlarm()
		{
			return this.wsalarms;
		} //end method getAlarm

        /// <summary>
        // ToString Method
        /// </summary>
        public override string ToString()

		{
            // The list's text is added in parentheses only when the list exists, followed by a
            // newline and a space.
            System.String ls_text = "Index: " + this.getIndex();
			if (this.wsalarms != null)
			{
				ls_text = ls_text + ", Alarm: (" + this.wsalarms.ToString() + ")" + "\n ";
			}
			return ls_text;
		} //end method ToString

		/// <summary>
		/// An Alarm subclass that adds a type enum and a code enum on top of the generic info it
		/// inherits. Field ids 1 and 2 are its own.
		/// </summary>
		public class WebservicesAlarm : Alarm
		{
			// Serialization ID field
			private const long serialVersionUID = 1L;
            // Data Members
            public const int ID_ALARM_TYPE = 1;
            public WebservicesTypeEnum type;
            public const int ID_ALARM_CODE = 2;
            public WebservicesCodeEnum code;

            /// <summary>
            /// Default Constructor
            /// </summary>
            public WebservicesAlarm()
			{
				// Both constructors clear type and code through clearAllFields, so a new alarm
				// starts with neither set.
				this.clearAllFields();
			} //end constructor WebservicesAlarm

            /// <summary>
            // Parameterized Constructor
            /// </summary>
            /// <param name="index"></param>
            public WebservicesAlarm(int index)
                : base(index)
            {
                this.clearAllFields();
			} //end constructor WebservicesAlarm

            /// <summary>
            /// clearAllFields Method
            /// </summary>
            public override void clearAllFields()
			{
                this.type = null;
                this.code = null;
			} // end method clearAllFields

            /// <summary>
            // decodeFields Method
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                try
                {
                    switch (field.getIntValue())
                    {
                        // This case decodes the inherited generic info as an embedded object,
                        // passing the current one in and storing the one that comes back, unless a
                        // get-reference message returns early.
                        case WebservicesInfo.WebservicesAlarm.ID_GENERIC_INFO:
                        {
                            if (message.isGetRefObject()){
                                return decodeGetRefObjectMessage(data,genericInfo);
                            }
                            this.genericInfo = (GenericAlarmInfo)this.decodeEmbeddedObjectField(data, message, (DataObject)this.genericInfo, java.lang.Class.FromType(typeof(GenericAlarmInfo)).getName());
                            break;
                        }
                        case WebservicesInfo.WebservicesAlarm.ID_ALARM_TYPE:
                        {
                            this.type = (WebservicesTypeEnum)this.decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(WebservicesTypeEnum)).getName());
                            break;
                        }
                        case WebservicesInfo.WebservicesAlarm.ID_ALARM_CODE:
                        {
                            this.code = (WebservicesCodeEnum)this.decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(WebservicesCodeEnum)).getName());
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
                    throw new comm.SSACommException(comm.SSACommException.BAD_CREATE_DATASTORE);
                }
                return null;
			} //end method decodeFields

            /// <summary>
            // getAlarmCode Method
            /// </summary>
            public virtual WebservicesCodeEnum getAlarmCode()
			{
				return this.code;
			} //end method getAlarmCode

            /// <summary>
            // getAlarmType Method
            /// </summary>
            public virtual WebservicesTypeEnum getAlarmType()
			{
				return this.type;
			} //end method getAlarmType

            /// <summary>
            // getDescriptionText Method
            /// </summary>
            public override System.String getDescriptionText()

			{
                // Starts with the text for key InfoAlarmService.190, then adds the type text at
                // key 180 + the type value and the code text at key 150 + the code value, each on
                // its own line. A type value of 3 and a code value of 4 give keys
                // InfoAlarmService.183 and InfoAlarmService.154. The code line is added only when
                // a type is also set.
                StringBuilder fullMessage = new StringBuilder(ViewsProp.getString("InfoAlarmService.190"));
				if (type != null)
				{
					fullMessage.Append("\n");
					fullMessage.Append(ViewsProp.getString("InfoAlarmService." + Integer.toString(180 + type.getValue().getIntValue())));
					if (code != null)
					{
						fullMessage.Append("\n");
						fullMessage.Append(ViewsProp.getString("InfoAlarmService." + Integer.toString(150 + code.getValue().getIntValue())));
					}
				}
				return fullMessage.ToString();
			} // end method getDescriptionText

            /// <summary>
            // getErrorDes Method
            /// </summary>
            public virtual System.String getErrorDes()
			{
                // Returns only the type's localized text, or an empty string when no type is set.
                StringBuilder error = new StringBuilder();
				if (type != null)
				{
                    error.Append(this.type.toLocalizedString());
				}
				return error.ToString();
			} //end getErrorDes

            /// <summary>
            // ToString Method
            /// </summary>
            public override System.String ToString()

			{
                // Adds type and code after the base text, each only when it is set.
                System.String ls_text = base.ToString();
				if (type != null)
				{
                    ls_text = ls_text + ", " + this.type.ToString();
				}
				if (code != null)
				{
                    ls_text = ls_text + ", " + this.code.ToString();
				}
				return ls_text;
			} //end ToString
		} // end class WebservicesAlarm

		/// <summary>
		/// A list entry holding one embedded WebservicesAlarm. Its decodeFields accepts only field
		/// 0.
		/// </summary>
		public class WebservicesAlarmEntry : DataObject
		{
			private const long serialVersionUID = 1L;
            // Data Members
            public const int ID_WEBSERVICES_ALARM = 0;
            public WebservicesAlarm webservicesAlarm;

            /// <summary>
            /// Default Constructor
            /// </summary>
            public WebservicesAlarmEntry()
			{
				this.webservicesAlarm = null;
			}

            /// <summary>
            // Index constructor
            /// </summary>
            /// <param name="index"></param>
            public WebservicesAlarmEntry(int index)
                : base(index)
            {
				this.webservicesAlarm = null;
			} // end constructor WebservicesAlarmEntry

            /// <summary>
            // decodeFields Method
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
			{
				try
				{
					switch (field.getIntValue())
					{
						case WebservicesInfo.WebservicesAlarmEntry.ID_WEBSERVICES_ALARM:
						{
							if (message.isGetRefObject())
							{
								// A get-reference message returns the embedded alarm's reference
								// result instead of decoding into it.
								return this.decodeGetRefObjectMessage(data, this.webservicesAlarm);
							}
							// The current alarm, possibly null, is passed in, and the decoded
							// object replaces it; unlike AlarmInfo, the entry does not copy its
							// index into the alarm.
							this.webservicesAlarm = (WebservicesInfo.WebservicesAlarm)this.decodeEmbeddedObjectField(data, message, (DataObject)this.webservicesAlarm, java.lang.Class.FromType(typeof(WebservicesInfo.WebservicesAlarm)).getName());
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
					throw new comm.SSACommException(comm.SSACommException.BAD_CREATE_DATASTORE);
				}
				return null;
			} //end decodeFields

            /// <summary>
            // getWebservicesAlarmEntry Method
            /// </summary>
            public virtual WebservicesInfo.WebservicesAlarm getWebservicesAlarmEntry()
			{
				return this.webservicesAlarm;
			} //end function getWebservicesAlarmEntry

            /// <summary>
            // ToString Method
            /// </summary>
            public override System.String ToString()

			{
                System.String ls_text = "Index: " + this.getIndex();
				if (this.webservicesAlarm != null)
				{
					ls_text = ls_text + ", WebservicesAlarm: (" + this.webservicesAlarm.ToString() + ")";
				}
				return ls_text;
			} //end method ToString
		} //end class WebservicesAlarmEntry

		/// <summary>
		/// A sorted collection of WebservicesAlarmEntry objects. Its decodeFields receives an entry
		/// index rather than a field id.
		/// </summary>
		public class WebservicesAlarmList : SortedDataObjectList
		{
			private const long serialVersionUID = -276816124815611858L;
            /// <summary>
            // decodeFields Method
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {
			    try
			    {
                    if (message.isGetRefObject()){
                        return decodeGetRefObjectMessage(data,index.getIntValue());
                    }

                    // Passes the entry class name and the index so decodeListField decodes into an
                    // entry of that type; creation failures become BAD_CREATE_DATASTORE below.
                    decodeListField(data, message, java.lang.Class.FromType(typeof(WebservicesInfo.WebservicesAlarmEntry)).getName(), index.getIntValue());
			    } //eTry
			    catch (data.basictypes.MessageFormatException Exp)
			    {
				    // Convert to commexception and pass off.
				    throw new comm.SSACommException(comm.SSACommException.BAD_FIELD);
                } //end catch
			    catch (CreateObjectException Exp)
			    {
				    throw new comm.SSACommException(comm.SSACommException.BAD_CREATE_DATASTORE);
                } //end catch
			    return null;
		    } //end decodeFields

            /// <summary>
            // getElement Method
            /// </summary>
            /// <param name="key"></param>
            public virtual WebservicesInfo.WebservicesAlarmEntry getElement(int key)
		    {
				// Looks the key up through the base collection and casts the result to an entry; a
				// stored value of any other type makes the cast throw.
				return (WebservicesInfo.WebservicesAlarmEntry)base.get(key);
		    } //end method getElement

            /// <summary>
            // ToString Method
            /// </summary>
            public override System.String ToString()

			{
                StringBuilder ls_text = new StringBuilder("");
				if (isEmpty() == false)
				{
					// Entries are joined with newlines in the list's order, with none after the
					// last one; an empty list gives an empty string.
					Object[] lO_AlarmArray = values().toArray();
					for (int li_Inc = 0; li_Inc < lO_AlarmArray.Length; li_Inc++)
					{
						ls_text.Append(((WebservicesInfo.WebservicesAlarmEntry)lO_AlarmArray[li_Inc]).ToString());
						if (li_Inc < lO_AlarmArray.Length - 1)
						{
							ls_text.Append("\n");
						}
					}
				}
				return ls_text.ToString();
			} //end method ToString
		} //end class WebservicesAlarmList
	} //end class WebservicesInfo
} //end namespace data.objects
