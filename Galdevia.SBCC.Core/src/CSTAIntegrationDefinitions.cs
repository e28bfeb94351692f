namespace Galdevia.SBCC.Core
{
    /// <summary>
    /// Defines constants and static definitions used by the CSTA integration subsystem.
    /// </summary>
    public static class CSTAIntegrationDefinitions
    {
        /// <summary>
        /// The key name of the key/value pair used to store communication manager's CSTA
        /// application session endpoint address.
        /// </summary>
        public static string CSTAApplicationSessionEndpointAddressKeyName = @"CSTAApplicationSessionEndpointAddress";

        /// <summary>
        /// The key name of the key/value pair used to store communication manager's CSTA
        /// event subscription endpoint address.
        /// </summary>
        public static string CSTAEventSubscriptionEndpointAddressKeyName = @"CSTAEventSubscriptionEndpointAddress";

        /// <summary>
        /// The key name of the key/value pair used to store communication manager's CSTA
        /// subscription management endpoint address.
        /// </summary>
        public static string CSTASubscriptionManagementEndpointAddressKeyName = @"CSTASubscriptionManagementEndpointAddress";

        /// <summary>
        /// The key name of the key/value pair used to store communication manager's CSTA
        /// call control features endpoint address.
        /// </summary>
        public static string CSTACallControlFeaturesEndpointAddressKeyName = @"CSTACallControlFeaturesEndpointAddress";

        /// <summary>
        /// The key name of the key/value pair used to store communication manager's CSTA
        /// logical device features endpoint address.
        /// </summary>
        public static string CSTALogicalDeviceFeaturesEndpointAddressKeyName = @"CSTALogicalDeviceFeaturesEndpointAddress";

        /// <summary>
        /// The key name of the key/value pair used to store communication manager's CSTA
        /// snapshot services endpoint address.
        /// </summary>
        public static string CSTASnapshotServicesEndpointAddressKeyName = @"CSTASnapshotServicesEndpointAddress";
        
        /// <summary>
        /// The key name of the key/value pair used to store the connection timeout
        /// value to use with web service calls to communication manager.
        /// </summary>
        public static string CSTAConnectionTimeoutSecondsKeyName = @"CSTAConnectionTimeoutSeconds";
        
        /// <summary>
        /// The key name of the key/value pair used to store the operation timeout
        /// value to use with web service calls to communication manager.
        /// </summary>
        public static string CSTAOperationTimeoutSecondsKeyName = @"CSTAOperationTimeoutSeconds";
        
        /// <summary>
        /// The key name of the key/value pair used to store the snapshot timeout
        /// value to use with web service calls to communication manager.
        /// </summary>
        public static string CSTASnapshotTimeoutSecondsKeyName = @"CSTASnapshotTimeoutSeconds";
        
        /// <summary>
        /// The key name of the key/value pair used to store the web method timeout
        /// value to use with web service calls to the CSTA adapter web service.
        /// </summary>
        public static string CSTAIntegrationWebServiceMethodTimeoutMsKeyName = @"CSTAIntegrationWebServiceMethodTimeoutMs";

        /// <summary>
        /// The key name of the key/value pair used to store the CSTA session lifetime
        /// value when creating a new as well as after renew calls.
        /// </summary>
        public static string CSTARequestedSessionTimeoutSecondsKeyName = @"CSTARequestedSessionTimeoutSeconds";

        /// <summary>
        /// The key name of the key/value pair used to tell whether or not to translate calls
        /// into WS_Transfer-based calls.
        /// </summary>
        public static string CSTATranslateIntoWSTransferKeyName = @"CSTATranslateIntoWSTransfer";

        /// <summary>
        /// The key name of the key/value pair used to store communication manager's WS_Transfer
        /// endpoint address.
        /// </summary>
        public static string CSTAWSTransferEndpointAddressKeyName = @"CSTAWSTransferEndpointAddress";

        /// <summary>
        /// The key name of the key/value pair used to store the number of times to try to start
        /// the CSTA service before giving up.
        /// </summary>
        public static string CSTAApplicationStartAttemptsKeyName = @"CSTAApplicationStartAttempts";
    }
}
