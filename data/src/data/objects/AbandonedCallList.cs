/*
 * Records abandoned calls while recording is switched on, as AbandonedCall entries in a sorted
 * keyed list whose parent is a Switch. start clears the list, sets a new reference start time and
 * turns recording on; stopp turns it off, after which addAbandonedCall ignores calls but keeps
 * existing entries. Each accepted call gets a key one above the largest existing key and marks the
 * list updated. Entries are built locally: decoding from bits is handed on only for get-ref-object
 * messages, and AbandonedCall does no decoding.
 */
using System;
using data.basictypes;
using data.enums;
using comm;
using Galdevia.Sbcc.EventLogging;

namespace data.objects
{
    public class AbandonedCallList : SortedDataObjectList
    {
        private const long serialVersionUID = -8746219421060225297L;
        /// <summary>
        /// Gates addAbandonedCall; set by start, cleared by stopp and at construction.
        /// </summary>
        private bool _isStarted = false;
        /// <summary>
        /// Reference time set by clearAll; null until the first clearAll or start.
        /// </summary>
        AbsoluteTime startTime = null;

        /// <summary>
        /// The switch becomes the parent; recording starts off and no start time exists until start
        /// or clearAll runs.
        /// </summary>
        public AbandonedCallList(Switch sw)
        {
            setParent(sw);
            _isStarted = false;
            startTime = null;
        }

        /// <summary>
        /// Acts only while started and only for calls whose IEnd type equals 1; a null call or
        /// missing switch is dropped without notice.
        /// </summary>
        public virtual void addAbandonedCall(Call call)
        {
            if (_isStarted)
            {
                try
                {
                    Switch theSwitch = getSw();
                    if (theSwitch != null && call != null)
                    {
                        AbsoluteTime tempStartTime = null;
                        if (theSwitch.getStartTime() != null && call.getCallCreationTime() != null)
                        {
                            // The switch's start time is cloned before the call's offset is added,
                            // so the add works on the copy; the result stays null if either time
                            // is unknown.
                            tempStartTime = (AbsoluteTime)theSwitch.getStartTime().clone();
                            tempStartTime.add(call.getCallCreationTime().getTime());
                        }
                        String fromTrunk = null;
                        if (call.getIEnd() != null && call.getIEnd().getType() != null && call.getIEnd().getType().equals(1))
                        {
                            fromTrunk = call.getEndInformations(theSwitch, true);
                            String callerID = call.getCallerText();
                            String did = call.getDdiOrCalledName();
                            String ringingAt = call.getEndInformations(theSwitch, false, false);
                            SwitchTime wait = null;
                            // Wait is switch uptime minus the call's creation time, clamped at 0:
                            // uptime 5000 and creation 3200 give 1800, while creation 6000 gives 0
                            // instead of -1000. It stays null if either time is unknown.
                            if (theSwitch.getSwitchUpTime() != null && call.getCallCreationTime() != null)
                            {
                                wait = new SwitchTime(Math.Max(theSwitch.getSwitchUpTime().getTime() - call.getCallCreationTime().getTime(), 0L));
                            }
                            // The new key is the largest existing key plus one, found by scanning
                            // every key: keys 0, 2 and 7 give 8, and an empty list gives 0. Gaps
                            // left by removed keys are not reused.
                            int newKey = 0;
                            if (!isEmpty())
                            {
                                java.util.Set keys = keySet();
                                java.util.Iterator iter = keys.iterator();
                                bool isFirst = true;
                                while (iter.hasNext())
                                {
                                    java.lang.Integer currentKey = (java.lang.Integer)iter.next();
                                    if (isFirst)
                                    {
                                        newKey = currentKey.intValue();
                                        isFirst = false;
                                    }
                                    else
                                    if (currentKey.intValue() > newKey)
                                    {
                                        newKey = currentKey.intValue();
                                    }
                                }
                                newKey++;
                            }
                            AbandonedCall ue = new AbandonedCall(newKey, tempStartTime, fromTrunk, callerID, did, ringingAt, wait);
                            put(newKey, ue);
                            setUpdate(true);
                        }
                    }
                }
                catch (Exception e)
                {
                    // Failures are logged as the exception and again as text, then swallowed, so
                    // the caller never sees them.
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning(e.ToString());
                }
            }
        }

        /// <summary>
        /// Restarts the list. The reference start time becomes switch start plus uptime, or a
        /// default AbsoluteTime when the switch start or uptime is unknown.
        /// </summary>
        public virtual void clearAll()
        {
            clear();
            Switch theSwitch = getSw();
            if (theSwitch != null && theSwitch.getStartTime() != null && theSwitch.getSwitchUpTime() != null)
            {
                // Cloned so the uptime is added to a copy rather than to the switch's own start
                // time.
                startTime = (AbsoluteTime)theSwitch.getStartTime().clone();
                startTime.add(theSwitch.getSwitchUpTime());
            }
            else
            {
                startTime = new AbsoluteTime();
            }
            setUpdate(true);
        }

