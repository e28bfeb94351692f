/*
 * Passes CSR reads straight through to one CSRDataAccessObject, created in the constructor and
 * shared by every method. For updates, it adjusts the role flags on the given CSR in place, stores
 * it, and turns the returned id into a result code.
 */
using System;
using System.Collections.Generic;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ServiceContracts;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public class CSRBusinessObject
    {
        private readonly CSRDataAccessObject csrDao;

        public CSRBusinessObject()
        {
            this.csrDao = new CSRDataAccessObject();
        }

        public List<CSR> ListAllCSRs()
        {
            return this.csrDao.ListAllCSRs();
        }

        public List<CSR> ListAllQueueCSRs()
        {
            return this.csrDao.ListAllQueueCSRs();
        }

        public List<Activity> ListAllCSRActivities()
        {
            return this.csrDao.ListAllCSRActivities();
        }

        public CSR GetCSR(int userId)
        {
            return this.csrDao.GetCSR(userId);
        }
        
        /// <summary>
        /// Updates a CSR
        /// </summary>
        /// <param name="supervisor">True to make supervisor, false to remove</param>
        /// <param name="admin">True to make admin, false to remove</param>
        /// <returns>CSR response</returns>
        public CSRResponse UpdateCSR(CSR user, bool supervisor, bool admin)
        {
            if (null == user)
            {
                throw new ArgumentNullException("user", "User object cannot be null");
            }

            CSRResponse response = new CSRResponse();
            // The CSR flag is always added, so the stored user keeps the CSR role whatever flags
            // it held on entry.
            user.UserRole |= UserRole.CSR;

            // Supervisor and SuperAdmin flags are only ever cleared here, never set. Passing true
            // keeps whatever flag the user already carries rather than granting it.
            if (false == supervisor)
            {
                user.UserRole &= ~UserRole.Supervisor;
            }

            if (false == admin)
            {
                user.UserRole &= ~UserRole.SuperAdmin;
            }

            response.AgentId = csrDao.UpdateCSR(user);
            response.CreateCSRResponse = CreateCSRResult.Success;

            // Any negative id, for example -1, means Failure. Zero or a positive id leaves Success
            // in place.
            if (0 > response.AgentId)
            {
                response.CreateCSRResponse = CreateCSRResult.Failure;
            }

            return response;
        }
    }
}
