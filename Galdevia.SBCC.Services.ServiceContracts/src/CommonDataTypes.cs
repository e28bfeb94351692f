using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using Galdevia.SBCC.Services.BusinessLogic.Entities;

namespace Galdevia.SBCC.Services.ServiceContracts
{
    ///<summary>
    /// This is the base class for a part of the WSDL for a Service Response.
    /// It contains all the common items used in a Response.
    /// By creating a class at a high level, you automatically get the common items included in all the derived classes.
    ///</summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class ServiceResponseBase
    {
        /// <summary>
        /// Simple Constructor 
        /// </summary>
        public ServiceResponseBase() { }
    }

    /// <summary>
    /// This is a response to the Service call CreateCSR
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class CSRResponse : ServiceResponseBase
    {
        #region Members
        /// <summary>
        /// Named createSupervisorResponse but holds the CreateCSRResult; CreateCSRResponse reads
        /// and writes this field.
        /// </summary>
        private CreateCSRResult createSupervisorResponse;
        /// <summary>
        /// Left at zero until a caller sets it, since nothing here assigns it.
        /// </summary>
        private int agentId;
        #endregion

        #region Public Properties
        /// <summary>
        /// The response from creating a CSR
        /// </summary>
        public CreateCSRResult CreateCSRResponse
        {
            // Returns whatever was last assigned, or null when nothing was set.
            get { return createSupervisorResponse; }
            set { createSupervisorResponse = value; }
        }
        /// <summary>
        /// The ID of the new CSR (whether the request succeeded or not)
        /// </summary>
        public int AgentId
        {
            // Serialized even when CreateCSRResponse reports failure, so clients must check the
            // result before using this ID.
            get { return agentId; }
            set { agentId = value; }
        }
        #endregion
    }

    /// <summary>
    /// This is a response to the Service call IsWallboardUserCreated.
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class IsWallboardUserCreatedServiceResponse : ServiceResponseBase
    {
        /// <summary>
        /// Whether there is at least one Wallboard User in the Database
        /// </summary>
        public bool Created
        {
            // A bool cannot be null, so the element is always present in the response and defaults
            // to false.
            get { return created; }
            set { created = value; }
        }
        bool created;
    }

