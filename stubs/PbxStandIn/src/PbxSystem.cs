// Stand-in for the PBX (a device, not rebuilt): the small system it serves, read from a config
// file (switch, extensions, hunt groups with members, a trunk), kept as the switch's status tree,
// and the calls it plays through that system.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using data.enums;
using data.objects;
using Directory = data.objects.Directory;

namespace PbxStandIn
{
    public sealed class PbxSystem
    {
        public const int ExtensionPortGroup = 1, TrunkPortGroup = 2, HuntGroupIndexBase = 100;

        public string Name = "PBX";
        public string Address = "127.0.0.1";
        public string Version = "11.0.0 build 1";
        public string Mac = "00E007010203";
        public readonly List<string[]> Extensions = new List<string[]>();   // number, name
        public readonly List<string[]> HuntGroups = new List<string[]>();   // number, name, member numbers...
        public int Channel = 1;
        public string CallerId = "01234567890";

        /// <summary>The status tree below the switch; guarded by itself.</summary>
        public readonly Node Root = new Node();
        /// <summary>A whole second: the start time travels in whole seconds, the up time in milliseconds.</summary>
        private readonly DateTime started = new DateTime(DateTime.Now.Ticks / TimeSpan.TicksPerSecond * TimeSpan.TicksPerSecond);
        /// <summary>Call ids go on from the time of day the stand-in started (a hundred a second), so a restarted stand-in
        /// does not reuse the ids of calls a client still holds (the DataAnalyser keeps a cleared call's id three minutes).</summary>
        private int lastCall = (int)DateTime.Now.TimeOfDay.TotalSeconds * 100;

        /// <summary>Hands each change on (message type, path, node), e.g. to the connected clients.</summary>
        public event Action<int, int[], Node> Changed;

        /// <summary>
        /// Reads lines "switch NAME [ADDRESS]", "extension NUMBER NAME", "huntgroup NUMBER NAME MEMBER...",
        /// "trunk CHANNEL CALLERID"; '#' starts a comment.
        /// </summary>
        public static PbxSystem Load(string path)
        {
            PbxSystem system = new PbxSystem();
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Split('#')[0].Trim();
                if (line.Length == 0) continue;
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                switch (words[0].ToLowerInvariant())
                {
                    case "switch": system.Name = words[1]; if (words.Length > 2) system.Address = words[2]; break;
                    case "extension": system.Extensions.Add(new[] { words[1], words[2] }); break;
                    case "huntgroup": system.HuntGroups.Add(words.Skip(1)); break;
                    case "trunk": system.Channel = int.Parse(words[1]); if (words.Length > 2) system.CallerId = words[2]; break;
                    default: throw new FormatException("unknown line: " + raw);
                }
            }
            system.Build();
            return system;
        }

