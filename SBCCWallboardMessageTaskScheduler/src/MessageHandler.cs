/*
 * Looks up a stored wallboard message by id and either forwards it to a message broker over WCF
 * or, when no message exists or it has expired, asks a scheduler web service to delete the task
 * for that id. SendMessageToBroker is the only public entry point and picks one of the two private
 * paths. Each path builds its own client from an address in the application's appSettings, so
 * calls share nothing but the printerDiscoveryProxy field.
 */
using System;
using System.Linq;
using System.Configuration;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using System.ServiceModel;
using SBCCWallboardMessageTaskScheduler.messageExchangeService;
using Galdevia.SBCC.WallboardMessageBroker.DataAccess;
using Galdevia.SBCC.Core;
using System.Xml;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.DataAccess;

namespace SBCCWallboardMessageTaskScheduler
{
    class MessageHandler
    {
        const string m_serviceUsername = "SERVICE_USERNAME_PLACEHOLDER";
        const string m_servicePassword = "SERVICE_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Replaced on every delete call and disposed by the using block there, so it never holds a
        /// usable proxy between calls.
        /// </summary>
        private static PrinterDiscoveryService printerDiscoveryProxy;

        public static void SendMessageToBroker(int messageId)
        {
            WallboardDataAccessObject cmsDAObject = new WallboardDataAccessObject();
            WallboardMessage message = cmsDAObject.WallboardMessageGet(messageId);
            // A null result means no stored message has this id, so the task is deleted to stop
            // further runs. Subtracting TimeOfDay from Now gives midnight today. A message
            // expiring yesterday at 23:00 is therefore removed, while one expiring today at 08:00
            // is still sent even at noon.
            if (null != message)
            {
                //expiry date is before today, clean up message
                if (message.ExpiryDate < DateTime.Now.Subtract(DateTime.Now.TimeOfDay))
                {
                    //remove task from schedule queue
                    DeleteMessageFromScheduler(messageId);
                    // Returning here keeps an expired message from ever reaching the broker.
                    return;
                }

                SendMessage(message);
            }
            else
            {
                //remove task from schedule queue
                DeleteMessageFromScheduler(messageId);
            }
        }


        /// <summary>
        /// Remove the message's task from the scheduler
        /// </summary>
        /// <param name="messageId"></param>
        private static void DeleteMessageFromScheduler(int messageId)
        {
            string serviceAddress = ConfigurationManager.AppSettings["PrinterWebServiceAddress"];
            printerDiscoveryProxy = new PrinterDiscoveryService();
            printerDiscoveryProxy.Url = serviceAddress;

            // The WSE username token is built from the two constants and attached after the named
            // policy is set, so that policy applies it to the outgoing request.
            Microsoft.Web.Services3.Security.Tokens.UsernameToken token = new Microsoft.Web.Services3.Security.Tokens.UsernameToken(m_serviceUsername, m_servicePassword, Microsoft.Web.Services3.Security.Tokens.PasswordOption.SendPlainText);
            printerDiscoveryProxy.SetPolicy("usernameTokenPolicy"); // Needed since we are using the policy in config
            printerDiscoveryProxy.SetClientCredential(token);

            // The task to delete is identified by this fixed name together with the message id.
            ScheduleTask task = new ScheduleTask();
            task.TaskName = "CCRWallboardMessage";
            task.TaskID = messageId;
            using (printerDiscoveryProxy)
            {
                //delete the scheduled task
                printerDiscoveryProxy.DeleteSchedulerTask(task);
            }
        }


        /// <summary>
        /// Send the Message to the Message Broker
        /// </summary>
        /// <param name="message"></param>
        private static void SendMessage(WallboardMessage message)
        {
            string serviceAddress = ConfigurationManager.AppSettings["WallboardMessageBrokerAddress"];
            // Security is switched off on this binding, and the size limits are raised to
            // Int32.MaxValue so large messages are not rejected by the default quotas.
            WSHttpBinding httpBinder = new WSHttpBinding();
            httpBinder.MaxReceivedMessageSize = System.Int32.MaxValue;
            httpBinder.MaxBufferPoolSize = System.Int32.MaxValue;
            httpBinder.Security.Mode = SecurityMode.None;
            httpBinder.Security.Message.ClientCredentialType = MessageCredentialType.None;
            EndpointAddress endPointAddress = new EndpointAddress(serviceAddress);
            ChannelFactory<IMessageExchange> wcfFactory = new ChannelFactory<IMessageExchange>(httpBinder,
                endPointAddress);
            // Before the channel is created, MaxItemsInObjectGraph is raised on each operation's
            // data contract serializer. This lets a message with many nested objects serialize
            // without hitting the default item limit.
            foreach (System.ServiceModel.Description.OperationDescription op in wcfFactory.Endpoint.Contract.Operations)
            {
                System.ServiceModel.Description.DataContractSerializerOperationBehavior dataContractBehavior =
                    op.Behaviors.Find<System.ServiceModel.Description.DataContractSerializerOperationBehavior>();

                if (dataContractBehavior != null)
                {
                    dataContractBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
            IMessageExchange proxy = wcfFactory.CreateChannel();

            httpBinder.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
            // The broker call is synchronous, and an exception here propagates to the caller
            // before the close logic below runs.
            proxy.ScheduledMessage(message);

            IClientChannel clientChannel = proxy as IClientChannel;


            if (clientChannel != null)
            {
                try
                {
                    // Close throws on a faulted channel, so a faulted channel is aborted instead,
                    // and an already closed one is left alone.
                    if (clientChannel.State == CommunicationState.Faulted)
                    {
                        clientChannel.Abort();
                    }
                    else if (clientChannel.State != CommunicationState.Closed)
                    {
                        clientChannel.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Close failures are logged as warnings and not rethrown, because the message
                    // has already been handed to the broker.
                    Program.WriteEventLogEntry("Send message to broker exception (close): " + ex.ToString(), System.Diagnostics.EventLogEntryType.Warning);
                }
                // Dispose still runs after a close failure that was logged.
                clientChannel.Dispose();
            }
        }
    }
}
