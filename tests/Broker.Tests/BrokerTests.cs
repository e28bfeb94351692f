/*
 * Integration tests of the wallboard message broker site. BrokerSite starts the site on port 9701
 * once for the class, and stops it at the end. Wallboard plays a wallboard on a polling duplex WCF
 * session to MessageService.svc and queues every message the broker pushes to it. Each test
 * inserts wallboard and message rows, connects wallboards, then sends an instant message through
 * MessageExchange.svc or runs the task scheduler program, and waits up to DeliveryTimeoutMs for
 * what arrives. BrokerTests records every wallboard id it creates, so Dispose removes their
 * messages and definitions after each test.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Xunit;

namespace Broker.Tests
{
    /// <summary>The broker site (Galdevia.SBCC.WallboardMessageBroker.BusinessLogic/web) on port 9701, started once for the tests of this class.</summary>
    public sealed class BrokerSite : IDisposable
    {
        internal const int Port = 9701;
        internal static readonly string Url = "http://127.0.0.1:" + Port;

        public BrokerSite()
        {
            // The default is two concurrent connections per host in a non-ASP.NET process; several
            // polling sessions plus sender calls to the one broker host would otherwise queue
            // behind one another.
            ServicePointManager.DefaultConnectionLimit = 50;
            // The environment variable makes Mono write event log entries as local files under
            // TestHost.EventLogDir, where EventLogText can read them afterwards; the script is
            // given up to 120 seconds.
            TestHost.Run("bash", "scripts/site.sh Galdevia.SBCC.WallboardMessageBroker.BusinessLogic/web " + Port, "MONO_EVENTLOG_TYPE=local:" + TestHost.EventLogDir, 120000);
            // A poll that reaches the .svc while Mono is starting the service can go unanswered: a GET starts it first.
            try { new WebClient().DownloadString(Url + "/MessageService.svc"); }
            catch (WebException) { }
        }

        public void Dispose()
        {
            TestHost.Run("bash", "scripts/site.sh Galdevia.SBCC.WallboardMessageBroker.BusinessLogic/web " + Port + " stop", null, 30000);
        }
    }

    /// <summary>A wallboard as the broker sees it: a polling duplex session to MessageService.svc.</summary>
    internal sealed class Wallboard : IMessageServiceCallbackContract, IDisposable
    {
        /// <summary>
        /// Filled by BeginSendToClient on the thread WCF uses for callbacks and drained by Next on
        /// the test thread, so it needs a thread-safe collection.
        /// </summary>
        private readonly BlockingCollection<DuplexMessage> m_received = new BlockingCollection<DuplexMessage>();
        private readonly DuplexChannelFactory<IMessageServiceContract> m_factory;
        internal readonly IMessageServiceContract Broker;

        internal Wallboard() : this(BrokerSite.Url)
        {
        }

        internal Wallboard(string brokerUrl)
        {
            // The binding elements go in this order: polling duplex protocol, then binary
            // encoding, with the HTTP transport last, as WCF requires for a custom binding.
            Binding binding = new CustomBinding(new PollingDuplexBindingElement(), new BinaryMessageEncodingBindingElement(), new HttpTransportBindingElement());
            // InstanceContext(this) makes this object the receiver of the broker's callbacks
            // through BeginSendToClient.
            m_factory = new DuplexChannelFactory<IMessageServiceContract>(new InstanceContext(this), binding, new EndpointAddress(brokerUrl + "/MessageService.svc"));
            Broker = m_factory.CreateChannel();
        }

        /// <summary>
        /// Delivery completes synchronously: the message is queued, the callback gets an already
        /// completed task, and that task is returned, so EndSendToClient has nothing left to do.
        /// </summary>
        public IAsyncResult BeginSendToClient(DuplexMessage msg, AsyncCallback acb, object state)
        {
            m_received.Add(msg);
            IAsyncResult done = System.Threading.Tasks.Task.FromResult(0);
            if (acb != null) acb(done);
            return done;
        }

        public void EndSendToClient(IAsyncResult iar)
        {
        }

        /// <summary>The next message of the given type, skipping others; null when none comes in time.</summary>
        internal T Next<T>(int timeoutMs) where T : DuplexMessage
        {
            // The deadline is computed once, so each TryTake waits only for the time left; for
            // example, with 40000 ms and 15 s spent skipping other messages, the next wait is
            // 25000 ms.
            DateTime end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            DuplexMessage message;
            // Math.Max clamps a passed deadline to 0, because TryTake rejects any negative timeout
            // other than -1; skipped messages are taken off the queue for good, so a later Next
            // will not see them.
            while (m_received.TryTake(out message, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)))
            {
                if (message is T) return (T)message;
            }
            return null;
        }

        public void Dispose()
        {
            // Abort drops the session at once rather than closing it with the broker.
            m_factory.Abort();
        }
    }

    public class BrokerTests : IClassFixture<BrokerSite>, IDisposable
    {
        private const int DeliveryTimeoutMs = 40000;
        private readonly System.Collections.Generic.List<int> m_wallboards = new System.Collections.Generic.List<int>();

        private int NewWallboard()
        {
            // A GUID makes the name unique per test; the returned id is kept so Dispose can remove
            // the row and its messages.
            m_wallboards.Add(Convert.ToInt32(TestHost.Scalar(
                "INSERT INTO tblWallboardDefinition (WallboardName, UserID, ViewID, WallboardDefinition) VALUES (@p0, 0, 0, '') RETURNING WallboardID",
                "BrokerTests-" + Guid.NewGuid().ToString("N"))));
            return m_wallboards[m_wallboards.Count - 1];
        }

        public void Dispose()
        {
            // Messages are deleted before the definitions they refer to through
            // WallboardDefinitionID; ANY(@p0) matches every id in the passed array.
            TestHost.Scalar("DELETE FROM tblWallboardMessage WHERE WallboardDefinitionID = ANY(@p0)", m_wallboards.ToArray());
            TestHost.Scalar("DELETE FROM tblWallboardDefinition WHERE WallboardID = ANY(@p0)", m_wallboards.ToArray());
        }

        private static int NewMessage(int wallboardId, string text, DateTime expiry)
        {
            // Apart from the text and the ExpiryDate, every message gets the same fixed fields, so
            // the tests tell messages apart only by their expiry.
            return Convert.ToInt32(TestHost.Scalar(
                "INSERT INTO tblWallboardMessage (WallboardDefinitionID, WallboardTaskName, WallboardMessage, Frequency, StartTime, EndTime, "
                + "ExpiryDate, WeeklyDayOfWeek, MonthlyOption, MonthlyDayOfMonth, MonthlyOccurence, MonthlyDayOfWeek, UserId, MessageColour) "
                + "VALUES (@p0, 'BrokerTests task', @p1, 1, '00:00', '23:59', @p2, 0, 0, 1, 0, 0, 0, 'Red') RETURNING WallboardMessageID",
                wallboardId, text, expiry));
        }

        /// <summary>
        /// current is null when no MessageList arrives within DeliveryTimeoutMs; callers assert on
        /// it when they need it.
        /// </summary>
        private static Wallboard Connect(int wallboardId, out MessageList current)
        {
            Wallboard wallboard = new Wallboard();
            wallboard.Broker.SendToService(new ConnectMessage { WallboardId = wallboardId });
            current = wallboard.Next<MessageList>(DeliveryTimeoutMs);
            return wallboard;
        }

        private static IMessageExchange Sender()
        {
            // Every call builds a new factory and channel with plain WSHttp and no security.
            return new ChannelFactory<IMessageExchange>(new WSHttpBinding(SecurityMode.None), new EndpointAddress(BrokerSite.Url + "/MessageExchange.svc")).CreateChannel();
        }

        private static int RunTaskScheduler(string messageId, string printerDiscoveryUrl)
        {
            string config = TestHost.ConfigXml(
                TestHost.Setting("WallboardMessageBrokerAddress", BrokerSite.Url + "/MessageExchange.svc")
                + TestHost.Setting("PrinterWebServiceAddress", printerDiscoveryUrl));
            // The scheduler runs with up to 120 seconds to finish; the task name
            // CCRWallboardMessage and the id given here are what the delete request in the
            // expired-message test must echo.
            return TestHost.RunToEnd(TestHost.Program("SBCCWallboardMessageTaskScheduler/bin/SBCCWallboardMessageTaskScheduler.exe", config,
                "CCRWallboardMessage " + messageId), 120000);
        }

        [Fact]
        public void ConnectedWallboardGetsItsCurrentMessagesAndAnInstantMessage()
        {
            int wallboardId = NewWallboard();
            // One message expires a day from now and one expired a day ago, so the MessageList
            // shows whether the broker filters by expiry.
            int current = NewMessage(wallboardId, "current message", DateTime.Now.AddDays(1));
            NewMessage(wallboardId, "expired message", DateTime.Now.AddDays(-1));

            MessageList list;
            using (Wallboard wallboard = Connect(wallboardId, out list))
            {
                Assert.NotNull(list);
                Assert.Equal(wallboardId, list.WallboardId);
                Assert.Equal(new[] { current }, list.WallboardMessages.Select(m => m.WallboardMessageId).ToArray());

                Sender().SendInstantMessage(new WallboardMessage { WallboardDefinitionId = wallboardId, WallboardMessageText = "instant text", WallboardName = "BrokerTests" });

                InstantMessage instant = wallboard.Next<InstantMessage>(DeliveryTimeoutMs);
                Assert.NotNull(instant);
                Assert.Equal("instant text", instant.Message.WallboardMessageText);
                Assert.True(instant.Message.InstantMessage);
                Assert.False(string.IsNullOrEmpty(instant.Message.Guid));
                // The instant message carries the same session id as the MessageList the broker
                // sent on connect.
                Assert.Equal(list.SessionId, instant.SessionId);
            }
        }

        [Fact]
        public void TaskSchedulerSendsTheStoredMessageToEveryWallboardShowingIt()
        {
            int wallboardId = NewWallboard();
            int otherWallboardId = NewWallboard();
            int messageId = NewMessage(wallboardId, "scheduled text", DateTime.Now.AddDays(1));

            MessageList list;
            using (Wallboard first = Connect(wallboardId, out list))
            using (Wallboard second = Connect(wallboardId, out list))
            using (Wallboard other = Connect(otherWallboardId, out list))
            {
                // No listener runs on port 9702 in this test; the scheduler still has to exit with
                // 0.
                Assert.Equal(0, RunTaskScheduler(messageId.ToString(), "http://127.0.0.1:9702/SBCCPrinterDiscovery"));

                foreach (Wallboard wallboard in new[] { first, second })
                {
                    ScheduledMessage scheduled = wallboard.Next<ScheduledMessage>(DeliveryTimeoutMs);
                    Assert.NotNull(scheduled);
                    Assert.Equal(messageId, scheduled.Message.WallboardMessageId);
                    Assert.Equal("scheduled text", scheduled.Message.WallboardMessageText);
                    Assert.False(scheduled.Message.InstantMessage);
                }
                // The wallboard not showing the message must receive nothing within two seconds.
                Assert.Null(other.Next<ScheduledMessage>(2000));
            }
        }

        [Fact]
        public void TaskSchedulerRemovesTheScheduledTaskOfAnExpiredMessageInsteadOfSendingIt()
        {
            int wallboardId = NewWallboard();
            int messageId = NewMessage(wallboardId, "expired text", DateTime.Today.AddDays(-1));

            // A fake printer discovery service that answers a single request with an empty
            // DeleteSchedulerTaskResponse envelope and keeps the request body for the checks.
            using (HttpListener printerDiscovery = new HttpListener())
            {
                printerDiscovery.Prefixes.Add("http://127.0.0.1:9702/SBCCPrinterDiscovery/");
                printerDiscovery.Start();
                string request = null;
                // BeginGetContext is called once, so only the first request is handled; any later
                // one gets no answer.
                printerDiscovery.BeginGetContext(result =>
                {
                    HttpListenerContext context = printerDiscovery.EndGetContext(result);
                    // The body is stored before the reply is written, so once the scheduler has
                    // had its answer and exited, request is already set.
                    using (StreamReader reader = new StreamReader(context.Request.InputStream)) request = reader.ReadToEnd();
                    byte[] reply = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
                        + "<DeleteSchedulerTaskResponse xmlns=\"http://Galdevia.SBCC.Services.ServiceContracts/2007/10\" /></soap:Body></soap:Envelope>");
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    context.Response.OutputStream.Write(reply, 0, reply.Length);
                    context.Response.Close();
                }, null);

                MessageList list;
                using (Wallboard wallboard = Connect(wallboardId, out list))
                {
                    // The only message expired yesterday, so the broker lists none at connect.
                    Assert.Empty(list.WallboardMessages);
                    Assert.Equal(0, RunTaskScheduler(messageId.ToString(), "http://127.0.0.1:9702/SBCCPrinterDiscovery"));

                    Assert.NotNull(request);
                    Assert.Contains("DeleteSchedulerTask", request);
                    Assert.Contains("<TaskName>CCRWallboardMessage</TaskName>", request);
                    Assert.Contains("<TaskID>" + messageId + "</TaskID>", request);
                    // The expired message must not reach the wallboard at all.
                    Assert.Null(wallboard.Next<ScheduledMessage>(3000));
                }
            }
        }

        [Fact]
        public void ReconnectOnANewSessionRegistersTheWallboardAndDisconnectEndsDelivery()
        {
            int wallboardId = NewWallboard();
            NewMessage(wallboardId, "current message", DateTime.Now.AddDays(1));

            using (Wallboard wallboard = new Wallboard())
            {
                // ReConnectMessage is sent on a fresh session that never sent a ConnectMessage;
                // the broker must still register it and send the current list.
                wallboard.Broker.SendToService(new ReConnectMessage { WallboardId = wallboardId });
                MessageList list = wallboard.Next<MessageList>(DeliveryTimeoutMs);
                Assert.NotNull(list);
                Assert.Equal(wallboardId, list.WallboardId);
                Assert.Single(list.WallboardMessages);

                // The broker echoes the KeepAlive back with the same wallboard id.
                wallboard.Broker.SendToService(new KeepAlive { WallboardId = wallboardId });
                KeepAlive echo = wallboard.Next<KeepAlive>(DeliveryTimeoutMs);
                Assert.NotNull(echo);
                Assert.Equal(wallboardId, echo.WallboardId);

                wallboard.Broker.SendToService(new DisconnectMessage { WallboardId = wallboardId });
                // The broker handles the disconnect on its own time. With no wallboard left it reports a failed run to the
                // historical reporting service; that service is not running here, so the sender gets the reporting error.
                Assert.True(TestHost.WaitFor(() =>
                {
                    // While the wallboard still has a channel the send succeeds; the first fault
                    // shows the broker has processed the disconnect.
                    try { Sender().SendInstantMessage(new WallboardMessage { WallboardDefinitionId = wallboardId, WallboardMessageText = "probe" }); }
                    catch (FaultException) { return true; }
                    return false;
                }, DeliveryTimeoutMs), "the wallboard still had a channel after its disconnect");
                // Once the disconnect is processed, every later send must fail in the same way.
                Assert.ThrowsAny<FaultException>(() => Sender().SendInstantMessage(new WallboardMessage { WallboardDefinitionId = wallboardId, WallboardMessageText = "after disconnect" }));
                // Probes sent before the broker handled the disconnect may still arrive; nothing sent after it does.
                InstantMessage late;
                while ((late = wallboard.Next<InstantMessage>(3000)) != null) Assert.Equal("probe", late.Message.WallboardMessageText);
            }
        }

        [Fact]
        public void TaskSchedulerRejectsAMessageIdThatIsNotANumber()
        {
            // The scheduler exits with 0 even for a bad argument; the failure shows only in its
            // event log source.
            Assert.Equal(0, RunTaskScheduler("forty-two", "http://127.0.0.1:9702/SBCCPrinterDiscovery"));
            Assert.Contains("Invalid message argument passed.", TestHost.EventLogText("Galdevia IPOCCR Wallboard Message Task"));
        }
    }
}
