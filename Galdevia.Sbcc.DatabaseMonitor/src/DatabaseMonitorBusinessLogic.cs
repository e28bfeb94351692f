using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Galdevia.SBCC.Core;
using Galdevia.SBCC.Diagnostics;
using Galdevia.Sbcc.RTHelpers.Utilities;

namespace Galdevia.Sbcc.DatabaseMonitor
{
	public class DatabaseMonitorBusinessLogic : IDisposable
	{
		#region Private Members

		// The default monitor time in a 24 hour format (HH:MM)
		private const string m_defaultMonitorTime = "03:00";

		// The default warning capacity for database archiving
		private const int m_defaultWarningCapacityPercentage = 75;

		// The default archive capacity for database archiving
		private const int m_defaultArchiveCapacityPercentage = 80;

		// The default percentage of records to archive from the oldest records
		private const int m_defaultArchiveOldestPercentage = 10;

		// The default debug mode
		private const bool m_defaultDebugMode = false;

		// The default percentage increment for rebuilding table indexes
		private const double m_defaultRebuildIndexesPercentage = 5;

		// The default type of clustered index rebuilding
		private const int m_defaultRebuildIndexesType = 1;

		// The default flag indicating if index rebuilding is enabled
		private const bool m_defaultRebuildIndexesEnabled = true;

		// The default maximum database size in MB
		private const double m_defaultMaximumDatabaseSizeMB = 4096;

		// A thread used for monitoring the database
		private Thread m_monitorThread = null;

		// An event for signalling the shutdown of the monitor thread
		private readonly AutoResetEvent m_monitorShutdownEvent = new AutoResetEvent(false);

		// A flag to indicate if the monitor thread should run
		private bool m_monitorThreadRun = false;

		// The time to run the monitor in a 24 hour format (HH:MM)
		private static readonly string m_monitorTime = null;

		// The warning capacity for database archiving
		private static readonly int m_warningCapacityPercentage = 0;

		// The archive capacity for database archiving
		private static readonly int m_archiveCapacityPercentage = 0;

		// The percentage of records to archive from the oldest records
		private static readonly int m_archiveOldestPercentage = 0;

		// The debug mode for database archiving
		private static readonly bool m_debugMode = false;

		// The percentage increment for rebuilding table indexes
		private static readonly double m_rebuildIndexesPercentage = 0;

		// The type of clustered index rebuilding
		private static readonly int m_rebuildIndexesType = 0;

		// The flag indicating if index rebuilding is enabled
		private static readonly bool m_rebuildIndexesEnabled = false;

		// The data access object for database monitoring
		private DatabaseMonitorDataAccess m_monitorDAO = null;

		// The current percentage of the database which has been reserved for table indexes
		private double m_currentPercentageReserved = 0;

		#endregion

		#region Public Members

		/// <summary>
		/// Initializes the monitor settings.
		/// </summary>
		static DatabaseMonitorBusinessLogic()
		{
			// Defaults are assigned first so that any setting missing from the configuration keeps
			// its default.
			m_monitorTime = m_defaultMonitorTime;
			m_warningCapacityPercentage = m_defaultWarningCapacityPercentage;
			m_archiveCapacityPercentage = m_defaultArchiveCapacityPercentage;
			m_archiveOldestPercentage = m_defaultArchiveOldestPercentage;
			m_debugMode = m_defaultDebugMode;
			m_rebuildIndexesPercentage = m_defaultRebuildIndexesPercentage;
			m_rebuildIndexesType = m_defaultRebuildIndexesType;
			m_rebuildIndexesEnabled = m_defaultRebuildIndexesEnabled;

			try
			{
				if(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.MonitorTimeSettingName] != null)
				{
					m_monitorTime = ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.MonitorTimeSettingName];
				}

