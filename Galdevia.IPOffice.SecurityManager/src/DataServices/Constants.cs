using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace Galdevia.IPOffice.SecurityManager.DataServices
{
    /// <summary>
    /// This is the bit mask supplied to BeginMenageConfigSrvsAccess
    /// </summary>

    [FlagsAttribute()]
    public enum ManagedConfigServiceAccessType : int
    {
        /// <summary>
        /// reads configuration from the IP500
        /// </summary>
        ConfigReadAll = 0x0001,
        /// <summary>
        /// writes configuration to the IP500
        /// </summary>
        ConfigWriteAll = 0x0002,
        /// <summary>
        /// performs a 'merge' transaction.
        /// </summary>
        ConfigMerge = 0x0004,
        /// <summary>
        /// the application wants to reset the IP500, but this apllication also wants to
        /// reset the configuration at the same time.
        /// </summary>
        ConfigResetAll = 0x0008,
        /// <summary>
        /// Asks if we can have the IP500 reboot as soon as possible.
        /// </summary>
        ConfigRebootImmediate = 0x0010,
        /// <summary>
        /// Asks if we can have the IP500 reboot when it's not busy.
        /// </summary>
        ConfigRebootFree = 0x0020,
        /// <summary>
        /// Asks if we can have the IP500 reboot when it's not busy and at the time of day we specify.
        /// </summary>
        ConfigRebootTOD = 0x0040,
        /// <summary>
        /// Asks to be able to read the audit trail, as opposted to clearing it.
        /// </summary>
        ConfigReadAuditTrail = 0x0080,

        /// <summary>
        /// Zero sets no bit, so a HasFlag check for this value is always true; compare against it
        /// with equality instead.
        /// </summary>
        ConfigOpRightNone = 0,                                              // Supplied while we are logging in, in case the user does not have a contact.
        ConfigOpRightAdministrator = 0x0100,
        ConfigOpRightManager = 0x0200,
        ConfigOpRightOperator = 0x0400,
        /// <summary>
        /// Rights are separate bits, so one login may carry several of them OR-ed together, for
        /// example Manager with ReadOnly gives 0x0A00.
        /// </summary>
        ConfigOpRightReadOnly = 0x0800,
        ConfigOpRightUserGroupEdit = 0x1000,
        ConfigOpRightUserGroupAdmin = 0x2000,
        ConfigOpRightDirAccountAdmin = 0x4000,
        ConfigOpRightTimeAttendAdmin = 0x8000,
        /// <summary>
        /// This right sits above bit 15 and needs 17 bits, so code that stores operator rights in a
        /// 16-bit field after shifting out the access byte must allow for it.
        /// </summary>
        ConfigOpRightIcrUserRightsAdmin = 0x10000,
        /// <summary>
        /// The mask spans bits 8 to 23, while the highest named right, 0x10000, is bit 16, so bits
        /// 17 to 23 are reserved and AND-ing with this mask keeps only rights and strips the access
        /// bits 0x01 to 0x80.
        /// </summary>
        ConfigOpRightsMask = 0xFFFF00,                                      // All operating-right bits above the access bits.
        /// <summary>
        /// Equals the access bits 0x0000FF OR-ed with ConfigOpRightsMask 0xFFFF00, so any
        /// combination of defined flags fits within the low 24 bits.
        /// </summary>
        ConfigMaxAccess = 0xFFFFFF,                                         // All of the above.
    }


    /// <summary>
    /// Be sure to set the ApplicationId field before asking the security layer to execute a function,
    /// as each application has a separate set of passwords.
    /// </summary>
    public enum eApplicationID : int
    {        
        /// <summary>
        /// Values start at 1, so a default-initialised field of this type holds 0 and matches no
        /// application; as the summary says, set it before any call.
        /// </summary>
        SecurityManager             = 1,
        IPOfficeManager             = 2,
        SystemStatusApplication     = 3,
        UpgradeWizard               = 4,
        DeltaServer                 = 5,
        PhoneManager                = 6, 
        SoftConsole                 = 7,
        IPOFFICECUSTOMERCALLREPORTER = 8
    }

    /// <summary>
    /// This enumeration defines the basic cause code that led to some audit trail entry. Basic causes
    /// are the underlying reason for most audit trail events. Extended cause describe extra information
    /// related to some basic causes.
    /// </summary>
    public enum eCause : int
    {
        NoCause             = 0x01,                                         // There is no cause information for this entry.
        PasswordAging       = 0x02,                                         // Some password has aged and had to be changed.
        AccountAging        = 0x03,                                         // Some account has aged and has been disabled as a result.
        /// <summary>
        /// Basic causes take small values 0x01 to 0x03, while denial reasons start at 0x64 and run
        /// in gaps of 10 or more, with 0x6E to 0x72 consecutive; new codes must not reuse a number
        /// that is already taken.
        /// </summary>
        AccessDenied        = 0x64,                                         // Some attempt to access an item was denied.        
        PasswordExpired     = 0x6E,                                         // A given account has been deprived of access as it had aged off.
        AccountAged         = 0x6F,                                         // A given account has been deprived of access as it had aged off.
        PasswordChange      = 0x70,
        AccountIdle         = 0x71,
        LockedPassword      = 0x72,
        AccountLocked       = 0x78,                                         // A given account has been locked by its owner, because of the number of failed attempts. Here, consider 'failed' to mean that the user did not know his own password, which might or might not be correct!

        InUse               = 0x82,
        InUseLocked         = 0x8C,
        LicenseExceeded     = 0x96,
        NoCommonCapability  = 0xA0,
    }


    /// <summary>
    /// The IP Office has four permutations of hardware configuration. This enumeration describes those permutations so
    /// that this package can take the necessary actions to accomodate them.
    /// </summary>
    enum eIPOVariant : int
    {
        /// <summary>
        /// Five members are listed although the summary speaks of four permutations; IPSOE is the
        /// fifth.
        /// </summary>
        IP403 = 1,
        IP406 = 2,
        IP406v2 = 3,
        IP412 = 4,
        IPSOE = 5
    }


    /// <summary>
    /// The security manager stores a number of passwords internally. This enum lists the types of passwords
    /// that we can choose from.
    /// </summary>
    public enum ePasswordType : int
    {
        /// <summary>
        /// Password type values start at 1, so 0 selects no password.
        /// </summary>
        SecurityAdministrator = 1,                                          // The Security Administrator password is the main password that protects the IP Office as a whole.
        ServiceUser = 2,                                                    // An IP Office has one or more Service User accounts that provide the customer with the least amount
                                                                            // of access to the Security Administrator accounting systems.
        SystemPassword              = 3,                                    // the system password

        VMPassword                  = 4,                                    // the voicemail sw record

        MonitorPassword             = 5                                     // the system monitor password
    }


    /// <summary>
    /// Services on the IP Office use a challenge / response mechanism to establish that they do have
    /// the privileges required to perform some operation.
    /// </summary>
    enum eServiceAccessMessageCode : int
    {
        /// <summary>
        /// These codes follow the order of one exchange, from ready through request, challenge and
        /// response to the final result.
        /// </summary>
        access_ready = 0x01,
        access_request = 0x02,
        challenge = 0x03,
        response = 0x04,
        result = 0x05
    }


    /// <summary>
    /// IP Office has a number of services that can be accessed by SSA and other software. These are identified
    /// by the values in this enumeration.
    /// </summary>
    public enum eServiceID : int
    {
        Configuration   = 0x01,
        ProgramCode     = 0x02,
        SystemStatusInterface = 0x03,
        DirectoryListing = 0x04,
        SecurityAdministrator = 0x05
    }

    /// <summary>
    /// The IP Office uses a number of codes to identify the status of transaction.
    /// Success or failure is identified in an audit trail and the status of an operation
    /// is also reported in SysMon parameters associated with the SecMgr.
    /// </summary>
    public enum eStatus : int
    {
        /// <summary>
        /// Zero is not a status, so an uninitialised value reads as neither success nor failure.
        /// </summary>
        Succeeded   = 0x01,
        Failed      = 0x02,
        SecurityStatusOK = Succeeded
    }
}
