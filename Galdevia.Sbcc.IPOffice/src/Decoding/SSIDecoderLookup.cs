/*
 * Maps a runtime Type of a decoded data object to the matching SSIDecoderEnum value, so callers
 * can branch on an enumeration rather than compare types. The first call to TypeToEnumeration
 * fills a shared static Hashtable under a lock, and every later call reads that table directly.
 * Any type without an entry, including any subclass of a listed type, resolves to
 * SSIDecoderEnum.Unknown.
 */
using System;
using System.Collections;

namespace Galdevia.Sbcc.IPOffice.Decoding
{
    /// <summary>
    /// Static holder for the type-to-enumeration table; all of its state is shared process-wide and
    /// is built at most once per successful initialisation.
    /// </summary>
    public static class SSIDecoderLookup
    {
		/// <summary>
		/// Keys are Type objects and values are boxed SSIDecoderEnum values, so a read needs a cast
		/// back to the enum (see TypeToEnumeration).
		/// </summary>
		static Hashtable lookuptable = new Hashtable();
		/// <summary>
		/// Private lock target for InitialiseSSIDecoderLookup, so concurrent first callers cannot
		/// both run the Add sequence.
		/// </summary>
		static object lookuplock = new Object();
        /// <summary>
        /// Set only after every Add has succeeded, which lets TypeToEnumeration skip the lock on
        /// every call after the first.
        /// </summary>
        static bool lookuptableInitialised = false;

