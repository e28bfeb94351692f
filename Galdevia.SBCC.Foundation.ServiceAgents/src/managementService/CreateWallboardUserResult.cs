namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService {
    using System.Runtime.Serialization;
    using System.ServiceModel;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateWallboardUserResult", Namespace="http://Galdevia.SBCC.Services.ServiceContracts/2007/10")]
    public enum CreateWallboardUserResult : int {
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
    }
}
