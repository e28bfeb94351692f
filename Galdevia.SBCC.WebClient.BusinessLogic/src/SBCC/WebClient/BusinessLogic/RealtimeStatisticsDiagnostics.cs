/*
 * Writes a registration's realtime statistics to diagnostic files under a folder set in the
 * application settings. Three settings, read once in the static constructor, control automatic
 * tracing. PerformAutomaticDiagnosticOutput writes only when tracing is enabled and a folder is
 * configured; if updates-only is set, the statistics must also report IsModified.
 * PerformSnapshotDiagnosticOutput skips those checks and writes whenever it is given statistics.
 * Both hand off to OutputFile, which creates the folder and writes one text file per registration
 * and update count, and both log and rethrow any error.
 */
#region Using directives
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;

#endregion

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
    public static partial class RealtimeStatisticsDiagnostics
    {
        const int m_invalidHuntGroupAgentId = 0;

        /// <summary>
        /// An absent setting keeps the field default: tracing off, no folder, and every update
        /// written rather than only changed ones.
        /// </summary>
        static readonly bool m_diagnosticTracingEnabled;
        static readonly string m_diagnosticTracingFolderPath;
        static readonly bool m_diagnosticTracingUpdatesOnly;

        static RealtimeStatisticsDiagnostics()
        {
            try
            {
                if (System.Configuration.ConfigurationManager.AppSettings["RealtimeDiagnosticFileTracingEnabled"] != null)
                {
                    // Boolean.Parse accepts "true" or "false" in any letter case; any other text
                    // throws FormatException, which is logged and rethrown, failing the type
                    // initializer.
                    m_diagnosticTracingEnabled = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["RealtimeDiagnosticFileTracingEnabled"]);
                }
                if (System.Configuration.ConfigurationManager.AppSettings["RealtimeDiagnosticFileTracingFolderPath"] != null)
                {
                    m_diagnosticTracingFolderPath = System.Configuration.ConfigurationManager.AppSettings["RealtimeDiagnosticFileTracingFolderPath"];
                }

                if (System.Configuration.ConfigurationManager.AppSettings["RealtimeDiagnosticFileTracingUpdatesOnly"] != null)
                {
                    m_diagnosticTracingUpdatesOnly = Boolean.Parse(System.Configuration.ConfigurationManager.AppSettings["RealtimeDiagnosticFileTracingUpdatesOnly"]);
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Called per update; with tracing disabled, no folder set, or null statistics it returns
        /// without writing anything.
        /// </summary>
        public static void PerformAutomaticDiagnosticOutput(
            RealtimeStatisticsManager.RealtimeViewerStatistics realtimeStatistics,
            Guid registrationId,
            long updateCount,
            System.DateTime updateStarted,
            String webRoot
            )
        {
            try
            {
                if (m_diagnosticTracingEnabled &&
                    !String.IsNullOrEmpty(m_diagnosticTracingFolderPath) &&
                    realtimeStatistics != null)
                {
                    // only output if either the updates only flag is NOT set,
                    // or if it is set and the stats content has changed
                    if (!m_diagnosticTracingUpdatesOnly ||
                        realtimeStatistics.IsModified
                        )
                    {
                        OutputFile(realtimeStatistics, registrationId, updateCount, updateStarted, webRoot);
                    }
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Writes regardless of the tracing flags, so the folder setting is not checked here; when
        /// it is absent, Path.Combine in OutputFile receives null and throws ArgumentNullException,
        /// which is logged and rethrown.
        /// </summary>
        public static void PerformSnapshotDiagnosticOutput(
            RealtimeStatisticsManager.RealtimeViewerStatistics realtimeStatistics,
            Guid registrationId,
            long updateCount,
            System.DateTime updateStarted,
            String webRoot
            )
        {
            try
            {
                if (realtimeStatistics != null)
                {
                    OutputFile(realtimeStatistics, registrationId, updateCount, updateStarted, webRoot);
                }
            }
            catch (Exception e)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, e.ToString());
                throw;
            }
        }

        /// <summary>
        /// Builds a nested path under the web root of the form folder/UserId u/ViewId v/Component
        /// c, creating each level that does not yet exist, then appends a timestamped .xml file
        /// name.
        /// </summary>
        static String GetOutputFilePath(RealtimeStatisticsManager.RealtimeViewerStatistics realtimeStatistics, String webRoot)
        {
            //first make sure the configured top level directory exists
            String outputFilePath = Path.Combine(webRoot, m_diagnosticTracingFolderPath);

            if (!Directory.Exists(outputFilePath))
            {
                Directory.CreateDirectory(outputFilePath);
            }

            //now use the user Id as a dir
            outputFilePath = Path.Combine(outputFilePath, "UserId " + realtimeStatistics.UserId.ToString());

            if (!Directory.Exists(outputFilePath))
            {
                Directory.CreateDirectory(outputFilePath);
            }

            //now use the viewId as a dir
            outputFilePath = Path.Combine(outputFilePath, "ViewId " + realtimeStatistics.ViewId.ToString());

            if (!Directory.Exists(outputFilePath))
            {
                Directory.CreateDirectory(outputFilePath);
            }

            //now use the componentId as a dir
            outputFilePath = Path.Combine(outputFilePath, "Component " + realtimeStatistics.ViewComponent.ToString());

            if (!Directory.Exists(outputFilePath))
            {
                Directory.CreateDirectory(outputFilePath);
            }

            //now finally the file name.
            int huntGroupAgentId = -1;
            String fileName = String.Empty;

            if (realtimeStatistics.StatisticsResult != null && realtimeStatistics.StatisticsResult.Count > 0)
            {
                //number of stats groups will be one if the view is an agent view,
                //which means the first stat group parent Id will be the ID of the queue;
                //any other result does not have this value.

                if (realtimeStatistics.StatisticsResult[0].StatGroupId == StatGroup.Agent)
                {
                    huntGroupAgentId = realtimeStatistics.StatisticsResult[0].ParentId;
                }
            }

            //Eg: QueueId 242 14-12-09 17-58-08-283.xml
            if (-1 != huntGroupAgentId)
            {
                fileName = "QueueId " + huntGroupAgentId.ToString() + " ";
            }

            fileName = fileName + System.DateTime.Now.ToString("dd-MM-yy HH-mm-ss-fff") + ".xml";

            String folderPath = outputFilePath;
            outputFilePath = Path.Combine(folderPath, fileName);

            // On a name clash the loop reads the clock again and adds a counter starting at 2,
            // e.g. "14-12-09 17-58-08-283 (2).xml", then "(3)". The retried names drop the QueueId
            // prefix and loop until a free name is found.
            int appendCount = 2;
            while (File.Exists(outputFilePath))
            {
                outputFilePath = Path.Combine(folderPath, System.DateTime.Now.ToString("dd-MM-yy HH-mm-ss-fff") + " (" + appendCount + ").xml");
                appendCount++;
            }

            return outputFilePath;
        }

        /// <summary>
        /// Writes one registration's statistics as they stand to a text file in the tracing folder (relative
        /// paths under the web root): one line per statistic value.
        /// </summary>
        private static void OutputFile(RealtimeStatisticsManager.RealtimeViewerStatistics realtimeStatistics, Guid registrationId,
            long updateCount, System.DateTime updateStarted, String webRoot)
        {
            // A rooted folder setting is used as is; a relative one is placed under webRoot, and a
            // null webRoot becomes empty, leaving the path relative to the process's current
            // directory.
            string folder = Path.IsPathRooted(m_diagnosticTracingFolderPath) ? m_diagnosticTracingFolderPath : Path.Combine(webRoot ?? string.Empty, m_diagnosticTracingFolderPath);
            // Directory.CreateDirectory also creates missing parent folders and does nothing if
            // the folder already exists, so no existence check is needed.
            Directory.CreateDirectory(folder);
            // The name is the registration Guid as 32 hex digits without hyphens, then "_" and the
            // update count, e.g. "<guid>_42.txt". Writing the same registration and count twice
            // overwrites the earlier file, because this StreamWriter constructor truncates it.
            string path = Path.Combine(folder, registrationId.ToString("N") + "_" + updateCount + ".txt");
            using (StreamWriter writer = new StreamWriter(path))
            {
                // The header identifies the view, component and user; the "o" format writes the
                // start time as a round-trippable ISO 8601 string.
                writer.WriteLine("View {0} {1} user {2} update {3} started {4:o}", realtimeStatistics.ViewId, realtimeStatistics.ViewComponent,
                    realtimeStatistics.UserId, updateCount, updateStarted);
                // Null results still leave a file holding just the header line.
                if (realtimeStatistics.StatisticsResult != null)
                {
                    foreach (StatResult result in realtimeStatistics.StatisticsResult)
                    {
                        // One tab-separated line per result: stat id, target id, parent id, value.
                        writer.WriteLine("{0}\t{1}\t{2}\t{3}", result.StatID, result.TargetId, result.ParentId, result.StatValue);
                    }
                }
            }
        }
    }
}