        //
        // Challenge: This is ugly, but fast. Memory deterministic.
        //
        static void InitialiseSSIDecoderLookup()
        {
            // Several threads can see the flag as false at the same moment; the lock makes them
            // fill the table one at a time.
            lock (lookuplock)
            {
                // Second check inside the lock: a thread that waited here finds the table already
                // filled by the first thread and adds nothing. Without it, Hashtable.Add would
                // throw ArgumentException on the first repeated key.
                if (lookuptable.Count == 0)
                {
                    // Each entry keys on the exact Type, and nested types get their own keys:
                    // typeof(data.objects.SystemInfo) and
                    // typeof(data.objects.SystemInfo.ReasonCode) map to different values.
                    lookuptable.Add(typeof(data.objects.SystemInfo), SSIDecoderEnum.SystemInfo);
                    lookuptable.Add(typeof(data.objects.UniqueCallList), SSIDecoderEnum.UniqueCallList);
                    lookuptable.Add(typeof(data.objects.UniqueCallList.CallInfo), SSIDecoderEnum.UniqueCallList_CallInfo);
                    lookuptable.Add(typeof(data.objects.CallRoutingInfo), SSIDecoderEnum.CallRoutingInfo);
                    lookuptable.Add(typeof(data.objects.Call), SSIDecoderEnum.Call);
                    lookuptable.Add(typeof(data.objects.CallList.CallInfo), SSIDecoderEnum.CallList_CallInfo);
                    lookuptable.Add(typeof(data.objects.CallEnd), SSIDecoderEnum.CallEnd);
                    lookuptable.Add(typeof(data.objects.CallEnd.UserEntry), SSIDecoderEnum.CallEnd_UserEntry);
                    lookuptable.Add(typeof(data.objects.CallEnd.TrunkEntry), SSIDecoderEnum.CallEnd_TrunkEntry);
                    lookuptable.Add(typeof(data.objects.Extension), SSIDecoderEnum.Extension);
                    lookuptable.Add(typeof(data.objects.SystemResource), SSIDecoderEnum.SystemResource);
                    // Nested and outer types are listed in no particular grouping. Each key must
                    // appear only once, because Hashtable.Add throws on a duplicate key.
                    lookuptable.Add(typeof(data.objects.Extension.AppearanceAndOrCall), SSIDecoderEnum.Extension_AppearanceAndOrCall);
                    lookuptable.Add(typeof(data.objects.Extension.ForwardSetting), SSIDecoderEnum.Extension_ForwardSetting);
                    lookuptable.Add(typeof(data.objects.ExtensionGroup.ExtensionEntry), SSIDecoderEnum.ExtensionGroup_ExtensionEntry);
                    lookuptable.Add(typeof(data.objects.Module), SSIDecoderEnum.Module);
                    lookuptable.Add(typeof(data.objects.VoIpGroup), SSIDecoderEnum.VoIpGroup);
                    lookuptable.Add(typeof(data.objects.ExtensionGroup), SSIDecoderEnum.ExtensionGroup);
                    lookuptable.Add(typeof(data.objects.TrunkGroup), SSIDecoderEnum.TrunkGroup);
                    lookuptable.Add(typeof(data.objects.TrunkGroup.AlarmInfo), SSIDecoderEnum.TrunkGroup_AlarmInfo);
                    lookuptable.Add(typeof(data.objects.TrunkChannel), SSIDecoderEnum.TrunkChannel);
                    lookuptable.Add(typeof(data.objects.TrunkChannelList.TrunkChannelEntry), SSIDecoderEnum.TrunkChannelList_TrunkChannelEntry);
                    lookuptable.Add(typeof(data.objects.LoadableModule), SSIDecoderEnum.LoadableModule);
                    lookuptable.Add(typeof(data.objects.GenericAlarmInfo), SSIDecoderEnum.GenericAlarmInfo);
                    lookuptable.Add(typeof(data.objects.PortGroup), SSIDecoderEnum.PortGroup);
                    lookuptable.Add(typeof(data.objects.ConferenceTable.ConferenceInfo), SSIDecoderEnum.ConferenceTable_ConferenceInfo);
                    lookuptable.Add(typeof(data.objects.SSIStats), SSIDecoderEnum.SSIStats);
                    lookuptable.Add(typeof(data.objects.CallList), SSIDecoderEnum.CallList);
                    lookuptable.Add(typeof(data.objects.Directory), SSIDecoderEnum.Directory);
                    lookuptable.Add(typeof(data.objects.Directory.DirectoryEntryInfo), SSIDecoderEnum.Directory_DirectoryEntryInfo);
                    lookuptable.Add(typeof(data.objects.Directory.DirectoryEntry), SSIDecoderEnum.Directory_DirectoryEntry);
                    lookuptable.Add(typeof(data.objects.Directory.GroupMembership), SSIDecoderEnum.Directory_GroupMembership);
                    lookuptable.Add(typeof(data.objects.Directory.Member), SSIDecoderEnum.Directory_Member);
                    lookuptable.Add(typeof(data.objects.Directory.DiscoveredSCNPeer), SSIDecoderEnum.Directory_DiscoveredSCNPeer);
                    lookuptable.Add(typeof(data.objects.LicenceInfo), SSIDecoderEnum.LicenceInfo);
                    lookuptable.Add(typeof(data.objects.LicenceInfo.InstalledLicence), SSIDecoderEnum.LicenceInfo_InstalledLicence);
                    lookuptable.Add(typeof(data.objects.LicenceInfo.Instance), SSIDecoderEnum.LicenceInfo_Instance);
                    lookuptable.Add(typeof(data.objects.VoiceMailInfo), SSIDecoderEnum.VoiceMailInfo);
                    lookuptable.Add(typeof(data.objects.VoiceMailInfo.VoiceMailBox), SSIDecoderEnum.VoiceMailInfo_VoiceMailBox);
                    lookuptable.Add(typeof(data.objects.VoiceMailInfo.ActiveVoiceMailPort), SSIDecoderEnum.VoiceMailInfo_ActiveVoiceMailPort);
                    lookuptable.Add(typeof(data.objects.ManagerAccess.AccessRecord), SSIDecoderEnum.ManagerAccess_AccessRecord);
                    lookuptable.Add(typeof(data.objects.ManagerAccess.ChangeEntry), SSIDecoderEnum.ManagerAccess_ChangeEntry);
                    lookuptable.Add(typeof(data.objects.InterfaceTable.Interface), SSIDecoderEnum.InterfaceTable_Interface);
                    lookuptable.Add(typeof(data.objects.ICRTable.ICREntry), SSIDecoderEnum.ICRTable_ICREntry);
                    lookuptable.Add(typeof(data.objects.SystemInfo.ReasonCode), SSIDecoderEnum.SystemInfo_ReasonCode);
                    lookuptable.Add(typeof(data.objects.SystemInfo.MusicSource), SSIDecoderEnum.SystemInfo_MusicSource);
                    lookuptable.Add(typeof(data.objects.TrunkGroupList.TrunkGroupEntry), SSIDecoderEnum.TrunkGroupList_TrunkGroupEntry);
                    lookuptable.Add(typeof(data.objects.LicenceInfo.GenLicenceAlarm), SSIDecoderEnum.LicenceInfo_GenLicenceAlarm);
                    lookuptable.Add(typeof(data.objects.ManagerAccess), SSIDecoderEnum.ManagerAccess);
                    lookuptable.Add(typeof(data.objects.SystemInfo.OEMCardSlot), SSIDecoderEnum.SystemInfo_OEMCardSlot);
                    lookuptable.Add(typeof(data.objects.CallsByCategory), SSIDecoderEnum.CallsByCategory);
                    lookuptable.Add(typeof(data.objects.CallsByCategory.CallCountsInCategory), SSIDecoderEnum.CallsByCategory_CallCountsInCategory);
                    lookuptable.Add(typeof(data.objects.AlarmList.AlarmEntry), SSIDecoderEnum.AlarmList_AlarmEntry);
                    lookuptable.Add(typeof(data.objects.Alarm.AuthenticationAlarm), SSIDecoderEnum.Alarm_AuthenticationAlarm);
                    lookuptable.Add(typeof(data.objects.Alarm.NoLicenceAlarm), SSIDecoderEnum.Alarm_NoLicenceAlarm);
                    lookuptable.Add(typeof(data.objects.Alarm.TrunkGroupAlarm), SSIDecoderEnum.Alarm_TrunkGroupAlarm);
                    lookuptable.Add(typeof(data.objects.Alarm.TrunkChannelAlarm), SSIDecoderEnum.Alarm_TrunkChannelAlarm);
                    // Two levels of nesting still make one key, and the enum name joins the levels
                    // with underscores: Alarm.DuplicateEntries.DuplicateEntry maps to
                    // Alarm_DuplicateEntries_DuplicateEntry.
                    lookuptable.Add(typeof(data.objects.Alarm.DuplicateEntries.DuplicateEntry), SSIDecoderEnum.Alarm_DuplicateEntries_DuplicateEntry);
                    lookuptable.Add(typeof(data.objects.Alarm.DuplicateEntries.DuplicateSource), SSIDecoderEnum.Alarm_DuplicateEntries_DuplicateSource);
                    lookuptable.Add(typeof(data.objects.RoutingTable), SSIDecoderEnum.RoutingTable);
                    lookuptable.Add(typeof(data.objects.RoutingTable.Route), SSIDecoderEnum.RoutingTable_Route);
                    lookuptable.Add(typeof(data.objects.TrunkStatsTable), SSIDecoderEnum.TrunkStatsTable);
                    lookuptable.Add(typeof(data.objects.VPNInfo.Tunnel), SSIDecoderEnum.VPNInfo_Tunnel);
                    lookuptable.Add(typeof(data.objects.TraceEvent.TraceInfo), SSIDecoderEnum.TraceEvent_TraceInfo);
                    lookuptable.Add(typeof(data.objects.BaseGroup), SSIDecoderEnum.BaseGroup);
                    lookuptable.Add(typeof(data.objects.Alarm.ClockSourceAlarm), SSIDecoderEnum.Alarm_Clock_Source_Alarm);
                    lookuptable.Add(typeof(data.objects.Switch), SSIDecoderEnum.Switch);
                    lookuptable.Add(typeof(data.objects.ErrorRow), SSIDecoderEnum.ErrorRow);
                    lookuptable.Add(typeof(data.objects.InterfaceTable), SSIDecoderEnum.InterfaceTable);
                    lookuptable.Add(typeof(data.objects.ConferenceTable), SSIDecoderEnum.ConferenceTable);
                    lookuptable.Add(typeof(data.objects.Conference), SSIDecoderEnum.Conference);
                    lookuptable.Add(typeof(data.objects.RTPQoS), SSIDecoderEnum.RTPQOS);
                    lookuptable.Add(typeof(data.objects.Directory.DirectorySource), SSIDecoderEnum.Directory_DirectorySource);
                    // Set last, inside the lock, so the flag never reports a table that is only
                    // partly filled.
                    lookuptableInitialised = true;
                }
            }
        }


