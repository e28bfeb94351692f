namespace Galdevia.Sbcc.Connectors
{
    /// <summary>
    /// Defines the various destination types
    /// </summary>
    public enum DestinationTypeEnumeration
    {
        /// <summary>
        /// Indicates an unknown type of device.
        /// </summary>
        Unknown,

        /// <summary>
        /// Indicates that connector will be dealing with an extension.
        /// </summary>
        Extension,

        /// <summary>
        /// Indicates that connector will be dealing with a hunt group.
        /// </summary>
        HuntGroup,

        /// <summary>
        /// Indicates that connector will be dealing with a licence group.
        /// </summary>
        Licences,

        /// <summary>
        /// Indicates that connector will be dealing with a switch.
        /// </summary>
        Switch
    }
}