    /// <summary>
    /// This is a response to the Service call CreateSuperAdmin
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class SuperAdminResponse : ServiceResponseBase
    {
        #region Members
        /// <summary>
        /// Stays null until set; XmlSerializer omits a null reference property from the output.
        /// </summary>
        private CreateSuperAdminResult createSuperAdminResponse;
        private int superAdminId;
        #endregion

        #region Public Properties
        /// <summary>
        /// The response from creating a Super Admin
        /// </summary>
        public CreateSuperAdminResult CreateSuperAdminResponse
        {
            // Plain pass-through with no validation, so the response carries whatever result
            // object the service assigns.
            get
            {
                return this.createSuperAdminResponse;
            }
            set
            {
                createSuperAdminResponse = value;
            }
        }
        /// <summary>
        /// The ID of the new Super Admin (whether the request succeeded or not)
        /// </summary>
        public int SuperAdminId
        {
            // Zero is the default value and cannot be told apart from a real ID of zero by this
            // type alone.
            get
            {
                return superAdminId;
            }
            set
            {
                superAdminId = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// This is a response to the Service call CreateSupervisor
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class SupervisorResponse : ServiceResponseBase
    {
        #region Members
        /// <summary>
        /// Only the CreateSupervisor call fills this; it stays null otherwise.
        /// </summary>
        private CreateSupervisorResult createSupervisorResponse;
        private int supervisorId;
        #endregion

        #region Public Properties
        /// <summary>
        /// The response from creating a Supervisor
        /// </summary>
        public CreateSupervisorResult CreateSupervisorResponse
        {
            get { return createSupervisorResponse; }
            set { createSupervisorResponse = value; }
        }
        /// <summary>
        /// The ID of the new Supervisor (whether the request succeeded or not)
        /// </summary>
        public int SupervisorId
        {
            // The ID is returned whether or not creation succeeded, so read
            // CreateSupervisorResponse first.
            get { return supervisorId; }
            set { supervisorId = value; }
        }
        #endregion
    }

    /// <summary>
    /// This is a response to the Service call GetSuperAdmin
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class GetSuperAdminServiceResponse : ServiceResponseBase
    {
        /// <summary>
        /// The Super Admin
        /// </summary>
        public SuperAdmin SuperAdminDetails
        {
            // Returns the stored SuperAdmin reference directly, so changes made through it affect
            // this response.
            get
            {
                return superAdmin;
            }
            set
            {
                superAdmin = value;
            }
        }
        /// <summary>
        /// Private field; XmlSerializer writes only the public property, so the element takes the
        /// property name.
        /// </summary>
        SuperAdmin superAdmin;
    }

    /// <summary>
    /// This is a response to the Service call GetSupervisor
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class GetSupervisorServiceResponse : ServiceResponseBase
    {
        /// <summary>
        /// The Supervisor
        /// </summary>
        public Supervisor SupervisorDetails
        {
            // Null means nothing was assigned; a null reference property is left out of the
            // serialized message.
            get
            {
                return this.supervisor;
            }

            set
            {
                this.supervisor = value;
            }
        }
        /// <summary>
        /// Not sealed, unlike GetSuperAdminServiceResponse, so derived responses may extend it.
        /// </summary>
        Supervisor supervisor;
    }
    /// <summary>
    /// This is a response to the Service call GetSwitch
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class GetSwitchResponse : ServiceResponseBase
    {
        /// <summary>
        /// The property is named Switch, after its element type, so the serialized element name is
        /// Switch.
        /// </summary>
        public List<Switch> Switch
        {
            get
            {
                // May be null as well as empty; clients should handle both.
                return switche;
            }

            set
            {
                switche = value;
            }
        }
        /// <summary>
        /// Backing list for Switch; stays null until assigned.
        /// </summary>
        List<Switch> switche;
    }

    /// <summary>
    /// This is a response to the Service call IsSuperAdminCreated.
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class IsSuperAdminCreatedServiceResponse : ServiceResponseBase
    {
        /// <summary>
        /// Whether there is at least one Super Admin in the Database
        /// </summary>
        public bool Created
        {
            // Defaults to false when the service never sets it.
            get { return created; }
            set { created = value; }
        }
        bool created;
    }

    /// <summary>
    /// This is a response to the Service call CreateView
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public sealed class SupervisorViewResponse : ServiceResponseBase
    {
        /// <summary>
        /// The ID of the new View
        /// </summary>
        public int ViewId
        {
            // Zero unless set, because int defaults to zero.
            get { return viewId; }
            set { viewId = value; }
        }
        private int viewId;
    }

    /// <summary>
    /// This is a response to the Service call CreateWallboardUser
    /// </summary>
    [Serializable]
    [XmlRoot("", Namespace = "http://Galdevia.SBCC.Services.ServiceContracts/2007/10", IsNullable = false)]
    public class WallboardUserResponse : ServiceResponseBase
    {
        #region Members
        /// <summary>
        /// Stays null until the service assigns the result.
        /// </summary>
        private CreateWallboardUserResult createWallboardUserResponse;
        private int wallboardUserId;
        #endregion

        #region Public Properties
        /// <summary>
        /// The response from creating a Wallboard User
        /// </summary>
        public CreateWallboardUserResult CreateWallboardUserResponse
        {
            get { return createWallboardUserResponse; }
            set { createWallboardUserResponse = value; }
        }
        /// <summary>
        /// The ID of the new Wallboard User (whether the request succeeded or not)
        /// </summary>
        public int WallboardUserId
        {
            // Present in the output whether creation succeeded or not; check
            // CreateWallboardUserResponse before trusting it.
            get { return wallboardUserId; }
            set { wallboardUserId = value; }
        }
        #endregion
    }
}
