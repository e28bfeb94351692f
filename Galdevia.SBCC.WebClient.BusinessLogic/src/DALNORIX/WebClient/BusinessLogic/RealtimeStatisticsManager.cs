using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Configuration;
using System.Threading;

using Amib.Threading;

using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using Galdevia.SBCC.Diagnostics;
using Galdevia.SBCC.Diagnostics.DataAccess;
using Galdevia.SBCC.WebClient.ServiceAgents;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
	/// <summary>
	/// Handles the maintenance of realtime statistics data useful for providing responsiveness
	/// across multiple clients requesting the same information and handling the persistence
	/// of multiple users realtime requests for the data
	/// </summary>
	public sealed class RealtimeStatisticsManager : IDisposable
	{
		#region inner classes

		/// <summary>
		/// Stores values relating to the requested realtime statistic
		/// </summary>
		public class RealtimeViewerStatistics
		{
			#region private data members

			/// <summary>
			/// Time of last request for the data
			/// </summary>
			private DateTime lastRequested;
							
			/// <summary>
			/// Last populated statistic collection
			/// </summary>
			private StatisticValuesCollection statisticsResult;

			/// <summary>
			/// Last produced hash of the result data
			/// </summary>
			private string statisticsResultHash;

			/// <summary>
			/// Flag indicating waiting for a response from the service
			/// </summary>
			private bool updating;

			/// <summary>
			/// Last time data was updated
			/// </summary>
			private DateTime lastUpdated;

			/// <summary>
			/// Reference count of views using this result set
			/// </summary>
			private int referenceCount;

			/// <summary>
			/// Last known state of data
			/// </summary>
			private bool modified;

			/// <summary>
			/// Count of detected modifications
			/// </summary>	
			private long modifiedCount;

			/// <summary>
			/// Count of the number of update failures
			/// </summary>
			private int updateFailureCount;

			/// <summary>
			/// Data update interval target time
			/// </summary>
			private int updateIntervalTargetMs;

			/// <summary>
			/// Timeout value for the registration of interest in this data
			/// </summary>
			private DateTime registrationTimeout;

			/// <summary>
			/// Statistics request data
			/// </summary>
			private readonly StatisticRequestCollection statisticsRequest;

			/// <summary>
			/// The view id requesting the data
			/// </summary>
			private readonly int viewId;

			/// <summary>
			/// The view component id requesting the data
			/// </summary>
			private readonly RealtimeViewComponent.ViewComponent viewComponent;

			/// <summary>
			/// The user id requesting the data
			/// </summary>
			private readonly int userId;

			/// <summary>
			/// The maximum number of failures before disabling this item
			/// </summary>
			private readonly int maximumUpdateFailureCount;			

			#endregion

			/// <summary>
			/// Initializes a new instance of the RealtimeViewerStatistics class
			/// </summary>
			/// <param name="registrationTimeoutMs">Integer indicating milliseconds the registration should remain valid</param>
			/// <param name="updateIntervalTargetMs">Target interval to attempt to get update</param>
			/// <param name="statisticsRequest">StatisticRequestCollection containing statistics to retrieve</param>
			/// <param name="viewId">Integer view id to which this data is relevant</param>
			/// <param name="viewComponent">ViewComponent view component id to which this data is relevant</param>
			/// <param name="userId">Integer user id to which this data is relevant</param>
			/// <param name="maximumUpdateFailureCount">Integer maximum number of failures allowed before disabling</param>
			public RealtimeViewerStatistics(int registrationTimeoutMs, int updateIntervalTargetMs, StatisticRequestCollection statisticsRequest, int viewId, RealtimeViewComponent.ViewComponent viewComponent, int userId, int maximumUpdateFailureCount)
			{	
				registrationTimeout = DateTime.Now.AddMilliseconds(registrationTimeoutMs);
				this.statisticsRequest = statisticsRequest;
				this.updateIntervalTargetMs = updateIntervalTargetMs;
				this.viewId = viewId;
				this.viewComponent = viewComponent;
				this.userId = userId;
				this.maximumUpdateFailureCount = maximumUpdateFailureCount;

				this.lastUpdated = DateTime.MinValue;
				this.lastRequested = DateTime.Now;
				this.referenceCount = 1;
				this.modified = false;
				this.modifiedCount = 0;
			}

			#region public properties

			/// <summary>
			/// Gets the actual data result
			/// </summary>
			public StatisticValuesCollection StatisticsResult 
			{
				get { return statisticsResult; }
			}

			/// <summary>
			/// Gets the last updated time
			/// </summary>
			public DateTime LastUpdated 
			{
				get { return lastUpdated; }
			}

			/// <summary>
			/// Gets the time the data registration will expire
			/// </summary>
			public DateTime RegistrationTimeout
			{
				get { return registrationTimeout; }
			}

			/// <summary>
			/// Gets the last time an external request was made for this data
			/// </summary>
			public DateTime LastRequested 
			{
				get { return lastRequested; }
			}
			
			/// <summary>
			/// Gets a flag indicating if there is currently an update call pending
			/// </summary>
			public bool IsUpdating 
			{
				get { return updating; }
				internal set { updating = value; }
			}

			/// <summary>
			/// Gets a flag indicating if the maximum failure count was reached in updating the data
			/// </summary>
			public bool MaximumFailuresReached 
			{
				// With a maximum of 0 this is always true, and the entry is never updated.
				get { return this.updateFailureCount >= maximumUpdateFailureCount; }
			}

			/// <summary>
			/// Gets the view id to which this data is relevant
			/// </summary>
			public int ViewId 
			{
				get { return viewId; } 
			}

			/// <summary>
			/// Gets the view component id to which this data is relevant
			/// </summary>
			public RealtimeViewComponent.ViewComponent ViewComponent 
			{
				get { return viewComponent; }
			}

			/// <summary>
			/// Gets the user id to which this data is relevant
			/// </summary>
			public int UserId 
			{
				get { return userId; }
			}

			/// <summary>
			/// Gets the count of modifications to this data
			/// </summary>
			public long ModifiedCount 
			{
				[DebuggerHidden]
				get { return modifiedCount; }
			}

			/// <summary>
			/// Gets the count of the attached data consumers
			/// </summary>
			public int ReferenceCount 
			{
				get { return referenceCount; }
			}
			
			/// <summary>
			/// Gets the count of the number of failures while updating this data set
			/// </summary>
			public int UpdateFailureCount 
			{
				get { return updateFailureCount; }
			}

			/// <summary>
			/// Gets the StatisticRequestCollection representing this data
			/// </summary>
			public StatisticRequestCollection StatisticsRequest
			{
				get { return this.statisticsRequest; }
			}

			/// <summary>
			/// Gets the StatisticValuesCollection hash that corresponds to a result state
			/// </summary>
			internal string StatisticsResultHash 
			{
				get { return this.statisticsResultHash; }
			}

			/// <summary>
			/// Gets and sets the target update frequency
			/// </summary>
			public int UpdateIntervalTargetMs 
			{ 
				get { return updateIntervalTargetMs; } 
				internal set { updateIntervalTargetMs = value; }
			}
			
			/// <summary>
			/// Gets the current modified state of the data
			/// </summary>
			internal bool IsModified 
			{ 
				get { return modified; } 
			}
			
			#endregion


			#region internal methods

			/// <summary>
			/// Renews the expiry of the registration
			/// </summary>
			/// <param name="registrationTimeoutMs">Integer number of milliseconds to add before timing out</param>
			[DebuggerNonUserCode()]
			internal void Renew(int registrationTimeoutMs)
			{
				registrationTimeout = DateTime.Now.AddMilliseconds(registrationTimeoutMs);														
			}

			/// <summary>
			/// Stamps the last requested value
			/// </summary>
			[DebuggerNonUserCode()]
			internal void RollLastRequested()
			{
				lastRequested = DateTime.Now;
			}

			/// <summary>
			/// Sets the modified flag and increments the count
			/// </summary>
			[DebuggerStepThrough()]
			internal void SetModified()
			{
				modified = true;								
				// At Int64.MaxValue the count wraps to 0 and the increment below makes it 1. It
				// never goes negative.
				if (modifiedCount == Int64.MaxValue)
					modifiedCount = 0;
				modifiedCount ++;
			}

			/// <summary>
			/// Clears the modified flag
			/// </summary>
			[DebuggerStepThrough()]
			internal void ClearModified()
			{
				modified = false;
			}

			/// <summary>
			/// Updates the statistics result
			/// </summary>
			/// <param name="updatedStatistics">StatisticValuesCollection to update the data object with</param>
			/// <param name="resultHash">String(or null) hash of the result set</param>
			internal void UpdateResult(StatisticValuesCollection updatedStatistics, string resultHash)
			{
				this.statisticsResult = updatedStatistics;
				// A null hash is computed from the result. A null result leaves the stored hash
				// null.
				if (resultHash == null && this.statisticsResult != null)
					resultHash = this.statisticsResult.GetHash();
				statisticsResultHash = resultHash;
				this.lastUpdated = DateTime.Now;
			}

			/// <summary>
			/// Increment the attached consumers
			/// </summary>
			internal void AddReference()
			{
				Interlocked.Increment(ref referenceCount);
				// reset update failure count because a new view is interested
				// in this item
				this.updateFailureCount = 0;
			}

			/// <summary>
			/// Decrement the attached consumers
			/// </summary>
			internal void ReleaseReference()
			{
				Interlocked.Decrement(ref referenceCount);								
			}

			/// <summary>
			/// Increment the count of update failures
			/// </summary>
			internal void AddUpdateFailure()
			{
				Interlocked.Increment(ref updateFailureCount);
			}
			#endregion
		}/// RealtimeViewerStatistics

		/// <summary>
		/// RegistrationExpiryMs is the remaining validity when the response was built, not the
		/// configured timeout.
		/// </summary>
		public class AddViewerStatisticsResponse
		{						
			public Guid RegistrationId;
			public int RegistrationExpiryMs;
		}/// AddViewerStatisticsResponse
			
		/// <summary>
		/// IsValid is true only when the registration exists and its data is within the grace age.
		/// </summary>
		public class GetStatisticsResponse
		{						
			public RealtimeViewerStatistics ViewerStatistics;
			public bool IsValid;
		}/// GetStatisticsResponse

		/// <summary>
		/// Stores the data passed to the threadpool callback
		/// </summary>
		internal class ThreadPoolCallbackData
		{
			internal RealtimeViewerStatistics Statistics;
			internal Guid Id;
			internal DateTime UpdateStarted;
					
			internal ThreadPoolCallbackData(Guid id, RealtimeViewerStatistics statistics)
			{
				Id = id;
				Statistics = statistics;
				// Stamped at queue time, not when the pool thread starts, so measured update times
				// include queue wait.
				this.UpdateStarted = DateTime.Now;
			}
		}
		#endregion		
				
		#region private data members
		private const string m_performanceCounterCategoryName = "SmartThreadPool";		
		private static readonly object m_syncInstanceObject = new object();		
		private static readonly object m_syncStatisticsObject = new object();
		/// <summary>
		/// Guards only the update counters and averages. The registration map uses
		/// m_syncStatisticsObject.
		/// </summary>
		private static readonly object m_syncStatisticsAverageObject = new object();
		
		#endregion

		#region managment data
		public const int InvalidViewId = 0;

		private readonly int m_threadPoolSize = 30;
		private readonly int m_updateIntervalTargetMs = 2000;
		/// <summary>
		/// UpdateGraceMs is this factor times the interval, so 5 × 2000 ms gives 10000 ms.
		/// </summary>
		private readonly int m_updateGrace = 5; // the factor x of update intervals within which data is considered acceptable
		private readonly int m_threadIdleTimeoutMs = 60000;
		private readonly int m_threadIntervalMs = 500;
		private readonly int m_registrationTimeoutMs = 300000; // 5 minutes
		private readonly int m_minimumRegistrationTimeoutMs = 60000; // 1 minute
		private readonly bool m_performanceTracingEnabled = false; // default to off
		private readonly bool m_debugResponse = false; // default to off
		private readonly int m_maximumUpdateFailureCount = 3;
		private static volatile RealtimeStatisticsManager m_manager;
		private Thread m_managementThread;								
		private bool m_managementThreadRun;
		private Exception m_managementThreadException;

		private SmartThreadPool m_smartThreadPool;
		private float m_statisticsAverageUpdateTimeMs;
		private float m_statisticsAverageServiceTimeMs;
		private long m_statisticsUpdateCount;
		private long m_statisticsModifiedCount;
		private PerformanceCounter[] m_performanceCounters;
		private string m_webRoot;

		private readonly Dictionary<Guid, RealtimeViewerStatistics> m_mapRegisteredStatistics = new Dictionary<Guid, RealtimeViewerStatistics>();
		#endregion

		#region constructors / destructor

		/// <summary>
		/// Initializes a new instance of the RealtimeStatisticsManager class
		/// </summary>
		private RealtimeStatisticsManager()
		{													
			// set up the smart thread pool for statistic calculations
			if (ConfigurationManager.AppSettings["RealtimeThreadPoolMaximumSize"] != null)
				m_threadPoolSize = int.Parse(ConfigurationManager.AppSettings["RealtimeThreadPoolMaximumSize"]);
			if (ConfigurationManager.AppSettings["RealtimeStatisticsUpdateIntervalMs"] != null)
				m_updateIntervalTargetMs = int.Parse(ConfigurationManager.AppSettings["RealtimeStatisticsUpdateIntervalMs"]);
			if (ConfigurationManager.AppSettings["RealtimeUpdateGraceFactor"] != null)
				m_updateGrace = int.Parse(ConfigurationManager.AppSettings["RealtimeUpdateGraceFactor"]);
			if (ConfigurationManager.AppSettings["RealtimeThreadPoolIdleTimeoutMs"] != null)
				m_threadIdleTimeoutMs = int.Parse(ConfigurationManager.AppSettings["RealtimeThreadPoolIdleTimeoutMs"]);			
			if (ConfigurationManager.AppSettings["RealtimeManagementThreadIntervalMs"] != null)
				m_threadIntervalMs = int.Parse(ConfigurationManager.AppSettings["RealtimeManagementThreadIntervalMs"]);
			if (ConfigurationManager.AppSettings["RealtimeRegistrationTimeoutMs"] != null)
				m_registrationTimeoutMs = int.Parse(ConfigurationManager.AppSettings["RealtimeRegistrationTimeoutMs"]);
			if (ConfigurationManager.AppSettings["RealtimeMinimumRegistrationTimeoutMs"] != null)
				m_minimumRegistrationTimeoutMs = int.Parse(ConfigurationManager.AppSettings["RealtimeMinimumRegistrationTimeoutMs"]);
			if (ConfigurationManager.AppSettings["RealtimePerformanceTracingEnabled"] != null)
				m_performanceTracingEnabled = bool.Parse(ConfigurationManager.AppSettings["RealtimePerformanceTracingEnabled"]);
			if (ConfigurationManager.AppSettings["RealtimeDebugResponseEnabled"] != null)
				m_debugResponse = bool.Parse(ConfigurationManager.AppSettings["RealtimeDebugResponseEnabled"]);
			if (ConfigurationManager.AppSettings["RealtimeMaximumUpdateFailureCount"] != null)
				m_maximumUpdateFailureCount = int.Parse(ConfigurationManager.AppSettings["RealtimeMaximumUpdateFailureCount"]);
			
			STPStartInfo startInfo = new STPStartInfo();		
			startInfo.MaxWorkerThreads = m_threadPoolSize;
			startInfo.IdleTimeout = m_threadIdleTimeoutMs;			
			startInfo.ThreadPriority = ThreadPriority.BelowNormal;		
			startInfo.ThreadPoolName = GetType().Name + "ThreadPool";
			// never call a post execute callback
			startInfo.CallToPostExecute = CallToPostExecute.Never;

			// initialize performance counters only if the OS is not XP
			if (System.Environment.OSVersion.Version.Major >= 6)
			{				
				InitializePerformanceCounters();
				startInfo.PerformanceCounterInstanceName = GetType().Name;
			}

			m_smartThreadPool = new SmartThreadPool(startInfo);
			// starts the thread pool
			m_smartThreadPool.Start();			

			// create the data management thread			
			m_managementThread = new Thread(new ThreadStart(ManagementThreadRun));
			m_managementThread.Priority = ThreadPriority.BelowNormal;
			// A background thread does not keep the process alive on shutdown.
			m_managementThread.IsBackground = true;
			m_managementThread.Name = "RealtimeStatisticsManagementThread";
		}/// constructor

		public static RealtimeStatisticsManager Instance
		{
			[DebuggerNonUserCode()]
			get
			{
				try
				{
					// this is a standard double check lock for thread safe singleton
					if (m_manager == null)
					{
						lock (m_syncInstanceObject)
						{
							if (m_manager == null)
							{
								LoggingManager.Instance.AddEntry(TraceEventType.Verbose, "RealtimeStatisticsManager created");
								m_manager = new RealtimeStatisticsManager();
							}
						}
					}

					return m_manager;
				}
				catch (Exception ex)
				{
					LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
					throw;
				}
			}
		}/// Instance
		

		/// <summary>
		/// Cleans up resources
		/// </summary>
		~RealtimeStatisticsManager()
		{
			Dispose(false);
		}/// destructor
		
		/// <summary>
		/// Cleans up resources
		/// </summary>
		public void Dispose()
		{
			try
			{
				Dispose(true);				
				GC.SuppressFinalize(this);
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			}
		}/// Dispose
		#endregion

		#region public properties
		/// <summary>
		/// Gets the default data update interval
		/// </summary>
		public int UpdateIntervalMs 
		{ 
			get { return m_updateIntervalTargetMs; } 
		}

		/// <summary>
		/// Gets the default registration timeout
		/// </summary>
		public int RegistrationTimeoutMs
		{ 
			get { return this.m_registrationTimeoutMs; } 
		}

		/// <summary>
		/// Gets a grace factor for acceptable data age
		/// </summary>
		public int UpdateGraceMs 
		{ 
			get { return m_updateGrace * m_updateIntervalTargetMs; } 
		}

		/// <summary>
		/// Gets the total count of the updated data responses requested
		/// </summary>
		public long DebugUpdateCount 
		{ 
			get { return m_statisticsUpdateCount; } 
		}
		
		/// <summary>
		/// Gets the total count of modified data responses
		/// </summary>
		public long DebugModifiedCount 
		{ 
			get { return this.m_statisticsModifiedCount; } 
		}

		/// <summary>
		/// Gets the average time for an update execution
		/// </summary>
		public float DebugAverageUpdateTimeMs 
		{ 
			get { return m_statisticsAverageUpdateTimeMs; } 
		}

		/// <summary>
		/// Gets the average time a message service is taking to respond
		/// </summary>
		public float DebugAverageServiceTimeMs 
		{ 
			get { return m_statisticsAverageServiceTimeMs; } 
		}

		/// <summary>
		/// The minimum proximity of a registration to timeout before updating it
		/// </summary>
		public int RegistrationMinimumTimeoutMs
		{ 
			get { return m_minimumRegistrationTimeoutMs; } 
		}

		public Exception Exception
		{
			get { return this.m_managementThreadException; }
		}
		#endregion

		#region public methods
		/// <summary>
		/// Starts the management thread
		/// </summary>
		/// <param name="webRoot">String path to the root of the web service</param>
		public void Start(string webRoot)
		{
			try
			{
				this.m_webRoot = webRoot;
				if (!m_managementThreadRun)
				{			
					m_managementThreadRun = true;			
					m_managementThread.Start();
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
		}/// Start


		/// <summary>
		/// Stops the management thread
		/// </summary>
		public void Stop()
		{
			try
			{
				if (m_managementThreadRun)
				{
					m_managementThreadRun = false;
					// Join waits for the current pass and its sleep to finish, up to about
					// m_threadIntervalMs plus one pass.
					m_managementThread.Join();
					m_managementThread = null;
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
		}/// Stop


		/// <summary>
		/// Adds a viewer statistic to the current collection of viewer statistics
		/// </summary>
		/// <param name="viewerStatistics">List of StatRequest objects representing the realtime statistics the viewer wants</param>
		/// <param name="viewId">Integer view id for which the statistics will be stored</param>
		/// <param name="viewComponent">The RealtimeViewComponent.ViewComponent enum indicating the view component of the viewId</param>
		/// <param name="userId">Integer user id associated with this request</param>
		/// <param name="updateIntervalTargetMs">Integer update interval target in milliseconds</param>
		/// <returns>
		/// AddViewerStatisticsResponse containing the registration id accessing this data and number of milliseconds before it expires
		/// </returns>
		public AddViewerStatisticsResponse AddViewerStatistics(List<StatRequest> viewerStatistics, int viewId, RealtimeViewComponent.ViewComponent viewComponent, int userId, int updateIntervalTargetMs)
		{
			return this.AddViewerStatistics(viewerStatistics, viewId, viewComponent, userId, false, Guid.Empty, updateIntervalTargetMs);
		}/// AddViewerStatistics
 

		/// <summary>
		/// Adds a viewer statistic to the current collection of viewer statistics, but force renewal or 
		/// registration if it exists
		/// </summary>
		/// <param name="viewerStatistics">List of StatRequest objects representing the realtime statistics the viewer wants</param>
		/// <param name="viewId">Integer view id for which the statistics will be stored</param>
		/// <param name="viewComponent">The RealtimeViewComponent.ViewComponent enum indicating the view component of the viewId</param>
		/// <param name="userId">Integer user id associated with this request</param>
		/// <param name="forceRegisterOrRenew">Boolean indicating if a matching registration should be renewed or new registered</param>
		/// <param name="currentRegistrationId">GUID representing the current Guid.Empty = force register a new registration Id, otherwise renew current</param>
		/// <param name="updateIntervalTargetMs">Integer update interval target in milliseconds</param>
		/// <returns>
		/// AddViewerStatisticsResponse containing the registration id accessing this data and number of milliseconds before it expires
		/// </returns>
		public AddViewerStatisticsResponse AddViewerStatistics(List<StatRequest> viewerStatistics, int viewId, RealtimeViewComponent.ViewComponent viewComponent, int userId, bool forceRegisterOrRenew, Guid currentRegistrationId, int updateIntervalTargetMs)
		{			
			AddViewerStatisticsResponse response = new AddViewerStatisticsResponse();
			response.RegistrationId = Guid.Empty;

			try
			{
				if (viewerStatistics == null)				
					throw new ArgumentNullException("viewerStatistics", "Statistics list must not be null");
				
				if (viewerStatistics.Count == 0)				
					throw new ArgumentException("Statistics list must not be empty", "viewerStatistics");
				
				// see if there is an existing valid registration that whose renewal
				// timeout has not been exceeded
				bool foundMatch = false;
				// 0 means use the configured default interval.
				if (updateIntervalTargetMs == 0)
					updateIntervalTargetMs = this.m_updateIntervalTargetMs;

				if (!forceRegisterOrRenew)
				{
					lock (m_syncStatisticsObject)
					{
						foreach (Guid existingId in m_mapRegisteredStatistics.Keys)
						{
							RealtimeViewerStatistics statistics = m_mapRegisteredStatistics[existingId];

							// Reuse depends only on this request comparison. View, component and
							// user id are not compared, so different views can share one
							// registration.
							if (statistics.StatisticsRequest.Contains(viewerStatistics))
							{								
								int registrationValidityMs = (int)((statistics.RegistrationTimeout - DateTime.Now).TotalMilliseconds);
								// A match is reused only while more than the minimum validity
								// remains. Otherwise a fresh registration with a new id is created
								// below, so a viewer is never handed one about to expire.
								if (registrationValidityMs > this.m_minimumRegistrationTimeoutMs)
								{
									// we have a valid registration that will not expire for a while
									// we can return this registration to the view
									if (updateIntervalTargetMs < statistics.UpdateIntervalTargetMs)
										statistics.UpdateIntervalTargetMs = updateIntervalTargetMs;
									response.RegistrationId = existingId;
									response.RegistrationExpiryMs = registrationValidityMs;									
									statistics.AddReference();

									// we found a matching registration, do not register a new one
									foundMatch = true;
									break;
								}
							}
						}/// for loop
					}/// lock
				}/// forceRegisterOrRenew

				if (!foundMatch)
				{
					bool isReRegister = false;
					Guid registrationId;
					if (currentRegistrationId.Equals(Guid.Empty))
					{
										
						registrationId = Guid.NewGuid();
					}
					else
					{
						registrationId = currentRegistrationId;
						isReRegister = true;
					}

					// register a new response for updating
					lock (m_syncStatisticsObject)
					{
						RealtimeViewerStatistics statistics;
						if (isReRegister)
						{
							// is too close to expiry
							statistics = m_mapRegisteredStatistics[registrationId];
							statistics.Renew(this.m_registrationTimeoutMs);
						}
						else
						{
							// force new registration in case the updates on the existing one
							// are disfunctional							
							statistics = new RealtimeViewerStatistics(m_registrationTimeoutMs, updateIntervalTargetMs, new StatisticRequestCollection(viewerStatistics), viewId, viewComponent, userId, this.m_maximumUpdateFailureCount);
							m_mapRegisteredStatistics.Add(registrationId, statistics);
						}

						response.RegistrationId = registrationId;
						// Computed after registration so the viewer sees the remaining time of the
						// entry actually stored. A new entry reports close to the full timeout.
						response.RegistrationExpiryMs = (int)((statistics.RegistrationTimeout - DateTime.Now).TotalMilliseconds);
					}/// lock
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}

			return response;
		}/// AddViewerStatistics
			
		/// <summary>
		/// Removes a registration referenced by the given id from the collection
		/// </summary>
		/// <param name="id">Guid registration id to be removed</param>
		public void RemoveViewerStatistics(Guid id)
		{
			try
			{
				if (Guid.Empty == id)
					throw new ArgumentException("Registration Id must not be empty", "id");

				lock (m_syncStatisticsObject)
				if (m_mapRegisteredStatistics.ContainsKey(id))
				{
					RealtimeViewerStatistics statistics = m_mapRegisteredStatistics[id];
					lock (m_syncStatisticsObject)
					{
						// last reference count --> remove statistics for everyone
						if (1 == statistics.ReferenceCount)
							this.ForceRemoveViewerStatistics(id);
						else 
							// someone else is using this statistic still, do not remove
							statistics.ReleaseReference();
					}/// lock
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
		}/// RemoveViewerStatistics


		/// <summary>
		/// Removes all currently registrations and updates
		/// </summary>
		public void RemoveAllViewerStatistics()
		{
			try
			{
				lock (m_syncStatisticsObject)
				{
					m_mapRegisteredStatistics.Clear();
				}

				// clear entire queue
				m_smartThreadPool.Cancel();
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
		}/// RemoveAllViewerStatistics
		
		/// <summary>
		/// Gets the viewer statistics response associated with the given id, if this id
		/// has never been registered, it is assumed that the viewer will register the viewer
		/// in the future, in which case null is returned
		/// </summary>
		/// <param name="id">Guid registration id of the desired viewer statistics</param>
		/// <param name="updateIntervalTargetMs">Integer update interval target in milliseconds</param>
		/// <returns>
		/// RealtimeViewerStatistics object containing the most recent statistics response and a valid flag, or 
		/// NULL if the request is not found
		/// </returns>
		public GetStatisticsResponse GetViewerStatistics(Guid id, int updateIntervalTargetMs)
		{
			GetStatisticsResponse response = new GetStatisticsResponse();
			response.IsValid = false;
		
			try
			{
				if (Guid.Empty == id)
					throw new ArgumentException("Registration Id must not be empty", "id");

				// An unknown id still returns a response object, with ViewerStatistics null and
				// IsValid false.
				lock (m_syncStatisticsObject)
				if (m_mapRegisteredStatistics.ContainsKey(id))
				{
					RealtimeViewerStatistics statistics = m_mapRegisteredStatistics[id];
					response.ViewerStatistics = statistics;
					// record that we are interested in this data
					statistics.RollLastRequested();						
					// determine if we have valid data within some grace limit						
					if (updateIntervalTargetMs == 0)
						updateIntervalTargetMs = this.m_updateIntervalTargetMs;

					// A registration that has never been updated is never reported valid.
					if (DateTime.MinValue != response.ViewerStatistics.LastUpdated)
					{
						// Data is valid while its age is under grace factor times interval. With 5
						// and 2000 ms, data updated 7 s ago is valid and data updated 12 s ago is
						// not.
						if ((response.ViewerStatistics.LastUpdated.AddMilliseconds(this.m_updateGrace * updateIntervalTargetMs)) > DateTime.Now)
						{
							response.IsValid = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}

			return response;
		}/// GetViewerStatistics

		/// <summary>
		/// Gets the debug registration data for diagnostics
		/// </summary>
		public List<RealtimeViewerStatistics> DebugRegistrations
		{
			get
			{
				// Returns a copy of the list so callers can enumerate without the lock. The
				// entries themselves are the live shared objects.
				List<RealtimeViewerStatistics> registrations = new List<RealtimeViewerStatistics>();
				lock (m_syncStatisticsObject)
				{
					foreach (RealtimeViewerStatistics stat in m_mapRegisteredStatistics.Values)
					{
						registrations.Add(stat);
					}
				}

				return registrations;
			}
		}

		public List<Guid> DebugRegistrationKeys
		{
			get
			{
				List<Guid> guids = new List<Guid>();
				lock (m_syncStatisticsObject)
				{
					foreach (Guid id in m_mapRegisteredStatistics.Keys)
					{
						guids.Add(id);
					}
				}

				return guids;
			}
		}

		/// <summary>
		/// Exposes the map lock so diagnostic callers can hold it while reading registrations.
		/// Holding it blocks the management loop and all registration calls.
		/// </summary>
		public static object DebugRegistrationsLock
		{
			get { return RealtimeStatisticsManager.m_syncStatisticsObject; }
		}

		/// <summary>
		/// Gets a collection of the debug performance counters in key value pair format
		/// </summary>
		public Dictionary<string, object> DebugThreadPoolCounters
		{
			get
			{
				Dictionary<string, object> performanceCounters = new Dictionary<string, object>();
				try
				{
					performanceCounters = this.GetPerformanceCounters();
				}
				catch (Exception ex)
				{
					LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				}

				return performanceCounters;
			}
		}
		
		#endregion

		#region private methods
		/// <summary>
		/// Background thread callback to attempt to update a data value (future queued thread pool)
		/// </summary>
		/// <param name="threadContext">Object collection of data that the thread pool provides (RealtimeViewerStatistics)</param>
		private object ThreadPoolCallback(object threadContext)
		{
			try
			{
				ThreadPoolCallbackData callbackData = (ThreadPoolCallbackData)threadContext;
				RealtimeViewerStatistics statistics = callbackData.Statistics;

				// make sure this entry was claimed for updating by the management loop
				if (statistics.IsUpdating)
				{								
					bool updateFlag = false;										
					try
					{
						statistics.IsUpdating = true;

						Stopwatch timer = new Stopwatch();
						timer.Start();
						// retrieve the statistics
						StatisticValuesCollection updatedStatistics;
						// Builds values straight from the request, without calling the service.
						// Measured service time then reflects no service call.
						if (m_debugResponse)
						{
							// this enables debugging without live or unified communications server environments
							updatedStatistics = new StatisticValuesCollection(statistics.StatisticsRequest);
						}
						else
						{
							try
							{
								IEnumerable<StatResult> results = RealtimeCalculationManager.RequestStats(statistics.StatisticsRequest);
								updatedStatistics = new StatisticValuesCollection(results);
							}
							catch (ServiceException)
							{
								throw;
							}
						}
						timer.Stop();
									
						// this is the hash only of the actual data
						string hash = null; 
						if (statistics.StatisticsResult != null)
						{
							// The previous hash lets the comparison avoid rehashing the old
							// result. The hash produced for the new data is handed to
							// UpdateResult.
							if (!updatedStatistics.Equals(statistics.StatisticsResult, statistics.StatisticsResultHash, out hash))
							{
								statistics.SetModified();
								Interlocked.Increment(ref this.m_statisticsModifiedCount);
							}
							else
							{	
								statistics.ClearModified();
							}
						}
						else
						{							
							// The first successful result always counts as a modification, and
							// hash stays null. UpdateResult then computes it.
							statistics.SetModified();
							Interlocked.Increment(ref this.m_statisticsModifiedCount);
						}

						// Request and result are matched by index, so hashes are copied back only
						// when both have the same non-zero count. Only blank request hashes are
						// filled; existing ones are never overwritten.
						if (updatedStatistics.Count > 0 && updatedStatistics.Count == statistics.StatisticsRequest.Count)
						{
							// update original request objects with the hash values from result set
							for (int i = 0; i < updatedStatistics.Count; i++)
							{
								if (String.IsNullOrEmpty(statistics.StatisticsRequest[i].StatHashValue) && !String.IsNullOrEmpty(updatedStatistics[i].StatHashValue))
									statistics.StatisticsRequest[i].StatHashValue = updatedStatistics[i].StatHashValue;
								if (String.IsNullOrEmpty(statistics.StatisticsRequest[i].StatViewHashValue) && !String.IsNullOrEmpty(updatedStatistics[i].StatViewHashValue))
									statistics.StatisticsRequest[i].StatViewHashValue = updatedStatistics[i].StatViewHashValue;
							}
						}

						// update the result						
						statistics.UpdateResult(updatedStatistics, hash);
						// Cleared here, before averages and tracing, so the loop may queue the
						// next update while this callback is still logging. updateFlag stops the
						// finally block from clearing it a second time.
						statistics.IsUpdating = false;
						updateFlag = true;

						lock (m_syncStatisticsAverageObject)
						{
							// check to see if time to rollover counter						
							if (this.m_statisticsUpdateCount == Int64.MaxValue)
							{
								this.m_statisticsUpdateCount = 0;
								this.m_statisticsAverageUpdateTimeMs = 0;
								this.m_statisticsAverageServiceTimeMs = 0;
								this.m_statisticsModifiedCount = 0;
							}														
							// increment counter
							this.m_statisticsUpdateCount++;
							// update averages
							this.m_statisticsAverageServiceTimeMs = (float)(((m_statisticsUpdateCount - 1) * this.m_statisticsAverageServiceTimeMs + timer.ElapsedMilliseconds) / this.m_statisticsUpdateCount);
							// UpdateStarted is stamped when the work item is built in the
							// management loop. This average therefore includes time spent waiting
							// in the pool queue as well as processing.
							this.m_statisticsAverageUpdateTimeMs = (float)(((m_statisticsUpdateCount - 1) * this.m_statisticsAverageUpdateTimeMs + (DateTime.Now - callbackData.UpdateStarted).TotalMilliseconds) / this.m_statisticsUpdateCount);
						}

						// log some performance data about the queue
						if (this.m_performanceTracingEnabled)
						{
							// Builds and logs a counter dictionary on every completed update while
							// tracing is on.
							Dictionary<string, object> counters = this.GetPerformanceCounters();
							counters.Add("StatisticsUpdateCount", this.m_statisticsUpdateCount);
							counters.Add("StatisticsAverageUpdateTimeMs", this.m_statisticsAverageUpdateTimeMs);
							counters.Add("StatisticsAverageServiceTimeMs", this.m_statisticsAverageServiceTimeMs);
							counters.Add("StatisticsRegistrationCount", this.m_mapRegisteredStatistics.Count);
							counters.Add("StatisticsModifiedCount", this.m_statisticsModifiedCount);						
							LoggingManager.Instance.AddEntry(TraceEventType.Critical, "Thread Performance: " + this.GetType().Name, counters);
						}
					}
					catch (Exception ex)
					{
						// keep a record of the failure, use to disable too many failures
						LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
						statistics.AddUpdateFailure();
					}
					finally
					{
						// Reaching here with updateFlag false means the update threw before
						// completing. The flag must still be cleared, or the loop would never
						// queue this entry again.
						if (!updateFlag)
							statistics.IsUpdating = false;
						// the diagnostic process is contained in its own static class, we need to indicate
						// that the statistics data's isUpdating has been completed (still)
						RealtimeStatisticsDiagnostics.PerformAutomaticDiagnosticOutput(statistics, callbackData.Id, m_statisticsUpdateCount, callbackData.UpdateStarted, m_webRoot);
					}
				}
			}
			catch (Exception ex)
			{
				// Errors outside the update attempt, such as the cast or the diagnostic output,
				// are exposed through the same Exception property as management loop errors.
				m_managementThreadException = ex;
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				EventLogger.LogNonResource(EventLogger.EventLogSource.IvrReporting, EventLogEntryType.Error, ex.ToString());
			}

			return null;
		}/// ThreadPoolCallback


		/// <summary>
		/// Implements the thread overhead that periodically checks data items on their update and timeout times
		/// </summary>
		[DebuggerHidden()]
		private void ManagementThreadRun()
		{						
			try
			{								
				while (m_managementThreadRun)
				{					
					// ForceRemoveViewerStatistics and AddViewerStatistics (reached via
					// RenewViewerStatistics) take this same lock again. This works because Monitor
					// locks are re-entrant on the owning thread.
					lock (m_syncStatisticsObject)
					{
						bool foundChange;
						do
						{
							foundChange = false;
							foreach (Guid statisticsId in m_mapRegisteredStatistics.Keys)
							{
								RealtimeViewerStatistics statistics = m_mapRegisteredStatistics[statisticsId];

								// check if registration is about to expire								
								if ((statistics.RegistrationTimeout - statistics.LastRequested).TotalMilliseconds < this.m_minimumRegistrationTimeoutMs)
								{																								
									// renew the statistics due to epire in the near future
									this.RenewViewerStatistics(statisticsId);
									foundChange = true;
									// The scan restarts after any renew or remove. Removing from a
									// Dictionary while enumerating its Keys throws
									// InvalidOperationException. The do/while repeats until a
									// whole pass makes no renew or remove.
									break;
								}
								// check if timeout has occurred before update, which means that registration has
								// expired and the view is no longer using the values
								else if (DateTime.Now >= statistics.RegistrationTimeout)
								{
									ForceRemoveViewerStatistics(statisticsId);
									foundChange = true;
									break;
								}
								// update statistics if required, but only if the viewer is not in the process of updating the data and 
								// failure rate has not exceeded the maximum
								else if (((DateTime.Now - statistics.LastUpdated).TotalMilliseconds >= statistics.UpdateIntervalTargetMs) && !statistics.IsUpdating && !statistics.MaximumFailuresReached)
								{
									// ask the service to update the statistics asynchronously				
									ThreadPoolCallbackData data = new ThreadPoolCallbackData(statisticsId, statistics);
									// decide based in inbound information (not the generic view)
									WorkItemPriority priority = WorkItemPriority.Normal;
									// Generic view components are queued ahead of others in the
									// pool.
									if (statistics.ViewComponent == RealtimeViewComponent.ViewComponent.Generic)
										priority = WorkItemPriority.AboveNormal;
									statistics.IsUpdating = true;
									m_smartThreadPool.QueueWorkItem(new WorkItemCallback(ThreadPoolCallback), data, priority);
								}									
							}/// for
						} while(foundChange); /// do
					}/// lock

					// sleep until next discovery cycle
					Thread.Sleep(m_threadIntervalMs);					
				}/// while
			}
			catch (Exception ex)
			{
				// Any exception ends the loop permanently. Aborts during shutdown are not logged;
				// anything else is kept in the Exception property.
				if (!(ex is ThreadAbortException))
				{
					m_managementThreadException = ex;
					LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
					EventLogger.LogNonResource(EventLogger.EventLogSource.IvrReporting, EventLogEntryType.Error, ex.ToString());
				}
			}
		}/// ManagementThreadRun


		/// <summary>
		/// Removes a registration for the data and does not check for any other references
		/// </summary>
		/// <param name="id">The registration id to remove</param>
		private void ForceRemoveViewerStatistics(Guid id)
		{
			lock (m_syncStatisticsObject)
			{
				if (m_mapRegisteredStatistics.ContainsKey(id))
				{
					m_mapRegisteredStatistics.Remove(id);
				}
			}/// lock
		}/// ForceRemoveViewerStatistics
		

		/// <summary>
		/// Renews the data
		/// </summary>
		/// <param name="registrationId">The GUID to renew</param>
		private void RenewViewerStatistics(Guid registrationId)
		{
			if (m_mapRegisteredStatistics.ContainsKey(registrationId))
			{
				RealtimeViewerStatistics statistics = m_mapRegisteredStatistics[registrationId];
				// Passing true plus the existing id makes AddViewerStatistics skip matching and
				// renew this entry in place. The interval argument is not used on that path, so
				// the entry keeps its own target.
				this.AddViewerStatistics(statistics.StatisticsRequest, statistics.ViewId, statistics.ViewComponent, statistics.UserId, true, registrationId, this.m_updateIntervalTargetMs);
			}
		}/// RenewViewerStatistics


		/// <summary>
		/// Initializes the performance counters required for thread pool performance counters
		/// </summary>
		private void InitializePerformanceCounters()
		{									
			// This must match PerformanceCounterInstanceName given to the pool, or InstanceExists
			// never finds the instance.
			string instanceName = this.GetType().Name;
			this.m_performanceCounters = new PerformanceCounter[9]{new PerformanceCounter(),
                                                                   new PerformanceCounter(),
                                                                   new PerformanceCounter(),
                                                                   new PerformanceCounter(),
                                                                   new PerformanceCounter(),
                                                                   new PerformanceCounter(),
                                                                   new PerformanceCounter(),
                                                                   new PerformanceCounter(),
                                                                   new PerformanceCounter()};
			foreach (PerformanceCounter counter in this.m_performanceCounters)
			{
				counter.InstanceName = instanceName;
				counter.CategoryName = m_performanceCounterCategoryName;
				counter.ReadOnly = true;
			}
			
			m_performanceCounters[0].CounterName = "In use threads";
			m_performanceCounters[1].CounterName = "Active threads";
			m_performanceCounters[2].CounterName = "Overhead threads";
			m_performanceCounters[3].CounterName = "Work Items in queue";
			m_performanceCounters[4].CounterName = "Work Items processed";
			m_performanceCounters[5].CounterName = "Avg. Work Item wait time/sec";
			m_performanceCounters[6].CounterName = "Avg. Work Item process time/sec";
			m_performanceCounters[7].CounterName = "Work Items queued/sec";
			m_performanceCounters[8].CounterName = "Work Items processed/sec";				
		}/// InitializePerformanceCounters


		/// <summary>
		/// Gets the thread pool performance counters in a name/value pair format
		/// </summary>
		/// <returns>Dictionary of string name/object value pairs</returns>
		private Dictionary<string, object> GetPerformanceCounters()
		{
			Dictionary<string, object> performanceCounters = new Dictionary<string,object>();

			// make sure performance counters were set up
			if (this.m_performanceCounters != null)
			{
				// Only counters whose category, instance and name exist are returned. A missing
				// category yields an empty dictionary rather than an exception.
				if ((PerformanceCounterCategory.Exists(m_performanceCounterCategoryName)) && PerformanceCounterCategory.InstanceExists(this.GetType().Name, m_performanceCounterCategoryName))
				{
					foreach (PerformanceCounter counter in this.m_performanceCounters)
					{
						if (PerformanceCounterCategory.CounterExists(counter.CounterName, m_performanceCounterCategoryName))
						{					
							performanceCounters.Add(counter.CounterName, counter.NextSample().RawValue);
						}
					}// for				
				}
			}

			return performanceCounters;
		}/// GetPerformanceCounters

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		/// <param name="disposing">True if the Dispose method has been called, false if the destructor has called</param>		
		private void Dispose(bool disposing)
		{			
			if (disposing)
			{				
				if (m_managementThread != null)
				{
					// The loop is stopped before the pool is shut down, so no work item is queued
					// into a pool that is closing.
					this.Stop();
					m_managementThread = null;
				}

				if (this.m_smartThreadPool != null)
				{
					this.m_smartThreadPool.Shutdown();
					this.m_smartThreadPool.Dispose();
					this.m_smartThreadPool = null;
				}
			}
		}/// Dispose
		#endregion
	}/// class RealtimeStatisticsManager
}
