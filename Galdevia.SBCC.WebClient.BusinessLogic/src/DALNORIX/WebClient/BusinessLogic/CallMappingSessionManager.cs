using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Galdevia.SBCC.WebClient.ServiceAgents.managementService;
using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
using StatGroup = Galdevia.Sbcc.RealTimeStatsDataService.DataContracts.StatGroup;
using static Galdevia.SBCC.WebClient.BusinessLogic.RealtimeViewComponent;
using Galdevia.SBCC.Diagnostics;
using System.Diagnostics;
using System.Configuration;
using System.Globalization;

namespace Galdevia.SBCC.WebClient.BusinessLogic
{
	/// <summary>
	/// This class provides access to the realtime engine for call monitoring sessions..
	/// </summary>
	public static class CallMappingSessionManager
	{
		#region Private Constants

		private const int m_statisticIdAgentStateSystem = 7;

		private const int m_totalHuntGroupId = 0;

		private const int INVALID_SWITCH_ID = 0;

		private const string DEFAULT_DEMO_CLI_PREFIX = "00441";

		private const float DEFAULT_DEMO_FREQUENCY = 0.30f;

		#endregion

		#region Private Constructors

		/// <summary>
		/// Any parse failure is logged and rethrown, so the type fails to initialise and every
		/// later call into the class fails too. The frequency is parsed with the invariant culture
		/// so "0.3" reads the same on any server locale.
		/// </summary>
		static CallMappingSessionManager()
		{
			try
			{
				// load custom config settings
				if (ConfigurationManager.AppSettings["RealtimeManagementThreadIntervalMs"] != null)
				{
					m_threadIntervalMs = Int32.Parse(ConfigurationManager.AppSettings["RealtimeManagementThreadIntervalMs"]);
				}
				if (ConfigurationManager.AppSettings["CallMappingDemoPointsEnabled"] != null)
				{
					m_demoResponse = bool.Parse(ConfigurationManager.AppSettings["CallMappingDemoPointsEnabled"]);
				}
				if (ConfigurationManager.AppSettings["CallMappingDemoCLIPrefix"] != null)
				{
					m_demoCLIPrefix = ConfigurationManager.AppSettings["CallMappingDemoCLIPrefix"];
				}
				if (ConfigurationManager.AppSettings["CallMappingDemoFequency"] != null)
				{
					m_demoFrequency = Single.Parse(ConfigurationManager.AppSettings["CallMappingDemoFequency"], CultureInfo.InvariantCulture.NumberFormat);
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
				throw;
			}
		}
		#endregion Private Constructors

		#region Public Static Methods

		/// <summary>
		/// Creates a new CMS session.
		/// </summary>
		/// <param name="userId">in the CMS user id (supervisor id).</param>
		/// <param name="viewId">in the information  set of users  agentId selected.</param>
		/// <returns>out the CMS session id (registration id).</returns>
		public static string AddMappingSession(int userId, int viewId)
		{
			Guid registrationId;

			// Starting the poller and adding the session share one lock, so the poller never sees
			// a half-registered session.
			lock (m_syncCLIUpdateObject)
			{
				// start up the CLI thread only when we add the first viewer
				if (!m_managementThreadRun)
				{
					StartCLI(userId, viewId);
				}

				// using a guid for simple validation purposes. not checking for null
				registrationId = Guid.NewGuid();

				// The new session starts with an empty queue and only receives points found after
				// this call.
				m_mapSessions.Add(registrationId, new List<CLI>());
			}

			return registrationId.ToString();
		}

		/// <summary>
		/// Ends a CMS session.
		/// </summary>
		/// <param name="registrationId">in the registration guid.</param>
		public static void RemoveMappingSession(string registrationId)
		{
			Guid reg;

			lock (m_syncCLIUpdateObject)
			{
				// convert to a guid for future hashtable look-ups.
				reg = new Guid(registrationId);

				// remove the session
				if (m_mapSessions.ContainsKey(reg))
				{
					m_mapSessions.Remove(reg);

					// stop CLI thread when we are no longer associated with a viewer
					if (m_mapSessions.Count == 0)
					{
						StopCLI();
					}
				}
			}
		}

		/// <summary>
		/// Stops the CLI thread and ends all CMS sessions.
		/// </summary>
		public static void Stop()
		{
			lock (m_syncCLIUpdateObject)
			{
				if (m_managementThreadRun)
				{
					StopCLI();
					// Sessions are dropped after the poller stops, so the next AddMappingSession
					// starts a new poller and viewer.
					m_mapSessions.Clear();
				}
			}
		}

		/// <summary>
		/// Gets CLI updates from a CMS session.
		/// </summary>
		/// <param name="registrationId">in the registration guid.</param>
		/// <returns>A collection of CLIs to display in the client.</returns>
		public static CLICollection GetNewCLIs(string registrationId)
		{
			CLI[] copyOfCLIs;
			CLICollection newCLIs;

			// A malformed or null id throws here rather than returning null.
			Guid regId = new Guid(registrationId);

			// An unknown or removed id returns null, while a known session with nothing new
			// returns an empty collection.
			lock (m_syncCLIUpdateObject)
			{
				if (m_mapSessions.ContainsKey(regId))
				{
					// copy the accumulated CLI points and clear
					copyOfCLIs = new CLI[m_mapSessions[regId].Count];
					m_mapSessions[regId].CopyTo(copyOfCLIs);
					// The queue is cleared after copying, so each point is returned to a session
					// once only.
					m_mapSessions[regId].Clear();

					newCLIs = new CLICollection(copyOfCLIs);
				}
				else
				{
					// might flag connection as invalid.
					return null;
				}
			}

			return newCLIs;
		}

		#endregion Public Static Methods

		#region Public Classes

		/// <summary>
		/// Class representing a single call mapping
		/// </summary>
		public class CLI
		{
			public string Number { get; set; }
			public int SwitchId { get; set; }

			public CLI(string number, int switchId)
			{
				this.Number = number;
				this.SwitchId = switchId;
			}
		}

		/// <summary>
		/// Class representing a collection of CLIs
		/// </summary>
		public class CLICollection : List<CLI>
		{
			public CLICollection(IEnumerable<CLI> CLIs)
				: base(CLIs)
			{
			}
		}

		#endregion Public Classes

		#region Private Static Methods

		private static void StopCLI()
		{
			RealtimeStatisticsManager.Instance.RemoveViewerStatistics(m_registrationId);

			m_managementThreadRun = false;
			// The poller only sees the cleared flag after its current sleep, so this can wait up
			// to one thread interval.
			m_managementThread.Join();

			// Clearing both maps makes a restarted poller treat every call and number as new.
			m_processedGUIDs.Clear();
			m_currentCLIs.Clear();
		}

		private static void StartCLI(int userId, int viewId)
		{
			List<StatRequest> cmsPointDefs = new List<StatRequest>();
			AgentCollection cmsUsers = new AgentCollection(ManagementServiceManager.ListAllCSRs());
			cmsUsers.RemoveNonAgent();

			// generate the stat requests for all relevant agents
			foreach (CSR user in cmsUsers)
			{
				StatRequest request = new StatRequest();

				request.TargetId = user.UserId;
				request.StatGroupId = StatGroup.HuntGroups;
				request.StatId = m_statisticIdAgentStateSystem;
				request.ParentId = m_totalHuntGroupId;
				request.ViewId = viewId;
				request.CallType = CallStatType.LockedTotal;

				cmsPointDefs.Add(request);
			}
			
			// With no agents, no viewer or thread is created and the run flag stays false, so the
			// next AddMappingSession tries StartCLI again.
			if (cmsUsers.Count > 0)
			{
				RealtimeStatisticsManager.AddViewerStatisticsResponse addViewerStatisticsResponse =
					RealtimeStatisticsManager.Instance.AddViewerStatistics(cmsPointDefs, viewId,
					ViewComponent.HuntGroups, userId, RealtimeStatisticsManager.Instance.UpdateIntervalMs);

				m_registrationId = addViewerStatisticsResponse.RegistrationId;

				m_managementThreadRun = true;
				// A background thread does not keep the process alive at shutdown, and
				// below-normal priority keeps polling behind request work.
				m_managementThread = new Thread(new ThreadStart(ManagementThreadRun))
				{
					Priority = ThreadPriority.BelowNormal,
					IsBackground = true,
					Name = "CallMappingSessionManagementThread"
				};
				m_managementThread.Start();
			}
		}

		/// <summary>
		/// Method which updates the CLIs GUID list and returns whether or not this is a new GUID.
		/// </summary>
		/// <param name="guid">The GUID</param>
		/// <returns>Whether GUID is new or not</returns>
		private static bool UpdateGUID(string guid)
		{
			bool newGUID = true;

			// A call GUID yields a point only the first time it is seen. The set grows until
			// StopCLI clears it.
			if (m_processedGUIDs.ContainsKey(guid))
			{
				// this GUID has already been processed
				newGUID = false;
			}
			else
			{
				m_processedGUIDs.Add(guid, true);
			}

			return newGUID;
		}

		/// <summary>
		/// Updates the set of CLIs for an agent
		/// </summary>
		/// <param name="cliNumber">CLI number</param>
		/// <param name="switchId">Switch ID</param>
		/// <param name="targetId">The Target ID</param>
		/// <param name="newGUID">Whether this is a new GUID or not</param>
		private static void UpdateCLI(string cliNumber, int switchId, int targetId, bool newGUID)
		{
			bool newPoint = true;

			// m_currentCLIs holds the last number per agent, so a point is only produced when an
			// agent's number or switch changes.
			if (m_currentCLIs.ContainsKey(targetId))
			{
				// test if this is a new unique CLI
				if (m_currentCLIs[targetId].Number.Equals(cliNumber) && (m_currentCLIs[targetId].SwitchId == switchId))
				{
					newPoint = false;
				}
				else
				{
					m_currentCLIs[targetId].Number = cliNumber;
					m_currentCLIs[targetId].SwitchId = switchId;
				}
			}
			else
			{
				m_currentCLIs.Add(targetId, new CLI(cliNumber, switchId));
			}

			// stop zero points being added to a viewer
			if (newPoint && (cliNumber.Length > 0) && (switchId != INVALID_SWITCH_ID))
			{
				// A changed number arriving under an already processed GUID is stored but not
				// queued.
				if (newGUID)
				{
					// update the copy of the CLI for each session
					foreach (Guid sessionId in m_mapSessions.Keys)
					{
						m_mapSessions[sessionId].Add(new CLI(cliNumber, switchId));
					}
				}
			}
		}

		private static void ManagementThreadRun()
		{
			try
			{
				// We can't register ourselves with the RTS without setting up all the call points
				// for a viewer. This will result in lots of irrelevant processing, so instead
				// we share one viewer between all clients, poll it regularly and store the results.
				int regIt = (RealtimeStatisticsManager.Instance.UpdateIntervalMs / m_threadIntervalMs) - 1;
				int it = 0;

				while (m_managementThreadRun)
				{
					if (it == regIt)
					{
						it = 0;

						bool lockTaken = false;
						while (m_managementThreadRun && !lockTaken)
						{
							Monitor.TryEnter(m_syncCLIUpdateObject, m_threadIntervalMs, ref lockTaken);
						}
						if (!lockTaken)
						{
							continue;
						}
						try
						{
							// extract the  CLI points
							RealtimeStatisticsManager.GetStatisticsResponse response = RealtimeStatisticsManager.Instance.GetViewerStatistics(m_registrationId, 10000);
							if ((response != null) && (response.ViewerStatistics != null) && (response.ViewerStatistics.StatisticsResult != null))
							{
								// for all agents state reporting
								foreach (StatResult curResult in response.ViewerStatistics.StatisticsResult)
								{
									if (curResult != null && curResult.MarkerInfo != null)
									{
										// In demo mode the real call markers of every result are
										// stripped. With probability m_demoFrequency a result gets
										// a fake outbound number, a fresh GUID and switch 1;
										// otherwise that agent is treated as having no call.
										if (m_demoResponse)
										{
											// FOR TEST PURPOSES
											if (curResult.MarkerInfo.ContainsKey(MarkerInfoType.CallNumber))
											{
												curResult.MarkerInfo.Remove(MarkerInfoType.CallNumber);
											}
											if (curResult.MarkerInfo.ContainsKey(MarkerInfoType.GUID))
											{
												curResult.MarkerInfo.Remove(MarkerInfoType.GUID);
											}
											if (curResult.MarkerInfo.ContainsKey(MarkerInfoType.CallSource))
											{
												curResult.MarkerInfo.Remove(MarkerInfoType.CallSource);
											}
											if (curResult.MarkerInfo.ContainsKey(MarkerInfoType.SwitchId))
											{
												curResult.MarkerInfo.Remove(MarkerInfoType.SwitchId);
											}

											Random rand = new Random();
											if (rand.NextDouble() < m_demoFrequency)
											{
												MarkerInfo demoMarker = new MarkerInfo
												{
													MarkerId = MarkerInfoType.CallNumber,
													MarkerValue = m_demoCLIPrefix + (rand.NextDouble() * 10000000000).ToString("F0")
												};
												curResult.MarkerInfo.Add(MarkerInfoType.CallNumber, demoMarker);

												demoMarker = new MarkerInfo
												{
													MarkerId = MarkerInfoType.GUID,
													MarkerValue = Guid.NewGuid()
												};
												curResult.MarkerInfo.Add(MarkerInfoType.GUID, demoMarker);

												demoMarker = new MarkerInfo
												{
													MarkerId = MarkerInfoType.CallSource,
													MarkerValue = CallSourceEnum.Outbound
												};
												curResult.MarkerInfo.Add(MarkerInfoType.CallSource, demoMarker);

												demoMarker = new MarkerInfo
												{
													MarkerId = MarkerInfoType.SwitchId,
													MarkerValue = 1
												};
												curResult.MarkerInfo.Add(MarkerInfoType.SwitchId, demoMarker);
											}
										}

										// These are the result values we're interested in
										bool newGUID = false;
										string cliNumber = null;
										int switchId = 0;
										CallSourceEnum callSource = default(CallSourceEnum);

										foreach (MarkerInfo marker in curResult.MarkerInfo.Values)
										{
											if (marker != null && marker.MarkerValue != null)
											{
												if (marker.MarkerId == MarkerInfoType.CallNumber)
												{
													cliNumber = marker.MarkerValue.ToString();
												}
												else if (marker.MarkerId == MarkerInfoType.GUID)
												{
													string gUID = marker.MarkerValue.ToString();
													if (!string.IsNullOrEmpty(gUID))
													{
														newGUID = UpdateGUID(gUID);
													}
												}
												else if (marker.MarkerId == MarkerInfoType.SwitchId)
												{
													// A non-numeric switch value throws here. The
													// exception is logged and ends the
													// poller thread.
													switchId = Int32.Parse(marker.MarkerValue.ToString());
												}
												else if (marker.MarkerId == MarkerInfoType.CallSource)
												{
													callSource = (CallSourceEnum)marker.MarkerValue;
												}
											}
										}

										// Update CLI if it's present
										if (!String.IsNullOrEmpty(cliNumber) && (switchId != INVALID_SWITCH_ID) && (CallSourceEnum.Outbound == callSource))
										{
											UpdateCLI(cliNumber, switchId, curResult.TargetId, newGUID);
										}
										else
										{
											UpdateCLI(String.Empty, INVALID_SWITCH_ID, curResult.TargetId, newGUID);
										}
									}
								}
							}
						}
						finally
						{
							Monitor.Exit(m_syncCLIUpdateObject);
						}
					}
					else
					{
						it++;
					}

					Thread.Sleep(m_threadIntervalMs);
				}
			}
			catch (Exception ex)
			{
				LoggingManager.Instance.AddEntry(TraceEventType.Error, ex.ToString());
			}
		}
		#endregion Private Static Methods

		#region Private Static Variables

		/// <summary>
		/// The registration id of the shared realtime viewer.
		/// </summary>
		private static Guid m_registrationId;

		private static Thread m_managementThread;

		private static bool m_managementThreadRun;

		private static readonly Dictionary<Guid, List<CLI>> m_mapSessions = new Dictionary<Guid, List<CLI>>();
		private static readonly Dictionary<int, CLI> m_currentCLIs = new Dictionary<int, CLI>();
		private static readonly Dictionary<string, bool> m_processedGUIDs = new Dictionary<string, bool>();

		private static readonly object m_syncCLIUpdateObject = new object();
		private static readonly int m_threadIntervalMs = 500;

		private static readonly bool m_demoResponse;
		private static readonly string m_demoCLIPrefix = DEFAULT_DEMO_CLI_PREFIX;
		private static readonly float m_demoFrequency = DEFAULT_DEMO_FREQUENCY;

		#endregion Private Static Variables
	}
}
