namespace Galdevia.SBCC.Foundation.ServiceAgents.managementService
{
    [System.Runtime.Serialization.DataContractAttribute(Name="PaneLocation", Namespace="http://Galdevia.DALNORIX.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PaneLocation : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Left = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RightTop = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RightBottom = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ticker = 3,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="PaneType", Namespace="http://Galdevia.DALNORIX.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PaneType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AlarmsCube = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StatisticsCube = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        StatisticsTable = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PieChart = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MultiChart = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SingleChart = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ScatterPlot = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SinglePie = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Ticker = 8,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="ResetPasswordOption", Namespace="http://Galdevia.DALNORIX.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum ResetPasswordOption : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetByEmail = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        ResetByUsername = 1,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="StatGroup", Namespace="http://Galdevia.DALNORIX.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum StatGroup : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CSR = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        HuntGroup = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CallCategory = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Trunk = 16,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        TrunkChannel = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        View = 64,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        System = 128,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="TotalType", Namespace="http://Galdevia.DALNORIX.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum TotalType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sum = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mean = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WeightedMean = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Maximum = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Minimum = 5,
    }
    
    [System.Runtime.Serialization.DataContractAttribute(Name="UserRole", Namespace="http://Galdevia.DALNORIX.Services.ServiceContracts/2007/10")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.FlagsAttribute()]
    public enum UserRole : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CSR = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Supervisor = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SuperAdmin = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wallboard = 16,
    }
}
