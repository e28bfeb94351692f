/*
 * Models a table of conferences: one field holding a sorted list whose entries each pair a
 * conference name with an embedded Conference object. Decoding descends through three levels. The
 * table's single field 0 leads to ConferenceList, which decodes each entry by index as a
 * ConferenceInfo, which in turn decodes its name and its embedded Conference. Each level answers
 * reference-object messages from its current contents instead of decoding. Format errors become
 * SSACOMM_DATA_ERROR and class-creation errors become SSACOMM_BAD_CLASSNAME, after logging.
 */
using System;
using System.Text;
using Galdevia.Sbcc.EventLogging;
using comm;
using data;
using data.basictypes;
using data.enums;

namespace data.objects
{

    public class ConferenceTable : DataObject
    {
        /*<field name="ID_CONFERENCES">
        IP Conferences.
        </field>*/

        /*<field name="serialVersionUID">
        Serialized-object version number
        </field>*/
        private const long serialVersionUID = 1L;

        /**
         * Holds value of property conferences.
         */
        public const int ID_CONFERENCES = 0;
        /// <summary>
        /// Set by decodeFields for field 0, and null until that field arrives.
        /// </summary>
        public ConferenceTable.ConferenceList conferences;

        public ConferenceTable()
        {
            conferences = null;
        }

        public ConferenceTable(int index)
            : base(index)
        {

            conferences = null;
        }

        /// <summary>
        /// Only field 0 is accepted, tested with an if rather than a switch. Other numbers log a
        /// warning and throw SSACOMM_DATA_ERROR.
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
        {

            try
            {
                if (field.getIntValue() == ID_CONFERENCES)
                {

                    // A reference-object message returns what decodeGetRefObjectMessage gives for
                    // the current list and leaves conferences untouched. Otherwise decodeListField
                    // receives the current list and the ConferenceList class name, and its result
                    // replaces conferences.
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, conferences);
                    }

                    conferences = (ConferenceTable.ConferenceList)decodeListField(field, data, message, conferences,
                            java.lang.Class.FromType(typeof(ConferenceTable.ConferenceList)).getName());
                }
                else
                {
                    TraceLogger.LogWarning("Unknwon field: " + field);
                    throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
                }
            }
            catch (MessageFormatException ex)
            {
                // Logs the exception and the field name, then rethrows as SSACOMM_DATA_ERROR.
                TraceLogger.LogException(ex);
                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + ex.Message);


                throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
            }
            catch (CreateObjectException ex)
            {
                TraceLogger.LogException(ex);
                throw new SSACommException(SSACommException.SSACOMM_BAD_CLASSNAME);
            }

            return null;
        }

        public virtual ConferenceTable.ConferenceList getConferences()
        {
            return conferences;
        }

        public override System.String ToString()
        {

            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append("Index: ");
            result.Append(getIndex());
            if (this.conferences != null)
            {
                result.Append(", conferences: (");
                result.Append(this.conferences.ToString());
                // Unlike the other ToString methods here, this output ends with a newline whenever
                // the list is present.
                result.Append(")\n");
            }

            return result.ToString();
        }
        /// <summary>
        /// One table entry: field 0 is the conference name, and field 1 is an embedded Conference
        /// carrying the conference type and parties.
        /// </summary>
        public class ConferenceInfo : DataObject
        {
            /*<field name="ID_CONFERENCE_NAME">
            IP conference name.
            </field>*/

            /*<field name="ID_CONFERENCE_INFO">
            IP conference information.
            </field>*/

            /*<field name="serialVersionUID">
            Serialized-object version number
            </field>*/
            private const long serialVersionUID = 1L;
            public const int ID_CONFERENCE_INFO = 1;
            public const int ID_CONFERENCE_NAME = 0;

            /** Holds value of property conferenceInfo. */
            public Conference conferenceInfo;
            public SSIString conferenceName;

            public ConferenceInfo()
            {
                conferenceName = null;
                conferenceInfo = null;
            }

            public ConferenceInfo(int index)
                : base(index)
            {

                conferenceName = null;
                conferenceInfo = null;
            }

            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {

                try
                {
                    switch (field.getIntValue())
                    {
                        case ID_CONFERENCE_NAME:
                            conferenceName = decodeSSIStringField(field, data, message);
                            break;

                        case ID_CONFERENCE_INFO:
                            // A reference-object request is answered from the current
                            // conferenceInfo without decoding anything.
                            if (message.isGetRefObject())
                            {
                                return decodeGetRefObjectMessage(data, conferenceInfo);
                            }

                            // decodeEmbeddedObjectField is given the current value and the
                            // Conference class name, and its result replaces conferenceInfo.
                            conferenceInfo = (Conference)decodeEmbeddedObjectField(data, message, conferenceInfo,
                                    java.lang.Class.FromType(typeof(Conference)).getName());

                            // The embedded Conference takes this entry's index, so both report the
                            // same one. For an entry at index 3, the Conference's ToString also
                            // starts with "Index: 3".
                            if (conferenceInfo != null)
                            {
                                conferenceInfo.setIndex(getIndex());
                            }
                            break;

                        default:
                            TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
                    }
                }
                catch (MessageFormatException ex)
                {
                    TraceLogger.LogException(ex);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + ex.Message);


                    throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
                }
                catch (CreateObjectException ex)
                {
                    TraceLogger.LogException(ex);
                    throw new SSACommException(SSACommException.SSACOMM_BAD_CLASSNAME);
                }

                return null;
            }

            public virtual Conference getConferenceInfo()
            {
                return conferenceInfo;
            }

            /// <summary>
            /// Returns null when no name was decoded. Otherwise it prepends the property string
            /// looked up under key "ConferenceTable.14" to the name's string form.
            /// </summary>
            public virtual System.String getConferenceName()
            {
                if (conferenceName != null)
                {
                    return prop.DataProp.getString("ConferenceTable.14") + conferenceName;
                }
                else
                    return null;
            }

            /// <summary>
            /// Replaces the embedded conference without changing its index, unlike decoding, which
            /// copies this entry's index into it.
            /// </summary>
            public virtual void setConferenceInfo(Conference conferenceInfo)
            {
                this.conferenceInfo = conferenceInfo;
            }

            public override System.String ToString()
            {

                System.Text.StringBuilder result = new System.Text.StringBuilder();
                result.Append("Index: ");
                result.Append(getIndex());
                if (this.conferenceName != null)
                {
                    result.Append(", ConferenceName: ");
                    result.Append(this.conferenceName.ToString());
                }
                if (this.conferenceInfo != null)
                {
                    result.Append(", ConferenceInfo: (");
                    result.Append(this.conferenceInfo.ToString());
                    result.Append(")");
                }

                return result.ToString();
            }
        }

        /// <summary>
        /// Sorted list of ConferenceInfo entries, addressed by the index passed to decodeFields.
        /// </summary>
        public class ConferenceList : SortedDataObjectList
        {
            private const long serialVersionUID = -671154590234856054L;

            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {

                try
                {
                    // A reference-object request is answered for the element at this index.
                    // Otherwise the entry is decoded as a ConferenceInfo for that index.
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }

                    decodeListField(data, message, java.lang.Class.FromType(typeof(ConferenceTable.ConferenceInfo)).getName(),
                            index.getIntValue());
                }
                catch (MessageFormatException ex)
                {
                    // Logs the element index rather than a field name, since list entries are
                    // addressed by index.
                    TraceLogger.LogException(ex);
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + ex.Message);


                    throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
                }
                catch (CreateObjectException ex)
                {
                    TraceLogger.LogException(ex);
                    throw new SSACommException(SSACommException.SSACOMM_BAD_CLASSNAME);
                }

                return null;
            }

            /// <summary>
            /// Casts the element returned for key to ConferenceInfo.
            /// </summary>
            public virtual ConferenceTable.ConferenceInfo getElement(int key)
            {

                return (ConferenceTable.ConferenceInfo)base.get(key);
            }

            public override System.String ToString()
            {

                System.Text.StringBuilder result = new System.Text.StringBuilder();


    if (!isEmpty())
                {
                    // Entries appear in the order values() returns them, separated by newlines,
                    // and an empty list yields an empty string. Each entry's text includes its
                    // nested conference in parentheses.
                    Object[] items = values().toArray();

                    for (int i = 0; i < items.Length; i++)
                    {
                        result.Append(((ConferenceTable.ConferenceInfo)items[i]).ToString());
                        if (i < items.Length - 1)
                        {
                            result.Append("\n");
                        }
                    }
                }

    return result.ToString();
            }
        }
    }


}
