/*
 * Registers a fixed set of event sources in the Windows Application log and writes entries under
 * them. Setup code calls CreateEventSources with a message resource file, which recreates each
 * named source against that file and tries to enlarge the log; DeleteEventSources removes them
 * again. Log maps an EventLogSource value to a source name by array index, so the enum and the
 * name array must stay in step, and it puts the running assembly's version at the start of each
 * entry's binary data. The delayed overloads write on a background thread and discard every
 * failure, while the direct ones throw.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Reflection;
using System.Threading;
using System.Web;

namespace Galdevia.CCR.CustomReporting.BusinessLogic
{
	public class EventLogger
	{
		/// <summary>
		/// These are the category numbers that the event viewer resolves against the message
		/// resource file. TaskStart and TaskEnd reuse the numbers of Started and Stopped.
		/// </summary>
		public enum EventLogCategory
		{
			Started = 1,
			Stopped = 2,
			LinkUp = 3,
			LinkDown = 4,
			Initialising = 5,
			LinkInitialising = 6,
			LinkIncompatible = 7,

			// The scheduler task's start and end.
			TaskStart = Started,
			TaskEnd = Stopped,
		}
		
		/// <summary>
		/// Each value is the index of its name in m_eventSourceNames, so the numbering must follow
		/// the array's order. The last three members are aliases for existing indexes.
		/// </summary>
		public enum EventLogSource : int
		{
			SBCCDataAnalyzerService = 0,
			SBCCRealtimeCalculationService = 1,
			SBCCManagementService = 2,
			SBCCHistoricalReportingService = 3,
			SBCCClient = 4,
			SBCCReportSchedulerTask = 5,
			SBCCDatabaseMonitorService = 6,
			SBCCPrinterDiscoveryService = 7,
			SBCCMaintenanceTask = 8,
			SBCCWallboardMessageTask = 9,
			SBCCWallboardMessageBroker = 10,
			SBCCDashboardHelper = 11,
			SBCCRealtimeAlarmsKeepAliveService = 12,
			SBCCCSTAIntegrationService = 13,
            SBCCCustomReportSchedulerTask = 14,
			SBCCCustomReportingService = 15,

			// The names the service and the scheduler task use.
			CustomReportingService = SBCCCustomReportingService,
			SchedulerTask = SBCCCustomReportSchedulerTask,
			CustomReportScheduler = SBCCCustomReportSchedulerTask,
		}

		public const string VersionDataPrefix = "Version=";
		public const string InstanceDataPrefix = "Instance=";
		public const char DataSuffix = ',';

		/// <summary>
		/// The sixteen names sit at positions 0 to 15. Adding a source means adding an enum value
		/// and a name at the matching position.
		/// </summary>
		private static readonly string[] m_eventSourceNames = new string[]
		{
			"Galdevia IPOCCR Data Analyzer Service",
			"Galdevia IPOCCR Realtime Calculation Service",
			"Galdevia IPOCCR Management Service",
			"Galdevia IPOCCR Historical Reporting Service",
			"Galdevia IPOCCR Client",
			"Galdevia IPOCCR Report Scheduler Task",
			"Galdevia IPOCCR Database Monitor Service",
			"Galdevia IPOCCR Printer Discovery and Task Scheduler Service",
			"Galdevia IPOCCR Maintenance Task",
			"Galdevia IPOCCR Wallboard Message Task",
			"Galdevia IPOCCR Wallboard Message Broker",
			"Galdevia IPOCCR Dashboard Helper",
			"Galdevia IPOCCR Realtime Alarms Keep Alive Service",
			"Galdevia IPOCCR CSTA Integration Service",
			"Galdevia IPOCCR Custom Report Scheduler Task",
			"Galdevia IPOCCR Custom Reporting Service",
		};

		private const string m_logName = "Application";
		private const int m_nonResourceEventId = 4001;
		/// <summary>
		/// EnsureMinimumLogSize compares the log size against 30 times 1024, that is 30720 KB.
		/// </summary>
		private const int m_minimumLogSizeMB = 30;
		private const int KB_IN_MB = 1024;

		//
		//	Create Event Sources
		//
		
		public void CreateEventSources(string messageResourceFilePath)
		{
			// Both checks raise ArgumentNullException, the second one for a path that names no
			// existing file.
			if (String.IsNullOrEmpty(messageResourceFilePath))
			{
				throw new ArgumentNullException("messageResourceFilePath", "Message resource file path must be non-null and non-empty");
			}
			if (!File.Exists(messageResourceFilePath))
			{
				throw new ArgumentNullException("messageResourceFilePath", "Message resource file path must be a valid file path");
			}

			if (EventLog.Exists(m_logName))
			{
				try
				{
					// A failure to resize the log is ignored, so source registration still goes
					// ahead.
					EnsureMinimumLogSize();
				}
				catch (Exception) { }

				foreach (string eventSourceName in m_eventSourceNames)
				{
					// An existing source is deleted first, so it is recreated against the resource
					// file given now.
					if (EventLog.SourceExists(eventSourceName))
					{
						EventLog.DeleteEventSource(eventSourceName);
					}

					if (!EventLog.SourceExists(eventSourceName))
					{
						EventSourceCreationData eventSourceCreationData = new EventSourceCreationData(eventSourceName, m_logName);
						eventSourceCreationData.CategoryResourceFile = messageResourceFilePath;
						// Enum.GetNames counts aliases too, so this is 9: the seven distinct
						// categories plus TaskStart and TaskEnd.
						eventSourceCreationData.CategoryCount = Enum.GetNames(typeof(EventLogCategory)).Length;
						eventSourceCreationData.MessageResourceFile = messageResourceFilePath;

						EventLog.CreateEventSource(eventSourceCreationData);
					}
				}
			}
			else
			{
				throw new ApplicationException("Event log does not exist");
			}
		}

		public static void CreateNTEventSources(string messageResourceFilePath)
		{
			EventLogger eventLogger = new EventLogger();

			eventLogger.CreateEventSources(messageResourceFilePath);
		}

		//
		//	Delete Event Sources
		//
		
		public void DeleteEventSources()
		{
			// Sources that don't exist are skipped, so a repeated call does not fail.
			foreach (string eventSourceName in m_eventSourceNames)
			{
				if (EventLog.SourceExists(eventSourceName))
				{
					EventLog.DeleteEventSource(eventSourceName);
				}
			}
		}

		public static void DeleteNTEventSources()
		{
			EventLogger eventLogger = new EventLogger();

			eventLogger.DeleteEventSources();
		}

		//
		//	Log
		//
		
		public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, string description, byte[] rawData)
		{
			// Each failed check throws ApplicationException, so a direct call reports a missing
			// log, an out-of-range source value or an unregistered source.
			if (EventLog.Exists(m_logName))
			{
				if (m_eventSourceNames.Length > (int)eventSource)
				{
					string eventSourceName = m_eventSourceNames[(int)eventSource];

					if (EventLog.SourceExists(eventSourceName))
					{
						short category2 = (short)category;
						
						string versionData = VersionDataPrefix + GetAssemblyVersionNumber();

						byte[] rawData2;
						// With a version string of n characters, the prefix is 8 + n bytes, the
						// comma sits at index 8 + n and the caller's bytes start at 9 + n. With no
						// caller bytes, only the prefix and version are written, without a comma.
						if (rawData != null)
						{
							byte[] versionData2 = Encoding.ASCII.GetBytes(versionData);
							rawData2 = new byte[rawData.Length + versionData2.Length + 1];
							versionData2.CopyTo(rawData2, 0);
							rawData2[versionData2.Length] = (byte)DataSuffix;
							rawData.CopyTo(rawData2, versionData2.Length + 1);
						}
						else
						{
							rawData2 = Encoding.ASCII.GetBytes(versionData);
						}
						
						EventLog.WriteEntry(eventSourceName, description, type, eventId, category2, rawData2);
					}
					else
					{
						throw new ApplicationException("Event source does not exist");
					}
				}
				else
				{
					throw new ApplicationException("Mismatched event sources names and enumerated type");
				}
			}
			else
			{
				throw new ApplicationException("Event log does not exist");
			}
		}
		
		/// <summary>
		/// Returns at once, while a background thread sleeps delayMs and then calls the direct Log.
		/// The entry can be lost if the process exits first, and any exception the write throws is
		/// discarded.
		/// </summary>
		public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, string description, byte[] rawData, int delayMs)
		{
			Thread loggerThread = new Thread(delegate()
			{
				try
				{
					Thread.Sleep(delayMs);
					Log(eventSource, type, category, eventId, description, rawData);
				}
				catch (Exception) { } //Do not allow event logging problems result in any exception
			});

			loggerThread.Name = "EventLoggerThread";
			loggerThread.Priority = ThreadPriority.BelowNormal;
            loggerThread.IsBackground = true;
			loggerThread.Start();
		}
		
		/// <summary>
		/// The shorter overloads pass null for whatever they omit, and the version bytes are still
		/// written.
		/// </summary>
		public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, string description)
		{
			Log(eventSource, type, category, eventId, description, null);
		}
		
		public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, string description, int delayMs)
		{
			Log(eventSource, type, category, eventId, description, null, delayMs);
		}
		
		public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId)
		{
			Log(eventSource, type, category, eventId, null, null);
		}
		
		public static void Log(EventLogSource eventSource, EventLogEntryType type, EventLogCategory category, int eventId, int delayMs)
		{
			Log(eventSource, type, category, eventId, null, delayMs);
		}
		
		/// <summary>
		/// Writes free text under event id 4001 with no category or version data. It throws on the
		/// same conditions as the direct Log.
		/// </summary>
		public static void LogNonResource(EventLogSource eventSource, EventLogEntryType type, string description)
		{
			if (EventLog.Exists(m_logName))
			{
				if (m_eventSourceNames.Length > (int)eventSource)
				{
					string eventSourceName = m_eventSourceNames[(int)eventSource];

					if (EventLog.SourceExists(eventSourceName))
					{
						EventLog.WriteEntry(eventSourceName, description, type, m_nonResourceEventId);
					}
					else
					{
						throw new ApplicationException("Event source does not exist");
					}
				}
				else
				{
					throw new ApplicationException("Mismatched event sources names and enumerated type");
				}
			}
			else
			{
				throw new ApplicationException("Event log does not exist");
			}
		}
		
		//
		//	Private
		//

		private static string GetAssemblyVersionNumber()
		{
			// Outside an ASP.NET request, when there is an entry assembly, the program's own
			// version is used; otherwise the version of the assembly holding this class is used.
			if ((HttpContext.Current == null) && (Assembly.GetEntryAssembly() != null))
			{
				return Assembly.GetEntryAssembly().GetName().Version.ToString();
			}
			else
			{
				return Assembly.GetExecutingAssembly().GetName().Version.ToString();
			}
		}

		private static void EnsureMinimumLogSize()
		{
			EventLog[] eventLogs = EventLog.GetEventLogs();
			foreach (EventLog log in eventLogs)
			{
				if (log.Log.Equals(m_logName))
				{
					// This only raises the limit, so a larger configured size is kept.
					if (log.MaximumKilobytes < (m_minimumLogSizeMB * KB_IN_MB))
					{
						log.MaximumKilobytes = (m_minimumLogSizeMB * KB_IN_MB);
					}
					// A retention of 0 goes with OverwriteAsNeeded, so the oldest entries are
					// replaced once the log is full.
					if (!log.OverflowAction.Equals(OverflowAction.OverwriteAsNeeded))
					{
						//Overwrite policy is not in use, set it
						log.ModifyOverflowPolicy(OverflowAction.OverwriteAsNeeded, 0);
					}
					break;
				}
			}
		}
	}
}
