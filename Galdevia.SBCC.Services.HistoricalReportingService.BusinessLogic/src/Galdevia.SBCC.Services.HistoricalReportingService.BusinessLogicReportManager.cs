using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Services.HistoricalReportingService.BusinessLogic
{
    public class ReportManager
    {
        internal static readonly string m_dataRootPath;

        /// <summary>
        /// Static constructor. Initialize (cache) the settings required by this instance
        /// </summary>
        static ReportManager()
        {
            try
            {
                if (HttpContext.Current != null)
                {
                    m_dataRootPath = HttpContext.Current.Server.MapPath(".");
                }
                else
                {
                    m_dataRootPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the XML file path for a report
        /// </summary>
        /// <param name="file">The report file identifier.</param>
        /// <returns>The full file path to a report XML file</returns>
        internal static string GetXMLFilePath(string file)
        {
            return string.Format(@"{0}\XML\{1}.xml", m_dataRootPath, file);
        }

        /// <summary>
        /// Gets the parameter XML file path for a report
        /// </summary>
        /// <param name="file">The report file identifier.</param>
        /// <returns>The full file path to a parameter XML file</returns>
        internal static string GetParameterFilePath(string file)
        {
            return string.Format(@"{0}\XML\Parameters\{1}.xml", m_dataRootPath, file);
        }

        /// <summary>
        /// Gets the supervisor XML path.
        /// </summary>
        /// <param name="strSupervisorID">The current supervisor id.</param>
        /// <param name="file">The xml file name to look for.</param>
        /// <returns></returns>
        internal static string GetSupervisorXMLPath(string strSupervisorID, string file)
        {

            return string.Format(@"{0}\data\{1}\{2}.xml", m_dataRootPath, strSupervisorID, file);
        }

        /// <summary>
        /// Gets the supervisor data path.
        /// This path hold the reports created by a user
        /// </summary>
        /// <returns>Returns the supervisor data path</returns>
        internal static string GetSupervisorDataPath()
        {
            return string.Format(@"{0}\data", m_dataRootPath);
        }

        /// <summary>
        /// Gets the supervisor data path.
        /// This path hold the reports created by a user
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>Returns the supervisor data path</returns>
        internal static string GetSupervisorDataPath(string file)
        {
            return string.Format(@"{0}\data\{1}.xml", m_dataRootPath, file);
        }

        /// <summary>
        /// Gets the report file path for a report
        /// </summary>
        /// <param name="file">The report file name.</param>
        /// <returns>The full file path to a report template file</returns>
        internal static string GetReportFilePath(string file)
        {
            return string.Format(@"{0}\StandardReports\{1}.rpt", m_dataRootPath, file);
        }

        /// <summary>
        /// Gets report wrapper XML path.
        /// </summary>
        /// <param name="file"></param>
        /// <returns></returns>
        internal static string GetReportWrapperXMLFilePath(string file)
        {
            return string.Format(@"{0}\StandardReports\LanguageSupport\{1}.xml", m_dataRootPath, file);
        }

        /// <summary>
        /// Gets the report file path for a custom report
        /// </summary>
        /// <param name="file">The report file name.</param>
        /// <returns>The full file path to a report template file</returns>
        internal static string GetCustomReportFilePath(string file)
        {
            return string.Format(@"{0}\CustomReports\{1}.rpt", m_dataRootPath, file);
        }

        /// <summary>
        /// Gets the report file path for a scheduled report
        /// </summary>
        /// <param name="file">The report file name.</param>
        /// <returns>The full file path to a report template file</returns>
        internal static string GetScheduledReportFilePath(string file)
        {
            return string.Format(@"{0}\ScheduledReports\{1}.rpt", m_dataRootPath, file);
        }

        /// <summary>
        /// Determines whether the report with the id exists
        /// </summary>
        /// <param name="id">The report file name.</param>
        /// <returns>True if the report exists, false otherwise</returns>
        internal static bool ReportExists(string id)
        {
            string path = GetXMLFilePath(id);
            bool reportExists = File.Exists(path);
            return reportExists;
        }

        /// <summary>
        /// Determines whether the custom report with the id exists
        /// </summary>
        /// <param name="id">The custom report file name.</param>
        /// <returns>True if the report exists, false otherwise</returns>
        internal static bool CustomReportExists(string id)
        {
            string path = GetCustomReportFilePath(id);
            bool reportExists = File.Exists(path);
            return reportExists;
        }

        /// <summary>
        /// Determines whether the scheduled report with the id exists
        /// </summary>
        /// <param name="id">The scheduled report file name.</param>
        /// <returns>True if the report exists, false otherwise</returns>
        internal static bool ScheduledReportExists(string id)
        {
            string path = GetScheduledReportFilePath(id);
            bool reportExists = File.Exists(path);
            return reportExists;
        }
    }
}