        private void Build()
        {
            Root.Text(Switch.ID_SWITCH_NAME, Name)
                .Address(Switch.ID_SWITCH_ADDRESS, Address)
                .Time(Switch.ID_START_TIME, started)
                .UpTime(Switch.ID_SWITCH_UP_TIME, UpTime)
                .Number(Switch.ID_TOTAL_EXTENSIONS, Extensions.Count)
                .Number(Switch.ID_TOTAL_TRUNKS, 1);
            Node ports = Root.Child(Switch.ID_PORT_GROUPS);
            Node extensions = ports.Child(ExtensionPortGroup).Child(PortGroup.ID_EXTENSION_GROUP).Child(ExtensionGroup.ID_EXTENSIONS);
            Node entries = Root.Child(Switch.ID_DIRECTORY_INFO).Child(Directory.ID_DIRECTORY_ENTRIES);
            // Each user is logged on at the extension of its number (the entry's default number), idle since the start.
            for (int i = 0; i < Extensions.Count; i++)
            {
                extensions.Child(i).Keypad(ExtensionGroup.ExtensionEntry.ID_DEFAULT_NUMBER, Extensions[i][0])
                    .Child(ExtensionGroup.ExtensionEntry.ID_EXTENSION_INFO)
                    .Keypad(Extension.ID_USER_NUMBER, Extensions[i][0])
                    .Text(Extension.ID_USER_NAME, Extensions[i][1])
                    .Number(Extension.ID_IDLE_EXTENSION_STATE, IdleExtensionStateEnum.NORMAL)
                    .UpTime(Extension.ID_IDLE_ENTRY_TIME, () => 0)
                    .Number(Extension.ID_DND_STATUS, OffOnEnum.OFF)
                    .Number(Extension.ID_CONNECTED_DEVICE, SetTypeEnum._4610);
                entries.Child(i).Child(Directory.DirectoryEntryInfo.ID_ENTRY_INFO)
                    .Keypad(Directory.DirectoryEntry.ID_NUMBER, Extensions[i][0])
                    .Text(Directory.DirectoryEntry.ID_NAME, Extensions[i][1])
                    .Number(Directory.DirectoryEntry.ID_ENTRY_TYPE, DirectoryEntryTypeEnum.USER);
            }
            // Hunt group members are agents (CSR) on their extension and directory entry; the groups are agent groups (CSR).
            foreach (string[] group in HuntGroups)
            {
                for (int m = 2; m < group.Length; m++)
                {
                    int index = ExtensionIndex(group[m]);
                    extensions.Child(index).Child(ExtensionGroup.ExtensionEntry.ID_EXTENSION_INFO).Flag(Extension.ID_CSR, true);
                    entries.Child(index).Child(Directory.DirectoryEntryInfo.ID_ENTRY_INFO).Flag(Directory.DirectoryEntry.ID_CSR, true);
                }
            }
            for (int h = 0; h < HuntGroups.Count; h++)
            {
                Node group = entries.Child(HuntGroupIndexBase + h).Child(Directory.DirectoryEntryInfo.ID_ENTRY_INFO)
                    .Keypad(Directory.DirectoryEntry.ID_NUMBER, HuntGroups[h][0])
                    .Text(Directory.DirectoryEntry.ID_NAME, HuntGroups[h][1])
                    .Number(Directory.DirectoryEntry.ID_ENTRY_TYPE, DirectoryEntryTypeEnum.HUNT_GROUP)
                    .Number(Directory.DirectoryEntry.ID_SERVICE_MODE, DirectoryEntryServiceModeEnum.IN_SERVICE)
                    .Flag(Directory.DirectoryEntry.ID_CSR, true);
                Node members = group.Child(Directory.DirectoryEntry.ID_GROUP_MEMBERS).Child(Directory.GroupMembership.ID_MEMBERS);
                for (int m = 2; m < HuntGroups[h].Length; m++)
                {
                    members.Child(m - 2)
                        .Reference(Directory.Member.ID_MEMBER_INFO, Switch.ID_DIRECTORY_INFO, Directory.ID_DIRECTORY_ENTRIES, ExtensionIndex(HuntGroups[h][m]), Directory.DirectoryEntryInfo.ID_ENTRY_INFO)
                        .Flag(Directory.Member.ID_ACTIVE, true);
                }
            }
            // An analogue trunk group with one channel.
            Node trunks = ports.Child(TrunkPortGroup).Flag(PortGroup.ID_ANALOGUE_TRUNK_GROUP, true).Child(PortGroup.ID_TRUNK_GROUP)
                .Number(TrunkGroup.ID_TRUNK_NUMBER, 1);
            trunks.Child(TrunkGroup.ID_CHANNEL_INFO_LIST).Child(Channel).Child(TrunkChannelList.TrunkChannelEntry.ID_CHANNEL_INFO)
                .Number(data.objects.TrunkChannel.ID_TRUNK_NUMBER, Channel);
        }

        public long UpTime() { return (long)(DateTime.Now - started).TotalMilliseconds; }

