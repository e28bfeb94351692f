/*
 * Declares the settable state a report viewer exposes: GenerateGUID and RecentGUID strings, saved
 * report parameters, a title, and FullPage and ForceUpdate flags.
 */
using Galdevia.SBCC.WebClient.ServiceAgents.historicalReportingService;
namespace Galdevia.SBCC.WebClient.FrontEnd
{
    internal interface IReportViewer
    {
        #region PUBLIC PROTOTYPES
        string GenerateGUID { get; set; }

        ReportSavedParameters ReportSavedParameters { get; set; }

        string RecentGUID { get; set; }

        string Title { get; set; }

        bool FullPage { get; set; }

        bool ForceUpdate { get; set; }
        #endregion PUBLIC PROTOTYPES
    }
}
