/*
 * Shuts down WCF client channels and registers SOAP extension types at runtime. CloseProxy aborts
 * a faulted channel, closes any other channel that is not already closed, logs a failure as a
 * warning and then disposes it; the agents' Dispose methods pass their proxies here.
 * RegisterSOAPExtension adds an extension type to the live web services configuration. It first
 * checks that the type is not already there, then clears the collection's read-only flag through
 * reflection, adds the element, resets the modified state and makes the collection read-only
 * again.
 */
using System;
using System.Linq;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.Web.Services.Configuration;
using System.Web.Services;
using System.ServiceModel;
using System.Reflection;
using System.ServiceModel.Description;
using System.Configuration;

namespace Galdevia.SBCC.Diagnostics
{
    /// <summary>
    /// Base class for service agents.
    /// </summary>
    public class ServiceAgentBase
    {
        /// <summary>
        /// Close proxy channel.
        /// </summary>
        /// <param name="serviceProxy">Proxy channel to be closed.</param>
        protected void CloseProxy( IClientChannel serviceProxy )
        {
            // A null argument is only logged. This includes a proxy cast with "as" to
            // IClientChannel that does not implement it.
            if ( null != serviceProxy )
            {
                try
                {
                    // Close throws on a faulted channel, so Abort is used instead. A channel that
                    // is already closed is left alone.
                    if ( serviceProxy.State == CommunicationState.Faulted )
                    {
                        // Abort the connection.
                        serviceProxy.Abort();
                    }
                    else if ( serviceProxy.State != CommunicationState.Closed )
                    {
                        // Close the service gateway.
                        serviceProxy.Close();
                    }
                }
                catch ( Exception ex )
                {
                    // Close failures are only logged, so the Dispose below still runs.
                    LoggingManager.Instance.AddEntry( TraceEventType.Warning, ex.ToString() );
                }

                // Dispose of the service gateway. Required if not called using statement.
                serviceProxy.Dispose();
            }
            else
            {
                LoggingManager.Instance.AddEntry( TraceEventType.Warning, "Argument was a non client channel proxy" );
            }
        }

        /// <summary>
        /// Method to register a SoapExtension type.
        /// </summary>
        /// <param name="extClass">Extension class type.</param>
        /// <param name="priority">Priority level.</param>
        /// <param name="group">Priority group.</param>
        protected static void RegisterSOAPExtension( Type extClass, int priority, PriorityGroup group )
        {
            // IsSubclassOf is false for SoapExtension itself, so only derived types pass.
            if ( !extClass.IsSubclassOf( typeof( SoapExtension ) ) )
            {
                throw new ArgumentException( "Type must be derived from SoapException.", "extClass" );
            }

            // Zero or negative values are rejected, and 1 is the lowest accepted priority.
            if ( priority < 1 )
            {
                throw new ArgumentOutOfRangeException( "priority", priority, "Priority must be greater or equal to 1." );
            }

            WebServicesSection webConfig = WebServicesSection.Current;

            // Matching on the exact Type makes repeated calls with the same class add it once.
            foreach ( SoapExtensionTypeElement wte in webConfig.SoapExtensionTypes )
            {
                if ( wte.Type == extClass )
                {
                    // Already registered, no need to do it again.
                    return;
                }
            }

            // The loaded collection is read-only, so its private flag is cleared through
            // reflection before Add.
            Type collectionType = typeof( ConfigurationElementCollection );
            FieldInfo readOnlyField = collectionType.GetField( "bReadOnly", BindingFlags.Instance | BindingFlags.NonPublic );
            readOnlyField.SetValue( webConfig.SoapExtensionTypes, false );
            webConfig.SoapExtensionTypes.Add( new SoapExtensionTypeElement( extClass, priority, group ) );
            Type configurationElementType = typeof( System.Configuration.ConfigurationElement );
            // After the add, the modified mark is reset and the read-only state is restored.
            MethodInfo resetModifiedMethod= configurationElementType.GetMethod( "ResetModified", BindingFlags.Instance | BindingFlags.NonPublic );
            resetModifiedMethod.Invoke( webConfig.SoapExtensionTypes, null );
            MethodInfo setReadOnlyMethod = configurationElementType.GetMethod( "SetReadOnly", BindingFlags.Instance | BindingFlags.NonPublic );
            setReadOnlyMethod.Invoke( webConfig.SoapExtensionTypes, null );
        }
    }
}
