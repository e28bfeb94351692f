/*
 * Reads the current messages for one wallboard through the data access layer and logs how many
 * came back.
 */
using System.Collections.Generic;
using System.Diagnostics;

using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Galdevia.SBCC.WallboardMessageBroker.DataAccess;
using Galdevia.SBCC.Security;

namespace Galdevia.SBCC.WallboardMessageBroker.BusinessLogic
{
    public class MessageHandler
    {
        /// <summary>
        /// MessageService creates one handler per service instance, so each handler holds its own
        /// data access object.
        /// </summary>
        private readonly WallboardDataAccessObject wallboardDAO = new WallboardDataAccessObject();

        public List<WallboardMessage> GetAllMessages(int wallboardId)
        {
            List<WallboardMessage> messageList = wallboardDAO.WallboardMessageGetCurrentMessages(wallboardId);

            LoggingManager.Instance.AddEntry(TraceEventType.Information, "Message count for wallboard ID " + wallboardId.ToString() + " = " + messageList.Count.ToString());

            return messageList;
        }
    }
}
