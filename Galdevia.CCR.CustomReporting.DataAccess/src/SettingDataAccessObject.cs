using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace Galdevia.CCR.CustomReporting.DataAccess
{
    /// <summary>
    /// This class contains the methods used to read system settings.
    /// </summary>
    public class SettingDataAccessObject
    {
        private const string MAIN_CONNECTION_STRING_NAME = "CallData ConnectionString";
        private readonly Database m_database;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Sets the <see cref="Database"/> object to the call database.
        /// </remarks>
        public SettingDataAccessObject()
        {
            // The same connection name is shared with the other data access classes, so all of
            // them read from one call database.
            m_database = DatabaseFactory.CreateDatabase(MAIN_CONNECTION_STRING_NAME);
        }


        /// <summary>
        /// Get a list of system settings
        /// </summary>
        /// <returns>List of system settings</returns>
        public List<SystemSetting> GetSystemSettings()
        {
            // On no rows an empty list is returned, never null. Rows are added in the order the
            // procedure returns them, and duplicate names are kept.
            List<SystemSetting> settings = new List<SystemSetting>();
            DbCommand dbCommand = m_database.GetStoredProcCommand("spManagementServiceGetAllSystemSettings");

            using (IDataReader dataReader = m_database.ExecuteReader(dbCommand))
            {

                while (dataReader.Read())
                {
                    SystemSetting txnSettings = new SystemSetting();

                    // Both columns are mapped as strings, so any typed setting has to be parsed by
                    // the caller.
                    txnSettings.SettingName = (string)DatabaseAccessUtility.GetValue(typeof(string), dataReader["SettingName"]);
                    txnSettings.SettingValue = (string)DatabaseAccessUtility.GetValue(typeof(string), dataReader["SettingValue"]);
                   
                    settings.Add(txnSettings);
                }
            }
            return settings;
        }
    }
}
