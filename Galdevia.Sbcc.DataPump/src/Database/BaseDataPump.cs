using System;

using Galdevia.Sbcc.Configuration;
using Galdevia.Sbcc.Devices;
using Galdevia.Sbcc.Sessions;

namespace Galdevia.Sbcc.Database
{
    /// <summary>
    /// Creates the data pump named by the settings' data source type.
    /// </summary>
    public static class BaseDataPump
    {
        /// <summary>
        /// "RTCE3" gives the pump that feeds the real-time calculation service; any other type
        /// gives none.
        /// </summary>
        public static IBaseDataPump GenerateDataPump(string dataSourceType, IDataConnectorManager manager, string hostIp, IConfigurationSettings settings, IDeviceHandler deviceHandler)
        {
            if ("RTCE3".Equals(dataSourceType, StringComparison.InvariantCultureIgnoreCase))
            {
                return new RealTimeCalculationDataPump(manager, hostIp, settings, deviceHandler);
            }
            return null;
        }
    }
}
