using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Xunit;
using Exchange = Galdevia.SBCC.WallboardMessageBroker.DataContracts;

namespace Silverlight.Tests
{
    /// <summary>The wallboard message broker site (052) on this area's port.</summary>
    public sealed class MessageBrokerFixture : IDisposable
    {
        public const string Url = "http://127.0.0.1:9960";

        public MessageBrokerFixture()
        {
            Site("");
            // A request that reaches the .svc while Mono is starting the service can go unanswered (a wallboard's first poll
            // then hangs until its timeout): a GET starts the service first.
            try { new WebClient().DownloadString(Url + "/MessageService.svc"); }
            catch (WebException) { }
        }

        internal static void Site(string stop)
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Galdevia.sln"))) dir = dir.Parent;
            ProcessStartInfo start = new ProcessStartInfo("bash", "scripts/site.sh Galdevia.SBCC.WallboardMessageBroker.BusinessLogic/web 9960" + stop);
            start.WorkingDirectory = dir.FullName;
            start.UseShellExecute = false;
            using (Process site = Process.Start(start))
            {
                site.WaitForExit();
            }
        }

        public void Dispose()
        {
            Site(" stop");
        }
    }

    /// <summary>
    /// Receiving broker messages: the wallboard's message bar (032 MessageBarCellControl) joins the 011 broker proxy
    /// (MessageService, whose callback MessageServiceCallback the bar implements) to 030's WallboardMessageHandler. The bar
    /// is a UserControl, which can't load under Mono (no PresentationFramework), so the test takes its place on the same
    /// polling duplex binding and does what its SendToClient does with each message.
    /// </summary>
    public class WallboardMessageTests : IClassFixture<MessageBrokerFixture>, MessageServiceCallback
    {
        private const string ConnectionString = "Host=127.0.0.1;Port=5432;Database=sbcc;Username=sbcc;Password=sbcc;Enlist=false";
        private readonly BlockingCollection<DuplexMessage> m_received = new BlockingCollection<DuplexMessage>();

        public void SendToClient(DuplexMessage msg)
        {
            m_received.Add(msg);
        }

        private T Next<T>() where T : DuplexMessage
        {
            DuplexMessage message;
            while (m_received.TryTake(out message, TimeSpan.FromSeconds(40)))
            {
                if (message is T) return (T)message;
            }
            return null;
        }

        private static object Scalar(string sql, params object[] values)
        {
            using (Npgsql.NpgsqlConnection connection = new Npgsql.NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (Npgsql.NpgsqlCommand command = new Npgsql.NpgsqlCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("p" + i, values[i]);
                    return command.ExecuteScalar();
                }
            }
        }

        [Fact]
        public void WallboardGetsItsMessagesFromTheBrokerAndShowsThoseDueNow()
        {
            int wallboardId = Convert.ToInt32(Scalar("INSERT INTO tblWallboardDefinition (WallboardName, UserID, ViewID, WallboardDefinition) "
                + "VALUES (@p0, 0, 0, '') RETURNING WallboardID", "slw-" + Guid.NewGuid().ToString("N")));
            Binding binding = new CustomBinding(new PollingDuplexBindingElement(), new BinaryMessageEncodingBindingElement(), new HttpTransportBindingElement());
            DuplexChannelFactory<MessageService> factory = new DuplexChannelFactory<MessageService>(new InstanceContext(this), binding,
                new EndpointAddress(MessageBrokerFixture.Url + "/MessageService.svc"));
            try
            {
                // A weekly message for each day of the week, all day long.
                for (int day = 0; day < 7; day++)
                {
                    Scalar("INSERT INTO tblWallboardMessage (WallboardDefinitionID, WallboardTaskName, WallboardMessage, Frequency, StartTime, EndTime, "
                        + "ExpiryDate, WeeklyDayOfWeek, MonthlyOption, MonthlyDayOfMonth, MonthlyOccurence, MonthlyDayOfWeek, UserId, MessageColour) "
                        + "VALUES (@p0, 'slw task', @p1, 2, '00:00', '23:59', @p2, @p3, 0, 1, 0, 0, 0, 'Red')",
                        wallboardId, "day " + day, DateTime.Today.AddDays(7), (short)day);
                }

                MessageService broker = factory.CreateChannel();
                broker.EndSendToService(broker.BeginSendToService(new ConnectMessage { WallboardId = wallboardId }, null, null));
                MessageList list = Next<MessageList>();
                Assert.NotNull(list);
                Assert.Equal(wallboardId, list.WallboardId);
                Assert.Equal(7, list.WallboardMessages.Count);
                // Only the message of the broker's day of the week is due.
                WallboardMessage due = list.WallboardMessages.Single(WallboardMessageHandler.IsValidMessage);
                Assert.Equal("day " + (int)due.serverTime.DayOfWeek, due.wallboardMessageText);

                // An instant message a supervisor sends (the web client's schedule page, through the broker's exchange) is
                // due whatever its schedule.
                new ChannelFactory<Exchange.IMessageExchange>(new WSHttpBinding(SecurityMode.None), MessageBrokerFixture.Url + "/MessageExchange.svc")
                    .CreateChannel().SendInstantMessage(new Exchange.WallboardMessage { WallboardDefinitionId = wallboardId, WallboardMessageText = "instant" });
                InstantMessage instant = Next<InstantMessage>();
                Assert.NotNull(instant);
                Assert.Equal("instant", instant.Message.wallboardMessageText);
                Assert.True(WallboardMessageHandler.IsValidMessage(instant.Message));
            }
            finally
            {
                factory.Abort();
                Scalar("DELETE FROM tblWallboardMessage WHERE WallboardDefinitionID = @p0", wallboardId);
                Scalar("DELETE FROM tblWallboardDefinition WHERE WallboardID = @p0", wallboardId);
            }
        }
    }
}
