/*
 * Forwards a supervisor's dashboard pane and goal reads and writes to one
 * DashboardDataAccessObject, created by the constructor and shared by all four methods, with no
 * checks or changes of its own.
 */
using System.Collections.Generic;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class DashboardBusinessObject
    {
        private readonly DashboardDataAccessObject dashboardDao;

        public DashboardBusinessObject()
        {
            this.dashboardDao = new DashboardDataAccessObject();
        }

        /// <summary>
        /// Results, including null or empty lists, come back exactly as the data layer returns
        /// them.
        /// </summary>
        public List<DashboardPane> GetDashboardPanes(int supervisorId)
        {
            return this.dashboardDao.GetDashboardPanes(supervisorId);
        }

        public void SetDashboardPane(DashboardPane pane)
        {
            this.dashboardDao.SetDashboardPane(pane);
        }

        public DashboardGoal GetDashboardGoal(int supervisorId)
        {
            return this.dashboardDao.GetDashboardGoal(supervisorId);
        }

        public void SetDashboardGoal(DashboardGoal goal)
        {
            this.dashboardDao.SetDashboardGoal(goal);
        }
    }
}
