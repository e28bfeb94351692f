using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;

using Galdevia.SBCC.Services.ManagementService.DataAccess;
using Galdevia.SBCC.Services.BusinessLogic;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.ServiceContracts;
using Galdevia.SBCC.Services.DataAccess;

using Galdevia.SBCC.Core;

namespace Galdevia.SBCC.Services.ManagementService.BusinessLogic
{
    public sealed class SupervisorBusinessObject
    {
        /// <summary>
        /// Used when the config setting is missing or empty.
        /// </summary>
        private const int DEFAULT_MAX_SUPERVISORS = 30;

        private readonly SupervisorDataAccessObject supervisorDAO;
        static readonly int m_maxSupervisors;

        // Initialize the max number of supervisors from a config appsetting.
        static SupervisorBusinessObject()
        {
            // Initialize to the default.
            m_maxSupervisors = DEFAULT_MAX_SUPERVISORS;

            // Get the value from the config.
            if (!String.IsNullOrEmpty(ConfigurationManager.AppSettings["A8EA6ED3-8BCE-425d-905E-664B74319C7D"]))
            {
                // Override the default.
                m_maxSupervisors = Convert.ToInt32(ConfigurationManager.AppSettings["A8EA6ED3-8BCE-425d-905E-664B74319C7D"]);
            }
        }

        public SupervisorBusinessObject()
        {
            this.supervisorDAO = new SupervisorDataAccessObject();
        }

        public SupervisorResponse CreateSupervisor(Supervisor supervisor)
        {
            if (null == supervisor)
            {
                throw new ArgumentNullException("supervisor", "Supervisor object cannot be null");
            }
            SupervisorResponse response = new SupervisorResponse();

            //set the user role
            supervisor.UserRole |= UserRole.Supervisor;
            supervisor.UserRole &= ~UserRole.SuperAdmin;

            //try to create the supervisor
            response.SupervisorId = this.supervisorDAO.CreateSupervisor(supervisor, m_maxSupervisors);
            response.CreateSupervisorResponse = CreateSupervisorResult.Success;

            // Codes -1 to -4 match CreateSuperAdmin; -5 means the database lock needed for the
            // count check could not be taken.
            if (-1 == response.SupervisorId)
            {
                response.CreateSupervisorResponse = CreateSupervisorResult.DuplicateLogin;
            }
            else if (-2 == response.SupervisorId)
            {
                response.CreateSupervisorResponse = CreateSupervisorResult.DuplicateEmail;
            }
            else if (-3 == response.SupervisorId)
            {
                response.CreateSupervisorResponse = CreateSupervisorResult.KnownError;
            }
            else if (-4 == response.SupervisorId)
            {
                response.CreateSupervisorResponse = CreateSupervisorResult.DuplicateEmployeeId;
            }
            else if (-5 == response.SupervisorId)
            {
                response.CreateSupervisorResponse = CreateSupervisorResult.LockDataBaseFailed;
            }

            return response;
        }

        public List<Supervisor> ListAllSupervisors(bool populateLoggedIn)
        {
            List<Supervisor> tList = supervisorDAO.ListAllSupervisors();

            // Note that we can have <= m_maxSupervisors.
            if (tList.Count > m_maxSupervisors)
            {
                throw new ApplicationException("Too many supervisors exist");
            }

            if (populateLoggedIn)
            {
                //get the currently logged in supervisors
                SignOnDataAccessObject signOnDataAccessObject = new SignOnDataAccessObject();
                // Sign-ons that match no listed supervisor are ignored; supervisors with no
                // sign-on keep LoggedIn at its default.
                List<SignOn> tSignList = signOnDataAccessObject.GetAllLicensedUsersByRole(UserRole.Supervisor);

                //populate the supervisor list with the appropriate session information
                foreach (SignOn s in tSignList)
                {
                    int userId = s.UserId;
                    Supervisor supervisor = tList.Find(delegate(Supervisor current)
                    {
                        return current.UserId == userId;
                    }
                    );

                    if (null != supervisor)
                    {
                        supervisor.LoggedIn = true;
                    }
                }
            }

            return tList;
        }

        /// <summary>
        /// Updates a supervisor
        /// </summary>
        /// <param name="supervisor">Supervisor to update</param>
        /// <param name="admin">True to make admin, false to remove</param>
        /// <returns>Supervisor response</returns>
        public SupervisorResponse UpdateSupervisor(Supervisor supervisor, bool admin)
        {
            if (null == supervisor)
            {
                throw new ArgumentNullException("supervisor", "Supervisor object cannot be null");
            }
            SupervisorResponse response = new SupervisorResponse();

            //set the user role
            supervisor.UserRole |= UserRole.Supervisor;

            //determine if the user should be an admin, if, so
            //set the user role, if not then remove the user role
            //from a current admin and leave just a supervisor
            if (false == admin)
            {
                supervisor.UserRole &= ~UserRole.SuperAdmin;
            }

            //try to update the supervisor            
            response.SupervisorId = this.supervisorDAO.UpdateSupervisor(supervisor);
            response.CreateSupervisorResponse = CreateSupervisorResult.Success;

            // Any negative id counts as failure; the specific create codes are not mapped here.
            if (0 > response.SupervisorId)
            {
                response.CreateSupervisorResponse = CreateSupervisorResult.Failure;
            }

            return response;
        }

        public void DeleteSupervisor(Supervisor supervisor)
        {
            if (null == supervisor)
            {
                throw new ArgumentNullException("supervisor", "Supervisor object cannot be null");
            }

            //before we delete we want to make sure that the target
            //user id is a supervisor
            Supervisor supervisorToDelete = GetSupervisor(supervisor.UserId);

            if (UserRole.Supervisor == (supervisorToDelete.UserRole & UserRole.Supervisor))
            {
                //delete the super from the system
                this.supervisorDAO.DeleteSupervisor(supervisor.UserId);

                //since we really don't know what else the supervisor is attached to
                //lets get a list of all of the sign ins for this admin and force
                //them to log out
                AuthenticationBusinessObject.DeleteUser(supervisorToDelete);
            }
            else
            {
                throw new ApplicationException("Specified user is not a supervisor");
            }
        }

        public Supervisor GetSupervisor(int userId)
        {
            Supervisor supervisor = supervisorDAO.GetSupervisor(userId);

            // Unlike the other lookups, this one throws instead of returning null.
            if (null == supervisor)
            {
                throw new ApplicationException(string.Format("No supervisor found for userid {0}", userId.ToString()));
            }

            return supervisor;
        }
    }
}
