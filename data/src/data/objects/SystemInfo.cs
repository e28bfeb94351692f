/*
 * Holds one decoded snapshot of system-wide status and lets display code read it back. Set/Get
 * messages arrive one field at a time. The outer decodeFields switches on the field ID, hands the
 * bits to a typed decode helper and stores the result. List and embedded-object fields pass their
 * current value, so the nested list classes can decode entries by index and each entry class
 * decodes its own fields. A GetRefObject message returns the sub-object at any level instead of
 * assigning it. Getters, slot lookups and text builders then read the fields, treating null as not
 * yet received.
 */
namespace data.objects {
    using System;
    using System.Collections;
    using System.Text;


    /// This is the implmentation class for data object SystemInfo.
    [Serializable()]
    public class SystemInfo : DataObject {
        // SCO Instance Field IDs.
        public const int ID_RESOURCES = 0;
        /// <summary>
        /// Each constant is both the wire field ID and a case label in decodeFields. Renumbering
        /// one changes which incoming field fills which member. Values must stay unique, because
        /// duplicate case labels in the switch do not compile. The same numbers also order the
        /// sections of ToString, which follows ID order from 0 to 48.
        /// </summary>
        public const int ID_SLOTA = 1;
        public const int ID_SLOTB = 2;
        public const int ID_COMPACTFLASH_SLOT = 3;
        public const int ID_MUSIC_SOURCE = 4;
        public const int ID_MAX_CONFIG_SIZE = 5;
        public const int ID_CURRENT_CONFIG_SIZE = 6;
        public const int ID_AUTHENTICATION_FAILURES = 7;
        public const int ID_DELTA_SERVER_INFO = 8;
        public const int ID_OG_CONGESTION_ALARMS = 9;
        public const int ID_LOST_ALARM = 10;
        public const int ID_CPU_USAGE = 11;
        public const int ID_MEMORY_FREE = 12;
        /// <summary>
        /// Besides naming field 13, this constant is the error code passed to every
        /// SSACommException raised for an unknown field or malformed data. That holds in this class
        /// and in every nested class below, which reach the constant through the enclosing scope.
        /// Changing its value changes both the field mapping and the code every caller sees for
        /// format errors.
        /// </summary>
        public const int ID_8KHZ_CLOCK_SOURCE = 13;
        public const int ID_SET_UPDATE_INTERVAL = 14;
        public const int ID_OEM_CARD_SLOTS = 15;
        public const int ID_OPERATING_MODE = 16;
        public const int ID_EXPANSION_PORTS_DISABLED = 17;
        public const int ID_LOADER_VERSION = 18;
        public const int ID_CPU_VERSION = 19;
        public const int ID_PCB_VERSION = 20;
        public const int ID_PLD_VERSION = 21;
        public const int ID_PCB_OPTIONS = 22;
        public const int ID_FPGAID = 23;
        public const int ID_FPGA_ISSUE = 24;
        public const int ID_FPGA_BUILD = 25;
        public const int ID_NAND_FLASH_SIZE = 26;
        public const int ID_NAND_FLASH_INFO = 27;
        public const int ID_RTC_BATTERY_PRESENT = 28;
        public const int ID_RTC_LAST_UPDATE = 29;
        public const int ID_LAN1MAC_ADDRESS = 30;
        public const int ID_LAN2MAC_ADDRESS = 31;
        public const int ID_EXTERNAL_CONTROL = 32;
        public const int ID_CONTACT_INFO = 33;
        public const int ID_CONFIG_ALTERED_LOCALLY = 34;
        public const int ID_CLOCK_SOURCE_ALARM = 35;
        public const int ID_BNA_REASON_CODES = 36;
        public const int ID_MOH_SOURCES = 37;
        public const int ID_SBCC_INFO = 38;
        public const int ID_MOH_FILE_ALARM = 39;
        public const int ID_SYSTEM_COMMAND = 40;
        public const int ID_COMMAND_IN_PROGRESS = 41;
        public const int ID_BOOT_LOCATION = 42;
        public const int ID_SLOT_ALARM_LIST = 43;
        public const int ID_HARDWARE_ALARM_LIST = 44;
        public const int ID_CODEC_ALARM_LIST = 45;
        /// <summary>
        /// IDs jump from 45 to 47. No field uses 46, so that ID reaches the default branch and is
        /// rejected as unknown.
        /// </summary>
        public const int ID_EMERGENCY_CALLS = 47;
        /// <summary>
        /// Field 48 is the highest ID. Both the decodeFields switch and the ToString section list
        /// end with the virtualization alarm list that this ID selects.
        /// </summary>
        public const int ID_VIRTUALIZATION_ALARM_LIST = 48;
        private const Int64 serialVersionUID = 1L;
        
        
        /// <summary>
        /// The auto-generated default constructor.
        /// </summary>
        public SystemInfo() {
        }
        
