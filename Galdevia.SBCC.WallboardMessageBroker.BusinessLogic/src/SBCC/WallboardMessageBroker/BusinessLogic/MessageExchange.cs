/*
 * Exposes the broker's service operations. Each operation that carries work creates a fresh
 * MessageService, hands it the message or session ID, and then writes an information log entry.
 * These short-lived instances still reach wallboards registered through the duplex endpoint,
 * because MessageService keeps its channel registry in a static ChannelManager. Instant messages
 * are flagged and given a new GUID before dispatch. InitialiseWallboard only logs.
 */
using System;
using System.Diagnostics;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;

using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Galdevia.SBCC.WallboardMessageBroker.BusinessLogic
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Single)]
    public class MessageExchange : IMessageExchange
    {
        #region IMessageExchange Implementation

        public void ScheduledMessage(WallboardMessage message)
        {
            MessageService messageService = new MessageService();
            messageService.MessageFromScheduler(message);
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "Message scheduled, ID=" + message.WallboardMessageId);
        }

        public void SendInstantMessage(WallboardMessage message)
        {
            MessageService messageService = new MessageService();

            // The flag and GUID are set once, before dispatch, so every per-session copy sent by
            // MessageService shares the same message object and therefore the same GUID.
            message.InstantMessage = true;

            message.Guid = Guid.NewGuid().ToString();

            messageService.SendInstantMessage(message);

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "Instant message, Text=" + message.WallboardMessageText);
        }

        public void DisconnectWallboard(string sessionId)
        {
            MessageService messageService = new MessageService();
            messageService.ClientDisconnected(sessionId);
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "Wallboard disconnected, Session ID=" + sessionId);
        }

        public void InitialiseWallboard()
        {
            LoggingManager.Instance.AddEntry(TraceEventType.Information, "Wallboard broker initialized");
        }
        #endregion
    }
}
