namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    /// <summary>
    /// The formats a historical report is exported or e-mailed in (the report viewer's format list, parsed
    /// back from the selected value).
    /// </summary>
    public enum ReportExportFormats
    {
        PDF,
        Doc,
        XLS,
        XLS_Data_Only,
        RTF,
        RTF_with_Editable_Text,
        HTML,
        TXT,
        CSV,
        XML
    }
}
