/*
 * Models a conference decoded from incoming messages: a conference type and a sorted list of
 * parties, each party holding one call reference. Decoding goes field by field: the caller passes
 * a field number, and decodeFields reads that field from the bit array into the matching member.
 * For the party list it hands off to ConferencePartyList, which decodes each entry by index using
 * the ConferencePartyInfo class name. Reference-object requests are answered from the current
 * members instead of decoding new values. Format and class-creation failures are logged and turned
 * into SSACommException codes.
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

    public class Conference : DataObject
    {
        /*<field name="ID_CONFERENCE_PARTIES">
        Conference party list field number.
        </field>*/

        /*<field name="ID_CONFERENCE_TYPE">
        Conference type field.
        </field>*/

        /*<field name="serialVersionUID">
        Serialized-object version number
        </field>*/
        public const int ID_CONFERENCE_PARTIES = 1;
        /// <summary>
        /// Field numbers dispatched by decodeFields: 0 selects the type and 1 selects the party
        /// list.
        /// </summary>
        public const int ID_CONFERENCE_TYPE = 0;
        private const long serialVersionUID = 1L;
        /** Holds value of property conferenceParties. */
        public Conference.ConferencePartyList conferenceParties;

        /** Holds value of property conferenceType. */
        public ConferenceTypeEnum conferenceType;

        public Conference()
        {
            // Both members start null, and ToString leaves out any member that is still null.
            conferenceType = null;
            conferenceParties = null;
        }

        public Conference(int index)
            : base(index)
        {

            conferenceType = null;
            conferenceParties = null;
        }

        /// <summary>
        /// Field 0 decodes a ConferenceTypeEnum by its class name. Field 1 either answers a
        /// reference-object request or decodes the party list, passing the current list together
        /// with the list class name. Any other number logs a warning and throws SSACOMM_DATA_ERROR.
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
        {

            try
            {
                switch (field.getIntValue())
                {
                    case ID_CONFERENCE_TYPE:
                        conferenceType = (ConferenceTypeEnum)decodeEnumField(field, data, message,
                                java.lang.Class.FromType(typeof(ConferenceTypeEnum)).getName());
                        break;

                    case ID_CONFERENCE_PARTIES:
                        // For a reference-object message, the current list is handed to
                        // decodeGetRefObjectMessage and its result is returned at once, so
                        // conferenceParties is left unchanged.
                        if (message.isGetRefObject())
                        {
                            return decodeGetRefObjectMessage(data, conferenceParties);
                        }

                        conferenceParties = (Conference.ConferencePartyList)decodeListField(field, data, message, conferenceParties,
                                java.lang.Class.FromType(typeof(Conference.ConferencePartyList)).getName());
                        break;

                    default:
                        TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
                }
            }
            catch (MessageFormatException ex)
            {
                // A format error is logged with the field's name and rethrown as
                // SSACOMM_DATA_ERROR. A failure to create the named class becomes
                // SSACOMM_BAD_CLASSNAME.
                TraceLogger.LogException(ex);
                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + ex.Message);


                throw new SSACommException(SSACommException.SSACOMM_DATA_ERROR);
            }
            catch (CreateObjectException ex)
            {
                TraceLogger.LogException(ex);
                throw new SSACommException(SSACommException.SSACOMM_BAD_CLASSNAME);
            }

            // Reached after a field is stored in place. Only the reference-object branch returns a
            // value.
            return null;
        }

        public virtual ConferencePartyList getConferenceParties()
        {
            return conferenceParties;
        }

        public virtual ConferenceTypeEnum getConferenceType()
        {
            return conferenceType;
        }

        public override System.String ToString()
        {

            System.Text.StringBuilder result = new System.Text.StringBuilder();
            result.Append("Index: ");
            result.Append(getIndex());
            if (this.conferenceType != null)
            {
                result.Append(", ConferenceType: ");
                result.Append(this.conferenceType.ToString());
            }
            if (this.conferenceParties != null)
            {
                result.Append(", ConferenceParties: (");
                result.Append(this.conferenceParties.ToString());
                result.Append(")");
            }

            return result.ToString();
        }
        /// <summary>
        /// One conference party, decoded from a single field 0 that holds a call reference.
        /// </summary>
        public class ConferencePartyInfo : DataObject
        {
            /*<field name="ID_CONFERENCE_PARTY_INFO">
            Sip call reference.
            </field>*/

            /*<field name="serialVersionUID">
            Serialized-object version number
            </field>*/
            private const long serialVersionUID = 1L;
            public const int ID_CONFERENCE_PARTY_INFO = 0;

            /** Holds value of property conferencePartyInfo. */
            public Identifier conferencePartyInfo;

            public ConferencePartyInfo()
            {
                conferencePartyInfo = null;
            }

            public ConferencePartyInfo(int index)
                : base(index)
            {

                conferencePartyInfo = null;
            }

            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {

                try
                {
                    // Field 0 is the only one accepted, and other numbers log a warning and throw
                    // SSACOMM_DATA_ERROR. Unlike the outer class, there is no
                    // CreateObjectException handler here.
                    switch (field.getIntValue())
                    {
                        case ID_CONFERENCE_PARTY_INFO:
                            conferencePartyInfo = decodeCallRefField(field, data, message, conferencePartyInfo);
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

                return null;
            }

            public virtual Identifier getConferencePartyInfo()
            {
                return conferencePartyInfo;
            }

            public override System.String ToString()
            {

                System.Text.StringBuilder result = new System.Text.StringBuilder();
                result.Append("Index: ");
                result.Append(getIndex());
                if (this.conferencePartyInfo != null)
                {
                    result.Append(", ConferencePartyInfo: ");
                    result.Append(this.conferencePartyInfo.ToString());
                }

                return result.ToString();
            }
        }

        /// <summary>
        /// Sorted collection of ConferencePartyInfo entries. Its decodeFields receives an element
        /// index instead of a field number.
        /// </summary>
        public class ConferencePartyList : SortedDataObjectList
        {
            private const long serialVersionUID = 7372418405819240257L;

            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {

                try
                {
                    // A reference-object request is answered for the element at this index.
                    // Otherwise the element is decoded as a ConferencePartyInfo for that index.
                    if (message.isGetRefObject())
                    {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }

                    decodeListField(data, message, java.lang.Class.FromType(typeof(Conference.ConferencePartyInfo)).getName(),
                            index.getIntValue());
                }
                catch (MessageFormatException ex)
                {
                    TraceLogger.LogException(ex);
                    // Logs the element index rather than a field name, since list entries are
                    // addressed by index.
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
            /// Casts whatever base.get returns for the key to ConferencePartyInfo.
            /// </summary>
            public virtual ConferencePartyInfo getElement(int key)
            {

                return (ConferencePartyInfo)base.get(key);
            }

            public override System.String ToString()
            {

                System.Text.StringBuilder result = new System.Text.StringBuilder();


    if (!isEmpty())
                {
                    // Joins each party's text with newlines, in the order values() returns them,
                    // with no trailing newline. For two entries A and B the result is A, a
                    // newline, then B. An empty list gives an empty string.
                    Object[] items = values().toArray();

                    for (int i = 0; i < items.Length; i++)
                    {
                        result.Append(((Conference.ConferencePartyInfo)items[i]).ToString());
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
