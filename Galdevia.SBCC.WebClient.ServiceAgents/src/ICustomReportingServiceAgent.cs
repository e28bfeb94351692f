/*
 * Declares the custom reporting agent's contract. A report is registered for rendering either by
 * path or by raw report bytes, with the same standard parameters, statistic groups, export path,
 * supervisor ID, titles and auto-size flag, and each way returns a string. Because the contract
 * extends IDisposable, callers are expected to dispose the agent.
 */
using System;
using Galdevia.SBCC.WebClient.ServiceAgents.customReportingService;

namespace Galdevia.SBCC.WebClient.ServiceAgents
{
    /// <summary>
    /// The calls of CustomReportingServiceAgent that the web client makes through the agent factory.
    /// </summary>
    public interface ICustomReportingServiceAgent : IDisposable
    {
        string GetHostname();
        string GetRenderBaseURL();
        string RegisterReportPathForRendering( string reportPath, StandardParameters parameters, StatisticGroups groups, string exportPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView );
        string RegisterReportDataForRendering( byte[] reportData, StandardParameters parameters, StatisticGroups groups, string exportPath, int supervisorID, string reportTitle, string baseReportTitle, bool autoSizeView );
        void Initialize();
        /// <summary>
        /// Cancellation is keyed by a registration key string.
        /// </summary>
        void CancelReportRendering( string registrationKey );
    }
}
