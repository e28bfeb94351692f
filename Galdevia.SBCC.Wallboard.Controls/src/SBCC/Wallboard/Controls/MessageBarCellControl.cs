/*
 * Builds a scrolling message strip and feeds it from a duplex broker session. Pushes arrive on the
 * channel's thread in SendToClient and are merged into a shared list under a lock, each with a
 * local expiry time. A redraw is then queued on the Dispatcher, where ShowMessages drops expired
 * entries and joins the rest into the marquee's text. Each finished marquee pass redraws again, so
 * expiry takes effect at pass ends or on the next push. Faults are marshalled to the UI thread and
 * reported once, unless Close has already run.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Galdevia.SBCC.Foundation;
using Galdevia.SBCC.Foundation.ServiceAgents.messageBrokerService;
using Galdevia.SBCC.Wallboard.BusinessLogic;
using Galdevia.SBCC.Wallboard.BusinessLogic.Entities;

namespace Galdevia.SBCC.Wallboard.Controls
{
    /// <summary>
    /// The wallboard's message bar: a full-width row whose marquee scrolls the supervisors' messages for this wallboard.
    /// It keeps a polling duplex session with the wallboard message broker (contract MessageService, callback
    /// MessageServiceCallback): ConnectMessage{WallboardId} brings the MessageList of the wallboard's messages, then
    /// InstantMessage / ScheduledMessage pushes follow. WallboardMessageHandler says which are due at the broker's time;
    /// a scheduled message runs until its end (RunUntil), an instant one for the InstantMessageTimeOut minutes.
    /// AnimationCompleted follows each pass of the marquee; CommunicationsFaulted when the session fails (the page makes
    /// a new bar).
    /// </summary>
    public class MessageBarCellControl : UserControl, IMovableEntityCell, MessageServiceCallback
    {
        /// <summary>
        /// Each entry pairs a message with the local time at which it stops being shown; only
        /// ShowMessages removes expired entries, and every access holds a lock on this list.
        /// </summary>
        private readonly WallboardDefinitionManager m_definitionMgr;
        private readonly MessageBarCell m_messageBar;
        private readonly int m_wallboardId;
        private readonly TimeSpan m_instantTimeOut;
        private readonly Marquee m_marquee = new Marquee();
        private readonly TextBlock m_text = new TextBlock();
        private readonly List<KeyValuePair<WallboardMessage, DateTime>> m_messages = new List<KeyValuePair<WallboardMessage, DateTime>>();
        /// <summary>
        /// Kept so Close can abort the whole session; stays null when no broker address was given.
        /// </summary>
        private DuplexChannelFactory<MessageService> m_factory;
        /// <summary>
        /// Set by Close and checked by Broker_Faulted so a fault caused by aborting the session is
        /// not reported.
        /// </summary>
        private bool m_closed;

        public MessageBarCellControl(WallboardDefinitionManager definitionMgr, IMainPageServices mainServices, MessageBarCell messageBar,
            BrushSet brushSet, bool fullAnimationMode, int wallboardId, string brokerServiceAddress, string instantMessageTimeOut)
        {
            m_definitionMgr = definitionMgr;
            m_messageBar = messageBar;
            m_wallboardId = wallboardId;
            int minutes;
            // A value that does not parse falls back to five minutes: "10" gives 10 minutes, while
            // "" or "abc" gives 5.
            m_instantTimeOut = TimeSpan.FromMinutes(int.TryParse(instantMessageTimeOut, out minutes) ? minutes : 5);

            // A size of zero or less falls back to 38.
            m_text.FontSize = messageBar.Size > 0 ? messageBar.Size : 38;
            m_marquee.Content = m_text;
            m_marquee.Direction = messageBar.Direction;
            m_marquee.SpeedPercentage = messageBar.Speed;
            m_marquee.AnimationCompleted += Marquee_AnimationCompleted;
            Content = m_marquee;
            SetColor(brushSet);

            // Without an address the bar only shows its styling and never gets messages.
            if (!String.IsNullOrEmpty(brokerServiceAddress))
            {
                Connect(brokerServiceAddress);
            }
        }

        /// <summary>The message bar entity shown by this control.</summary>
        public MessageBarCell MessageBar
        {
            get { return m_messageBar; }
        }

        /// <summary>The messages now shown.</summary>
        public int MessageCount
        {
            // Counts held entries, including expired ones that the next redraw has not yet
            // dropped.
            get { lock (m_messages) { return m_messages.Count; } }
        }

        public event EventHandler AnimationCompleted;
        public event EventHandler CommunicationsFaulted;

        private void Connect(string address)
        {
            Binding binding = new CustomBinding(new PollingDuplexBindingElement(), new BinaryMessageEncodingBindingElement(), new HttpTransportBindingElement());
            // The InstanceContext wraps this control, so the broker's pushes call SendToClient on
            // this instance.
            m_factory = new DuplexChannelFactory<MessageService>(new InstanceContext(this), binding, new EndpointAddress(address));
            MessageService broker = m_factory.CreateChannel();
            ((ICommunicationObject)broker).Faulted += Broker_Faulted;
            // The connect request asks the broker for this wallboard's messages; the reply comes
            // back later as a MessageList push.
            broker.BeginSendToService(new ConnectMessage { WallboardId = m_wallboardId }, result =>
            {
                try
                {
                    broker.EndSendToService(result);
                }
                catch (CommunicationException)
                {
                    Broker_Faulted(broker, EventArgs.Empty);
                }
                catch (TimeoutException)
                {
                    Broker_Faulted(broker, EventArgs.Empty);
                }
            }, null);
        }

        private void Broker_Faulted(object sender, EventArgs e)
        {
            if (m_closed)
            {
                return;
            }
            // Faults arrive off the UI thread, so the event is raised through the Dispatcher;
            // m_closed is checked again there because Close may run before the queued call does.
            Dispatcher.BeginInvoke(new Action(() =>
            {
                EventHandler handler = CommunicationsFaulted;
                if (handler != null && !m_closed)
                {
                    handler(this, EventArgs.Empty);
                }
            }));
        }

        /// <summary>A message from the broker: the wallboard's list, or one instant or scheduled message.</summary>
        public void SendToClient(DuplexMessage msg)
        {
            MessageList list = msg as MessageList;
            InstantMessage instant = msg as InstantMessage;
            ScheduledMessage scheduled = msg as ScheduledMessage;
            // The lock is held while the list is changed, because ShowMessages reads it on the UI
            // thread.
            lock (m_messages)
            {
                if (list != null)
                {
                    // A full list replaces everything held, so messages missing from it disappear
                    // at once.
                    m_messages.Clear();
                    foreach (WallboardMessage message in list.WallboardMessages ?? new List<WallboardMessage>())
                    {
                        Add(message);
                    }
                }
                else if (instant != null)
                {
                    Add(instant.Message);
                }
                else if (scheduled != null)
                {
                    Add(scheduled.Message);
                }
                else
                {
                    // Any other message type leaves the list alone and skips the redraw.
                    return;
                }
            }
            // m_text is a UI element, so the redraw is queued on the Dispatcher rather than done
            // on the channel's thread.
            Dispatcher.BeginInvoke(new Action(ShowMessages));
        }

        private void Add(WallboardMessage message)
        {
            // Null messages and those WallboardMessageHandler rejects are ignored.
            if (message == null || !WallboardMessageHandler.IsValidMessage(message))
            {
                return;
            }
            // A scheduled message replaces any held entry with the same id, while an instant
            // message is appended even if that id is already shown.
            m_messages.RemoveAll(shown => shown.Key.wallboardMessageId == message.wallboardMessageId && !message.instantMessage);
            TimeSpan runFor = message.instantMessage ? m_instantTimeOut
                : WallboardMessageHandler.RunUntil(message.endTime, message.serverTime, message.startTime);
            // Expiry is measured on the local clock from now, e.g. an instant message received at
            // 10:00 with the default timeout is held until 10:05.
            m_messages.Add(new KeyValuePair<WallboardMessage, DateTime>(message, DateTime.Now + runFor));
        }

        /// <summary>Drops the messages whose time is up and shows the rest.</summary>
        private void ShowMessages()
        {
            List<string> texts = new List<string>();
            lock (m_messages)
            {
                // Expiry is applied here, on the UI thread, before the texts are collected.
                m_messages.RemoveAll(shown => shown.Value <= DateTime.Now);
                foreach (KeyValuePair<WallboardMessage, DateTime> shown in m_messages)
                {
                    texts.Add(shown.Key.wallboardMessageText);
                }
            }
            // Two messages "A" and "B" give "A   •   B"; with none the text is empty.
            m_text.Text = String.Join("   \u2022   ", texts.ToArray());
            // Tells the marquee that its content has changed after the text is replaced.
            m_marquee.NotifyContentChanged();
        }

        private void Marquee_AnimationCompleted(object sender, EventArgs e)
        {
            // Every finished pass refreshes the text before listeners hear of it, so expired
            // messages vanish between passes.
            ShowMessages();
            EventHandler handler = AnimationCompleted;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        #region IMovableEntityCell Members

        /// <summary>The message bar takes one row (the page spans it over every column).</summary>
        public int RowSpan
        {
            get { return 1; }
        }

        public int ColumnSpan
        {
            get { return 1; }
        }

        public QueueStatisticCell Statistic
        {
            get { return null; }
        }

        public bool Highlighted
        {
            get { return m_messageBar.Highlighted; }
        }

        public void Maximize(Size size)
        {
        }

        public void Minimize(Size size)
        {
        }

        public void Restore(Size size)
        {
        }

        public void Resize(Size size)
        {
        }

        public void SetColor(BrushSet brushSet)
        {
            Background = brushSet.BackBrush;
            m_text.Foreground = brushSet.ForeSolidBrush;
        }

        public void SetFontFamily(FontFamily familyName)
        {
            m_text.FontFamily = familyName;
        }

        public void UpdateStatistic(StatisticUpdateManager.StatisticValue value, bool? updated)
        {
        }

        public void RefreshSupervisorViewSettings()
        {
        }

        public void RefreshAlarmSettings()
        {
        }

        public void RefreshUpdateInterval()
        {
        }

        public void RefreshPerCellColours()
        {
        }

        public void ResetManualFontSize()
        {
        }

        public void SetManualFontSize()
        {
        }

        /// <summary>Nothing is dropped on the message bar.</summary>
        public bool HandleDragDrop(DragDropItem item, Point mousePoint, out string failureMessage)
        {
            // Every drop is refused with the same message.
            failureMessage = LocalizationHelper.GetStringResource("WALLBOARD_ERROR_12");
            return false;
        }

        public void NotifyResizing(bool resizing)
        {
        }

        public void NotifySuspend(bool suspend)
        {
        }

        public string BeforeClose()
        {
            return String.Empty;
        }

        /// <summary>Ends the broker session.</summary>
        public void Close(CloseReason reason)
        {
            m_closed = true;
            // Unhooked so no further redraws follow a close.
            m_marquee.AnimationCompleted -= Marquee_AnimationCompleted;
            if (m_factory != null)
            {
                // Abort ends the session at once; any fault it causes is ignored because m_closed
                // is already set.
                m_factory.Abort();
            }
        }

        #endregion
    }
}
