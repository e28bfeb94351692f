/*
 * Reads trunk groups and manages links between users and trunk groups through stored procedures,
 * using one database manager created per instance. GetTrunkGroups returns every row its procedure
 * yields. GetTrunkGroupsSupervisor passes a user id to its own procedure and maps the rows the
 * same way. SetTrunkGroupSupervisor and RemoveTrunkGroupSupervisor send the same user and
 * trunk-group pair to add or delete a bridge entry, so a pair written by one is the key the other
 * takes.
 */
using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using System.Collections.Generic;
using System.Data;
using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
    public class TrunkGroupDataAccessObject
    {
        #region Constructor
        private readonly DatabaseAccessBlockManager database;
        public TrunkGroupDataAccessObject()
        {
            // The connection-string entry is the same name that SwitchDataAccessObject uses.
            database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }
        #endregion Constructor

        #region Public Methods
        public List<TrunkGroup> GetTrunkGroups()
        {
            List<TrunkGroup> trunkGroups = new List<TrunkGroup>();
            // Row mapping here and in GetTrunkGroupsSupervisor is identical, so a column change
            // must be made in both loops.
            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetTrunkGroups"))
            {
                while (reader.Read())
                {
                    TrunkGroup trunkGroup = new TrunkGroup();

                    // TrunkGroupID is unboxed as short, so GetValue must return a boxed Int16 or
                    // the cast throws InvalidCastException.
                    trunkGroup.TrunkGroupId = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["TrunkGroupID"]);
                    trunkGroup.SwitchId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SwitchID"]);
                    trunkGroup.Name = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Name"]);

                    trunkGroups.Add(trunkGroup);
                }
            }

            // A result set with no rows yields an empty list, not null.
            return trunkGroups;
        }

        public List<TrunkGroup> GetTrunkGroupsSupervisor(int userId)
        {
            DatabaseSPParameter[] sp = new DatabaseSPParameter[1];
            sp[0] = new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId);

            List<TrunkGroup> trunkGroups = new List<TrunkGroup>();
            // The reader is disposed even if a cast throws partway through the rows.
            using (IDataReader reader = database.ExecuteReader("spManagementServiceGetTrunkGroupsSupervisor", sp))
            {
                while (reader.Read())
                {
                    TrunkGroup trunkGroup = new TrunkGroup();

                    trunkGroup.TrunkGroupId = (short)DatabaseAccessUtility.GetValue(typeof(short), reader["TrunkGroupID"]);
                    trunkGroup.SwitchId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SwitchID"]);
                    trunkGroup.Name = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Name"]);

                    trunkGroups.Add(trunkGroup);
                }
            }

            return trunkGroups;
        }

        public void SetTrunkGroupSupervisor(int userId, int trunkGroupId)
        {
            DatabaseSPParameter[] sp = new DatabaseSPParameter[2];
            sp[0] = new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId);
            // trunkGroupId arrives as an int but is sent as Int16, matching the short TrunkGroupId
            // that the listings read back.
            sp[1] = new DatabaseSPParameter("trunkGroupId", DbType.Int16, ParameterDirection.Input, trunkGroupId);

            database.ExecuteNonQuery("spManagementServiceSetTrunkGroupSupervisorBridge", sp);
        }

        public void RemoveTrunkGroupSupervisor(int userId, int trunkGroupId)
        {
            DatabaseSPParameter[] sp = new DatabaseSPParameter[2];
            sp[0] = new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId);
            sp[1] = new DatabaseSPParameter("trunkGroupId", DbType.Int16, ParameterDirection.Input, trunkGroupId);

            // Takes the same two parameters as SetTrunkGroupSupervisor. Nothing is returned, so
            // removing a pair that was never set is not reported here.
            database.ExecuteNonQuery("spManagementServiceDeleteTrunkGroupSupervisorBridge", sp);
        }
        #endregion Public Methods
    }
}