        private int ExtensionIndex(string number)
        {
            int i = Extensions.FindIndex(e => e[0] == number);
            if (i < 0) throw new FormatException("hunt group member " + number + " is no extension");
            return i;
        }

        /// <summary>
        /// Applies a change to the tree and hands it on, after the switch's up time: the client times each change
        /// by the switch's clock (start time + the up time last received).
        /// </summary>
        public void Update(int[] path, Node change)
        {
            lock (Root)
            {
                if (path[0] != Switch.ID_SWITCH_UP_TIME)
                {
                    Node tick = new Node();
                    tick.Value = b => new data.basictypes.SwitchTime(UpTime()).encode(b);
                    Update(new[] { Switch.ID_SWITCH_UP_TIME }, tick);
                }
                Node parent = Root.Find(new ArraySegment<int>(path, 0, path.Length - 1));
                if (change.Value == null && change.Children.Count == 0)
                {
                    if (parent != null) parent.Children.Remove(path[path.Length - 1]);
                }
                else
                {
                    Node n = Root;
                    foreach (int key in path) n = n.Child(key);
                    n.Merge(change);
                }
                Action<int, int[], Node> changed = Changed;
                if (changed != null)
                {
                    changed(change.Value != null ? Messages.SingleFieldValue
                        : change.Children.Count == 0 ? Messages.FieldDeleted : Messages.StructuredFieldValues, path, change);
                }
            }
        }

