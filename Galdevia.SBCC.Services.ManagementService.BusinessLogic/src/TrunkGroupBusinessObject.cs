/*
 * Reads trunk groups and links or unlinks them from supervisors, forwarding each call unchanged to
 * one TrunkGroupDataAccessObject created in the constructor.
 */
using System.Collections.Generic;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class TrunkGroupBusinessObject
    {
        private readonly TrunkGroupDataAccessObject trunkGroupDao;

        public TrunkGroupBusinessObject()
        {
            this.trunkGroupDao = new TrunkGroupDataAccessObject();
        }

        public List<TrunkGroup> GetTrunkGroups()
        {
            return this.trunkGroupDao.GetTrunkGroups();
        }

        /// <summary>
        /// Returns the trunk groups the data layer associates with the given supervisor user id.
        /// </summary>
        public List<TrunkGroup> GetTrunkGroupsSupervisor(int userId)
        {
            return this.trunkGroupDao.GetTrunkGroupsSupervisor(userId);
        }

        /// <summary>
        /// Set and Remove take the same (userId, trunkGroupId) pair, so each call affects one
        /// supervisor's link to one trunk group.
        /// </summary>
        public void SetTrunkGroupSupervisor(int userId, int trunkGroupId)
        {
            this.trunkGroupDao.SetTrunkGroupSupervisor(userId, trunkGroupId);
        }

        public void RemoveTrunkGroupSupervisor(int userId, int trunkGroupId)
        {
            this.trunkGroupDao.RemoveTrunkGroupSupervisor(userId, trunkGroupId);
        }
    }
}
