namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Report Groups functions.
    /// </summary>
    public enum ReportGroups
    {
        /// <summary>
        /// Ungrouped.
        /// </summary>
        Ungrouped = 0,
        /// <summary>
        /// Minute-15.
        /// </summary>
        Minute15,
        /// <summary>
        /// Minute-30.
        /// </summary>
        Minute30,
        /// <summary>
        /// Hour.
        /// </summary>
        Hour,
        /// <summary>
        /// Day.
        /// </summary>
        Day,
        /// <summary>
        /// Week.
        /// </summary>
        Week,
        /// <summary>
        /// Hunt Group.
        /// </summary>
        HuntGroup,
        /// <summary>
        /// CSR.
        /// </summary>
        CSR,
        /// <summary>
        /// CLI.
        /// </summary>
        CLI,
        /// <summary>
        /// DDI.
        /// </summary>
        DDI,
        /// <summary>
        /// Account Code.
        /// </summary>
        AccountCode
    };
}
