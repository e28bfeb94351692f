using System;

namespace Galdevia.SBCC.Diagnostics
{
    /// <summary>
    /// The failure of a call to one of the suite's services, as a service agent reports it to its caller:
    /// the message and the kind of failure that the caller branches on.
    /// </summary>
    [Serializable]
    public class ServiceException : ApplicationException
    {
        /// <summary>
        /// The kinds of failure the agents and their callers name.
        /// </summary>
        public enum ServiceExceptionType
        {
            AUTHENTICATION, AUTHORIZATION, Authentication, AuthenticationExpired, AuthenticationFailed,
            AuthenticationRequired, Authorization, AuthorizationFailure, BackendUnreachable, CallFailedAuthentication,
            CallFailedAuthorization, CallFailedWebsiteDisabled, Cancelled, CommunicationFailure, CommunicationsError,
            DuplicateUser, EmailSendFailure, GroupNotFound, InstantiateSupervisorViewFailed, InvalidCredentials,
            InvalidPasswordFormat, InvalidPasswordLength, InvalidSessionId, InvalidUser, InvalidUsernameOrPassword,
            LastSuperAdminCreated, LogonNotEnabled, MaxSeatsReached, NoPermissions, NoResponse, NotAuthenticated,
            OUT_OF_SERVICE, OutOfMemory, PasswordChanged, PasswordExpired,
            PermissionDenied, PrinterDiscoveryService, RANGE_CONSTRAINT, RealTimeStatsBlockNoAgent, ReportOutOfMemory,
            ServerExceptionCommunicationFailure, ServiceExceededLicenseLimits, ServiceUnavailable, SessionExpired,
            SessionLimitReached, TimeoutOnOperation, UserCancelledOperation, UserMaxAccountsOverride,
            UserNameNonUnique, UserNotAuthorised, UserNotLoggedIn, UserPasswordExpired, UsernameOrEmailAlreadyExists,
            // The SBCC half of the web client reads the same two refusals under these names.
            NotAuthorized = CallFailedAuthentication, NotAvailable = CallFailedAuthorization,
            // The agents raise TimeoutOnOperation; the web client and the report task read it as Timeout.
            Timeout = TimeoutOnOperation
        }

        private readonly ServiceExceptionType m_type;

        public ServiceException(string message, ServiceExceptionType type)
            : base(message)
        {
            m_type = type;
        }

        public ServiceExceptionType Type
        {
            get { return m_type; }
        }
    }
}
