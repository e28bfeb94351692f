/*
 * Wraps an inner request-channel factory. Each channel it creates is the inner channel wrapped in
 * a UserNamePasswordSecurityChannel that shares this factory's UserNameSecurityData. Open, close,
 * abort and property queries are forwarded to the inner factory.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Galdevia.SBCC.Security
{
    public class UserNamePasswordSecurityChannelFactory : ChannelFactoryBase<IRequestChannel>
    {
        private readonly IChannelFactory<IRequestChannel> innerChannelFactory;
        private readonly UserNameSecurityData m_data;

        public UserNamePasswordSecurityChannelFactory(IChannelFactory<IRequestChannel> innerChannelFactory, UserNameSecurityData data)
        {
            this.innerChannelFactory = innerChannelFactory;
            this.m_data = data;
        }

        protected override IRequestChannel OnCreateChannel(EndpointAddress to, Uri via)
        {
            // The inner channel is created first with the same to and via, and the wrapper reports
            // its RemoteAddress and Via from it.
            IRequestChannel innerChannel = this.innerChannelFactory.CreateChannel(to, via);
            // Passing this as the channel manager gives the wrapper this factory's default
            // timeouts for its overloads that take no timeout.
            UserNamePasswordSecurityChannel securityChannel = new UserNamePasswordSecurityChannel(this, innerChannel, this.m_data);
            
            return securityChannel;
        }
        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, Object state)
        {
            return innerChannelFactory.BeginOpen(timeout, callback, state);
        }

        protected override void OnEndOpen(IAsyncResult result)
        {
            innerChannelFactory.EndOpen(result);
        }

        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, Object state)
        {
            return innerChannelFactory.BeginClose(timeout, callback, state);
        }

        protected override void OnEndClose(IAsyncResult result)
        {
            innerChannelFactory.EndClose(result);
        }

        protected override void OnOpen(TimeSpan timeout)
        {
            innerChannelFactory.Open(timeout);
        }

        protected override void OnAbort()
        {
            innerChannelFactory.Abort();
        }

        protected override void OnClose(TimeSpan timeout)
        {
            innerChannelFactory.Close(timeout);
        }
        /// <summary>
        /// Property lookups return whatever the inner factory reports; this layer adds nothing.
        /// </summary>
        public override T GetProperty<T>()
        {
            return innerChannelFactory.GetProperty<T>();
        }
    }
}
