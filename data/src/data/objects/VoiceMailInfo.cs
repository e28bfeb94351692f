/*
 * Decodes a voice mail status record and the objects nested in it from a BitArray message, one
 * field per decodeFields call, where the Cardinal argument selects the field by its numeric ID.
 * Scalar fields (enums, Cardinal counts, strings, booleans, times) are decoded in place. Composite
 * fields are handed, with their current value and a type name, to the DataObject helpers for
 * lists, embedded objects and commands. The two list classes are keyed by element index instead of
 * field ID, and their elements are ActiveVoiceMailPort and VoiceMailBoxInfo objects.
 * Get-ref-object messages skip storing and return the helper's object, while format and
 * object-creation failures are logged and rethrown as SSACommException codes. Each class also
 * builds a ToString that lists only the fields set so far.
 */
#region Using Directives

using System;
using System.Collections;
using System.Text;

using data.enums;
using data.basictypes;
using Galdevia.Sbcc.EventLogging;

#endregion Using Directives

namespace data.objects {
    /// <summary>
    /// Top-level record whose fields all start null and are filled only when decodeFields receives
    /// their ID, so every getter except the two on VoiceMailBox booleans can return null until that
    /// field has arrived.
    /// </summary>
    public class VoiceMailInfo : DataObject {
        #region Field IDs
        /// <summary>
        /// The IDs 0 through 10 each map to exactly one case in decodeFields, though they are
        /// declared out of numeric order; an ID not in this set reaches the default branch and
        /// throws DECODING_ERROR, so a new wire field needs both a constant here and a case there.
        /// </summary>
        public const int ID_ACTIVE_VOICE_MAIL_PORTS = 2;
        public const int ID_EMBEDDED_SERVICES_INFO = 8;
        public const int ID_MAILBOXES = 1;
        public const int ID_SMTP_LINK_INFO = 7;
        public const int ID_STORAGE_SPACE_ALARM = 5;
        public const int ID_STORAGE_SPACE_USED = 4;
        public const int ID_VM_LINK_INFO = 6;
        public const int ID_VOICE_MAIL_TYPE = 0;
        public const int ID_VOICEMAIL_EVENT = 3;
        public const int ID_SERVER_STATUS = 9;
        public const int ID_ACTIVATE_SERVER =10;
        #endregion Field IDs

        private const long serialVersionUID = 1L;

        /// <summary>
        /// Each composite field from here on is passed to its decode helper as the current value,
        /// and whatever the helper returns replaces it after a cast to the field's type.
        /// </summary>
        public ActiveVoiceMailPortsList activeVoiceMailPorts;

        public EmbeddedServicesInfo embeddedInfo;

        /// <summary>
        /// Elements are VoiceMailBoxInfo wrappers, each embedding a VoiceMailBox under its own
        /// field 0, so a mailbox name is reached as
        /// getMailboxes().getElement(key).getVoiceMailBoxInfo().getName(), with a possible null at
        /// each step.
        /// </summary>
        public MailboxesList mailboxes;

        /// <summary>
        /// Shares the UpdownHistory type with vMLinkInfo but is filled only by ID 7, while
        /// vMLinkInfo is filled by ID 6; the two never overwrite each other.
        /// </summary>
        public UpdownHistory smtpLinkInfo;

        public Alarm.StorageAlarm storageSpaceAlarm;

        /// <summary>
        /// Decoded as a bare Cardinal with no get-ref branch, so a new value for ID 4 simply
        /// replaces the old one.
        /// </summary>
        public Cardinal storageSpaceUsed;

        public UpdownHistory vMLinkInfo;

        public VoicemailEvent voicemailEvent;

        public VoiceMailTypeEnum voiceMailType;
       
        /// <summary>
        /// Filled by ID 9 here; EmbeddedServicesInfo has its own serverStatus under its own ID 0,
        /// and the two values are decoded and printed independently.
        /// </summary>
        public ActiveStatusEnum serverStatus;

        public Command activateServer = null;
        #region Constructor
        /// <summary>
        /// Sets the same fields to null as the index overload; the object stays empty until
        /// decodeFields is called for each field.
        /// </summary>
        public VoiceMailInfo() {
            voiceMailType = null;
            mailboxes = null;
            activeVoiceMailPorts = null;
            voicemailEvent = null;
            storageSpaceUsed = null;
            storageSpaceAlarm = null;
            vMLinkInfo = null;
            smtpLinkInfo = null;
            embeddedInfo =null;
            serverStatus = null;
            activateServer = null;
        }

