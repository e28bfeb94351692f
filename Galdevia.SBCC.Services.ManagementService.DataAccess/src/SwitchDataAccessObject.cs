/*
 * Reads and writes switch records through stored procedures, using one database manager created
 * per instance. ListAllSwitches streams a reader into new Switch entities, one per row.
 * DeleteSwitch, UpdateSwitch and UpdateSwitchLocation each pack input parameters into an array and
 * run a non-query that returns nothing to the caller. The two update methods send the same key and
 * location fields, but only UpdateSwitch also sends the address and SSI credentials.
 */
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
    public class SwitchDataAccessObject
    {
        #region Constructor
        /// <summary>
        /// Each instance builds its own manager from a named connection-string entry, and every
        /// method of this object runs against it.
        /// </summary>
        private readonly DatabaseAccessBlockManager database;
        public SwitchDataAccessObject()
        {
            database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }
        #endregion Constructor

        #region Public Methods

        public List<Switch> ListAllSwitches()
        {
            List<Switch> switches = new List<Switch>();
            // The using block disposes the reader when the loop ends or when a cast below throws,
            // so a failed row propagates the exception and no partial list is returned.
            using (IDataReader reader = database.ExecuteReader("spManagementServiceListAllSwitches"))
            {
                while (reader.Read())
                {
                    Switch switchObj = new Switch();

                    // Each cast unboxes GetValue's result, so the value must come back as exactly
                    // the named type or the cast throws InvalidCastException. The column "IP"
                    // feeds IPAddress.
                    switchObj.SwitchId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SwitchId"]);
                    switchObj.FirmwareVersion = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["FirmwareVersion"]);
                    switchObj.IPAddress = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["IP"]);
                    switchObj.Name = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Name"]);
                    switchObj.LastConfigMerge = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["LastConfigMerge"]);
                    switchObj.CreateDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"]);
                    // The MAC address arrives split across two 64-bit columns and is kept as two
                    // halves, not combined here.
                    switchObj.MacAddressUpper = (long)DatabaseAccessUtility.GetValue(typeof(long), reader["MacAddressUpper"]);
                    switchObj.MacAddressLower = (long)DatabaseAccessUtility.GetValue(typeof(long), reader["MacAddressLower"]);
                    switchObj.DAIP = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["DAIP"]);
                    switchObj.DomainName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["DomainName"]);
                    // Only these eleven columns are read; SSIPassword and the location fields that
                    // the update methods send are not set on listed switches.
                    switchObj.SSIUsername = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["SSIUsername"]);

                    switches.Add(switchObj);
                }
            }

            // A result set with no rows yields an empty list, not null.
            return switches;
        }

        public void DeleteSwitch(int switchId)
        {
            // The single input is the key for the delete. The call returns nothing, so the caller
            // cannot tell from this method whether a row was removed.
            DatabaseSPParameter[] sp = new DatabaseSPParameter[1];
            sp[0] = new DatabaseSPParameter("switchId", DbType.Int32, ParameterDirection.Input, switchId);

            database.ExecuteNonQuery("spManagementServiceDeleteSwitch", sp);
        }


        public void UpdateSwitch(Switch switchObj)
        {
            // Sends eight inputs: the key, the address, the SSI credentials and the four location
            // fields. Firmware, name, domain and MAC values on the entity are not sent, so this
            // call cannot change them.
            DatabaseSPParameter[] sp = new DatabaseSPParameter[8];

            sp[0] = new DatabaseSPParameter("switchId", DbType.Int32, ParameterDirection.Input, switchObj.SwitchId);
            sp[1] = new DatabaseSPParameter("ip", DbType.String, ParameterDirection.Input, switchObj.IPAddress);
            sp[2] = new DatabaseSPParameter("SSIUsername", DbType.String, ParameterDirection.Input, switchObj.SSIUsername);
            sp[3] = new DatabaseSPParameter("SSIPassword", DbType.String, ParameterDirection.Input, switchObj.SSIPassword);
            sp[4] = new DatabaseSPParameter("locationLatitude", DbType.Double, ParameterDirection.Input, switchObj.LocationLatitude);
            sp[5] = new DatabaseSPParameter("locationLongitude", DbType.Double, ParameterDirection.Input, switchObj.LocationLongitude);
            sp[6] = new DatabaseSPParameter("locationPublic", DbType.Boolean, ParameterDirection.Input, switchObj.LocationPublic);
            sp[7] = new DatabaseSPParameter("locationDescription", DbType.String, ParameterDirection.Input, switchObj.LocationDescription);

            database.ExecuteNonQuery("spUpdateSwitchWithPendingStatus", sp);
        }

        public void UpdateSwitchLocation(Switch switchObj)
        {
            // Uses the same key and location parameters as UpdateSwitch, but leaves out the
            // address and credentials, so those values are not sent by this call.
            DatabaseSPParameter[] sp = new DatabaseSPParameter[5];

            sp[0] = new DatabaseSPParameter("switchId", DbType.Int32, ParameterDirection.Input, switchObj.SwitchId);
            sp[1] = new DatabaseSPParameter("locationLatitude", DbType.Double, ParameterDirection.Input, switchObj.LocationLatitude);
            sp[2] = new DatabaseSPParameter("locationLongitude", DbType.Double, ParameterDirection.Input, switchObj.LocationLongitude);
            sp[3] = new DatabaseSPParameter("locationPublic", DbType.Boolean, ParameterDirection.Input, switchObj.LocationPublic);
            sp[4] = new DatabaseSPParameter("locationDescription", DbType.String, ParameterDirection.Input, switchObj.LocationDescription);

            database.ExecuteNonQuery("spUpdateSwitchLocation", sp);
        }
        #endregion Public Methods
    }
}
