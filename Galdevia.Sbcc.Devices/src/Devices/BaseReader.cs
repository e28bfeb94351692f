/*
 * Sets out an abstract reader that exposes a replaceable data pump and device handler and takes
 * data tagged with a source IP address and type. Subclasses must supply all of it, including
 * Dispose.
 */
using System.Net;
using System.Security.Principal;
using Galdevia.Sbcc.Database;
using Galdevia.Sbcc.Configuration;

namespace Galdevia.Sbcc.Devices
{
    public abstract class BaseReader : IDataReader
    {
        public abstract Database.IBaseDataPump CurrentDataPump { get; set; }
		  public abstract IDeviceHandler CurrentDeviceHandler {get; set;}

        public abstract void SurfaceData(string IPAddress, string dataType, object data);

        #region IDataReader Members

        public abstract void Dispose();

        #endregion
    }
}
