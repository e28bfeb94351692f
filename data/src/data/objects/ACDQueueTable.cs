/*
 * Decodes a switch's ACD queue table from bit-encoded messages into a three-level tree. The table
 * holds an ACDQueueList of ACDQueueEntry objects, and each entry holds a directory reference and a
 * QueuedCallsList of QueuedCall objects, each naming one call. At every level, decodeFields is
 * called with one field number or list index at a time, dispatches on it, and writes the decoded
 * value into a public field. Get-ref-object messages go to decodeGetRefObjectMessage against the
 * existing list instead of decoding a new one. Format errors are logged and become
 * SSACommException DECODING_ERROR, and object-creation errors become IMPLEMENTATION_ERROR.
 */
using System;
using data.basictypes;
using data.enums;
using comm;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
    /// <summary>
    /// The switch's ACD queues. The only field, 0, holds the queue list.
    /// </summary>
    public class ACDQueueTable : DataObject
    {
        private const long serialVersionUID = 1L;
        /// <summary>
        /// The field number that decodeFields accepts; any other number is rejected as a decoding
        /// error.
        /// </summary>
        public const int ID_ACD_QUEUES = 0;

        // Parameter
        public ACDQueueList acdQueues;

        // Constructors
        public ACDQueueTable()
            : base()
        {
            // Stays null until field 0 has been decoded, so getACDQueueList can return null and
            // ToString checks for it.
            acdQueues = null;
        }

        public ACDQueueTable(int index)
            : base(index)
        {
            acdQueues = null;
        }

        // Methods
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
        {
            // A MessageFormatException or CreateObjectException raised while decoding is logged
            // with the field name and rethrown as SSACommException. The code tells a malformed
            // message apart from a failure to build an object.
            try
            {
                if (field.getIntValue() == ID_ACD_QUEUES)
                {
                    // A get-ref-object message resolves against the current list and returns
                    // before the list is replaced.
                    if (message.isGetRefObject()) { return decodeGetRefObjectMessage(data, acdQueues); }
                    // The current list is handed to decodeListField and its return value replaces
                    // the field. The class name tells it which list type is being decoded.
                    acdQueues = (ACDQueueList)decodeListField(field, data, message, acdQueues, java.lang.Class.FromType(typeof(ACDQueueList)).getName());
                }
                else
                {
                    // Field numbers other than 0 do not belong to this object, so the message is
                    // treated as malformed.
                    TraceLogger.LogWarning("Unknwon field: " + field);
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
            }
            catch (MessageFormatException me)
            {
                TraceLogger.LogException(me);
                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + me.Message);
                throw new SSACommException(SSACommException.DECODING_ERROR);
            }
            catch (CreateObjectException coe)
            {
                TraceLogger.LogException(coe);
                TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + coe.Message);
                throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
            }
            // A normal field decode returns null; only the get-ref-object path returns an object.
            return null;
        }

        public virtual ACDQueueList getACDQueueList()
        {
            return acdQueues;
        }

        public override String ToString()
        {
            // The index is always printed. The list part is added only once it has been decoded,
            // and it ends with a newline.
            String result = "Index: " + getIndex();

            if (acdQueues != null)
            {
                result = result + ", ACDQueueList: (" + acdQueues.ToString() + ")\n";
            }
            return result;
        }

        /*** Range sub objects ***/

        /*** ACDQueueEntry ***/
        public class ACDQueueEntry : DataObject
        {
            // Parameter
            public const int ID_DIRECTORY_ID = 0;
            /// <summary>
            /// Field numbers of one entry: 0 is the queue's directory reference and 1 is its list
            /// of queued calls.
            /// </summary>
            public const int ID_QUEUED_CALLS = 1;

            private const long serialVersionUID = 1L;
            public Identifier directoryId;
            public QueuedCallsList queuedCalls;

            // Constructors
            public ACDQueueEntry()
                : base()
            {
                // Both stay null until their field is decoded, and ToString skips any that are
                // still null.
                directoryId = null;
                queuedCalls = null;
            }

            public ACDQueueEntry(int index)
                : base(index)
            {
                directoryId = null;
                queuedCalls = null;
            }

            // Methods
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                try
                {
                    // Dispatches on the field number. Fields not decoded in this call keep their
                    // previous values.
                    switch (field.getIntValue())
                    {
                        // The directory is stored as an Identifier reference rather than as a
                        // nested object.
                        case ID_DIRECTORY_ID: directoryId = decodeRefField(field, data, message); break;
                        case ID_QUEUED_CALLS:
                            // A get-ref-object message resolves within the existing list instead
                            // of decoding a new one.
                            if (message.isGetRefObject()) { return decodeGetRefObjectMessage(data, queuedCalls); }
                            // Follows the same pattern as the table's list field: the existing
                            // QueuedCallsList is passed in and replaced by the result.
                            queuedCalls = (QueuedCallsList)decodeListField(field, data, message, queuedCalls, java.lang.Class.FromType(typeof(QueuedCallsList)).getName());
                            break;
                        default:
                            TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new SSACommException(SSACommException.DECODING_ERROR);
                    }
                }
                catch (MessageFormatException me)
                {
                    TraceLogger.LogException(me);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + me.Message);
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException coe)
                {
                    TraceLogger.LogException(coe);
                    TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + coe.Message);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual Identifier getDirectoryId()
            {
                return directoryId;
            }

            public virtual QueuedCallsList getQueuedCalls()
            {
                return queuedCalls;
            }

            public override String ToString()
            {
                String result = "Index: " + getIndex();
                if (directoryId != null)
                {
                    result = result + ", DirectoryId: " + directoryId.ToString();
                }
                if (queuedCalls != null)
                {
                    result = result + ", QueuedCalls: " + queuedCalls.ToString();
                }
                return result;
            }
        } // End of class ACDQueueEntry

        /*** ACDQueueList ***/
        public class ACDQueueList : SortedDataObjectList
        {
            private const long serialVersionUID = 1L;
            /// <summary>
            /// Here the Cardinal is the list index of an entry, not a field number.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        // A get-ref-object message resolves the entry at this index and returns it
                        // to the caller.
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    else
                    {
                        // Otherwise the entry at this index is decoded through decodeListField,
                        // naming ACDQueueEntry as the element class, and null is returned.
                        decodeListField(data, message, java.lang.Class.FromType(typeof(ACDQueueEntry)).getName(), index.getIntValue());
                    }
                }
                catch (MessageFormatException me)
                {
                    TraceLogger.LogException(me);
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + me.Message);
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException coe)
                {
                    TraceLogger.LogSevereWarning("Index: " + index.getIntValue() + " " + coe.Message);
                    TraceLogger.LogException(coe);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual ACDQueueEntry getElement(int key)
            {
                // A typed accessor over get; the cast throws if the stored value is not an
                // ACDQueueEntry.
                return (ACDQueueEntry)get(key);
            }

            public override String ToString()
            {
                System.Text.StringBuilder tmpstr = new System.Text.StringBuilder("");
                if (isEmpty() == false)
                {
                    // Entries are printed in the order values() yields them, one per line, with no
                    // newline after the last. Example: three entries give two newlines, and an
                    // empty list gives an empty string.
                    Object[] states = values().toArray();
                    for (int i = 0; i < states.Length; i++)
                    {
                        tmpstr.Append(((ACDQueueEntry)states[i]).ToString());
                        if (i < (states.Length - 1))
                        {
                            tmpstr.Append("\n");
                        }
                    }
                }
                return tmpstr.ToString();
            }
        } // End of class ACDQueueList

        /*** QueuedCall ***/
        public class QueuedCall : DataObject
        {
            // Parameter
            public const int ID_CALL = 0;

            private const long serialVersionUID = 1L;
            /// <summary>
            /// Reference to the queued call, held as an Identifier.
            /// </summary>
            public Identifier call;

            // Constructors
            public QueuedCall()
                : base()
            {
                call = null;
            }

            public QueuedCall(int index)
                : base(index)
            {
                call = null;
            }

            // Methods
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                try
                {
                    // The only field is 0; any other number is a decoding error.
                    switch (field.getIntValue())
                    {
                        case ID_CALL:
                            // Unlike directoryId above, the current call value is passed to
                            // decodeRefField along with the field.
                            call = decodeRefField(field, data, message, call);
                            break;
                        default:
                            TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new SSACommException(SSACommException.DECODING_ERROR);
                    }
                }
                catch (MessageFormatException me)
                {
                    // Only MessageFormatException is caught here, and it becomes DECODING_ERROR.
                    TraceLogger.LogException(me);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + me.Message);
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                return null;
            }

            public virtual Identifier getCall()
            {
                return call;
            }

            public override String ToString()
            {
                String result = "Index: " + getIndex();
                if (call != null)
                {
                    result = result + ", Call: " + call.ToString();
                }
                return result;
            }
        } // End of class QueuedCall

        /*** QueuedCallsList ***/
        public class QueuedCallsList : SortedDataObjectList
        {
            private const long serialVersionUID = 7294959506922165088L;

            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        // Same index-based handling as ACDQueueList, except that the elements are
                        // QueuedCall objects.
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    else
                    {
                        decodeListField(data, message, java.lang.Class.FromType(typeof(QueuedCall)).getName(), index.getIntValue());
                    }
                }
                catch (MessageFormatException me)
                {
                    TraceLogger.LogException(me);
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + me.Message);
                    throw new SSACommException(SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException coe)
                {
                    TraceLogger.LogException(coe);
                    TraceLogger.LogSevereWarning("Index: " + index.getIntValue() + " " + coe.Message);
                    throw new SSACommException(SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual QueuedCall getElement(int key)
            {
                // A typed accessor over get; the cast throws if the stored value is not a
                // QueuedCall.
                return (QueuedCall)get(key);
            }

            public override String ToString()
            {
                System.Text.StringBuilder tmpstr = new System.Text.StringBuilder("");
                if (isEmpty() == false)
                {
                    // Joins the calls with newlines in the same way as ACDQueueList.ToString.
                    Object[] states = values().toArray();
                    for (int i = 0; i < states.Length; i++)
                    {
                        tmpstr.Append(((QueuedCall)states[i]).ToString());
                        if (i < (states.Length - 1))
                        {
                            tmpstr.Append("\n");
                        }
                    }
                }
                return tmpstr.ToString();
            }
        } // End of class QueuedCallsList

    } // End of class ACDQueueTable
}