        /// <summary>
        /// Passes the index to the base class, and ToString later reads it back through getIndex
        /// for its leading "Index: " part.
        /// </summary>
        public VoiceMailInfo(int index) : base(index) {
            voiceMailType = null;
            mailboxes = null;
            activeVoiceMailPorts = null;
            voicemailEvent = null;
            storageSpaceUsed = null;
            storageSpaceAlarm = null;
            vMLinkInfo = null;
            smtpLinkInfo = null;
            embeddedInfo =null;
            serverStatus = null;
            activateServer = null;

        }
        #endregion Constructor

        #region Decoding method
        /// <summary>
        /// Decodes one field selected by field.getIntValue() and returns null once the value has
        /// been stored on this object. A non-null result comes only from the get-ref-object
        /// branches, which return decodeGetRefObjectMessage's object and leave the field untouched.
        /// Callers see failures only as SSACommException: DECODING_ERROR for bad data or an unknown
        /// ID, IMPLEMENTATION_ERROR when a helper throws CreateObjectException.
        /// </summary>
        public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field) {
            try {
                switch (field.getIntValue()) {
                case ID_VOICE_MAIL_TYPE :
                    // Enum fields pass the enum's type name so the shared helper knows which enum
                    // to build; like the Cardinal field, they have no get-ref branch.
                    voiceMailType = (VoiceMailTypeEnum)decodeEnumField(field, data, message,
                            java.lang.Class.FromType(typeof(VoiceMailTypeEnum)).getName());
                    break;
                case ID_MAILBOXES :
                    // The get-ref test comes before decodeListField, so a get-ref message never
                    // reaches the list decoder and never replaces the current mailboxes value.
                    if (message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, mailboxes);
                    }

                    // The current list goes in alongside the MailboxesList type name; if the
                    // helper returned an object of another type, the cast would throw
                    // InvalidCastException rather than either caught exception.
                    mailboxes = (MailboxesList)decodeListField(field, data, message, mailboxes,
                        java.lang.Class.FromType(typeof(MailboxesList)).getName());
                    break;
                case ID_ACTIVE_VOICE_MAIL_PORTS :
                    if (message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, activeVoiceMailPorts);
                    }

                    // Same pattern as mailboxes, with ActiveVoiceMailPortsList as the list type;
                    // this list is separate from the activePorts list inside EmbeddedServicesInfo.
                    activeVoiceMailPorts = (ActiveVoiceMailPortsList)decodeListField(field, data,
                            message, activeVoiceMailPorts, java.lang.Class.FromType(typeof(ActiveVoiceMailPortsList)).getName());
                    break;
                case ID_VOICEMAIL_EVENT :
                    if (message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, voicemailEvent);
                    }

