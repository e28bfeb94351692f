/*
 * Binding element that puts the username-password channel factory above the next element in the
 * stack. Every clone and every factory it builds shares one UserNameSecurityData reference, so
 * changes made to that object later are seen by later requests.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Galdevia.SBCC.Security
{
    public class BasicHttpSecurityBindingElement : BindingElement
    {
        private const String ContextParameterName = "context";

        private readonly UserNameSecurityData m_data;
        
        public BasicHttpSecurityBindingElement(UserNameSecurityData data)
        {
            this.m_data = data;
        }

        /// <summary>
        /// Used by Clone. It copies the reference, so the clone and the source point at the same
        /// data object.
        /// </summary>
        private BasicHttpSecurityBindingElement(BasicHttpSecurityBindingElement source)
        {
            this.m_data = source.m_data;
        }
        
        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            if (context == null)
                throw new ArgumentNullException(ContextParameterName, "Binding context must be non-null");
            // CanBuildChannelFactory only asks the inner context, so this check accepts whatever
            // shape the elements below can build.
            if (!this.CanBuildChannelFactory<TChannel>(context))
                throw new InvalidOperationException("Unsupported channel type message");

            // The inner factory is always built as IRequestChannel and cast through object to the
            // requested type. This therefore requires TChannel to be IRequestChannel; any other
            // shape that passes the check above fails at the cast.
            UserNamePasswordSecurityChannelFactory securityChannelFactory = new UserNamePasswordSecurityChannelFactory(context.BuildInnerChannelFactory<IRequestChannel>(), this.m_data);
            return (IChannelFactory<TChannel>) (object) securityChannelFactory;
        }
        
        public override BindingElement Clone()
        {
            return new BasicHttpSecurityBindingElement(this);
        }

        /// <summary>
        /// Adds no properties of its own and passes every query down the stack.
        /// </summary>
        public override T GetProperty<T>(BindingContext context)
        {
            return context.GetInnerProperty<T>();
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            return context.CanBuildInnerChannelFactory<TChannel>();
        }
    }
}
