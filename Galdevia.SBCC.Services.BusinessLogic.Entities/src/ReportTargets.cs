namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Report Targets functions.
    /// </summary>
    public enum ReportTargets
    {
        /// <summary>
        /// Hunt-Group.
        /// </summary>
        HuntGroup = 0,
        /// <summary>
        /// View.
        /// </summary>
        View,
        /// <summary>
        /// CSR.
        /// </summary>
        CSR,
        /// <summary>
        /// DDI.
        /// </summary>
        DDI,
        /// <summary>
        /// CLI.
        /// </summary>
        CLI,
        /// <summary>
        /// Account-Code.
        /// </summary>
        AccountCode,
        /// <summary>
        /// Call-Reference.
        /// </summary>
        CallReference,
        /// <summary>
        /// Voicemail.
        /// </summary>
        Voicemail
    };
}
