/*
 * Keeps a process-wide registry of report render requests, each stored under a newly generated
 * GUID string. A caller registers a request with either a report path or raw report bytes and gets
 * the key back. It later looks the request up with Get and discards it with Remove or RemoveAll.
 * Every access to the shared dictionary goes through one lock object, and entries stay until they
 * are removed explicitly.
 */
using System;
using System.Collections.Generic;


namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
    public static class RenderingManager
    {
        /// <summary>
        /// Static, so it is shared by every caller in the process, and nothing expires its entries.
        /// </summary>
        private static readonly Dictionary<string, ReportToRender> m_reportsToRender = new Dictionary<string, ReportToRender>();
        /// <summary>
        /// Dictionary is not thread-safe, so every read and write here takes this lock.
        /// </summary>
        private static readonly object m_syncReportsToRender = new object();

        /// <summary>
        /// Holds either ReportPath or ReportData, depending on which Add overload created it; the
        /// other stays null.
        /// </summary>
        public class ReportToRender
        {
            public string ReportPath { get; set; }
            public byte[] ReportData { get; set; }
            public StandardParameters StandardParameters { get; set; }
            public StatisticGroups StatisticGroups { get; set; }
            public string ExportPath { get; set; }
            public int SupervisorID { get; set; }
            public string ReportTitle { get; set; }
            public string BaseReportTitle { get; set; }
            /// <summary>
            /// Not set here and defaults to false; because Get returns the stored instance itself,
            /// a caller holding it can set this flag.
            /// </summary>
            public Boolean CancelGeneration { get; set; }

            public bool AutoSizeView { get; set; }
        }

        public static string Add(string reportPath,
            StandardParameters standardParameters,
            StatisticGroups statisticGroups,
            string exportPath,
            Int32 supervisorId,
            string reportTitle,
            string baseReportTitle,
            bool autoSizeView
            )
        {
            // A fresh GUID per call keeps keys distinct, so Dictionary.Add should not hit its
            // duplicate-key exception.
            String reportId = Guid.NewGuid().ToString();

            lock (m_syncReportsToRender)
            {
                ReportToRender r = new ReportToRender
                {
                    ReportPath = reportPath,
                    StandardParameters = standardParameters,
                    StatisticGroups = statisticGroups,
                    ExportPath = exportPath,
                    SupervisorID = supervisorId,
                    ReportTitle = reportTitle,
                    BaseReportTitle = baseReportTitle,
                    AutoSizeView = autoSizeView
                };
                m_reportsToRender.Add(reportId, r);
            }

            return reportId;
        }

        /// <summary>
        /// Same as the path overload, but it stores the report bytes instead of a path.
        /// </summary>
        public static string Add(byte[] reportData,
            StandardParameters standardParameters,
            StatisticGroups statisticGroups,
            string exportPath,
            Int32 supervisorId,
            string reportTitle,
            string baseReportTitle,
            bool autoSizeView)
        {
            String reportId = Guid.NewGuid().ToString();

            lock (m_syncReportsToRender)
            {
                ReportToRender r = new ReportToRender
                {
                    ReportData = reportData,
                    StandardParameters = standardParameters,
                    StatisticGroups = statisticGroups,
                    ExportPath = exportPath,
                    SupervisorID = supervisorId,
                    ReportTitle = reportTitle,
                    BaseReportTitle = baseReportTitle,
                    AutoSizeView = autoSizeView
                };
                m_reportsToRender.Add(reportId, r);
            }

            return reportId;
        }

        public static ReportToRender Get(string key)
        {
            lock (m_syncReportsToRender)
            {
                // An unknown key yields null rather than an exception.
                return m_reportsToRender.ContainsKey(key) ? m_reportsToRender[key] : null;
            }
        }

        public static void Remove(string key)
        {
            lock (m_syncReportsToRender)
            {
                // Removing an unknown key does nothing.
                if (m_reportsToRender.ContainsKey(key))
                {
                    m_reportsToRender.Remove(key);
                }
            }
        }

        public static void RemoveAll()
        {
            lock (m_syncReportsToRender)
            {
                // Drops every pending request, including ones whose keys other callers still hold;
                // their later Get calls return null.
                m_reportsToRender.Clear();
            }
        }
    }
}
