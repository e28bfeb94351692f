/*
 * Reads agent records, activity definitions and single agents through stored procedures on the
 * call data connection, and writes agent edits back. Each read method opens a data reader in a
 * using block, maps each row to an entity through DatabaseAccessUtility.GetValue, and releases the
 * reader before returning. ListAllCSRs and ListAllQueueCSRs run the same procedure. The first
 * keeps one entry per agent full name, and the second returns every row. The only state is the
 * database manager built in the constructor, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
    public class CSRDataAccessObject
    {
        private readonly DatabaseAccessBlockManager database;

        public CSRDataAccessObject()
        {
            // Each instance builds its own manager from this connection name, and every method in
            // the class sends its procedure call through it.
            this.database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }

        /// <summary>
        /// Returns one CSR per distinct AgentFullName and keeps the first row for each name in the
        /// order the procedure returns rows. For example, rows for one agent in hunt groups 3 and 7
        /// give only the group 3 entry.
        /// </summary>
        public List<CSR> ListAllCSRs()
        {
            List<CSR> csrsByAgent = new List<CSR>();
            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetAllCSRs"))
            {
                while (reader.Read())
                {
                    CSR csr = new CSR();
                    // Each GetValue result is cast by unboxing, so the column must come back boxed
                    // as exactly the requested type or the cast throws InvalidCastException.
                    csr.UserId = (int)DatabaseAccessUtility.GetValue(typeof(Int32), reader["UserId"]);
                    csr.AgentUserName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["UserName"]);
                    csr.AgentFullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["FullName"]);
                    csr.CsrSwitchId = (int)DatabaseAccessUtility.GetValue(typeof(Int32), reader["SwitchID"]);
                    csr.Extension = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Extension"]);
                    // The numeric role is turned into its decimal text and parsed into UserRole,
                    // so a Roles value of 2 reaches ParseEnum.Parse as "2".
                    csr.UserRole = ParseEnum.Parse<UserRole>(((int)DatabaseAccessUtility.GetValue(typeof(int), reader["Roles"])).ToString());
                    // UserName and FullName each fill two properties, so the Agent-prefixed pair
                    // and the plain pair hold the same text.
                    csr.Username = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["UserName"]);
                    csr.FullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["FullName"]);
                    csr.HgId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["HGId"]);
                    csr.HGExtension = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["HGExtension"]);
                    csr.HuntgroupName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["HuntgroupName"]);
                    csrsByAgent.Add(csr);
                }
            }

            // Create a dictionary to lookup for detection of duplicates
            Dictionary<string, int> uniqueCSR = new Dictionary<string, int>();
            List<CSR> csrsByHG = new List<CSR>();
            // The loop walks an array snapshot of the rows, and the new entries go into a separate
            // list.
            foreach (CSR csr in csrsByAgent.ToArray())
            {
                // The ContainsKey check stops Add from throwing on a repeated name. Full names
                // must be non-null because Dictionary rejects null keys.
                if (!uniqueCSR.ContainsKey(csr.AgentFullName))
                {
                    uniqueCSR.Add(csr.AgentFullName, csr.UserId);
                    // The copy carries the role read from the database along with the other fields.
                    csrsByHG.Add(new CSR()
                    {
                        UserId = csr.UserId,
                        UserRole = csr.UserRole,
                        FullName = csr.FullName,
                        Username = csr.Username,
                        AgentUserName = csr.AgentUserName,
                        AgentFullName = csr.AgentFullName,
                        Extension = csr.Extension,
                        HgId = csr.HgId,
                        HuntgroupName = csr.HuntgroupName,
                        CsrSwitchId = csr.CsrSwitchId,
                        HGExtension = csr.HGExtension
                    });
                }
            }

            return csrsByHG;
        }

        /// <summary>
        /// Unlike ListAllCSRs, this keeps every row, so an agent in three hunt groups appears three
        /// times, once for each group row.
        /// </summary>
        public List<CSR> ListAllQueueCSRs()
        {
            List<CSR> csrsByAgent = new List<CSR>();
            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetAllCSRs"))
            {
                while (reader.Read())
                {
                    CSR csr = new CSR();
                    csr.UserId = (int)DatabaseAccessUtility.GetValue(typeof(Int32), reader["UserId"]);
                    csr.AgentUserName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["UserName"]);
                    csr.AgentFullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["FullName"]);
                    csr.CsrSwitchId = (int)DatabaseAccessUtility.GetValue(typeof(Int32), reader["SwitchID"]);
                    csr.Extension = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Extension"]);
                    csr.UserRole = ParseEnum.Parse<UserRole>(((int)DatabaseAccessUtility.GetValue(typeof(int), reader["Roles"])).ToString());
                    csr.Username = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["UserName"]);
                    csr.FullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["FullName"]);
                    csr.HgId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["HGId"]);
                    csr.HGExtension = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["HGExtension"]);
                    csr.HuntgroupName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["HuntgroupName"]);
                    csrsByAgent.Add(csr);
                }
            }

            return csrsByAgent;
        }

        /// <summary>
        /// Builds one Activity for each returned row and returns an empty list when there are no
        /// rows.
        /// </summary>
        public List<Activity> ListAllCSRActivities()
        {
            List<Activity> csrActivities = new List<Activity>();
            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetActivities"))
            {
                while (reader.Read())
                {
                    // ActivityID and Priority are unboxed as short first. ActivityID is then
                    // widened to int, because unboxing a boxed short straight to int would throw.
                    Activity activity = new Activity()
                    {
                        ActivityId = (int)(short)DatabaseAccessUtility.GetValue(typeof(Int16), reader["ActivityID"]),
                        ActivityPriority = (short)DatabaseAccessUtility.GetValue(typeof(Int16), reader["Priority"]),
                        ActivityName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Activity"]),
                        SystemLevel = (bool)DatabaseAccessUtility.GetValue(typeof(bool), reader["System"])
                    };
                    csrActivities.Add(activity);
                }
            }

            return csrActivities;
        }

        /// <summary>
        /// Returns null when the procedure yields no rows. When it yields several rows, each one
        /// replaces csr and the last row wins.
        /// </summary>
        public CSR GetCSR(int userId)
        {
            CSR csr = null;
            DatabaseSPParameter[] parameters = new DatabaseSPParameter[]
            {
                new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, userId)
            };
            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetCSR", parameters))
            {
                while (reader.Read())
                {
                    // Unlike the list methods, this fills Email and both dates and leaves the hunt
                    // group fields unset.
                    csr = new CSR();
                    csr.UserId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserId"]);
                    csr.CsrSwitchId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["SwitchId"]);
                    csr.Username = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]);
                    csr.UserRole = ParseEnum.Parse<UserRole>(((int)DatabaseAccessUtility.GetValue(typeof(int), reader["Roles"])).ToString());
                    csr.FullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Fullname"]);
                    csr.Email = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["EmailId"]);
                    csr.Extension = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Extension"]);
                    csr.CreateDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["CreateDate"]);
                    csr.DestroyDate = (DateTime)DatabaseAccessUtility.GetValue(typeof(DateTime), reader["DestroyDate"]);
                    csr.AgentUserName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Username"]);
                    csr.AgentFullName = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["Fullname"]);
                }
            }

            return csr;
        }

        /// <summary>
        /// Rejects a null agent before building any parameter. Convert.ToInt32 turns the scalar
        /// from the update procedure into the return value, and a null scalar gives 0.
        /// </summary>
        public int UpdateCSR(CSR agent)
        {
            if (agent == null)
            {
                throw new ArgumentNullException("agent", "Agent object cannot be null");
            }

            // UserRole is passed as the enum value under DbType.Int32, matching the integer Roles
            // column that GetCSR parses back.
            DatabaseSPParameter[] parameters =
            {
                new DatabaseSPParameter("userId", DbType.Int32, ParameterDirection.Input, agent.UserId),
                new DatabaseSPParameter("switchId", DbType.Int32, ParameterDirection.Input, agent.CsrSwitchId),
                new DatabaseSPParameter("roles", DbType.Int32, ParameterDirection.Input, agent.UserRole),
                new DatabaseSPParameter("fullName", DbType.String, ParameterDirection.Input, 60, agent.FullName),
                new DatabaseSPParameter("emailID", DbType.String, ParameterDirection.Input, 50, agent.Email),
                new DatabaseSPParameter("extension", DbType.String, ParameterDirection.Input, 32, agent.Extension)
            };

            int id = Convert.ToInt32(this.database.ExecuteScalar("[spManagementServiceUpdateCSR]", parameters));

            return id;
        }
    }
}