        /// <summary>
        /// Only get-ref-object messages are decoded, passing the index as an int; other messages
        /// log a warning and return null. A MessageFormatException is logged with the index and
        /// rethrown as an SSACommException with DECODING_ERROR.
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index)
        {
            try
            {
                if (message.isGetRefObject())
                {
                    return decodeGetRefObjectMessage(data, index.getIntValue());
                }
                else
                {
                    TraceLogger.LogWarning("Should not called");
                }
            }
            catch (MessageFormatException me)
            {
                TraceLogger.LogException(me);
                TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + me.Message);
                throw new SSACommException(SSACommException.DECODING_ERROR);
            }
            return null;
        }

        public virtual AbandonedCall getElement(int key)
        {
            return (AbandonedCall)get(key);
        }

        public virtual AbsoluteTime getStartTime()
        {
            return startTime;
        }

        public virtual bool isStarted()
        {
            return _isStarted;
        }

        public override void setParent(DataObjectInterface parent)
        {
            base.setParent(parent);
        }

        /// <summary>
        /// clearAll runs before recording is enabled, so a restarted list begins empty with a fresh
        /// start time; calling start while already running clears it as well.
        /// </summary>
        public virtual void start()
        {
            clearAll();
            _isStarted = true;
        }

        /// <summary>
        /// Keeps existing entries and startTime; only new calls stop being recorded.
        /// </summary>
        public virtual void stopp()
        {
            _isStarted = false;
        }

        /// <summary>
        /// Joins each entry's text with newlines and no trailing newline, in the order values()
        /// returns; an empty list gives an empty string.
        /// </summary>
        public override String ToString()
        {
            System.Text.StringBuilder tmpstr = new System.Text.StringBuilder();
            if (isEmpty() == false)
            {
                Object[] calls = values().toArray();
                for (int i = 0; i < calls.Length; i++)
                {
                    tmpstr.Append(((AbandonedCall)calls[i]).ToString());
                    if (i < (calls.Length - 1))
                    {
                        tmpstr.Append("\n");
                    }
                }
            }
            return tmpstr.ToString();
        }

        /// <summary>
        /// One abandoned call keyed by its index; the public fields are filled by the constructor
        /// and any of them may be null.
        /// </summary>
        public class AbandonedCall : DataObject
        {
            private const long serialVersionUID = 1L;
            public AbsoluteTime callCreationTime;
            public String callerID;
            public String did;
            public String fromTrunk;
            public String ringingAt;
            public SwitchTime wait;

            public AbandonedCall(int index, AbsoluteTime callCreationTime, String fromTrunk, String callerID, String did, String ringingAt, SwitchTime wait)
                : base(index)
            {
                this.callCreationTime = callCreationTime;
                this.fromTrunk = fromTrunk;
                this.callerID = callerID;
                this.did = did;
                this.ringingAt = ringingAt;
                this.wait = wait;
            }

            /// <summary>
            /// Entries are only built locally, so decoding is not supported: it logs a warning and
            /// returns null.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field)
            {
                TraceLogger.LogWarning("Should not called");
                return null;
            }

            public virtual AbsoluteTime getCallCreationTime()
            {
                return callCreationTime;
            }

            public virtual String getCallerID()
            {
                return callerID;
            }

            public virtual String getDID()
            {
                return did;
            }

            public virtual String getFromTrunk()
            {
                return fromTrunk;
            }

            public virtual String getRingingAt()
            {
                return ringingAt;
            }

            public virtual SwitchTime getWait()
            {
                return wait;
            }

            /// <summary>
            /// The index is always printed; each other part is appended only when non-null, giving
            /// text such as "Index: 3, CallerID: ..., Wait: ...".
            /// </summary>
            public override String ToString()
            {
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                str.Append("Index: ");
                str.Append(getIndex());
                if (callCreationTime != null)
                {
                    str.Append(", CallCreationTime: ");
                    str.Append(callCreationTime.ToString());
                }
                if (fromTrunk != null)
                {
                    str.Append(", FromTrunk: ");
                    str.Append(fromTrunk.ToString());
                }
                if (callerID != null)
                {
                    str.Append(", CallerID: ");
                    str.Append(callerID.ToString());
                }
                if (did != null)
                {
                    str.Append(", DID: ");
                    str.Append(did.ToString());
                }
                if (ringingAt != null)
                {
                    str.Append(", RingingAt: ");
                    str.Append(ringingAt.ToString());
                }
                if (wait != null)
                {
                    str.Append(", Wait: ");
                    str.Append(wait.ToString());
                }
                return str.ToString();
            }
        } // End of class AbandonedCall

    } // End of class AbandonedCallList
}
