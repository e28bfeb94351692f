/*
 * Looks up localized texts from resx files in a Resources folder beside the application, and
 * manages the user's language choice. GetStringResource loads the "data" table of a culture's file
 * and of the base en-US file into static caches, shared by all threads under a lock on the culture
 * dictionary. It looks a name up in the culture's table first, then in the base table. ClearCache
 * drops both caches, so the next lookup reads the files again. The language helpers move a culture
 * name between a cookie and the current thread, and LocalizedReportViewerMessages feeds these
 * texts to the ReportViewer control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Web;

using Microsoft.Reporting.WebForms;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
	public static class LocalizationHelper
	{
        /// <summary>
        /// Cache of "data" tables per culture name; access is locked on the dictionary, and
        /// ClearCache empties, disposes and removes the tables.
        /// </summary>
        private static readonly Dictionary<string, DataTable> m_selectedResourcesTable = new Dictionary<string, DataTable>();

		/// <summary>
		/// This cookie keeps the user's language name between requests; SelectPreferredLanguage
		/// reads it and SetPreferredLanguage writes it.
		/// </summary>
		private const string m_languagePreferenceCookieName = "6CDE1DED-7491-4491-B65B-27FC2CCE1CBB";
		private const string m_undefinedResourceValue = "UNDEFINED";
        private const string m_baseResourcesFile = "Resources.resx";
        private const string m_selectedResourcesFile = "Resources.{0}.resx";
        /// <summary>
        /// Texts for this culture live in the unsuffixed base file. Every other culture name is
        /// formatted into m_selectedResourcesFile, so "fr-FR" reads Resources.fr-FR.resx.
        /// </summary>
        private const string m_baseResourcessLocale = "en-US";
        private const string m_resourcesFolder = "Resources";

        /// <summary>
        /// Holds the base file's table, loaded on first use and reset to null by ClearCache. It is
        /// read and set only under the dictionary lock.
        /// </summary>
        private static DataTable m_baseResourcesTable;

		/// <summary>
		/// Returns the value stored for resourceName, or "UNDEFINED: " plus the name when nothing
		/// matches. When supressUndefined is true, it returns null instead of that marker, which
		/// the ReportViewer messages rely on.
		/// </summary>
		public static string GetStringResource(string resourceName, CultureInfo culture = null, bool supressUndefined = false)
		{
			string val = null;
			if (!supressUndefined)
			{
				val = "UNDEFINED: " + resourceName;
			}
            
			try
			{
				// A null culture means the calling thread's UI culture, which
				// SetThreadPreferredLanguage or SetThreadSpecificLanguage set.
				if (culture == null)
				{
					culture = Thread.CurrentThread.CurrentUICulture;
				}
                string locale = culture.Name;

				DataTable selectedResourcesCacheTable = null;
                DataTable baseResourcesCacheTable = null;
				
				// Check for the resource file in the Resources folder.

                lock (m_selectedResourcesTable)
                {
                // A culture whose file is missing or has no "data" table is never added, so each
                // later call for it tries the disk again.
                if (!m_selectedResourcesTable.ContainsKey(locale))
                {
                    // Check for the resource file in the Resources folder.

                    string resPath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);

                    if (resPath != null)
                    {
                        resPath = Path.Combine(resPath, m_resourcesFolder);
                        
                        string resFile;
                        if (locale.Equals(m_baseResourcessLocale))
                        {
                            resFile = m_baseResourcesFile;
                        }
                        else
                        {
                            resFile = string.Format(m_selectedResourcesFile, locale);
                        }
                        
						string resFilePath = Path.Combine(resPath, resFile);

                        if (File.Exists(resFilePath))
						{
							DataSet dataSet = new DataSet();
                            using (DataSet localResources = dataSet)
                            {
                                if (File.Exists(resFilePath))
                                {
									// ReadSchema builds the tables from the schema inline in the
									// resx file, including the "data" table read below.
									dataSet.ReadXml(resFilePath, XmlReadMode.ReadSchema);
                                }

                                DataTable dataTable = localResources.Tables["data"];
                                if (dataTable != null)
                                {
                                    selectedResourcesCacheTable = dataTable;
                                    // Cached under the culture name, so later calls for that
                                    // culture skip the file.
                                    m_selectedResourcesTable.Add(locale, dataTable);
                                }
                            }
						}
					}
				}
                else
                {
                    selectedResourcesCacheTable = m_selectedResourcesTable[locale];
                }

                // The base file is loaded once per cache lifetime, in the same way and under the
                // same lock. For en-US, the same file is read into both caches.
                if (m_baseResourcesTable == null)
                {
                    string resPath = Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory);

                    if (resPath != null)
                    {
                        resPath = Path.Combine(resPath, m_resourcesFolder);

                        string resFilePath = Path.Combine(resPath, m_baseResourcesFile);

                        if (File.Exists(resFilePath))
                        {
                            DataSet dataSet = new DataSet();
                            using (DataSet localResources = dataSet)
                            {
								dataSet.ReadXml(resFilePath, XmlReadMode.ReadSchema);

                                DataTable dataTable = localResources.Tables["data"];
                                if (dataTable != null)
                                {
                                    baseResourcesCacheTable = dataTable;
                                    m_baseResourcesTable = dataTable;
                                }
                            }
                        }
                    }
                }
                else
                {
                    baseResourcesCacheTable = m_baseResourcesTable;
                }
                }

                // A culture with no resource file of its own reads the base en-US texts.
                if (selectedResourcesCacheTable == null)
                {
                    selectedResourcesCacheTable = baseResourcesCacheTable;
                }
				
				// Nothing is searched unless the base table exists and both tables have rows.
				// Otherwise the default set at the top is returned, even when the culture's own
				// file has the name.
				if (selectedResourcesCacheTable != null && selectedResourcesCacheTable.Rows.Count > 0 && baseResourcesCacheTable != null && baseResourcesCacheTable.Rows.Count > 0)
				{
				    // Single quotes are doubled for the filter syntax, so the name it's becomes
				    // Name='it''s'. A null name searches for the empty string.
				    string strExpr = "Name='" + (resourceName ?? string.Empty).Replace("'", "''") + "'";
				    DataRow[] dataCellRows = selectedResourcesCacheTable.Select(strExpr);

				    if (dataCellRows.Length > 0)
				    {
				        // Only the first matching row is used, and a value that is not a string,
				        // such as DBNull, yields null.
				        val = dataCellRows[0]["value"] as string;
				    }
				    else
				    {
				        // A name absent from the culture's file falls back to the base en-US text.
				        dataCellRows = baseResourcesCacheTable.Select(strExpr);

                        if (dataCellRows.Length > 0)
				        {
				            val = dataCellRows[0]["value"] as string;
				        }
				    }
				}
			}
			catch (Exception)
			{
				// Any failure, such as a malformed resx file, restores the same default as an
				// unmatched name. It also stops in the debugger when one is attached.
				if (!supressUndefined)
				{
					val = "UNDEFINED: " + resourceName;
				}
			    else
			    {
			        val = null;
			    }

			    if (Debugger.IsAttached)
				{
					Debugger.Break();
				}
			}

			return val;
		}

        /// <summary>
        /// Clears and disposes every cached table under the lookup lock, so the next
        /// GetStringResource call rereads the files from disk.
        /// </summary>
        public static void ClearCache()
        {
            lock (m_selectedResourcesTable)
            {
            foreach (DataTable table in m_selectedResourcesTable.Values)
            {
                table.Clear();
				table.Dispose();
            }
            if (m_baseResourcesTable != null)
            {
                m_baseResourcesTable.Clear();
                m_baseResourcesTable.Dispose();
            }
            m_selectedResourcesTable.Clear();
            m_baseResourcesTable = null;
            }
        }

		/// <summary>
		/// Prefers the cookie value, taken as stored. Without a cookie it uses the thread's UI
		/// culture, where a neutral culture such as "fr" becomes its default specific culture,
		/// "fr-FR".
		/// </summary>
		public static string SelectPreferredLanguage(HttpRequest request)
		{
			if (request == null)
			{
				throw new ArgumentNullException("request", "HTTP request must be non-null");
			}
			
			string language;

			HttpCookie languageCookie = request.Cookies.Get(m_languagePreferenceCookieName);
			if (languageCookie != null)
			{
				language = languageCookie.Value;
			}
			else
			{
				CultureInfo currentCulture = Thread.CurrentThread.CurrentUICulture;
				if (currentCulture.IsNeutralCulture)
				{
					//Neutral culture detected
					//Adopt the default specific culture for the neutral culture when possible
					language = TranslateNeutralCulture(currentCulture);
				}
				else
				{
					language = currentCulture.Name;
				}
			}

			return language;
		}
		
		public static CultureInfo SetThreadSpecificLanguage(string language)
		{
			if (string.IsNullOrEmpty(language))
			{
				throw new ArgumentNullException("language", "language must be non-null and non-empty");
			}
			
			// CreateSpecificCulture turns a neutral name such as "de" into "de-DE". Both the UI
			// culture used for resource lookup and the culture used for number and date formatting
			// are switched, and an unknown name throws.
			CultureInfo culture = CultureInfo.CreateSpecificCulture(language);
			Thread.CurrentThread.CurrentUICulture = culture;
			Thread.CurrentThread.CurrentCulture = culture;
			
			return culture;
		}

		/// <summary>
		/// Applies SelectPreferredLanguage's result to both thread cultures. Unlike
		/// SetThreadSpecificLanguage, it builds the culture from the name as given and does not
		/// make a neutral name specific.
		/// </summary>
		public static void SetThreadPreferredLanguage(HttpRequest request)
		{
			if (request == null)
			{
				throw new ArgumentNullException("request", "HTTP request must be non-null");
			}
			
			string language = SelectPreferredLanguage(request);
			
			CultureInfo culture = new CultureInfo(language);
			Thread.CurrentThread.CurrentUICulture = culture;
			Thread.CurrentThread.CurrentCulture = culture;
		}

		public static void SetPreferredLanguage(HttpResponse response, string languagePreference)
		{
			if (response == null)
			{
				throw new ArgumentNullException("response", "HTTP response must be non-null");
			}
			if (languagePreference == null)
			{
				throw new ArgumentNullException("languagePreference", "Language preference be non-null");
			}

			// Expiring at DateTime.MaxValue keeps the cookie indefinitely. Removing any earlier
			// cookie of that name from the response first leaves a single one to be sent.
			HttpCookie languageCookie = new HttpCookie(m_languagePreferenceCookieName, languagePreference);
			languageCookie.Expires = DateTime.MaxValue;
			response.Cookies.Remove(m_languagePreferenceCookieName);
			response.Cookies.Add(languageCookie);
		}

		/// <summary>
		/// Returns a specific culture's name unchanged. For a neutral culture it returns the name
		/// of the specific culture that CreateSpecificCulture chooses, so "es" gives "es-ES".
		/// </summary>
		public static string TranslateNeutralCulture(CultureInfo culture)
		{
            //Neutral culture detected
			//Adopt the default specific culture for the neutral culture when possible

			if (culture.IsNeutralCulture)
			{
				CultureInfo specificCulture = CultureInfo.CreateSpecificCulture(culture.Name);
				return specificCulture.Name;
			}
			else
			{
				return culture.Name;
			}
		}
	}

	/// <summary>
	/// Supplies ReportViewer texts from the resource files. A null return makes the control show
	/// its own built-in text, both for members that return null outright and for resource names the
	/// files lack, since every lookup suppresses the UNDEFINED marker.
	/// </summary>
	public class LocalizedReportViewerMessages : IReportViewerMessages3
	{
		#region IReportViewerMessages Members

		public string ClientNoScript
		{
			get { return null; }
		}

		public string ClientPrintControlLoadFailed
		{
			get { return null; }
		}

		public string ParameterDropDownToolTip
		{
		    get { return null; }
		}

		public string CredentialMissingUserNameError(string dataSourcePrompt)
		{
		    return null;
		}

		public string GetLocalizedNameForRenderingExtension(string format)
		{
			// The format is compared in upper case, so "pdf" and "PDF" map alike. The four known
			// formats map to resource names, and any other format returns null.
			switch (format.ToUpper())
			{
				case "PDF":
					return LocalizationHelper.GetStringResource("EXPORT_FORMAT_5", null, true);
				case "EXCEL":
					return LocalizationHelper.GetStringResource("EXPORT_FORMAT_4", null, true);
                case "IMAGE":
                    return LocalizationHelper.GetStringResource("EXPORT_FORMAT_14", null, true);
                case "WORD":
                    return LocalizationHelper.GetStringResource("EXPORT_FORMAT_3", null, true);
			}
			return null;
		}

		public string ParameterMissingSelectionError(string parameterPrompt)
		{
		    return null;
		}

		public string ParameterMissingValueError(string parameterPrompt)
		{
		    return null;
		}

		#endregion

		#region IReportViewerMessages2 Members

		/// <summary>
		/// Shares the ProgressText resource, so the calendar and the report show the same loading
		/// text.
		/// </summary>
		public string CalendarLoading
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_ProgressText", null, true); }
		}

		public string CancelLinkText
		{
			get { return LocalizationHelper.GetStringResource("CANCEL", null, true); }
		}

		/// <summary>
		/// Returning null leaves the page count wording to the control.
		/// </summary>
		public string TotalPages(int pageCount, PageCountMode pageCountMode)
		{
		    return null;
		}

		#endregion

		#region IReportViewerMessages2 Members


		public string BackButtonToolTip
		{
			get { return null; }
		}

		public string ChangeCredentialsText
		{
			get { return null; }
		}

		public string ChangeCredentialsToolTip
		{
			get { return null; }
		}

		public string CurrentPageTextBoxToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_CurrentPageTextBoxToolTip", null, true); }
		}

		public string DocumentMap
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_DocumentMap", null, true); }
		}

		public string DocumentMapButtonToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_DocumentMapButtonToolTip", null, true); }
		}

		public string ExportButtonText
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_ExportButtonText", null, true); }
		}

		public string ExportButtonToolTip
		{
			// The tooltip reuses the button text's resource, as the Find and Find Next tooltips do
			// below.
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_ExportButtonText", null, true); }
		}

		public string ExportFormatsToolTip
		{
			get { return null; }
		}

		public string FalseValueText
		{
			get { return null; }
		}

		public string FindButtonText
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_FindButtonText", null, true); }
		}

		public string FindButtonToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_FindButtonText", null, true); ; }
		}

		public string FindNextButtonText
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_FindNextButtonText", null, true); }
		}

		public string FindNextButtonToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_FindNextButtonText", null, true); }
		}

		public string FirstPageButtonToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_FirstPageButtonToolTip", null, true); }
		}

		public string InvalidPageNumber
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_InvalidPageNumber", null, true); }
		}

		public string LastPageButtonToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_LastPageButtonToolTip", null, true); }
		}

		public string NextPageButtonToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_NextPageButtonToolTip", null, true); }
		}

		public string NoMoreMatches
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_NoMoreMatches", null, true); }
		}

		public string NullCheckBoxText
		{
			get { return null; }
		}

		public string NullValueText
		{
			get { return null; }
		}

		public string PageOf
		{
			// Reads a CUSTOM_REPORT_ resource rather than a REPORT_VIEWER_ one, so its text is
			// shared with other report screens that use that name.
			get { return LocalizationHelper.GetStringResource("CUSTOM_REPORT_OF", null, true); }
		}

		public string ParameterAreaButtonToolTip
		{
			get { return null; }
		}

		public string PasswordPrompt
		{
			get { return null; }
		}

		public string PreviousPageButtonToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_PreviousPageButtonToolTip", null, true); }
		}

		public string PrintButtonToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_PrintButtonToolTip", null, true); }
		}

		public string ProgressText
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_ProgressText", null, true); }
		}

		public string RefreshButtonToolTip
		{
			get { return null; }
		}

		public string SearchTextBoxToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_SearchTextBoxToolTip", null, true); }
		}

		public string SelectAValue
		{
			get { return null; }
		}

		public string SelectAll
		{
			get { return null; }
		}

		public string SelectFormat
		{
			get { return null; }
		}

		public string TextNotFound
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_TextNotFound", null, true); }
		}

		public string TodayIs
		{
			get { return null; }
		}

		public string TrueValueText
		{
			get { return null; }
		}

		public string UserNamePrompt
		{
			get { return null; }
		}

		public string ViewReportButtonText
		{
			get { return null; }
		}

		public string ZoomControlToolTip
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_ZoomControlToolTip", null, true); }
		}

		public string ZoomToPageWidth
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_ZoomToPageWidth", null, true); }
		}

		public string ZoomToWholePage
		{
			get { return LocalizationHelper.GetStringResource("REPORT_VIEWER_ZoomToWholePage", null, true); }
		}

		#endregion
	}
}
