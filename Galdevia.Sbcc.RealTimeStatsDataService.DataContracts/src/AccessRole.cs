namespace Galdevia.Sbcc.RealTimeStatsDataService.DataContracts
{
    /// <summary>
    /// The role numbers a licence request carries (the user roles of the management service:
    /// CentreSupervisor is its super administrator).
    /// </summary>
    public enum AccessRole
    {
        None = 0,
        CSR = 1,
        Supervisor = 2,
        CentreSupervisor = 4,
        Wallboard = 8
    }
}
