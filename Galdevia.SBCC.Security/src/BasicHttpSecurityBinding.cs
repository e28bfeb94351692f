/*
 * Extends the basic HTTP binding so its element stack also holds a custom element that adds
 * username and addressing headers to each request.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Galdevia.SBCC.Security
{
    public class BasicHttpSecurityBinding : BasicHttpBinding
    {
        private readonly BasicHttpSecurityBindingElement bindingElement;
        
        public BasicHttpSecurityBinding(UserNameSecurityData data)
        {
            this.bindingElement = new BasicHttpSecurityBindingElement(data);
        }


        public override BindingElementCollection CreateBindingElements()
        {
            BindingElementCollection bases = base.CreateBindingElements();
            // Count - 1 places the custom element just ahead of the last element, the transport,
            // so its factory wraps the transport's. For example, [encoding, transport] becomes
            // [encoding, custom, transport].
            bases.Insert(bases.Count - 1, bindingElement);
            return bases;
        }
    }
}
