namespace Galdevia.SBCC.Services
{
    /// <summary>
    /// Result of creating a CSR account
    /// </summary>    
    public enum CreateCSRResult
    {
        /// <summary>
        /// CSR account was created
        /// </summary>
        Created = 0,
        /// <summary>
        /// Email Address Already Exists
        /// </summary>
        EmailAlreadyExists = 1,
        // Result codes set by the management business objects (025).
        Success = 2,
        Failure = 3,
    };

    /// <summary>
    /// Result of creating a Supervisor Account
    /// </summary>
    public enum CreateSupervisorResult
    {
        /// <summary>
        /// New Supervisor account Created
        /// </summary>
        Created = 0,
        /// <summary>
        /// Supervisor account already exists
        /// </summary>
        EmailAlreadyExists = 1,
        /// <summary>
        /// Too many permitted Supervisor accounts
        /// </summary>
        TooManySupervisors = 2,
        /// <summary>
        /// Existing Account Exists for the Email Address and has been modified
        /// </summary>
        ExistingAccountModified = 3,
        /// <summary>
        /// Supervisor Account Already Exists
        /// </summary>
        AlreadyExists = 4,
        /// <summary>
        /// Supervisor account already exists and the password has been changed.
        /// </summary>
        ExistingAccountPasswordModified = 5,
        // Result codes set by the management business objects (025).
        Success = 6,
        DuplicateLogin = 7,
        DuplicateEmail = 8,
        DuplicateEmployeeId = 9,
        KnownError = 10,
        LockDataBaseFailed = 11,
        Failure = 12,
    };

    /// <summary>
    /// Result of creating a WallboardUser account
    /// </summary>
    public enum CreateWallboardUserResult
    {
        /// <summary>
        /// New Wallboard Account Created
        /// </summary>
        Created = 0,
        /// <summary>
        /// Wallboard User Already Exists
        /// </summary>
        EmailAlreadyExists = 1,
        /// <summary>
        /// Wallboard User exists
        /// </summary>
        AlreadyExists = 2,
        /// <summary>
        /// Wallboard User Already Exists and has been modified
        /// </summary>
        ExistingAccountModified = 3,
        /// <summary>
        /// Wallboard User Already exists and Password has been changed
        /// </summary>
        ExistingAccountPasswordModified = 4,
        /// <summary>
        /// Too many permitted Wallboard User accounts
        /// </summary>
        TooManyWallboardUsers = 5,
        // Result codes set by the management business objects (025).
        Success = 6,
        UsernameInUse = 7,
        TooManySupervisors = 8,
        SupervisorLessThanFive = 9,
        TooManyLicenses = 10,
        AssignmentsInvalid = 11,
    };

    /// <summary>
    /// Result of creating a Super Administrator account
    /// </summary>
    public enum CreateSuperAdminResult
    {
        /// <summary>
        /// New super admin account created successfully
        /// </summary>
        Created = 0,
        /// <summary>
        /// Email Already Exists
        /// </summary>
        EmailAlreadyExists = 1,
        /// <summary>
        /// Super Administrator account exists
        /// </summary>
        AlreadyExists = 2,
        /// <summary>
        /// Super Administrator account exists and has been modified
        /// </summary>
        ExistingAccountModified = 3,
        /// <summary>
        /// Super Administrator account exists and password has been changed
        /// </summary>
        ExistingAccountPasswordModified = 4,
        // Result codes set by the management business objects (025).
        Success = 5,
        DuplicateLogin = 6,
        DuplicateEmail = 7,
        DuplicateEmployeeId = 8,
        DuplicateAdmin = 9,
        KnownError = 10,
        Failure = 11,
    };
}