                    // Embedded objects take no field argument, unlike list and enum fields; the
                    // helper gets only the data, the message, the current value and the type name.
                    voicemailEvent = (VoicemailEvent)decodeEmbeddedObjectField(data, message,
                            voicemailEvent, java.lang.Class.FromType(typeof(VoicemailEvent)).getName());
                    break;
                case ID_STORAGE_SPACE_USED :
                    // decodeCardinalField already returns a Cardinal, so no cast is needed and no
                    // type name is passed.
                    storageSpaceUsed = decodeCardinalField(field, data, message);
                    break;
                case ID_STORAGE_SPACE_ALARM :
                    if (message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, storageSpaceAlarm);
                    }

                    storageSpaceAlarm = (Alarm.StorageAlarm)decodeEmbeddedObjectField(data, message,
                        storageSpaceAlarm, java.lang.Class.FromType(typeof(Alarm.StorageAlarm)).getName()); 
                    break;
                case ID_VM_LINK_INFO :
                    if (message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, vMLinkInfo);
                    }

                    // vMLinkInfo and smtpLinkInfo use the same helper and type name, and only the
                    // case label decides which field receives the result.
                    vMLinkInfo = (UpdownHistory)decodeEmbeddedObjectField(data, message, vMLinkInfo,
                        java.lang.Class.FromType(typeof(UpdownHistory)).getName());
                    break;
                case ID_SMTP_LINK_INFO:
                    if (message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, smtpLinkInfo);
                    }

                    smtpLinkInfo = (UpdownHistory)decodeEmbeddedObjectField(data, message,
                            smtpLinkInfo, java.lang.Class.FromType(typeof(UpdownHistory)).getName());
                    break;
                case ID_EMBEDDED_SERVICES_INFO:
                    if(message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, embeddedInfo);
                    }

                    embeddedInfo = (EmbeddedServicesInfo)decodeEmbeddedObjectField(data, message,
                            embeddedInfo, java.lang.Class.FromType(typeof(EmbeddedServicesInfo)).getName());
                    break;
                case ID_SERVER_STATUS :
                    // Filled only by ID 9; the nested EmbeddedServicesInfo.serverStatus is not
                    // touched here.
                    serverStatus = (ActiveStatusEnum)decodeEnumField(field, data, message,
                            java.lang.Class.FromType(typeof(ActiveStatusEnum)).getName());
                    break;	
                case ID_ACTIVATE_SERVER :
                    if (message.isGetRefObject()) {
                        // Like the other composite fields, the command returns early on a get-ref
                        // message and passes the current activateServer along.
                        return decodeGetRefObjectMessage(data, activateServer);
                    }
                    // decodeCommandField returns a Command directly, so no cast is needed; the two
                    // trailing false arguments are passed as they stand.
                    activateServer = decodeCommandField(data, message, activateServer,
                            java.lang.Class.FromType(typeof(Command)).getName(), false, false);
                    break;
                default :
                    // Logs the raw field value, because getFieldIDName is used only in the
                    // format-error path, and then throws DECODING_ERROR.
                    TraceLogger.LogWarning("Unknwon field: " + field.ToString());
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);

                }
            }
            catch (MessageFormatException e) {
                // The original exception is logged first and the field is then named through
                // getFieldIDName; only the log keeps the original message, since the rethrown
                // exception carries just the DECODING_ERROR code.
                TraceLogger.LogException(e);
                TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
                throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
            }
            catch (CreateObjectException ex) {
                TraceLogger.LogException(ex);
                // Object-creation failures get their own IMPLEMENTATION_ERROR code, which lets
                // callers tell them apart from malformed message data.
                throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
            }
            // Reached after every successful store, so null here means the field now holds the
            // decoded value.
            return null;
        }
        #endregion Decoding method

        #region Field accessor methods
        public virtual ActiveVoiceMailPortsList getActiveVoiceMailPorts() {
            return activeVoiceMailPorts;
        }

        public virtual EmbeddedServicesInfo getEmbeddedServices() {
            return embeddedInfo;
        }

        public virtual MailboxesList getMailboxes() {
            return mailboxes;
        }

        public virtual UpdownHistory getSMTPLinkInfo() {
            return smtpLinkInfo;
        }

        public virtual Alarm.StorageAlarm getStorageSpaceAlarm() {
            return storageSpaceAlarm;
        }

        public virtual Cardinal getStorageSpaceUsed() {
            return storageSpaceUsed;
        }

        public virtual UpdownHistory getVMLinkInfo() {
            return vMLinkInfo;
        }

        public virtual VoicemailEvent getVoicemailEvent() {
            return voicemailEvent;
        }

        public virtual VoiceMailTypeEnum getVoiceMailType() {
            return voiceMailType;
        }

        /// <summary>
        /// This is the only setter; a value placed here becomes the current value that the next ID
        /// 1 decode passes to decodeListField.
        /// </summary>
        public virtual void setMailboxes(MailboxesList mailboxes) {
            this.mailboxes = mailboxes;
        }

	      public virtual Command getActivateServer() {
          return activateServer;
	      }

	      public virtual ActiveStatusEnum getServerStatus() {
          return serverStatus;
	      }
        
        #endregion Field accessor methods

        #region To String method
        /// <summary>
        /// Starts with the index and then appends each non-null field in a fixed order. Nested
        /// objects are wrapped in parentheses and followed by "\n", while the type and storage
        /// count are not. For example, index 3 with only the type X and a storage value of 40 gives
        /// "Index: 3, VoiceMailType: X, StorageSpaceUsed: 40".
        /// </summary>
        public override String ToString() {
            StringBuilder buffer = new StringBuilder();

            buffer.Append("Index: ");
            buffer.Append(getIndex());
            if (voiceMailType != null) {
                buffer.Append(", VoiceMailType: ");
                buffer.Append(voiceMailType.ToString());
            }

            if (mailboxes != null) {
                buffer.Append(", Mailboxes: (");
                buffer.Append(mailboxes.ToString());
                // The trailing "\n" puts the next field's leading ", " at the start of a new line,
                // so the output can span several lines.
                buffer.Append(")\n");
            }

            if (activeVoiceMailPorts != null) {
                buffer.Append(", ActiveVoiceMailPorts: (");
                buffer.Append(activeVoiceMailPorts.ToString());
                buffer.Append(")\n");
            }

            if (voicemailEvent != null) {
                buffer.Append(", VoicemailEvent: (");
                buffer.Append(voicemailEvent.ToString());
                buffer.Append(")\n");
            }

            if (storageSpaceUsed != null) {
                buffer.Append(", StorageSpaceUsed: ");
                buffer.Append(storageSpaceUsed.ToString());
            }

            if (storageSpaceAlarm != null) {
                buffer.Append(", StorageSpaceAlarm: (");
                buffer.Append(storageSpaceAlarm.ToString());
                buffer.Append(")\n");
            }

            if (vMLinkInfo != null) {
                buffer.Append(", VMLinkInfo: (");
                buffer.Append(vMLinkInfo.ToString());
                buffer.Append(")\n");
            }

            if (smtpLinkInfo != null) {
                buffer.Append(", SMTPLinkInfo: (");
                buffer.Append(smtpLinkInfo.ToString());
                buffer.Append(")\n");
            }
            if (embeddedInfo != null) {
                buffer.Append(", EmbeddedInfo: (");
                buffer.Append(embeddedInfo.ToString());
                buffer.Append(")\n");
            }
            // Unlike the other enum, this one is wrapped in parentheses and followed by a newline,
            // as the nested objects are.
            if (serverStatus != null) {
                buffer.Append(", ServerStatus: (");
                buffer.Append(serverStatus.ToString());
                buffer.Append(")\n");
            }
            if (activateServer != null) {
                buffer.Append(", ActivateServer: (");
                buffer.Append(activateServer.ToString());
                buffer.Append(")\n");
            }
 
            return buffer.ToString();
        }

        #endregion To String method

        #region Inner Classes
        /// <summary>
        /// One active port, holding only an Identifier for its call under field ID 0.
        /// </summary>
        public class ActiveVoiceMailPort : DataObject {
            #region Field IDs
            public const int ID_CALL = 0;
            #endregion Field IDs

            private new const long serialVersionUID = 1L;

            public Identifier call;

            #region Constructor
            public ActiveVoiceMailPort() {
                call = null;
            }

            /// <summary>
            /// Passes the index to the base, where getIndex reads it back for ToString.
            /// </summary>
            public ActiveVoiceMailPort(int index) : base(index) {
                call = null;
            }

            #endregion Constructor

            #region Decoding method
            /// <summary>
            /// Only MessageFormatException is caught here; an unknown ID still leads to
            /// DECODING_ERROR through the default branch, and the method returns null after storing
            /// call.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                    case ID_CALL :
                        // decodeRefField receives the current identifier and returns an Identifier
                        // directly, with no type name and no cast.
                        call = decodeRefField(field, data, message, call);
                        break;
                    default :
                        TraceLogger.LogWarning("Unknwon field: " + field.ToString());
                        throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);

                    }
                }
                catch (MessageFormatException e) {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }

                return null;
            }
            #endregion Decoding method

            #region Field accessor methods
            public virtual Identifier getCall() {
                return call;
            }
            #endregion Field accessor methods

            #region To String method
            /// <summary>
            /// Prints "Index: n", with ", Call: ..." added only when call has been decoded.
            /// </summary>
            public override String ToString() {
                StringBuilder buffer = new StringBuilder();

                buffer.Append("Index: ");
                buffer.Append(getIndex());
                if (call != null) {
                    buffer.Append(", Call: ");
                    buffer.Append(call.ToString());
                }

                return buffer.ToString();
            }
            #endregion To String method
        } // End of ActiveVoiceMailPort

        /// <summary>
        /// Sorted list of ActiveVoiceMailPort elements; decoding is done per element index rather
        /// than per field ID.
        /// </summary>
        public class ActiveVoiceMailPortsList : SortedDataObjectList {
            private new const long serialVersionUID = 7294959506922165087L;

            #region Decoding method
            /// <summary>
            /// Here the Cardinal is an element index: get-ref messages return
            /// decodeGetRefObjectMessage's result for that index, and all other messages go to the
            /// list's decodeListField overload, which takes the element type name and index, after
            /// which the method returns null.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }

                    // The return value of this overload is not kept, and the method returns null
                    // after it.
                    decodeListField(data, message, java.lang.Class.FromType(typeof(ActiveVoiceMailPort)).getName(),
                        index.getIntValue());
                }
                catch (MessageFormatException e) {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException ex) {
                    TraceLogger.LogException(ex);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            #endregion Decoding method

            #region Field accessor methods
            /// <summary>
            /// Hides the base getElement with new, so only callers holding this list type get the
            /// cast version; a reference typed as the base class calls the base method. A non-port
            /// element under key would make the cast throw InvalidCastException.
            /// </summary>
            public new virtual ActiveVoiceMailPort getElement(int key) {
                return (ActiveVoiceMailPort)base.get(key);
            }
            #endregion Field accessor methods

            #region To String method
            /// <summary>
            /// Joins each element's ToString with "\n" in the order values() yields them, with no
            /// trailing newline; an empty list gives "", and two ports give "Index: 1, Call:
            /// A\nIndex: 2".
            /// </summary>
            public override String ToString() {
                StringBuilder buffer = new StringBuilder();

                if (!isEmpty()) {
                    Object[] objects = values().toArray();
                    for (int i = 0; i < objects.Length; i++) {
                        buffer.Append(((ActiveVoiceMailPort)objects[i]).ToString());
                        if (i < objects.Length - 1) {
                            buffer.Append("\n");
                        }
                    }
                }

                return buffer.ToString();
            }
            #endregion To String method

        } // End of ActiveVoiceMailPortsList

        /// <summary>
        /// Declares no constructors, so only the implicit parameterless one exists and no index is
        /// set. Its ID_SERVER_STATUS is 0 and hides the outer class's 9 within this class, so the
        /// case below matches field 0 here.
        /// </summary>
        public class EmbeddedServicesInfo : DataObject {
			    #region Fields
			    public const int ID_ACTIVE_PORTS = 1;
			    public const int ID_SERVER_STATUS = 0;		
		      /// <summary>
		      /// Filled by field 1 as its own ActiveVoiceMailPortsList, separate from the outer
		      /// activeVoiceMailPorts.
		      /// </summary>
		      public ActiveVoiceMailPortsList activePorts = null;
		      public ActiveStatusEnum serverStatus = null;

          private new const long serialVersionUID = 1L;	
		    #endregion

            #region Decoding method
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field) {
                try {
                    switch (field.getIntValue()) {
					    case ID_SERVER_STATUS :
						    // Scalar enum with no get-ref branch, decoded the same way as the
						    // outer serverStatus but stored on this object.
						    serverStatus = (ActiveStatusEnum)decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(ActiveStatusEnum)).getName());
						    break;	
					    case ID_ACTIVE_PORTS :
						    // Get-ref messages return the helper's object before decodeListField
						    // runs, leaving activePorts unchanged.
						    if(message.isGetRefObject()) {
							      return decodeGetRefObjectMessage(data, activePorts);
						    }

						    activePorts = (ActiveVoiceMailPortsList)decodeListField(field, data, message, activePorts, java.lang.Class.FromType(typeof(ActiveVoiceMailPortsList)).getName()); 
						    break;	
					    default :
						    TraceLogger.LogWarning("Unknwon field: " + field.ToString());
						    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
				    }
			    }
			    catch(MessageFormatException ex) {
				    TraceLogger.LogException(ex);
				    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + ex.Message);
				    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
			    }
			    catch(CreateObjectException ex) {
				    TraceLogger.LogException(ex);
				    // Unlike the other classes, a creation failure here also logs the field name,
				    // at severe level, before IMPLEMENTATION_ERROR is thrown.
				    TraceLogger.LogSevereWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + ex.Message);
				    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
			    }
			    return null;
            }
            #endregion Decoding method

            #region Field accessor methods
            public virtual ActiveVoiceMailPortsList getActivePorts()
            {
                return activePorts;
            }

            public virtual ActiveStatusEnum getServerStatus() {
			    return serverStatus;
		    }
            #endregion Field accessor methods

		    #region toString method
		    /// <summary>
		    /// Builds its parts by string concatenation; serverStatus is printed without
		    /// parentheses here, while the outer class wraps its own serverStatus in them.
		    /// </summary>
		    public override String ToString() {
			    System.Text.StringBuilder buffer = new System.Text.StringBuilder();

			    buffer.Append("Index: " + getIndex());
			    if (serverStatus != null) {
				    buffer.Append(", ServerStatus: " + serverStatus.ToString());
			    } 

			    if (activePorts != null) {
				    buffer.Append(", ActivePorts: (" + activePorts.ToString() + ")\n");
			    }

			    return buffer.ToString();
		    }
		    #endregion

        } // End of EmbeddedServicesInfo


        /// <summary>
        /// Sorted list whose elements are VoiceMailBoxInfo wrappers, not bare VoiceMailBox objects;
        /// the decode and get-ref flow by element index is the same as in ActiveVoiceMailPortsList.
        /// </summary>
        public class MailboxesList : SortedDataObjectList {
            private new const long serialVersionUID = -6534234123657741292L;

            #region Decoding method
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return decodeGetRefObjectMessage(data, index.getIntValue());
                    }

                    // The element type name given here decides what each entry is, so changing it
                    // to VoiceMailBox would make getElement's cast fail.
                    decodeListField(data, message, java.lang.Class.FromType(typeof(VoiceMailBoxInfo)).getName(),
                        index.getIntValue());
                } 
                catch(MessageFormatException ex) {
                    TraceLogger.LogException(ex);
                    // Logs the index instead of a field name because list entries have no field
                    // IDs.
                    TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + ex.Message);
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
                catch(CreateObjectException e) {
                    TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            #endregion Decoding method

            #region Field accessor methods
            /// <summary>
            /// Hides the base getElement with new and casts the stored element; callers still
            /// receive the wrapper and must call getVoiceMailBoxInfo to reach the mailbox data.
            /// </summary>
            public new virtual VoiceMailBoxInfo getElement(int key) {
                return (VoiceMailBoxInfo)base.get(key);
            }
            #endregion Field accessor methods

            #region To String method
            /// <summary>
            /// Same joining as the ports list: entries separated by "\n", with no trailing newline,
            /// and "" when the list is empty.
            /// </summary>
            public override String ToString() {
                StringBuilder buffer = new StringBuilder();

                if (!isEmpty()) {
                    Object[] objects = values().toArray();
                    for (int i = 0; i < objects.Length; i++) {
                        buffer.Append(((VoiceMailBoxInfo)objects[i]).ToString());
                        if (i < objects.Length - 1) {
                            buffer.Append("\n");
                        }
                    }
                }

                return buffer.ToString();
            }
            #endregion To String method
        } // End of MailboxesList

        /// <summary>
        /// Data for one mailbox, held in ten fields with IDs 0 through 9; every field is a scalar,
        /// so decodeFields has no get-ref branch and always returns null or throws.
        /// </summary>
        public class VoiceMailBox : DataObject {
            #region Field IDs
            public const int ID_BROADCAST = 2;
            public const int ID_EMAIL_ADDRESS = 4;
            public const int ID_EMAIL_MODE = 3;
            public const int ID_EMAIL_READING = 5;
            public const int ID_ENABLED = 1;
            public const int ID_LAST_ACCESS_TIME = 9;
            public const int ID_NAME = 0;
            public const int ID_NUMBER_NEW_MESSAGES = 6;
            public const int ID_NUMBER_OLD_MESSAGES = 8;
            public const int ID_NUMBER_SAVED_MESSAGES = 7;
            #endregion Field IDs

            private new const long serialVersionUID = 1L;

            public OffOnEnum broadcast;

            public SSIString emailAddress;

            public VMEmailModeEnum emailMode;

            /// <summary>
            /// This boolean and enabled cannot be null and default to false, so a mailbox whose ID
            /// 1 or 5 never arrived reads the same as one decoded as false.
            /// </summary>
            public bool emailReading;

            public bool enabled;

            public AbsoluteTime lastAccessTime;

            public SSIString name;

            public Cardinal numberNewMessages;

            public Cardinal numberOldMessages;

            public Cardinal numberSavedMessages;

            #region Constructor
            /// <summary>
            /// Sets the reference fields to null and both booleans to false; the index overload
            /// below does the same after passing the index to the base.
            /// </summary>
            public VoiceMailBox() {
                name = null;
                enabled = false;
                broadcast = null;
                emailMode = null;
                emailAddress = null;
                emailReading = false;
                numberNewMessages = null;
                numberSavedMessages = null;
                numberOldMessages = null;
                lastAccessTime = null;
            }

            public VoiceMailBox(int index) : base(index)
            {
                name = null;
                enabled = false;
                broadcast = null;
                emailMode = null;
                emailAddress = null;
                emailReading = false;
                numberNewMessages = null;
                numberSavedMessages = null;
                numberOldMessages = null;
                lastAccessTime = null;
            }

            #endregion Constructor

            #region Decoding method
            /// <summary>
            /// Each case stores its result directly, and the string, boolean, Cardinal and time
            /// helpers return typed values, so only the two enum cases need a cast and type name.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message, Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                    case ID_NAME :
                        name = decodeSSIStringField(field, data, message);
                        break;
                    case ID_ENABLED :
                        // Overwrites the default false; there is no flag recording that this field
                        // was actually received.
                        enabled = decodeBooleanField(field, data, message);
                        break;
                    case ID_BROADCAST :
                        broadcast = (OffOnEnum)decodeEnumField(field, data, message,
                            java.lang.Class.FromType(typeof(OffOnEnum)).getName());
                        break;
                    case ID_EMAIL_MODE :
                        emailMode = (VMEmailModeEnum)decodeEnumField(field, data, message,
                            java.lang.Class.FromType(typeof(VMEmailModeEnum)).getName());
                        break;
                    case ID_EMAIL_ADDRESS :
                        emailAddress = decodeSSIStringField(field, data, message);
                        break;
                    case ID_EMAIL_READING :
                        emailReading = decodeBooleanField(field, data, message);
                        break;
                    case ID_NUMBER_NEW_MESSAGES :
                        numberNewMessages = decodeCardinalField(field, data, message);
                        break;
                    case ID_NUMBER_SAVED_MESSAGES :
                        numberSavedMessages = decodeCardinalField(field, data, message);
                        break;
                    case ID_NUMBER_OLD_MESSAGES :
                        numberOldMessages = decodeCardinalField(field, data, message);
                        break;
                    case ID_LAST_ACCESS_TIME :
                        // The last ID, 9, is decoded by the time helper; any ID above 9 falls to
                        // the default branch.
                        lastAccessTime = decodeAbsoluteTimeField(field, data, message);
                        break;
                    default :
                        TraceLogger.LogWarning("Unknwon field: " + field.ToString());
                        throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);

                    }
                }
                catch (MessageFormatException e) {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException ex) {
                    TraceLogger.LogException(ex);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            #endregion Decoding method

            #region Field accessor methods
            public virtual OffOnEnum getBroadcast() {
                return broadcast;
            }

            public virtual SSIString getEmailAddress() {
                return emailAddress;
            }

            public virtual VMEmailModeEnum getEmailMode() {
                return emailMode;
            }

            public virtual AbsoluteTime getLastAccessTime() {
                return lastAccessTime;
            }

            public virtual SSIString getName() {
                return name;
            }

            public virtual Cardinal getNumberNewMessages() {
                return numberNewMessages;
            }

            public virtual Cardinal getNumberOldMessages() {
                return numberOldMessages;
            }

            public virtual Cardinal getNumberSavedMessages() {
                return numberSavedMessages;
            }

            public virtual bool isEmailReading() {
                return emailReading;
            }

            public virtual bool isEnabled() {
                return enabled;
            }
            #endregion Field accessor methods

            #region To String method
            /// <summary>
            /// The two booleans are always appended, and Append(bool) writes "True" or "False",
            /// while the other fields appear only when non-null. A mailbox at index 2 named Sales
            /// gives "Index: 2, Name: Sales, Enabled: True, EmailReading: False" if nothing else
            /// has been decoded.
            /// </summary>
            public override String ToString() {
                StringBuilder buffer = new StringBuilder();

                buffer.Append("Index: ");
                buffer.Append(getIndex());
                if (name != null) {
                    buffer.Append(", Name: ");
                    buffer.Append(name.ToString());
                }
                buffer.Append(", Enabled: ");
                buffer.Append(enabled);
                if (broadcast != null) {
                    buffer.Append(", Broadcast: ");
                    buffer.Append(broadcast.ToString());
                }
                if (emailMode != null) {
                    buffer.Append(", EmailMode: ");
                    buffer.Append(emailMode.ToString());
                }
                if (emailAddress != null) {
                    buffer.Append(", EmailAddress: ");
                    buffer.Append(emailAddress.ToString());
                }
                buffer.Append(", EmailReading: ");
                buffer.Append(emailReading);
                if (numberNewMessages != null) {
                    buffer.Append(", NumberNewMessages: ");
                    buffer.Append(numberNewMessages.ToString());
                }
                if (numberSavedMessages != null) {
                    buffer.Append(", NumberSavedMessages: ");
                    buffer.Append(numberSavedMessages.ToString());
                }
                if (numberOldMessages != null) {
                    buffer.Append(", NumberOldMessages: ");
                    buffer.Append(numberOldMessages.ToString());
                }
                if (lastAccessTime != null) {
                    buffer.Append(", LastAccessTime: ");
                    buffer.Append(lastAccessTime.ToString());
                }

                return buffer.ToString();
            }
            #endregion To String method
        } // End of VoiceMailBox

        /// <summary>
        /// Wrapper stored as each MailboxesList entry, holding one VoiceMailBox under field ID 0.
        /// </summary>
        public class VoiceMailBoxInfo : DataObject {
            #region Field IDs

            public const int ID_VOICE_MAIL_BOX_INFO = 0;

            #endregion Field IDs

            private new const long serialVersionUID = 1L;

            public VoiceMailBox voiceMailBoxInfo;

            #region Constructor
            public VoiceMailBoxInfo() {
                voiceMailBoxInfo = null;
            }

            public VoiceMailBoxInfo(int index)  : base(index) {
                voiceMailBoxInfo = null;
            }

        #endregion Constructor

            #region Decoding method
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message,
                    Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                    case ID_VOICE_MAIL_BOX_INFO :
                        if (message.isGetRefObject()) {
                            // Get-ref messages return the helper's object and leave the embedded
                            // mailbox as it was.
                            return decodeGetRefObjectMessage(data, voiceMailBoxInfo);
                        }

                        // The current mailbox goes in and the returned object is cast back to
                        // VoiceMailBox and replaces it.
                        voiceMailBoxInfo = (VoiceMailBox)decodeEmbeddedObjectField(data,
                                message, voiceMailBoxInfo, java.lang.Class.FromType(typeof(VoiceMailBox)).getName());
                        break;
                    default :
                        TraceLogger.LogWarning("Unknwon field: " + field.ToString());
                        throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);

                    }
                }
                catch (MessageFormatException e) {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }
                catch (CreateObjectException ex) {
                    TraceLogger.LogException(ex);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }

                return null;
            }
            #endregion Decoding method

            #region Field accessor methods
            public virtual VoiceMailBox getVoiceMailBoxInfo() {
                return voiceMailBoxInfo;
            }

            #endregion Field accessor methods

            #region To String method
            /// <summary>
            /// Wraps the mailbox text in parentheses without a trailing newline, so entries in a
            /// MailboxesList are split only by the list's own "\n".
            /// </summary>
            public override String ToString() {
                StringBuilder buffer = new StringBuilder();

                buffer.Append("Index: ");
                buffer.Append(getIndex());
                if (voiceMailBoxInfo != null) {
                    buffer.Append(", VoiceMailBoxInfo: (");
                    buffer.Append(voiceMailBoxInfo.ToString());
                    buffer.Append(")");
                }

                return buffer.ToString();
            }
            #endregion To String method
        } // End of VoiceMailBoxInfo

        /// <summary>
        /// Event record holding a single KeypadSequence under field ID 0, embedded in VoiceMailInfo
        /// as voicemailEvent.
        /// </summary>
        public class VoicemailEvent : DataObject {
            #region Field IDs
            public const int ID_NUMBER = 0;
            #endregion Field IDs

            private new const long serialVersionUID = 1L;

            public KeypadSequence number;

            #region Constructor
            public VoicemailEvent() {
                number = null;
            }

            public VoicemailEvent(int index)  : base(index) {
                number = null;
            }

            #endregion Constructor

            #region Decoding method
            /// <summary>
            /// Only MessageFormatException is caught; an unknown ID throws DECODING_ERROR through
            /// the default branch, and after number is stored the method returns null.
            /// </summary>
            public override DataObjectInterface decodeFields(BitArray data, SSIMessagesEnum message,
                    Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                    case ID_NUMBER :
                        // decodeKeypadSequenceField returns a KeypadSequence directly, so no cast
                        // or type name is needed.
                        number = decodeKeypadSequenceField(field, data, message);
                        break;
                    default :
                        TraceLogger.LogWarning("Unknwon field: " + field.ToString());
                        throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);

                    }
                }
                catch (MessageFormatException e) {
                    TraceLogger.LogException(e);
                    TraceLogger.LogWarning("Field: " + getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(comm.SSACommException.DECODING_ERROR);
                }

                return null;
            }
            #endregion Decoding method

            #region Field accessor methods
            public virtual KeypadSequence getNumber() {
                return number;
            }
            #endregion Field accessor methods

            #region To String method
            /// <summary>
            /// Prints "Index: n", with ", Number: ..." added only when number has been decoded.
            /// </summary>
            public override String ToString() {
                StringBuilder buffer = new StringBuilder();

                buffer.Append("Index: ");
                buffer.Append(getIndex());
                if (number != null) {
                    buffer.Append(", Number: ");
                    buffer.Append(number.ToString());
                }

                return buffer.ToString();
            }
            #endregion To String method
        } // End of VoicemailEvent

        #endregion Inner Classes
    } // End of VoiceMailInfo
} // End of data.objects
