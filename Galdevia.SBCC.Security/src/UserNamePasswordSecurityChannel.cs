/*
 * Request channel that wraps an inner request channel, adds headers to each outgoing message, then
 * forwards it; open, close and abort go straight to the inner channel. The shared
 * UserNameSecurityData is read at call time: a username token is added when an identity is
 * present, Action and To are always added, and a session header is added when a browser session id
 * is set. The synchronous path also sets the thread culture to invariant during the inner call.
 */
using System;
using System.Globalization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;

namespace Galdevia.SBCC.Security
{
    public class UserNamePasswordSecurityChannel : ChannelBase, IRequestChannel
    {
        private readonly IRequestChannel innerChannel;
        private readonly UserNameSecurityData m_data;

        /// <summary>
        /// Cached invariant culture applied around synchronous requests.
        /// </summary>
        private static readonly CultureInfo m_invariantCulture = CultureInfo.InvariantCulture;

        public Uri Via
        {
            get { return innerChannel.Via; }
        }

        public EndpointAddress RemoteAddress
        {
            get { return innerChannel.RemoteAddress; }
        }

        public UserNamePasswordSecurityChannel(ChannelManagerBase channelManager, IRequestChannel innerChannel, UserNameSecurityData data)
            : base(channelManager)
        {
            this.innerChannel = innerChannel;
            this.m_data = data;
        }

        /// <summary>
        /// Adds the same headers in the same order as the synchronous Request, but the asynchronous
        /// path does not change the thread culture.
        /// </summary>
        public IAsyncResult BeginRequest(Message message, TimeSpan timeout, AsyncCallback callback, Object state)
        {
            // Construct the user identity from user name and password
            if ((this.m_data != null) && (this.m_data.Identity != null))
            {
                UserIdentity userIdentity = this.m_data.Identity;

                MessageHeader usernameTokenHeader = UserNameSecurityTokenHeader.FromUserNamePassword(userIdentity.UserName, userIdentity.Password);
                message.Headers.Add(usernameTokenHeader);
            }

            // Construct the action-header from the message action
            MessageHeader actionHeader = AddressingActionHeader.FromSOAPAction(message.Headers.Action);
            // The Action header copies the Action value already set on the message.
            message.Headers.Add(actionHeader);

            // Construct the to-header from remote endpoint address
            MessageHeader toHeader = AddressingToHeader.FromToAddress(this.RemoteAddress.Uri.ToString());
            // The To value comes from the channel's remote address, not from the message.
            message.Headers.Add(toHeader);

            // A null BrowserSessionId skips the header, but an empty string still adds one whose
            // text is just "BrowserSessionId=".
            if(this.m_data != null)
                if (this.m_data.BrowserSessionId != null)
                {
                    // Reuses the toHeader variable; only the local reference changes, and the To
                    // header already added stays in the message.
                    toHeader = CustomSOAPHeader.FromSessionID(Constants.SBCC.HeaderValuePrefix + this.m_data.BrowserSessionId);
                    message.Headers.Add(toHeader);
                }
            
            return innerChannel.BeginRequest(message, timeout, callback, state);
        }

        public IAsyncResult BeginRequest(Message message, AsyncCallback callback, Object state)
        {
            // DefaultSendTimeout comes from the channel manager, which is the factory that created
            // this channel.
            return BeginRequest(message, DefaultSendTimeout, callback, state);
        }

        public Message EndRequest(IAsyncResult result)
        {
            return innerChannel.EndRequest(result);
        }

        /// <summary>
        /// Header steps match BeginRequest; keep the two in step when changing either.
        /// </summary>
        public Message Request(Message message, TimeSpan timeout)
        {
            // Construct the user identity from user name and password
            if ((this.m_data != null) && (this.m_data.Identity != null))
            {
                UserIdentity userIdentity = this.m_data.Identity;

                MessageHeader usernameTokenHeader = UserNameSecurityTokenHeader.FromUserNamePassword(userIdentity.UserName, userIdentity.Password);
                message.Headers.Add(usernameTokenHeader);
            }

            // Construct the action-header from the message action
            MessageHeader actionHeader = AddressingActionHeader.FromSOAPAction(message.Headers.Action);
            message.Headers.Add(actionHeader);

            // Construct the to-header from remote endpoint address
            MessageHeader toHeader = AddressingToHeader.FromToAddress(this.RemoteAddress.Uri.ToString());
            message.Headers.Add(toHeader);

            if (this.m_data != null)
                if (this.m_data.BrowserSessionId != null)
                {
                    toHeader = CustomSOAPHeader.FromSessionID(Constants.SBCC.HeaderValuePrefix + this.m_data.BrowserSessionId);
                    message.Headers.Add(toHeader);
                }
            
            Message result = null;
            // Stays null if reading the culture fails, so the finally block restores only a
            // culture that was actually captured.
            CultureInfo tempCulture = null;
            try
            {
                tempCulture = Thread.CurrentThread.CurrentCulture;
                // Any culture-dependent formatting done on this thread during the inner request
                // uses invariant rules. For example, 1.5 formats with a dot instead of the comma a
                // French culture would use.
                Thread.CurrentThread.CurrentCulture = UserNamePasswordSecurityChannel.m_invariantCulture;

                // Invoke the web-service
                result = innerChannel.Request(message, timeout);
            }
            finally
            {
                if (tempCulture != null)
                {
                    // Restoring in finally brings back the caller's culture even when the request
                    // throws.
                    Thread.CurrentThread.CurrentCulture = tempCulture;
                }
            }

            return result;
        }

        public Message Request(Message message)
        {
            return Request(message, DefaultSendTimeout);
        }

        /// <summary>
        /// These lifecycle overrides forward to the inner channel, so opening, closing or aborting
        /// this channel does the same to the channel beneath it.
        /// </summary>
        protected override void OnAbort()
        {
            innerChannel.Abort();
        }

        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, Object state)
        {
            return innerChannel.BeginClose(timeout, callback, state);
        }

        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, Object state)
        {
            return innerChannel.BeginOpen(timeout, callback, state);
        }

        protected override void OnClose(TimeSpan timeout)
        {
            innerChannel.Close(timeout);
        }

        protected override void OnEndClose(IAsyncResult result)
        {
            innerChannel.EndClose(result);
        }

        protected override void OnEndOpen(IAsyncResult result)
        {
            innerChannel.EndOpen(result);
        }

        protected override void OnOpen(TimeSpan timeout)
        {
            innerChannel.Open(timeout);
        }
    }
}
