/*
 * Lists, deletes and updates switches through one SwitchDataAccessObject created in the
 * constructor, keeping the ordinary update and the location update as separate calls.
 */
using System.Collections.Generic;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

using Galdevia.SBCC.Services.ServiceContracts;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class SwitchBusinessObject
    {
        private readonly SwitchDataAccessObject switchDao;

        public SwitchBusinessObject()
        {
            this.switchDao = new SwitchDataAccessObject();
        }

        public List<Switch> ListAllSwitches()
        {
            return this.switchDao.ListAllSwitches();
        }

        public void DeleteSwitch(int switchId)
        {
            this.switchDao.DeleteSwitch(switchId);
        }

        public void UpdateSwitch(Switch switchObj)
        {
            // UpdateSwitch clears the four location fields on the caller's object in place before
            // storing, so this path never passes location values to the data layer. The object
            // comes back with latitude and longitude 0, LocationPublic false and
            // LocationDescription null.
            switchObj.LocationLatitude = 0;
            switchObj.LocationLongitude = 0;
            switchObj.LocationPublic = false;
            switchObj.LocationDescription = null;

            this.switchDao.UpdateSwitch(switchObj);
        }

        public void UpdateSwitchLocation(Switch switchObj)
        {
            this.switchDao.UpdateSwitchLocation(switchObj);
        }
    }
}
