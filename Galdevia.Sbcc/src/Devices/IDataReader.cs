namespace Galdevia.Sbcc.Devices
{
    using Galdevia.Sbcc.Database;

    /// <summary>
    /// This interface is positioned on the user side of any switch to handle requests on the data side.
    /// </summary>
    public interface IDataReader
    {
        #region Properties

        /// <summary>
        /// This property is used to get or set the data pump currently being used by the switch
        /// </summary>
        IBaseDataPump CurrentDataPump { get; set;}

        /// <summary>
        /// Get or set the device handler associated with this data reader.
        /// </summary>
        IDeviceHandler CurrentDeviceHandler { get; set; }

        #endregion Properties

        #region Methods

        /// <summary>
        /// This method is used to surface data from the data analysis layer of the SBCC Client server to a viewer
        /// The information is surfaced as an object of a given type, based on the data type supplied as a parameter
        /// </summary>
        /// <param name="IPAddress">The IP Address of the switch identifying the data set</param>
        /// <param name="dataType">The supported data type</param>
        /// <param name="data">The data object corresponding to the data type</param>
        void SurfaceData(string IPAddress, string dataType, object data);

        #endregion Methods
    }
}
