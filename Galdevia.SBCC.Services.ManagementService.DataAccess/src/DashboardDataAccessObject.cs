/*
 * Loads and stores each supervisor's dashboard panes and goal through stored procedures on the
 * call data connection. GetDashboardPanes and SetDashboardPane form the read and write pair for
 * panes, and GetDashboardGoal and SetDashboardGoal do the same for the goal. Each write sends the
 * columns that its read maps, with the pane enums and StatId as 16-bit integers. The database
 * manager built in the constructor is the only shared state.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Galdevia.SBCC.DataAccess;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ManagementService.DataAccess
{
    public class DashboardDataAccessObject
    {
        private readonly DatabaseAccessBlockManager database;

        public DashboardDataAccessObject()
        {
            this.database = new DatabaseAccessBlockManager("CallData ConnectionString");
        }

        /// <summary>
        /// Returns every pane row for the supervisor and returns an empty list when there are none.
        /// </summary>
        public List<DashboardPane> GetDashboardPanes(int supervisorId)
        {
            DatabaseSPParameter[] parameters =
            {
                new DatabaseSPParameter("supervisorId", DbType.Int32, ParameterDirection.Input, supervisorId)
            };

            List<DashboardPane> panes = new List<DashboardPane>();
            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetDashboardPanes", parameters))
            {
                while (reader.Read())
                {
                    DashboardPane pane = new DashboardPane();
                    pane.SupervisorId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserId"]);
                    // Location and type are unboxed as short, widened to int and cast to their
                    // enums without any check. A number with no matching member passes through as
                    // an unnamed enum value.
                    pane.Location = (PaneLocation)(int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["LocationId"]);
                    pane.Type = (PaneType)(int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["TypeId"]);
                    pane.PaneDefinition = (string)DatabaseAccessUtility.GetValue(typeof(string), reader["PaneDefinition"]);
                    panes.Add(pane);
                }
            }

            return panes;
        }

        /// <summary>
        /// Throws on a null pane. The procedure receives both enums as short, which mirrors the
        /// Int16 columns that GetDashboardPanes reads.
        /// </summary>
        public void SetDashboardPane(DashboardPane pane)
        {
            if (pane == null)
            {
                throw new ArgumentNullException("pane", "Dashboard pane object cannot be null");
            }

            DatabaseSPParameter[] parameters =
            {
                new DatabaseSPParameter("supervisorId", DbType.Int32, ParameterDirection.Input, pane.SupervisorId),
                new DatabaseSPParameter("locationId", DbType.Int16, ParameterDirection.Input, (short)pane.Location),
                new DatabaseSPParameter("typeId", DbType.Int16, ParameterDirection.Input, (short)pane.Type),
                new DatabaseSPParameter("definition", DbType.String, ParameterDirection.Input, pane.PaneDefinition)
            };

            this.database.ExecuteNonQuery("spManagementServiceSetDashboardPane", parameters);
        }

        /// <summary>
        /// Only the first row is read, through if rather than while. The method returns null when
        /// there is no row for the supervisor.
        /// </summary>
        public DashboardGoal GetDashboardGoal(int supervisorId)
        {
            DashboardGoal goal = null;

            DatabaseSPParameter[] parameters =
            {
                new DatabaseSPParameter("supervisorId", DbType.Int32, ParameterDirection.Input, supervisorId)
            };

            using (IDataReader reader = this.database.ExecuteReader("spManagementServiceGetDashboardGoal", parameters))
            {
                if (reader.Read())
                {
                    goal = new DashboardGoal();
                    goal.SupervisorId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["UserId"]);
                    goal.StatId = (int)(short)DatabaseAccessUtility.GetValue(typeof(short), reader["StatID"]);
                    goal.HuntGroupId = (int)DatabaseAccessUtility.GetValue(typeof(int), reader["HGID"]);
                    // The stored double is narrowed to float, so digits beyond float precision are
                    // dropped. SetDashboardGoal writes the value back as Single.
                    goal.GoalValue = (float)(double)DatabaseAccessUtility.GetValue(typeof(double), reader["GoalValue"]);
                }
            }

            return goal;
        }

        public void SetDashboardGoal(DashboardGoal goal)
        {
            if (goal == null)
            {
                throw new ArgumentNullException("goal", "Dashboard goal object cannot be null");
            }

            // StatId must lie within short range for the cast to keep its value, which mirrors the
            // Int16 read in GetDashboardGoal.
            DatabaseSPParameter[] parameters =
            {
                new DatabaseSPParameter("supervisorId", DbType.Int32, ParameterDirection.Input, goal.SupervisorId),
                new DatabaseSPParameter("statId", DbType.Int16, ParameterDirection.Input, (short)goal.StatId),
                new DatabaseSPParameter("huntGroupId", DbType.Int32, ParameterDirection.Input, goal.HuntGroupId),
                new DatabaseSPParameter("goalValue", DbType.Single, ParameterDirection.Input, goal.GoalValue)
            };

            // The procedure runs without returning anything to the caller.
            this.database.ExecuteNonQuery("spManagementServiceSetDashboardGoal", parameters);
        }
    }
}
