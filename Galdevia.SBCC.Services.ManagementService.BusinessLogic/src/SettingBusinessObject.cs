/*
 * Reads and writes named system settings through one SettingDataAccessObject, held in the field
 * monitoringDao and created by the constructor.
 */
using System.Collections.Generic;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class SettingBusinessObject
    {
        private readonly SettingDataAccessObject monitoringDao;

        public SettingBusinessObject()
        {
            this.monitoringDao = new SettingDataAccessObject();
        }

        /// <summary>
        /// The name and value go through unchecked, so a null or unknown name reaches the data
        /// layer as is.
        /// </summary>
        public string GetSystemSetting(string name)
        {
            return this.monitoringDao.GetSystemSetting(name);
        }

        public void SetSystemSetting(string name, string value)
        {
            this.monitoringDao.SetSystemSetting(name, value);
        }

        public List<SystemSetting> GetSystemSettings()
        {
            return this.monitoringDao.GetSystemSettings();
        }
    }
}
