// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Common.Configuration
// .ConfigurationElementTypeAttribute: names the configuration data type of a custom provider.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Configuration
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public sealed class ConfigurationElementTypeAttribute : Attribute
    {
        private readonly Type m_configurationType;

        public ConfigurationElementTypeAttribute(Type configurationType)
        {
            m_configurationType = configurationType;
        }

        public Type ConfigurationType
        {
            get { return m_configurationType; }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Common.Utility
{
    // Stand-in: the code imports this namespace of Enterprise Library's Common assembly but calls nothing
    // in it; this internal type only declares the namespace.
    internal static class NamespaceDeclaration
    {
    }
}