        /// <summary>
        /// Plays a call through the system: it arrives on the trunk for the first hunt group and
        /// queues there (listed among the active calls until cleared), rings the group's first
        /// member (the call on a call appearance of the member's extension), is answered, and is
        /// cleared (the extension idle again); one step every stepMillis. Returns the call id.
        /// </summary>
        public int PlayCall(int stepMillis)
        {
            int id = Interlocked.Increment(ref lastCall);
            string[] group = HuntGroups[0];
            int index = ExtensionIndex(group[2]);
            string[] agent = Extensions[index];
            int[] extension = { Switch.ID_PORT_GROUPS, ExtensionPortGroup, PortGroup.ID_EXTENSION_GROUP, ExtensionGroup.ID_EXTENSIONS,
                index, ExtensionGroup.ExtensionEntry.ID_EXTENSION_INFO };
            int[] appearance = { Switch.ID_PORT_GROUPS, ExtensionPortGroup, PortGroup.ID_EXTENSION_GROUP, ExtensionGroup.ID_EXTENSIONS,
                index, ExtensionGroup.ExtensionEntry.ID_EXTENSION_INFO, Extension.ID_APPEARANCE_AND_OR_CALL_LIST, 0 };
            int[] path = { Switch.ID_ALL_CALLS, UniqueCallList.ID_CALL_LIST, id, UniqueCallList.CallInfo.ID_CALL_INFO };
            Node call = new Node()
                .Number(Call.ID_CALL_ID, id)
                .Keypad(Call.ID_CALLER_ID, CallerId)
                .Keypad(Call.ID_NUMBER_DIALED, group[0])
                .UpTime(Call.ID_CALL_CREATION_TIME, UpTime);
            call.Child(Call.ID_I_END)
                .Number(CallEnd.ID_END_TYPE, CallPartyTypeEnum.TRUNK)
                .Number(CallEnd.ID_END_STATE, CallPartyStateEnum.FREE_RING_BACK)
                .Child(CallEnd.ID_TRUNK_LIST).Child(0)
                    .Reference(CallEnd.TrunkEntry.ID_TRUNK_CHANNEL, Switch.ID_PORT_GROUPS, TrunkPortGroup, PortGroup.ID_TRUNK_GROUP,
                        TrunkGroup.ID_CHANNEL_INFO_LIST, Channel, TrunkChannelList.TrunkChannelEntry.ID_CHANNEL_INFO);
            call.Child(Call.ID_R_END)
                .Number(CallEnd.ID_END_TYPE, CallPartyTypeEnum.QUEUE)
                .Keypad(CallEnd.ID_QUEUE_NUMBER, group[0])
                .Text(CallEnd.ID_QUEUE_NAME, group[1])
                .Number(CallEnd.ID_END_STATE, CallPartyStateEnum.QUEUEING);
            call.Child(Call.ID_CALL_ROUTING_INFO)
                .Text(CallRoutingInfo.ID_FIRST_GROUP_TARGET, group[1])
                .Text(CallRoutingInfo.ID_LAST_GROUP_TARGET, group[1])
                .Number(CallRoutingInfo.ID_TARGETTING_COUNT, 1);
            // The switch's active calls list each call in progress by a reference to it; the entry goes out before the
            // call, so a client never holds the call while the list lacks it (its clean-up would clear it).
            int[] active = { Switch.ID_ACTIVE_CALLS, CallList.ID_CALL_LIST, id };
            Update(active, new Node().Reference(CallList.CallInfo.ID_CALL_INFO, path));
            Update(path, call);

            Thread.Sleep(stepMillis);
            // The call rings on the first call appearance of the agent's extension, before the call's end names the agent.
            Update(appearance, new Node()
                .Number(Extension.AppearanceAndOrCall.ID_BUTTON, 1)
                .Number(Extension.AppearanceAndOrCall.ID_BUTTON_TYPE, KLPButtonTypeEnum.CA)
                .Reference(Extension.AppearanceAndOrCall.ID_CALL, path));
            Node ringing = new Node();
            ringing.Child(Call.ID_R_END)
                .Number(CallEnd.ID_END_TYPE, CallPartyTypeEnum.USER)
                .Number(CallEnd.ID_END_STATE, CallPartyStateEnum.ALERTING)
                .Child(CallEnd.ID_USER_LIST).Child(0)
                    .Keypad(CallEnd.UserEntry.ID_USER_NUMBER, agent[0])
                    .Text(CallEnd.UserEntry.ID_USER_NAME, agent[1]);
            Update(path, ringing);

            Thread.Sleep(stepMillis);
            Node answered = new Node();
            answered.Child(Call.ID_R_END).Number(CallEnd.ID_END_STATE, CallPartyStateEnum.CONNECTED);
            answered.Child(Call.ID_I_END).Number(CallEnd.ID_END_STATE, CallPartyStateEnum.CONNECTED);
            answered.Keypad(Call.ID_CONNECTED_ID, agent[0]);
            Update(path, answered);

            Thread.Sleep(stepMillis);
            // Cleared: the call's ends go (the client decodes the end of the call from their deletes), then its entries.
            Update(new[] { Switch.ID_ALL_CALLS, UniqueCallList.ID_CALL_LIST, id, UniqueCallList.CallInfo.ID_CALL_INFO, Call.ID_I_END }, new Node());
            Update(new[] { Switch.ID_ALL_CALLS, UniqueCallList.ID_CALL_LIST, id, UniqueCallList.CallInfo.ID_CALL_INFO, Call.ID_R_END }, new Node());
            Update(active, new Node());
            Update(new[] { Switch.ID_ALL_CALLS, UniqueCallList.ID_CALL_LIST, id }, new Node());
            // The call appearance goes from the agent's extension, which is idle from now.
            Update(appearance, new Node());
            long idle = UpTime();
            Update(extension, new Node()
                .Number(Extension.ID_IDLE_EXTENSION_STATE, IdleExtensionStateEnum.NORMAL)
                .UpTime(Extension.ID_IDLE_ENTRY_TIME, () => idle));
            return id;
        }
    }

    internal static class ArrayExtensions
    {
        public static string[] Skip(this string[] a, int n)
        {
            string[] r = new string[a.Length - n];
            Array.Copy(a, n, r, 0, r.Length);
            return r;
        }
    }
}