        /// <summary>
        /// Returns the enumeration registered for the exact Type in value, building the table on
        /// first use. For example, typeof(data.objects.Call) gives SSIDecoderEnum.Call, and
        /// typeof(string) gives SSIDecoderEnum.Unknown.
        /// </summary>
        public static SSIDecoderEnum TypeToEnumeration(Type value)
        {
            try
            {
                // Fast path without the lock: once the flag is true, no further calls to
                // InitialiseSSIDecoderLookup are made.
                if (!lookuptableInitialised)
                {
                    InitialiseSSIDecoderLookup();
                }
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown, so the lookup below still runs against
                // whatever entries were added before the failure. Types that were not added then
                // resolve to Unknown.
                Galdevia.Sbcc.EventLogging.TraceLogger.LogException(e);
            }

            // Hashtable compares keys with Type equality, so a derived or wrapper type that is not
            // listed does not match its base type. A null value makes ContainsKey throw
            // ArgumentNullException, and this method does not catch it.
            if (lookuptable.ContainsKey(value))
            {
                // Unboxes the stored object back to SSIDecoderEnum. Every stored value is an
                // SSIDecoderEnum, so the cast matches what was added.
                return (SSIDecoderEnum)lookuptable[value];
            }
            else
            {
                // Fallback for any Type not in the table, so callers get a value for every
                // non-null input instead of an exception.
                return SSIDecoderEnum.Unknown;
            }
        }
    }
}
