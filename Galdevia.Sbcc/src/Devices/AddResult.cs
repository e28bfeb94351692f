namespace Galdevia.Sbcc.Devices
{
    /// <summary>
    /// This enumeration defines the result of an add operation on a device.
    /// </summary>
    public enum AddResult
    {
        /// <summary>
        /// The device has been created.
        /// </summary>
        Created = 0,

        /// <summary>
        /// The device has been updated.
        /// </summary>
        Updated = 1,

        /// <summary>
        /// There has been no change to the device.
        /// </summary>
        NoChange = 2,

        /// <summary>
        /// The attempted add operation has failed.
        /// </summary>
        Failure = 3,

        /// <summary>
        /// The device has been removed.
        /// </summary>
        Removed = 4,

        /// <summary>
        /// The device is a non agent device.
        /// </summary>
        NonAgent = 5
    }
}