        /// <summary>
        /// Decode a SystemInfo Set/Get message.
        /// </summary>
        /// <param name="data">The field data byte array.</param>
        /// <param name="message">The message type.</param>
        /// <param name="field">The data object instance field.</param>
        /// <returns>The sub data object inside the current data object, 
        /// null if no sub data object.</returns>
        public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
            // Both catch clauses below cover every branch of the switch. A format or
            // object-creation failure from any decode helper therefore leaves this method as an
            // SSACommException carrying a numeric code, not as the helper's own exception type.
            // Exceptions of other types are not caught here and pass through unchanged.
            try {
                switch (field.getIntValue()) {
                    case ID_RESOURCES:
                        // On a GetRefObject message the current list is handed back for the caller
                        // to decode into, and no field is reassigned. The same pattern repeats for
                        // every list, embedded object and command field below.
                        if (message.isGetRefObject()) {
                            // Returning here skips the assignment below and the final return null.
                            // systemResources keeps whatever list it already held, and the caller
                            // receives the object to decode into.
                            return this.decodeGetRefObjectMessage(data, systemResources);
                        }
                        // The existing list is passed in, so a later message for this field can
                        // extend or replace it, depending on decodeListField. The result is cast
                        // back to the concrete list type.
                        systemResources = ((SystemResourcesList)(decodeListField(field, data, message, systemResources, java.lang.Class.FromType(typeof(SystemResourcesList)).getName())));
                        break;
                    case ID_SLOTA:
                        // Enum fields pass the enum's class name as a string, and decodeEnumField
                        // hands back a general object that is then cast to the concrete enum. The
                        // type named by string and the cast must agree. Each decode replaces the
                        // previous enum outright. slotA takes priority over the OEM slot list in
                        // getSlotAText.
                        slotA = ((global::data.enums.CardEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.CardEnum)).getName())));
                        break;
                    case ID_SLOTB:
                        // slotB uses the same CardEnum type as slotA and is read first by
                        // getSlotBText. Once it holds any value, the OEM slot list is no longer
                        // consulted for slot B's text.
                        slotB = ((global::data.enums.CardEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.CardEnum)).getName())));
                        break;
                    case ID_COMPACTFLASH_SLOT:
                        // cfSlot is the legacy compact flash value. Any non-null result stored
                        // here makes getCfSlotText return its localized text and ignore the OEM
                        // card slot list.
                        cfSlot = ((global::data.enums.CardEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.CardEnum)).getName())));
                        break;
                    case ID_MUSIC_SOURCE:
                        // This single music source enum is separate from the per-source list
                        // decoded under ID_MOH_SOURCES. The two are stored in different members
                        // and printed in different ToString sections.
                        musicSource = ((global::data.enums.MusicSourceEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.MusicSourceEnum)).getName())));
                        break;
                    case ID_MAX_CONFIG_SIZE:
                        // Plain value fields are overwritten by each decode and not merged with
                        // the previous value. The old Cardinal is not passed in, unlike the list,
                        // embedded-object, reference and command fields, which all hand their
                        // current value to the helper.
                        maxConfigSize = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_CURRENT_CONFIG_SIZE:
                        currentConfigSize = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_AUTHENTICATION_FAILURES:
                        if (message.isGetRefObject()) {
                            // The GetRefObject check must come before decodeListField. Swapping
                            // the two would run the list update for a message that only asks for
                            // the current list.
                            return this.decodeGetRefObjectMessage(data, authenticationFailures);
                        }
                        // This list's entries are AuthenticationFailureEntry objects, each
                        // wrapping one authentication alarm. The nested list class named here
                        // supplies their per-index decoding and their newline-joined text.
                        authenticationFailures = ((AuthenticationFailureList)(decodeListField(field, data, message, authenticationFailures, java.lang.Class.FromType(typeof(SystemInfo.AuthenticationFailureList)).getName())));
                        break;
                    case ID_DELTA_SERVER_INFO:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, deltaServerLinkInfo);
                        }
                        // The existing UpdownHistory is passed in so the helper can decode into
                        // it. The same type is used for sbccLinkInfo under ID_SBCC_INFO, so the
                        // two fields decode alike, apart from the setValue call that only this one
                        // makes.
                        deltaServerLinkInfo = ((UpdownHistory)(decodeEmbeddedObjectField(data, message, ((DataObject)(deltaServerLinkInfo)), java.lang.Class.FromType(typeof(UpdownHistory)).getName())));
                        // After the embedded object is decoded, this field is also marked with
                        // value 1 through setValue. Only this field and ID_BNA_REASON_CODES do
                        // this, so moving or dropping the call changes what setValue records for
                        // just these two.
                        this.setValue(field.getIntValue(), 1);
                        break;
                    case ID_OG_CONGESTION_ALARMS:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, ogCongestionAlarms);
                        }
                        // Outgoing congestion alarms are kept as a list keyed by index, with one
                        // OGCongestionAlarmEntry per index. Each entry holds a single OGFullAlarm.
                        ogCongestionAlarms = ((OGCongestionAlarmList)(decodeListField(field, data, message, ogCongestionAlarms, java.lang.Class.FromType(typeof(SystemInfo.OGCongestionAlarmList)).getName())));
                        break;
                    case ID_LOST_ALARM:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, lostAlarm);
                        }
                        // The lost alarm is a single embedded object, not a list. The GetRefObject
                        // branch above therefore returns the alarm itself rather than a list.
                        lostAlarm = ((Alarm.LostAlarm)(decodeEmbeddedObjectField(data, message, ((DataObject)(lostAlarm)), java.lang.Class.FromType(typeof(Alarm.LostAlarm)).getName())));
                        break;
                    case ID_CPU_USAGE:
                        // CPU usage and free memory are stored as raw Cardinal values. No scaling
                        // or unit conversion happens in this class, and ToString prints them in
                        // the Cardinal's own string form.
                        cpuUsage = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_MEMORY_FREE:
                        freeMemory = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_8KHZ_CLOCK_SOURCE:
                        // A reference field keeps its previous Identifier as input, so
                        // decodeRefField can update an existing reference.
                        clockSource = ((Identifier)(this.decodeRefField(field, data, message, clockSource)));
                        break;
                    case ID_SET_UPDATE_INTERVAL:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, setUpdateInterval);
                        }
                        // The two false flags differ from the system command below, which passes
                        // true for the first flag with a CardinalCommand.
                        setUpdateInterval = ((Command)(decodeCommandField(data, message, setUpdateInterval, java.lang.Class.FromType(typeof(Command)).getName(), false, false)));
                        break;
                    case ID_OEM_CARD_SLOTS:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, oemCardSlots);
                        }
                        // oemCardSlots is read by getCfSlotText, getSlotAText, getSlotBText, the
                        // three card lookups and both voicemail slot lookups. Decoding this list
                        // therefore changes the results of all of them, and hasMemoryCards as
                        // well.
                        oemCardSlots = ((OEMCardSlotsList)(decodeListField(field, data, message, oemCardSlots, java.lang.Class.FromType(typeof(SystemInfo.OEMCardSlotsList)).getName())));
                        break;
                    case ID_OPERATING_MODE:
                        // operatingMode has only a getter and a ToString section. No method in
                        // this class branches on its value.
                        operatingMode = ((global::data.enums.OperatingModeEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.OperatingModeEnum)).getName())));
                        break;
                    case ID_EXPANSION_PORTS_DISABLED:
                        // expansionPortsDisabled holds a DisabledReasonEnum rather than a flag. A
                        // null value only means nothing has been received for this field yet.
                        expansionPortsDisabled = ((global::data.enums.DisabledReasonEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.DisabledReasonEnum)).getName())));
                        break;
                    case ID_LOADER_VERSION:
                        // Version and info strings arrive as SSIString values and are kept in that
                        // type. Callers turn them into text themselves, as ToString does by
                        // calling their ToString.
                        loaderVersion = this.decodeSSIStringField(field, data, message);
                        break;
                    case ID_CPU_VERSION:
                        cpuVersion = this.decodeSSIStringField(field, data, message);
                        break;
                    case ID_PCB_VERSION:
                        // The PCB, PLD and option values are plain Cardinals. Unlike the FPGA
                        // values below, none of them is combined into a display text by this
                        // class.
                        pcbVersion = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_PLD_VERSION:
                        pldVersion = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_PCB_OPTIONS:
                        pcbOptions = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_FPGAID:
                        // The three FPGA values decoded here feed getFPGAText, which prints each
                        // one that is present in hex. A value that never arrives drops out of that
                        // text without leaving an empty label.
                        fpgaId = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_FPGA_ISSUE:
                        fpgaIssue = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_FPGA_BUILD:
                        fpgaBuild = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_NAND_FLASH_SIZE:
                        // nandFlashSize gates getNANDFlashText. Without it that text is empty,
                        // even when nandFlashInfo has been decoded below.
                        nandFlashSize = this.decodeCardinalField(field, data, message);
                        break;
                    case ID_NAND_FLASH_INFO:
                        nandFlashInfo = this.decodeSSIStringField(field, data, message);
                        break;
                    case ID_RTC_BATTERY_PRESENT:
                        // decodeBooleanField returns a plain Boolean. Once this field is received
                        // it can switch between true and false, but it cannot go back to an
                        // unreceived state, and before the first decode it already reads false.
                        rtcBatteryPresent = this.decodeBooleanField(field, data, message);
                        break;
                    case ID_RTC_LAST_UPDATE:
                        // The RTC timestamp is returned as a general object by its helper and cast
                        // to SwitchTime. The previous value is not passed in.
                        rtcLastUpdate = ((global::data.basictypes.SwitchTime)(this.decodeSwitchTimeField(field, data, message)));
                        break;
                    case ID_LAN1MAC_ADDRESS:
                        // The two LAN MAC addresses decode independently, so either may be null
                        // while the other is set.
                        lan1MACAddress = ((global::data.basictypes.MACAddress)(this.decodeMACAddressField(field, data, message)));
                        break;
                    case ID_LAN2MAC_ADDRESS:
                        lan2MACAddress = ((global::data.basictypes.MACAddress)(this.decodeMACAddressField(field, data, message)));
                        break;
                    case ID_EXTERNAL_CONTROL:
                        // externalControl records the controller type as an enum. It is only read
                        // back through its getter and ToString.
                        externalControl = ((global::data.enums.ControllerTypeEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.ControllerTypeEnum)).getName())));
                        break;
                    case ID_CONTACT_INFO:
                        // Contact information is free text received as an SSIString, stored and
                        // printed as received.
                        contactInfo = this.decodeSSIStringField(field, data, message);
                        break;
                    case ID_CONFIG_ALTERED_LOCALLY:
                        // configAlteredLocally uses the same boolean decode as the RTC battery
                        // flag and shares its default of false before any message for it arrives.
                        configAlteredLocally = this.decodeBooleanField(field, data, message);
                        break;
                    case ID_CLOCK_SOURCE_ALARM:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, clockSourceAlarm);
                        }
                        // The clock source alarm is decoded into the existing object. It is kept
                        // apart from the clockSource reference decoded under ID_8KHZ_CLOCK_SOURCE.
                        clockSourceAlarm = ((Alarm.ClockSourceAlarm)(decodeEmbeddedObjectField(data, message, ((DataObject)(clockSourceAlarm)), java.lang.Class.FromType(typeof(Alarm.ClockSourceAlarm)).getName())));
                        break;
                    case ID_BNA_REASON_CODES:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, reasonList);
                        }
                        reasonList = ((ReasonCodeList)(decodeListField(field, data, message, reasonList, java.lang.Class.FromType(typeof(SystemInfo.ReasonCodeList)).getName())));
                        // Marks the reason-code field with 1 after the list decodes, matching the
                        // handling of ID_DELTA_SERVER_INFO.
                        this.setValue(field.getIntValue(), 1);
                        break;
                    case ID_MOH_SOURCES:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, musicSourceList);
                        }
                        // Entries are MusicSource objects, each with five fields of its own, keyed
                        // by list index. They are separate from the single musicSource enum at
                        // ID_MUSIC_SOURCE.
                        musicSourceList = ((MusicSourceList)(decodeListField(field, data, message, musicSourceList, java.lang.Class.FromType(typeof(SystemInfo.MusicSourceList)).getName())));
                        break;
                    case ID_SBCC_INFO:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, sbccLinkInfo);
                        }
                        // This is the same embedded decode as the delta server link, without the
                        // setValue marker afterwards.
                        sbccLinkInfo = ((UpdownHistory)(decodeEmbeddedObjectField(data, message, ((DataObject)(sbccLinkInfo)), java.lang.Class.FromType(typeof(UpdownHistory)).getName())));
                        break;
                    case ID_MOH_FILE_ALARM:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, mohFileAlarm);
                        }
                        // The MOH file alarm is another single embedded alarm. The current
                        // instance, if any, is passed in to be decoded into.
                        mohFileAlarm = ((Alarm.MOHFileAlarm)(decodeEmbeddedObjectField(data, message, ((DataObject)(mohFileAlarm)), java.lang.Class.FromType(typeof(Alarm.MOHFileAlarm)).getName())));
                        break;
                    case ID_SYSTEM_COMMAND:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, systemCommand);
                        }
                        // Decoded as a CardinalCommand with the first flag true, unlike the
                        // update-interval Command.
                        systemCommand = ((CardinalCommand)(decodeCommandField(data, message, systemCommand, java.lang.Class.FromType(typeof(CardinalCommand)).getName(), true, false)));
                        break;
                    case ID_COMMAND_IN_PROGRESS:
                        // commandInProgress is the value isCardCommandInProgress tests. A received
                        // NONE reads as no command running, the same as a value that never
                        // arrived.
                        commandInProgress = ((global::data.enums.CardCommandInProgressTypeEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.CardCommandInProgressTypeEnum)).getName())));
                        break;
                    case ID_BOOT_LOCATION:
                        // bootLocation is stored as received. ToString prints it inside
                        // parentheses, unlike most of the other enum fields.
                        bootLocation = ((global::data.enums.BootLocationEnum)(decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.BootLocationEnum)).getName())));
                        break;
                    case ID_SLOT_ALARM_LIST:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, slotAlarmList);
                        }
                        // Each index of this list holds a SlotAlarmInfo, which copies its own
                        // index onto the alarm it decodes. An alarm's index therefore matches its
                        // list position.
                        slotAlarmList = ((SlotAlarmList)(decodeListField(field, data, message, slotAlarmList, java.lang.Class.FromType(typeof(SystemInfo.SlotAlarmList)).getName())));
                        break;
                    case ID_HARDWARE_ALARM_LIST:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, hardwareAlarmList);
                        }
                        // The hardware, codec, emergency and virtualization alarm lists all follow
                        // the same pattern. Each names its own entry type, and each entry wraps
                        // exactly one alarm under field 0.
                        hardwareAlarmList = ((HardwareAlarmList)(decodeListField(field, data, message, hardwareAlarmList, java.lang.Class.FromType(typeof(SystemInfo.HardwareAlarmList)).getName())));
                        break;
                    case ID_CODEC_ALARM_LIST:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, codecAlarmList);
                        }
                        codecAlarmList = ((CodecAlarmList)(decodeListField(field, data, message, codecAlarmList, java.lang.Class.FromType(typeof(SystemInfo.CodecAlarmList)).getName())));
                        break;
                    case ID_EMERGENCY_CALLS:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, emergencyCallList);
                        }
                        // ID 47 maps to the emergency call list, the first ID after the gap at 46.
                        emergencyCallList = ((EmergencyCallAlarmList)(decodeListField(field, data, message, emergencyCallList, java.lang.Class.FromType(typeof(SystemInfo.EmergencyCallAlarmList)).getName())));
                        break;
                    case ID_VIRTUALIZATION_ALARM_LIST:
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, virtualizationAlarmList);
                        }
                        // This is the last field ID. A new field needs a new constant, a case
                        // here, a member and a ToString section to be decoded and shown.
                        virtualizationAlarmList = ((VirtualizationAlarmList)(decodeListField(field, data, message, virtualizationAlarmList, java.lang.Class.FromType(typeof(SystemInfo.VirtualizationAlarmList)).getName())));
                        break;
                    default:
                        // The warning is written before the throw, so an unknown ID is recorded
                        // even though the caller only sees an error code. The text uses the
                        // Cardinal's own string form.
                        Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                        // An unknown field ID is logged and then reported by throwing an
                        // SSACommException with code 13, the value of ID_8KHZ_CLOCK_SOURCE. This
                        // is the same code used for malformed field data.
                        throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
            }
            catch (global::data.basictypes.MessageFormatException e) {
                // The full exception is logged first. Then a warning pairs the field's readable
                // name from getFieldIDName with the exception message, so the failing field can be
                // found in the trace.
                Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + this.getFieldIDName(field.getIntValue()) + " " + e.Message);
                // A malformed field surfaces as the same code 13 exception as an unknown field,
                // after the field name and cause are logged.
                throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
            }
            catch (CreateObjectException e) {
                // Only the exception itself is logged for creation failures. The field name is not
                // written here, unlike the format-error path above.
                Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                // An object-creation failure during decoding is reported with code 2, which
                // distinguishes it from format errors.
                throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
            }
            // Plain Set/Get decoding updates this object in place and returns null. Only the
            // GetRefObject branches return a sub-object.
            return null;
        }
        
        /// <summary>
        /// Getters in this class hand out the stored reference itself rather than a copy. Each
        /// returns null until its field has been decoded, so callers must check before use.
        /// </summary>
        public virtual AuthenticationFailureList getAuthenticationFailures() {
            return this.authenticationFailures;
        }
        #region getBootLocation
        /// <summary>
        /// Returns null until ID_BOOT_LOCATION has been decoded. Callers need a null check before
        /// calling methods on the enum.
        /// </summary>
        public virtual data.enums.BootLocationEnum getBootLocation() {
            return this.bootLocation;
        }
        #endregion getBootLocation

        #region getCardCommandInProgress
        /// <summary>
        /// This is the raw enum accessor. isCardCommandInProgress below wraps it with the null and
        /// NONE checks.
        /// </summary>
        public virtual data.enums.CardCommandInProgressTypeEnum getCardCommandInProgress() {
            return this.commandInProgress;
        }
        #endregion getCardCommandInProgress

        #region getCfSlotText
        /// <summary>
        /// Prefers the legacy cfSlot enum. When that is absent, it falls back to the first OEM card
        /// slot marked COMPACT_FLASH, even if the card type there is NONE. It returns null when
        /// neither source exists.
        /// </summary>
        public virtual string getCfSlotText(Boolean withInfo) {
            // Only whether cfSlot is null chooses the branch. Whatever value cfSlot holds, the OEM
            // slot list is then not looked at.
            if (this.cfSlot != null) {
                // toLocalizedString is used for display here. This class's ToString prints the
                // same enum through its plain string form.
                return (this.cfSlot.toLocalizedString());
            }
            else {
                // A null slot list skips the search and falls through to return null.
                if (this.oemCardSlots != null) {
                    // Copies the values into a typed array so they can be indexed. The list's sort
                    // order decides which match is found first.
                    data.objects.SystemInfo.OEMCardSlot[] values = ((data.objects.SystemInfo.OEMCardSlot[])(this.oemCardSlots.values().toArray(new data.objects.SystemInfo.OEMCardSlot[0])));
                    // The first COMPACT_FLASH entry in array order wins. Any later entry with the
                    // same slot value is never reached.
                    for (int i = 0; i < values.Length; i++) {
                        // The null check on getSlot is needed because a slot entry may arrive
                        // without its slot field decoded. The array elements themselves are not
                        // null-checked.
                        if (values[i].getSlot() != null && values[i].getSlot().equals(data.enums.OEMCardSlotEnum.COMPACT_FLASH)) {
                            // withInfo is forwarded to getCardText, where it matters only for DLOG
                            // cards. For a DLOG card of size 256 with info x, true gives "DLOG
                            // 256M, x" and false gives "DLOG 256M", assuming the type prints as
                            // DLOG.
                            return (values[i].getCardText(withInfo));
                        }
                    }
                }
                // Reached when cfSlot is null and either no slot list exists or no entry has slot
                // COMPACT_FLASH.
                return null;
            }
        }
        #endregion getCfSlotText

        #region getClockSource
        /// <summary>
        /// The Identifier returned here is the same reference that decodeRefField receives on the
        /// next ID_8KHZ_CLOCK_SOURCE message.
        /// </summary>
        public virtual data.Identifier getClockSource() {
            return this.clockSource;
        }
        #endregion getClockSource

        public virtual data.objects.Alarm.ClockSourceAlarm getClockSourceAlarm() {
            return this.clockSourceAlarm;
        }
        public virtual CodecAlarmList getCodecAlarmList() {
            return this.codecAlarmList;
        }
        public virtual EmergencyCallAlarmList getEmergencyCallList() {
            return this.emergencyCallList;
        }
        /// <summary>
        /// Unlike getCfSlotText, this skips a slot whose card type is missing or NONE, so an empty
        /// compact flash slot yields null.
        /// </summary>
        public virtual OEMCardSlot getCompactFlashCard() {
            // The isEmpty test returns null without creating an iterator when the list exists but
            // holds no slots.
            if (this.oemCardSlots != null && !this.oemCardSlots.isEmpty()) {
                // Walks the list's values through an iterator rather than copying them to an
                // array, as the text helpers do. The order is the same values order.
                for (java.util.Iterator it = this.oemCardSlots.values().iterator(); it.hasNext();) {
                    OEMCardSlot slot  = ((OEMCardSlot)(it.next()));
                    // The tests run in this order: entry present, slot present, slot is
                    // COMPACT_FLASH, card type present, card type not NONE. The order keeps equals
                    // from being called on a null slot or card type.
                    if (slot != null && slot.getSlot() != null && slot.getSlot().equals(data.enums.OEMCardSlotEnum.COMPACT_FLASH) && slot.getCardType() != null && !slot.getCardType().equals(data.enums.OEMCardTypeEnum.NONE)) {
                        return slot;
                    }
                }
            }
            // Also the result when every compact flash entry has a null card type or NONE.
            return null;
        }
        
        #region getContactInfo
        public virtual data.basictypes.SSIString getContactInfo() {
            return this.contactInfo;
        }
        #endregion getContactInfo

        #region getCpuUsage
        public virtual data.basictypes.Cardinal getCpuUsage() {
            return this.cpuUsage;
        }
        #endregion getCpuUsage

        #region getCPUVersion
        public virtual data.basictypes.SSIString getCPUVersion() {
            return this.cpuVersion;
        }
        #endregion getCPUVersion

        #region getCurrentConfigSize
        public virtual data.basictypes.Cardinal getCurrentConfigSize() {
            return this.currentConfigSize;
        }
        #endregion getCurrentConfigSize

        public virtual UpdownHistory getDeltaServerLinkInfo() {
            return this.deltaServerLinkInfo;
        }
        /// <summary>
        /// Returns the first slot whose voicemail state includes dynamic use. STATIC_AND_DYNAMIC
        /// matches here and also in getStaticEmbeddedVoiceMailSlot, so both lookups can return the
        /// same slot.
        /// </summary>
        public virtual OEMCardSlot getDynamicEmbeddedVoiceMailSlot() {
            // Unlike the card lookups, this one checks neither the slot kind nor the card type.
            // Any entry with a matching voicemail state qualifies, and the first one found is
            // returned.
            if (this.oemCardSlots != null && !this.oemCardSlots.isEmpty()) {
                for (java.util.Iterator it = this.oemCardSlots.values().iterator(); it.hasNext();) {
                    OEMCardSlot slot  = ((OEMCardSlot)(it.next()));
                    // DYNAMIC or STATIC_AND_DYNAMIC matches. STATIC alone does not, and an entry
                    // with a null state is skipped.
                    if (slot != null && slot.getVmailState() != null && (slot.getVmailState().equals(data.enums.OEMCardVmailStateEnum.DYNAMIC) || slot.getVmailState().equals(data.enums.OEMCardVmailStateEnum.STATIC_AND_DYNAMIC))) {
                        return slot;
                    }
                }
            }
            // Null when the list is absent, empty, or holds no entry in a dynamic-capable state.
            return null;
        }

        #region getExpansionPortsDisabled
        public virtual data.enums.DisabledReasonEnum getExpansionPortsDisabled() {
            return this.expansionPortsDisabled;
        }
        #endregion getExpansionPortsDisabled

        #region getExternalControl
        public virtual data.enums.ControllerTypeEnum getExternalControl() {
            return this.externalControl;
        }
        #endregion getExternalControl

        #region getFPGABuild
        public virtual data.basictypes.Cardinal getFPGABuild() {
            return this.fpgaBuild;
        }
        #endregion getFPGABuild

        #region getFPGAId
        public virtual data.basictypes.Cardinal getFPGAId() {
            return this.fpgaId;
        }
        #endregion getFPGAId

        #region getFPGAIssue
        public virtual data.basictypes.Cardinal getFPGAIssue() {
            return this.fpgaIssue;
        }
        #endregion getFPGAIssue

        #region getFPGAText
        /// <summary>
        /// Joins whichever FPGA values are present as "label=hex", separated by ", ". The labels
        /// are property keys, and the result is empty when all three are null. With only issue and
        /// build set, the text is "issueLabel=..., buildLabel=...", with no leading comma.
        /// </summary>
        public virtual string getFPGAText() {
            StringBuilder text  = new StringBuilder();
            // When present, the ID part always opens the text, so it never needs a separator
            // before it.
            if (fpgaId != null) {
                // The label text comes from a property lookup by key. Each of the three values
                // uses its own key, so each gets its own label.
                text.Append(prop.DataProp.getString("SystemInfo.0"));
                text.Append('=');
                // toHexString gives the hex form of the Cardinal. ToString on the outer class
                // prints these same three values in their default form instead.
                text.Append(fpgaId.toHexString());
            }
            if (fpgaIssue != null) {
                // The separator goes in only after an earlier part, so a missing ID does not leave
                // a leading comma.
                if (text.Length > 0) {
                    text.Append(", ");
                }
                text.Append(prop.DataProp.getString("SystemInfo.2"));
                text.Append('=');
                text.Append(fpgaIssue.toHexString());
            }
            if (fpgaBuild != null) {
                if (text.Length > 0) {
                    text.Append(", ");
                }
                // With all three values present the text has two separators, in the form
                // idLabel=hex, issueLabel=hex, buildLabel=hex.
                text.Append(prop.DataProp.getString("SystemInfo.4"));
                text.Append('=');
                text.Append(fpgaBuild.toHexString());
            }
            return text.ToString();
        }
        #endregion getFPGAText

        #region getFreeMemory
        public virtual data.basictypes.Cardinal getFreeMemory() {
            return this.freeMemory;
        }
        #endregion getFreeMemory

        public virtual HardwareAlarmList getHardwareAlarmList() {
            return this.hardwareAlarmList;
        }
        #region getLAN1MACAddress
        public virtual data.basictypes.MACAddress getLAN1MACAddress() {
            return this.lan1MACAddress;
        }
        #endregion getLAN1MACAddress

        #region getLAN2MACAddress
        public virtual data.basictypes.MACAddress getLAN2MACAddress() {
            return this.lan2MACAddress;
        }
        #endregion getLAN2MACAddress

        #region getLoaderVersion
        public virtual data.basictypes.SSIString getLoaderVersion() {
            return this.loaderVersion;
        }
        #endregion getLoaderVersion

        #region getLostAlarm
        public virtual data.objects.Alarm.LostAlarm getLostAlarm() {
            return this.lostAlarm;
        }
        #endregion getLostAlarm

        #region getMaxConfigSize
        public virtual data.basictypes.Cardinal getMaxConfigSize() {
            return this.maxConfigSize;
        }
        #endregion getMaxConfigSize

        public virtual data.objects.Alarm.MOHFileAlarm getMOHFileAlarm() {
            return this.mohFileAlarm;
        }
        #region getMusicSource
        public virtual data.enums.MusicSourceEnum getMusicSource() {
            return this.musicSource;
        }
        #endregion getMusicSource

        public virtual MusicSourceList getMusicSourceList() {
            return this.musicSourceList;
        }
        #region getNANDFlashInfo
        public virtual data.basictypes.SSIString getNANDFlashInfo() {
            return this.nandFlashInfo;
        }
        #endregion getNANDFlashInfo

        #region getNANDFlashSize
        public virtual data.basictypes.Cardinal getNANDFlashSize() {
            return this.nandFlashSize;
        }
        #endregion getNANDFlashSize

        #region getNANDFlashText
        /// <summary>
        /// Shows the size with an "M" suffix, such as "512M, info". The info is appended only when
        /// a size is present, so info alone produces an empty string.
        /// </summary>
        public virtual string getNANDFlashText() {
            StringBuilder text  = new StringBuilder();
            if (nandFlashSize != null) {
                // The Cardinal is appended through its string form. A size of 512 gives "512M",
                // with no space before the M.
                text.Append(nandFlashSize);
                text.Append('M');
                // The info check sits inside the size check. With size 512 and no info the result
                // is just "512M", and with info x it is "512M, x".
                if (nandFlashInfo != null) {
                    text.Append(", ");
                    text.Append(nandFlashInfo);
                }
            }
            return text.ToString();
        }
        #endregion getNANDFlashText

        public virtual OEMCardSlotsList getOEMCardSlots() {
            return this.oemCardSlots;
        }
        public virtual OGCongestionAlarmList getOGCongestionAlarms() {
            return this.ogCongestionAlarms;
        }
        #region getOperatingMode
        public virtual data.enums.OperatingModeEnum getOperatingMode() {
            return this.operatingMode;
        }
        #endregion getOperatingMode

        /// <summary>
        /// Returns the first optional SD card slot that actually holds a card, meaning a card type
        /// present and not NONE. Otherwise it returns null.
        /// </summary>
        public virtual OEMCardSlot getOptionalSDCard() {
            // Uses the same filter as getCompactFlashCard, matching OPTIONAL_SD_CARD instead of
            // COMPACT_FLASH.
            if (this.oemCardSlots != null && !this.oemCardSlots.isEmpty()) {
                for (java.util.Iterator it = this.oemCardSlots.values().iterator(); it.hasNext();) {
                    OEMCardSlot slot  = ((OEMCardSlot)(it.next()));
                    // A slot marked OPTIONAL_SD_CARD with a null card type is skipped, the same as
                    // one whose type is NONE.
                    if (slot != null && slot.getSlot() != null && slot.getSlot().equals(data.enums.OEMCardSlotEnum.OPTIONAL_SD_CARD) && slot.getCardType() != null && !slot.getCardType().equals(data.enums.OEMCardTypeEnum.NONE)) {
                        return slot;
                    }
                }
            }
            return null;
        }
        #region getPCBOptions
        public virtual data.basictypes.Cardinal getPCBOptions() {
            return this.pcbOptions;
        }
        #endregion getPCBOptions

        #region getPCBVersion
        public virtual data.basictypes.Cardinal getPCBVersion() {
            return this.pcbVersion;
        }
        #endregion getPCBVersion

        #region getPLDVersion
        public virtual data.basictypes.Cardinal getPLDVersion() {
            return this.pldVersion;
        }
        #endregion getPLDVersion

        public virtual ReasonCodeList getReasonList() {
            return this.reasonList;
        }
        #region getRTCLastUpdate
        public virtual data.basictypes.SwitchTime getRTCLastUpdate() {
            return this.rtcLastUpdate;
        }
        #endregion getRTCLastUpdate

        public virtual UpdownHistory getSBCCLinkInfo() {
            return this.sbccLinkInfo;
        }
        public virtual Command getSetUpdateInterval() {
            return this.setUpdateInterval;
        }
        public virtual SlotAlarmList getSlotAlarmList() {
            return this.slotAlarmList;
        }
        #region getSlotAText
        /// <summary>
        /// Uses the slotA enum when it is set. Otherwise it falls back to OEM slot A's card text
        /// without extra info. It returns null if neither exists, and an empty string if the OEM
        /// slot has no card type.
        /// </summary>
        public virtual string getSlotAText() {
            // Only a null slotA lets the OEM slot list decide the text.
            if (this.slotA != null) {
                return (this.slotA.toLocalizedString());
            }
            else {
                if (this.oemCardSlots != null) {
                    // The values are copied into a typed array for indexing. The first entry whose
                    // slot is A wins.
                    data.objects.SystemInfo.OEMCardSlot[] values = ((data.objects.SystemInfo.OEMCardSlot[])(this.oemCardSlots.values().toArray(new data.objects.SystemInfo.OEMCardSlot[0])));
                    for (int i = 0; i < values.Length; i++) {
                        // Entries whose slot field has not been decoded are passed over.
                        if (values[i].getSlot() != null && values[i].getSlot().equals(data.enums.OEMCardSlotEnum.A)) {
                            // Passing false means a DLOG card in slot A shows its type and size
                            // but not its info. Other card types ignore the flag, so an SCC_SUB
                            // card still shows its info.
                            return (values[i].getCardText(false));
                        }
                    }
                }
                // Null when slotA is null and no OEM entry is marked as slot A.
                return null;
            }
        }
        #endregion getSlotAText

        #region getSlotBText
        /// <summary>
        /// Same fallback order as getSlotAText, applied to slot B.
        /// </summary>
        public virtual string getSlotBText() {
            if (this.slotB != null) {
                return (this.slotB.toLocalizedString());
            }
            else {
                if (this.oemCardSlots != null) {
                    data.objects.SystemInfo.OEMCardSlot[] values = ((data.objects.SystemInfo.OEMCardSlot[])(this.oemCardSlots.values().toArray(new data.objects.SystemInfo.OEMCardSlot[0])));
                    for (int i = 0; i < values.Length; i++) {
                        // Matches OEMCardSlotEnum.B only, so an entry for slot A is never returned
                        // here.
                        if (values[i].getSlot() != null && values[i].getSlot().equals(data.enums.OEMCardSlotEnum.B)) {
                            return (values[i].getCardText(false));
                        }
                    }
                }
                return null;
            }
        }
        #endregion getSlotBText

        /// <summary>
        /// Returns the first slot whose voicemail state includes static use. STATIC_AND_DYNAMIC
        /// matches both this lookup and the dynamic one.
        /// </summary>
        public virtual OEMCardSlot getStaticEmbeddedVoiceMailSlot() {
            // Same scan as getDynamicEmbeddedVoiceMailSlot, for STATIC. It also checks neither the
            // slot kind nor the card type.
            if (this.oemCardSlots != null && !this.oemCardSlots.isEmpty()) {
                for (java.util.Iterator it = this.oemCardSlots.values().iterator(); it.hasNext();) {
                    OEMCardSlot slot  = ((OEMCardSlot)(it.next()));
                    // STATIC or STATIC_AND_DYNAMIC matches. DYNAMIC alone does not.
                    if (slot != null && slot.getVmailState() != null && (slot.getVmailState().equals(data.enums.OEMCardVmailStateEnum.STATIC) || slot.getVmailState().equals(data.enums.OEMCardVmailStateEnum.STATIC_AND_DYNAMIC))) {
                        return slot;
                    }
                }
            }
            return null;
        }

        #region getSystemResources
        public virtual SystemResourcesList getSystemResources() {
            return this.systemResources;
        }
        #endregion getSystemResources

        /// <summary>
        /// Returns the first system SD card slot that holds a card. An empty slot with type NONE
        /// counts as absent.
        /// </summary>
        public virtual OEMCardSlot getSystemSDCard() {
            // Same card filter as the other two card lookups, matching SYSTEM_SD_CARD.
            if (this.oemCardSlots != null && !this.oemCardSlots.isEmpty()) {
                for (java.util.Iterator it = this.oemCardSlots.values().iterator(); it.hasNext();) {
                    OEMCardSlot slot  = ((OEMCardSlot)(it.next()));
                    if (slot != null && slot.getSlot() != null && slot.getSlot().equals(data.enums.OEMCardSlotEnum.SYSTEM_SD_CARD) && slot.getCardType() != null && !slot.getCardType().equals(data.enums.OEMCardTypeEnum.NONE)) {
                        return slot;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// True when any of the three card lookups finds an occupied slot. Because those lookups
        /// ignore NONE card types, empty slots never make this true.
        /// </summary>
        public virtual Boolean hasMemoryCards() {
            // The lookups run left to right and stop at the first hit. When no card is present,
            // the slot list is walked three times, once per lookup.
            return this.getSystemSDCard() != null || this.getOptionalSDCard() != null || this.getCompactFlashCard() != null;
        }
        #region isCardCommandInProgress
        /// <summary>
        /// A missing value and NONE both count as no command in progress.
        /// </summary>
        public virtual Boolean isCardCommandInProgress() {
            // The null test comes first, so equals is never called on a missing value.
            return this.commandInProgress != null && !this.commandInProgress.equals(data.enums.CardCommandInProgressTypeEnum.NONE);
        }
        #endregion isCardCommandInProgress

        #region isConfigAlteredLocally
        /// <summary>
        /// Returns false both when the flag was received as false and when it was never received.
        /// </summary>
        public virtual Boolean isConfigAlteredLocally() {
            return this.configAlteredLocally;
        }
        #endregion isConfigAlteredLocally

        #region isRTCBatteryPresent
        /// <summary>
        /// Behaves like isConfigAlteredLocally: false until a true value is decoded.
        /// </summary>
        public virtual Boolean isRTCBatteryPresent() {
            return this.rtcBatteryPresent;
        }
        #endregion isRTCBatteryPresent


        #region ToString
        /// <summary>
        /// Joins the fields that are not null into a diagnostic string. The two booleans are always
        /// written. The first present field other than systemResources still begins with ", ", and
        /// some list sections end with a newline.
        /// </summary>
        public override string ToString() {
            // Sections appear in field ID order, from systemResources at 0 to
            // virtualizationAlarmList at 48. Nested objects are wrapped in parentheses and printed
            // by their own ToString.
            StringBuilder sb  = new StringBuilder();
            // systemResources is the only section without a leading separator, because it comes
            // first.
            if (systemResources != null) {
                sb.Append("systemResources: (");
                sb.Append(systemResources.ToString());
                // The sections for resources, authentication failures, OG congestion alarms and
                // OEM card slots end with a newline. The later list sections close with a
                // parenthesis only.
                sb.Append(")\n");
            }
            if (slotA != null) {
                sb.Append(", slotA: ");
                // Enums and Cardinals are appended through their plain string form, not
                // toLocalizedString. The output is therefore diagnostic text rather than localized
                // display text.
                sb.Append(slotA);
            }
            if (slotB != null) {
                sb.Append(", slotB: ");
                sb.Append(slotB);
            }
            if (cfSlot != null) {
                sb.Append(", cfSlot: ");
                sb.Append(cfSlot);
            }
            if (musicSource != null) {
                sb.Append(", musicSource: ");
                sb.Append(musicSource);
            }
            if (maxConfigSize != null) {
                sb.Append(", maxConfigSize: ");
                sb.Append(maxConfigSize);
            }
            if (currentConfigSize != null) {
                sb.Append(", currentConfigSize: ");
                sb.Append(currentConfigSize);
            }
            if (authenticationFailures != null) {
                sb.Append(", AuthenticationFailures: (");
                sb.Append(authenticationFailures.ToString());
                sb.Append(")\n");
            }
            if (deltaServerLinkInfo != null) {
                sb.Append(", DeltaServerLinkInfo: (");
                sb.Append(deltaServerLinkInfo.ToString());
                sb.Append(")");
            }
            if (ogCongestionAlarms != null) {
                sb.Append(", OGCongestionAlarms: (");
                sb.Append(ogCongestionAlarms.ToString());
                sb.Append(")\n");
            }
            if (lostAlarm != null) {
                sb.Append(", LostAlarm: (");
                sb.Append(lostAlarm.ToString());
                sb.Append(")");
            }
            if (cpuUsage != null) {
                sb.Append(", cpuUsage: ");
                sb.Append(cpuUsage);
            }
            if (freeMemory != null) {
                sb.Append(", freeMemory: ");
                sb.Append(freeMemory);
            }
            if (clockSource != null) {
                // This label reads "Clock source", with a space, unlike the neighbouring labels.
                sb.Append(", Clock source: ");
                sb.Append(clockSource);
            }
            if (setUpdateInterval != null) {
                sb.Append(", SetUpdateInterval: (");
                sb.Append(setUpdateInterval.ToString());
                sb.Append(")");
            }
            if (oemCardSlots != null) {
                sb.Append(", OEMCardSlots: (");
                sb.Append(oemCardSlots.ToString());
                sb.Append(")\n");
            }
            if (operatingMode != null) {
                sb.Append(", OperatingMode: ");
                sb.Append(operatingMode.ToString());
            }
            if (expansionPortsDisabled != null) {
                sb.Append(", ExpansionPortsDisabled: ");
                sb.Append(expansionPortsDisabled.ToString());
            }
            if (loaderVersion != null) {
                sb.Append(", LoaderVersion: ");
                sb.Append(loaderVersion.ToString());
            }
            if (cpuVersion != null) {
                sb.Append(", CPUVersion: ");
                sb.Append(cpuVersion.ToString());
            }
            if (pcbVersion != null) {
                sb.Append(", PCBVersion: ");
                sb.Append(pcbVersion.ToString());
            }
            if (pldVersion != null) {
                sb.Append(", PLDVersion: ");
                sb.Append(pldVersion.ToString());
            }
            if (pcbOptions != null) {
                sb.Append(", PCBOptions: ");
                sb.Append(pcbOptions.ToString());
            }
            if (fpgaId != null) {
                sb.Append(", FPGAId: ");
                sb.Append(fpgaId.ToString());
            }
            if (fpgaIssue != null) {
                sb.Append(", FPGAIssue: ");
                sb.Append(fpgaIssue.ToString());
            }
            if (fpgaBuild != null) {
                sb.Append(", FPGABuild: ");
                sb.Append(fpgaBuild.ToString());
            }
            if (nandFlashSize != null) {
                sb.Append(", NANDFlashSize: ");
                sb.Append(nandFlashSize.ToString());
            }
            if (nandFlashInfo != null) {
                sb.Append(", NANDFlashInfo: ");
                sb.Append(nandFlashInfo.ToString());
            }
            // Booleans cannot be null, so these are printed even when never decoded, showing their
            // false default.
            sb.Append(", RTCBatteryPresent: ");
            // rtcBatteryPresent is a Boolean appended through StringBuilder, so it prints as True
            // or False.
            sb.Append(rtcBatteryPresent);
            if (rtcLastUpdate != null) {
                sb.Append(", RTCLastUpdate: ");
                sb.Append(rtcLastUpdate.ToString());
            }
            if (lan1MACAddress != null) {
                sb.Append(", LAN1MACAddress: ");
                sb.Append(lan1MACAddress.ToString());
            }
            if (lan2MACAddress != null) {
                sb.Append(", LAN2MACAddress: ");
                sb.Append(lan2MACAddress.ToString());
            }
            if (externalControl != null) {
                sb.Append(", ExternalControl: ");
                sb.Append(externalControl.ToString());
            }
            if (contactInfo != null) {
                sb.Append(", ContactInfo: ");
                sb.Append(contactInfo.ToString());
            }
            sb.Append(", ConfigAlteredLocally: ");
            // Like the battery flag, this prints as True or False whether or not the field was
            // ever received.
            sb.Append(configAlteredLocally);
            if (clockSourceAlarm != null) {
                sb.Append(", ClockSourceAlarm: (");
                sb.Append(clockSourceAlarm.ToString());
                sb.Append(")");
            }
            if (reasonList != null) {
                sb.Append(", ReasonCodeList: (");
                sb.Append(reasonList.ToString());
                sb.Append(")");
            }
            if (musicSourceList != null) {
                sb.Append(", MusicSourceList: (");
                sb.Append(musicSourceList.ToString());
                sb.Append(")");
            }
            if (sbccLinkInfo != null) {
                sb.Append(", SBCCLinkInfo: (");
                sb.Append(sbccLinkInfo.ToString());
                sb.Append(")");
            }
            if (mohFileAlarm != null) {
                sb.Append(", MOHFileAlarm: (");
                sb.Append(mohFileAlarm.ToString());
                sb.Append(")");
            }
            if (systemCommand != null) {
                sb.Append(", SystemCommand: (");
                sb.Append(systemCommand.ToString());
                sb.Append(")");
            }
            if (commandInProgress != null) {
                // commandInProgress and bootLocation are wrapped in parentheses even though they
                // are enums. The earlier enum sections, such as slotA or operatingMode, are not.
                sb.Append(", CommandInProgress: (");
                sb.Append(commandInProgress.ToString());
                sb.Append(")");
            }
            if (bootLocation != null) {
                sb.Append(", BootLocation: (");
                sb.Append(bootLocation.ToString());
                sb.Append(")");
            }
            if (slotAlarmList != null) {
                sb.Append(", SlotAlarmList: (");
                sb.Append(slotAlarmList.ToString());
                sb.Append(")");
            }
            if (hardwareAlarmList != null) {
                sb.Append(", HardwareAlarmList: (");
                sb.Append(hardwareAlarmList.ToString());
                sb.Append(")");
            }
            if (codecAlarmList != null) {
                sb.Append(", CodecAlarmList: (");
                sb.Append(codecAlarmList.ToString());
                sb.Append(")");
            }
            if (emergencyCallList != null) {
                sb.Append(", EmergencyCallList: (");
                sb.Append(emergencyCallList.ToString());
                sb.Append(")");
            }
            if (virtualizationAlarmList != null) {
                sb.Append(", VirtualizationAlarmList: (");
                sb.Append(virtualizationAlarmList.ToString());
                sb.Append(")");
            }
            
            // The result has no trailing separator. The only line breaks are the newlines added
            // after the four list sections noted above.
            return sb.ToString();
        }
        #endregion ToString

        /// <summary>
        /// Inner data object AuthenticationFailureEntry.
        /// </summary>
        [Serializable()]
        public class AuthenticationFailureEntry : DataObject {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// This is the only field ID the entry accepts. Any other ID reaches the else branch in
            /// decodeFields.
            /// </summary>
            public const int ID_AUTHENTICATION_ALARM = 0;
            /// <summary>
            /// Null until field 0 is decoded. The field is public, so other code can also assign it
            /// directly.
            /// </summary>
            public Alarm.AuthenticationAlarm authenticationAlarm;
            
            /// <summary>
            /// The parameterless constructor leaves the index at the base default. The indexed one
            /// passes its index to the base, so getIndex reports it in ToString.
            /// </summary>
            public AuthenticationFailureEntry() {
                authenticationAlarm = null;
            }
            
            public AuthenticationFailureEntry(int index) : 
                    base(index) {
                authenticationAlarm = null;
            }
            
            /// <summary>
            /// Decode a embedded data object's Set/Get message.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="field">The data object instance field.</param>
            /// <returns>The sub data object inside the current data object, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    // This entry has only field 0. Any other ID is logged and rejected with code
                    // 13.
                    if ((field.getIntValue() == ID_AUTHENTICATION_ALARM)) {
                        if (message.isGetRefObject()) {
                            // Returns the alarm itself for reference decoding. If field 0 has
                            // never been decoded, the null field is what gets passed.
                            return this.decodeGetRefObjectMessage(data, authenticationAlarm);
                        }
                        // The existing alarm is passed in to be decoded into, and the result
                        // replaces the field.
                        authenticationAlarm = ((Alarm.AuthenticationAlarm) (decodeEmbeddedObjectField(data, message, ((DataObject) (authenticationAlarm)), java.lang.Class.FromType(typeof(Alarm.AuthenticationAlarm)).getName())));
                    }
                    else {
                        Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                        // The outer class's ID_8KHZ_CLOCK_SOURCE is reached from this nested
                        // class, so an entry reports the same error code as the outer object.
                        throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + this.getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual Alarm.AuthenticationAlarm getAuthenticationAlarm() {
                return this.authenticationAlarm;
            }
            /// <summary>
            /// The output is "Index: n", followed by the alarm in parentheses when one is present,
            /// for example "Index: 3, AuthenticationAlarm: (...)".
            /// </summary>
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                sb.Append("Index: ");
                sb.Append(this.getIndex());
                if (authenticationAlarm != null) {
                    sb.Append(", AuthenticationAlarm: (");
                    sb.Append(authenticationAlarm.ToString());
                    sb.Append(")");
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// Inner list data object AuthenticationFailureList.
        /// </summary>
        [Serializable()]
        public class AuthenticationFailureList : data.objects.SortedDataObjectList {
            private const Int64 serialVersionUID = -276816124815611858L;
            
            public AuthenticationFailureList() {
            }
            
            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                // A GetRefObject message returns the entry at this index for the caller to decode
                // into. Any other message creates or updates the entry at that index, typed as
                // AuthenticationFailureEntry.
                try {
                    if (message.isGetRefObject()) {
                        // The index Cardinal is converted to int and used as the key of the entry
                        // to return.
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // typeof ties the name passed here to the entry class. Renaming
                    // AuthenticationFailureEntry keeps this call consistent without editing a
                    // string.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.AuthenticationFailureEntry)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    // The warning gives the list index rather than a field name, because the
                    // list's only key is the index.
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            /// <summary>
            /// Cast of the entry stored under the key. The result is null when the key is absent,
            /// following the base get.
            /// </summary>
            public virtual AuthenticationFailureEntry getElement(int key) {
                return ((AuthenticationFailureEntry) (base.get(key)));
            }
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                // Entries are written in the list's own value order, separated by newlines with no
                // trailing newline. An empty list gives an empty string.
                if (!this.isEmpty()) {
                    // values().toArray() takes a snapshot, so entries print in the list's values
                    // order. Each element is cast to the entry type before its text is appended.
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.Append(((AuthenticationFailureEntry)(objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            sb.Append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// CodecAlarmEntry wraps one invalid codec alarm per index of CodecAlarmList. Field 0 is
        /// its only field.
        /// </summary>
        [Serializable()]
        public class CodecAlarmEntry : DataObject {
            private const Int64 serialVersionUID = 1L;
            public const int ID_CODEC_ALARM = 0;
            /// <summary>
            /// Holds the decoded alarm, and stays null until field 0 is decoded or the field is
            /// assigned directly.
            /// </summary>
            public Alarm.InvalidCodecAlarm InvalidCodecAlarm;

            public CodecAlarmEntry() {
                InvalidCodecAlarm = null;
            }

            public CodecAlarmEntry(int index) : base(index) {
                InvalidCodecAlarm = null;
            }

            /// <summary>
            /// Same single-field layout as the other alarm entries, but failures are not logged
            /// before they are rethrown.
            /// </summary>
            public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    // Field 0 is the only accepted ID. Any other ID throws without the warning
                    // that the logging entries write.
                    if ((field.getIntValue() == ID_CODEC_ALARM)) {
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, InvalidCodecAlarm);
                        }
                        InvalidCodecAlarm = ((Alarm.InvalidCodecAlarm)(decodeEmbeddedObjectField(data, message, ((DataObject)(InvalidCodecAlarm)), java.lang.Class.FromType(typeof(Alarm.InvalidCodecAlarm)).getName())));
                    }
                    else {
                        throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException) {
                    // The MessageFormatException is dropped without being logged, so only the
                    // error code reaches the caller.
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual Alarm.InvalidCodecAlarm getInvalidCodecAlarm() {
                return this.InvalidCodecAlarm;
            }

            public override string ToString() {
                // Produces the same "Index: n" form as the other entries, using string
                // concatenation instead of a StringBuilder.
                String text = ("Index: " + this.getIndex());
                if (InvalidCodecAlarm != null) {
                    text = (text + (", InvalidCodecAlarm: (" + (InvalidCodecAlarm.ToString() + ")")));
                }
                return text;
            }
        }                                     

        /// <summary>
        /// No constructor is declared, so the list is built through the compiler's default
        /// constructor.
        /// </summary>
        [Serializable()]
        public class CodecAlarmList : SortedDataObjectList {
            private const Int64 serialVersionUID = -276816124815611858L;

            /// <summary>
            /// Decodes the codec alarm entry at the given index, or returns it for a GetRefObject
            /// message. Errors are rethrown without logging.
            /// </summary>
            public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // Each index in this list holds a CodecAlarmEntry.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.CodecAlarmEntry)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException) {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual CodecAlarmEntry getElement(int key) {
                return ((CodecAlarmEntry)(base.get(key)));
            }

            public override string ToString() {
                // java.lang.StringBuffer is used here, but the output matches the StringBuilder
                // lists: entries joined by newlines, with none at the end.
                java.lang.StringBuffer sb = new java.lang.StringBuffer("");

                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.append(((CodecAlarmEntry)(objs[i])).ToString());

                        if (i < (objs.Length - 1)) {
                            sb.append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }                      

        /// <summary>
        /// HardwareAlarmEntry wraps one hardware alarm per list index. Like the codec entry, it
        /// throws without logging.
        /// </summary>
        [Serializable()]
        public class HardwareAlarmEntry : DataObject {
            private const Int64 serialVersionUID = 1L;
            public const int ID_HARDWARE_ALARM = 0;
            public Alarm.HardwareAlarm hardwareAlarm;
            
            public HardwareAlarmEntry() {
                hardwareAlarm = null;
            }
            
            public HardwareAlarmEntry(int index) : base(index) {
                hardwareAlarm = null;
            }
            
            /// <summary>
            /// Single-field entry holding a hardware alarm. Any field ID other than 0 is rejected
            /// with code 13, without logging.
            /// </summary>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    if ((field.getIntValue() == ID_HARDWARE_ALARM)) {
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, hardwareAlarm);
                        }
                        hardwareAlarm = ((Alarm.HardwareAlarm) (decodeEmbeddedObjectField(data, message, ((DataObject) (hardwareAlarm)), java.lang.Class.FromType(typeof(Alarm.HardwareAlarm)).getName())));
                    }
                    else {
                        throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException) {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            
            public virtual data.objects.Alarm.HardwareAlarm getHardwareAlarm() {
                return this.hardwareAlarm;
            }
            
            /// <summary>
            /// Prints "Index: n" and, when an alarm is present, the alarm's text in parentheses.
            /// </summary>
            public override string ToString() {
                String text = ("Index: " + this.getIndex());
                if (hardwareAlarm != null) {
                    text = (text + (", HardwareAlarm: (" + (hardwareAlarm.ToString() + ")")));
                }
                return text;
            }
        }
        
        /// <summary>
        /// Inner list data object HardwareAlarmList.
        /// </summary>
        [Serializable()]
        public class HardwareAlarmList : data.objects.SortedDataObjectList {
            private const Int64 serialVersionUID = -276816124815611858L;
            
            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // Each index in HardwareAlarmList holds a HardwareAlarmEntry.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.HardwareAlarmEntry)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException) {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            
            public virtual HardwareAlarmEntry getElement(int key) {
                return ((HardwareAlarmEntry)(base.get(key)));
            }
            
            public override string ToString() {
                java.lang.StringBuffer sb  = new java.lang.StringBuffer("");
                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.append(((HardwareAlarmEntry)(objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            sb.append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }                        
        
        /// <summary>
        /// Inner data object MusicSource.
        /// </summary>
        [Serializable()]
        public class MusicSource : DataObject {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// Five field IDs, 0 to 4, each map to one member in decodeFields. Any other ID is
            /// logged and rejected.
            /// </summary>
            public const int ID_PRIMARY_SOURCE = 0;
            public const int ID_SOURCE_NAME = 1;
            public const int ID_SOURCE_FILE = 2;
            public const int ID_SOURCE_STATUS = 3;
            public const int ID_SOURCE_TYPE = 4;
            /// <summary>
            /// primarySource defaults to false, so an entry whose primary flag was never sent reads
            /// as not primary.
            /// </summary>
            public Boolean primarySource;
            public data.basictypes.SSIString sourceName;
            public data.basictypes.SSIString sourceFile;
            public data.enums.MusicSourceStatusEnum sourceStatus;
            /// <summary>
            /// Uses the same MusicSourceEnum as the outer musicSource field.
            /// </summary>
            public data.enums.MusicSourceEnum sourceType;
            
            public MusicSource() {
                primarySource = false;
                sourceName = null;
                sourceFile = null;
                sourceStatus = null;
                sourceType = null;
            }
            
            public MusicSource(int index) : 
                    base(index) {
                primarySource = false;
                sourceName = null;
                sourceFile = null;
                sourceStatus = null;
                sourceType = null;
            }
            
            /// <summary>
            /// Decode a embedded data object's Set/Get message.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="field">The data object instance field.</param>
            /// <returns>The sub data object inside the current data object, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                        case ID_PRIMARY_SOURCE:
                            // Boolean decode. The result replaces the default false.
                            primarySource = this.decodeBooleanField(field, data, message);
                            break;
                        case ID_SOURCE_NAME:
                            sourceName = this.decodeSSIStringField(field, data, message);
                            break;
                        case ID_SOURCE_FILE:
                            sourceFile = this.decodeSSIStringField(field, data, message);
                            break;
                        case ID_SOURCE_STATUS:
                            // The status enum is resolved from its type name and cast, like the
                            // outer enum fields.
                            sourceStatus = ((global::data.enums.MusicSourceStatusEnum) (decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.MusicSourceStatusEnum)).getName())));
                            break;
                        case ID_SOURCE_TYPE:
                            sourceType = ((global::data.enums.MusicSourceEnum) (decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.MusicSourceEnum)).getName())));
                            break;
                        default:
                            Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + this.getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual Boolean getPrimarySource() {
                return this.primarySource;
            }
            public virtual data.basictypes.SSIString getSourceFile() {
                return this.sourceFile;
            }
            public virtual data.basictypes.SSIString getSourceName() {
                return this.sourceName;
            }
            public virtual data.enums.MusicSourceStatusEnum getSourceStatus() {
                return this.sourceStatus;
            }
            public virtual data.enums.MusicSourceEnum getSourceType() {
                return this.sourceType;
            }
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                sb.Append("Index: ");
                sb.Append(this.getIndex());
                // PrimarySource is always printed, because a Boolean cannot be null. The other
                // four fields appear only once received.
                sb.Append(", PrimarySource: ");
                sb.Append(primarySource);
                if (sourceName != null) {
                    sb.Append(", SourceName: ");
                    sb.Append(sourceName.ToString());
                }
                if (sourceFile != null) {
                    sb.Append(", SourceFile: ");
                    sb.Append(sourceFile.ToString());
                }
                if (sourceStatus != null) {
                    sb.Append(", SourceStatus: ");
                    sb.Append(sourceStatus.ToString());
                }
                if (sourceType != null) {
                    sb.Append(", SourceType: ");
                    sb.Append(sourceType.ToString());
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Inner list data object MusicSourceList.
        /// </summary>
        [Serializable()]
        public class MusicSourceList : SortedDataObjectList {
            private const Int64 serialVersionUID = 1L;
            
            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // Each index holds a MusicSource, which then decodes its own five fields.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.MusicSource)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual MusicSource getElement(int key) {
                return ((MusicSource) (base.get(key)));
            }
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.Append(((MusicSource)(objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            sb.Append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }                        
        
        /// <summary>
        /// Inner data object OEMCardSlot.
        /// </summary>
        [Serializable()]
        public class OEMCardSlot : DataObject {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// Nine field IDs, 0 to 8. ID_SLOT and ID_CARD_TYPE are the two values the outer
            /// lookups filter on.
            /// </summary>
            public const int ID_SLOT = 0;
            public const int ID_CARD_TYPE = 1;
            public const int ID_CARD_SIZE = 2;
            public const int ID_CARD_INFO = 3;
            public const int ID_CARD_USAGE = 4;
            public const int ID_CARD_STATE = 5;
            public const int ID_VM_STATE = 6;
            public const int ID_CARD_COMMAND = 7;
            public const int ID_SD_CARD_INFO = 8;
            /// <summary>
            /// Tells which physical position this entry describes. The outer lookups compare it
            /// with A, B, COMPACT_FLASH, OPTIONAL_SD_CARD and SYSTEM_SD_CARD.
            /// </summary>
            public data.enums.OEMCardSlotEnum slot;
            /// <summary>
            /// The outer card lookups treat a cardType of NONE as an empty slot. null means the
            /// type has not been received.
            /// </summary>
            public data.enums.OEMCardTypeEnum cardType;
            /// <summary>
            /// Card size as received. getCardText appends an M to it for DLOG cards only.
            /// </summary>
            public data.basictypes.Cardinal cardSize;
            public data.basictypes.SSIString cardInfo;
            public data.basictypes.Cardinal cardUsage;
            public data.enums.OEMCardStateEnum cardState;
            /// <summary>
            /// Voicemail state, read by the static and dynamic voicemail slot lookups on the outer
            /// class.
            /// </summary>
            public data.enums.OEMCardVmailStateEnum vmailState;
            /// <summary>
            /// Command sub-object for this card slot, decoded as a CardinalCommand.
            /// </summary>
            public CardinalCommand cardCommand;
            /// <summary>
            /// Nested SD card details: two register lists and the read and write counters.
            /// </summary>
            public SystemInfo.SDCardInfo sdCardInfo;
            
            /// <summary>
            /// Both constructors set every field to null. The indexed one also passes its index to
            /// the base.
            /// </summary>
            public OEMCardSlot() {
                slot = null;
                cardType = null;
                cardSize = null;
                cardInfo = null;
                sdCardInfo = null;
                cardUsage = null;
                cardCommand = null;
                cardState = null;
                vmailState = null;
            }
            
            public OEMCardSlot(int index) : 
                    base(index) {
                slot = null;
                cardType = null;
                cardSize = null;
                cardInfo = null;
                sdCardInfo = null;
                cardUsage = null;
                cardCommand = null;
                cardState = null;
                vmailState = null;
            }
            
            /// <summary>
            /// Decode a embedded data object's Set/Get message.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="field">The data object instance field.</param>
            /// <returns>The sub data object inside the current data object, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                        case ID_SLOT:
                            // The slot and card type enums are replaced outright by each decode.
                            slot = ((global::data.enums.OEMCardSlotEnum) (decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.OEMCardSlotEnum)).getName())));
                            break;
                        case ID_CARD_TYPE:
                            cardType = ((global::data.enums.OEMCardTypeEnum) (decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.OEMCardTypeEnum)).getName())));
                            break;
                        case ID_CARD_SIZE:
                            // cardSize and cardUsage are plain Cardinals. cardUsage appears only
                            // in ToString, not in any text builder here.
                            cardSize = this.decodeCardinalField(field, data, message);
                            break;
                        case ID_CARD_INFO:
                            cardInfo = this.decodeSSIStringField(field, data, message);
                            break;
                        case ID_CARD_USAGE:
                            cardUsage = this.decodeCardinalField(field, data, message);
                            break;
                        case ID_CARD_STATE:
                            cardState = ((global::data.enums.OEMCardStateEnum) (decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.OEMCardStateEnum)).getName())));
                            break;
                        case ID_VM_STATE:
                            // The voicemail state decoded here feeds
                            // getStaticEmbeddedVoiceMailSlot and getDynamicEmbeddedVoiceMailSlot.
                            vmailState = ((global::data.enums.OEMCardVmailStateEnum) (decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.OEMCardVmailStateEnum)).getName())));
                            break;
                        case ID_CARD_COMMAND:
                            // The card command and SD card info are sub-objects. A GetRefObject
                            // message returns them for further decoding instead of updating them
                            // here.
                            if (message.isGetRefObject()) {
                                return this.decodeGetRefObjectMessage(data, cardCommand);
                            }
                            // Uses the same CardinalCommand type and the same flags, true then
                            // false, as the outer systemCommand field.
                            cardCommand = (CardinalCommand)decodeCommandField(data, message, cardCommand, java.lang.Class.FromType(typeof(CardinalCommand)).getName(), true, false);
                            break;
                        case ID_SD_CARD_INFO:
                            if (message.isGetRefObject()) {
                                return this.decodeGetRefObjectMessage(data, sdCardInfo);
                            }
                            // SDCardInfo is decoded as an embedded object that keeps its existing
                            // instance, so repeated messages can fill in its own lists field by
                            // field.
                            this.sdCardInfo = ((SystemInfo.SDCardInfo) (this.decodeEmbeddedObjectField(data, message, this.sdCardInfo, java.lang.Class.FromType(typeof(SystemInfo.SDCardInfo)).getName())));
                            break;
                        default:
                            Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + this.getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual CardinalCommand getCardCommand() {
                return this.cardCommand;
            }
            public virtual data.basictypes.SSIString getCardInfo() {
                return this.cardInfo;
            }
            public virtual data.basictypes.Cardinal getCardSize() {
                return this.cardSize;
            }
            public virtual data.enums.OEMCardStateEnum getCardState() {
                return this.cardState;
            }
            /// <summary>
            /// Returns an empty string when no card type is known. For DLOG cards it adds the size
            /// in megabytes, and the info only when withInfo is true. For SCC_SUB cards it always
            /// adds the info. Other types show just the type name. A DLOG card of size 256 with
            /// info "x" and withInfo true gives "DLOG 256M, x", assuming the type prints as DLOG.
            /// </summary>
            public virtual string getCardText(Boolean withInfo) {
                string text = "";
                // Returning an empty string rather than null is why getSlotAText gives "" for an
                // OEM slot A entry with no card type.
                if (this.cardType == null) {
                    return text;
                }
                StringBuilder buf  = new StringBuilder();
                // The type's ToString, not toLocalizedString, opens the text, so this part is not
                // localized.
                buf.Append(this.cardType.ToString());
                if (this.cardType.equals(data.enums.OEMCardTypeEnum.DLOG)) {
                    if (this.cardSize != null) {
                        // With size 256 the buffer holds "DLOG 256M" before any info is added,
                        // assuming the type prints as DLOG.
                        buf.Append(' ');
                        buf.Append(this.cardSize);
                        buf.Append('M');
                    }
                    // withInfo affects only the DLOG branch. SCC_SUB always includes its info.
                    if ((withInfo && this.cardInfo != null)) {
                        buf.Append(", ");
                        buf.Append(this.cardInfo);
                    }
                }
                else if ((this.cardType.equals(data.enums.OEMCardTypeEnum.SCC_SUB) && this.cardInfo != null)) {
                    buf.Append(' ');
                    buf.Append(this.cardInfo);
                }
                // Other card types, and SCC_SUB without info, return only the type text.
                return buf.ToString();
            }
            public virtual data.enums.OEMCardTypeEnum getCardType() {
                return this.cardType;
            }
            public virtual data.basictypes.Cardinal getCardUsage() {
                return this.cardUsage;
            }
            public virtual SystemInfo.SDCardInfo getSDCardInfo() {
                return this.sdCardInfo;
            }
            public virtual data.enums.OEMCardSlotEnum getSlot() {
                return this.slot;
            }
            public virtual data.enums.OEMCardVmailStateEnum getVmailState() {
                return this.vmailState;
            }
            /// <summary>
            /// The order here does not follow the field IDs. sdCardInfo comes right after cardInfo,
            /// before cardUsage, cardState, vmailState and cardCommand.
            /// </summary>
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                sb.Append("Index: ");
                sb.Append(this.getIndex());
                if (slot != null) {
                    sb.Append(", Slot: ");
                    sb.Append(slot.ToString());
                }
                if (cardType != null) {
                    sb.Append(", CardType: ");
                    sb.Append(cardType.ToString());
                }
                if (cardSize != null) {
                    sb.Append(", CardSize: ");
                    sb.Append(cardSize.ToString());
                }
                if (cardInfo != null) {
                    sb.Append(", CardInfo: ");
                    sb.Append(cardInfo.ToString());
                }
                if (sdCardInfo != null) {
                    sb.Append(", SDCardInfo: ");
                    // sdCardInfo is appended without parentheses, so its register text runs
                    // straight into the fields that follow.
                    sb.Append(sdCardInfo.ToString());
                }
                if (cardUsage != null) {
                    sb.Append(", CardUsage: ");
                    sb.Append(cardUsage.ToString());
                }
                if (cardState != null) {
                    sb.Append(", CardState: ");
                    sb.Append(cardState.ToString());
                }
                if (vmailState != null) {
                    sb.Append(", VmailState: ");
                    sb.Append(vmailState.ToString());
                }
                if (cardCommand != null) {
                    sb.Append(", CardCommand: ");
                    sb.Append(cardCommand.ToString());
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Inner list data object OEMCardSlotsList.
        /// </summary>
        [Serializable()]
        public class OEMCardSlotsList : data.objects.SortedDataObjectList {
            private const Int64 serialVersionUID = 7302559385014804103L;

            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // Entries of this list are OEMCardSlot objects keyed by index. The outer
                    // lookups walk its values in order.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.OEMCardSlot)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            /// <summary>
            /// Fetches one slot entry by its list key and casts it to OEMCardSlot.
            /// </summary>
            public virtual OEMCardSlot getElement(int key) {
                return ((OEMCardSlot) (base.get(key)));
            }
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.Append(((OEMCardSlot)(objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            sb.Append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }
        
        /// <summary>
        /// Inner data object OGCongestionAlarmEntry.
        /// </summary>
        [Serializable()]
        public class OGCongestionAlarmEntry : DataObject {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// Field 0, holding an OGFullAlarm, is this entry's only field.
            /// </summary>
            public const int ID_OG_CONGESTION = 0;
            /// <summary>
            /// Holds an Alarm.OGFullAlarm and stays null until field 0 is decoded.
            /// </summary>
            public Alarm.OGFullAlarm oGCongestion;
            
            public OGCongestionAlarmEntry() {
                oGCongestion = null;
            }
            
            public OGCongestionAlarmEntry(int index) : 
                    base(index) {
                oGCongestion = null;
            }
            
            /// <summary>
            /// Decode a embedded data object's Set/Get message.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="field">The data object instance field.</param>
            /// <returns>The sub data object inside the current data object, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    if ((field.getIntValue() == ID_OG_CONGESTION)) {
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, oGCongestion);
                        }
                        oGCongestion = ((Alarm.OGFullAlarm) (decodeEmbeddedObjectField(data, message, ((DataObject) (oGCongestion)), java.lang.Class.FromType(typeof(Alarm.OGFullAlarm)).getName())));
                    }
                    else {
                        Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + this.getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual data.objects.Alarm.OGFullAlarm getOGCongestion() {
                return this.oGCongestion;
            }
            /// <summary>
            /// Prints the index and, when present, the congestion alarm in parentheses.
            /// </summary>
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                sb.Append("Index: ");
                sb.Append(this.getIndex());
                if (oGCongestion != null) {
                    sb.Append(", OGCongestion: (");
                    sb.Append(oGCongestion.ToString());
                    sb.Append(")");
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Inner list data object OGCongestionAlarmList.
        /// </summary>
        [Serializable()]
        public class OGCongestionAlarmList : data.objects.SortedDataObjectList {
            private const Int64 serialVersionUID = -5279585852474494933L;
            
            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.OGCongestionAlarmEntry)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual OGCongestionAlarmEntry getElement(int key) {
                return ((OGCongestionAlarmEntry) (base.get(key)));
            }
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.Append(((OGCongestionAlarmEntry)(objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            sb.Append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }
        
        /// <summary>
        /// Inner data object ReasonCode.
        /// </summary>
        [Serializable()]
        public class ReasonCode : DataObject {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// Field 0 carries the reason text, stored in the member named reasonCode.
            /// </summary>
            public const int ID_REASON_TEXT = 0;
            public data.basictypes.SSIString reasonCode;
            
            public ReasonCode() {
                reasonCode = null;
            }
            
            public ReasonCode(int index) : 
                    base(index) {
                reasonCode = null;
            }
            
            /// <summary>
            /// Decode a embedded data object's Set/Get message.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="field">The data object instance field.</param>
            /// <returns>The sub data object inside the current data object, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    // The ID is checked before any decoding, so the decode below runs only for
                    // field 0.
                    if (field.getIntValue() != ID_REASON_TEXT) {
                        Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                        throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                    // The decoded text replaces any earlier value for this entry.
                    this.reasonCode = this.decodeSSIStringField(field, data, message);
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + this.getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                return null;
            }
            public virtual data.basictypes.SSIString getReasonCode() {
                return this.reasonCode;
            }
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                sb.Append("Index: ");
                sb.Append(this.getIndex());
                if (reasonCode != null) {
                    sb.Append(", ReasonCode: ");
                    sb.Append(reasonCode.ToString());
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Inner list data object ReasonCodeList.
        /// </summary>
        [Serializable()]
        public class ReasonCodeList : SortedDataObjectList {
            private const Int64 serialVersionUID = 1L;
            
            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // ReasonCodeList holds ReasonCode entries keyed by index.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.ReasonCode)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual ReasonCode getElement(int key) {
                return ((ReasonCode) (base.get(key)));
            }
            public override string ToString() {
                StringBuilder sb  = new StringBuilder();
                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.Append(((ReasonCode)(objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            sb.Append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }
        
        /// <summary>
        /// Inner data object SDCardInfo.
        /// </summary>
        [Serializable()]
        public class SDCardInfo : DataObject {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// Four field IDs: two lists and two LongCardinal counters.
            /// </summary>
            public const int ID_REGISTER_LIST = 0;
            public const int ID_REGISTER_FIELD_LIST = 1;
            public const int ID_CARD_READ_COUNT = 2;
            public const int ID_CARD_WRITE_COUNT = 3;
            /// <summary>
            /// Both lists stay null until their field is decoded.
            /// </summary>
            public SystemInfo.SDCardRegisterList registers = null;
            public SystemInfo.SDCardRegisterFieldList registerFields = null;
            /// <summary>
            /// The read and write counts use LongCardinal, not the Cardinal type used elsewhere in
            /// this class.
            /// </summary>
            public data.basictypes.LongCardinal cardReadCount;
            public data.basictypes.LongCardinal cardWriteCount;
            /// <summary>
            /// Decodes one SD card info field. The catch takes every exception, including the
            /// SSACommException thrown by the default branch, and rethrows it as code 13. Creation
            /// failures therefore also surface as code 13 here, rather than code 2 as in sibling
            /// classes.
            /// </summary>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                        case ID_REGISTER_LIST:
                            if (message.isGetRefObject()) {
                                return this.decodeGetRefObjectMessage(data, registers);
                            }
                            // The current register list is passed in, following the same pattern
                            // as the outer list fields.
                            registers = ((SystemInfo.SDCardRegisterList) (decodeListField(field, data, message, registers, java.lang.Class.FromType(typeof(SystemInfo.SDCardRegisterList)).getName())));
                            break;
                        case ID_REGISTER_FIELD_LIST:
                            if (message.isGetRefObject()) {
                                return this.decodeGetRefObjectMessage(data, registerFields);
                            }
                            registerFields = ((SystemInfo.SDCardRegisterFieldList) (decodeListField(field, data, message, registerFields, java.lang.Class.FromType(typeof(SystemInfo.SDCardRegisterFieldList)).getName())));
                            break;
                        case ID_CARD_READ_COUNT:
                            // decodeLongCardinalField decodes both counters, and each decode
                            // replaces the previous count.
                            this.cardReadCount = this.decodeLongCardinalField(field, data, message);
                            break;
                        case ID_CARD_WRITE_COUNT:
                            this.cardWriteCount = this.decodeLongCardinalField(field, data, message);
                            break;
                        default:
                            Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (Exception e) {
                    // Only a warning is written here. No exception trace is logged, unlike the
                    // outer class's catch clauses.
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + this.getFieldIDName(field.getIntValue()) + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                return null;
            }
            public virtual data.basictypes.LongCardinal getCardReadCount() {
                return this.cardReadCount;
            }
            public virtual data.basictypes.LongCardinal getCardWriteCount() {
                return this.cardWriteCount;
            }
            public virtual SystemInfo.SDCardRegisterFieldList getRegisterFields() {
                return this.registerFields;
            }
            public virtual SystemInfo.SDCardRegisterList getRegisters() {
                return this.registers;
            }
            /// <summary>
            /// Only the register lists are printed. The read and write counters are left out, and
            /// nothing separates the two parts.
            /// </summary>
            public override string ToString() {
                string text = "";
                if (this.registers != null) {
                    // With both lists present the text is "Registers: ...RegisterFields: ...",
                    // with no space or separator between the two.
                    text = (text + ("Registers: " + this.registers.ToString()));
                }
                if (this.registerFields != null) {
                    text = (text + ("RegisterFields: " + this.registerFields.ToString()));
                }
                return text;
            }
        }
        /// <summary>
        /// Inner data object SDCardRegister.
        /// </summary>
        [Serializable()]
        public class SDCardRegister : DataObject {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// Field 0 is the register type and field 1 its value as text.
            /// </summary>
            public const int ID_TYPE = 0;
            public const int ID_VALUE = 1;
            public data.enums.SDCardRegisterTypeEnum type;
            public data.basictypes.SSIString value;
            
            public SDCardRegister() {
                type = null;
                value = null;
            }
            
            public SDCardRegister(int index) : 
                    base(index) {
                type = null;
                value = null;
            }
            
            /// <summary>
            /// Decode a embedded data object's Set/Get message.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="field">The data object instance field.</param>
            /// <returns>The sub data object inside the current data object, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                        case ID_TYPE:
                            this.type = ((global::data.enums.SDCardRegisterTypeEnum) (decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.SDCardRegisterTypeEnum)).getName())));
                            break;
                        case ID_VALUE:
                            this.value = this.decodeSSIStringField(field, data, message);
                            break;
                        default:
                            Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    // The warning shows the numeric field ID, not a name from getFieldIDName.
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual data.enums.SDCardRegisterTypeEnum getType() {
                return this.type;
            }
            public virtual data.basictypes.SSIString getValue() {
                return this.value;
            }
            public override string ToString() {
                string text = ("Index: " + this.getIndex());
                if (type != null) {
                    text = (text + (", Type: " + this.type.ToString()));
                }
                if (value != null) {
                    // value is an SSIString joined by string concatenation, so its own string form
                    // appears.
                    text = (text + (", Value: " + this.value));
                }
                return text;
            }
        }
        /// <summary>
        /// Inner data object SDCardRegisterField.
        /// </summary>
        [Serializable()]
        public class SDCardRegisterField : DataObject {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// Three fields: a type, the raw text and a decoded text. getFormattedValue chooses
            /// among them by type.
            /// </summary>
            public const int ID_TYPE = 0;
            public const int ID_RAW_VALUE = 1;
            public const int ID_DECODED_VALUE = 2;
            public data.enums.SDCardRegisterFieldTypeEnum type;
            public data.basictypes.SSIString rawValue;
            public data.basictypes.SSIString decodedValue;
            
            public SDCardRegisterField() {
                type = null;
                rawValue = null;
                decodedValue = null;
            }
            
            public SDCardRegisterField(int index) : 
                    base(index) {
                type = null;
                rawValue = null;
                decodedValue = null;
            }
            
            /// <summary>
            /// Decode a embedded data object's Set/Get message.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="field">The data object instance field.</param>
            /// <returns>The sub data object inside the current data object, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    switch (field.getIntValue()) {
                        case ID_TYPE:
                            this.type = ((global::data.enums.SDCardRegisterFieldTypeEnum) (decodeEnumField(field, data, message, java.lang.Class.FromType(typeof(global::data.enums.SDCardRegisterFieldTypeEnum)).getName())));
                            break;
                        case ID_RAW_VALUE:
                            this.rawValue = this.decodeSSIStringField(field, data, message);
                            break;
                        case ID_DECODED_VALUE:
                            this.decodedValue = this.decodeSSIStringField(field, data, message);
                            break;
                        default:
                            Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Unknwon field: " + field);
                            throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Field: " + field.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual data.basictypes.SSIString getDecodedValue() {
                return this.decodedValue;
            }
            /// <summary>
            /// Builds a display value for one SD card register field. Some field types are
            /// rewritten into a date or a property key, and the rest pass the decoded value
            /// through.
            /// </summary>
            public virtual object getFormattedValue() {
                // A null type skips every special rule and drops to returning the decoded value.
                if (type != null) {
                    if (type.equals(data.enums.SDCardRegisterFieldTypeEnum.MANUFACTURING_DATE)) {
                        try {
							// Drops the first two characters of the raw text, a "0x" prefix in the
							// values this method compares against elsewhere, and parses the rest
							// as hexadecimal. A null rawValue or text that is not hex throws here
							// and lands in the catch below.
							int manufacturingDate  = int.Parse(this.rawValue.getText().Substring(2), System.Globalization.NumberStyles.HexNumber);
                            // Bits 4 to 11 of the parsed value hold the year offset and the low
                            // four bits hold the month. For example, raw "0x0A3" parses to 163
                            // (0xA3), giving a year offset of 10 and a month of 3.
                            int yearOffset  = (manufacturingDate >> 4) & 0x000000FF;
                            int month  = manufacturingDate & 0x0000000F;
                            // A new Date starts at the current time, so each field that matters is
                            // overwritten below.
                            java.util.Date date  = new java.util.Date();
                            // The day is set to 1 before the month changes. Otherwise a current
                            // day of 31 could roll into the next month when the month is set to
                            // one with fewer days.
                            date.setDate(1);
                            // java.util.Date counts years from 1900, so adding 100 makes the
                            // offset relative to 2000. An offset of 10 gives 2010.
                            date.setYear(yearOffset + 100);
                            // java.util.Date months are zero-based while the register month is
                            // one-based. A register month of 3 becomes 2, which is March, so the
                            // worked value formats as "March 2010".
                            date.setMonth(month - 1);
                            // "MMMMM" yields the full month name and "yyyy" the four-digit year.
                            java.text.SimpleDateFormat format = new java.text.SimpleDateFormat("MMMMM yyyy");
                            return format.format(date);
                        }
                        catch (Exception e) {
                            // After logging, execution leaves the if chain and reaches the final
                            // return. A manufacturing date that fails to parse therefore yields
                            // the decoded value instead of a date.
                            Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
                            Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning(e.ToString());
                        }
                    }
                    else if (type.equals(data.enums.SDCardRegisterFieldTypeEnum.PRODUCT_NAME_LOW_BYTE)) {
                        // The decoded text from the message takes priority, and the fixed key is
                        // used only when none was sent.
                        if (this.decodedValue != null) {
                            // Returns the SSIString object itself, not a string.
                            return this.decodedValue;
                        }
                        // A property key is returned rather than display text, so the caller must
                        // look it up to get readable text.
                        return "InfoOEMCardState.21";
                    }
                    else if (type.equals(data.enums.SDCardRegisterFieldTypeEnum.FILE_FORMAT_GROUP)) {
                        // Only the exact text "0x00" selects the first key. Other spellings of
                        // zero, such as "0x0" or "00", fall to the else branch. A null rawValue
                        // throws here, because this branch has no catch.
                        if (this.rawValue.getText().CompareTo("0x00") == 0) {
                            return "InfoOEMCardState.17";
                        }
                        else {
                            return "InfoOEMCardState.21";
                        }
                    }
                    else if (type.equals(data.enums.SDCardRegisterFieldTypeEnum.FILE_FORMAT)) {
                        // Each exact raw text maps to its own key. Any other value, including
                        // differently formatted equivalents, maps to the same fallback key used
                        // above.
                        if (this.rawValue.getText().CompareTo("0x01") == 0) {
                            return "InfoOEMCardState.18";
                        }
                        else if (this.rawValue.getText().CompareTo("0x02") == 0) {
                            return "InfoOEMCardState.19";
                        }
                        else if (this.rawValue.getText().CompareTo("0x03") == 0) {
                            return "InfoOEMCardState.20";
                        }
                        else {
                            return "InfoOEMCardState.21";
                        }
                    }
                }
                // A null type, or a type with no special rule, returns the SSIString as sent, or
                // null, rather than a string. That is why the return type is object.
                return this.getDecodedValue();
            }
            public virtual data.basictypes.SSIString getRawValue() {
                return this.rawValue;
            }
            public virtual data.enums.SDCardRegisterFieldTypeEnum getType() {
                return this.type;
            }
            /// <summary>
            /// Prints the index, then the type, raw and decoded values when present.
            /// getFormattedValue is not used here.
            /// </summary>
            public override string ToString() {
                string text = ("Index: " + this.getIndex());
                if (type != null) {
                    text = (text + (", Type: " + this.type.ToString()));
                }
                if (rawValue != null) {
                    text = (text + (", RawValue: " + this.rawValue));
                }
                if (decodedValue != null) {
                    text = (text + (", DecodedValue: " + this.decodedValue));
                }
                return text;
            }
        }
        /// <summary>
        /// Inner list data object SDCardRegisterFieldList.
        /// </summary>
        [Serializable()]
        public class SDCardRegisterFieldList : SortedDataObjectList {
            private const Int64 serialVersionUID = -6106389389027841090L;
            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // Each index holds an SDCardRegisterField.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.SDCardRegisterField)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    // Only this warning is written. The exception trace is not logged.
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual SystemInfo.SDCardRegisterField getElement(int key) {
                return ((SystemInfo.SDCardRegisterField) (base.get(key)));
            }
            public override string ToString() {
                java.lang.StringBuffer sb  = new java.lang.StringBuffer("");
                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.append(((SDCardRegisterField)(objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            sb.append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }
        /// <summary>
        /// Inner list data object SDCardRegisterList.
        /// </summary>
        [Serializable()]
        public class SDCardRegisterList : SortedDataObjectList {
            private const Int64 serialVersionUID = -6106389389027841090L;
            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // Each index holds an SDCardRegister.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.SDCardRegister)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException e) {
                    Galdevia.Sbcc.EventLogging.TraceLogger.LogWarning("Index: " + index.getIntValue() + " " + e.Message);
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual SystemInfo.SDCardRegister getElement(int key) {
                return ((SystemInfo.SDCardRegister) (base.get(key)));
            }
            public override string ToString() {
                java.lang.StringBuffer sb  = new java.lang.StringBuffer("");
                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        sb.append(((SDCardRegister)(objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            sb.append("\n");
                        }
                    }
                }
                return sb.ToString();
            }
        }
        
        /// <summary>
        /// SlotAlarmInfo is the entry type of SlotAlarmList. It wraps one card slot alarm and sets
        /// that alarm's index to match its own when decoding.
        /// </summary>
        [Serializable()]
        public class SlotAlarmInfo : data.DataObject {
            private const Int64 serialVersionUID = 1L;
            public const int ID_ALARM_INFO = 0;
            /// <summary>
            /// Null until field 0 is decoded or a constructor supplies an alarm.
            /// </summary>
            public data.objects.Alarm.OEMCardSlotAlarm cardSlotAlarm;
            
            public SlotAlarmInfo() {
                cardSlotAlarm = null;
            }
            
            /// <summary>
            /// These constructors attach the entry to a parent, which the other data objects here
            /// do not do when they are created.
            /// </summary>
            public SlotAlarmInfo(data.objects.DataObjectInterface parent) {
                cardSlotAlarm = null;
                this.setParent(parent);
            }
            
            public SlotAlarmInfo(int index) : 
                    base(index) {
                cardSlotAlarm = null;
            }
            
            public SlotAlarmInfo(int index, data.objects.DataObjectInterface parent) : 
                    base(index) {
                cardSlotAlarm = null;
                this.setParent(parent);
            }
            
            public SlotAlarmInfo(int index, data.objects.Alarm.OEMCardSlotAlarm alarm, data.objects.DataObjectInterface parent) : 
                    base(index) {
                // The given alarm is stored as passed. Its index is set to match this entry only
                // when decodeFields decodes field 0.
                cardSlotAlarm = alarm;
                this.setParent(parent);
            }
            
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field) {
                try {
                    if ((field.getIntValue() == ID_ALARM_INFO)) {
                        if (message.isGetRefObject()) {
                            return this.decodeGetRefObjectMessage(data, cardSlotAlarm);
                        }
                        // The existing alarm, possibly one supplied by a constructor, is passed in
                        // to be decoded into.
                        cardSlotAlarm = ((Alarm.OEMCardSlotAlarm) (decodeEmbeddedObjectField(data, message, ((DataObject) cardSlotAlarm), java.lang.Class.FromType(typeof(Alarm.OEMCardSlotAlarm)).getName())));
                        // The alarm takes this entry's list index, so it can be matched back to
                        // its slot position.
                        if (cardSlotAlarm != null) {
                            // The null check covers a decode that leaves no alarm in the field.
                            this.cardSlotAlarm.setIndex(this.getIndex());
                        }
                    }
                    else {
                        // Unknown IDs are rejected without a log entry.
                        throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException) {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            public virtual data.objects.Alarm.OEMCardSlotAlarm getOEMCardSlotAlarm() {
                return this.cardSlotAlarm;
            }
            
            public override string ToString() {
                string text  = "";
                if (cardSlotAlarm != null) {
                    // When an alarm is present, only the alarm's own text is printed, without this
                    // entry's index.
                    return (text + ("OEMCardSlotAlarm: (" + (cardSlotAlarm.ToString() + ")")));
                }
                else {
                    // An entry without an alarm still prints its index, so empty positions remain
                    // visible in the list text.
                    return (text + ("OEMCardSlotAlarmEntry: (Index: " + (this.getIndex() + ")")));
                }
            }
        }
        
        [Serializable()]
        public class SlotAlarmList : data.objects.SortedDataObjectList {
            private const Int64 serialVersionUID = 7777119235292747175L;
            
            /// <summary>
            /// Each index holds one SlotAlarmInfo, whose alarm takes the same index once it is
            /// decoded.
            /// </summary>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index) {
                try {
                    if (message.isGetRefObject()) {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // A SlotAlarmInfo is the entry type named for each index.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.SlotAlarmInfo)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException) {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException) {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            
            /// <summary>
            /// Overridden only to forward to the base implementation.
            /// </summary>
            public override void setParent(data.objects.DataObjectInterface obj) {
                base.setParent(obj);
            }
            
            public override string ToString() {
                java.lang.StringBuffer text = new java.lang.StringBuffer("");
                
                if (!this.isEmpty()) {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++) {
                        text.append(((data.objects.SystemInfo.SlotAlarmInfo) (objs[i])).ToString());
                        if (i < (objs.Length - 1)) {
                            text.append("\n");
                        }
                    }
                }
                return text.ToString();
            }
        }
        
        /// <summary>
        /// Inner list data object EmergencyCallAlarmList.
        /// </summary>
        [Serializable()]
        public class EmergencyCallAlarmList : data.objects.SortedDataObjectList
        {
            private const Int64 serialVersionUID = -276816124815611858L;

            /// <summary>
            /// Decode a embedded data object list of Set/Get message
            /// for a given list index.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="index">The menu option index.</param>
            /// <returns>The sub data object inside the embedded data object list, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // Each index holds an EmergencyCallAlarmEntry, the class declared after this
                    // one.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.EmergencyCallAlarmEntry)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException)
                {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException)
                {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual EmergencyCallAlarmEntry getElement(int key)
            {
                return ((EmergencyCallAlarmEntry)(base.get(key)));
            }

            public override string ToString()
            {
                java.lang.StringBuffer text = new java.lang.StringBuffer("");
                if (!this.isEmpty())
                {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++)
                    {
                        text.append(((EmergencyCallAlarmEntry)(objs[i])).ToString());
                        if (i < (objs.Length - 1))
                        {
                            text.append("\n");
                        }
                    }
                }
                return text.ToString();
            }
        }

        /// <summary>
        /// Inner data object EmergencyCallAlarmEntry.
        /// </summary>
        [Serializable()]
        public class EmergencyCallAlarmEntry : DataObject
        {
            private const Int64 serialVersionUID = 1L;
            /// <summary>
            /// Field 0 is the only field and holds the emergency call alarm.
            /// </summary>
            public const int ID_EMERGENCY_CALL = 0;
            public data.objects.Alarm.EmergencyCallAlarm emergencyCall;

            public EmergencyCallAlarmEntry()
            {
                emergencyCall = null;
            }

            public EmergencyCallAlarmEntry(int index) : 
                    base(index)
            {
                emergencyCall = null;
            }
            /// <summary>
            /// Decode a embedded data object's Set/Get message.
            /// </summary>
            /// <param name="data">The field data byte array.</param>
            /// <param name="message">The message type.</param>
            /// <param name="field">The data object instance field.</param>
            /// <returns>The sub data object inside the current data object, 
            /// null if no sub data object.</returns>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
            {
                try
                {
                    // The field ID is read once into a local and switched on. The switch has a
                    // single case.
                    int value = field.getIntValue();
                    switch (value)
                    {
                        case ID_EMERGENCY_CALL:
                            if (message.isGetRefObject())
                            {
                                return this.decodeGetRefObjectMessage(data, emergencyCall);
                            }
                            emergencyCall = ((Alarm.EmergencyCallAlarm)(decodeEmbeddedObjectField(data, message, (DataObject)this.emergencyCall, java.lang.Class.FromType(typeof(Alarm.EmergencyCallAlarm)).getName())));
                            
                            break;
                        default:
                            // Any other ID is rejected with the shared format-error code, without
                            // logging.
                            throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException)
                {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException)
                {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }
            
            public virtual data.objects.Alarm.EmergencyCallAlarm getEmergencyCall()
            {
                return this.emergencyCall;
            }

            public override string ToString()
            {
                // Prints "Index: n" and, when present, the emergency call alarm in parentheses.
                String text = ("Index: " + this.getIndex());
                if (emergencyCall != null)
                {
                    text = (text + (", EmergencyCall: (" + (emergencyCall.ToString() + ")")));
                }
                return text;
            }
        }
        /// <summary>
        /// Inner list data object VirtualizationAlarmList.
        /// </summary>
        [Serializable()]
        public class VirtualizationAlarmList : SortedDataObjectList
        {
            private const Int64 serialVersionUID = -276816124815611858L;

            /// <summary>
            /// Each index holds one VirtualizationAlarmEntry. Errors are rethrown without logging.
            /// </summary>
            public override DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal index)
            {
                try
                {
                    if (message.isGetRefObject())
                    {
                        return this.decodeGetRefObjectMessage(data, index.getIntValue());
                    }
                    // Each index holds a VirtualizationAlarmEntry.
                    this.decodeListField(data, message, java.lang.Class.FromType(typeof(SystemInfo.VirtualizationAlarmEntry)).getName(), index.getIntValue());
                }
                catch (global::data.basictypes.MessageFormatException)
                {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException)
                {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual VirtualizationAlarmEntry getElement(int key)
            {
                return ((VirtualizationAlarmEntry)(base.get(key)));
            }

            public override string ToString()
            {
                java.lang.StringBuffer text = new java.lang.StringBuffer("");

                if (!this.isEmpty())
                {
                    Object[] objs = this.values().toArray();
                    for (int i = 0; i < objs.Length; i++)
                    {
                        text.append(((VirtualizationAlarmEntry)(objs[i])).ToString());
                        if (i < (objs.Length - 1))
                        {
                            text.append("\n");
                        }
                    }
                }
                return text.ToString();
            }
        }

        /// <summary>
        /// Inner data object VirtualizationAlarmEntry.
        /// </summary>
        [Serializable()]
        public class VirtualizationAlarmEntry : data.DataObject
        {
            private const Int64 serialVersionUID = 1L;
            public const int ID_VIRTUALIZATION_ALARM = 0;
            public data.objects.Alarm.VirtualizationAlarm virtualizationAlarm;

            public VirtualizationAlarmEntry()
            {
                virtualizationAlarm = null;
            }

            public VirtualizationAlarmEntry(int index) :
                    base(index)
            {
                virtualizationAlarm = null;
            }

            /// <summary>
            /// Single-field entry holding a virtualization alarm. Other IDs are rejected with code
            /// 13.
            /// </summary>
            public override data.objects.DataObjectInterface decodeFields(data.BitArray data, data.enums.SSIMessagesEnum message, data.basictypes.Cardinal field)
            {
                try
                {
                    // Same single-case switch as the emergency call entry, keyed on field 0.
                    int value = field.getIntValue();
                    switch (value)
                    {
                        case ID_VIRTUALIZATION_ALARM:
                            if (message.isGetRefObject())
                            {
                                return this.decodeGetRefObjectMessage(data, virtualizationAlarm);
                            }
                            virtualizationAlarm = ((Alarm.VirtualizationAlarm)(decodeEmbeddedObjectField(data, message, (DataObject)this.virtualizationAlarm, java.lang.Class.FromType(typeof(Alarm.VirtualizationAlarm)).getName())));

                            break;
                        default:
                            throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                    }
                }
                catch (global::data.basictypes.MessageFormatException)
                {
                    throw new comm.SSACommException(ID_8KHZ_CLOCK_SOURCE);
                }
                catch (CreateObjectException)
                {
                    throw new comm.SSACommException(comm.SSACommException.IMPLEMENTATION_ERROR);
                }
                return null;
            }

            public virtual data.objects.Alarm.VirtualizationAlarm getVirtualizationAlarm()
            {
                return this.virtualizationAlarm;
            }

            public override string ToString()
            {
                String text = ("Index: " + this.getIndex());
                if (virtualizationAlarm != null)
                {
                    text = (text + (", VirtualizationAlarm: (" + (virtualizationAlarm.ToString() + ")")));
                }
                return text;
            }
        }
        /// <summary>
        /// Every reference field starts as null and stays null until its message field is decoded.
        /// The getters and text builders check for null for that reason.
        /// </summary>
        public data.objects.SystemInfo.AuthenticationFailureList authenticationFailures = null;
        /// <summary>
        /// These fields are public, so other code can read or replace them directly without going
        /// through decodeFields.
        /// </summary>
        public data.enums.BootLocationEnum bootLocation = null;
        public data.enums.CardEnum cfSlot = null;
        /// <summary>
        /// The clock source is kept as an Identifier reference, which is passed back into
        /// decodeRefField each time its field is decoded.
        /// </summary>
        public data.Identifier clockSource = null;
        public data.objects.Alarm.ClockSourceAlarm clockSourceAlarm = null;
        public data.objects.SystemInfo.CodecAlarmList codecAlarmList = null;
        /// <summary>
        /// Read by isCardCommandInProgress, where null and NONE both mean no command.
        /// </summary>
        public data.enums.CardCommandInProgressTypeEnum commandInProgress = null;
        /// <summary>
        /// These booleans default to false, so a field that was never received cannot be told apart
        /// from a received false.
        /// </summary>
        public Boolean configAlteredLocally = false;
        public data.basictypes.SSIString contactInfo = null;
        public data.basictypes.Cardinal cpuUsage = null;
        public data.basictypes.SSIString cpuVersion = null;
        public data.basictypes.Cardinal currentConfigSize = null;
        /// <summary>
        /// deltaServerLinkInfo and sbccLinkInfo share the UpdownHistory type but are filled by
        /// different field IDs, 8 and 38.
        /// </summary>
        public UpdownHistory deltaServerLinkInfo = null;
        public data.enums.DisabledReasonEnum expansionPortsDisabled = null;
        public data.enums.ControllerTypeEnum externalControl = null;
        public data.basictypes.Cardinal fpgaBuild = null;
        public data.basictypes.Cardinal fpgaId = null;
        public data.basictypes.Cardinal fpgaIssue = null;
        public data.basictypes.Cardinal freeMemory = null;
        public data.objects.SystemInfo.HardwareAlarmList hardwareAlarmList = null;
        public data.basictypes.MACAddress lan1MACAddress = null;
        public data.basictypes.MACAddress lan2MACAddress = null;
        public data.basictypes.SSIString loaderVersion = null;
        public data.objects.Alarm.LostAlarm lostAlarm = null;
        public data.basictypes.Cardinal maxConfigSize = null;
        public data.objects.Alarm.MOHFileAlarm mohFileAlarm = null;
        public data.enums.MusicSourceEnum musicSource = null;
        public data.objects.SystemInfo.MusicSourceList musicSourceList = null;
        public data.basictypes.SSIString nandFlashInfo = null;
        public data.basictypes.Cardinal nandFlashSize = null;
        /// <summary>
        /// The OEM card slot list behind the slot text, card and voicemail lookups. It stays null
        /// until field 15 is decoded.
        /// </summary>
        public OEMCardSlotsList oemCardSlots = null;
        public OGCongestionAlarmList ogCongestionAlarms = null;
        public data.enums.OperatingModeEnum operatingMode = null;
        public data.basictypes.Cardinal pcbOptions = null;
        public data.basictypes.Cardinal pcbVersion = null;
        public data.basictypes.Cardinal pldVersion = null;
        public data.objects.SystemInfo.ReasonCodeList reasonList = null;
        public Boolean rtcBatteryPresent = false;
        public data.basictypes.SwitchTime rtcLastUpdate = null;
        public UpdownHistory sbccLinkInfo = null;
        /// <summary>
        /// setUpdateInterval is a Command, while systemCommand below is a CardinalCommand. Each is
        /// decoded with its own type name and flags.
        /// </summary>
        public Command setUpdateInterval = null;
        public data.enums.CardEnum slotA = null;
        public data.objects.SystemInfo.SlotAlarmList slotAlarmList = null;
        public data.enums.CardEnum slotB = null;
        public CardinalCommand systemCommand = null;
        /// <summary>
        /// SystemResourcesList is not one of the nested classes, so it is named without the
        /// SystemInfo prefix.
        /// </summary>
        public SystemResourcesList systemResources = null;
        /// <summary>
        /// The list filled by field 47.
        /// </summary>
        public EmergencyCallAlarmList emergencyCallList = null;
        /// <summary>
        /// The list filled by field 48, the last member both decoded and printed.
        /// </summary>
        public VirtualizationAlarmList virtualizationAlarmList = null;
    }
}