				if(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.WarningCapacityPercentageSettingName] != null)
				{
					m_warningCapacityPercentage = Int32.Parse(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.WarningCapacityPercentageSettingName]);
				}

				if(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.ArchiveCapacityPercentageSettingName] != null)
				{
					m_archiveCapacityPercentage = Int32.Parse(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.ArchiveCapacityPercentageSettingName]);
				}

				if(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.ArchiveOldestPercentageSettingName] != null)
				{
					m_archiveOldestPercentage = Int32.Parse(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.ArchiveOldestPercentageSettingName]);
				}

				if(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.DebugModeSettingName] != null)
				{
					m_debugMode = Boolean.Parse(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.DebugModeSettingName]);
				}

				if(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.RebuildIndexesEnabledSettingName] != null)
				{
					m_rebuildIndexesEnabled = Boolean.Parse(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.RebuildIndexesEnabledSettingName]);
				}
				if(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.RebuildIndexesPercentageSettingName] != null)
				{
					// The invariant culture is used so the decimal separator is '.' whatever the
					// server locale. The integer settings use the current culture.
					m_rebuildIndexesPercentage = Double.Parse(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.RebuildIndexesPercentageSettingName], CultureInfo.InvariantCulture);
				}
				if(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.RebuildIndexesTypeSettingName] != null)
				{
					// Any integer is accepted and is cast to IndexRebuildType later without a
					// range check.
					m_rebuildIndexesType = Int32.Parse(ConfigurationManager.AppSettings[DatabaseMonitorDefinitions.RebuildIndexesTypeSettingName]);
				}
			}
			catch(Exception exception)
			{
				RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Error, 8000, exception.Message);
				WriteEventLog("DatabaseMonitorBusinessLogic construction failed, Exception=" + exception.ToString(), EventLogEntryType.Error);
				// Rethrowing from a static constructor makes every later use of this type throw
				// TypeInitializationException for the life of the application domain.
				throw;
			}
		}

		/// <summary>
		/// Destructor for the business logic.
		/// </summary>
		~DatabaseMonitorBusinessLogic()
		{
			// With false, Dispose does nothing, so finalization never touches the monitor thread.
			Dispose(false);
		}

		/// <summary>
		/// Disposes of the business logic.
		/// </summary>
		public void Dispose()
		{
			try
			{
				Dispose(true);
				// If Dispose(true) throws, finalization is not suppressed. That does no harm,
				// since Dispose(false) does nothing.
				GC.SuppressFinalize(this);
			}
			catch(Exception exception)
			{
				RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Error, 8001, exception.Message);
			}
		}

		/// <summary>
		/// Starts the monitor thread.
		/// </summary>
		public void StartMonitorThread()
		{
			try
			{
				// The flag is set before Start so the loop condition is true when the thread first
				// checks it.
				m_monitorThreadRun = true;
				m_monitorThread = new Thread(MonitorThreadRun);
				m_monitorThread.Name = "RTC Database Monitor Thread";
				m_monitorThread.Priority = ThreadPriority.BelowNormal;
				// A background thread does not keep the process alive at shutdown.
				m_monitorThread.IsBackground = true;
				m_monitorThread.Start();
			}
			catch(Exception exception)
			{
				RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Error, 8002, exception.Message);
				WriteEventLog("StartMonitorThread failed, Exception=" + exception.ToString(), EventLogEntryType.Error);
				throw;
			}
		}

		/// <summary>
		/// Stops the monitor thread.
		/// </summary>
		public void StopMonitorThread()
		{
			try
			{
				if(m_monitorThreadRun && m_monitorThread != null)
				{
					// The flag is cleared before the event is set, so the loop exits even if the
					// thread is not waiting yet. An AutoResetEvent stays signalled until a waiter
					// consumes it, so a later WaitOne returns at once.
					m_monitorThreadRun = false;
					m_monitorShutdownEvent.Set();
					// This blocks until the current pass finishes. That includes startup sleeps
					// and retries or a running archive or rebuild.
					m_monitorThread.Join();
					m_monitorThread = null;
				}
			}
			catch(Exception exception)
			{
				RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Error, 8003, exception.Message);
				WriteEventLog("StopMonitorThread failed, Exception=" + exception.ToString(), EventLogEntryType.Error);
				throw;
			}
		}

		/// <summary>
		/// Writes a message to the event log for the RTC database service.
		/// </summary>
		/// <param name="message">The message to write.</param>
		/// <param name="eventlogErrorType">The EventLogEntryType.</param>
		public static void WriteEventLog(string message, EventLogEntryType eventlogErrorType)
		{
			try
			{
				EventLogger.LogNonResource(
					EventLogger.EventLogSource.GaldeviaSBCCRealtime,
					eventlogErrorType, message);
			}
			catch(Exception)
			{
				// This is a catch-all. There is not much we can do in
				// case we aren't able to write events to the event log.
				// If the debugger is attached then we want to break.
				if(Debugger.IsAttached)
				{
					Debugger.Break();
				}
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Monitors the database.
		/// </summary>
		private void MonitorThreadRun()
		{
			try
			{
				// Wait a bit for the database monitor to get initialized
				bool rebuildIndexesFailure = false;
				// This is used when the size query returns null or empty, or when every startup
				// attempt fails.
				double maximumDatabaseSizeMB = m_defaultMaximumDatabaseSizeMB;
				Thread.Sleep(5000);

				// Initialize the database access object
				m_monitorDAO = new DatabaseMonitorDataAccess();

				// Capture the maximum database size (in megabytes) for this database
				EventLogger.Log(EventLogger.EventLogSource.GaldeviaSBCCRealtime, EventLogEntryType.Information, EventLogger.EventLogCategory.Database, 3019);
				bool getMaximumDatabaseSizeComplete = false;
				int getMaximumDatabaseSizeRetryCount = 0;
				do
				{
					try
					{
						string maximumDatabaseSizeMBStr = m_monitorDAO.GetMaximumDatabaseSize();
						// This is set before parsing. A value that fails to parse ends the loop
						// after one 20-second pause, keeps the default size and logs no error.
						getMaximumDatabaseSizeComplete = true;
						if(!String.IsNullOrEmpty(maximumDatabaseSizeMBStr))
						{
							// This parse uses the current culture.
							maximumDatabaseSizeMB = Double.Parse(maximumDatabaseSizeMBStr);
						}
						EventLogger.Log(EventLogger.EventLogSource.GaldeviaSBCCRealtime, EventLogEntryType.Information, EventLogger.EventLogCategory.Informational, 1020, 1000);
					}
					catch(Exception exception)
					{
						// If we trapped an exception the database DAO may not be configured (no database connection maybe).
						// We really only need to do this once so don't keep checking.
						// We will check once after an interval has been reached.
						Thread.Sleep(20000);
						getMaximumDatabaseSizeRetryCount++;
						// The loop gives up on the ninth failure. Each failure sleeps 20 seconds
						// first, so with the initial 5 seconds startup can take about three
						// minutes before scheduling begins.
						if(getMaximumDatabaseSizeRetryCount > 8)
						{
							getMaximumDatabaseSizeComplete = true;
							EventLogger.Log(EventLogger.EventLogSource.GaldeviaSBCCRealtime, EventLogEntryType.Error, EventLogger.EventLogCategory.Error, 2018);
							// This makes the first scheduled run log the size refresh again.
							rebuildIndexesFailure = true;
							RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Error, 8012, exception.Message);
							WriteEventLog("GetMaximumDatabaseSize failed, Exception=" + exception.ToString(), EventLogEntryType.Error);
						}
					}
				}
				while(!getMaximumDatabaseSizeComplete);

				// Log that the monitor has been initialized
				EventLogger.Log(EventLogger.EventLogSource.GaldeviaSBCCRealtime, EventLogEntryType.Information, EventLogger.EventLogCategory.General, 1014, 2000);

				// Keep looping until asked to stop, monitoring at the specified time
				while(m_monitorThreadRun)
				{
					// Calculate the next run time
					TimeSpan timeToNextRun = GetNextRun();

					// Now wait for the next run, or a shutdown of the thread
					bool signalled = m_monitorShutdownEvent.WaitOne(timeToNextRun, false);

					// Only run the monitor if the shutdown of the thread
					// has not been signalled
					if(!signalled)
					{
						// A failure in the refresh or the archive skips the rebuild check for this
						// run and leaves the reserved percentage unchanged.
						try
						{
							// Refresh the maximum database size, logging it if previously there was a failure
							if(rebuildIndexesFailure)
							{
								EventLogger.Log(EventLogger.EventLogSource.GaldeviaSBCCRealtime, EventLogEntryType.Information, EventLogger.EventLogCategory.Database, 3019);
							}
							// The size is read again on each run so a changed limit is picked up.
							// An empty result keeps the previous value.
							string maximumDatabaseSizeMBStr = m_monitorDAO.GetMaximumDatabaseSize();
							if(!String.IsNullOrEmpty(maximumDatabaseSizeMBStr))
							{
								maximumDatabaseSizeMB = Double.Parse(maximumDatabaseSizeMBStr);
							}
							if(rebuildIndexesFailure)
							{
								EventLogger.Log(EventLogger.EventLogSource.GaldeviaSBCCRealtime, EventLogEntryType.Information, EventLogger.EventLogCategory.Informational, 1020, 1000);
							}
							// This is cleared only after a successful refresh.
							rebuildIndexesFailure = false;

							// Call the database to monitor on a regular basis
							double percentageFree = m_monitorDAO.ArchiveDatabase(m_warningCapacityPercentage, m_archiveCapacityPercentage,
								m_archiveOldestPercentage, maximumDatabaseSizeMB, m_debugMode);
							// A rebuild runs when free space has risen by at least
							// m_rebuildIndexesPercentage since the last rebuild, or has dropped
							// below that point. Example: reserved 0 and increment 5; 3% free
							// skips, 6% free rebuilds and stores 6; the next rebuild then needs at
							// least 11% or under 6%.
							if(m_rebuildIndexesEnabled)
							{
								// Rebuild the indexes if we have passed the next rebuild threshold which is
								// (the percentage of the database reserved for indexes) + (the percentage which signals
								// a rebuild) or if rebuilding hasn't taken place and we now have a database which
								// is less in size than the last time we reserved indexes (the percentage reserved).
								if(percentageFree >= (m_currentPercentageReserved + m_rebuildIndexesPercentage) ||
									percentageFree < m_currentPercentageReserved)
								{
									// Call the database to rebuild any indexes which are fragmented on a periodic basis
									try
									{
										m_monitorDAO.RebuildIndexes((DatabaseMonitorDataAccess.IndexRebuildType)m_rebuildIndexesType);
									}
									catch(Exception exception2)
									{
										// The reserved percentage is still moved to percentageFree
										// after a failed rebuild, so no retry happens until the
										// threshold is crossed again. The flag only makes the next
										// run log around the size refresh.
										EventLogger.Log(EventLogger.EventLogSource.GaldeviaSBCCRealtime, EventLogEntryType.Error, EventLogger.EventLogCategory.Error, 2018);
										rebuildIndexesFailure = true;
										RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Error, 8010, exception2.Message);
										WriteEventLog("RebuildIndexes failed, Exception=" + exception2.ToString(), EventLogEntryType.Error);
									}

									// Store the new percentage reserved for indexes
									m_currentPercentageReserved = percentageFree;
								}
							}
						}
						catch(Exception exception)
						{
							EventLogger.Log(EventLogger.EventLogSource.GaldeviaSBCCRealtime, EventLogEntryType.Error, EventLogger.EventLogCategory.Error, 2018);
							rebuildIndexesFailure = true;
							RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Error, 8007, exception.Message);
							WriteEventLog("ArchiveDatabase failed, Exception=" + exception.ToString(), EventLogEntryType.Error);
						}
					}
				}
			}
			catch(Exception exception)
			{
				// Any exception reaching here ends the thread for good; nothing restarts it.
				// Examples are the data access constructor failing or an unparsable monitor time.
				RealtimeUtilities.BackGroundTraceSource.TraceEvent(TraceEventType.Error, 8004, exception.Message);
				WriteEventLog("MonitorThreadRun failed, Exception=" + exception.ToString(), EventLogEntryType.Error);
			}
		}

		/// <summary>
		/// Gets the next run date based on the monitor time.
		/// </summary>
		/// <returns>The next run date.</returns>
		private static TimeSpan GetNextRun()
		{
			// Get the next run time
			DateTime nextRunTime = DateTime.Today;
			// Example: "03:00" gives today 03:00, and at 14:00 that moves to tomorrow, 13 hours
			// away. Parts after the second are ignored, and hours above 23 roll into the next day.
			StringCollection coll = new StringCollection();
			coll.AddRange(m_monitorTime.Split(':'));
			if(coll.Count >= 2)
			{
				// A non-numeric part throws here, outside the per-run try, which ends the monitor
				// thread.
				nextRunTime = nextRunTime.AddHours(Convert.ToInt32(coll[0]));
				nextRunTime = nextRunTime.AddMinutes(Convert.ToInt32(coll[1]));
			}

			// No time determined based on monitor time, default to
			// tomorrow (i.e. 24 hours later)
			if(nextRunTime <= DateTime.Now)
			{
				// With fewer than two parts the time stays at today's midnight, which has always
				// passed, so the run falls to the next midnight.
				nextRunTime = nextRunTime.AddDays(1.0);
			}

			// Return the time until the next run
			return nextRunTime - DateTime.Now;
		}

		/// <summary>
		/// Disposes of the business logic.
		/// </summary>
		/// <param name="disposing">True if disposing.</param>
		private void Dispose(bool disposing)
		{
			// Dispose of any resources that need to be disposed
			if(disposing)
			{
				// Stop the monitor thread if it is still running
				if(m_monitorThread != null)
				{
					// StopMonitorThread rethrows its failures. The public Dispose traces them
					// rather than letting them escape.
					StopMonitorThread();
				}
			}
		}

		#endregion
	}
}
