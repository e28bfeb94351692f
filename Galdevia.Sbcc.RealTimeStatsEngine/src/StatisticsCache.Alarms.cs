namespace Galdevia.Sbcc.RealTimeStatsEngine.Cache.StatsCache
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.Linq;

	using Galdevia.Sbcc.RealTimeStatsEngine.DataTier;
	using Galdevia.Sbcc.Rtce.AlarmsManager;
	using Galdevia.Sbcc.Rtce.AlarmsManager.Alarms;


	using Galdevia.Sbcc.RealTimeStatsDataService.DataContracts;
	using Galdevia.Sbcc.RTHelpers.Utilities;

	public partial class StatisticsCache
	{
		#region Public Methods

		/// <summary>
		/// This method is called when an alarm is added AFTER we have done a first pass of the database to get the alarms already
		/// defined. It is used so we just add one alarm rather than scan the entire alarms table looking for the new Alarm - since the
		/// AlarmRequest sent is available.
		/// </summary>
		/// <param name="addAlarmRequest">
		/// The add alarm request.
		/// </param>
		public void NewAlarmExistingCache(AddAlarmRequest addAlarmRequest)
		{
			try
			{
				RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55202, "Alarm NewAlarmExistingCache AlarmId = " + addAlarmRequest.alarmId + " Alarm View = " + addAlarmRequest.ViewID + " Alarm Stat Ref = " + addAlarmRequest.StatID);
				// Nothing is added while the master list is null, so calls made before the first
				// load of alarms are ignored.
				if (this._alarmMasters != null)
				{
					bool Added = false;
					Statistic[] safeStatsCache = null;
					safeStatsCache = GetSafeStatisticCache();
					// The loop runs over a snapshot array, so statistics added to the cache during
					// the walk are not seen by this request.
					foreach (Statistic cachedStatistic in safeStatsCache)
					{
						bool foundStatAssociation = false;
						//Handle Agent Alarms here due to new requirements
						//need to be able to differentiate for group level alarms 
						if (cachedStatistic.StatId == addAlarmRequest.StatID && cachedStatistic.StatGroupId == addAlarmRequest.StatGroupID && !addAlarmRequest.addedToStatAlarmList)
						{
							if (addAlarmRequest.alarmBehaviour == AlarmBehaviour.ImmediateRaiseOnConditionTrue || addAlarmRequest.alarmBehaviour == AlarmBehaviour.TimeInStateExceeded)
							{
								if (cachedStatistic.ViewId == addAlarmRequest.ViewID && addAlarmRequest.TimeInState != null)
								{
									if (cachedStatistic.StatGroupId == StatGroup.Agent)
									{
										if (addAlarmRequest.TimeInState.huntGroupID == cachedStatistic.ParentId
											&& addAlarmRequest.TimeInState.agentID == cachedStatistic.TargetId)
										{
											foundStatAssociation = true;
										}
									}
									else if (cachedStatistic.StatGroupId == StatGroup.HuntGroup)
									{
										if (addAlarmRequest.TimeInState.huntGroupID == cachedStatistic.TargetId)
										{
											foundStatAssociation = true;
										}
									}
									if (!foundStatAssociation)
									{
										// A state-driven alarm with a matching view and a
										// TimeInState is only built for the statistic whose target
										// ids match; any other statistic in the cache is passed
										// over.
										continue;
									}
								}
							}
							StatisticAlarm newStatAlarm = new StatisticAlarm();
							newStatAlarm.AlarmStatus.alarmID = addAlarmRequest.alarmId;
							newStatAlarm.AlarmStatus.alarmBehaviour = addAlarmRequest.alarmBehaviour;
							newStatAlarm.AlarmStatus.cautionValue = addAlarmRequest.cautionLevel;
							newStatAlarm.AlarmStatus.criticalValue = addAlarmRequest.criticalLevel;
							//TrackingViewId is used to identify statistics within the same group when they are created by a view subscription and
							//not shared. As soon as they are shared between more than one view subscription then the TrackingViewId is set to 0 and
							//the defaultViewId is used. Previously stat types which take a viewId as a parameter when multiple views subscribed to the same
							//stat type got overwritten by each other (for that stat group). Now they are differentiated by the TrackingViewId.
							if (cachedStatistic.StatId == 1 || cachedStatistic.StatId == 3 || cachedStatistic.StatId == 4 ||
								cachedStatistic.StatId == 6 || cachedStatistic.StatId == 12 || cachedStatistic.StatId == 44)
							{
								newStatAlarm.AlarmStatus.viewID = addAlarmRequest.ViewID;
								newStatAlarm.TiedViewId = addAlarmRequest.ViewID;
							}
							else
							{
								newStatAlarm.AlarmStatus.viewID = 0;
								newStatAlarm.TiedViewId = addAlarmRequest.ViewID;
							}
							newStatAlarm.StatRef = cachedStatistic.StatId;
							newStatAlarm.RefTag = addAlarmRequest.refTag;

							if (cachedStatistic.AlarmList == null)
							{
								cachedStatistic.AlarmList = new List<StatisticAlarm>();
								RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Statistic Alarm List is null, creating - AlarmId = " + addAlarmRequest.alarmId + " Alarm View = " + addAlarmRequest.ViewID + " Alarm Stat Ref = " + addAlarmRequest.StatID);
							}
							else
							{
								RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Statistic Alarm List Count =  " + cachedStatistic.AlarmList.Count + " AlarmRequest Id = " + addAlarmRequest.alarmId + " Alarm View = " + addAlarmRequest.ViewID + " Alarm Stat Ref = " + addAlarmRequest.StatID);
							}


							//now must update the Manager (RTCE) with a new Alarm object
							lock (_alarmManagerLockObj)
							{
								// The instance counter is read and incremented inside the manager
								// lock, so each Alarm, StatisticAlarm and the two lookups share
								// one id that no other thread can take.
								newStatAlarm.AlarmInstanceId = this._alarmInstanceId++;
								Alarm alarm = new Alarm(newStatAlarm.AlarmInstanceId, addAlarmRequest.StatID, string.Empty, string.Empty, addAlarmRequest.alarmBehaviour);
								alarm.CautionValue = addAlarmRequest.cautionLevel;
								alarm.CriticalValue = addAlarmRequest.criticalLevel;
								//TrackingViewId is used to identify statistics within the same group when they are created by a view subscription and
								//not shared. As soon as they are shared between more than one view subscription then the TrackingViewId is set to 0 and
								//the defaultViewId is used. Previously stat types which take a viewId as a parameter when multiple views subscribed to the same
								//stat type got overwritten by each other (for that stat group). Now they are differentiated by the TrackingViewId.
								if (cachedStatistic.StatId == 1 || cachedStatistic.StatId == 3 || cachedStatistic.StatId == 4 ||
									cachedStatistic.StatId == 6 || cachedStatistic.StatId == 12 || cachedStatistic.StatId == 44)
								{
									alarm.ViewId = addAlarmRequest.ViewID;
									alarm.TiedViewId = addAlarmRequest.ViewID;
								}
								else
								{
									alarm.ViewId = 0;
									alarm.TiedViewId = addAlarmRequest.ViewID;
								}
								alarm.StatTypeRef = cachedStatistic.StatId;

								alarm.RefTag = newStatAlarm.RefTag;

								// Agent statistics carry the hunt group in ParentId and the agent
								// in TargetId; hunt-group statistics carry the hunt group in
								// TargetId.
								if (cachedStatistic.StatGroupId == StatGroup.Agent)
								{
									alarm.HuntGroupId = cachedStatistic.ParentId;
									alarm.AgentId = cachedStatistic.TargetId;
									if (addAlarmRequest.TimeInState != null)
									{
										alarm.AgentStateTrigger = addAlarmRequest.TimeInState.agentState;
									}
								}
								else if (cachedStatistic.StatGroupId == StatGroup.HuntGroup)
								{
									alarm.HuntGroupId = cachedStatistic.TargetId;
									if (addAlarmRequest.TimeInState != null)
									{
										alarm.HuntGroupStateTrigger = addAlarmRequest.TimeInState.huntGroupState;
									}
								}
								if (addAlarmRequest.alarmBehaviour == AlarmBehaviour.ImmediateRaiseOnConditionTrue ||
									addAlarmRequest.alarmBehaviour == AlarmBehaviour.TimeInStateExceeded)
								{
									// For the state-driven behaviours the alarm is registered only
									// when the target association was found; this happens when the
									// view did not match or TimeInState was null, leaving
									// foundStatAssociation false.
									if (foundStatAssociation)
									{
										alarm.AlarmConditionChangedEvent += new EventHandler<AlarmsManager.AlarmRaisedEventArgs>(this.StatisticAlarmUpdate);
										this._alarmsManager.AddAlarm(alarm);

										this.TrackRealAlarmId(newStatAlarm.AlarmStatus.alarmID, newStatAlarm.AlarmInstanceId);

										// JustAdded makes the next UpdateAlarmsForStatistic pass
										// send a notification even when the value has not changed,
										// so a new alarm gets an initial value.
										cachedStatistic.JustAdded = true;
										// Both lookups are keyed by the instance id just issued;
										// Dictionary.Add throws on a duplicate key, which the
										// outer catch would only log.
										this._statisticAlarmsLookup.Add(newStatAlarm.AlarmInstanceId, newStatAlarm);
										this._statisticsLookup.Add(newStatAlarm.AlarmInstanceId, cachedStatistic);
										if (addAlarmRequest.alarmBehaviour == AlarmBehaviour.ImmediateRaiseOnConditionTrue ||
											addAlarmRequest.alarmBehaviour == AlarmBehaviour.TimeInStateExceeded)
										{
											addAlarmRequest.addedToStatAlarmList = true;
										}
										Added = true;
									}
								}
								else
								{
									alarm.AlarmConditionChangedEvent += new EventHandler<AlarmsManager.AlarmRaisedEventArgs>(this.StatisticAlarmUpdate);
									this._alarmsManager.AddAlarm(alarm);

									this.TrackRealAlarmId(newStatAlarm.AlarmStatus.alarmID, newStatAlarm.AlarmInstanceId);

									cachedStatistic.JustAdded = true;
									this._statisticAlarmsLookup.Add(newStatAlarm.AlarmInstanceId, newStatAlarm);
									this._statisticsLookup.Add(newStatAlarm.AlarmInstanceId, cachedStatistic);
									Added = true;
								}

								//add new alarm to the Statistic's list of alarms
								if (addAlarmRequest.alarmBehaviour == AlarmBehaviour.ImmediateRaiseOnConditionTrue ||
									addAlarmRequest.alarmBehaviour == AlarmBehaviour.TimeInStateExceeded)
								{
									// This check repeats the registration condition above, so a
									// StatisticAlarm is added to the list exactly when its Alarm
									// was handed to the alarm manager.
									if (foundStatAssociation)
									{
										cachedStatistic.AlarmList.Add(newStatAlarm);
										RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Stat Association Found adding StatisticAlarm to stat alarmlist =  " + cachedStatistic.AlarmList.Count + " AlarmRequest Id = " + addAlarmRequest.alarmId + " Alarm View = " + addAlarmRequest.ViewID + " Alarm Stat Ref = " + addAlarmRequest.StatID);
									}
								}
								else
								{
									cachedStatistic.AlarmList.Add(newStatAlarm);
								}
							}
							if (Added && (addAlarmRequest.alarmBehaviour == AlarmBehaviour.ImmediateRaiseOnConditionTrue ||
								addAlarmRequest.alarmBehaviour == AlarmBehaviour.TimeInStateExceeded))
							{
								addAlarmRequest.addedToStatAlarmList = true;
							}
						}
					}

					if (Added)
					{
						addAlarmRequest.addedToStatAlarmList = true;
					}

					// A state-driven request is kept as a master only when it was attached to at
					// least one statistic; every other behaviour is kept regardless, so a later
					// rehydration pass can link it.
					lock (this._alarmMasterLockObj)
					{
						if (addAlarmRequest.alarmBehaviour == AlarmBehaviour.ImmediateRaiseOnConditionTrue ||
							addAlarmRequest.alarmBehaviour == AlarmBehaviour.TimeInStateExceeded)
						{
							if (Added)
							{
								this._alarmMasters.Add(addAlarmRequest);
							}
						}
						else
						{
							this._alarmMasters.Add(addAlarmRequest);
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure is only traced; alarms already registered before the exception stay
				// in the manager and lookups.
				RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55250, "Alarm NewAlarmExistingCache Exception = " + ex.Message);

			}
		}

		/// <summary>
		/// This method is called when an alarm is deleted not if AFTER we have done a first pass of the database to get the alarms already
		/// defined. It is used so we just remove one alarm rather than scan the entire alarms table looking for the old alarm - since the
		/// DeleteAlarmRequest sent is available.
		/// </summary>
		/// <param name="deleteAlarmRequest">
		/// The delete alarm request.
		/// </param>
		public void RemoveAlarmExistingCache(DeleteAlarmRequest deleteAlarmRequest)
		{
			Statistic[] safeStatsCache = null;
			try
			{
				safeStatsCache = GetSafeStatisticCache();
				foreach (Statistic cachedStatistic in safeStatsCache)
				{
					if (cachedStatistic.AlarmList == null)
						continue;

					bool deletedAnAlarm;
					// Every alarm on this statistic that matches the request's view, stat id and
					// stat group is removed, not just the first, so one delete request can release
					// several alarm instances.
					do
					{
						deletedAnAlarm = false;
						foreach (StatisticAlarm statisticAlarm in cachedStatistic.AlarmList)
						{
							if (statisticAlarm.TiedViewId == deleteAlarmRequest.ViewID
								&& cachedStatistic.StatId == deleteAlarmRequest.StatID
								&& cachedStatistic.StatGroupId == deleteAlarmRequest.StatGroupID)
							{
								//First remove from the Alarm's Manager Alarm collection
								lock (_alarmManagerLockObj)
								{
									this._alarmsManager.RemoveAlarm(statisticAlarm.AlarmInstanceId);

									this._statisticAlarmsLookup.Remove(statisticAlarm.AlarmInstanceId);
									this._statisticsLookup.Remove(statisticAlarm.AlarmInstanceId);
								}

								//prepare to update the database
								if (statisticAlarm.AlarmDetailId > 0)
								{
									this._clientDataTier.UpdateAlarmDetails(
										statisticAlarm.AlarmDetailId,
										cachedStatistic.StatValue,
										false,
										0,
										statisticAlarm.ReasonDescription);

									AlarmDetailState alarmState = null;
									//clean up state object....alarmId will always be Raised at this stage so no need to remove it from the state object.
									switch (cachedStatistic.StatGroupId)
									{
										case StatGroup.Agent:
											alarmState = new AlarmDetailState(
												statisticAlarm.AlarmStatus.alarmID,
												cachedStatistic.TargetId,
												cachedStatistic.ParentId);

											break;
										case StatGroup.HuntGroup:

											alarmState = new AlarmDetailState(
												statisticAlarm.AlarmStatus.alarmID,
												0,
												cachedStatistic.TargetId);

											break;
									}
									lock (_alarmManagerLockObj)
									{
										if (alarmState != null && _statisticAlarmsState.ContainsKey(alarmState))
											_statisticAlarmsState.Remove(alarmState);
									}
									statisticAlarm.AlarmDetailId = 0;
								}
								// Removing from the list while enumerating it is only allowed
								// because the loop is left immediately afterwards.
								cachedStatistic.AlarmList.Remove(statisticAlarm);

								deletedAnAlarm = true;
								// Leaving the foreach right after the removal is required, because
								// a List cannot be changed while it is being enumerated; the outer
								// do-while then restarts the scan until a full pass removes
								// nothing.
								break;
							}
						}
					}
					while (deletedAnAlarm);
				}

				//finally remove the Alarm Master entry to release dangling resources
				if (this._alarmMasters != null)
				{
					lock (this._alarmMasterLockObj)
					{
						bool deletedAnAlarm;
						do
						{
							deletedAnAlarm = false;
							foreach (AddAlarmRequest alarmMaster in this._alarmMasters)
							{
								if (alarmMaster.ViewID == deleteAlarmRequest.ViewID
									&& alarmMaster.StatID == deleteAlarmRequest.StatID
									&& alarmMaster.StatGroupID == deleteAlarmRequest.StatGroupID)
								{
									this._alarmMasters.Remove(alarmMaster);
									deletedAnAlarm = true;

									// Same restart pattern as above: the enumeration is abandoned
									// after each Remove and begun again, so all matching alarm
									// masters are dropped while the master lock is held.
									break;
								}
							}
						}
						while (deletedAnAlarm);
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are only traced, so a delete can stop part-way with some statistics
				// already cleaned.
				RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55251, "Alarm RemoveAlarmExistingCache Exception = " + ex.Message);
			}
		}

		/// <summary>
		/// The remove all alarms existing cache.
		/// </summary>
		public void RemoveAllAlarmsExistingCache()
		{
			try
			{
				// This walks the live cache values rather than a snapshot, so the cache must not
				// change while all alarms are being removed.
				foreach (Statistic cachedStatistic in this._statFulfilmentCache.Values)
				{
					this.DeleteAlarmsForStatistic(cachedStatistic);
				}
			}
			catch (Exception ex)
			{
				RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55252, "Alarm RemoveAllAlarmsExistingCache Exception = " + ex.Message);
			}
		}

		/// <summary>
		/// This method is called AFTER we have done a first pass of the database to get the alarms already
		/// defined and also after the cache is created. 
		/// For RTCE resilience, we need to initialise availability of agent and hg alarms on a per connection basis.
		/// </summary>
		public void AssociateReHydratedAlarms()
		{
			// Rehydration does nothing until the stored masters have been loaded.
			if (this._alarmMasters != null)
			{
				int alarmMastersWalked = 0;
				int statsWalked = 0;
				try
				{
					// The master lock is held for the whole walk, including the throttling waits,
					// so add and delete calls block until rehydration finishes.
					lock (this._alarmMasterLockObj)
					{
						foreach (AddAlarmRequest alarmMaster in this._alarmMasters)
						{
							RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55202, "Alarm NewAlarmExistingCache AlarmId = " + alarmMaster.alarmId + " Alarm View = " + alarmMaster.ViewID + " Alarm Stat Ref = " + alarmMaster.StatID);

							bool Added = false;
							alarmMastersWalked++;
							// Every 300 masters and every 200 statistics the walk pauses (500 ms
							// and 400 ms at most) on the throttle event, so a large cache does not
							// starve other work; signalling the event ends a pause early.
							if (alarmMastersWalked % 300 == 0)
							{
								_alarmsReHydrationThrottleEvent.WaitOne(500, true);
							}
							// A failure on one master is traced and the walk continues with the
							// next one.
							try
							{
								Statistic[] safeStatsCache = null;
								safeStatsCache = this.GetSafeStatisticCache();
								foreach (Statistic cachedStatistic in safeStatsCache)
								{
									statsWalked++;
									if (statsWalked % 200 == 0)
									{
										_alarmsReHydrationThrottleEvent.WaitOne(400, true);
									}
									// The addedToStatAlarmList flag is set once the first
									// statistic takes this master, so later statistics with the
									// same stat id and group fall through to the else-if branch
									// below instead of this one.
									if (cachedStatistic.StatId == alarmMaster.StatID && cachedStatistic.StatGroupId == alarmMaster.StatGroupID && !alarmMaster.addedToStatAlarmList)
									{
										// The target association check only applies when the
										// statistic's view matches; a statistic of the same stat
										// id and group in another view is linked without it.
										if (cachedStatistic.ViewId == alarmMaster.ViewID)
										{
											if (alarmMaster.alarmBehaviour == AlarmBehaviour.ImmediateRaiseOnConditionTrue || alarmMaster.alarmBehaviour == AlarmBehaviour.TimeInStateExceeded)
											{
												if (alarmMaster.TimeInState != null)
												{
													bool foundStatAssociation = false;
													//Handle Agent Alarms here due to new requirements
													//need to be able to differentiate for group level alarms 
													if (cachedStatistic.StatGroupId == StatGroup.Agent)
													{
														if (alarmMaster.TimeInState.huntGroupID == cachedStatistic.ParentId
															&& alarmMaster.TimeInState.agentID == cachedStatistic.TargetId)
														{
															foundStatAssociation = true;
														}
													}
													else if (cachedStatistic.StatGroupId == StatGroup.HuntGroup)
													{
														if (alarmMaster.TimeInState.huntGroupID == cachedStatistic.TargetId)
														{
															foundStatAssociation = true;
														}
													}
													if (!foundStatAssociation)
													{
														// For the two state-driven behaviours a statistic
														// with the matching view but a different agent or
														// hunt group is skipped, so the alarm only attaches
														// to the target named in TimeInState.
														continue;
													}
												}
											}
										}

										StatisticAlarm newStatAlarm = new StatisticAlarm();
										newStatAlarm.AlarmStatus.alarmID = alarmMaster.alarmId;
										newStatAlarm.AlarmStatus.alarmBehaviour = alarmMaster.alarmBehaviour;
										newStatAlarm.AlarmStatus.cautionValue = alarmMaster.cautionLevel;
										newStatAlarm.AlarmStatus.criticalValue = alarmMaster.criticalLevel;
										//TrackingViewId is used to identify statistics within the same group when they are created by a view subscription and
										//not shared. As soon as they are shared between more than one view subscription then the TrackingViewId is set to 0 and
										//the defaultViewId is used. Previously stat types which take a viewId as a parameter when multiple views subscribed to the same
										//stat type got overwritten by each other (for that stat group). Now they are differentiated by the TrackingViewId.
										if (cachedStatistic.StatId == 1 || cachedStatistic.StatId == 3 || cachedStatistic.StatId == 4 ||
											cachedStatistic.StatId == 6 || cachedStatistic.StatId == 12 || cachedStatistic.StatId == 44)
										{
											newStatAlarm.AlarmStatus.viewID = alarmMaster.ViewID;
											newStatAlarm.TiedViewId = alarmMaster.ViewID;
										}
										else
										{
											newStatAlarm.AlarmStatus.viewID = 0;
											newStatAlarm.TiedViewId = alarmMaster.ViewID;
										}
										newStatAlarm.StatRef = cachedStatistic.StatId;
										newStatAlarm.RefTag = alarmMaster.refTag;

										if (cachedStatistic.AlarmList == null)
										{
											cachedStatistic.AlarmList = new List<StatisticAlarm>();
											RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Statistic Alarm List is null, creating - AlarmId = " + alarmMaster.alarmId + " Alarm View = " + alarmMaster.ViewID + " Alarm Stat Ref = " + alarmMaster.StatID);
										}
										else
										{
											RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Statistic Alarm List Count =  " + cachedStatistic.AlarmList.Count + " AlarmRequest Id = " + alarmMaster.alarmId + " Alarm View = " + alarmMaster.ViewID + " Alarm Stat Ref = " + alarmMaster.StatID);
										}

										//add new alarm to the Statistic's list of alarms
										lock (_alarmManagerLockObj)
										{
											// The list add, id issue, manager registration and
											// both lookup entries happen under one lock so they
											// stay consistent with each other.
											cachedStatistic.AlarmList.Add(newStatAlarm);

											newStatAlarm.AlarmInstanceId = this._alarmInstanceId++;
											newStatAlarm.AlarmInstanceId = newStatAlarm.AlarmInstanceId;

											//now must update the Manager (RTCE) with a new Alarm object
											Alarm alarm = new Alarm(newStatAlarm.AlarmInstanceId, alarmMaster.StatID, string.Empty, string.Empty, alarmMaster.alarmBehaviour);
											alarm.CautionValue = alarmMaster.cautionLevel;
											alarm.CriticalValue = alarmMaster.criticalLevel;
											//TrackingViewId is used to identify statistics within the same group when they are created by a view subscription and
											//not shared. As soon as they are shared between more than one view subscription then the TrackingViewId is set to 0 and
											//the defaultViewId is used. Previously stat types which take a viewId as a parameter when multiple views subscribed to the same
											//stat type got overwritten by each other (for that stat group). Now they are differentiated by the TrackingViewId.
											if (cachedStatistic.StatId == 1 || cachedStatistic.StatId == 3 || cachedStatistic.StatId == 4 ||
												cachedStatistic.StatId == 6 || cachedStatistic.StatId == 12 || cachedStatistic.StatId == 44)
											{
												// Unlike the single-add path, the view id here is
												// taken from the cached statistic rather than the
												// stored request.
												alarm.ViewId = cachedStatistic.ViewId;
												alarm.TiedViewId = newStatAlarm.TiedViewId;
											}
											else
											{
												alarm.ViewId = 0;
												alarm.TiedViewId = newStatAlarm.TiedViewId;
											}
											alarm.StatTypeRef = cachedStatistic.StatId;

											alarm.AlarmConditionChangedEvent += new EventHandler<AlarmsManager.AlarmRaisedEventArgs>(this.StatisticAlarmUpdate);

											alarm.RefTag = newStatAlarm.RefTag;

											if (cachedStatistic.StatGroupId == StatGroup.Agent)
											{
												alarm.HuntGroupId = cachedStatistic.ParentId;
												alarm.AgentId = cachedStatistic.TargetId;
												if (alarmMaster.TimeInState != null)
												{
													alarm.AgentStateTrigger = alarmMaster.TimeInState.agentState;
												}
											}
											else if (cachedStatistic.StatGroupId == StatGroup.HuntGroup)
											{
												alarm.HuntGroupId = cachedStatistic.TargetId;
												if (alarmMaster.TimeInState != null)
												{
													alarm.HuntGroupStateTrigger = alarmMaster.TimeInState.huntGroupState;
												}
											}
											this._alarmsManager.AddAlarm(alarm);

											this.TrackRealAlarmId(newStatAlarm.AlarmStatus.alarmID, newStatAlarm.AlarmInstanceId);

											this._statisticAlarmsLookup.Add(newStatAlarm.AlarmInstanceId, newStatAlarm);
											this._statisticsLookup.Add(newStatAlarm.AlarmInstanceId, cachedStatistic);
										}
										Added = true;
										//just because one is added doesnt mean that this is the only stat that will have this alarm.....
										cachedStatistic.JustAdded = true;
									}
									else if (cachedStatistic.StatId == alarmMaster.StatID && cachedStatistic.StatGroupId == alarmMaster.StatGroupID)
									{
										if (cachedStatistic.AlarmList == null)
										{
											cachedStatistic.AlarmList = new List<StatisticAlarm>();
											RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Statistic Alarm List is null, creating - AlarmId = " + alarmMaster.alarmId + " Alarm View = " + alarmMaster.ViewID + " Alarm Stat Ref = " + alarmMaster.StatID);
										}
										else
										{
											RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Statistic Alarm List Count =  " + cachedStatistic.AlarmList.Count + " AlarmRequest Id = " + alarmMaster.alarmId + " Alarm View = " + alarmMaster.ViewID + " Alarm Stat Ref = " + alarmMaster.StatID);
										}

										//look for statistic-alarm association if already there dont do anything if not there then also create the statistic-alarm
										if (cachedStatistic.AlarmList != null)
										{
											bool foundAssociation = false;
											foreach (StatisticAlarm statisticAlarm in cachedStatistic.AlarmList)
											{
												// An association counts as present when the
												// state-driven target matches, or for other
												// behaviours when an existing alarm is tied to the
												// master's view.
												if (statisticAlarm.StatRef == alarmMaster.StatID && cachedStatistic.StatGroupId == alarmMaster.StatGroupID)
												{
													if (alarmMaster.alarmBehaviour == AlarmBehaviour.TimeInStateExceeded || alarmMaster.alarmBehaviour == AlarmBehaviour.ImmediateRaiseOnConditionTrue)
													{
														if (cachedStatistic.ViewId == alarmMaster.ViewID)
														{
															if (cachedStatistic.StatGroupId == StatGroup.Agent)
															{
																if (alarmMaster.TimeInState != null
																	&& cachedStatistic.TargetId == alarmMaster.TimeInState.agentID
																	&& cachedStatistic.ParentId == alarmMaster.TimeInState.huntGroupID)
																{
																	foundAssociation = true;
																}
															}
															else if (cachedStatistic.StatGroupId == StatGroup.HuntGroup)
															{
																if (alarmMaster.TimeInState != null
																	&& cachedStatistic.TargetId == alarmMaster.TimeInState.huntGroupID)
																{
																	foundAssociation = true;
																}
															}
														}
													}
													else
													{
														if (statisticAlarm.TiedViewId == alarmMaster.ViewID)
														{
															foundAssociation = true;
														}
													}
												}
											}
											// Only alarms whose behaviour is neither of the two
											// state-driven ones are cloned onto further statistics
											// here; state-driven alarms stay tied to the single
											// agent or hunt group matched earlier.
											if (!foundAssociation && alarmMaster.alarmBehaviour != AlarmBehaviour.ImmediateRaiseOnConditionTrue && alarmMaster.alarmBehaviour != AlarmBehaviour.TimeInStateExceeded)
											{
												StatisticAlarm newStatAlarm = new StatisticAlarm();
												newStatAlarm.AlarmStatus.alarmID = alarmMaster.alarmId;
												newStatAlarm.AlarmStatus.alarmBehaviour = alarmMaster.alarmBehaviour;
												newStatAlarm.AlarmStatus.cautionValue = alarmMaster.cautionLevel;
												newStatAlarm.AlarmStatus.criticalValue = alarmMaster.criticalLevel;
												newStatAlarm.AlarmStatus.viewID = alarmMaster.ViewID;
												newStatAlarm.StatRef = cachedStatistic.StatId;
												newStatAlarm.RefTag = alarmMaster.refTag;
												newStatAlarm.TiedViewId = alarmMaster.ViewID;

												if (cachedStatistic.AlarmList == null)
												{
													cachedStatistic.AlarmList = new List<StatisticAlarm>();
													RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Statistic Alarm List is null, creating - AlarmId = " + alarmMaster.alarmId + " Alarm View = " + alarmMaster.ViewID + " Alarm Stat Ref = " + alarmMaster.StatID);
												}
												else
												{
													RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55203, "Alarm NewAlarmExistingCache - Statistic Alarm List Count =  " + cachedStatistic.AlarmList.Count + " AlarmRequest Id = " + alarmMaster.alarmId + " Alarm View = " + alarmMaster.ViewID + " Alarm Stat Ref = " + alarmMaster.StatID);
												}
												//add new alarm to the Statistic's list of alarms
												lock (_alarmManagerLockObj)
												{
													cachedStatistic.AlarmList.Add(newStatAlarm);

													newStatAlarm.AlarmInstanceId = this._alarmInstanceId++;

													this.TrackRealAlarmId(newStatAlarm.AlarmStatus.alarmID, newStatAlarm.AlarmInstanceId);

													//now must update the Manager (RTCE) with a new Alarm object
													Alarm alarm = new Alarm(newStatAlarm.AlarmInstanceId, alarmMaster.StatID, string.Empty, string.Empty, alarmMaster.alarmBehaviour);
													alarm.CautionValue = alarmMaster.cautionLevel;
													alarm.CriticalValue = alarmMaster.criticalLevel;
													//TrackingViewId is used to identify statistics within the same group when they are created by a view subscription and
													//not shared. As soon as they are shared between more than one view subscription then the TrackingViewId is set to 0 and
													//the defaultViewId is used. Previously stat types which take a viewId as a parameter when multiple views subscribed to the same
													//stat type got overwritten by each other (for that stat group). Now they are differentiated by the TrackingViewId.
													if (cachedStatistic.StatId == 1 || cachedStatistic.StatId == 3 || cachedStatistic.StatId == 4 ||
														cachedStatistic.StatId == 6 || cachedStatistic.StatId == 12 || cachedStatistic.StatId == 44)
													{
														alarm.ViewId = cachedStatistic.ViewId;
														alarm.TiedViewId = cachedStatistic.ViewId;
													}
													else
													{
														alarm.ViewId = 0;
														alarm.TiedViewId = cachedStatistic.ViewId;
													}
													alarm.StatTypeRef = cachedStatistic.StatId;

													alarm.AlarmConditionChangedEvent += new EventHandler<AlarmsManager.AlarmRaisedEventArgs>(this.StatisticAlarmUpdate);

													alarm.RefTag = newStatAlarm.RefTag;

													if (cachedStatistic.StatGroupId == StatGroup.Agent)
													{
														alarm.HuntGroupId = cachedStatistic.ParentId;
														alarm.AgentId = cachedStatistic.TargetId;
														if (alarmMaster.TimeInState != null)
														{
															alarm.AgentStateTrigger = alarmMaster.TimeInState.agentState;
														}
													}
													else if (cachedStatistic.StatGroupId == StatGroup.HuntGroup)
													{
														alarm.HuntGroupId = cachedStatistic.TargetId;
														if (alarmMaster.TimeInState != null)
														{
															alarm.HuntGroupStateTrigger = alarmMaster.TimeInState.huntGroupState;
														}
													}
													this._alarmsManager.AddAlarm(alarm);
													cachedStatistic.JustAdded = true;

													this._statisticAlarmsLookup.Add(newStatAlarm.AlarmInstanceId, newStatAlarm);
													this._statisticsLookup.Add(newStatAlarm.AlarmInstanceId, cachedStatistic);
												}
											}
										}
									}
									// Once anything was added for this master, later statistics go
									// through the else-if branch instead of the first one.
									if (Added)
									{
										alarmMaster.addedToStatAlarmList = true;
									}
									// Each statistic that has alarms is pushed through an update
									// after the check, so rehydrated alarms get a current value
									// even if it did not change.
									if (cachedStatistic.AlarmList != null && cachedStatistic.AlarmList.Count > 0)
									{
										this.UpdateAlarmsForStatistic(cachedStatistic);
									}
								}
							}
							catch (Exception ex)
							{
								RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55250, "Alarm AssociateReHydratedAlarms Walk Stats List Exception = " + ex.Message);

							}
						}
					}
				}
				catch (Exception ex)
				{
					RealtimeUtilities.AlarmsTraceSource.TraceEvent(TraceEventType.Verbose, 55250, "Alarm AssociateReHydratedAlarms Exception = " + ex.Message);
				}
			}
		}
		#endregion

		#region Private Methods

		/// <summary>
		/// Updates the alarms for statistic.
		/// </summary>
		/// <param name="statistic">The statistic.</param>
		private void UpdateAlarmsForStatistic(Statistic statistic)
		{
			// A notification is sent per alarm only when the statistic is new to its alarms or its
			// value moved since the last send.
			if (statistic.AlarmList != null)
			{
				if (statistic.JustAdded || statistic.StatValue != statistic.PreviousStatValue)
				{
					// PreviousStatValue is stored before sending so the same value is not sent
					// twice on the next pass.
					statistic.PreviousStatValue = statistic.StatValue;
					foreach (StatisticAlarm statisticAlarm in statistic.AlarmList)
					{
						if (statisticAlarm.AlarmBehaviour != AlarmBehaviour.ImmediateRaiseOnConditionTrue || statisticAlarm.AlarmBehaviour != AlarmBehaviour.TimeInStateExceeded)
						{
							RealTimeStatNotification realTimeStatNotification = new RealTimeStatNotification(statistic.StatId, statisticAlarm.AlarmInstanceId, statistic.StatValue);

							// The listed stat ids report their own view id; all others report view
							// 0, matching how their alarms were registered.
							if (statistic.StatId == 1 || statistic.StatId == 3 || statistic.StatId == 4 ||
								statistic.StatId == 6 || statistic.StatId == 12 || statistic.StatId == 44)
							{
								realTimeStatNotification.ViewId = statistic.ViewId;
							}
							else
							{
								realTimeStatNotification.ViewId = 0;
							}

							// Agent time-in-state details are filled only when the statistic has
							// an agent state and the notification has a TimeInState object.
							if (statistic.AgentState != null && realTimeStatNotification.TimeInState != null)
							{
								realTimeStatNotification.TimeInState.agentID = statistic.TargetId;
								realTimeStatNotification.TimeInState.huntGroupID = statistic.ParentId;
								realTimeStatNotification.TimeInState.agentState = (AgentStateDatabaseEnum)statistic.AgentState.ActivityId;
							}

							this._alarmsManager.AddStatNotification(realTimeStatNotification);

							// JustAdded is cleared after the first notification, so later passes
							// send again only when the value changes.
							if (statistic.JustAdded)
							{
								statistic.JustAdded = false;
							}
						}
					}
				}
			}
		}

		#endregion
	}
}
