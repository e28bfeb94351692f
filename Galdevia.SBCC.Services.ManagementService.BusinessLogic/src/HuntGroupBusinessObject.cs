/*
 * Exposes hunt group queries and the links between hunt groups and supervisors, supervisor views
 * and CSRs. Each call goes unchanged to one HuntGroupDataAccessObject created in the constructor.
 * No argument is checked here, so ids that match nothing are handled however the data layer
 * handles them.
 */
using System.Collections.Generic;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class HuntGroupBusinessObject
    {
        private readonly HuntGroupDataAccessObject huntGroupDao;

        public HuntGroupBusinessObject()
        {
            this.huntGroupDao = new HuntGroupDataAccessObject();
        }

        public List<HuntGroup> GetHuntGroups()
        {
            return this.huntGroupDao.GetHuntGroups();
        }

        public List<HuntGroup> GetHuntGroupsSupervisor(int userId)
        {
            return this.huntGroupDao.GetHuntGroupsSupervisor(userId);
        }

        /// <summary>
        /// Set and Remove take the same (userId, huntGroupId) pair, so each call links or unlinks
        /// one supervisor and one hunt group.
        /// </summary>
        public void SetHuntGroupSupervisor(int userId, int huntGroupId)
        {
            this.huntGroupDao.SetHuntGroupSupervisor(userId, huntGroupId);
        }

        public void RemoveHuntGroupSupervisor(int userId, int huntGroupId)
        {
            this.huntGroupDao.RemoveHuntGroupSupervisor(userId, huntGroupId);
        }

        public List<HuntGroup> GetHuntGroupsView(int viewId)
        {
            return this.huntGroupDao.GetHuntGroupsView(viewId);
        }

        /// <summary>
        /// sortOrder is passed along as given; this layer does not renumber other entries in the
        /// view.
        /// </summary>
        public void SetHuntGroupView(int viewId, int huntGroupId, int sortOrder)
        {
            this.huntGroupDao.SetHuntGroupView(viewId, huntGroupId, sortOrder);
        }

        public void DeleteHuntGroupView(int viewId, int huntGroupId)
        {
            this.huntGroupDao.DeleteHuntGroupView(viewId, huntGroupId);
        }

        /// <summary>
        /// This look-up is keyed by hunt group id, while GetHuntGroupsForCSR works the other way
        /// round, keyed by user id.
        /// </summary>
        public List<CSR> GetCSRsInHuntGroup(int huntGroupId)
        {
            return this.huntGroupDao.GetCSRsInHuntGroup(huntGroupId);
        }

        public List<HuntGroup> GetHuntGroupsForCSR(int userId)
        {
            return this.huntGroupDao.GetHuntGroupsForCSR(userId);
        }

        public List<HuntGroupState> ListAllHuntGroupStates()
        {
            return this.huntGroupDao.ListAllHuntGroupStates();
        }
    }
}
