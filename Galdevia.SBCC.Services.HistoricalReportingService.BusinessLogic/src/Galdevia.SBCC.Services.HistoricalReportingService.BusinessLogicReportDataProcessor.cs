/*
 * Produces filled report documents for standard reports. It fetches the report's data through the
 * reporting data access object, loads the report template, translates text objects, formulas and
 * the title from resource files, and binds data tables and parameter values. The result is
 * exported either to a byte array or to a temporary file. GetFileContent and GetFilePath are the
 * entry points; both build the document through GetReportDocumentObject, which calls
 * GetReportData, ApplyReportTranslationsToObject and BindParameters in that order and always
 * closes the document after export. The temporary folder name is read from configuration once, in
 * the static constructor, and shared by all instances. CLI lookups and database cache clearing are
 * forwarded to the data access object.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Web;
using System.Configuration;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Galdevia.SBCC.Services.BusinessLogic.Entities;
using Galdevia.SBCC.Services.HistoricalReportingService.DataAccess;
using Galdevia.SBCC.Diagnostics;

namespace Galdevia.SBCC.Services.HistoricalReportingService.BusinessLogic
{
    public class ReportDataProcessor
    {
        /// <summary>
        /// Object translation keye start
        /// </summary>
        private const string m_objectTranslationKeyStart = "obj";

        /// <summary>
        /// Object text translation key
        /// </summary>
        private const string m_objectTranslationKeyText = "HR_{0}";

        /// <summary>
        /// Object title translation key
        /// </summary>
        private const string m_objectTranslationKeyTitle = "HR_{0}_TITLE";

        /// <summary>
        /// Formula translation key start
        /// </summary>
        private const string m_formulaTranslationKeyStart = "'<%=";

        /// <summary>
        /// Formula translation key end
        /// </summary>
        private const string m_formulaTranslationKeyEnd = "%>'";

        /// <summary>
        /// Formula translation value
        /// </summary>
        private const string m_formulaTranslationValue = "'";

        /// <summary>
        /// Undefined recource value
        /// </summary>
        private const string m_undefinedResourceValue = "UNDEFINED";

        /// <summary>
        /// Base resources file name
        /// </summary>
        private const string m_baseResourcesFile = "Resources.resx";

        /// <summary>
        /// Selected locale resources file name
        /// </summary>
        private const string m_selectedResourcesFile = "Resources.{0}.resx";

        /// <summary>
        /// Default, base resources locale
        /// </summary>
        private const string m_baseResourcessLocale = "en-US";

        /// <summary>
        /// Report data access object.
        /// </summary>
        private readonly ReportingDataAccessObject m_reportingDAO;

        /// <summary>
        /// The name of the folder which contains the temporary reports.
        /// </summary>
        private static readonly string m_temporaryReportsFolderName = "TempReports";

        /// <summary>
        /// Static constructor. Initialize (cache) the settings required by this instance
        /// </summary>
        static ReportDataProcessor()
        {
            try
            {
                // When the TemporaryReportsFolderPath setting exists it replaces the default
                // TempReports name. The value is read once per application domain and cached for
                // every later call.
                if (ConfigurationManager.AppSettings["TemporaryReportsFolderPath"] != null)
                {
                    m_temporaryReportsFolderName = ConfigurationManager.AppSettings["TemporaryReportsFolderPath"];
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        ///  Constructor
        /// </summary>
        public ReportDataProcessor()
        {
            m_reportingDAO = new ReportingDataAccessObject();
        }

        /// <summary>
        /// Gets the contents of a report as a byte collection
        /// </summary>
        /// <param name="reportParameterObject">The parameters of the report to create</param>
        /// <returns>The content of the report file</returns>
        public Byte[] GetFileContent(ReportSavedParameters reportParameterObject, Guid connectionId, int priority)
        {
            try
            {
                // Null is returned when no document was built, which happens only if the data
                // access object returned a null data set.
                byte[] fileContent = GetReportDocumentContent(reportParameterObject, connectionId, priority);
                return fileContent;
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Gets the full temporary file path which contains the filled report.
        /// </summary>
        /// <param name="reportParameterObject">The parameters of the report to create</param>
        /// <returns>The file path to a temporary report file, null if not created</returns>
        public string GetFilePath(ReportSavedParameters reportParameterObject, Guid connectionId, int priority)
        {
            string fullTempFilePath;
            try
            {
                // The unique path is chosen, and its folder created if needed, before the report
                // is built, so the folder can exist even when no file ends up being written.
                fullTempFilePath = GetTempFilePath();
                if (!GetReportDocumentFile(reportParameterObject, connectionId, fullTempFilePath, priority))
                {
                    // A null path tells the caller no document was produced; the generated name is
                    // discarded without a file having been written.
                    fullTempFilePath = null;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
            return fullTempFilePath;
        }

        /// <summary>
        /// Retrieves a CLI mapping list
        /// Use this method when you need a list of CLIs
        /// 
        /// </summary>
        /// <returns>A list of CLIs</returns>
        public List<CLI> GetCLIs(CLIParameters parameters)
        {
            try
            {
                return m_reportingDAO.GetCLIs(parameters);
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
        }

        /// <summary>
        /// Cleares the database cache
        /// </summary>
        public void ClearDatabaseCache()
        {
            try
            {
                this.m_reportingDAO.ClearDatabaseCache();
            }
            catch (Exception ex)
            {
                // Unlike the other methods here, a failure is logged as Critical and swallowed, so
                // the caller never sees it. ClearDatabaseCalls below behaves the same way.
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
            }
        }

        /// <summary>
        /// Cleares the database calls.
        /// </summary>
        public void ClearDatabaseCalls()
        {
            try
            {
                this.m_reportingDAO.ClearDatabaseCalls();
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Critical, ex.ToString());
            }
        }

        /// <summary>
        /// Creates a full file path to a local temporary file.
        /// </summary>
        /// <returns>The file path</returns>
        private static string GetTempFilePath()
        {
            // Needs a current HTTP request: the base folder is the mapped path of the current
            // request's directory.
            string mappedWebPath = HttpContext.Current.Server.MapPath(".");
            // A new GUID per call gives names of the form <guid>.rpt, so concurrent exports never
            // write to the same file.
            string fileName = Guid.NewGuid().ToString();
            fileName = string.Format("{0}.rpt", fileName);
            // If the configured folder value is an absolute path, Path.Combine returns it
            // unchanged and the web folder is ignored.
            string tempPath = Path.Combine(mappedWebPath, m_temporaryReportsFolderName);
            // The folder is created on first use; CreateDirectory also creates any missing parent
            // folders.
            if (!Directory.Exists(tempPath))
            {
                Directory.CreateDirectory(tempPath);
            }
            string fullTempFilePath = Path.Combine(tempPath, fileName);
            return fullTempFilePath;
        }

        /// <summary>
        /// Retrieves the data to supply to the report generator
        /// </summary>
        /// <param name="reportParameterObject">The parameters of the report to render</param>
        /// <returns>The report document dataset</returns>
        private DataSet GetReportData(ReportSavedParameters reportParameterObject, Guid connectionId, int priority)
        {
            DataSet reportData = new DataSet();
            // The numeric ReportId is cast directly to StandardReports. Each recognised value
            // selects one data access query, and every query receives the same parameters,
            // connection id and priority.
            StandardReports standardReport = ((StandardReports)reportParameterObject.ReportId);
            switch (standardReport)
            {
                case StandardReports.CallDetailReport:
                    reportData = m_reportingDAO.GetCallDetailReportData(reportParameterObject, connectionId, priority);
                    break;
                case StandardReports.CallSummaryReport:
                    reportData = m_reportingDAO.GetCallSummaryData(reportParameterObject, connectionId, priority);
                    break;
                case StandardReports.CustomerServiceSummaryReport:
                    reportData = m_reportingDAO.GetCustomerServiceSummaryData(reportParameterObject, connectionId, priority);
                    break;
                case StandardReports.GraphReport:
                    reportData = m_reportingDAO.GetGraphReportData(reportParameterObject, connectionId, priority);
                    break;
                case StandardReports.AlarmReport:
                    reportData = m_reportingDAO.GetAlarmReportData(reportParameterObject, connectionId, priority);
                    break;
                case StandardReports.TraceReport:
                    reportData = m_reportingDAO.GetTraceReportData(reportParameterObject, connectionId, priority);
                    break;
                case StandardReports.VoicemailReport:
                    reportData = m_reportingDAO.GetVoicemailReportData(reportParameterObject, connectionId, priority);
                    break;
                case StandardReports.TimeCardreport:
                    reportData = m_reportingDAO.GetAgentTimeCardReportData(reportParameterObject, connectionId, priority);
                    break;
                // An unrecognised id keeps the empty data set created above, so the caller gets a
                // data set with no tables rather than null.
                default:
                    break;
            }
            return reportData;
        }

        /// <summary>
        /// Retrieves the report document file and handeles a bit of the previous tasks
        /// </summary>
        /// <param name="reportParameterObject">The parameters of the report to render</param>
        /// <param name="connectionId">The Guid connection identifier.</param>
        /// <param name="exportedReportFilePath">The full report file path to construct</param>
        /// <param name="priority">The priority for the database connection.</param>
        /// <returns>true if succeeded</returns>
        private bool GetReportDocumentFile(ReportSavedParameters reportParameterObject, Guid connectionId, string exportedReportFilePath, int priority)
        {
            ReportDocument reportDocument = null;
            bool succeessful = false;
            try
            {
                reportDocument = GetReportDocumentObject(reportParameterObject, connectionId, priority);
                if (reportDocument != null)
                {
                    // The document is exported in the native report format to the given path.
                    // Success is reported only when this call returns without an exception.
                    reportDocument.ExportToDisk(ExportFormatType.CrystalReport, exportedReportFilePath);
                    succeessful = true;
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
            finally
            {
                // The document is closed and disposed whether the export succeeded or threw, so
                // the report engine's resources for it are released on every path.
                if (reportDocument != null)
                {
                    reportDocument.Close();
                    reportDocument.Dispose();
                }
            }
            return succeessful;
        }

        /// <summary>
        /// Gets the file content.
        /// </summary>
        /// <param name="reportParameterObject">Report parameter object.</param>
        /// <param name="connectionId">The Guid connection identifier.</param>
        /// <param name="priority">The priority for the database connection.</param>
        /// <returns></returns>
        private byte[] GetReportDocumentContent(ReportSavedParameters reportParameterObject, Guid connectionId, int priority)
        {
            Byte[] fileContent = null;
            ReportDocument reportDocument = null;
            Stream dataStream = null;
            try
            {
                reportDocument = GetReportDocumentObject(reportParameterObject, connectionId, priority);
                if (reportDocument != null)
                {
                    // The whole export arrives in one stream and is copied into a byte array sized
                    // from the stream's length.
                    dataStream = reportDocument.ExportToStream(ExportFormatType.CrystalReport);
                    fileContent = new byte[dataStream.Length];
                    int readBytes = dataStream.Read(fileContent, 0, (int)dataStream.Length);
                    // A short read is not retried; it becomes an ApplicationException, which the
                    // handler below logs and rethrows.
                    if (readBytes != dataStream.Length)
                    {
                        throw new ApplicationException("Unable to read exported report stream");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
            finally
            {
                // The exported stream is released before the document it came from; both are
                // released even when reading failed.
                if (dataStream != null)
                {
                    dataStream.Close();
                    dataStream.Dispose();
                }
                if (reportDocument != null)
                {
                    reportDocument.Close();
                    reportDocument.Dispose();
                }
            }
            return fileContent;
        }

        /// <summary>
        /// Write the translations of a report object
        /// </summary>
        /// <param name="reportDocument">The report document containing the empty text fields</param>
        /// <param name="reportType">The identifier of the report type.</param>
        /// <param name="langRequested">The requested report language</param>
        private static void ApplyReportTranslationsToObject(ReportDocument reportDocument, string reportType, System.IEquatable<string> langRequested)
        {
            // Get the resource file
            string baseOrLocaleFile;
            // en-US uses the base file directly. Any other language, for example fr-FR, looks for
            // Resources.fr-FR.resx and falls back to the base file key by key.
            if (langRequested.Equals(m_baseResourcessLocale))
            {
                baseOrLocaleFile = m_baseResourcesFile;
            }
            else
            {
                baseOrLocaleFile = string.Format(m_selectedResourcesFile, langRequested);
            }
            // Both resource files are looked up in the same folder as the report document's file
            // path.
            string dirOfReportFile = Path.GetDirectoryName(reportDocument.FilePath);
            string localeResFilePath = Path.Combine(dirOfReportFile, baseOrLocaleFile);
            string baseResFilePath = Path.Combine(dirOfReportFile, m_baseResourcesFile);
            // Without the base resource file nothing is translated, and the title stays as it is
            // in the template.
            if (File.Exists(baseResFilePath))
            {
                try
                {
                    // Load base and selected locale values into a dataset
                    using (DataSet translations = new DataSet())
                    using (DataSet baseTranslations = new DataSet())
                    {
                        // The lookups below expect each file's entries in a table named data, with
                        // a Name column to select by and a value column to read.
                        baseTranslations.ReadXml(baseResFilePath, XmlReadMode.ReadSchema);
                        // Only attempt to load locale datatable if it exists
                        if (File.Exists(localeResFilePath))
                        {
                            translations.ReadXml(localeResFilePath, XmlReadMode.ReadSchema);
                        }
                        DataTable baseResourcesTable = baseTranslations.Tables["data"];
                        DataTable localeResourcesTable = translations.Tables["data"];
                        // If there isn't any locale datatable, make it an empty datatable to avoid null ref exceptions
                        if (localeResourcesTable == null)
                        {
                            localeResourcesTable = new DataTable();
                            localeResourcesTable.Columns.Add("Name", typeof(string));
                        }
                        // A missing or empty base table skips all translation, even when a locale
                        // file exists.
                        if (null != baseResourcesTable && baseResourcesTable.Rows.Count > 0)
                        {
                            using (DataTable localePreferred = localeResourcesTable)
                            using (DataTable basePreferred = baseResourcesTable)
                            {
                                // Text objects are translated first, then formulas, then the
                                // title. Each lookup prefers the locale table and falls back to
                                // the base table.
                                ApplyReportTranslations(reportDocument, localePreferred, basePreferred);
                                ApplyFormulaTranslations(reportDocument, localePreferred, basePreferred);
                                // The key is built from the numeric report id; for example, report
                                // id 3 gives HR_3_TITLE.
                                string objectTranslationKeyTitle = string.Format(m_objectTranslationKeyTitle, reportType);
                                DataRow[] translationRow = localePreferred.Select("Name='" + objectTranslationKeyTitle + "'");
                                if (translationRow.Length > 0)
                                {
                                    string title = translationRow[0]["value"] as string;
                                    reportDocument.SummaryInfo.ReportTitle = title;
                                }
                                else
                                {
                                    translationRow = basePreferred.Select("Name='" + objectTranslationKeyTitle + "'");
                                    if (translationRow.Length > 0)
                                    {
                                        string title = translationRow[0]["value"] as string;
                                        reportDocument.SummaryInfo.ReportTitle = title;
                                    }
                                    else
                                    {
                                        // With no entry in either table, the title is the bare
                                        // report id string, for example 3.
                                        reportDocument.SummaryInfo.ReportTitle = reportType;
                                    }
                                }
                                // The subject always mirrors whichever title was chosen above.
                                reportDocument.SummaryInfo.ReportSubject = reportDocument.SummaryInfo.ReportTitle;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                    throw;
                }
            }
        }

        /// <summary>
        /// Applies the formula translations.
        /// </summary>
        /// <param name="reportDocument">The report document containing the empty formula fields</param>
        /// <param name="translations">The translations datatable</param>
        /// <param name="baseTranslations">The default, base translations datatable to fall back on incase the selected translations are missing a resource key</param>
        private static void ApplyFormulaTranslations(ReportDocument reportDocument, DataTable translations, DataTable baseTranslations)
        {
            foreach (FormulaFieldDefinition formula in reportDocument.DataDefinition.FormulaFields)
            {
                if (!string.IsNullOrEmpty(formula.Text))
                {
                    // Markers look like '<%= key %>', single quotes included. For example, the
                    // formula text '<%= HR_Total %>' + {x} becomes 'Total' + {x} when HR_Total
                    // translates to Total.
                    int translationKeyPosition = formula.Text.IndexOf(m_formulaTranslationKeyStart);
                    while (-1 != translationKeyPosition)
                    {
                        // The end marker is searched for only from the current start marker
                        // onward, so an end marker earlier in the text is never paired with it.
                        string remStr = formula.Text.Substring(translationKeyPosition);
                        int endTagPos = remStr.IndexOf(m_formulaTranslationKeyEnd);
                        if (-1 != endTagPos)
                        {
                            // The key is the text between the markers, spaces included. The
                            // trimmed form is used for the lookup, while the untrimmed form
                            // rebuilds the exact marker to replace.
                            string translationKey = remStr.Substring(m_formulaTranslationKeyStart.Length, endTagPos - m_formulaTranslationKeyStart.Length);
                            string translationKeyTrimed = translationKey.Trim();
                            string replaceStr = null;
                            DataRow[] translationRow = translations.Select("Name='" + translationKeyTrimed + "'");
                            if (translationRow.Length > 0)
                            {
                                replaceStr = translationRow[0]["Value"] as string;
                            }
                            else
                            {
                                translationRow = baseTranslations.Select("Name='" + translationKeyTrimed + "'");
                                if (translationRow.Length > 0)
                                {
                                    replaceStr = translationRow[0]["Value"] as string;
                                }
                                else
                                {
                                    // A key missing from both tables yields UNDEFINED: followed by
                                    // the key, which is still wrapped in single quotes below.
                                    replaceStr = "UNDEFINED: " + translationKeyTrimed;
                                }
                            }

                            // Replace substitutes every occurrence of this exact marker in the
                            // formula at once and writes the new text back to the field.
                            formula.Text = formula.Text.Replace(m_formulaTranslationKeyStart + translationKey + m_formulaTranslationKeyEnd, m_formulaTranslationValue + replaceStr + m_formulaTranslationValue);
                        }
                        // The scan restarts from the beginning of the updated text. If a start
                        // marker has no end marker, scanning this formula stops and that marker
                        // stays as it is.
                        translationKeyPosition = -1 != endTagPos ? formula.Text.IndexOf(m_formulaTranslationKeyStart) : -1;
                    }
                }
            }
        }

        /// <summary>
        /// Write the translations of a report object to all the text objects in the report. This also applies to subreports
        /// </summary>
        /// <param name="reportDocument">The report document containing the empty text fields</param>
        /// <param name="translations">The translations datatable</param>
        /// <param name="baseTranslations">The default, base translations datatable to fall back on incase the selected translations are missing a resource key</param>
        private static void ApplyReportTranslations(ReportDocument reportDocument, DataTable translations, DataTable baseTranslations)
        {
            foreach (ReportObject reportObject in reportDocument.ReportDefinition.ReportObjects)
            {
                switch (reportObject.Kind)
                {
                    case ReportObjectKind.SubreportObject:
                        // Subreports are translated recursively with the same two tables, so
                        // nested subreports are reached too.
                        using (SubreportObject subRepObj = reportObject as SubreportObject)
                        {
                            if (null != subRepObj)
                            {
                                using (ReportDocument subReportDoc = subRepObj.OpenSubreport(subRepObj.SubreportName))
                                {
                                    ApplyReportTranslations(subReportDoc, translations, baseTranslations);
                                }
                            }
                        }
                        break;
                    case ReportObjectKind.TextObject:
                    case ReportObjectKind.FieldHeadingObject:
                        using (TextObject textObject = reportObject as TextObject)
                        {
                            if (null != textObject)
                            {
                                // Only objects whose lowercased name starts with obj are
                                // translated. The key keeps the original case: objCallsHeader
                                // looks up HR_objCallsHeader.
                                if (textObject.Name.ToLower().StartsWith(m_objectTranslationKeyStart))
                                {
                                    string objectTranslationKey = string.Format(m_objectTranslationKeyText, textObject.Name);
                                    string replaceStr = null;
                                    DataRow[] translationRow = translations.Select("Name='" + objectTranslationKey + "'");
                                    if (translationRow.Length > 0)
                                    {
                                        replaceStr = translationRow[0]["Value"] as string;
                                    }
                                    else
                                    {
                                        translationRow = baseTranslations.Select("Name='" + objectTranslationKey + "'");
                                        if (translationRow.Length > 0)
                                        {
                                            replaceStr = translationRow[0]["Value"] as string;
                                        }
                                        else
                                        {
                                            // The fallback text uses the object's name, not the
                                            // full HR_ key, for example UNDEFINED: objCallsHeader.
                                            replaceStr = "UNDEFINED: " + textObject.Name;
                                        }
                                    }
                                    // The template's text for this object is replaced entirely by
                                    // the translated value.
                                    textObject.Text = replaceStr;
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Prepares a report for export
        /// </summary>
        /// <param name="reportParameterObject">The report parameters to use</param>
        /// <param name="connectionId">The connection unique ID</param>
        /// <param name="priority">The priority for the database connection.</param>
        /// <returns>
        ///	Returns the report document
        /// </returns>
        private ReportDocument GetReportDocumentObject(ReportSavedParameters reportParameterObject, Guid connectionId, int priority)
        {
            ReportDocument reportDoc = null;
            DataSet reportData = null;
            try
            {
                // The data is fetched before the template is loaded, so a failing query never
                // opens a document.
                reportData = this.GetReportData(reportParameterObject, connectionId, priority);
                // GetReportData returns an empty data set for unknown ids, so in that case the
                // template is still loaded, translated and bound to parameters, just with no
                // tables assigned.
                if (reportData != null)
                {
                    int reportType = reportParameterObject.ReportId;
                    string reportLanguage = reportParameterObject.ReportLanguage;
                    // The report details supply the template name, which ReportManager resolves
                    // inside its StandardReports folder.
                    Report reportDetails = this.m_reportingDAO.GetReportDetails(reportType);

                    string reportTemplatePath = ReportManager.GetReportFilePath(reportDetails.ReportTemplateName);
                    reportDoc = new ReportDocument();
                    // OpenReportByTempCopy makes the engine work on a temporary copy rather than
                    // opening the template file in place.
                    reportDoc.Load(reportTemplatePath, OpenReportMethod.OpenReportByTempCopy);
                    // reportType.ToString() is the numeric id, used for the title key; the
                    // language string selects the resource file.
                    ApplyReportTranslationsToObject(reportDoc, reportType.ToString(), reportLanguage);
                    // One running index hands out the data tables in order: subreports first, then
                    // the main report's database tables. For example, two subreports, one main
                    // table and three data tables give tables 0 and 1 to the subreports and table
                    // 2 to the main table; with only two data tables the main table gets none.
                    int i = 0;
                    foreach (ReportDocument subRepDoc in reportDoc.Subreports)
                    {
                        if (reportData.Tables.Count > i)
                        {
                            // The data source is set on the document returned by OpenSubreport for
                            // that name rather than on the enumerated object.
                            ReportDocument tmp = reportDoc.OpenSubreport(subRepDoc.Name);
                            tmp.SetDataSource(reportData.Tables[i]);
                            i = i + 1;
                        }
                    }
                    foreach (Table subReportTable in reportDoc.Database.Tables)
                    {
                        if (reportData.Tables.Count > i)
                        {
                            subReportTable.SetDataSource(reportData.Tables[i]);
                            i = i + 1;
                        }
                    }
                    // The supervisor name is stored on the caller's parameter object before
                    // binding, so a report parameter named SupervisorName can be filled from it by
                    // reflection.
                    string supervisorName = this.m_reportingDAO.GetSupervisorName(reportParameterObject.UserId);
                    reportParameterObject.SupervisorName = supervisorName;

                    if (reportDoc.DataDefinition.ParameterFields.Count != 0)
                    {
                        // The end date and end time are combined into one DateTime for @ToDate.
                        // The same values are applied to the main report and to every subreport
                        // that declares parameters.
                        BindParameters(reportDoc.DataDefinition.ParameterFields, reportParameterObject, ReportingDataAccessObject.SetDateTime(reportParameterObject.EndDate, reportParameterObject.EndTime, true), reportParameterObject.EndTime, reportParameterObject.ReportLanguage);
                    }

                    foreach (ReportDocument subRepDoc in reportDoc.Subreports)
                    {
                        if (subRepDoc.DataDefinition.ParameterFields.Count != 0)
                        {
                            BindParameters(subRepDoc.DataDefinition.ParameterFields, reportParameterObject, ReportingDataAccessObject.SetDateTime(reportParameterObject.EndDate, reportParameterObject.EndTime, true), reportParameterObject.EndTime, reportParameterObject.ReportLanguage);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
                throw;
            }
            finally
            {
                if (reportData != null)
                {
                    reportData.Dispose();
                }
            }
            return reportDoc;
        }

        /// <summary>
        /// Bind Custom parameters to the crystal report 
        /// </summary>
        /// <param name="reportParameterFields">The report parameter fields.</param>
        /// <param name="todate">The complete Date</param>
        /// <param name="language">The language</param>
        private static void BindParameters(ParameterFieldDefinitions reportParameterFields, ReportSavedParameters reportParameterObject, DateTime todate, string endtime, string language)
        {
            // Parameters are matched to public properties of the parameter object's runtime type
            // by exact name.
            Type reportParameterType = reportParameterObject.GetType();
            foreach (ParameterFieldDefinition parameter in reportParameterFields)
            {
                ParameterValues discreteValues = new ParameterValues();
                // The three reserved names take their values from the method arguments instead of
                // the object; continue skips property matching for them.
                if (parameter.Name == "@ToDate")
                {
                    ParameterDiscreteValue discreteParameterValue = new ParameterDiscreteValue();
                    discreteParameterValue.Value = todate;
                    discreteValues.Add(discreteParameterValue);
                    parameter.ApplyCurrentValues(discreteValues);
                    continue;
                }
                else if (parameter.Name == "@EndTime")
                {
                    ParameterDiscreteValue discreteParameterValue = new ParameterDiscreteValue();
                    discreteParameterValue.Value = endtime;
                    discreteValues.Add(discreteParameterValue);
                    parameter.ApplyCurrentValues(discreteValues);
                    continue;
                }
                else if (parameter.Name == "@ReportLanguage")
                {
                    ParameterDiscreteValue discreteParameterValue = new ParameterDiscreteValue();
                    discreteParameterValue.Value = language;
                    discreteValues.Add(discreteParameterValue);
                    parameter.ApplyCurrentValues(discreteValues);
                    continue;
                }
                else
                {
                    // Apart from the three reserved names above, a parameter whose name starts
                    // with @ never matches, because a property name cannot contain @, so such
                    // parameters are left untouched.
                    foreach (PropertyInfo reportProperty in reportParameterType.GetProperties())
                    {
                        if (reportProperty.Name == parameter.Name)
                        {
                            ParameterDiscreteValue discreteParameterValue = new ParameterDiscreteValue();
                            discreteParameterValue.Value = reportProperty.GetValue(reportParameterObject, null);
                            // A null property value on a parameter that is not a DateTime leaves
                            // the value list empty, and that empty list is still applied below.
                            if (discreteParameterValue.Value != null)
                            {
                                discreteValues.Add(discreteParameterValue);
                            }
                            else
                            {
                                if (ParameterValueKind.DateTimeParameter == parameter.ParameterValueKind)
                                {
                                    // By setting to null, we are allowing all columns retrieved from DB
                                    // regardless of date value
                                    parameter.EnableNullValue = true;
                                    discreteParameterValue.Value = DateTime.MinValue;
                                    discreteValues.Add(discreteParameterValue);
                                }
                            }
                            parameter.ApplyCurrentValues(discreteValues);
                            // Matching stops at the first property with the parameter's name. A
                            // parameter with no matching property keeps whatever value it already
                            // had.
                            break;
                        }
                    }
                }
            }
        }
    }
}
