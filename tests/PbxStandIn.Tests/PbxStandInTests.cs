using System;
using System.IO;
using System.Threading;
using data;
using data.enums;
using data.objects;
using PbxStandIn;
using Xunit;
using Directory = data.objects.Directory;

// One class at a time: Mono 6.8 can crash when test threads load the same assemblies at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace PbxStandIn.Tests
{
    /// <summary>
    /// The PBX stand-in as the data package's own client sees it: main.Session logs in over TCP,
    /// requests the switch and decodes what the stand-in serves and plays into data.objects.
    /// </summary>
    public class PbxStandInTests
    {
        /// <summary>
        /// The server accepts only the user and password given here, which the tests pass to
        /// startOnline; distinct base ports keep the servers of different tests apart.
        /// </summary>
        private static PbxServer Start(int basePort, out PbxSystem system)
        {
            system = PbxSystem.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "pbx.conf"));
            PbxServer server = new PbxServer(system, "sbcc", "secret");
            server.Start(basePort, 0);
            return server;
        }

        /// <summary>
        /// Polls every 10 ms for up to 30 seconds and returns false on timeout, so each caller
        /// asserts the result. A NullReferenceException counts as not yet, since conditions reach
        /// into call data the session may not have received, such as a null from FindCall.
        /// </summary>
        private static bool WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < until)
            {
                try
                {
                    if (condition()) return true;
                }
                catch (NullReferenceException)
                {
                }
                Thread.Sleep(10);
            }
            return false;
        }

        /// <summary>The one call the switch lists, if any.</summary>
        private static Call FindCall(Switch sw)
        {
            UniqueCallList calls = sw.getAllCalls();
            // The call list may be null before any call is known; the first value of its map is
            // taken, so the result is only meaningful while at most one call exists.
            object[] infos = calls == null ? new object[0] : calls.getCallList().values().toArray();
            return infos.Length == 0 ? null : (Call)((UniqueCallList.CallInfo)infos[0]).getCall();
        }

        [Fact]
        public void Session_ReceivesTheConfiguredSystemAndAPlayedCall()
        {
            PbxSystem system;
            using (Start(9450, out system))
            {
                main.Session session = new main.Session(true, true, false, false);
                try
                {
                    // A successful log-in returns true; getSw then gives the switch as decoded
                    // from what the server sent.
                    Assert.True(session.startOnline("127.0.0.1", 9450, "sbcc", "secret", false, false, null));
                    Switch sw = session.getSw();
                    Assert.Equal("PBX-STANDIN", sw.getSwitchName().ToString());

                    ExtensionGroup extensions = ((PortGroup)sw.getPortGroups().get(PbxSystem.ExtensionPortGroup)).getExtensionsGroup();
                    Extension bob = ((ExtensionGroup.ExtensionEntry)extensions.getExtensions().get(1)).getExtensionInfo();
                    Assert.Equal("202", bob.getUserNumber().ToString());
                    Assert.Equal("Bob", bob.getUserName().ToString());

                    Directory.DirectoryEntry sales = sw.getDirectory().getDirectoryEntries().getElement(PbxSystem.HuntGroupIndexBase).getEntryInfo();
                    Assert.Equal("Sales", sales.getName().ToString());
                    Assert.Equal(DirectoryEntryTypeEnum.HUNT_GROUP, sales.getEntryType().getValue().getIntValue());
                    Directory.Member first = (Directory.Member)sales.getGroupMembers().getMembers().get(0);
                    // Group members hold references rather than entries; getReferencedObject
                    // resolves one into the directory entry it points to.
                    Directory.DirectoryEntry alice = (Directory.DirectoryEntry)sw.getReferencedObject(first.getMemberInfo());
                    Assert.Equal("Alice", alice.getName().ToString());

                    // A call arrives on the trunk, queues on the hunt group, is answered by its first member and cleared.
                    int id = 0;
                    // PlayCall gives the call's id only when it returns, so it runs on its own
                    // thread while the test watches each stage through the session, and id stays 0
                    // until then.
                    Thread play = new Thread(() => id = system.PlayCall(1500));
                    play.Start();
                    Assert.True(WaitFor(() => id != 0 || FindCall(sw) != null), "arrived");
                    Call call = FindCall(sw);
                    // The id is read while the call is still listed so it can be compared with the
                    // one PlayCall returns after the call has cleared.
                    int listed = call.getCallId().getIntValue();
                    Assert.Equal("Sales", call.getREnd().getQueueName().ToString());
                    Assert.Equal("Sales", call.getCallRoutingInfo().getFirstGroupTarget().ToString());
                    CallEnd.TrunkEntry trunk = (CallEnd.TrunkEntry)call.getIEnd().getTrunks().values().toArray()[0];
                    // The trunk entry on getIEnd's end holds a reference that must resolve to a
                    // TrunkChannel.
                    Assert.IsType<TrunkChannel>(sw.getReferencedObject(trunk.getTrunkChannel()));
                    // The users list on getREnd stays null until an agent is offered the call; the
                    // first user offered is expected to be 201.
                    Assert.True(WaitFor(() => FindCall(sw).getREnd().getUsers() != null), "ringing");
                    CallEnd.UserEntry agent = (CallEnd.UserEntry)FindCall(sw).getREnd().getUsers().values().toArray()[0];
                    Assert.Equal("201", agent.getUserNumber().ToString());
                    Assert.True(WaitFor(() => FindCall(sw).getREnd().getEndState().equals(CallPartyStateEnum.CONNECTED)), "answered");
                    Assert.True(WaitFor(() => FindCall(sw) == null), "cleared");
                    play.Join();
                    Assert.Equal(listed, id);
                }
                finally
                {
                    // Ending the session in finally closes the client even when an assertion
                    // fails, before the using block disposes the server.
                    session.end();
                }
            }
        }

        [Fact]
        public void Session_WithAWrongPasswordIsRefused()
        {
            PbxSystem system;
            using (Start(9460, out system))
            {
                main.Session session = new main.Session(true, true, false, false);
                try
                {
                    // A refused log-in surfaces as an SSACommException carrying
                    // INVALID_USER_OR_PASSWORD, not as a false return.
                    comm.SSACommException e = Assert.Throws<comm.SSACommException>(
                        () => session.startOnline("127.0.0.1", 9460, "sbcc", "wrong", false, false, null));
                    Assert.Equal(comm.SSACommException.INVALID_USER_OR_PASSWORD, e.getCode());
                }
                finally
                {
                    session.end();
                }
            }
        }

        [Fact]
        public void Commands_CarryTheirHmacAndLicenceRequestsAreRefused()
        {
            PbxSystem system;
            using (Start(9470, out system))
            {
                main.Session session = new main.Session(true, true, false, false);
                try
                {
                    Assert.True(session.startOnline("127.0.0.1", 9470, "sbcc", "secret", false, false, null));
                    // A command under the switch is executed (its HMAC checks out); a licence acquire is refused.
                    session.executeCommand(new Identifier(new[] { Switch.ID_TEST_ALARM }), 50);
                    // The acquire command is addressed by an identifier path from the switch
                    // through the licence info down to the installed licence at index 0; the
                    // server refuses it with INSUFFICIENT_PRIVILEGE.
                    comm.SSACommException e = Assert.Throws<comm.SSACommException>(() => session.executeCommand(
                        new Identifier(new[] { Switch.ID_LICENCE_INFO, LicenceInfo.ID_INSTALLED_LICENCES, 0, LicenceInfo.InstalledLicence.ID_ACQUIRE }), 50));
                    Assert.Equal(comm.SSACommException.INSUFFICIENT_PRIVILEGE, e.getCode());
                }
                finally
                {
                    session.end();
                }
            }
        }
    }
}
