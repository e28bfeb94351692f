namespace Galdevia.SBCC.WebClient.ServiceAgents.managementService {
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name="CreateWallboardUserResult")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CreateWallboardUserResult {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAlreadyExists = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyExists = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountModified = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountPasswordModified = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TooManyWallboardUsers = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UsernameInUse = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TooManySupervisors = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SupervisorLessThanFive = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TooManyLicenses = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AssignmentsInvalid = 11,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name="AlarmViewerType")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum AlarmViewerType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ListCurrentView = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TicketCurrentView = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ListAllViews = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TickerAllViews = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ActiveAlarms = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllAlarms = 7,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ClearedAlarms = 10,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        NewAlarms = 13,

        // The web client's names for the service's viewer types (its sidebar's alarm items 0..3, and no viewer).
        CurrentView = ListCurrentView,
        AlarmOnly = TicketCurrentView,
        AllTeams = ListAllViews,
        AllTeamsAlarmOnly = TickerAllViews,
        Hidden = None,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name="CreateSuperAdminResult")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CreateSuperAdminResult {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAlreadyExists = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyExists = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountModified = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountPasswordModified = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateLogin = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateEmail = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateEmployeeId = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateAdmin = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KnownError = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 11,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name="CreateSupervisorResult")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CreateSupervisorResult {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAlreadyExists = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TooManySupervisors = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountModified = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlreadyExists = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ExistingAccountPasswordModified = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateLogin = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateEmail = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DuplicateEmployeeId = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        KnownError = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LockDataBaseFailed = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 12,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10", Name="CreateCSRResult")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum CreateCSRResult {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Created = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EmailAlreadyExists = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Success = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Failure = 3,
    }
}
