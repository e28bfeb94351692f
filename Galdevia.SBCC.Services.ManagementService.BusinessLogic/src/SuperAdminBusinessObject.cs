/*
 * Creates, updates and reads the super admin account through one SuperAdminDataAccessObject,
 * turning the integer the data layer returns into a CreateSuperAdminResult code. Create calls
 * DoesSuperAdminExist first and only stores a new account when none exists; otherwise it reports
 * DuplicateAdmin without touching the store. Both create and update add the SuperAdmin flag to the
 * given object in place before storing it.
 */
using System;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ServiceContracts;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public sealed class SuperAdminBusinessObject
    {
        private readonly SuperAdminDataAccessObject superAdminDAO;

        public SuperAdminBusinessObject()
        {
            this.superAdminDAO = new SuperAdminDataAccessObject();
        }

        public SuperAdminResponse CreateSuperAdmin(SuperAdmin admin)
        {
            if (null == admin)
            {
                throw new ArgumentNullException("admin", "Admin object cannot be null");
            }

            SuperAdminResponse response = new SuperAdminResponse();

            //if this function is being call it means a super admin does not exist,
            //however, we will call this function as a redundancy
            if (false == this.DoesSuperAdminExist())
            {
                //set the user role
                admin.UserRole |= UserRole.SuperAdmin;

                //try to create the admin
                response.SuperAdminId = this.superAdminDAO.CreateSuperAdmin(admin);
                // Success is set first and then replaced for the known negative codes. For
                // example, -2 becomes DuplicateEmail, while any other value, including an unlisted
                // negative such as -5, stays Success.
                response.CreateSuperAdminResponse = CreateSuperAdminResult.Success;

                if (-1 == response.SuperAdminId)
                {
                    response.CreateSuperAdminResponse = CreateSuperAdminResult.DuplicateLogin;
                }
                else if (-2 == response.SuperAdminId)
                {
                    response.CreateSuperAdminResponse = CreateSuperAdminResult.DuplicateEmail;
                }
                else if (-3 == response.SuperAdminId)
                {
                    response.CreateSuperAdminResponse = CreateSuperAdminResult.KnownError;
                }
                else if (-4 == response.SuperAdminId)
                {
                    response.CreateSuperAdminResponse = CreateSuperAdminResult.DuplicateEmployeeId;
                }
            }
            else
            {
                // SuperAdminId is not assigned in this branch; only the result code is set.
                response.CreateSuperAdminResponse = CreateSuperAdminResult.DuplicateAdmin;
            }

            return response;
        }

        public SuperAdminResponse UpdateSuperAdmin(SuperAdmin admin)
        {
            if (null == admin)
            {
                throw new ArgumentNullException("admin", "Admin object cannot be null");
            }
            SuperAdminResponse response = new SuperAdminResponse();

            //set the user role
            admin.UserRole |= UserRole.SuperAdmin;

            //try to update the admin
            response.SuperAdminId = this.superAdminDAO.UpdateSuperAdmin(admin);
            response.CreateSuperAdminResponse = CreateSuperAdminResult.Success;
            
            // Unlike create, update maps every negative id to Failure, so -1 gives Failure rather
            // than DuplicateLogin.
            if (0 > response.SuperAdminId)
            {
                response.CreateSuperAdminResponse = CreateSuperAdminResult.Failure;
            }

            return response;
        }

        /// <summary>
        /// CreateSuperAdmin depends on this check to refuse a second account.
        /// </summary>
        public bool DoesSuperAdminExist()
        {
            return this.superAdminDAO.DoesSuperAdminExist();
        }

        public SuperAdmin GetSuperAdmin()
        {
            return this.superAdminDAO.GetSuperAdmin();
        }
    }
}
