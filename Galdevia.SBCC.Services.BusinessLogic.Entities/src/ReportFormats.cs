namespace Galdevia.SBCC.Services.BusinessLogic.Entities
{
    /// <summary>
    /// Manage Report Formats functions.
    /// </summary>
    public enum ReportFormats
    {
        /// <summary>
        /// Pdf.
        /// </summary>
        Pdf = 0,
        /// <summary>
        /// MsWord.
        /// </summary>
        MsWord,
        /// <summary>
        /// MsExcel.
        /// </summary>
        MsExcel, // 2.
        /// <summary>
        /// RichText.
        /// </summary>
        RichText, // 3.
        /// <summary>
        /// Crystal.
        /// </summary>
        Crystal // 4.
    };
}
