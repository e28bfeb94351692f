/*
 * Serves call, queue, agent, state, alarm, message, downtime and voicemail report data as SOAP web
 * methods, and registers or cancels report rendering through RenderingManager. Each query method
 * first turns the caller's language into a culture, then builds or accepts a StandardParameters
 * object, validates it, opens a CCREntities context through CreateEntityConnection and passes both
 * to a CustomReportingService data method. Result lists longer than
 * CustomReportingService.MaxDatasetSize get L set on their first item and are then cut to that
 * size. The DataTable methods map results with Utility.CreateMappedDataTable and answer any
 * failure with an empty or default result, while the ByGroup methods return the typed objects and
 * rethrow. Settings read once in the static constructor, and the single TraceSource, are shared by
 * every instance and request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Data.EntityClient;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Services;
using System.Xml.Serialization;
using System.Globalization;
using Galdevia.CCR.CustomReporting.BusinessLogic;
using Galdevia.CCR.CustomReporting.DataAccess;

namespace CCRCustomReportingService
{
    /// <summary>
    /// Summary description for CustomReporting.
    /// </summary>
    [WebService(Namespace = "http://Galdevia.CCR.Services.ServiceContracts/2011/02")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [Microsoft.Web.Services3.Policy("anonymousPolicy")]
    [System.ComponentModel.ToolboxItem(false)]
    public class CustomReporting : System.Web.Services.WebService
    {
        #region Private constants

        /// <summary>
        /// Used when DatabaseCommandTimeoutMins is absent from appSettings; 3600 seconds allows
        /// each database command one hour.
        /// </summary>
        private const int DEFAULT_COMMAND_TIMEOUT_SECS = 3600;

        /// <summary>
        /// Converts the configured minutes into the seconds CommandTimeout expects; for example a
        /// setting of 90 gives 60 * 90 = 5400 seconds.
        /// </summary>
        private const int SECS_IN_MINUTE = 60;

        /// <summary>
        /// With the default false, every Validate call in this class runs with nulls disallowed
        /// unless the AllowNullStandardParameters setting says otherwise.
        /// </summary>
        private const bool DEFAULT_ALLOW_NULL_PARAMETERS = false;

        /// <summary>
        /// Culture used when a caller passes a null or empty language, so the localization helper
        /// is always given a name.
        /// </summary>
        private const string DEFAULT_CULTURE_LANGUAGE = "en-US";

        /// <summary>
        /// Starting value of m_databaseType when the DatabaseType setting is absent.
        /// </summary>
        private const string DATABASE_TYPE_DEFAULT = "SQL";

        /// <summary>
        /// Lower talk-time threshold in seconds given to the DataTable web methods when the caller
        /// leaves minTalkThreshold out.
        /// </summary>
        private const int DEFAULT_MINIMUM_TALK_THRESHOLD = 1;

        /// <summary>
        /// Upper talk-time threshold in seconds, 600 being ten minutes, used when maxTalkThreshold
        /// is left out.
        /// </summary>
        private const int DEFAULT_MAXIMUM_TALK_THRESHOLD = 600;

        #endregion


        #region Private members
      
        /// <summary>
        /// One trace source shared by every instance and request; it is created first in the static
        /// constructor because each later step there, the connection test included, logs through
        /// it.
        /// </summary>
        private static readonly TraceSource m_trace; 

        /// <summary>
        /// Seconds applied to each context's CommandTimeout in CreateEntityConnection; being static
        /// readonly, only the static constructor can replace it, and it then stays fixed for the
        /// life of the application domain.
        /// </summary>
        private static readonly int m_commandTimeout = DEFAULT_COMMAND_TIMEOUT_SECS;
        
        /// <summary>
        /// Passed as the null rule to every StandardParameters.Validate call, in the query methods
        /// and in the rendering registration methods alike.
        /// </summary>
        private static readonly bool m_allowNullParameters = DEFAULT_ALLOW_NULL_PARAMETERS;
        
        /// <summary>
        /// Filled from the DatabaseType setting and read only by the switch in
        /// CreateEntityConnection.
        /// </summary>
        private static readonly string m_databaseType = DATABASE_TYPE_DEFAULT;

        #endregion


        #region Construction

        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, so
        /// configuration is read and the database probed a single time per application domain. A
        /// non-numeric DatabaseCommandTimeoutMins or a non-boolean AllowNullStandardParameters
        /// makes Parse throw here; the runtime wraps that in a TypeInitializationException and the
        /// class stays unusable until the domain restarts. A failed connection test, by contrast,
        /// is caught and only logged.
        /// </summary>
        static CustomReporting()
        {
            // SourceLevels.All lets Verbose events, such as the serializer count and the
            // report-target count, pass through to the configured listeners.
            m_trace = new TraceSource("CustomReportingService", SourceLevels.All);
            
            // Force initialization of XML serializer immediately
            Type[] extraTypes = new Type[] {
                typeof(CustomReportingSystem),
                typeof(CustomReportingVoicemail),
                typeof(vwCustomReportingCall),
                typeof(vwCustomReportingState),
                typeof(vwCustomReportingAgent),
                typeof(vwCustomReportingQueue),
                typeof(vwCustomReportingAlarm),
                typeof(vwCustomReportingSystemDowntime),
                typeof(vwCustomReportingMessage),
                typeof(vwCustomReportingCallState),
                typeof(DataTable)
            };
            // FromTypes returns one serializer per type passed, eleven here, so generating them
            // now moves that work out of the first request that needs them.
            System.Xml.Serialization.XmlSerializer[] serializers = System.Xml.Serialization.XmlSerializer.FromTypes(extraTypes);
            // Logged at Verbose level with event id 0, the same id TestEntityConnection uses for
            // its row count.
            m_trace.TraceEvent(TraceEventType.Verbose, 0, "XmlSerializer types=" + serializers.Length);
            
            // Set default database command timeout
            if (ConfigurationManager.AppSettings["DatabaseCommandTimeoutMins"] != null)
            {
                // Only a present key replaces the default; a setting of 30 gives 1800 seconds, and
                // without the key the one-hour default stays.
                m_commandTimeout = SECS_IN_MINUTE * int.Parse(ConfigurationManager.AppSettings["DatabaseCommandTimeoutMins"]);
            }

            // Override default allow null parameters
            if (ConfigurationManager.AppSettings["AllowNullStandardParameters"] != null)
            {
                // bool.Parse accepts true or false in any letter case; any other text fails type
                // initialization for the whole class.
                m_allowNullParameters = bool.Parse(ConfigurationManager.AppSettings["AllowNullStandardParameters"]);
            }

            // Override default database type
            if (ConfigurationManager.AppSettings["DatabaseType"] != null)
            {
                // Stored as given with no check on its value.
                m_databaseType = ConfigurationManager.AppSettings["DatabaseType"];
            }

            // Logged after all overrides so the recorded timeout is the one requests will actually
            // use.
            m_trace.TraceInformation("CustomReportingService constructed, command timeout(s) = " + m_commandTimeout);
            
            // The test comes after the settings are read because CreateEntityConnection relies on
            // m_commandTimeout and m_databaseType being final.
            try
            {
                // Test database connection
                TestEntityConnection();
            }
            catch (Exception e)
            {
                // A failure is logged as a Warning with event id 300 and then swallowed, so the
                // service still starts; each later request makes its own connection attempt and
                // reports its own error.
                m_trace.TraceEvent(
                    TraceEventType.Warning, 
                    300, 
                    "Unable to connect to entity provider, Exception: " + e.ToString());

                // Breaks only while a debugger is attached; otherwise execution simply carries on
                // past the failure.
                if (Debugger.IsAttached)
                    Debugger.Break();
            }
        }

        /// <summary>
        /// Runs when the garbage collector finalizes an instance, unless Dispose has already
        /// suppressed finalization for it.
        /// </summary>
        ~CustomReporting()
        {
            m_trace.TraceInformation("CustomReportingService destructed");
            // m_trace is static, so this flush and close act on the one source that every instance
            // and request writes to.
            m_trace.Flush();
            m_trace.Close();            
        }

        /// <summary>
        /// Gives other code in the assembly the same source, so its events reach the listeners
        /// configured for CustomReportingService.
        /// </summary>
        internal static TraceSource Trace
        {
            get
            {
                return m_trace;
            }
        }

        #endregion


        /// <summary>
        /// Web service initialization call
        /// </summary>
        [WebMethod]
        public void Initialize()
        {
            // Does nothing beyond logging event 600, but calling it forces an instance to be
            // created, and the static constructor with its serializer setup, configuration reads
            // and connection test runs before that first instance.
            m_trace.TraceEvent(TraceEventType.Information, 600, "Initialize method invoked");
        }

        #region Single web service call to ensure WSDL has maximum amount of type information

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingState</returns>
        [WebMethod]
        public vwCustomReportingState GetAgentStateDefinition()
        {
            // Each definition method returns a default-constructed object and never touches the
            // database; their return types are what bring these classes into the service
            // description.
            return new vwCustomReportingState();
        }

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingCall</returns>
        [WebMethod]
        public vwCustomReportingCall GetCallDefinition()
        {
            return new vwCustomReportingCall();
        }

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingQueue</returns>
        [WebMethod]
        public vwCustomReportingQueue GetQueueDefinition()
        {
            return new vwCustomReportingQueue();
        }

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingAgent</returns>
        [WebMethod]
        public vwCustomReportingAgent GetAgentDefinition()
        {
            return new vwCustomReportingAgent();
        }

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingVoicemail</returns>
        [WebMethod]
        public CustomReportingVoicemail GetVoicemailDefinition()
        {
            // CustomReportingVoicemail and CustomReportingSystem are returned as single objects by
            // the query methods, unlike the vw types, which come back as lists.
            return new CustomReportingVoicemail();
        }

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingSystem</returns>
        [WebMethod]
        public CustomReportingSystem GetSystemDefinition()
        {
            return new CustomReportingSystem();
        }

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingMessage</returns>
        [WebMethod]
        public vwCustomReportingMessage GetMessagesDefinition()
        {
            return new vwCustomReportingMessage();
        }

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingSystemDowntime</returns>
        [WebMethod]
        public vwCustomReportingSystemDowntime GetSystemDowntimeDefinition()
        {
            return new vwCustomReportingSystemDowntime();
        }

        /// <summary>
        /// Web method for schema definition
        /// </summary>
        /// <returns>CustomReportingAlarm</returns>
        [WebMethod]
        public vwCustomReportingAlarm GetAlarmDefinition()
        {
            return new vwCustomReportingAlarm();
        }

		/// <summary>
		/// Web method for schema definition
		/// </summary>
		/// <returns>CustomReportingVoicemailTag</returns>
		[WebMethod]
		public vwCustomReportingVoicemailTag GetVoicemailTagDefinition()
		{
			// Besides this method, vwCustomReportingVoicemailTag reaches the service description
			// through GetVoicemailTagsByGroup's list return type.
			return new vwCustomReportingVoicemailTag();
		}

		#endregion

		#region Database standard report methods

		/// <summary>
		/// Web method for Call report query, see CustomReportingService.GetCalls()
		/// for parameter details
        /// </summary>
        /// <param name="includeSundays">Include Sunday call data</param>
        /// <param name="includeSaturdays">Include Saturday call data</param>
        /// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
        /// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
        /// <returns>CustomReportingCall[] - call group report names</returns>
        [WebMethod]
        public DataTable GetCalls(
            DateTime startDate,
            DateTime endDate,
            string startHours,
            string endHours,
            bool includeSaturdays,
            bool includeSundays,
            bool includeInternalCalls,
            int answerThreshold,
            int lostThreshold,            
            string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
        {
            // Every exception from culture setup, validation, connecting, querying or mapping
            // lands in the catch below, so the caller always receives a table and never a SOAP
            // fault.
            try
            {
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                // The returned culture is handed to both the data method and the table mapping, so
                // both steps work in the caller's language.
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                // Checked before a connection is opened, so rejected parameters cost no database
                // work; a rejection throws into the catch like any other failure.
                standardParameters.Validate(m_allowNullParameters);

                // CreateEntityConnection hands back a context whose connection is already open
                // with its session settings applied; the using block disposes the context even
                // when the query or the mapping throws.
                using (CCREntities entities = CreateEntityConnection())
                {
                    // StatisticGroups.All is fixed here; callers that need a subset of groups use
                    // GetCallsByGroup instead.
                    List<vwCustomReportingCall> data =
                        CustomReportingService.GetCallData(
                            entities,
                            standardParameters,
                            StatisticGroups.All,
                            cultureInfo);

                    // Count() on a List reads its Count property. The branch runs only with more
                    // items than the limit, so data[0] always exists inside it; for example with a
                    // limit of 1000 and 1200 items, L is set on the first item and items 1001 to
                    // 1200 are dropped.
                    if (data.Count() > CustomReportingService.MaxDatasetSize)
                    {
                        data[0].L = true;
                        // Take keeps the leading items in their order, so the item marked above is
                        // always part of the returned set.
                        data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
                    }

                    // Built inside the using block so the context is still open while the table is
                    // filled, which matters because CreateEntityConnection enables lazy loading;
                    // this report alone passes g1 and o1 in the third array.
                    return Utility.CreateMappedDataTable(
                        data,
						cultureInfo,
                        new[] { "g1", "o1" }, new string[0]);
                }
            }
            catch (Exception e)
            {
                // The full exception text, stack trace included, goes to the trace, because the
                // caller only sees an empty table.
                m_trace.TraceEvent(TraceEventType.Error, 101, "Exception in GetCalls: " + e.ToString());
                if (Debugger.IsAttached)
                    Debugger.Break();

                // cultureInfo is declared inside the try block and is out of scope here, so the
                // invariant culture is used; the same two arrays as the success path are passed so
                // both replies are mapped alike.
                return Utility.CreateMappedDataTable(
                    new List<vwCustomReportingCall>(),
                    CultureInfo.InvariantCulture,
                    new[] { "g1", "o1" }, new string[0]);
            }
        }

		/// <summary>
        /// Web method for Queue report query, see CustomReportingService.GetQueues()
        /// for parameter details
        /// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>Queue group report</returns>
        [WebMethod]
        public DataTable GetQueues(
            DateTime startDate,
            DateTime endDate,
            string startHours,
            string endHours,
            bool includeSaturdays,
            bool includeSundays,
            bool includeInternalCalls,
            int answerThreshold,
            int lostThreshold,            
            string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
        {
            // Follows the same order as GetCalls: culture, parameters, validation, connection,
            // query, size limit, table.
            try
            {
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
                
                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                // A validation failure throws and is turned into an empty queue table by the catch
                // below.
                standardParameters.Validate(m_allowNullParameters);

                using (CCREntities entities = CreateEntityConnection())
                {
                    // Queue data is always fetched for every statistic group; a group filter is
                    // only offered through GetQueuesByGroup.
                    List<vwCustomReportingQueue> data =
                        CustomReportingService.GetQueueData(
                            entities,
                            standardParameters,
                            StatisticGroups.All,
                            cultureInfo);

					// Same truncation rule as the other list reports: L goes on the first item
					// only when items are actually about to be dropped.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

                    // Both column arrays are empty here, unlike the call and alarm reports.
                    return Utility.CreateMappedDataTable(data, cultureInfo, new string[0], new string[0]);
                }
            }
            catch (Exception e)
            {
                // Logged as an Error with event id 102 before the empty reply is built.
                m_trace.TraceEvent(TraceEventType.Error, 102, "Exception in GetQueues: " + e.ToString());
                if (Debugger.IsAttached)
                    Debugger.Break();

                // The caller gets no items and no error, so a failed query looks the same as an
                // empty report; the trace is the only record of the cause.
                return Utility.CreateMappedDataTable(
                    new List<vwCustomReportingQueue>(),
                    CultureInfo.InvariantCulture,
                    new string[0], new string[0]);
            }
        }

		/// <summary>
        /// Web method for Agent report query, see CustomReportingService.GetAgents()
        /// for parameter details
        /// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>CustomReportingAgents</returns>
        [WebMethod]
        public DataTable GetAgents(
            DateTime startDate,
            DateTime endDate,
            string startHours,
            string endHours,
            bool includeSaturdays,
            bool includeSundays,
            bool includeInternalCalls,
            int answerThreshold,
            int lostThreshold,            
            string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
        {
            try
            {
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                // The culture is resolved afresh on every request rather than kept between calls,
                // since each call may ask for a different language.
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                // Uses the same static null rule as every other method, so one setting governs
                // validation across the whole service.
                standardParameters.Validate(m_allowNullParameters);

                using (CCREntities entities = CreateEntityConnection())
                {
                    // GetAgentData receives the fixed StatisticGroups.All, the same choice made by
                    // the other DataTable methods that take groups.
                    List<vwCustomReportingAgent> data =
                        CustomReportingService.GetAgentData(
                            entities,
                            standardParameters,
                            StatisticGroups.All,
                            cultureInfo);

					// The data method returns a complete List, so every item is loaded into memory
					// before the surplus is discarded here.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

                    return Utility.CreateMappedDataTable(data, cultureInfo, new string[0], new string[0]);
                }
            }
            catch (Exception e)
            {
                // Logged with event id 103 before the empty agent table is returned.
                m_trace.TraceEvent(TraceEventType.Error, 103, "Exception in GetAgents: " + e.ToString());
                if (Debugger.IsAttached)
                    Debugger.Break();

                return Utility.CreateMappedDataTable(
                    new List<vwCustomReportingAgent>(),
                    CultureInfo.InvariantCulture,
                    new string[0], new string[0]);
            }
        }

		/// <summary>
        /// Web method for Agent State report query, see CustomReportingService.GetStates()
        /// for parameter details
        /// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>CustomReportingState</returns>
        [WebMethod]
        public DataTable GetAgentStates(
            DateTime startDate,
            DateTime endDate,
            string startHours,
            string endHours,
            bool includeSaturdays,
            bool includeSundays,
            bool includeInternalCalls,
            int answerThreshold,
            int lostThreshold,            
            string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
        {
            // Takes the same twelve parameters as the other DataTable methods, the two talk
            // thresholds defaulting to 1 and 600 seconds.
            try
            {
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                standardParameters.Validate(m_allowNullParameters);

                using (CCREntities entities = CreateEntityConnection())
                {
                    // State data receives the same StandardParameters as the call report, talk
                    // thresholds included.
                    List<vwCustomReportingState> data =
                        CustomReportingService.GetStateData(
                            entities,
                            standardParameters,
                            StatisticGroups.All,
                            cultureInfo);

					// The marker and the cut happen before mapping, so the table never holds more
					// than MaxDatasetSize items.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					// Mapping runs while the context from the using block is still open.
					return Utility.CreateMappedDataTable(data, cultureInfo, new string[0], new string[0]);
                }
            }
            catch (Exception e)
            {
                m_trace.TraceEvent(TraceEventType.Error, 104, "Exception in GetStates: " + e.ToString());
                if (Debugger.IsAttached)
                    Debugger.Break();

                return Utility.CreateMappedDataTable(
                    new List<vwCustomReportingState>(),
                    CultureInfo.InvariantCulture,
                    new string[0], new string[0]);
            }
        }

		/// <summary>
        /// Web method for System report query, see CustomReportingService.GetSystem()
        /// for parameter details
        /// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>CustomReportingSystem</returns>
        [WebMethod]
        public DataTable GetSystem(
            DateTime startDate,
            DateTime endDate,
            string startHours,
            string endHours,
            bool includeSaturdays,
            bool includeSundays,
            bool includeInternalCalls,
            int answerThreshold,
            int lostThreshold,            
            string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
        {
            try
            {
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                standardParameters.Validate(m_allowNullParameters);

                using (CCREntities entities = CreateEntityConnection())
                {
                    // GetSystemData returns one aggregate object rather than a list, so no size
                    // limit or L marker applies to this report.
                    CustomReportingSystem data =
                        CustomReportingService.GetSystemData(
                            entities,
                            standardParameters,
                            StatisticGroups.All,
                            cultureInfo);

                    // The single object is wrapped in a one-item list so it can go through the
                    // same table mapping as the list reports.
                    return Utility.CreateMappedDataTable(
                        new List<CustomReportingSystem> { data },
                        cultureInfo,
                        new string[0], new string[0]);
                }
            }
            catch (Exception e)
            {
                m_trace.TraceEvent(TraceEventType.Error, 105, "Exception in GetSystem: " + e.ToString());
                if (Debugger.IsAttached)
                    Debugger.Break();

                // On failure a default CustomReportingSystem is mapped instead of an empty list,
                // so the reply keeps the one-object shape of a successful call.
                return Utility.CreateMappedDataTable(
                    new List<CustomReportingSystem> { new CustomReportingSystem() },
                    CultureInfo.InvariantCulture,
                    new string[0], new string[0]);
            }
        }

		/// <summary>
        /// Web method for Voicemail report query, see CustomReportingService.GetVoicemail()
        /// for parameter details
        /// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>CustomReportingVoicemail</returns>
        [WebMethod]
        public DataTable GetVoicemail(
            DateTime startDate,
            DateTime endDate,
            string startHours,
            string endHours,
            bool includeSaturdays,
            bool includeSundays,
            bool includeInternalCalls,
            int answerThreshold,
            int lostThreshold,            
            string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
        {
            try
            {
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                standardParameters.Validate(m_allowNullParameters);

                using (CCREntities entities = CreateEntityConnection())
                {
                    // GetVoicemailData takes no StatisticGroups argument, so the dates, hours,
                    // weekend and threshold choices reach it only through standardParameters.
                    CustomReportingVoicemail data =
                        CustomReportingService.GetVoicemailData(
                            entities,
                            standardParameters,
                            cultureInfo);

                    // Like GetSystem, the single result is wrapped in a one-item list for mapping.
                    return Utility.CreateMappedDataTable(
                        new List<CustomReportingVoicemail> { data },
                        cultureInfo,
                        new string[0], new string[0]);
                }
            }
            catch (Exception e)
            {
                m_trace.TraceEvent(TraceEventType.Error, 106, "Exception in GetVoicemail: " + e.ToString());
                if (Debugger.IsAttached)
                    Debugger.Break();

                // Like GetSystem, the error reply holds one default-constructed object rather than
                // none.
                return Utility.CreateMappedDataTable(
                    new List<CustomReportingVoicemail> { new CustomReportingVoicemail() },
                    CultureInfo.InvariantCulture,
                    new string[0], new string[0]);
            }
        }


		/// <summary>
		/// Web method for Alarm report query, see CustomReportingService.GetAlarms()
		/// for parameter details
		/// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>CustomReportingAlarm</returns>
		[WebMethod]
		public DataTable GetAlarms(
			DateTime startDate,
			DateTime endDate,
			string startHours,
			string endHours,
			bool includeSaturdays,
			bool includeSundays,
			bool includeInternalCalls,
			int answerThreshold,
			int lostThreshold,
			string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// The supervisor position is fixed at -1 here; GetAlarmsByGroup is the variant
					// in which the caller supplies that value.
					List<vwCustomReportingAlarm> data = 
						CustomReportingService.GetAlarmData(
							entities, 
							standardParameters,
							-1,
							cultureInfo);

					// Same limit and marker as the other list reports, applied before the alarm
					// table is built.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					// Only the alarm report fills the fourth array, with six names, in both the
					// success and the error path.
					return Utility.CreateMappedDataTable(
						data, 
						cultureInfo, 
						new string[0], 
						new string[] { "s53", "s54", "s55", "s58", "s45", "s46" });
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 107, "Exception in GetAlarms: " + e.ToString());
				if (Debugger.IsAttached)
					Debugger.Break();

				// Repeats the six names from the success call; a change to one list needs the same
				// change here for both replies to map alike.
				return Utility.CreateMappedDataTable(
					new List<vwCustomReportingAlarm>(),
					CultureInfo.InvariantCulture,
					new string[0],
					new string[] { "s53", "s54", "s55", "s58", "s45", "s46" });
			}
		}

		/// <summary>
		/// Web method for Message report query, see CustomReportingService.GetMessages()
		/// for parameter details
		/// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>CustomReportingMessage</returns>
		[WebMethod]
		public DataTable GetMessages(
			DateTime startDate,
			DateTime endDate,
			string startHours,
			string endHours,
			bool includeSaturdays,
			bool includeSundays,
			bool includeInternalCalls,
			int answerThreshold,
			int lostThreshold,
			string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// GetMessageData takes neither statistic groups nor a supervisor, only the
					// parameters and the culture.
					List<vwCustomReportingMessage> data = 
						CustomReportingService.GetMessageData(
							entities, 
							standardParameters,
							cultureInfo);

					// Items past MaxDatasetSize are dropped after the first item is marked.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return Utility.CreateMappedDataTable(data, cultureInfo, new string[0], new string[0]);
				}
			}
			catch (Exception e)
			{
				// Logged with event id 108 and the full exception text before the empty message
				// table is returned.
				m_trace.TraceEvent(TraceEventType.Error, 108, "Exception in GetMessages: " + e.ToString());
				if (Debugger.IsAttached)
					Debugger.Break();

				return Utility.CreateMappedDataTable(
					new List<vwCustomReportingMessage>(),
					CultureInfo.InvariantCulture,
					new string[0], new string[0]);
			}
		}
		
		/// <summary>
		/// Web method for System Downtime report query, see CustomReportingService.GetSystemDowntimes()
		/// for parameter details
		/// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>CustomReportingSystemDowntime</returns>
		[WebMethod]
		public DataTable GetSystemDowntimes(
			DateTime startDate,
			DateTime endDate,
			string startHours,
			string endHours,
			bool includeSaturdays,
			bool includeSundays,
			bool includeInternalCalls,
			int answerThreshold,
			int lostThreshold,
			string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// Downtime data is fetched with the standard parameters and culture only.
					List<vwCustomReportingSystemDowntime> data = 
						CustomReportingService.GetSystemDowntimeData(
							entities,
							standardParameters,
							cultureInfo);

					// Same limit and first-item marker as the other list reports.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return Utility.CreateMappedDataTable(
						data, 
						cultureInfo, 
						new string[0], 
						new string[0]);
				}
			}
			catch (Exception e)
			{
				// Logged with event id 109 before the empty downtime table is returned.
				m_trace.TraceEvent(TraceEventType.Error, 109, "Exception in GetSystemDowntimes: " + e.ToString());
				if (Debugger.IsAttached)
					Debugger.Break();

				return Utility.CreateMappedDataTable(
					new List<vwCustomReportingSystemDowntime>(),
					CultureInfo.InvariantCulture,
					new string[0],
					new string[0]);
			}
		}

		/// <summary>
		/// Web method for Voicemail Tag report query, see CustomReportingService.GetVoicemailTags()
		/// for parameter details
		/// </summary>
		/// <param name="includeSundays">Include Sunday call data</param>
		/// <param name="includeSaturdays">Include Saturday call data</param>
		/// <param name="minTalkThreshold">Minimum talk time threshold in seconds</param>
		/// <param name="maxTalkThreshold">Maximum talk time threshold in seconds</param>
		/// <returns>Voicemail tag report</returns>
		[WebMethod]
		public DataTable GetVoicemailTags(
			DateTime startDate,
			DateTime endDate,
			string startHours,
			string endHours,
			bool includeSaturdays,
			bool includeSundays,
			bool includeInternalCalls,
			int answerThreshold,
			int lostThreshold,
			string language,
            int minTalkThreshold = DEFAULT_MINIMUM_TALK_THRESHOLD,
            int maxTalkThreshold = DEFAULT_MAXIMUM_TALK_THRESHOLD)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

                // Setup standard parameters
                var standardParameters = new StandardParameters
                {
                    StartDate = startDate,
                    EndDate = endDate,
                    StartHours = startHours,
                    EndHours = endHours,
                    IncludeSaturdays = includeSaturdays,
                    IncludeSundays = includeSundays,
                    IncludeInternalCalls = includeInternalCalls,
                    AnswerThreshold = answerThreshold,
                    LostThreshold = lostThreshold,
                    MinTalkThreshold = minTalkThreshold,
                    MaxTalkThreshold = maxTalkThreshold
                };
                standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// Voicemail tag data is fetched with the standard parameters and culture only,
					// with no group selection.
					List<vwCustomReportingVoicemailTag> data =
						CustomReportingService.GetVoicemailTagData(
							entities,
							standardParameters,
							cultureInfo);

					// Same limit and first-item marker as the other list reports.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return Utility.CreateMappedDataTable(data, cultureInfo, new string[0], new string[0]);
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 102, "Exception in GetVoicemailTags: " + e.ToString());
				if (Debugger.IsAttached)
					Debugger.Break();

				// The empty reply uses the invariant culture, as cultureInfo is out of scope in
				// the catch.
				return Utility.CreateMappedDataTable(
					new List<vwCustomReportingVoicemailTag>(),
					CultureInfo.InvariantCulture,
					new string[0], new string[0]);
			}
		}

		#endregion

		#region Report definition specific methods

		/// <summary>
		/// Web method for Call report query, see CustomReportingService.GetCalls()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <param name="statisticGroups">Statistic groups</param>
		/// <returns>CustomReportingCall object enumerable</returns>
		[WebMethod]
		public List<vwCustomReportingCall> GetCallsByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string language)
		{
			// Unlike the DataTable methods, this family receives a whole StandardParameters object
			// from the caller and rethrows failures, so clients see a SOAP fault instead of an
			// empty result.
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				// If standardParameters is null this call throws a NullReferenceException, which
				// the catch logs and rethrows to the caller.
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// The caller's statisticGroups is passed straight through, where GetCalls
					// always uses StatisticGroups.All.
					List<vwCustomReportingCall> data =
						CustomReportingService.GetCallData(
							entities, 
							standardParameters, 
							statisticGroups,
							cultureInfo);

					// The limit and the L marker match the DataTable methods, so both families
					// return at most MaxDatasetSize items.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					// Returned from inside the using block: the context is disposed as the method
					// exits, before the list is serialized into the response.
					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 140, "Exception in GetCallsByGroup: " + e.ToString());
				// A bare throw rethrows the same exception with its original stack trace after it
				// has been logged.
				throw;
			}
		}

		/// <summary>
		/// Web method for Queue report query, see CustomReportingService.GetQueues()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <param name="statisticGroups">Statistic groups</param>
		/// <returns>CustomReportingQueue object enumerable</returns>
		[WebMethod]
		public List<vwCustomReportingQueue> GetQueuesByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// Passes the caller's statisticGroups through to the queue data method.
					List<vwCustomReportingQueue> data = 
						CustomReportingService.GetQueueData(
							entities,
							standardParameters,
							statisticGroups,
							cultureInfo);

					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 141, "Exception in GetQueuesByGroup: " + e.ToString());
				// Logged with event id 141 and rethrown unchanged.
				throw;
			}
		}

		/// <summary>
		/// Web method for Agent report query, see CustomReportingService.GetAgents()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <param name="statisticGroups">Statistic groups</param>
		/// <returns>CustomReportingAgent object enumerable</returns>
		[WebMethod]
		public List<vwCustomReportingAgent> GetAgentsByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// Passes the caller's statisticGroups through to the agent data method.
					List<vwCustomReportingAgent> data = 
						CustomReportingService.GetAgentData(
							entities, 
							standardParameters, 
							statisticGroups,
							cultureInfo);

					// Caps the list at MaxDatasetSize after marking the first item.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 142, "Exception in GetAgentsByGroup: " + e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Web method for Agent State report query, see CustomReportingService.GetStates()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <param name="statisticGroups">Statistic groups</param>
		/// <returns>CustomReportingState object enumerable</returns>
		[WebMethod]
		public List<vwCustomReportingState> GetAgentStatesByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// Passes the caller's statisticGroups through to the state data method.
					List<vwCustomReportingState> data =
						CustomReportingService.GetStateData(
							entities, 
							standardParameters,
							statisticGroups,
							cultureInfo);

					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 143, "Exception in GetAgentStatesByGroup: " + e.ToString());
				// Logged with event id 143 and rethrown unchanged.
				throw;
			}
		}
		
		/// <summary>
		/// Web method for System report query, see CustomReportingService.GetSystem()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <param name="statisticGroups">Statistic groups</param>
		/// <returns>CustomReportingSystem object</returns>
		[WebMethod]
		public CustomReportingSystem GetSystemByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// Passes the caller's statisticGroups through to the system data method.
					CustomReportingSystem data = 
						CustomReportingService.GetSystemData(
							entities, 
							standardParameters,
							statisticGroups,
							cultureInfo);

					// Returns the single object directly, with no list wrapping and no size limit.
					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 144, "Exception in GetSystemByGroup: " + e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Web method for Voicemail report query, see CustomReportingService.GetVoicemail()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <returns>CustomReportingVoicemail object</returns>
		[WebMethod]
		public CustomReportingVoicemail GetVoicemailByGroup(
			StandardParameters standardParameters,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);

				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// Takes no StatisticGroups, matching the parameters of GetVoicemailData.
					CustomReportingVoicemail data = 
						CustomReportingService.GetVoicemailData(
							entities, 
							standardParameters,
							cultureInfo);

					// Returned before the context is disposed at the end of the using block.
					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 145, "Exception in GetSystemByGroup: " + e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Web method for Alarm report query, see CustomReportingService.GetAlarms()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
        /// <param name="supervisorID">Supervisor ID to filter report by</param>
        /// <param name="statisticGroups">Statistic groups</param>
        /// <param name="language">Language</param>
        /// <returns>CustomReportingAlarm object enumerable</returns>
        [WebMethod]
		public List<vwCustomReportingAlarm> GetAlarmsByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
            int supervisorID,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// supervisorID goes straight to GetAlarmData without any check here, so every
					// int value is accepted.
					List<vwCustomReportingAlarm> data = 
						CustomReportingService.GetAlarmData(
							entities, 
							standardParameters,
                            supervisorID,
							cultureInfo);

					// Caps the alarm list at MaxDatasetSize after marking the first item.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 146, "Exception in GetAlarmsByGroup: " + e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Web method for Message report query, see CustomReportingService.GetMessages()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <returns>CustomReportingMessage object enumerable</returns>
		[WebMethod]
		public List<vwCustomReportingMessage> GetMessagesByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// The data method receives only the parameters and the culture.
					List<vwCustomReportingMessage> data = 
						CustomReportingService.GetMessageData(
							entities, 
							standardParameters, 
							cultureInfo);

					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 147, "Exception in GetMessagesByGroup: " + e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Web method for System Downtime report query, see CustomReportingService.GetSystemDowntimes()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <returns>CustomReportingSystemDowntime object enumerable</returns>
		[WebMethod]
		public List<vwCustomReportingSystemDowntime> GetSystemDowntimesByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// The data method receives only the parameters and the culture.
					List<vwCustomReportingSystemDowntime> data = 
						CustomReportingService.GetSystemDowntimeData(
							entities, 
							standardParameters,
							cultureInfo);

					// Caps the downtime list at MaxDatasetSize after marking the first item.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 148, "Exception in GetSystemDowntimesByGroup: " + e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Web method for Voicemail Tag report query, see CustomReportingService.GetVoicemailTags()
		/// for parameter details
		/// </summary>
		/// <param name="standardParameters">Standard parameters</param>
		/// <param name="statisticGroups">Statistic groups</param>
		/// <returns>CustomReportingVoicemailTag object enumerable</returns>
		[WebMethod]
		public List<vwCustomReportingVoicemailTag> GetVoicemailTagsByGroup(
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string language)
		{
			try
			{
                // Set language culture prior to localized functions
                if (string.IsNullOrEmpty(language))
                    language = DEFAULT_CULTURE_LANGUAGE;
                CultureInfo cultureInfo = LocalizationHelper.SetThreadSpecificLanguage(language);
				
				standardParameters.Validate(m_allowNullParameters);

				using (CCREntities entities = CreateEntityConnection())
				{
					// The data method receives only the parameters and the culture.
					List<vwCustomReportingVoicemailTag> data =
						CustomReportingService.GetVoicemailTagData(
							entities,
							standardParameters,
							cultureInfo);

					// Caps the tag list at MaxDatasetSize after marking the first item.
					if (data.Count() > CustomReportingService.MaxDatasetSize)
					{
						data[0].L = true;
						data = data.Take(CustomReportingService.MaxDatasetSize).ToList();
					}

					return data;
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 141, "Exception in GetQueuesByGroup: " + e.ToString());
				throw;
			}
		}

		#endregion

		#region Rendering web methods

		/// <summary>
		/// Register report by path
		/// </summary>
		/// <param name="reportPath">Full path on report server for report</param>
		/// <param name="standardParameters">Standard parameters</param>
		/// <param name="statisticGroups">Statistic groups</param>
		/// <param name="exportedPath">Export path</param>
		/// <returns>Registration key</returns>
		[WebMethod]
		public string RegisterReportPathForRendering(
			string reportPath,
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string exportedPath,
            int supervisorID,
            string reportTitle,
            string baseReportTitle,
            bool autoSizeView)
		{
			// No culture is set and no database context is opened here; the method only validates
			// and registers.
			try
			{
				// Parameters are validated at registration, so bad input is rejected before
				// RenderingManager ever receives it.
				standardParameters.Validate(m_allowNullParameters);

				// The string RenderingManager.Add returns is the registration key that
				// CancelReportRendering later looks up with RenderingManager.Get.
				return 
					RenderingManager.Add(
						reportPath,
						standardParameters,
						statisticGroups,
						exportedPath,
                        supervisorID,
                        reportTitle,
                        baseReportTitle,
                        autoSizeView);
			}
			catch (Exception e)
			{
				// Logged with event id 120 and rethrown, so the caller gets a SOAP fault and no
				// key.
				m_trace.TraceEvent(TraceEventType.Error, 120, "Exception in RegisterReportPathForRendering: " + e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Register report by serialized data stream (MemoryStream.ToArray)
		/// </summary>
		/// <param name="reportData">Report data converted with .ToArray() MemoryStream</param>
		/// <param name="standardParameters">Standard parameters</param>
		/// <param name="statisticGroups">Statistic groups</param>
		/// <param name="exportedPath">Export path</param>
		/// <returns>Registration key</returns>
		[WebMethod]
		public string RegisterReportDataForRendering(
			byte[] reportData,
			StandardParameters standardParameters,
			StatisticGroups statisticGroups,
			string exportedPath,
            int supervisorID,
            string reportTitle,
            string baseReportTitle,
            bool autoSizeView)
		{
			try
			{
				// Same validation as the path variant; reportData itself is not checked here, so a
				// null or empty array goes to RenderingManager.Add as received.
				standardParameters.Validate(m_allowNullParameters);

				// Calls the Add overload that takes report bytes in place of a server path; all
				// other arguments match the path variant.
				return 
					RenderingManager.Add(
						reportData,
						standardParameters,
						statisticGroups,
						exportedPath,
                        supervisorID,
                        reportTitle,
                        baseReportTitle,
                        autoSizeView);
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 121, "Exception in RegisterReportDataForRendering: " + e.ToString());
				throw;
			}
		}

		/// <summary>
		/// Cancel inflight report rendering
		/// </summary>
		/// <param name="registrationKey">Registration key</param>
		[WebMethod]
		public void CancelReportRendering(string registrationKey)
		{
			// Any failure, an unknown key included, is logged and swallowed, so this web method
			// never returns a fault.
			try
			{
				// Get returns null for a key it does not know, which is handled below.
				RenderingManager.ReportToRender report = RenderingManager.Get(registrationKey);
				if (report != null)
				{
					// Only sets the flag; the method returns at once without waiting for rendering
					// to stop.
					report.CancelGeneration = true;
				}
				else
				{
					// Thrown only to reach the catch below, which logs it; the caller is never
					// told the key was unknown.
					throw new ApplicationException("Supplied registration key was not valid, unable to cancel report rendering");
				}
			}
			catch (Exception e)
			{
				m_trace.TraceEvent(TraceEventType.Error, 122, "Exception in CancelReportRendering: " + e.ToString());
				if (Debugger.IsAttached)
					Debugger.Break();

				// Swallow exception here, aborting render is best effort
			}
		}

		/// <summary>
		/// Remove all reports from cache, call when aborting report rendering
		/// </summary>
		[WebMethod]
		public void ClearReportRendering()
		{
			try
			{
				// Takes no key, so the call is not limited to the registrations of one caller.
				RenderingManager.RemoveAll();
			}
			catch (Exception e)
			{
				// Logged and swallowed like a cancel failure, so the caller receives no fault.
				m_trace.TraceEvent(TraceEventType.Error, 122, "Exception in ClearReportRendering: " + e.ToString());
				if (Debugger.IsAttached)
					Debugger.Break();

				// Swallow exception here, best effort
			}
		}

		#endregion

		#region Construction methods

		/// <summary>
		/// Test Entity.Provider connection
		/// </summary>
		private static void TestEntityConnection()
		{
			// Opens a context exactly as requests do, so a missing connection string, bad metadata
			// or a failing session command surfaces during startup.
			using (CCREntities entities = CreateEntityConnection())
			{
				entities.tblReportTargets.MergeOption = System.Data.Objects.MergeOption.NoTracking;
				var query = (from x in entities.tblReportTargets select x);
				// Count() on an entity query runs as a server-side count, so no report-target rows
				// are loaded to perform the check.
				int rows = query.Count();

				// The count only goes to the trace; any number, zero included, counts as a working
				// connection.
				m_trace.TraceEvent(TraceEventType.Verbose, 0, "Report targets=" + rows);
			}
		}

		/// <summary>
		/// Create Entity.Provider connection
		/// </summary>
		/// <returns>Entity connection object</returns>
		private static CCREntities CreateEntityConnection()
		{
			// Reads the connection string named Reader ConnectionString on every call; a missing
			// entry skips to the error at the end of the method.
			ConnectionStringSettings connectionSettings = ConfigurationManager.ConnectionStrings["Reader ConnectionString"];
			if (connectionSettings != null)
			{
				DbConnection conn = null;
				string connectionString = connectionSettings.ConnectionString;

				// The switch has only a default branch, so every DatabaseType value, the default
				// SQL included, produces a SqlConnection.
				switch (m_databaseType)
				{
					// SQL Server database
					default:
						conn = new SqlConnection(connectionString);
						break;
				}

				string[] metadata = new string[] { "res://*/" };

				MetadataWorkspace workspace = new MetadataWorkspace(
					metadata,
					new Assembly[] { Assembly.GetExecutingAssembly() });

				// Combines the loaded model with the SqlConnection built above, which is not yet
				// open at this point.
				EntityConnection conn2 = new EntityConnection(workspace, conn);

				// The timeout, lazy loading, connection opening and session commands that follow
				// all apply before the context is handed out.
				CCREntities result = new CCREntities(conn2);

                // Set database command timeout
                result.CommandTimeout = m_commandTimeout;

                // Enable lazy loading
                result.ContextOptions.LazyLoadingEnabled = true;

                // Keep one connection open for the context so session settings persist
                result.Connection.Open();

                // Set transaction isolation level / SQL read lock options
                result.ExecuteStoreCommand("SET TRANSACTION ISOLATION LEVEL READ UNCOMMITTED;");

                // Force Monday as first day of week for all queries, any other value 
                // results in week's starting on incorrect day
                result.ExecuteStoreCommand("SET DATEFIRST 1;");

				// Update all ObjectSet blocks in the context to default to
				// not tracking the objects by using NoTracking
				IEnumerable<PropertyInfo> objectSets = result.GetType().GetProperties()
					.Where(prop => prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>));

				// Reflection finds every public property whose type is ObjectSet<T> for some T, so
				// entity sets added to CCREntities are covered without editing this method.
				foreach (PropertyInfo set in objectSets)
				{
					// The value is read through the property getter; the as-cast yields null for
					// anything that is not an ObjectQuery, and such values are skipped below.
					ObjectQuery objectSet = set.GetValue(result, BindingFlags.GetProperty, null, null, null) as ObjectQuery;
					if (objectSet != null)
					{
						// NoTracking returns entities without attaching them to the context, so
						// these read-only report queries skip change tracking.
						objectSet.MergeOption = System.Data.Objects.MergeOption.NoTracking;
					}
				}

				// Handed back with the connection open and the session settings applied; the
				// caller owns the context and disposes it with its using block.
				return result;
			}

			// Logged with event id 100 before throwing, so the missing entry appears in the trace
			// even when a caller swallows the exception.
			m_trace.TraceEvent(TraceEventType.Error, 100, "Unable to locate required database connection string");
			throw new ApplicationException("Unable to locate required database connection string");
		}

		/// <summary>
		/// new hides the base Dispose rather than overriding it, so this version runs only when the
		/// call is made through a CustomReporting reference.
		/// </summary>
		public new void Dispose()
		{
			// Suppressing finalization keeps the finalizer from logging and closing the trace a
			// second time for this instance.
			GC.SuppressFinalize(this);

			m_trace.TraceInformation("CustomReportingService disposed");
			m_trace.Flush();
			// Closes the static trace source that every instance and request writes to, not one
			// owned by this instance.
			m_trace.Close();

			// The base Dispose runs last, after the tracing above is done.
			base.Dispose();
		}
		#endregion
	}
}
