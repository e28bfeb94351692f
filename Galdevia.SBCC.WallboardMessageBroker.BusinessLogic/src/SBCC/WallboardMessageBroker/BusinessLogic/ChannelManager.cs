/*
 * Keeps an in-memory list of connected wallboard callback channels, each keyed by a session ID and
 * tagged with a wallboard ID and a connection time. Lookups by session return the first match or
 * null. Lookups by wallboard return every match, or an empty list when there is none. Removals
 * rebuild the list without the matching entries. The class takes no locks of its own;
 * MessageService wraps its Add and Remove calls in a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galdevia.SBCC.WallboardMessageBroker.DataContracts;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.WallboardMessageBroker.BusinessLogic
{
    public class ChannelManager
    {
        /// <summary>
        /// A session ID that is already present is ignored without error, so the existing entry
        /// keeps its channel and wallboard ID.
        /// </summary>
        public void Add(string sessionId, int wallBoardId, IMessageServiceCallbackContract channel)
        {
            if (GetChannel(sessionId) == null)
            {
                m_channels.Add(new ChannelObject() { Channel = channel, SessionId = sessionId, WallboardId = wallBoardId, ConnectedDate = DateTime.Now });
            }
        }

        public ChannelObject GetChannel(String sessionId)
        {
            var values = from channel in m_channels where channel.SessionId == sessionId select channel;

            if (values.Count() > 0)
            {
                return values.First();
            }

            return null;
        }

        public List<ChannelObject> GetChannel(int wallboardId)
        {
            var values = from channel in m_channels where channel.WallboardId == wallboardId select channel;

            return values.ToList();
        }

        public void Remove(String sessionId)
        {
            m_channels = (from x in m_channels where x.SessionId != sessionId select x).ToList();
        }

        public void Remove(int wallboardId)
        {
            m_channels = (from x in m_channels where x.WallboardId != wallboardId select x).ToList();
        }

        /// <summary>
        /// When several sessions share a wallboard ID, the first entry's session is returned;
        /// String.Empty is returned when none match.
        /// </summary>
        public string GetSessionId(int wallBoardId)
        {
            IEnumerable<ChannelObject> values = from channel in m_channels where channel.WallboardId == wallBoardId select channel;

            if (values.Count() > 0)
            {
                return values.First().SessionId;
            }

            return String.Empty;
        }

        private List<ChannelObject> m_channels = new List<ChannelObject>();
    }

    public class ChannelObject
    {
        public IMessageServiceCallbackContract Channel { get; set; }

        public string SessionId { get; set; }

        public int WallboardId { get; set; }

         public DateTime ConnectedDate { get; set; }
    }
}
