/*
 * Exercises the session layer against SsiPeer, an in-process fake switch. The offline tests build
 * SSI messages with SsiPeer, store them as status files through ConfigFile, and replay them with
 * Session.startOffline. The online tests let SsiPeer serve the login handshake on loopback and
 * answer data requests. A RecordingListener installed with DataObject.SetDefaultListener collects
 * what decoded objects and the connection report, and the tests poll it, or private Session
 * fields, because those reports are shared across threads. Each online test uses its own base
 * port, and the peer listens on base port + 4. Finally blocks end the session and undo the
 * listener and files that the test set up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using data;
using data.objects;
using Directory = data.objects.Directory;
using Xunit;

namespace Data.Tests
{
    /// <summary>Records what the session and the decoded objects tell their listener.</summary>
    internal sealed class RecordingListener : DataObjectListener
    {
        /// <summary>
        /// Sources of dataUpdated events. The list is guarded by locking on itself, because
        /// WaitForUpdate reads it on the test thread while dataUpdated adds to it.
        /// </summary>
        public readonly List<object> Updated = new List<object>();
        /// <summary>
        /// Messages passed to connectionUpdate, such as "connected", "refused" and "resumed". Tests
        /// lock on this list before reading it.
        /// </summary>
        public readonly List<string> Connection = new List<string>();

        /// <summary>
        /// Only the event's source object is kept, so tests can match on its type.
        /// </summary>
        public void dataUpdated(DataObjectEvent e) { lock (Updated) { Updated.Add(e.source); } }

        /// <summary>
        /// Returning true reports that this listener wants child updates; advancedUpdateEnabled
        /// returns false, so advancedUpdate stays empty.
        /// </summary>
        public bool updateChilds() { return true; }

        public bool advancedUpdateEnabled() { return false; }

        public void advancedUpdate(DataObjectUpdates updates, DataObject updated) { }

        public void connectionUpdate(string connectionMessage, int condition) { lock (Connection) { Connection.Add(connectionMessage); } }

        public void errorUpdate(string ipAddress, string errorMessage, int condition) { }

        public void traceUpdate(string traceMessage, int condition) { }

        /// <summary>
        /// Polls every 20 ms for up to 30 s and returns true as soon as any recorded source
        /// satisfies match, or false on timeout. The predicate runs while the lock is held, so it
        /// must not block.
        /// </summary>
        public bool WaitForUpdate(Func<object, bool> match)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until)
            {
                lock (Updated)
                {
                    if (Updated.Exists(o => match(o)))
                    {
                        return true;
                    }
                }
                Thread.Sleep(20);
            }
            return false;
        }
    }

    /// <summary>The listener is process-wide, so the session tests run one at a time.</summary>
    [CollectionDefinition("session", DisableParallelization = true)]
    public class SessionCollection
    {
    }

    /// <summary>
    /// Joins SessionCollection, which disables parallel runs, because SetDefaultListener changes
    /// state that every DataObject shares.
    /// </summary>
    [Collection("session")]
    public class SessionTests
    {
        /// <summary>A switch with one extension on port group 1, hunt group "Sales" in the directory and call 4711.</summary>
        private static void WriteSwitch(SsiPeer p)
        {
            // Writes one message of type 1, encoded in 3 bits since the type is below 8. Each
            // Field(id) opens a level that a matching End closes. Field(id).Field(n) pairs put an
            // element at key n of a list, and the keys 1, 0, 5 and 7 are the ones the offline test
            // later reads back with get and getElement. The last End closes the message itself.
            p.Message(1)
                .Text(Switch.ID_SWITCH_NAME, "TestSwitch")
                .Time(Switch.ID_START_TIME, new DateTime(2026, 12, 13, 8, 0, 0))
                .UpTime(Switch.ID_SWITCH_UP_TIME, 60000)
                .Field(Switch.ID_PORT_GROUPS).Field(1)
                    .Field(PortGroup.ID_EXTENSION_GROUP)
                        .Field(ExtensionGroup.ID_EXTENSIONS).Field(0)
                            .Field(ExtensionGroup.ExtensionEntry.ID_EXTENSION_INFO)
                                .Keypad(Extension.ID_USER_NUMBER, "201")
                                .Text(Extension.ID_USER_NAME, "Alice")
                            .End()
                        .End().End()
                    .End()
                .End().End()
                .Field(Switch.ID_DIRECTORY_INFO)
                    .Field(Directory.ID_DIRECTORY_ENTRIES).Field(5)
                        .Field(Directory.DirectoryEntryInfo.ID_ENTRY_INFO)
                            .Keypad(Directory.DirectoryEntry.ID_NUMBER, "300")
                            .Text(Directory.DirectoryEntry.ID_NAME, "Sales")
                            .Number(Directory.DirectoryEntry.ID_ENTRY_TYPE, data.enums.DirectoryEntryTypeEnum.HUNT_GROUP)
                        .End()
                    .End().End()
                .End()
                .Field(Switch.ID_ALL_CALLS)
                    .Field(UniqueCallList.ID_CALL_LIST).Field(7)
                        .Field(UniqueCallList.CallInfo.ID_CALL_INFO)
                            .Number(Call.ID_CALL_ID, 4711)
                        .End()
                    .End().End()
                .End()
            .End();
        }

        /// <summary>
        /// Round-trips the switch through a status file: start-of-data with sequence 1, the message
        /// from WriteSwitch, then end-of-block, which pads to a whole byte.
        /// </summary>
        [Fact]
        public void StartOffline_ReplaysSnapshotFileIntoObjectsAndTellsListener()
        {
            // A Guid in "N" format keeps the temp file name unique across runs and parallel
            // processes.
            string path = Path.Combine(Path.GetTempPath(), "datatests_" + Guid.NewGuid().ToString("N") + ".ssh");
            SsiPeer peer = new SsiPeer();
            peer.StartOfData(1);
            WriteSwitch(peer);
            peer.EndOfBlock();
            peer.WriteSnapshotFile(path);

            RecordingListener listener = new RecordingListener();
            // The listener is installed before the session exists, so the objects decoded during
            // replay report to it.
            DataObject.SetDefaultListener(listener);
            main.Session session = new main.Session(true, true, false, false);
            try
            {
                Assert.True(session.startOffline(new java.io.File(path)));
                Switch sw = session.getSw();
                Assert.Equal("TestSwitch", sw.getSwitchName().ToString());

                // Key 1 is the one written with Field(1) under ID_PORT_GROUPS.
                PortGroup pg = (PortGroup)sw.getPortGroups().get(1);
                ExtensionGroup.ExtensionEntry entry = (ExtensionGroup.ExtensionEntry)pg.getExtensionsGroup().getExtensions().get(0);
                Assert.Equal("Alice", entry.getExtensionInfo().getUserName().ToString());

                Directory.DirectoryEntry group = sw.getDirectory().getDirectoryEntries().getElement(5).getEntryInfo();
                Assert.Equal("Sales", group.getName().ToString());
                // The entry type is compared as an int against the enum constant that WriteSwitch
                // encoded with Number.
                Assert.Equal(data.enums.DirectoryEntryTypeEnum.HUNT_GROUP, group.getEntryType().getValue().getIntValue());

                Call call = (Call)((UniqueCallList.CallInfo)sw.getAllCalls().getCallList().get(7)).getCall();
                Assert.Equal(4711, call.getCallId().getIntValue());

                // Update events are polled rather than checked once, since they need not be
                // recorded yet when startOffline returns.
                Assert.True(listener.WaitForUpdate(o => o is Extension));
                Assert.True(listener.WaitForUpdate(o => o is Switch));
            }
            finally
            {
                // Clearing the default listener keeps later tests from reporting into this test's
                // recorder.
                session.end();
                DataObject.SetDefaultListener(null);
                File.Delete(path);
            }
        }

        [Fact]
        public void StartOffline_FileThatCannotBeOpenedFailsAsCommError()
        {
            // The file sits inside a Guid-named directory that is never created, so opening it
            // fails and startOffline throws SSACommException.
            string path = Path.Combine(Path.GetTempPath(), "datatests_" + Guid.NewGuid().ToString("N"), "switch.ssh");
            main.Session session = new main.Session(true, true, false, false);
            try
            {
                Assert.Throws<comm.SSACommException>(() => session.startOffline(new java.io.File(path)));
            }
            finally
            {
                session.end();
            }
        }

        [Fact]
        public void ReplayLog_RewindToResumesAtTheReplayOffset()
        {
            // Checks that rewindTo takes an offset into the update data across all records, not
            // within one record.
            string path = Path.Combine(Path.GetTempPath(), "datatests_" + Guid.NewGuid().ToString("N") + ".slo");
            SsiPeer peer = new SsiPeer();
            peer.StartOfData(1).EndOfBlock();
            peer.WriteSnapshotFile(path);
            // A full update record (0xffff - 7 data bytes) and a second one; update byte i holds i % 251.
            sbyte[] updates = new sbyte[71000];
            for (int i = 0; i < updates.Length; i++)
            {
                // The sbyte cast wraps values above 127, so the pattern still repeats every 251
                // bytes.
                updates[i] = (sbyte)(i % 251);
            }
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite))
                {
                    // The writer opens on the stream after the snapshot that WriteSnapshotFile
                    // left there. The first record holds 0xffff - 7 = 65528 bytes and the second
                    // holds 71000 - 65528 = 5472.
                    util.ConfigFile log = new util.ConfigFile(fs, "rw");
                    log.openNewRecord(util.ConfigFile.RECORD_TYPE_UPDATEMESSAGES);
                    log.write(updates, 0, 0xffff - 7);
                    log.openNewRecord(util.ConfigFile.RECORD_TYPE_UPDATEMESSAGES);
                    log.write(updates, 0xffff - 7, updates.Length - (0xffff - 7));
                    log.close();

                    // The reader is built on the same FileStream the writer used.
                    util.ConfigFile replay = new util.ConfigFile(fs, "r");
                    sbyte[] read = new sbyte[4];
                    replay.rewindTo(100);
                    // readUpdateData returns the count read, here the full buffer of 4 bytes.
                    Assert.Equal(4, replay.readUpdateData(read, -1));
                    Assert.Equal(updates[100], read[0]);
                    // Offset 70000 lies in the second record. It should give 70000 % 251 = 222,
                    // read as sbyte -34. Offset 4472 counted from the start of the second record
                    // would give 4472 % 251 = 205 instead, so the assertion tells the two cases
                    // apart.
                    replay.rewindTo(70000);
                    Assert.Equal(4, replay.readUpdateData(read, -1));
                    Assert.Equal(updates[70000], read[0]);
                }
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void StatusFileThatCannotBeReadIsNotReportedValid()
        {
            // getFileTestResult gives 0 for a readable status file and -2 both for a stream that
            // cannot be read and for a null stream.
            string path = Path.Combine(Path.GetTempPath(), "datatests_" + Guid.NewGuid().ToString("N") + ".ssh");
            new SsiPeer().StartOfData(1).EndOfBlock().WriteSnapshotFile(path);
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    Assert.Equal(0, new util.ConfigFile(fs, "r").getFileTestResult());
                }
                // The file is opened write-only, so ConfigFile cannot read the header it tests.
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Write))
                {
                    Assert.Equal(-2, new util.ConfigFile(fs, "r").getFileTestResult());
                }
                Assert.Equal(-2, new util.ConfigFile((Stream)null, "r").getFileTestResult());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void StartOnline_LogsInWithHmacAndDecodesTheInitialData()
        {
            // Serve(9200, ...) listens on 9204. Each data request is answered with a block holding
            // message 0, which sets the switch name to "Online".
            RecordingListener listener = new RecordingListener();
            DataObject.SetDefaultListener(listener);
            using (SsiPeer peer = new SsiPeer())
            {
                peer.Serve(9200, "secret", answer => answer.Message(0).Text(Switch.ID_SWITCH_NAME, "Online").End());
                main.Session session = new main.Session(true, true, false, false);
                try
                {
                    // The password matches the one given to Serve, so the peer's HMAC-SHA1 check
                    // succeeds and ResponseValid becomes true.
                    Assert.True(session.startOnline("127.0.0.1", 9200, "sbcc", "secret", false, false, null));
                    Assert.Equal("sbcc", peer.LoginUser);
                    Assert.True(peer.ResponseValid);
                    Assert.Contains("connected", listener.Connection);
                    // The first request's type is the top 6 bits of its first byte, matching the
                    // 6-bit type that SsiPeer strips when it parses requests.
                    Assert.Equal("Online", session.getSw().getSwitchName().ToString());
                    // The first request monitors the switch's base identifiers (type 33).
                    Assert.Equal(33, (peer.Requests[0][0] & 0xFF) >> 2);
                }
                finally
                {
                    session.end();
                    DataObject.SetDefaultListener(null);
                }
            }
        }

        [Fact]
        public void Snapshot_FileThatCannotBeOpenedFailsTheRequest()
        {
            // Uses base port 9190, so the peer listens on 9194, apart from the other online tests.
            using (SsiPeer peer = new SsiPeer())
            {
                peer.Serve(9190, "secret", answer => answer.Message(0).Text(Switch.ID_SWITCH_NAME, "Online").End());
                main.Session session = new main.Session(true, true, false, false);
                string path = Path.Combine(Path.GetTempPath(), "datatests_" + Guid.NewGuid().ToString("N"), "switch.ssh");
                try
                {
                    Assert.True(session.startOnline("127.0.0.1", 9190, "sbcc", "secret", false, false, null));
                    // The snapshot path lies in a directory that does not exist, so the request
                    // fails at once with SSACommException.
                    Assert.Throws<comm.SSACommException>(() => session.retrieveFullDataSnapshot(100, new java.io.File(path), false, null));
                }
                finally
                {
                    session.end();
                }
            }
        }

        [Fact]
        public void Logging_FileThatCannotBeOpenedFailsTheRequest()
        {
            using (SsiPeer peer = new SsiPeer())
            {
                peer.Serve(9191, "secret", answer => answer.Message(0).Text(Switch.ID_SWITCH_NAME, "Online").End());
                main.Session session = new main.Session(true, true, false, false);
                string path = Path.Combine(Path.GetTempPath(), "datatests_" + Guid.NewGuid().ToString("N"), "switch.slo");
                // Reads private Session fields by name. If either field is renamed, GetField
                // returns null and the later GetValue calls throw.
                FieldInfo error = typeof(main.Session).GetField("lastSnapshotError", BindingFlags.NonPublic | BindingFlags.Instance);
                FieldInfo mode = typeof(main.Session).GetField("capture_mode", BindingFlags.NonPublic | BindingFlags.Instance);
                try
                {
                    Assert.True(session.startOnline("127.0.0.1", 9191, "sbcc", "secret", false, false, null));
                    // logging does not throw here; the open failure surfaces later on the logging
                    // thread, so the test polls lastSnapshotError for up to 10 s.
                    session.logging(0, new java.io.File(path), false, null);
                    // The logging thread keeps the request's failure; logging is not left started.
                    Assert.True(WaitFor(() => error.GetValue(session) != null, 10));
                    Assert.Equal(0, (int)mode.GetValue(session));
                }
                finally
                {
                    session.end();
                }
            }
        }

        /// <summary>
        /// Evaluates condition on the caller's thread every 20 ms until it holds or the time runs
        /// out (30 s by default). It returns false on timeout instead of throwing, so callers wrap
        /// it in Assert.True.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < until)
            {
                if (condition())
                {
                    return true;
                }
                Thread.Sleep(20);
            }
            return false;
        }

        [Fact]
        public void Online_SilentSwitchIsRefusedAndResumesWithItsNextUpdate()
        {
            RecordingListener listener = new RecordingListener();
            DataObject.SetDefaultListener(listener);
            using (SsiPeer peer = new SsiPeer())
            {
                // The empty reply still answers each request with a start-of-data and end-of-block
                // pair, but after that the switch sends nothing, which lets the refuse timeout
                // expire.
                peer.Serve(9220, "secret", answer => { });
                main.Session session = new main.Session(true, true, false, false);
                try
                {
                    Assert.True(session.startOnline("127.0.0.1", 9220, "sbcc", "secret", false, false, null));
                    // The read under way keeps the default refuse timeout of 15 s.
                    Assert.True(WaitFor(() => { lock (listener.Connection) { return listener.Connection.Contains("refused"); } }, 60));

                    // An unsolicited update sits outside any block, so Pad fills its last byte
                    // before it is written on the stream that Serve kept after login.
                    byte[] update = new SsiPeer().Message(0).Text(Switch.ID_SWITCH_NAME, "Resumed").End().Pad().ToBytes();
                    peer.Client.Write(update, 0, update.Length);
                    Assert.True(WaitFor(() => { lock (listener.Connection) { return listener.Connection.Contains("resumed"); } }));
                    // The name is checked for null first, because the condition may run before any
                    // name has been decoded.
                    Assert.True(WaitFor(() => session.getSw().getSwitchName() != null && session.getSw().getSwitchName().ToString() == "Resumed"));
                }
                finally
                {
                    session.end();
                    DataObject.SetDefaultListener(null);
                }
            }
        }

        [Fact]
        public void StartOnline_WrongPasswordIsRefusedAsInvalidUser()
        {
            using (SsiPeer peer = new SsiPeer())
            {
                // Serve checks the HMAC against "secret" while the client signs with "wrong", so
                // the peer sends a Result with cause 100 and stops serving.
                peer.Serve(9210, "secret", answer => { });
                main.Session session = new main.Session(true, true, false, false);
                try
                {
                    comm.SSACommException e = Assert.Throws<comm.SSACommException>(
                        () => session.startOnline("127.0.0.1", 9210, "sbcc", "wrong", false, false, null));
                    Assert.Equal(comm.SSACommException.INVALID_USER_OR_PASSWORD, e.getCode());
                    Assert.False(peer.ResponseValid);
                }
                finally
                {
                    session.end();
                }
            }
        }

        [Fact]
        public void Online_CancelDuringLoginLetsTheConnectionStartAgain()
        {
            // Port 9234 is the SSI port for base 9230. The listener accepts the connection but
            // never sends Access Ready, so the login stays pending.
            System.Net.Sockets.TcpListener silentSwitch = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 9234);
            silentSwitch.Start();
            comm.OnlineConnection connection = new comm.OnlineConnection("127.0.0.1", 9230, "sbcc", "secret", false, false, null);
            try
            {
                connection.start();
                // Accepting here shows that start reached the port before the test cancels.
                using (System.Net.Sockets.TcpClient accepted = silentSwitch.AcceptTcpClient())
                {
                    Thread.Sleep(200);
                    connection.cancel();
                    // start is retried until it no longer throws SSACommException, which shows
                    // that cancel released the connection for a new start.
                    Assert.True(WaitFor(() => { try { connection.start(); return true; } catch (comm.SSACommException) { return false; } }));
                }
            }
            finally
            {
                // Cancelling again and stopping the listener frees port 9234 whether or not the
                // assertions passed.
                connection.cancel();
                silentSwitch.Stop();
            }
        }
    }
}
