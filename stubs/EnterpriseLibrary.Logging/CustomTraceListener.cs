// Stand-in for Enterprise Library's custom trace listener base (Logging.TraceListeners.CustomTraceListener)
// and its configuration data type (Logging.Configuration.CustomTraceListenerData). The listener is
// configured as a System.Diagnostics listener; the attributes it may take in the config are the names of
// its public settable properties, as written and with a lower-case first letter.
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
    public abstract class CustomTraceListener : TraceListener
    {
        protected CustomTraceListener()
        {
        }

        protected override string[] GetSupportedAttributes()
        {
            List<string> names = new List<string>();
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                if (!property.CanWrite) continue;
                names.Add(property.Name);
                names.Add(char.ToLowerInvariant(property.Name[0]) + property.Name.Substring(1));
            }
            return names.ToArray();
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
    public class CustomTraceListenerData
    {
    }
}
